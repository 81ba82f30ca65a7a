/*
 * Static helpers for the UI: DPI scaling and form width trimming, formatting of byte sizes and
 * database name lists, dialogs for extension-update and activation errors, mapping between backup
 * copy kinds, connection types and their localized names, reflection-based property copying and
 * opening paths in Explorer. GetRatio caches the screen DPI factor in a static field on first use,
 * and GetWithRatio builds on it. The backup copy helpers chain:
 * ActivateAllBackupCopyingTaskIfNeeded loads copy destinations from the server and asks
 * HasDestinationsOfKind, which calls CopyKindMatches for each destination. The extension error
 * dialog reads and writes error state on the ServerInfo it is given.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ScriptManager.GUI;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;

namespace ScriptManager.Helpers
{
    public static class SMUtils
    {
        /// <summary>
        /// Negative means not yet measured; GetRatio fills it once and reuses it for the rest of
        /// the process.
        /// </summary>
        private static float SCREEN_RATIO = -1;
        /// <summary>
        /// Upper bound in pixels for the width TrimExtraClientWidth will remove; larger surpluses
        /// are treated as intended layout and left alone.
        /// </summary>
        private const int MAX_EXTRA_CLIENT_WIDTH = 40;

        public static float GetRatio()
        {
            if (SCREEN_RATIO < 0)
            {
                // A graphics object for the null window handle measures the desktop, so the ratio
                // reflects the screen DPI, not a particular form.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    var dpiY = g.DpiY;
                    // 96 DPI is the 100% baseline, so 120 DPI gives 1.25 and 144 DPI gives 1.5.
                    SCREEN_RATIO = dpiY / 96;
                }
            }

            return SCREEN_RATIO;
        }

        public static int GetWithRatio(int screenNumber)
        {
            // The cast truncates: 10 at a 1.25 ratio gives 12.5, returned as 12.
            var result = (int)(screenNumber * GetRatio());

            return result;
        }

        /// <summary>
        /// Narrows the form so the right margin matches the left margin, looking only at direct
        /// child controls.
        /// </summary>
        public static void TrimExtraClientWidth(Form form)
        {
            int controlMinLeft = int.MaxValue;
            int controlMaxRight = int.MinValue;

            foreach (Control control in form.Controls)
            {
                controlMinLeft = Math.Min(controlMinLeft, control.Left);
                controlMaxRight = Math.Max(controlMaxRight, control.Right);
            }

            // No controls on this form (all elements are from parental form with base of partial class).
            if (controlMaxRight == int.MinValue || controlMinLeft < 0)
            {
                return;
            }

            // Client width minus rightmost edge minus leftmost offset: width 500 with controls
            // spanning 10 to 470 gives 500 - 480 = 20, so the form shrinks by 20 and both margins
            // become 10. A surplus of 60 exceeds the 40 limit and nothing changes.
            var extraWidth = form.ClientSize.Width - (controlMaxRight + controlMinLeft);
            if (extraWidth > 0 && extraWidth <= MAX_EXTRA_CLIENT_WIDTH)
            {
                form.Width -= extraWidth;
            }
        }

        /// <summary>
        /// Joins the policy's database names with ", " in array order; an empty array gives an
        /// empty string.
        /// </summary>
        public static string GetMPDatabasesNamesAsString(this MaintenancePolicyInfo mpInfo)
        {
            StringBuilder builder = new StringBuilder();

            foreach (MPDatabaseInfo dbInfo in mpInfo.DataBaseArray)
            {
                if (builder.Length > 0)
                {
                    builder.Append(", ");
                }

                builder.Append(dbInfo.Name);
            }

            return builder.ToString();
        }

        public static string[] GetMPDatabasesNamesAsArray(this MPDatabaseInfo[] mpDbInfos)
        {
            string[] result = null;

            // Null or empty input returns null, not an empty array, so callers must check for
            // null.
            if ((mpDbInfos != null) && (mpDbInfos.Length > 0))
            {
                result = mpDbInfos.Select(dbInfo => dbInfo.Name).ToArray();
            }

            return result;
        }

        /// <summary>
        /// Keeps the order of selectedDbNames; each name is matched case-sensitively against the
        /// policy's databases, and names not found get a fresh MPDatabaseInfo bound to this
        /// policy's Id. Duplicate names produce duplicate entries.
        /// </summary>
        public static MPDatabaseInfo[] SelectMpDbInfos(
            MaintenancePolicyInfo mpInfo,
            string[] selectedDbNames)
        {
            var result = new System.Collections.Generic.List<MPDatabaseInfo>();

            foreach (var selectedDbName in selectedDbNames)
            {
                MPDatabaseInfo dbInfo = mpInfo.DataBaseArray.FirstOrDefault(info => info.Name.Equals(selectedDbName));
                if (dbInfo == null)
                {
                    dbInfo = new MPDatabaseInfo { Name = selectedDbName, MaintenancePolicyID = mpInfo.Id };
                }

                result.Add(dbInfo);
            }

            return result.ToArray();
        }

        public static string GetBytesAsString(long bytes)
        {
            string result;
            if (bytes == 0)
            {
                result = String.Format("0 {0}", strings.BytesWord);
            }
            else
            {
                long onlyValue = Math.Abs(bytes);
                // Sign of the input as 1 or -1, reapplied after scaling so negative sizes keep
                // their minus sign.
                int symbol = (int)(bytes / onlyValue);

                // Thresholds are powers of 1024: 1536 gives "1.50" with the Kb word, 5 MiB gives
                // "5.00" with the Mb word, and values below 1024 are printed whole with the bytes
                // word. Decimal separators follow the current culture.
                if (onlyValue < 1024)
                {
                    result = String.Format("{0} {1}", onlyValue * symbol, strings.BytesWord);
                }
                else if (onlyValue < 1024 * 1024)
                {
                    double newValue = onlyValue / 1024.0;
                    result = String.Format("{0:0.00} {1}", newValue * symbol, strings.KbWord);
                }
                else if (onlyValue < 1024 * 1024 * 1024)
                {
                    double newValue = onlyValue / 1024.0 / 1024.0;
                    result = String.Format("{0:0.00} {1}", newValue * symbol, strings.MbWord);
                }
                else
                {
                    double newValue = onlyValue / 1024.0 / 1024.0 / 1024.0;
                    result = String.Format("{0:0.00} {1}", newValue * symbol, strings.GbWord);
                }
            }

            return result;
        }

        /// <summary>
        /// Upper-cases only the first character using the current culture: "backup" becomes
        /// "Backup". Null and empty strings come back unchanged.
        /// </summary>
        public static string FirstCharToUpper(this string input)
        {
            var result = input;

            if (!String.IsNullOrEmpty(input))
            {
                result = input.First().ToString().ToUpper() + String.Join("", input.Skip(1));
            }

            return result;
        }

        /// <summary>
        /// Mirror of FirstCharToUpper, lower-casing only the first character; null and empty
        /// strings come back unchanged.
        /// </summary>
        public static string FirstCharToLower(this string input)
        {
            var result = input;

            if (!String.IsNullOrEmpty(input))
            {
                result = input.First().ToString().ToLower() + String.Join("", input.Skip(1));
            }

            return result;
        }

        /// <summary>
        /// Throws ValidateExcepton carrying errorDescription when the string is null or empty;
        /// whitespace-only strings pass.
        /// </summary>
        public static void CheckString(string string2Check, string errorDescription)
        {
            if (String.IsNullOrEmpty(string2Check))
            {
                ValidateExcepton.Throw(errorDescription);
            }
        }

        /// <summary>
        /// Shows the last extension update error for the server, either as a plain message box or,
        /// when detailed messages exist, in a log form. With offerRetry it asks whether to retry,
        /// runs the update through a wait form, copies the new error code, messages and fail count
        /// back into serverInfo, and reports success. Returns true only when a retry was made and
        /// succeeded.
        /// </summary>
        public static bool ShowUpdateSelnorenServerExtensionErrorDialog(
            IWin32Window parent,
            ServerInfo serverInfo,
            bool offerRetry = false)
        {
            // An error code without a mapped title leaves only the generic prefix and a trailing
            // space.
            var errText =
                strings.UploadFile_ErrorTitle
                + " "
                + GetSqlServerExtensionUpdateErrorTitle(serverInfo.LastUpdateSqlExtentionErrCode);

            if (serverInfo.LastUpdateSqlExtentionErrMessages == null ||
                (serverInfo.LastUpdateSqlExtentionErrMessages.Length == 0))
            {
                RadMessageBox.Show(
                    parent,
                    errText,
                    strings.ErrorWord,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    RadMessageIcon.Error);
            }
            else
            {
                var showForm = new OutputMessageLogForm(serverInfo.LastUpdateSqlExtentionErrMessages, errText);

                showForm.ShowDialog(parent);
            }

            bool retrySucceeded = false;
            if (offerRetry)
            {
                System.Windows.Forms.DialogResult result =
                    RadMessageBox.Show(
                        parent,
                        strings.UpdateSqlExtension_RetryQuestion,
                        strings.WarningWord,
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        RadMessageIcon.Question);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    var askUpdateSqlExtentionForm = new PleaseWaitForm(serverInfo, PleaseWaitMode.UpdateSqlExtension, true, true);

                    askUpdateSqlExtentionForm.ShowDialog(parent);

                    // The wait form works on its own ServerInfo, so the outcome is copied back to
                    // keep the caller's object current.
                    serverInfo.LastUpdateSqlExtentionErrCode = askUpdateSqlExtentionForm.ServerInfo.LastUpdateSqlExtentionErrCode;
                    serverInfo.LastUpdateSqlExtentionErrMessages = askUpdateSqlExtentionForm.ServerInfo.LastUpdateSqlExtentionErrMessages;
                    serverInfo.ExtUpdateFailCount = askUpdateSqlExtentionForm.ServerInfo.ExtUpdateFailCount;

                    if (askUpdateSqlExtentionForm.ErrorCode == SmError.Success)
                    {
                        retrySucceeded = true;
                        RadMessageBox.Show(
                            parent,
                            strings.UpdateSqlExtension_RetrySucceeded,
                            strings.WarningWord,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            RadMessageIcon.Info);
                    }
                    else
                    {
                        // Called without offerRetry, so a failed retry shows its error once and
                        // does not prompt again.
                        ShowUpdateSelnorenServerExtensionErrorDialog(parent, serverInfo);
                    }
                }
            }

            return retrySucceeded;
        }

        ///<summary>
        /// Activates the backup copying tasks whose copy kind has a matching copy destination.
        ///</summary>
        public static void ActivateAllBackupCopyingTaskIfNeeded(
            ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpinfo,
            System.Collections.Generic.IEnumerable<ScriptManagerServer.Core.Types.ScenarioTasksInfo> tasks)
        {
            if (tasks == null)
            {
                return;
            }

            // A null CopyBakFiles counts as disabled.
            bool copyBakFilesEnabled = (mpinfo.CopyBakFiles.HasValue && mpinfo.CopyBakFiles.Value);
            ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo[] destinations = null;

            // Загружаем назначения копирования для всех видов — нужно фильтровать задачи по виду.
            if (copyBakFilesEnabled && (mpinfo.Id > 0))
            {
                Singleton<ServerWrapper>.Instance.Server.GetMPBackupCopyingParams(out destinations, mpinfo.Id);
            }

            foreach (var task in tasks)
            {
                // Only backup copy tasks are touched; other task types keep their isActive value.
                if (task.Type != ScriptManagerServer.Core.Types.TaskTypeEnum.BackupCopingTo)
                {
                    continue;
                }

                // A task stays active only when copying is enabled and at least one destination
                // matches the task's copy kind.
                task.isActive = copyBakFilesEnabled && HasDestinationsOfKind(destinations, task.CopyKind);
            }
        }

        /// <summary>
        /// The Ftp kind covers both FTP and SFTP connections; every other kind matches one
        /// connection type, and unknown kinds match nothing.
        /// </summary>
        public static bool CopyKindMatches(
            ScriptManagerServer.Core.Types.BackupCopyKind kind,
            ScriptManagerServer.Core.Types.Connections.ConnectionType connectionType)
        {
            switch (kind)
            {
                case ScriptManagerServer.Core.Types.BackupCopyKind.Folder:
                    return connectionType == ScriptManagerServer.Core.Types.Connections.ConnectionType.Folder;
                case ScriptManagerServer.Core.Types.BackupCopyKind.YandexDisk:
                    return connectionType == ScriptManagerServer.Core.Types.Connections.ConnectionType.YandexDisk;
                case ScriptManagerServer.Core.Types.BackupCopyKind.Ftp:
                    return connectionType == ScriptManagerServer.Core.Types.Connections.ConnectionType.Ftp
                        || connectionType == ScriptManagerServer.Core.Types.Connections.ConnectionType.Sftp;
                case ScriptManagerServer.Core.Types.BackupCopyKind.GoogleDrive:
                    return connectionType == ScriptManagerServer.Core.Types.Connections.ConnectionType.GoogleDrive;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Inverse of CopyKindMatches: FTP and SFTP both map to the Ftp kind, and any type not
        /// listed, including Folder, maps to Folder.
        /// </summary>
        public static ScriptManagerServer.Core.Types.BackupCopyKind GetCopyKindForConnectionType(
            ScriptManagerServer.Core.Types.Connections.ConnectionType connectionType)
        {
            switch (connectionType)
            {
                case ConnectionType.YandexDisk:
                    return ScriptManagerServer.Core.Types.BackupCopyKind.YandexDisk;
                case ConnectionType.Ftp:
                case ConnectionType.Sftp:
                    return ScriptManagerServer.Core.Types.BackupCopyKind.Ftp;
                case ConnectionType.GoogleDrive:
                    return ScriptManagerServer.Core.Types.BackupCopyKind.GoogleDrive;
                default:
                    return ScriptManagerServer.Core.Types.BackupCopyKind.Folder;
            }
        }

        /// <summary>
        /// True as soon as one non-null destination with connection info has an effective type (as
        /// ConnectionFormsHelper reports it) matching the kind; null input or no match gives false.
        /// </summary>
        public static bool HasDestinationsOfKind(
            System.Collections.Generic.IEnumerable<ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo> destinations,
            ScriptManagerServer.Core.Types.BackupCopyKind kind)
        {
            if (destinations == null)
            {
                return false;
            }

            foreach (var d in destinations)
            {
                if (d == null || d.ConnectionInfo == null)
                {
                    continue;
                }

                var type = ConnectionFormsHelper.GetEffectiveType(d.ConnectionInfo);
                if (CopyKindMatches(kind, type))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Localized display name for a copy kind; unlisted kinds fall back to the Folder name.
        /// </summary>
        public static string GetCopyKindName(ScriptManagerServer.Core.Types.BackupCopyKind kind)
        {
            switch (kind)
            {
                case ScriptManagerServer.Core.Types.BackupCopyKind.Ftp: return strings.CopyKind_Ftp;
                case ScriptManagerServer.Core.Types.BackupCopyKind.GoogleDrive: return strings.CopyKind_GoogleDrive;
                case ScriptManagerServer.Core.Types.BackupCopyKind.YandexDisk: return strings.CopyKind_YandexDisk;
                default: return strings.CopyKind_Folder;
            }
        }

        /// <summary>
        /// Localized task name for a copy kind, with the same Folder fallback as GetCopyKindName.
        /// </summary>
        public static string GetCopyKindTaskName(ScriptManagerServer.Core.Types.BackupCopyKind kind)
        {
            switch (kind)
            {
                case ScriptManagerServer.Core.Types.BackupCopyKind.Ftp: return strings.CopyKindTask_Ftp;
                case ScriptManagerServer.Core.Types.BackupCopyKind.GoogleDrive: return strings.CopyKindTask_GoogleDrive;
                case ScriptManagerServer.Core.Types.BackupCopyKind.YandexDisk: return strings.CopyKindTask_YandexDisk;
                default: return strings.CopyKindTask_Folder;
            }
        }

        internal static string GetSqlServerExtensionUpdateErrorTitle(SmError error)
        {
            // The table is rebuilt on every call and maps the extension upload error codes and the
            // suspended state to their localized titles.
            var dict = new System.Collections.Generic.Dictionary<SmError, string>
            {
                { SmError.UploadFile_CannotFoundFileOnLocalComputer,         strings.UploadFile_ErrorToFindFile },
                { SmError.UploadFile_CannotDetectInstallPathOnServer,        strings.UploadFile_CannotDetectInstallPathOnServer },
                { SmError.UploadFile_UploadFileToServerError,                strings.UploadFile_UploadFileToServerError },
                { SmError.UploadFile_ServerProcessorBitCountDetectionError,  strings.UploadFile_ServerProcessorBitCountDetectionError },
                { SmError.UploadFile_DllExtensionVersionDetectionError,      strings.UploadFile_DllExtensionVersionDetectionError },
                { SmError.UploadFile_RegisterExtensionFunctionError,         strings.UploadFile_RegisterExtensionFunctionError },
                { SmError.UploadFile_CheckExtensionDllVersionOnServerError,  strings.UploadFile_CheckExtensionDllVersionOnServerError },
                { SmError.UploadFile_ErrorToUnloadExtensionDllOnServer,      strings.UploadFile_ErrorToUnloadExtensionDllOnServer },
                { SmError.ExtensionUpdateSuspended,                          strings.ServerForm_MaintenanceSuspendedLink }
            };

            String result = "";
            // An error code missing from the table throws KeyNotFoundException, caught here so the
            // result stays an empty string.
            try
            {
                result = dict[error];
            }
            catch (Exception)
            {
                String.Format("Error value has invalid parameter = {0}", error);
            }

            return result;
        }

        /// <summary>
        /// Shows the activation error as a message box and returns true, or returns false without
        /// showing anything when the code has no message.
        /// </summary>
        internal static bool ShowTurboActivateErrorMessage(ActivationErrorCode errCode, IWin32Window wnd)
        {
            bool result = true;
            String message = GetTurboActivateErrorMessage(errCode);
            if (String.IsNullOrEmpty(message))
            {
                result = false;
            }
            else
            {
                result = true;
                RadMessageBox.Show(
                        wnd,
                        message,
                        strings.ErrorWord,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        RadMessageIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Maps activation error codes to localized text; the two DLL loading codes share one
        /// message, and any unlisted code yields an empty string, which
        /// ShowTurboActivateErrorMessage treats as nothing to show.
        /// </summary>
        internal static String GetTurboActivateErrorMessage(ActivationErrorCode errCode)
        {
            String str = "";

            if (errCode == ActivationErrorCode.Failed)
                str = strings.Licence_Error;
            else if (errCode == ActivationErrorCode.TA_E_ACTIVATE)
                str = strings.Licence_ErrorNotActivated;
            else if (errCode == ActivationErrorCode.TA_E_INET)
                str = strings.Licence_ErrorConnectToTurboActivateServer;
            else if (errCode == ActivationErrorCode.TA_E_INUSE)
                str = strings.Licence_ErrorMaxActivationReached;
            else if (errCode == ActivationErrorCode.TA_E_REVOKED)
                str = strings.Licence_ErrorRevoked;
            else if (errCode == ActivationErrorCode.TA_E_PDETS)
                str = strings.Licence_ErrorDatFileCorrupted;
            else if (errCode == ActivationErrorCode.TA_E_EXPIRED)
                str = strings.Licence_ErrorActivationExpired;
            else if (errCode == ActivationErrorCode.TA_E_COM)
                str = strings.Licence_ErrorActivationExpired;
            else if (errCode == ActivationErrorCode.TA_E_TRIAL_EUSED)
                str = strings.ExtendTrial_StringAlreadyUsed;
            else if (errCode == ActivationErrorCode.TA_E_TRIAL_EEXP)
                str = strings.ExtendTrial_Expired;
            else if (errCode == ActivationErrorCode.TA_E_TRIAL_EFAILED)
                str = strings.Licence_ErrorExtendTrial;
            else if ((errCode == ActivationErrorCode.SELNOREN_TA_E_LOAD_DLL) ||
                (errCode == ActivationErrorCode.SELNOREN_TA_E_LOAD_FUNC))
                str = strings.Licence_ErrorLoadTurboActivateDll;
            else if (errCode == ActivationErrorCode.TA_E_INET_TLS)
                str = strings.Licence_ErrorInetTls;
            else if (errCode == ActivationErrorCode.TA_E_INET_TIMEOUT)
                str = strings.Licence_ErrorInetTimeout;

            return str;
        }

        /// <summary>
        /// Copies every public property value whose name exists on the source and whose type is
        /// exactly the same on both objects; other properties are left as they are. A null source
        /// does nothing.
        /// </summary>
        public static void CopyProperties(Object destinationObject, Object sourceObject)
        {
            if (sourceObject != null)
            {
                var sourceProperties = sourceObject.GetType().GetProperties();
                var sourcePropertieNames = sourceProperties.Select(p => p.Name).ToList();

                var destinationProperties = destinationObject.GetType().GetProperties();

                foreach (PropertyInfo pi in destinationProperties)
                {
                    if (sourcePropertieNames.Contains(pi.Name))
                    {
                        var srcProp = sourceProperties.First(prop => prop.Name == pi.Name);
                        if (srcProp.PropertyType == pi.PropertyType)
                        {
                            var val = srcProp.GetValue(sourceObject, null);
                            pi.SetValue(destinationObject, srcProp.GetValue(sourceObject, null), null);
                        }
                    }
                }
            }
        }

        // Показать в проводнике: http -> браузер, папка -> открыть папку, файл -> выделить файл в папке.
        public static void ShowInExplorer(string httpOrFileOrFolder)
        {
            // Anything starting with "http" is handed to the shell, which opens it with the
            // default handler.
            if (httpOrFileOrFolder.Trim().StartsWith("http"))
            {
                System.Diagnostics.Process.Start(httpOrFileOrFolder);
                return;
            }

            // Existence checks use the trimmed path, while the untrimmed text is what gets quoted
            // and passed to Explorer.
            if (System.IO.Directory.Exists(httpOrFileOrFolder.Trim()))
            {
                System.Diagnostics.Process.Start("explorer.exe", "\"" + httpOrFileOrFolder + "\"");
                return;
            }

            if (System.IO.File.Exists(httpOrFileOrFolder.Trim()))
            {
                // The /select switch opens the containing folder with the file highlighted.
                System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + httpOrFileOrFolder + "\"");
                return;
            }

            // For a path that does not exist, recursion climbs to the parent until an existing
            // folder is found or no parent is left: a missing "C:\a\b.bak" with an existing "C:\a"
            // opens "C:\a".
            string dir = System.IO.Path.GetDirectoryName(httpOrFileOrFolder);
            if (!string.IsNullOrEmpty(dir))
            {
                ShowInExplorer(dir);
            }
        }

        /// <summary>
        /// Ensures the name ends in ".xml", compared case-insensitively: "plan" becomes "plan.xml",
        /// "plan.XML" is kept, "plan.txt" becomes "plan.txt.xml". A null name returns null, since
        /// GetExtension gives null only then.
        /// </summary>
        public static string ProcessXmlRestorationPlanFilename(this string filename)
        {
            var result = filename;

            var extension = Path.GetExtension(filename);
            if (extension != null)
            {
                if (!extension.Equals(".xml", StringComparison.OrdinalIgnoreCase) ||
                    (extension.Length == 0))
                {
                    result = filename + ".xml";
                }
            }

            return result;
        }

        public static void ShowWarningMessageBox(IWin32Window wnd, string format, params object[] args)
        {
            // The text goes through string.Format, so literal braces in the format must be
            // doubled.
            var message = string.Format(format, args);

            RadMessageBox.Show(
                wnd,
                message,
                strings.WarningWord,
                System.Windows.Forms.MessageBoxButtons.OK,
                RadMessageIcon.Exclamation);
        }
    }

    /// <summary>
    /// Validation error type; the constructor is private, so instances come only from the static
    /// Throw.
    /// </summary>
    class ValidateExcepton : Exception
    {
        public static void Throw(string msg)
        {
            var exc = new ValidateExcepton(msg);
            throw exc;
        }

        ValidateExcepton(string msg) : base(msg) { }
    }
}
