using System;
using System.Collections.Generic;
using System.IO;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.Crypto;
using System.Windows.Forms;

namespace SelnorenBakDecrypt
{
	//------------------------------------------------------------------------------
	// Finds *.enc files, decrypts each of them with OpenSslAes and reports progress.
	// The same class is used by the window mode (background thread) and by the
	// command line mode (called directly).
	//------------------------------------------------------------------------------
	internal class Decryptor
	{
		/// <summary>Password for decryption.</summary>
		public string Password;

		/// <summary>Delete the encrypted file after a successful decryption.</summary>
		public bool DeleteSource;

		/// <summary>Cooperative cancellation; checked between files and passed to the decryption.</summary>
		public Func<bool> IsCancelled;

		/// <summary>Callback that receives a text log line.</summary>
		public Action<string> Log;

		/// <summary>Progress callback with bytes done and total bytes.</summary>
		public Action<long, long> Progress;

		/// <summary>Callback that receives the current file number (1-based) and the file count.</summary>
		public Action<int, int> FileStarted;

		//----------------------------------------------------------------------
		// Source resolution
		//----------------------------------------------------------------------
		/// <summary>Builds the job list from a file, or from a folder (optionally with
		/// subfolders); returns null and sets error when the path is unusable.</summary>
		public static List<DecryptJob> FindFiles(string input, bool recursive, string outputFolder, out string error)
		{
			error = null;
			var list = new List<DecryptJob>();
			input = (input ?? "").Trim();
			outputFolder = (outputFolder ?? "").Trim();

			try
			{
				if (File.Exists(input))
				{
					if (!OpenSslAes.IsEncryptedName(input))
					{
						error = string.Format(
							Texts.L("The file has no {0} extension: {1}", "У файла нет расширения {0}: {1}"),
							".enc", input);
						return null;
					}
					string directory = (outputFolder.Length > 0 ? outputFolder : Path.GetDirectoryName(input));
					list.Add(CreateJob(input, Path.Combine(directory, OpenSslAes.GetDecryptedName(
						Path.GetFileName(input)))));
					return list;
				}

				if (!Directory.Exists(input))
				{
					error = string.Format(Texts.L("File or folder not found: {0}", "Файл или папка не найдены: {0}"), input);
					return null;
				}

				// Trailing separator is trimmed so that Substring(root.Length) below leaves a path
				// relative to this root.
				string root = Path.GetFullPath(input).TrimEnd('\\', '/');
				string[] files = Directory.GetFiles(root, "*.enc",
					recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
				// Sorted so the files run in a stable order regardless of the order the file
				// system returns them.
				Array.Sort(files, StringComparer.OrdinalIgnoreCase);
				foreach (string file in files)
				{
					// The "*.enc" pattern can also match longer extensions, so each name is
					// checked again by the same rule as a single file.
					if (!OpenSslAes.IsEncryptedName(file))
						continue;
					// The structure of nested folders is kept under the output folder.
					string relative = file.Substring(root.Length).TrimStart('\\', '/');
					// Without an output folder each target is written next to its source; with
					// one, the path relative to the root is kept, so "a\b\x.bak.enc" goes to
					// "<out>\a\b\x.bak".
					string target = (outputFolder.Length > 0 ? Path.Combine(outputFolder, OpenSslAes.GetDecryptedName(relative)) : OpenSslAes.GetDecryptedName(file));
					list.Add(CreateJob(file, target));
				}
			}
			catch (Exception ex)
			{
				// Any file system failure during the scan becomes an error text; callers treat a
				// null list as "unusable path".
				error = ex.Message;
				return null;
			}
			return list;
		}

		/// <summary>
		/// Sum of the encrypted sizes; an empty list gives zero.
		/// </summary>
		public static long GetTotalSize(List<DecryptJob> jobs)
		{
			long total = 0;
			foreach (var job in jobs)
				total += job.Size;
			return total;
		}

		//----------------------------------------------------------------------
		// Decryption
		//----------------------------------------------------------------------
		/// <summary>Decrypts all jobs; returns the number of failed files.</summary>
		public int Run(List<DecryptJob> jobs)
		{
			// Progress is measured in encrypted source bytes across all jobs, so one file's share
			// is its Size out of this total.
			long total = GetTotalSize(jobs);
			long doneBefore = 0;
			int failed = 0;
			int succeeded = 0;
			int index = 0;
			foreach (var job in jobs)
			{
				// Cancellation is checked only between files here; inside a file it is passed to
				// DecryptFile.
				if (IsCancelled != null && IsCancelled())
					break;
				index++;
				if (FileStarted != null)
					FileStarted(index, jobs.Count);
				// Captured per file so the progress delegate adds bytes of this file to the bytes
				// of all earlier files.
				long fileStart = doneBefore;
				Report(fileStart, total);
				Write(job.Source + " -> " + job.Target + " ...");

				try
				{
					string directory = Path.GetDirectoryName(job.Target);
					// Target folders are created on demand, which is what rebuilds nested
					// subfolders under the output folder.
					if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
						Directory.CreateDirectory(directory);

					DecryptResult result = OpenSslAes.DecryptFile(job.Source, job.Target, Password,
						delegate(long done) { Report(fileStart + done, total); }, IsCancelled);
					succeeded++;
					string message = string.Format("   OK ({0})", Texts.FormatBytes((new FileInfo(job.Target)).Length));
					// Header check only applies to SQL backup names; a decryption that ends
					// without an exception can still have produced wrong bytes.
					if (OpenSslAes.IsSqlBackupName(job.Target) && !result.HeaderKnown)
					{
						message += "\r\n" + string.Format(
							Texts.L("   WARNING: the result does not start with a known SQL Server backup header (first bytes: \"{0}\"); check the password", "   ВНИМАНИЕ: результат не начинается с известного заголовка архивной копии SQL Server (первые байты: «{0}»); проверьте пароль"),
							result.HeaderText);
					}
					// The source is deleted only after DecryptFile returned without throwing and the
					// header check above did not warn; a delete failure is logged and does not count
					// as an error.
					if (DeleteSource && !(OpenSslAes.IsSqlBackupName(job.Target) && !result.HeaderKnown))
					{
						try
						{
							File.Delete(job.Source);
							message += Texts.L(", the encrypted file is deleted", ", зашифрованный файл удалён");
						}
						catch (Exception ex)
						{
							message += Texts.L(", failed to delete the encrypted file: ", ", не удалось удалить зашифрованный файл: ") + ex.Message;
						}
					}
					Write(message);
				}
				catch (OperationCanceledException)
				{
					Write(Texts.L("   Stopped, the incomplete file is deleted", "   Остановлено, недописанный файл удалён"));
					// A cancel stops the whole run; the remaining files are neither counted as
					// failed nor as succeeded.
					break;
				}
				catch (WrongPasswordException ex)
				{
					failed++;
					string text = Texts.L("   ERROR: wrong password or damaged file", "   ОШИБКА: неверный пароль или повреждённый файл");
					if (ex.HeaderText != null)
					{
						text += string.Format(Texts.L(" (first bytes of the result: \"{0}\")", " (первые байты результата: «{0}»)"),
						ex.HeaderText);
					}
					Write(text);
				}
				catch (NotEncryptedFileException)
				{
					failed++;
					Write(Texts.L("   ERROR: not an encrypted file (no format header)", "   ОШИБКА: файл не зашифрован (нет заголовка формата)"));
				}
				catch (Exception ex)
				{
					failed++;
					Write(Texts.L("   ERROR: ", "   ОШИБКА: ") + ex.Message);
				}

				// Advanced after both success and failure so the bar reaches the end of this file
				// even if it failed midway.
				doneBefore += job.Size;
				Report(doneBefore, total);
			}
			Write("");
			Write(string.Format(Texts.L("Decrypted: {0}, errors: {1}", "Расшифровано: {0}, ошибок: {1}"), succeeded, failed));
			// Zero failures after a cancel still returns zero; callers check their own cancel
			// flag.
			return failed;
		}

		//----------------------------------------------------------------------
		// Helpers
		//----------------------------------------------------------------------
		private static DecryptJob CreateJob(string source, string target)
		{
			return new DecryptJob
			{
				Source = source,
				Target = target,
				Size = (new FileInfo(source)).Length
			};
		}

		private void Write(string line)
		{
			if (Log != null)
				Log(line);
		}

		private void Report(long done, long total)
		{
			if (Progress != null)
				Progress(done, total);
		}
	}
}
