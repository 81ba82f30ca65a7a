using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Finds the 1C:Enterprise platforms installed on this machine: folders
	/// "&lt;Program Files&gt;\1cv8\&lt;version&gt;\bin" (1cv82 for 8.2), 64-bit ones under Program Files,
	/// 32-bit ones under Program Files (x86).
	/// </summary>
	internal static class OneCPlatformLocator
	{
		private const string DESIGNER_EXE = "1cv8.exe";
		private static readonly string[] PlatformFolders = { "1cv8", "1cv82" };

		/// <summary>Newest version first; of one version the 64-bit platform first.</summary>
		public static List<OneCPlatformInfo> GetPlatforms()
		{
			var platforms = new List<OneCPlatformInfo>();
			var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			// ProgramW6432 is the 64-bit folder even for a 32-bit process, ProgramFiles the folder
			// of the process's own bitness (the only one on a 32-bit Windows).
			AddPlatforms(platforms, seen, "ProgramW6432", 64);
			AddPlatforms(platforms, seen, "ProgramFiles(x86)", 32);
			AddPlatforms(platforms, seen, "ProgramFiles", Environment.Is64BitProcess ? 64 : 32);
			return platforms
				.OrderByDescending(p => Version.Parse(p.Version))
				.ThenByDescending(p => p.Bits)
				.ToList();
		}

		/// <summary>
		/// The platform of this version (case ignored), one with the designer first; null when
		/// none is installed.
		/// </summary>
		public static OneCPlatformInfo FindByVersion(string version)
		{
			if (string.IsNullOrEmpty(version))
				return null;
			List<OneCPlatformInfo> found = GetPlatforms()
				.FindAll(p => string.Equals(p.Version, version, StringComparison.OrdinalIgnoreCase));
			return found.Find(p => p.HasDesigner) ?? found.FirstOrDefault();
		}

		public static string GetExePath(string binPath, string exeName)
		{
			return Path.Combine(binPath ?? string.Empty, exeName);
		}

		/// <summary>
		/// A path given by hand may name 1cv8.exe itself, the platform's bin folder or its version
		/// folder.
		/// </summary>
		public static string ResolveDesignerPath(string manualExePath)
		{
			string path = manualExePath.Trim().Trim('"');
			if (!Directory.Exists(path))
				return path;
			string bin = Path.Combine(path, "bin");
			return GetExePath(Directory.Exists(bin) ? bin : path, DESIGNER_EXE);
		}

		private static void AddPlatforms(List<OneCPlatformInfo> platforms, HashSet<string> seen, string variable, int bits)
		{
			string programFiles = Environment.GetEnvironmentVariable(variable);
			if (string.IsNullOrEmpty(programFiles) || !seen.Add(Path.GetFullPath(programFiles)))
				return;
			foreach (string folder in PlatformFolders)
			{
				string root = Path.Combine(programFiles, folder);
				if (!Directory.Exists(root))
					continue;
				foreach (string versionFolder in Directory.GetDirectories(root))
				{
					string version = Path.GetFileName(versionFolder);
					string binPath = Path.Combine(versionFolder, "bin");
					Version parsed;
					// Folders beside the versions (common, conf, srvinfo) are skipped.
					if (!Version.TryParse(version, out parsed) || !Directory.Exists(binPath))
						continue;
					platforms.Add(new OneCPlatformInfo
					{
						Version = version,
						Bits = bits,
						BinPath = binPath,
						HasDesigner = File.Exists(GetExePath(binPath, DESIGNER_EXE)),
						HasRac = File.Exists(GetExePath(binPath, "rac.exe")),
						HasRas = File.Exists(GetExePath(binPath, "ras.exe")),
						Source = root
					});
				}
			}
		}
	}
}
