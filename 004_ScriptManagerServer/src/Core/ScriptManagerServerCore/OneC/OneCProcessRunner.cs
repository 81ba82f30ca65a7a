using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Runs 1C programs and console utilities (1cv8, rac, commands of the task) with a time limit,
	/// cancel and kill, and reads their output; builds and masks their command lines.
	/// </summary>
	internal class OneCProcessRunner
	{
		private const int POLL_MS = 200;
		private const int KILL_WAIT_MS = 10000;
		/// <summary>A descendant left alive can hold the output pipe open; reading stops after this.</summary>
		private const int OUTPUT_WAIT_MS = 5000;
		private const string MASK = "***";

		private readonly object _syncRoot = new object();
		private Process _process;
		private OneCJobObject _job;
		private volatile bool _killed;

		/// <summary>Why the process could not be assigned to the job object, or null.</summary>
		public string JobAssignError { get; private set; }

		/// <summary>
		/// Joins arguments into one command line by the Windows rules (CommandLineToArgvW): an
		/// argument that is empty or holds a space, tab or quote is quoted, a quote inside is
		/// escaped with '\', and backslashes before a quote are doubled.
		/// </summary>
		public static string BuildArguments(IEnumerable<string> args)
		{
			var line = new StringBuilder();
			foreach (string arg in args)
			{
				if (line.Length > 0)
					line.Append(' ');
				line.Append(Quote(arg ?? string.Empty));
			}
			return line.ToString();
		}

		private static string Quote(string arg)
		{
			if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
				return arg;
			var quoted = new StringBuilder("\"");
			int slashes = 0;
			foreach (char c in arg)
			{
				if (c == '\\')
				{
					slashes++;
					continue;
				}
				quoted.Append('\\', c == '"' ? slashes * 2 + 1 : slashes).Append(c);
				slashes = 0;
			}
			return quoted.Append('\\', slashes * 2).Append('"').ToString();
		}

		/// <summary>
		/// Replaces every secret in the text with "***", also in the escaped form BuildArguments
		/// gives it. Null and empty secrets are skipped.
		/// </summary>
		public static string MaskSecrets(string text, IEnumerable<string> secrets)
		{
			if (string.IsNullOrEmpty(text) || secrets == null)
				return text;
			var values = new List<string>();
			foreach (string secret in secrets)
			{
				if (string.IsNullOrEmpty(secret))
					continue;
				values.Add(secret);
				string quoted = Quote(secret);
				if (quoted.Length > 1 && quoted[0] == '"')
					values.Add(quoted.Substring(1, quoted.Length - 2));
			}
			// Longest first, so a secret that contains another is not left half masked.
			values.Sort((a, b) => b.Length.CompareTo(a.Length));
			foreach (string value in values)
			{
				text = text.Replace(value, MASK);
			}
			return text;
		}

		/// <summary>
		/// Whether the text survives the Windows code page for programs without Unicode support:
		/// rac and ras get their arguments in it. Null and empty text pass.
		/// </summary>
		public static bool IsAnsiSafe(string text)
		{
			if (string.IsNullOrEmpty(text))
				return true;
			Encoding ansi = Encoding.GetEncoding(Encoding.Default.CodePage,
				EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
			try
			{
				ansi.GetBytes(text);
				return true;
			}
			catch (EncoderFallbackException)
			{
				return false;
			}
		}

		/// <param name="what">What holds the characters, in the genitive: "поля «Код разрешения»".</param>
		public static string GetAnsiErrorText(string what)
		{
			return string.Format("В значении {0} есть символы, которых нет в кодировке Windows для программ, не поддерживающих Юникод (кодовая страница {1}): rac и ras получат их искажёнными. Замените эти символы или смените в Windows язык программ, не поддерживающих Юникод.",
				what, Encoding.Default.CodePage);
		}

		/// <summary>
		/// Start info of a console utility: no window, output and errors read in the console (OEM)
		/// code page, input taken over so that ReleaseConsoleUtility can close it.
		/// </summary>
		public static ProcessStartInfo CreateConsoleUtilityStartInfo(string exePath, string arguments)
		{
			Encoding oem = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
			return new ProcessStartInfo(exePath, arguments)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				StandardOutputEncoding = oem,
				StandardErrorEncoding = oem,
				WorkingDirectory = Path.GetDirectoryName(exePath) ?? string.Empty
			};
		}

		/// <summary>
		/// Closes the input of a started utility, so a prompt (a password asked for, "press any
		/// key") ends at once instead of waiting for the time limit.
		/// </summary>
		public static void ReleaseConsoleUtility(Process process)
		{
			try
			{
				if (process.StartInfo.RedirectStandardInput)
					process.StandardInput.Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs a program (the designer, a command of the task) the way a console utility is run.
		/// </summary>
		public OneCProcessResult Run(string exePath, string arguments, int timeoutSeconds, Func<bool> isCanceled)
		{
			return RunConsoleUtility(exePath, arguments, timeoutSeconds, isCanceled);
		}

		/// <summary>
		/// Runs the utility to its end, reading its output. Past timeoutSeconds (0 - no limit), on
		/// isCanceled or on Kill the process and its descendants are killed.
		/// </summary>
		public OneCProcessResult RunConsoleUtility(string exePath, string arguments, int timeoutSeconds, Func<bool> isCanceled)
		{
			var result = new OneCProcessResult();
			Stopwatch watch = Stopwatch.StartNew();
			using (var process = new Process { StartInfo = CreateConsoleUtilityStartInfo(exePath, arguments) })
			using (OneCJobObject job = OneCJobObject.Create())
			{
				process.Start();
				JobAssignError = job.Assign(process) ? null : job.Error;
				lock (_syncRoot)
				{
					_process = process;
					_job = job;
				}
				try
				{
					ReleaseConsoleUtility(process);
					Task<string> stdOut = process.StandardOutput.ReadToEndAsync();
					Task<string> stdErr = process.StandardError.ReadToEndAsync();
					DateTime deadline = timeoutSeconds > 0 ? DateTime.Now.AddSeconds(timeoutSeconds) : DateTime.MaxValue;
					while (!process.WaitForExit(POLL_MS))
					{
						if (_killed || (isCanceled != null && isCanceled()))
						{
							result.Canceled = true;
							break;
						}
						if (DateTime.Now >= deadline)
						{
							result.TimedOut = true;
							break;
						}
					}
					if (result.Canceled || result.TimedOut)
					{
						Terminate(process, job);
						process.WaitForExit(KILL_WAIT_MS);
					}
					// A Kill that came while the process was ending still counts as a cancel.
					result.Canceled |= _killed;
					result.ExitCode = process.HasExited ? process.ExitCode : -1;
					result.StdOut = stdOut.Wait(OUTPUT_WAIT_MS) ? stdOut.Result : string.Empty;
					result.StdErr = stdErr.Wait(OUTPUT_WAIT_MS) ? stdErr.Result : string.Empty;
				}
				finally
				{
					lock (_syncRoot)
					{
						_process = null;
						_job = null;
					}
				}
			}
			result.Duration = watch.Elapsed;
			return result;
		}

		/// <summary>
		/// Kills the running process from another thread; the run ends as canceled.
		/// </summary>
		public void Kill()
		{
			Process process;
			OneCJobObject job;
			lock (_syncRoot)
			{
				_killed = true;
				process = _process;
				job = _job;
			}
			if (process != null)
				Terminate(process, job);
		}

		private static void Terminate(Process process, OneCJobObject job)
		{
			try
			{
				job.Terminate();
				if (!process.HasExited)
					process.Kill();
			}
			catch (Exception)
			{
			}
		}
	}
}
