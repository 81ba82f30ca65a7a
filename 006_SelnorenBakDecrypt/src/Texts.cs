/*
 * Holds the language switch and returns each message in English or Russian, plus byte-size
 * formatting and the usage text. InitLanguage must run before texts are read, because L checks the
 * flag on every call.
 */
using System;

namespace SelnorenBakDecrypt
{
	//------------------------------------------------------------------------------
	// Interface texts for two languages: Russian and English. The language is
	// selected by the -lang parameter, otherwise by the system UI culture.
	//------------------------------------------------------------------------------
	internal static class Texts
	{
		/// <summary>
		/// Set by InitLanguage; false means English.
		/// </summary>
		public static bool Russian;

		public static void InitLanguage(string lang)
		{
			if (!string.IsNullOrEmpty(lang))
			{
				// Any non-empty -lang decides on its own: "ru" or "ru-RU" choose Russian, and any
				// other value, such as "en" or "de", chooses English.
				Russian = lang.StartsWith("ru", StringComparison.OrdinalIgnoreCase);
				return;
			}
			Russian = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.Equals(
				"ru", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Returns the English or the Russian text.</summary>
		public static string L(string en, string ru)
		{
			return (Russian ? ru : en);
		}

		public static string FormatBytes(long bytes)
		{
			// Binary units with at most one decimal in the current culture's number format: 1536
			// gives "1.5 KB", 1023 gives "1023 bytes", and a negative count shows as 0 bytes.
			if (bytes < 0)
				bytes = 0;
			if (bytes >= 1024d * 1024 * 1024)
				return string.Format("{0:0.#} {1}", bytes / (1024d * 1024 * 1024), L("GB", "ГБ"));
			if (bytes >= 1024d * 1024)
				return string.Format("{0:0.#} {1}", bytes / (1024d * 1024), L("MB", "МБ"));
			if (bytes >= 1024)
				return string.Format("{0:0.#} {1}", bytes / 1024d, L("KB", "КБ"));
			return string.Format("{0} {1}", bytes, L("bytes", "байт"));
		}

		/// <summary>
		/// The text is built on every read, so it follows the language set by InitLanguage.
		/// </summary>
		public static string Usage
		{
			get
			{
				return L(
@"SelnorenBakDecrypt - decryption of backup files copied by SELNOREN with encryption (*.enc).

Usage:
  SelnorenBakDecrypt.exe                                 window mode
  SelnorenBakDecrypt.exe -in <file|folder> [-r] [-out <folder>] [-p <password>] [-delete] [-lang ru|en]

  -in      encrypted file or a folder with *.enc files
  -r       include subfolders (the folder structure is preserved)
  -out     destination folder; if omitted, files are saved next to the sources
  -p       password; if omitted, it is requested
  -delete  delete the encrypted file after successful decryption
  -lang    interface language

Exit code: 0 - all files decrypted, 1 - some files failed, 2 - wrong parameters or no files found.
Without SELNOREN: openssl enc -d -aes-256-cbc -pbkdf2 -iter 100000 -md sha256 -in f.bak.enc -out f.bak",
@"SelnorenBakDecrypt - расшифровка файлов архивных копий, скопированных SELNOREN с шифрованием (*.enc).

Использование:
  SelnorenBakDecrypt.exe                                 оконный режим
  SelnorenBakDecrypt.exe -in <файл|папка> [-r] [-out <папка>] [-p <пароль>] [-delete] [-lang ru|en]

  -in      зашифрованный файл или папка с файлами *.enc
  -r       включая подпапки (структура папок сохраняется)
  -out     папка назначения; если не указана, файлы сохраняются рядом с исходными
  -p       пароль; если не указан, запрашивается
  -delete  удалять зашифрованный файл после успешной расшифровки
  -lang    язык интерфейса

Код возврата: 0 - все файлы расшифрованы, 1 - есть ошибки, 2 - неверные параметры или файлы не найдены.
Без SELNOREN: openssl enc -d -aes-256-cbc -pbkdf2 -iter 100000 -md sha256 -in f.bak.enc -out f.bak");
			}
		}
	}
}
