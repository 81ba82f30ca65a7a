/*
 * Runs a minimal SMTP server on a loopback port picked by the OS, serving one connection at a time
 * on a background thread. Every command line of a connection is recorded. On DATA, the lines up to
 * a lone "." are collected and their body decoded, then queued together with the recorded commands
 * for NextMail. With refuse set, MAIL is answered with 550 while other commands still succeed.
 * Dispose stops the listener, and the resulting exception ends the accept loop.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Selnoren.Tests
{
	/// <summary>
	/// An SMTP server on loopback that takes one message per connection (or refuses the sender).
	/// NextMail gives the envelope's commands and the message text with its body decoded.
	/// </summary>
	public sealed class SmtpStandIn : IDisposable
	{
		/// <summary>
		/// Port 0 lets the OS choose a free port, which Port reads back after Start.
		/// </summary>
		private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly BlockingCollection<string> _mails = new BlockingCollection<string>();
		private readonly bool _refuse;

		public SmtpStandIn(bool refuse)
		{
			_refuse = refuse;
			_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

		public string NextMail()
		{
			string mail;
			// Waits up to 20000 ms, then fails the test with this message.
			Assert.True(_mails.TryTake(out mail, 20000), "no mail arrived");
			return mail;
		}

		private void Serve()
		{
			try
			{
				while (true)
				{
					using (TcpClient client = _listener.AcceptTcpClient())
					using (NetworkStream stream = client.GetStream())
					{
						var reader = new StreamReader(stream, Encoding.ASCII);
						var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
						writer.WriteLine("220 localhost");
						var envelope = new StringBuilder();
						string line;
						while ((line = reader.ReadLine()) != null)
						{
							envelope.Append(line).Append("\r\n");
							// Only the first four characters are compared, so "mail from:<a>"
							// gives "MAIL" and a bare "DATA" is kept whole.
							string command = line.Length > 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
							if (command == "MAIL" && _refuse)
								writer.WriteLine("550 sender refused");
							else if (command == "DATA")
							{
								writer.WriteLine("354 end with .");
								var data = new StringBuilder();
								// Stops only at a line that is exactly "."; lines starting with a
								// doubled dot are kept as sent.
								while ((line = reader.ReadLine()) != ".")
									data.Append(line).Append("\r\n");
								// The recorded commands include the DATA line itself.
								_mails.Add(envelope + Decode(data.ToString()));
								writer.WriteLine("250 queued");
							}
							else if (command == "QUIT")
							{
								writer.WriteLine("221 bye");
								break;
							}
							else
								writer.WriteLine("250 ok");
						}
					}
				}
			}
			catch (Exception)
			{
				// listener stopped
			}
		}

		private static string Decode(string message)
		{
			int split = message.IndexOf("\r\n\r\n", StringComparison.Ordinal);
			string headers = message.Substring(0, split);
			string body = message.Substring(split + 4);
			if (headers.Contains("Content-Transfer-Encoding: base64"))
				body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r\n", "")));
			return headers + "\r\n\r\n" + body;
		}

		public void Dispose()
		{
			_listener.Stop();
		}
	}
}
