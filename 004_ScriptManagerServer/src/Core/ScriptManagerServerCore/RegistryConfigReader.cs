/*
 * Reads the product's settings as values of one product key, opened under HKEY_LOCAL_MACHINE
 * through LocalMachineRegistryHelper even though the path constant is named for the current user.
 * It reads the installed version from the product's uninstall entry instead. Each getter opens the
 * key anew on every call. A missing key or value gives null, or -1 for the log level. The two
 * full-path methods join the installation folder with a second value read from the same key.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    class RegistryConfigReader
    {
        private static readonly String UninstallSubkey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        private static readonly String CurUserKey = @"Software\Privador";
        private static readonly String ProductName = "Selnoren";

        private static readonly String BinInstallPathRegValue = "InstallPath";
        private static readonly String ConfigDbPathValue = "ConfigDBFilePath";
        private static readonly String LogLevelValue = "LogLevel";
        private static readonly String NotifyApiUrlValue = "NotifyApiUrl";
        private static readonly String AnalyticsUrlValue = "AnalyticsUrl";
        private static readonly string UpdateFolderUrlValue = "UpdateUrl";
        private static readonly string SqlServerFilesFolderValue = "SqlServerSideFolder";

        private const string VersionValue = "DisplayVersion";

        public static int LogLevel
        {
            get
            {
                // -1 means the key or value is missing; the value must be stored as numeric text,
                // since a non-string value fails the cast and non-numeric text fails
                // Convert.ToInt32.
                var logLevel = -1;
                RegistryKey key = GetRegKey();
                if (key != null)
                {
                    var logLevelObj = key.GetValue(LogLevelValue);
                    if (logLevelObj != null)
                    {
                        logLevel = Convert.ToInt32(((String) logLevelObj));
                    }
                }
                return logLevel;
            }
        }

        public static String GetNotifyApiUrl()
        {
            return GetStringValue(NotifyApiUrlValue);
        }

        public static String GetAnalyticsUrl()
        {
            return GetStringValue(AnalyticsUrlValue);
        }
        
        public static String GetUpdateFolderUrl()
        {
            return GetStringValue(UpdateFolderUrlValue);
        }
        public static String GetFullPathToConfigDb()
        {
            var configDbFldr = GetInstallationPath();
            var configDbPath = GetConfigDBFilePath();
            // Path.Combine throws if either value is missing and returns the second value alone if
            // it is rooted; for example, folder C:\App and value Config\db.file give
            // C:\App\Config\db.file.
            configDbFldr = Path.Combine(configDbFldr, configDbPath);
            return configDbFldr;
        }

        public static String GetFullPathToSqlServerFilesFolder()
        {
            var sqlServerFilesFolder = GetInstallationPath();
            var statementsFldr = GetServerComponentsPath();
            // Uses the same joining rule as GetFullPathToConfigDb, with the SQL Server side folder
            // value.
            sqlServerFilesFolder = Path.Combine(sqlServerFilesFolder, statementsFldr);
            return sqlServerFilesFolder;
        }
        
        public static String GetInstallationPath()
        {
            return GetStringValue(BinInstallPathRegValue);
        }

        public static string GetProductVersionKey()
        {
            string externalExePath = null;
            // The version comes from the uninstall entry named after the product, not from the
            // product's settings key; a missing entry gives null.
            RegistryKey versionKey = LocalMachineRegistryHelper.GetRegistryKey(UninstallSubkey + @"\" + ProductName);
            if (versionKey != null)
            {
                externalExePath = (String) versionKey.GetValue(VersionValue);
            }
            return externalExePath;
        }

        private static string GetServerComponentsPath()
        {
            return GetStringValue(SqlServerFilesFolderValue);
        }

        private static String GetConfigDBFilePath()
        {
            return GetStringValue(ConfigDbPathValue);
        }
        
        private static string GetStringValue(string valueName)
        {
            String result = null;
            var key = GetRegKey();
            if (key != null)
            {
                // A missing value gives null; a value of a non-string registry type throws
                // InvalidCastException.
                result = (String)key.GetValue(valueName);
            }
            return result;
        }

        private static RegistryKey GetRegKey()
        {
            // Opened read-only under HKEY_LOCAL_MACHINE on every call.
            var key = LocalMachineRegistryHelper.GetRegistryKey(CurUserKey + @"\" + ProductName);
            return key;
        }
    }
}
