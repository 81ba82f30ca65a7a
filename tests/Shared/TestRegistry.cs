using System;
using System.Diagnostics;
using System.IO;
using Selnoren.Tests;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

namespace Selnoren.Tests
{
	/// <summary>
	/// Each test process keeps Mono's registry in a folder of its own, set before anything reads it, holding what the
	/// installer writes (run-server.sh --settings), the install folder beside it: the machine's store is never touched.
	/// </summary>
	internal static class TestRegistry
	{
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Create()
		{
			string data = Path.Combine(Path.GetTempPath(), "selnoren-tests-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(data, "registry"));
			Environment.SetEnvironmentVariable("SELNOREN_DATA", data);
			string script = Path.Combine(ProgramRunner.RepoRoot, "004_ScriptManagerServer", "run-server.sh");
			using (Process settings = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" --settings") { UseShellExecute = false }))
				settings.WaitForExit();
		}
	}
}
