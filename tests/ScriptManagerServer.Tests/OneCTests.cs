/*
 * Tests the OneC helpers. It covers command lines for Designer and for custom commands, with their
 * quoting, template expansion and masking of secrets. It also covers finding installed platforms
 * under Program Files, running a console utility with a timeout or a kill, and resolving an
 * infobase path to a local one. Each test instance gets its own temp folder, which Dispose
 * deletes. The platform test points three environment variables at fake folders and restores them
 * in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using ScriptManagerServer.Core.ScriptManagerServerCore.OneC;
using ScriptManagerServer.Core.Types;
using Xunit;

namespace ScriptManagerServer.Tests
{
	public class OneCTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "onec-tests-" + Guid.NewGuid().ToString("N"));

		public OneCTests()
		{
			Directory.CreateDirectory(_dir);
		}

		public void Dispose()
		{
			Directory.Delete(_dir, true);
		}

		[Fact]
		public void CommandLinesAreQuotedExpandedAndMasked()
		{
			var p = new Task1CDtUploadParams { FileFolder = @"C:\Bases\My Base\", UserName = "Admin", UserPassword = "pa\"ss word" };
			string args = OneCDesigner.BuildDumpArguments(p, @"C:\dt\a.dt", "out.txt", "res.txt", "CODE1", null);
			// The folder's trailing backslash is doubled before the closing quote, and the quote
			// inside the password is escaped with a backslash; the user name and code stay
			// unquoted.
			Assert.Contains(@"/F ""C:\Bases\My Base\\"" /N Admin /P ""pa\""ss word"" /WA- /UC CODE1 /DumpIB C:\dt\a.dt", args);
			// GetSecrets gives the password and the code, and MaskSecrets replaces each of them
			// with ***.
			Assert.Contains(@"/P ""***"" /WA- /UC ***", OneCProcessRunner.MaskSecrets(args, OneCDesigner.GetSecrets(p, "CODE1")));

			const string unlock = "\"%platform%\\1cv8.exe\" ENTERPRISE /F \"%infobase%\" /N %user% /P \"%password%\" /UC 7788";
			// Describe fills %platform%, %infobase% and %user% and shows the password as ***.
			string described = OneCTaskCommand.Describe(unlock, p, @"C:\1cv8\bin"), exe, rest;
			Assert.Equal(@"""C:\1cv8\bin\1cv8.exe"" ENTERPRISE /F ""C:\Bases\My Base\"" /N Admin /P ""***"" /UC 7788", described);
			// Split separates the quoted executable path from the rest of the line.
			Assert.True(OneCTaskCommand.Split(described, out exe, out rest));
			Assert.Equal(@"C:\1cv8\bin\1cv8.exe", exe);
			// GetPermissionCode reads the value after /UC from the unexpanded template.
			Assert.Equal("7788", OneCTaskCommand.GetPermissionCode(unlock));
		}

		[Fact]
		public void PlatformsAreFoundInProgramFiles()
		{
			string pf64 = Path.Combine(_dir, "pf"), pf86 = Path.Combine(_dir, "pf86");
			// The 64-bit tree has a full bin folder (1cv8, rac, ras) plus a common folder with no
			// version. The 32-bit tree holds only 1cv8c.exe.
			foreach (string file in new[] { @"pf/1cv8/8.3.22.1709/bin/1cv8.exe", "pf/1cv8/8.3.22.1709/bin/rac.exe",
				"pf/1cv8/8.3.22.1709/bin/ras.exe", "pf/1cv8/common/1cestart.exe", "pf86/1cv8/8.3.10.2580/bin/1cv8c.exe" })
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_dir, file)));
				File.WriteAllText(Path.Combine(_dir, file), string.Empty);
			}
			string[] names = { "ProgramW6432", "ProgramFiles(x86)", "ProgramFiles" };
			string[] saved = Array.ConvertAll(names, Environment.GetEnvironmentVariable);
			try
			{
				Environment.SetEnvironmentVariable(names[0], pf64);
				Environment.SetEnvironmentVariable(names[1], pf86);
				// ProgramFiles is set to the same folder as ProgramW6432, and the expected list
				// still holds each platform only once.
				Environment.SetEnvironmentVariable(names[2], pf64);
				var platforms = OneCPlatformLocator.GetPlatforms();
				Assert.Equal(new[] { "8.3.22.1709 (64 бит) " + Path.Combine(pf64, "1cv8", "8.3.22.1709", "bin"),
					"8.3.10.2580 (32 бит) " + Path.Combine(pf86, "1cv8", "8.3.10.2580", "bin") },
					platforms.ConvertAll(x => x.ToString()));
				// The 64-bit platform reports both the designer and cluster administration.
				Assert.True(platforms[0].HasDesigner && platforms[0].CanAdministerCluster());
				// The 8.3.10.2580 folder holds only 1cv8c.exe and reports no designer.
				Assert.False(OneCPlatformLocator.FindByVersion("8.3.10.2580").HasDesigner);
			}
			finally
			{
				for (int i = 0; i < names.Length; i++)
					Environment.SetEnvironmentVariable(names[i], saved[i]);
			}
		}

		[Fact]
		public void ConsoleUtilityIsKilledWithItsChildrenOnTimeoutAndOnKill()
		{
			string script = Path.Combine(_dir, "utility.sh");
			// The script prints its first argument, writes one line to stderr, then starts sleep
			// for 60 s as a child process.
			File.WriteAllText(script, "echo \"got $1\"\necho oops >&2\nsleep 60\n");
			// The argument holds a space and a quote, which checks that BuildArguments passes it
			// to the shell as one argument.
			string args = OneCProcessRunner.BuildArguments(new[] { script, "a b\"c" });

			// This run is expected to time out.
			OneCProcessResult timedOut = new OneCProcessRunner().RunConsoleUtility("/bin/sh", args, 1, null);
			Assert.True(timedOut.TimedOut);
			Assert.Equal("got a b\"c", timedOut.StdOut.Trim());
			Assert.Equal("oops", timedOut.StdErr.Trim());
			// The sleeping child (60 s) is killed too, so its output pipe closes long before it would end.
			Assert.True(timedOut.Duration < TimeSpan.FromSeconds(30), timedOut.Duration.ToString());

			var runner = new OneCProcessRunner();
			// Kills the runner from another task after 500 ms, while RunConsoleUtility is still
			// waiting.
			System.Threading.Tasks.Task.Delay(500).ContinueWith(t => runner.Kill());
			OneCProcessResult killed = runner.RunConsoleUtility("/bin/sh", args, 0, null);
			// A killed run is reported as canceled, not as timed out.
			Assert.True(killed.Canceled && !killed.TimedOut);
		}

		[Fact]
		public void InfobaseLocationIsResolved()
		{
			// A UNC path to another host is not local, and the Reason text names that host.
			OneCFileLocation remote = OneCFileLocation.Resolve(@"\\fileserver\bases\Acc");
			Assert.False(remote.IsLocal);
			Assert.Contains("fileserver", remote.Reason);

			// An admin share on localhost maps D$ to the local drive D:.
			OneCFileLocation adminShare = OneCFileLocation.Resolve(@"\\localhost\D$\Bases\Acc");
			Assert.True(adminShare.IsLocal);
			Assert.Equal(@"D:\Bases\Acc", adminShare.LocalPath);

			OneCFileLocation local = OneCFileLocation.Resolve(_dir);
			Assert.True(local.IsLocal);
			Assert.Equal(_dir, local.LocalPath);
		}
	}
}
