/*
 * Console entry point that hides its own window, picks a mode from the first argument, and then
 * either sets the database version or runs UpdateMaster. For dbUpdate and fullUpdate it copies the
 * database to a dated backup and appends to UpdaterLog.log in the database folder. It then runs
 * the update and copies the backup back over the database if the update fails. Main returns 1 when
 * either path reports a failure; ServerSupportDateChecker uses the codes 100 and 101 declared
 * here.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Updater;

namespace Updaterinterface
{
    class Program
    {
        /// <summary>
        /// Режим -- установить версию
        /// </summary>
        private const string SETDBVER_MODE = "setVer";
        /// <summary>
        /// Обновить только базу данных
        /// </summary>
        private const string UPDATE_DN_ONLY_MODE = "dbUpdate";
        /// <summary>
        /// Произвести полное обновление
        /// </summary>
        private const string FULL_UPDATER_MODE = "fullUpdate";

        private const string CHECK_SUPPORT_DATE = "checkSupportDate";

        /// <summary>
        /// The ShowWindow command value that hides a window.
        /// </summary>
        private const int SW_HIDE = 0;

        [DllImport("kernel32.dll")]
        static extern IntPtr GetConsoleWindow();

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Updater.Exe -- для обновления базы без обновления версии.
        ///         - первый параметр - режим запуска, а именно 'setVer'
        ///         - второй параметр - текущая версия для обновления
        ///         - третий параметр - путь до обновляемой базы данных
        ///     Пример: Updater.exe setVer 1.5.4.0 samplePath...
        /// 
        /// Updater.exe установка версии --- получает три аргумента 
        /// Первый аргумент - строка "setVer"
        /// Второй аргумент - версия базы данных
        /// Третий аргумент - полный путь до БД
        /// 
        /// Возвращает 0 - если успешное завершение
        /// Иначе - 1
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        static int Main(string[] args)
        {
            HideConsoleWindow();
            int result = ERROR_CODE_SUCCESS;
            Mode mode = GetMode(args);

            // Argument positions are setVer <version> <path>, dbUpdate <version> <path>, and
            // fullUpdate <target version> <version from update> <path>. GetMode has already
            // checked the count, so these indexes are in range.
            if (Mode.SetVer == mode)
            {
                result = UpdateVersionAndSiquenceTables(args[1], args[2]);
            }
            else if (Mode.UpdateDbOnly == mode)
            {
                // Passing null as the second version makes Update pick UpdateMaster's
                // database-only constructor.
                result = Update(args[1], null, args[2]);
            }
            else if (Mode.FullUpdate == mode)
            {
                result = Update(args[1], args[2], args[3]);
            }
            return result;
        }

        private enum Mode
        {
            Error,
            SetVer,
            UpdateDbOnly,
            FullUpdate,
            CheckSupportDate
        }

        /// <summary>
        /// Keywords are compared without regard to case. A known keyword with the wrong argument
        /// count, or an unknown keyword, prints the usage text. With no arguments at all, it
        /// returns Error without printing anything.
        /// </summary>
        private static Mode GetMode(string[] args)
        {
            Mode result = Mode.Error;

            if (args.Length > 0)
            {
                if (args[0].Equals(SETDBVER_MODE, StringComparison.OrdinalIgnoreCase))
                {
                    if (args.Length == 3)
                        result = Mode.SetVer;
                }
                else if (args[0].Equals(UPDATE_DN_ONLY_MODE, StringComparison.OrdinalIgnoreCase))
                {
                    if (args.Length == 3)
                        result = Mode.UpdateDbOnly;
                }
                else if (args[0].Equals(FULL_UPDATER_MODE, StringComparison.OrdinalIgnoreCase))
                {
                    if (args.Length == 4)
                        result = Mode.FullUpdate;
                }

                if (Mode.Error == result)
                    OutputUsageWariants();
            }

            return result;
        }

        #region Export error codes from Updater app

        public const int ERROR_CODE_SUCCESS = 0;
        public const int ERROR_CODE_OPENDB = 100;
        public const int ERROR_SUPPORT_DATE_EXPIRED = 101;

        #endregion
        
        private static void OutputUsageWariants()
        {
            Console.WriteLine("Invalid parameters count.");
            Console.WriteLine("Usage variants: ");

            Console.WriteLine("Updater.exe {0} <Actual version> <Path do database>", SETDBVER_MODE);
            Console.WriteLine("Updater.exe {0} <Actual version> <Path do database>", UPDATE_DN_ONLY_MODE);
            Console.WriteLine("Updater.exe {0} <Actual version> <version to update> <Path do database>", FULL_UPDATER_MODE);
        }

        /// <summary>
        /// Обновить таблицы Version и sqlite_sequence
        /// </summary>
        /// <param name="newVersion"></param>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        private static int UpdateVersionAndSiquenceTables(string newVersion, string dbPath)
        {
            int resultCode = 0;
            try
            {
                Updater.Updates.DbComponent dbComponent = new Updater.Updates.DbComponent(dbPath);
                bool updateResult = dbComponent.UpdateDbVersion(newVersion);

                if (!updateResult)
                {
                    Console.WriteLine("Cannot update 'Version' table of database");
                    resultCode = 1;
                }

                // The sequence table is touched only after the Version table update has succeeded.
                // Each failure prints a message and sets code 1, and any exception also gives 1.
                if (updateResult)
                {
                    // The value 1000 matches TablesDescriptor.START_NEW_ID.
                    updateResult = dbComponent.UpdateSqlLiteSiquenceTable(1000, 1000, 1000);
                    if (!updateResult)
                    {
                        Console.WriteLine("Cannot update 'sqlite_sequence' table of database");
                        resultCode = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                resultCode = 1;
            }

            return resultCode;
        }

        /// <summary>
        /// Выполнить обновление
        /// </summary>
        /// <param name="actualVersion"></param>
        /// <param name="versionFromUpdate"></param>
        /// <param name="fullDbPath"></param>
        /// <returns></returns>
        private static int Update(string actualVersion, string versionFromUpdate, string fullDbPath)
        {
            int resultCode = 0;
            StreamWriter log = null;
            // The backup name is the same file with _yyyy_MM_dd before the extension. For example,
            // selnoren.db becomes selnoren_2024_05_01.db. A second run on the same day overwrites it.
            string t = Path.GetFileNameWithoutExtension(fullDbPath) + "_" + DateTime.Now.ToString("yyyy_MM_dd");
            t += Path.GetExtension(fullDbPath);
            string dbbck = Path.Combine(Path.GetDirectoryName(fullDbPath), t);
            // Overwriting an existing backup is allowed, and the backup stays on disk after a
            // successful run.
            System.IO.File.Copy(fullDbPath, dbbck, true);
            try
            {
                String installationPath = Path.GetDirectoryName(fullDbPath);
                string logFileName = Path.Combine(installationPath, "UpdaterLog.log");

                // Opens the log in append mode, so each run adds a block framed by the start and
                // end banners.
                log = new StreamWriter(logFileName, true);

                log.WriteLine("\r\n------------------------ Updater starting ({0}) ---------------------------\r\n ", DateTime.Now);
                log.WriteLine("Try to find update information from version: '{0}' to version: '{1}'",
                    versionFromUpdate, actualVersion);
                log.WriteLine("Installation path: '{0}'", installationPath);
                log.WriteLine("Database: '{0}'", fullDbPath);

                UpdateMaster master = null;

                // A null or empty versionFromUpdate chooses database-only mode. Otherwise full
                // mode is used, with its check that the database version equals the one given.
                if (string.IsNullOrEmpty(versionFromUpdate))
                {
                    master = new UpdateMaster(actualVersion, fullDbPath, log);
                }
                else
                {
                    master = new UpdateMaster(actualVersion, versionFromUpdate, fullDbPath, log);
                }

                // Any exception from the update, including the version mismatch in full mode,
                // lands in the catch and becomes code 1.
                master.Update();
            }
            catch (Exception ex)
            {
                if (log != null)
                {
                    log.WriteLine("Exception occured:");
                    log.WriteLine("{0}", ex);
                }
                resultCode = 1;
            }

            // The end banner records the outcome, and the log is closed before any restore takes
            // place.
            if (log != null)
            {
                log.WriteLine("\r\n------------- Updater {0} ({1}) -----------\r\n ",
                    resultCode == 0 ? "successeded." : "failed.", DateTime.Now);
                log.Dispose();
                log.Close();
            }
            // On failure, the dated backup is copied back over the database, undoing any scripts
            // this run already applied; the backup file itself is kept.
            if (resultCode != 0 && System.IO.File.Exists(dbbck))
            {
                System.IO.File.Copy(dbbck, fullDbPath, true);
            }

            return resultCode;
        }


        /// <summary>
        /// GetConsoleWindow returns this process's console handle, and ShowWindow with SW_HIDE
        /// hides it, so the window disappears right after start.
        /// </summary>
        private static void HideConsoleWindow()
        {
            var handle = GetConsoleWindow();

            ShowWindow(handle, SW_HIDE);
        }
    }
}
