using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// 1C:Enterprise Designer /DumpIB command: builds its arguments and
	/// interprets the Designer log and dump result.
	/// </summary>
	internal static class OneCDesigner
	{
		/// <summary>
		/// Suffix of the temporary dump file written by /DumpIB before it becomes the final backup.
		/// </summary>
		public const string TEMP_DT_EXTENSION = ".qmbtmp";

		/// <summary>
		/// Matched against the Designer log in both Russian and English; any hit counts as a busy
		/// infobase that a retry may clear.
		/// </summary>
		static readonly Regex BusyErrorRegex = new Regex(
			@"исключительн|монопольн|блокировк|заблокир|активны\s+сеанс|использ|занят|exclusive|lock|active\s+session|in\s+use|busy",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>
		/// Matched separately from BusyErrorRegex because a prohibited session start is not cured
		/// by ending sessions.
		/// </summary>
		static readonly Regex SessionDeniedRegex = new Regex(
			@"начало\s+сеанса\s+с\s+информационной\s+базой\s+запрещено|session.{0,40}(prohibited|not\s+allowed|denied|forbidden)",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		static readonly Regex LicenceErrorRegex = new Regex(
			@"лицензи|ключ\s+защиты|licen[cs]e|protection\s+key",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>
		/// Singleline lets ".*" run past line breaks, so the match takes everything from "Активны
		/// сеансы:" to the end of the log.
		/// </summary>
		static readonly Regex ActiveSessionsRegex = new Regex(
			@"Активны\s+сеансы:.*",
			RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

		/// <summary>
		/// File infobases connect with /F and a folder, server ones with /S and
		/// "server[:port]\infobase". A port of 0 or less is left out, e.g. "srv:1541\acc" against
		/// "srv\acc".
		/// </summary>
		public static List<string> BuildConnectionArgs(Task1CDtUploadParams p)
		{
			List<string> args = new List<string>();

			if (p.IsFileInfobase())
			{
				args.Add("/F");
				args.Add(p.FileFolder ?? string.Empty);
			}
			else
			{
				string server = p.ServerName ?? string.Empty;

				if (p.ServerPort > 0)
					server += ":" + p.ServerPort;

				args.Add("/S");
				args.Add(server + "\\" + (p.InfobaseName ?? string.Empty));
			}

			return args;
		}

		/// <summary>
		/// Arguments for one DESIGNER run that dumps the main infobase.
		/// outPath captures Designer log, resultPath contains 0 on success.
		/// </summary>
		public static string BuildDumpArguments(
			Task1CDtUploadParams p,
			string tempDtPath,
			string outPath,
			string resultPath,
			string permissionCode,
			string language)
		{
			List<string> args = new List<string>();

			args.Add("DESIGNER");
			args.AddRange(BuildConnectionArgs(p));

			// Credentials switch off Windows authentication (/WA-); with no user name the run
			// relies on the OS account (/WA+). A password is passed only together with a user
			// name.
			if (!string.IsNullOrEmpty(p.UserName))
			{
				args.Add("/N"); args.Add(p.UserName);

				if (!string.IsNullOrEmpty(p.UserPassword))
				{
					args.Add("/P"); args.Add(p.UserPassword);
				}

				args.Add("/WA-");
			}
			else
				args.Add("/WA+");

			// /UC carries the permission code so Designer can enter while new sessions are blocked
			// with that code.
			if (!string.IsNullOrEmpty(permissionCode))
			{
				args.Add("/UC"); args.Add(permissionCode);
			}

			args.Add("/DumpIB"); args.Add(tempDtPath);
			args.Add("/Out"); args.Add(outPath);
			args.Add("/DumpResult"); args.Add(resultPath);

			args.Add("/DisableStartupDialogs");
			args.Add("/DisableStartupMessages");

			if (!string.IsNullOrEmpty(language))
			{
				args.Add("/L"); args.Add(language);
			}

			// Quoting and joining are left to OneCProcessRunner.BuildArguments.
			return OneCProcessRunner.BuildArguments(args);
		}

		/// <summary>
		/// Values to mask in logged command lines. Null entries may be present, since the password
		/// fields and the code are added unchecked.
		/// </summary>
		public static List<string> GetSecrets(Task1CDtUploadParams p, string permissionCode)
		{
			List<string> secrets = new List<string>();

			if (p != null)
			{
				secrets.Add(p.UserPassword);
				secrets.Add(p.AccessPassword);
				secrets.Add(p.ClusterPassword);
			}

			secrets.Add(permissionCode);

			return secrets;
		}

		/// <summary>
		/// Reads Designer log, detecting encoding: UTF-8 with BOM, UTF-16 LE or BE,
		/// UTF-8 or legacy Windows-1251.
		/// </summary>
		public static string ReadTextAuto(string path, out string encodingName)
		{
			// Left empty when the file is missing or empty, so callers can tell that no decoding
			// happened.
			encodingName = string.Empty;

			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return string.Empty;

			byte[] data = File.ReadAllBytes(path);

			if (data.Length == 0)
				return string.Empty;

			if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
			{
				encodingName = "UTF-8 с BOM";
				// The BOM is skipped by offset rather than left to the decoder, so the text never
				// starts with U+FEFF.
				return new UTF8Encoding(false).GetString(data, 3, data.Length - 3);
			}

			if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
			{
				encodingName = "UTF-16 LE";
				return Encoding.Unicode.GetString(data, 2, data.Length - 2);
			}

			if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
			{
				encodingName = "UTF-16 BE";
				return Encoding.BigEndianUnicode.GetString(data, 2, data.Length - 2);
			}

			try
			{
				// A strict decoder throws on invalid UTF-8, which drives the fallback to
				// Windows-1251. Plain ASCII always decodes here as UTF-8.
				string utf8 = new UTF8Encoding(false, true).GetString(data);
				encodingName = "UTF-8";
				return utf8;
			}
			catch (DecoderFallbackException)
			{
				encodingName = "windows-1251";
				return Encoding.GetEncoding(1251).GetString(data);
			}
		}

		/// <summary>
		/// Reads /DumpResult: 0 on success, non-zero otherwise, empty means unknown.
		/// </summary>
		public static int? ReadDumpResult(string path)
		{
			string enc;
			string text = ReadTextAuto(path, out enc);

			if (string.IsNullOrEmpty(text))
				return null;

			int result;

			// Anything that is not a bare integer after trimming, including a half-written file,
			// gives null, not failure.
			if (!int.TryParse(text.Trim(), out result))
				return null;

			return result;
		}

		/// <summary>
		/// Whether Designer refused to open infobase exclusively because
		/// somebody still holds a session. Such cases are repeated while
		/// the disconnect timeout lasts.
		/// </summary>
		public static bool IsInfobaseBusyError(string text)
		{
			// An empty or missing log counts as busy, so a run that left no explanation is retried
			// during the disconnect timeout.
			if (string.IsNullOrEmpty(text))
				return true;

			return BusyErrorRegex.IsMatch(text);
		}

		/// <summary>
		/// Whether the session start is prohibited - closing sessions won't
		/// help, this is handled like an unlocking failure.
		/// </summary>
		public static bool IsSessionDeniedError(string text)
		{
			return !string.IsNullOrEmpty(text) && SessionDeniedRegex.IsMatch(text);
		}

		public static bool IsLicenceError(string text)
		{
			if (string.IsNullOrEmpty(text))
				return false;

			return LicenceErrorRegex.IsMatch(text);
		}

		/// <summary>
		/// Extracts the "active sessions" line from the Designer log, if present.
		/// </summary>
		public static string ExtractActiveSessions(string text)
		{
			if (string.IsNullOrEmpty(text))
				return string.Empty;

			Match match = ActiveSessionsRegex.Match(text);

			if (!match.Success)
				return string.Empty;

			return match.Value.Trim();
		}

		public static void GetTempFileNames(out string outPath, out string resultPath)
		{
			// One GUID is shared by both names, so the log and result files of one run are paired
			// and never clash with parallel runs.
			string guid = Guid.NewGuid().ToString("N");
			string dir = Path.GetTempPath();

			outPath = Path.Combine(dir, "selnoren1c-" + guid + ".out.txt");
			resultPath = Path.Combine(dir, "selnoren1c-" + guid + ".res.txt");
		}

		/// <summary>
		/// Any failure to delete is swallowed; cleanup never masks the real outcome of a run.
		/// </summary>
		public static void DeleteFileSafe(string path)
		{
			try
			{
				if (!string.IsNullOrEmpty(path) && File.Exists(path))
					File.Delete(path);
			}
			catch (Exception)
			{
			}
		}
	}
}
