/*
 * Calls the config tool's entry point in-process through reflection and checks its exit code or
 * the file it rewrites, with the config files written into the test's base folder.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace SelnorenConfig.Tests
{
	/// <summary>
	/// Runs SelnorenConfig's Main as the GUI starts it; the configs lie beside the tool (the test's folder).
	/// </summary>
	public class SelnorenConfigTests
	{
		private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

		private static int RunTool(params string[] args)
		{
			// The assembly is loaded by name from the test folder; its entry point takes a string
			// array and its int return is the exit code.
			return (int) Assembly.Load("SelnorenConfig").EntryPoint.Invoke(null, new object[] { args });
		}

		[Fact]
		public void PortcfgRewritesGuiEndpointToServicePort()
		{
			string guiConfig = Path.Combine(Folder, "Selnoren.exe.config");
			string serviceConfig = Path.Combine(Folder, "ScriptManagerServer.exe.config");
			File.WriteAllText(guiConfig,
				"<configuration><system.serviceModel><client><endpoint address=\"net.tcp://localhost:9999/ScriptManagerServer\" " +
				"binding=\"netTcpBinding\" contract=\"IScriptManagerServer\" /></client></system.serviceModel></configuration>");
			File.WriteAllText(serviceConfig,
				"<configuration><system.serviceModel><services><service name=\"S\"><host><baseAddresses>" +
				"<add baseAddress=\"net.tcp://localhost:8733/ScriptManagerServer\" /></baseAddresses></host></service></services>" +
				"</system.serviceModel></configuration>");
			try
			{
				// After the run, the GUI endpoint's 9999 address must be replaced by the 8733 base
				// address read from the service config.
				RunTool("/log", "/portcfg=ua_Selnoren.exe");

				Assert.Contains("address=\"net.tcp://localhost:8733/ScriptManagerServer\"", File.ReadAllText(guiConfig));
			}
			finally
			{
				// Both files are deleted in finally so they do not stay in the shared test folder.
				File.Delete(guiConfig);
				File.Delete(serviceConfig);
			}
		}

		[Fact]
		public void MalformedPortcfgGivesError()
		{
			// Without the ua_ prefix the first test uses, the tool must return 2.
			Assert.Equal(2, RunTool("/log", "/portcfg=Selnoren.exe"));
		}
	}
}
