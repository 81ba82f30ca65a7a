using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Commands of a file infobase task (disconnect users, unlock the base): macros put in, split
	/// into program and arguments, checked and described for the log.
	/// </summary>
	internal static class OneCTaskCommand
	{
		/// <summary>A quoted program name or the first word, then the rest.</summary>
		private static readonly Regex CommandRegex = new Regex(
			@"^\s*(?:""(?<exe>[^""]*)""|(?<exe>[^\s""]+))\s*(?<args>.*?)\s*$",
			RegexOptions.Compiled | RegexOptions.Singleline);

		/// <summary>One argument: runs of quoted and unquoted text up to a space outside quotes.</summary>
		private static readonly Regex ArgumentRegex = new Regex(@"(?:""[^""]*""?|[^\s""])+", RegexOptions.Compiled);

		/// <summary>
		/// Puts in %platform% (the platform's bin folder), %infobase% (the connection string's
		/// folder or server\base), %user% and %password% of the task.
		/// </summary>
		public static string Expand(string command, Task1CDtUploadParams p, string platformBinPath)
		{
			if (string.IsNullOrEmpty(command))
				return command;
			return command
				.Replace(Task1CDtUploadParams.CMD_MACRO_PLATFORM, platformBinPath ?? string.Empty)
				.Replace(Task1CDtUploadParams.CMD_MACRO_INFOBASE, OneCDesigner.BuildConnectionArgs(p)[1])
				.Replace(Task1CDtUploadParams.CMD_MACRO_USER, p.UserName ?? string.Empty)
				.Replace(Task1CDtUploadParams.CMD_MACRO_PASSWORD, p.UserPassword ?? string.Empty);
		}

		public static bool Split(string command, out string exe, out string args)
		{
			Match match = CommandRegex.Match(command ?? string.Empty);
			exe = match.Success ? match.Groups["exe"].Value : null;
			args = match.Success ? match.Groups["args"].Value : string.Empty;
			return !string.IsNullOrEmpty(exe);
		}

		/// <summary>
		/// The permission code the command passes with /UC ("/UC code" or "/UCcode"), or null.
		/// </summary>
		public static string GetPermissionCode(string command)
		{
			if (string.IsNullOrEmpty(command))
				return null;
			var arguments = new List<string>();
			foreach (Match match in ArgumentRegex.Matches(command))
			{
				arguments.Add(match.Value.Replace("\"", string.Empty));
			}
			for (int i = 0; i < arguments.Count; i++)
			{
				if (!arguments[i].StartsWith("/UC", StringComparison.OrdinalIgnoreCase))
					continue;
				string code = arguments[i].Length > 3 ? arguments[i].Substring(3)
					: i + 1 < arguments.Count ? arguments[i + 1] : null;
				return string.IsNullOrEmpty(code) ? null : code;
			}
			return null;
		}

		/// <summary>The command as it will run, secrets masked.</summary>
		public static string Describe(string command, Task1CDtUploadParams p, string platformBinPath)
		{
			return OneCProcessRunner.MaskSecrets(Expand(command, p, platformBinPath), GetSecrets(p));
		}

		/// <summary>
		/// Whether the command's program exists; a bare name is looked for in the PATH folders, as
		/// a started program is.
		/// </summary>
		public static bool CheckExePath(string command, Task1CDtUploadParams p, string platformBinPath,
			out string exePath, out string reason)
		{
			string args;
			reason = null;
			if (!Split(Expand(command, p, platformBinPath), out exePath, out args))
			{
				reason = "не удалось разобрать имя программы";
				return false;
			}
			if (File.Exists(exePath))
				return true;
			if (!Path.IsPathRooted(exePath))
			{
				foreach (string folder in (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator))
				{
					try
					{
						string candidate = Path.Combine(folder.Trim('"'), exePath);
						if (File.Exists(candidate) || File.Exists(candidate + ".exe"))
							return true;
					}
					catch (ArgumentException)
					{
					}
				}
			}
			reason = string.Format("программа не найдена: {0}", exePath);
			return false;
		}

		/// <summary>Secrets to mask in a logged command: the task's passwords.</summary>
		public static List<string> GetSecrets(Task1CDtUploadParams p)
		{
			return OneCDesigner.GetSecrets(p, null);
		}
	}
}
