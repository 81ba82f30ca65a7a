/*
 * Chooses the run mode from the arguments. Options.Parse fills Options and Texts is switched to
 * the requested language; then the code prints usage, opens the window when no -in is given, or
 * takes the console path. The console path uses the same Decryptor as the window, but with a plain
 * log and no progress or cancellation, and it maps the outcome to exit codes 0, 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SelnorenBakDecrypt
{
	//------------------------------------------------------------------------------
	// Entry point: without parameters - window mode, otherwise - command line mode.
	//------------------------------------------------------------------------------
	internal static class Program
	{
		// The window mode detaches the process from its console.
		[DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
		private static extern bool FreeConsole();

		[STAThread]
		private static int Main(string[] args)
		{
			Options options;
			string parseError;
			bool parsed = Options.Parse(args, out options, out parseError);
			// The language is set before the parse result is checked, so the parse error and the
			// usage also follow -lang. Parse creates options before reading any argument, so
			// options is never null here.
			Texts.InitLanguage(options.Lang);
			if (!parsed)
			{
				Console.Error.WriteLine(parseError);
				Console.Error.WriteLine();
				Console.Error.WriteLine(Texts.Usage);
				return 2;
			}
			// Help wins over -in, and the other keys are then ignored.
			if (options.Help)
			{
				Console.WriteLine(Texts.Usage);
				return 0;
			}
			// Window mode runs whenever -in is missing or empty, even if -p or -r were given;
			// those values are not passed to the form.
			if (string.IsNullOrEmpty(options.Input))
			{
				FreeConsole();
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new DecryptForm());
				return 0;
			}
			return RunConsole(options);
		}

		private static int RunConsole(Options options)
		{
			string listError;
			List<DecryptJob> jobs = Decryptor.FindFiles(options.Input, options.Recursive, options.Output, out listError);
			if (jobs == null)
			{
				Console.Error.WriteLine(listError);
				return 2;
			}
			if (jobs.Count == 0)
			{
				Console.Error.WriteLine(string.Format(
					Texts.L("No *{0} files found in {1}", "Файлы *{0} не найдены в {1}"),
					".enc", options.Input));
				return 2;
			}
			Console.WriteLine(string.Format(
				Texts.L("Found {0} file(s), {1}", "Найдено файлов: {0}, {1}"), jobs.Count, Texts.FormatBytes(Decryptor.GetTotalSize(jobs))));

			// Only a missing -p prompts. An empty -p value skips the prompt and is rejected below
			// with exit code 2.
			string password = options.Password;
			if (password == null)
			{
				Console.Write(Texts.L("Password: ", "Пароль: "));
				password = ReadPassword();
			}
			if (string.IsNullOrEmpty(password))
			{
				Console.Error.WriteLine(Texts.L("The password is empty.", "Пароль не задан."));
				return 2;
			}

			var decryptor = new Decryptor
			{
				Password = password,
				DeleteSource = options.Delete,
				Log = Console.WriteLine
			};
			int failed = decryptor.Run(jobs);
			// Exit code 1 when at least one file failed, 0 when all succeeded.
			return (failed == 0 ? 0 : 1);
		}

		/// <summary>Reads a password without echoing; falls back to plain reading when
		/// the input is redirected.</summary>
		private static string ReadPassword()
		{
			var sb = new StringBuilder();
			try
			{
				for (;;)
				{
					// The key is intercepted so that typed characters are not echoed. ReadKey
					// throws InvalidOperationException when input is redirected, which leads to
					// the ReadLine fallback.
					ConsoleKeyInfo key = Console.ReadKey(true);
					if (key.Key == ConsoleKey.Enter)
						break;
					if (key.Key == ConsoleKey.Backspace)
					{
						if (sb.Length > 0)
							sb.Length--;
						continue;
					}
					// Keys without a character, such as arrows or function keys, report '\0' and
					// are skipped.
					if (key.KeyChar != '\0')
						sb.Append(key.KeyChar);
				}
				Console.WriteLine();
				return sb.ToString();
			}
			catch (InvalidOperationException)
			{
				// At the end of redirected input this returns null, which RunConsole treats as an
				// empty password.
				return Console.ReadLine();
			}
		}

		//----------------------------------------------------------------------
		// Command line
		//----------------------------------------------------------------------
		private class Options
		{
			public string Input;
			public string Output;
			public string Password;
			public bool Recursive;
			public bool Delete;
			public bool Help;
			public string Lang;

			public static bool Parse(string[] args, out Options options, out string error)
			{
				options = new Options();
				error = null;
				for (int i = 0; i < args.Length; i++)
				{
					string key = args[i];
					// Keys start with '-' or '/' and are matched case-insensitively, so "/R" and
					// "-r" are the same key; any argument without a prefix is an error.
					string lower = (key.StartsWith("-") || key.StartsWith("/") ? key.Substring(1).ToLowerInvariant() : null);
					if (lower == null)
					{
						error = Texts.L("Unexpected parameter: ", "Неожиданный параметр: ") + key;
						return false;
					}
					switch (lower)
					{
						case "in":
							if (!TakeValue(args, ref i, out options.Input, out error))
								return false;
							break;
						case "out":
							if (!TakeValue(args, ref i, out options.Output, out error))
								return false;
							break;
						case "p":
							if (!TakeValue(args, ref i, out options.Password, out error))
								return false;
							break;
						case "lang":
							if (!TakeValue(args, ref i, out options.Lang, out error))
								return false;
							break;
						case "r":
							options.Recursive = true;
							break;
						case "delete":
							options.Delete = true;
							break;
						case "?":
						case "h":
						case "help":
							options.Help = true;
							break;
						default:
							error = Texts.L("Unknown key: ", "Неизвестный ключ: ") + key;
							return false;
					}
				}
				return true;
			}

			/// <summary>
			/// The next argument is taken as the value even if it begins with a dash, so "-p -r"
			/// sets the password to "-r". A key given twice keeps its last value.
			/// </summary>
			private static bool TakeValue(string[] args, ref int i, out string value, out string error)
			{
				value = null;
				error = null;
				if (i + 1 >= args.Length)
				{
					error = Texts.L("No value for the key ", "Не указано значение ключа ") + args[i];
					return false;
				}
				i++;
				value = args[i];
				return true;
			}
		}
	}
}
