/*
 * Runs ReportAnalytcsTool.exe as a separate process. The first test sets http_proxy to a one-shot
 * listener on loopback and checks that the request line is a GET to the analytics page with "?a=1"
 * in it. The second test checks that the event code "XX" makes the tool exit with 1.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Selnoren.Tests;
using Xunit;

namespace ReportAnalytcsTool.Tests
{
	public class AnalyticsTests
	{
		private readonly string _exe = ProgramRunner.ExePath("008_ScriptManagerServer", "ReportAnalytcsTool.exe");

		// The system proxy setting (http_proxy) points the tool's request at a listener on this machine.
		[Fact]
		public void InstallFinishedEventReachesTheAnalyticsPage()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			// Accepts one connection, reads only the request line, and replies with a minimal 200
			// with Connection: close, so the tool's request completes.
			Task<string> request = Task.Run(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				using (NetworkStream stream = client.GetStream())
				{
					string line = new StreamReader(stream, Encoding.ASCII).ReadLine();
					byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK");
					stream.Write(answer, 0, answer.Length);
					return line;
				}
			});
			string output;
			int code = ProgramRunner.Run(_exe, "IF 0 extra", out output,
				info => info.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port + "/");
			listener.Stop();
			Assert.True(code == 0, output);
			// The listener task must have finished within 10 s, or request.Result would block.
			Assert.True(request.Wait(10000));
			Assert.StartsWith("GET http://product-site.example/product-notify?", request.Result);
			Assert.Contains("?a=1", request.Result);
		}

		[Fact]
		public void UnknownEventIsRefused()
		{
			string output;
			Assert.Equal(1, ProgramRunner.Run(_exe, "XX", out output));
		}
	}
}
