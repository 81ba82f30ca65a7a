/*
 * Runs the real server for integration tests. It copies the build folder into a unique temp
 * folder, points the copy's net.tcp address at a free port, and starts run-server.sh with
 * environment variables for the install, data and registry folders and the web URLs. An
 * HttpListener on another free port answers those URLs, serving VersionXml for update/version.xml.
 * The constructor returns only once the console prints its ready line. Stop, also reached from
 * Dispose, sends Enter so the server shuts down, then closes the listener and deletes the temp
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Selnoren.Tests
{
	/// <summary>
	/// The server started as the README starts it (run-server.sh: the installer's registry values into
	/// MONO_REGISTRY_PATH, a fresh config DB at 3.1.0.4, `mono ScriptManagerServer.exe /console`), from a copy of
	/// its build folder whose ScriptManagerServer.exe.config has a free port, with its install folder in a temp
	/// folder and its web addresses at an HTTP stand-in on loopback.
	/// </summary>
	public class ServerHost : IDisposable
	{
		public readonly string Address = "net.tcp://localhost:" + ProgramRunner.FreePort() + "/ScriptManagerServer";
		public readonly string Data = Path.Combine(Path.GetTempPath(), "smsrv-host-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// A second free port, used by the local HTTP listener.
		/// </summary>
		public readonly string WebUrl = "http://127.0.0.1:" + ProgramRunner.FreePort() + "/";
		/// <summary>What the update folder's version.xml answers; null: not found.</summary>
		public volatile string VersionXml;

		private readonly HttpListener _web = new HttpListener();
		private readonly Process _server;
		private readonly StringBuilder _output = new StringBuilder();

		public ServerHost()
		{
			string bin = Path.Combine(Data, "bin");
			string built = Path.GetDirectoryName(ProgramRunner.ExePath("004_ScriptManagerServer", "ScriptManagerServer.exe"));
			foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
			{
				// Substring drops the build folder and the separator after it, keeping the
				// relative path so subfolders are recreated under bin.
				string copy = Path.Combine(bin, file.Substring(built.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			string config = Path.Combine(bin, "ScriptManagerServer.exe.config");
			// Swaps the default 8733 address for Address, so each host listens on its own port,
			// the same one its clients use.
			File.WriteAllText(config, File.ReadAllText(config).Replace("net.tcp://localhost:8733/ScriptManagerServer", Address));
			_web.Prefixes.Add(WebUrl);
			_web.Start();
			// The listener starts before the server, so the server's first web request already
			// gets an answer.
			_web.BeginGetContext(Serve, null);

			var info = new ProcessStartInfo("sh", "\"" + Path.Combine(ProgramRunner.RepoRoot, "004_ScriptManagerServer", "run-server.sh") + "\"")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			// Every path and URL the script reads points into this host's temp folder or at
			// WebUrl.
			info.EnvironmentVariables["SELNOREN_BIN"] = bin;
			info.EnvironmentVariables["SELNOREN_DATA"] = Data;
			info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Data, "registry");
			info.EnvironmentVariables["SELNOREN_UPDATE_URL"] = WebUrl + "update/";
			info.EnvironmentVariables["SELNOREN_ANALYTICS_URL"] = WebUrl + "analytics";
			info.EnvironmentVariables["SELNOREN_NOTIFY_API_URL"] = WebUrl + "notify";

			var started = new ManualResetEventSlim();
			_server = new Process { StartInfo = info };
			_server.OutputDataReceived += (s, e) =>
			{
				lock (_output) _output.AppendLine(e.Data);
				// e.Data is null at the end of the stream, and the ready line is what releases the
				// wait below.
				if (e.Data != null && e.Data.Contains("Press Enter to stop"))
					started.Set();
			};
			_server.ErrorDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
			_server.Start();
			_server.BeginOutputReadLine();
			_server.BeginErrorReadLine();
			var deadline = DateTime.Now.AddMinutes(3);
			// Wakes every 500 ms to check for an early exit or the 3-minute deadline. On failure
			// Stop cleans up and the exception carries all collected output.
			while (!started.Wait(500))
			{
				if (_server.HasExited || DateTime.Now > deadline)
				{
					Stop();
					throw new InvalidOperationException("The server did not start:\n" + _output);
				}
			}
		}

		public string DbPath
		{
			get { return Path.Combine(Data, "selnoren.db"); }
		}

		protected bool Running
		{
			get { return !_server.HasExited; }
		}

		private void Serve(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = _web.EndGetContext(result);
				// Re-arms before answering, so the next request can be accepted meanwhile; once
				// _web is closed EndGetContext throws, which ends the loop.
				_web.BeginGetContext(Serve, null);
			}
			catch (Exception)
			{
				return;
			}
			// Only update/version.xml gets VersionXml, and 404 when it is null. Any other path
			// gets 200 with an empty body.
			string answer = context.Request.Url.AbsolutePath.EndsWith("/update/version.xml") ? VersionXml : "";
			context.Response.StatusCode = answer == null ? 404 : 200;
			byte[] body = Encoding.UTF8.GetBytes(answer ?? "");
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		private void Stop()
		{
			try
			{
				// Enter: the console mode runs OnStop and ends.
				_server.StandardInput.WriteLine();
				// Allows 60 s to exit, then kills the process. Errors are swallowed so cleanup
				// continues when the process has already ended.
				if (!_server.WaitForExit(60000))
					_server.Kill();
			}
			catch (Exception)
			{
			}
			_web.Close();
			try
			{
				// Deletion errors are ignored so disposal never throws.
				Directory.Delete(Data, true);
			}
			catch (Exception)
			{
			}
		}

		public virtual void Dispose()
		{
			Stop();
		}
	}
}
