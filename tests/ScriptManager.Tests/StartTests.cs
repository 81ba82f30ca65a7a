/*
 * Runs the GUI's first startup steps against the server and against a copied build of
 * Selnoren.exe. The first test sets the interface language and checks two things: the server then
 * holds a known language, and the thread's UI culture matches it. The second copies the built tool
 * folder to a temp folder and points Selnoren.exe.config at a free port where nothing listens. It
 * then runs the executable and waits for the config to name port 8733 again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using ScriptManager.Helpers;
using ScriptManagerServer;
using Selnoren.Tests;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>MainForm's first steps: the interface language read from (and stored on) the server.</summary>
	[Collection("GUI against the server")]
	public class StartTests
	{
		[Fact]
		public void FirstStartStoresTheLanguageItRunsIn()
		{
			// Saved so the culture that SetCurrentUILanguage sets on this thread does not carry
			// over into later tests that run on the same thread.
			CultureInfo before = Thread.CurrentThread.CurrentUICulture;
			try
			{
				string error = "";
				// The error text is filled by reference and is only used as the assertion message
				// if the call returns false.
				Assert.True(Program.SetCurrentUILanguage(ref error), error);
				LanguageCode stored = Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage();
				Assert.NotEqual(LanguageCode.Unknown, stored);
				// Russian maps to ru-RU and every other stored language to en-US, so the thread's
				// culture must agree with what the server now holds.
				Assert.Equal(stored == LanguageCode.Russian ? "ru-RU" : "en-US", Thread.CurrentThread.CurrentUICulture.Name);
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = before;
			}
		}
	}

	/// <summary>Selnoren.exe started from a copy of its folder whose .config names a port where nothing listens.</summary>
	public class NoConnectionTests
	{
		[Fact]
		public void WithoutServiceItStartsSelnorenConfigWhichSetsTheServicePort()
		{
			string built = Path.GetDirectoryName(ProgramRunner.ExePath("002_ScriptManager", "Selnoren.exe"));
			// A new GUID-named folder for each run keeps this copy apart from copies made by
			// earlier runs.
			string dir = Path.Combine(Path.GetTempPath(), "gui-noconnection-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			foreach (string file in Directory.GetFiles(built))
				File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
			// The service's .config beside the tools, as in the install folder.
			File.Copy(ProgramRunner.ExePath("004_ScriptManagerServer", "ScriptManagerServer.exe.config"), Path.Combine(dir, "ScriptManagerServer.exe.config"));
			string config = Path.Combine(dir, "Selnoren.exe.config");
			// Replacing ":8733/" with a port from FreePort leaves the tool's config aiming at a
			// port with no listener.
			File.WriteAllText(config, File.ReadAllText(config).Replace(":8733/", ":" + ProgramRunner.FreePort() + "/"));

			string output;
			Assert.Equal(0, ProgramRunner.Run(Path.Combine(dir, "Selnoren.exe"), "", out output));
			// Polls up to 300 times at 100 ms, about 30 seconds, because the config may be
			// rewritten after Run has returned; the loop stops as soon as ":8733/" is back.
			for (int i = 0; i < 300 && !File.ReadAllText(config).Contains(":8733/"); i++)
				Thread.Sleep(100);
			Assert.Contains("net.tcp://localhost:8733/ScriptManagerServer", File.ReadAllText(config));
			// Runs only after the assertions pass, so a failed run leaves its folder behind.
			Directory.Delete(dir, true);
		}
	}
}
