using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Selnoren.Tests
{
	/// <summary>
	/// Starts a program of the project the way its users start it (mono X.exe args) from its own
	/// build folder, and collects its exit code and output.
	/// </summary>
	public static class ProgramRunner
	{
		public static string RepoRoot
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (dir != null && !File.Exists(Path.Combine(dir, "Selnoren.sln")))
					dir = Path.GetDirectoryName(dir);
				return dir;
			}
		}

		/// <summary>Path of part/bin/(this test's configuration)/net48/exe.</summary>
		public static string ExePath(string part, string exe)
		{
			string configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).Parent.Name;
			return Path.Combine(RepoRoot, part, "bin", configuration, "net48", exe);
		}

		/// <summary>A TCP port free on loopback at the time of the call.</summary>
		public static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint) probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public static int Run(string exePath, string arguments, out string output, Action<ProcessStartInfo> setup = null)
		{
			var info = new ProcessStartInfo("mono", "\"" + exePath + "\" " + arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				WorkingDirectory = Path.GetDirectoryName(exePath)
			};
			if (setup != null)
				setup(info);
			using (Process process = Process.Start(info))
			{
				var error = process.StandardError.ReadToEndAsync();
				output = process.StandardOutput.ReadToEnd();
				if (!process.WaitForExit(120000))
				{
					process.Kill();
					throw new TimeoutException(exePath + " " + arguments);
				}
				output += error.Result;
				return process.ExitCode;
			}
		}
	}
}
