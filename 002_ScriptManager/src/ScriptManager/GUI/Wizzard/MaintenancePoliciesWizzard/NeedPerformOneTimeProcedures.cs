/*
 * Decides which one-time procedures a maintenance policy needs before it runs, and picks the
 * databases those procedures touch. NeedPerform shows a wait form and wait cursor. When no list is
 * given, it builds the database list from the server. It then asks the server and restores the UI
 * before returning. The two Get methods filter size-info rows by recovery model or by auto-close
 * flag. NeedResetAutoCloseProp is the shared test that the reset-auto-close form also uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core;
using ScriptManagerServerCore = ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;


namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    class NeedPerformOneTimeProcedures
    {
        public static ScriptManagerServerCore.PerformOneTimeProceduresInfo NeedPerform(ServerInfo serverInfo, List<string> dbNames, MaintenancePolicyInfo mpInfo, bool needCheckOlaProcedures)
        {
            ScriptManagerServerCore.PerformOneTimeProceduresInfo result = null;

            PleaseWaitSimpleForm pleasewaitform = null;

            Cursor.Current = Cursors.WaitCursor;
            // The wait form and cursor stay up across both server calls below and are reset just
            // before returning.
            pleasewaitform = PleaseWaitSimpleForm.ShowForm(Program.MainForm, /*async=*/true);

            // With no list given, only databases that are online on the server and also appear in
            // the policy are used.
            if (dbNames == null)
            {
                string[] serverDbNames;
                string error;
                SmError smErrorCode = Singleton<ServerWrapper>.Instance.Server.GetDbNamesFromServer(out serverDbNames, out error, serverInfo,
                                                                                                    DatabaseStatusQuery.OnlineOnly);
                // On a failed lookup the error is shown only when a message came back. dbNames
                // stays null, so the method returns null.
                if (serverDbNames == null)
                {
                    if (smErrorCode != SmError.Success && !String.IsNullOrEmpty(error))
                        RadMessageBox.Show(Program.MainForm, error, strings.ErrorWord);
                }
                else
                {
                    dbNames = MP_WizardHelpers.GetOnlyMaintenancePolicyDatabases(serverDbNames, mpInfo.DataBaseArray);
                }
            }

            // result stays null unless a database list exists; an empty list is still sent to the
            // server.
            if (dbNames != null)
            {
                string[] databases = dbNames.ToArray();

                result = Singleton<ServerWrapper>.Instance.Server.NeedPerformOneTimeProcedures(
                            serverInfo, databases, mpInfo.RecoveryModelTemplate, needCheckOlaProcedures);
            }

            if (pleasewaitform != null)
                pleasewaitform.Close();
            Cursor.Current = Cursors.Default;

            return result;
        }

        public static string[] GetDatabasesChangeRecoveryModel(List<DbServerSizeInfo> dbInfoList, SelnorenRecoveryModel mpRecoveryModel)
        {
            // Lists every database whose current model differs from the policy template. For
            // example, models Simple, Full, Simple checked against Full give the first and third
            // names.
            string[] result = dbInfoList.Where(dbInfo => dbInfo.RecoveryModel != mpRecoveryModel)
                                        .Select(dbInfo => dbInfo.DbName).ToArray();
            // An empty match becomes null, so callers must test for null rather than for length.
            if (result.Length == 0)
                result = null;

            return result;
        }

        public static string[] GetDatabasesForRACP(List<DbServerSizeInfo> dbInfoList)
        {
            string[] result = dbInfoList.Where(dbInfo => NeedResetAutoCloseProp(dbInfo))
                                        .Select(dbInfo => dbInfo.DbName).ToArray();
            if (result.Length == 0)
                result = null;

            return result;
        }

        public static bool NeedResetAutoCloseProp(DbServerSizeInfo dbInfo)
        {
            // Only the value 1 counts as auto-close on; any other value means no reset is needed.
            bool result = (dbInfo.IsAutoClose == 1);

            return result;
        }
    }
}
