/*
 * Stores a task's extra settings as one "name=value;" string and reads them back one pair at a
 * time. GetParamsAsString writes the settings through MaintenancePolicyInfo.AppendParam in
 * invariant culture. SetParam turns one name and its text back into the matching typed property,
 * so the name constants below are the storage format itself. GetConnectionInfo returns the folder
 * connection that backup, copy and restoration plan tasks work with, and throws when the task has
 * none.
 */
using System;
using System.Globalization;
using System.Text;
using ScriptManagerServer.Core.DBComponent.TableHelpers;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.Types
{
    /// <summary>
    /// Server side of a task: the settings without a column of their own are kept in its
    /// "name=value;" parameter string (TasksTableHelper, ScenarioTasksTableHelper).
    /// </summary>
    public partial class BaseTaskInfo : IStringParamsSupportable
    {
        /// <summary>
        /// These names are the keys stored in the database, so renaming one makes values already
        /// saved under the old name unreadable. Each name has to match in both SetParam and
        /// GetParamsAsString.
        /// </summary>
        private const string P_COPY_KIND = "CopyKind";
        private const string P_EXEC_SHELL_SCRIPT_CODE_PAGE = "ExecShellScriptCodePage";
        private const string P_EXEC_SHELL_SCRIPT_EXTENSION = "ExecShellScriptExtension";
        private const string P_EXEC_SHELL_SCRIPT_ON_SELNOREN_SIDE = "ExecShellScriptOnSelnorenSide";
        private const string P_EXEC_SHELL_SCRIPT_OUTPUT_LOG_IN_SCRIPT = "ExecShellScriptOutputLogInScript";
        private const string P_MAY_USED_IN_STANDALONE_JOBS = "MayUsedInStandaloneSelnorenJobs";
        private const string P_RESTORATION_PLAN_COPY_MISSING_FILE = "RestorationPlanCopyMissingFile";
        private const string P_RESTORATION_PLAN_FILE_NAME = "RestorationPlanFileName";
        private const string P_RESTORATION_PLAN_RESTORE_TO_SAME_DB = "RestorationPlanRestoreToTheSameDatabase";
        private const string P_SCENARIO_ID_TO_EXECUTE = "SelnorenJobIdToExec";

        /// <summary>
        /// The folder connection of a backup, copy or restoration plan task; a task without one
        /// throws InvalidCastException, as ConnectionInfo.GetAsFolderConnection does.
        /// </summary>
        public FolderConnectionInfo GetConnectionInfo()
        {
            // Without this check, a task with no connection would fail with a
            // NullReferenceException. With it, the caller sees the same exception type for a
            // missing connection as for a connection of another kind.
            if (RB_FolderConnection == null)
                throw new InvalidCastException("Task has no folder connection");

            return RB_FolderConnection.GetAsFolderConnection();
        }

        public bool IsRestoreBackupTask()
        {
            return Type == TaskTypeEnum.RestoreBackup;
        }

        public bool IsUpload1CToDtTask()
        {
            return Type == TaskTypeEnum.Upload1CToDt;
        }

        public void SetParam(string name, string value)
        {
            // Name matching is ordinal and case-sensitive, and an unknown name is ignored, leaving
            // every property as it was. The parsers throw on text they cannot read: bool.Parse
            // takes only "True" or "False" in any letter case, Enum.Parse takes a BackupCopyKind
            // member name or number, and int.Parse takes an invariant integer.
            if (name.Equals(P_COPY_KIND))
                CopyKind = (BackupCopyKind)Enum.Parse(typeof(BackupCopyKind), value);
            else if (name.Equals(P_EXEC_SHELL_SCRIPT_CODE_PAGE))
                ExecShellScriptCodePage = int.Parse(value, CultureInfo.InvariantCulture);
            else if (name.Equals(P_EXEC_SHELL_SCRIPT_EXTENSION))
                ExecShellScriptExtension = value;
            else if (name.Equals(P_EXEC_SHELL_SCRIPT_ON_SELNOREN_SIDE))
                ExecShellScriptOnSelnorenSide = bool.Parse(value);
            else if (name.Equals(P_EXEC_SHELL_SCRIPT_OUTPUT_LOG_IN_SCRIPT))
                ExecShellScriptOutputLogInScript = bool.Parse(value);
            else if (name.Equals(P_MAY_USED_IN_STANDALONE_JOBS))
                MayUsedInStandaloneSelnorenJobs = bool.Parse(value);
            else if (name.Equals(P_RESTORATION_PLAN_COPY_MISSING_FILE))
                RestorationPlanCopyMissingFile = bool.Parse(value);
            else if (name.Equals(P_RESTORATION_PLAN_FILE_NAME))
                RestorationPlanFileName = value;
            else if (name.Equals(P_RESTORATION_PLAN_RESTORE_TO_SAME_DB))
                RestorationPlanRestoreToTheSameDatabase = bool.Parse(value);
            else if (name.Equals(P_SCENARIO_ID_TO_EXECUTE))
                ScenarioIdToExecute = int.Parse(value, CultureInfo.InvariantCulture);
        }

        public string GetParamsAsString()
        {
            // Each value goes through Convert.ToString in invariant culture, so a bool is written
            // as "True" or "False" and the enum by its member name; SetParam parses both forms
            // back. For example, ScenarioIdToExecute = 42 gives "SelnorenJobIdToExec=42;". A null
            // value writes no pair, so no stored pair names that setting.
            var sb = new StringBuilder();
            MaintenancePolicyInfo.AppendParam(sb, P_COPY_KIND, CopyKind);
            MaintenancePolicyInfo.AppendParam(sb, P_EXEC_SHELL_SCRIPT_CODE_PAGE, ExecShellScriptCodePage);
            MaintenancePolicyInfo.AppendParam(sb, P_EXEC_SHELL_SCRIPT_EXTENSION, ExecShellScriptExtension);
            MaintenancePolicyInfo.AppendParam(sb, P_EXEC_SHELL_SCRIPT_ON_SELNOREN_SIDE, ExecShellScriptOnSelnorenSide);
            MaintenancePolicyInfo.AppendParam(sb, P_EXEC_SHELL_SCRIPT_OUTPUT_LOG_IN_SCRIPT, ExecShellScriptOutputLogInScript);
            MaintenancePolicyInfo.AppendParam(sb, P_MAY_USED_IN_STANDALONE_JOBS, MayUsedInStandaloneSelnorenJobs);
            MaintenancePolicyInfo.AppendParam(sb, P_RESTORATION_PLAN_COPY_MISSING_FILE, RestorationPlanCopyMissingFile);
            MaintenancePolicyInfo.AppendParam(sb, P_RESTORATION_PLAN_FILE_NAME, RestorationPlanFileName);
            MaintenancePolicyInfo.AppendParam(sb, P_RESTORATION_PLAN_RESTORE_TO_SAME_DB, RestorationPlanRestoreToTheSameDatabase);
            MaintenancePolicyInfo.AppendParam(sb, P_SCENARIO_ID_TO_EXECUTE, ScenarioIdToExecute);
            return sb.ToString();
        }
    }
}
