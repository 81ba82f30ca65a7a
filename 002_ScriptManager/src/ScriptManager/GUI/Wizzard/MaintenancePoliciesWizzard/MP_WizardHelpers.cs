/*
 * Static helpers for the maintenance policy wizard: they turn a recovery model into a display name
 * or a full-model flag, and narrow a server's database names down to those listed in a policy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ScriptManager;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManager.GUI.Wizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;

using ScriptManagerServer;
using ScriptManagerServer.Core;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    class MP_WizardHelpers
    {
        internal static string GetRecoveryModelName(SelnorenRecoveryModel recoveryModel)
        {
            // Any value other than Full, not just Simple, gets the Simple name.
            string strres = strings.RecoveryModelName_Simple;
            if (recoveryModel == SelnorenRecoveryModel.Full)
                strres = strings.RecoveryModelName_Full;

            return strres;
        }

        internal static bool IsFullRecoveryModel(SelnorenRecoveryModel recoveryModel)
        {
            bool res = (recoveryModel == SelnorenRecoveryModel.Full);

            return res;
        }

        internal static List<string> GetOnlyMaintenancePolicyDatabases(string[] serverDbNames, MPDatabaseInfo[] mpDatabases)
        {
            List<string> res = new List<string>();

            foreach (string dbName in serverDbNames)
            {
                // Names match case-insensitively, and the result keeps the server's order and
                // spelling. A policy entry with no server database is dropped. For example, server
                // names {"Sales","hr"} and policy {"HR"} give ["hr"].
                if (Array.FindIndex(mpDatabases, mpDbinfo => dbName.Equals(mpDbinfo.Name, StringComparison.OrdinalIgnoreCase)) > -1)
                {
                    res.Add(dbName);
                }
            }

            return res;
        }
    }
}
