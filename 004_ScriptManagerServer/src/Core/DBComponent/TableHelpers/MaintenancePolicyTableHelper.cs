/*
 * Builds SQL for the maintenance policy table and maps its rows into MaintenancePolicyInfo,
 * including localized text and a recovery model stored as a one-letter code. Rows with a ServerID
 * above zero belong to a server, while rows with ServerID zero serve as templates that also carry
 * a wizard description. Insert and update both use positional parameters filled by the shared
 * AddParams, whose call order must match the column lists of both queries; the update binds the id
 * last for its WHERE clause. FillInfoClass reads each column back, converting the code letter and
 * looking up localized names and comments.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using ScriptManagerServer.Core.Types;


namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class MaintenancePolicyTableHelper : BaseTableHelper<MaintenancePolicyInfo>
    {
        public static string TABLE_NAME = "MaintenancePolicies";
        public static string FN_ID = "MaintenancePolicyID";
        public static string FN_NAME = "Name";
        public static string FN_SERVER_ID = "ServerID";
        private static string FN_COMMENT = "Comment";
        public static string FN_ISACTIVE = "Active";
        public static string FN_FOLDER_TYPE_FOR_COPIES = "FolderTypeForCopies";
        public static string FN_MAP_DISK_NAME = "MappingDiskName";
        public static string FN_PASS_FOR_BAK_COPY = "PasswordForBakCopy";
        public static string FN_USER_FOR_BAK_COPY = "UserForBakCopy";
        public static string FN_COPIES_PATH = "PathToCopies";
        public static string FN_COPY_BAK_FILES = "CopyBakFiles";
        public static string FN_UNIT_PERIOD_MEASURE = "UnitMeasureOfPeriod";
        public static string FN_STORAGE_PERIOD = "PeriodOfStorage";
        public static string FN_BACK_STRATEGY = "FullBackupStrategy";
        public static string FN_BACKUP_PATH = "BackupPath";
        public static string FN_BACKUP_FILE_TEMPLATE = "BackupFileNameTemplate";
        public static string FN_WIZARD_DESCRIPTION = "WizardDescription";
        public static string RECOVERY_MODEL_TEMPLATE = "RecoveryModelTemplate";
        public static string FN_TEMPLATETYPE = "TemplateType";
        public static string FN_PARAMS_STRING = "Params";
        public static string FN_FOR_STANDALONE_QMBJOB = "ForStandaloneSelnorenJobs";

        /// <summary>
        /// Codes stored in the RecoveryModelTemplate column; GetRecoveryModelAsString writes them
        /// and GetRecoveryModel reads them back.
        /// </summary>
        private const string RM_SIMPLE = "S";
        private const string RM_FULL = "F";
        
        /// <summary>
        /// param goes through Convert.ToInt32, so null becomes 0 and selects the rows with ServerID
        /// 0, and a value that cannot be converted throws.
        /// </summary>
        public override string GetSelectQuery(object param)
        {
            //в коллекцию MaintenancePolicyInfo.QueMaintenancePolicies попадают все политики с ServerId > 0
            var serverId = Convert.ToInt32(param);
            string query;
            // Non-negative ids return all of that server's policies, the standalone one first. Any
            // negative id returns all server-bound policies, with template rows left out.
            if (serverId > -1)
            {
                // {4} is the policy id column, filtered to non-zero, and {3} is the standalone
                // flag; descending order puts rows with flag 1 ahead of those with 0.
                query = String.Format("SELECT * FROM {0} WHERE {1}={2} AND {4}<>0 ORDER BY {3} DESC", TABLE_NAME, FN_SERVER_ID, serverId, FN_FOR_STANDALONE_QMBJOB, FN_ID);
            }
            else
            {
                query = String.Format("SELECT * FROM {0} WHERE {1} > 0", TABLE_NAME, FN_SERVER_ID);
            }
            return query;
        }

        /// <summary>
        /// Counts the server-bound policies that are not standalone and have a positive id, across
        /// every server.
        /// </summary>
        public static string GetCountQuery()
        {
            string query = String.Format("SELECT COUNT(*) FROM {0} WHERE {1} > 0 AND {2} = 0 AND {3} > 0",
                    TABLE_NAME, FN_SERVER_ID, FN_FOR_STANDALONE_QMBJOB, FN_ID);
            return query;
        }

        /// <summary>
        /// Same filters as GetCountQuery, restricted to one server and to rows with Active equal to
        /// 1.
        /// </summary>
        public static string GetActiveCountForServer(int serverId)
        {
            string query = String.Format("SELECT COUNT(*) FROM {0} WHERE {1}={2} AND {3}=1 AND {4} = 0 AND {5} > 0",
                    TABLE_NAME, FN_SERVER_ID, serverId, FN_ISACTIVE, FN_FOR_STANDALONE_QMBJOB, FN_ID);
            return query;
        }

        /// <summary>
        /// Joins through the scenarios table to return the policy that the given scenario
        /// references; no row comes back when no scenario has that id.
        /// </summary>
        public string GetSelectQueryByScenarioId(Int32 scenarioId)
        {
            string query =
                String.Format(
                    "SELECT {0}.* FROM {0} INNER JOIN {1} ON {0}.{2}={1}.{3} WHERE {1}.{4} = {5}",
                    TABLE_NAME, ScenariosTableHelper.TABLE_NAME, FN_ID, ScenariosTableHelper.FN_POLICY_ID,
                    ScenariosTableHelper.FN_ID, scenarioId);
            return query;
        }

        /// <summary>
        /// Returns the server's rows with the standalone flag set to 1; unlike GetSelectQuery it
        /// does not exclude policy id 0.
        /// </summary>
        public static string GetSelectStandalonePolicyForServer(int serverId)
        {
            string query = String.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}=1", TABLE_NAME, FN_SERVER_ID, serverId, FN_FOR_STANDALONE_QMBJOB);
            return query;
        }

        public static string GetDeleteQuery(int maintenancePolicy)
        {
            string query = String.Format("DELETE FROM {0} WHERE {1} = {2}", TABLE_NAME, FN_ID, maintenancePolicy);
            return query;
        }
        //=====================================================================
        protected override void FillInfoClass(MaintenancePolicyInfo mpInfo, SQLiteDataReader reader)
        {
            // Id is read with Convert.ToInt32 directly, so the column is expected to hold a value.
            mpInfo.Id = Convert.ToInt32(reader[FN_ID]);
            mpInfo.Name = GetLocalizedString(GetString(reader, FN_NAME));
            mpInfo.ServerId = GetInt(reader, FN_SERVER_ID);
            var innerComment = GetLocalizedString(GetString(reader, FN_COMMENT));
            // ServerId is nullable here; a NULL ServerID fails the > 0 test and takes the template
            // branch below.
            if (mpInfo.ServerId > 0)
            {
                mpInfo.Comment = innerComment;
            }
            else
            {
                mpInfo.Comment = "";// Пустой коммент - для политик которые не относятся к серверу
                mpInfo.TemplateDescription = innerComment; // но в поле TemplateDescription хранятся локализованные описания для дефолтных политик, например для политики для SELNOREN standalone(см. GetDefaultTemplatesMaintenancePolicies)
            }
            
            mpInfo.IsActive = GetBoolValue(reader, FN_ISACTIVE);
            mpInfo.FolderTypeForCopies = GetInt(reader,FN_FOLDER_TYPE_FOR_COPIES);
            mpInfo.MappingDiskName = GetString(reader,FN_MAP_DISK_NAME);
            mpInfo.PasswordForBakCopy = GetString(reader,FN_PASS_FOR_BAK_COPY);
            mpInfo.UserForBakCopy = GetString(reader,FN_USER_FOR_BAK_COPY);
            mpInfo.PathToCopies = GetString(reader,FN_COPIES_PATH);
            
            mpInfo.CopyBakFiles = GetBool(reader,FN_COPY_BAK_FILES);
            mpInfo.UnitMeasureOfPeriod = GetString(reader,FN_UNIT_PERIOD_MEASURE);
            mpInfo.PeriodOfStorage = GetInt(reader,FN_STORAGE_PERIOD);
            
            mpInfo.FullBackupStrategy = GetString(reader,FN_BACK_STRATEGY);
            mpInfo.BackupPath = GetString(reader,FN_BACKUP_PATH);
            mpInfo.BackupFileNameTemplate = GetString(reader, FN_BACKUP_FILE_TEMPLATE);
            string srm = GetString(reader, RECOVERY_MODEL_TEMPLATE);
            mpInfo.RecoveryModelTemplate = GetRecoveryModel(srm);
            
            // Only rows with ServerId exactly 0 get a wizard description; server rows and a NULL
            // ServerId leave it unset.
            if (mpInfo.ServerId == 0)
            {
                // Дефолтные предложения для мастера создания политики локализовываются.
                // В БД храняться признаки. Полное описание + значения по умолчанию формируются по признакам.
                mpInfo.WizardDescription = GetLocalizedString(GetString(reader, FN_WIZARD_DESCRIPTION));
            }

            // Set to None first, so a NULL TemplateType column keeps that default; otherwise the
            // stored integer is cast back to the enum written by AddParams.
            mpInfo.TemplateType = MaintenancePolicyInfo.ETemplateType.None;
            var templateType = GetInt(reader, FN_TEMPLATETYPE);
            if (templateType.HasValue)
            {
                mpInfo.TemplateType = (MaintenancePolicyInfo.ETemplateType)templateType.Value;
            }

            // The Params column holds the string that GetParamsAsString produced in AddParams;
            // LoadParamsFromString applies it to mpInfo.
            var prms = GetString(reader, FN_PARAMS_STRING);
            LoadParamsFromString(prms, mpInfo);

            mpInfo.ForStandaloneSelnorenJobs = GetBoolValue(reader, FN_FOR_STANDALONE_QMBJOB);
        }


        /// <summary>
        /// The fourteen ? markers are bound in AddParams order, which matches this column list one
        /// for one; the second statement returns the new row id through last_insert_rowid on the
        /// same connection.
        /// </summary>
        public static string GetInsertQuery(MaintenancePolicyInfo mpi, out List<SQLiteParameter> prms)
        {
            string query = string.Format("INSERT INTO {0} " +
                "({1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10},{11},{12}, {13}, {14})values " +
                "(?,?,?,?,?,?,?,?,?,?,?,?,?,?);" +
                "SELECT last_insert_rowid()",
                TABLE_NAME,
                FN_NAME, // ?
                FN_SERVER_ID, // ?
                FN_ISACTIVE, // ?
                FN_BACKUP_PATH, // ?
                FN_BACKUP_FILE_TEMPLATE, // ?
                FN_BACK_STRATEGY, // ?
                FN_COPY_BAK_FILES,  // ?
                FN_STORAGE_PERIOD, // ?
                FN_UNIT_PERIOD_MEASURE, // ?
                RECOVERY_MODEL_TEMPLATE, // ?
                FN_COMMENT,
                FN_PARAMS_STRING,
                FN_FOR_STANDALONE_QMBJOB,
                FN_TEMPLATETYPE);

            prms = new List<SQLiteParameter>();
            AddParams(prms, mpi);
            return query;
        }


        /// <summary>
        /// Uses the same fourteen columns as the insert, followed by the id for the WHERE clause.
        /// </summary>
        public static string GetUpdateQuery(MaintenancePolicyInfo mpi, out List<SQLiteParameter> prms)
        {
            string query = string.Format("UPDATE {0} SET " +
                "{1}=?,{2}=?,{3}=?,{4}=?,{5}=?,{6}=?,{7}=?,{8}=?,{9}=?,{10}=?,{11}=?,{12}=?,{13}=?,{14}=? " +
                "WHERE {15}=?",
                TABLE_NAME,
                FN_NAME, // ?
                FN_SERVER_ID, // ?
                FN_ISACTIVE, // ?
                FN_BACKUP_PATH, // ?
                FN_BACKUP_FILE_TEMPLATE, // ?
                FN_BACK_STRATEGY, // ?
                FN_COPY_BAK_FILES, // ?
                FN_STORAGE_PERIOD, // ?
                FN_UNIT_PERIOD_MEASURE, // ?
                RECOVERY_MODEL_TEMPLATE, // ?
                FN_COMMENT, 
                FN_PARAMS_STRING,
                FN_FOR_STANDALONE_QMBJOB,
                FN_TEMPLATETYPE,
                FN_ID);

            prms = new List<SQLiteParameter>();
            AddParams(prms, mpi);
            // Must stay after AddParams, because the WHERE marker is the fifteenth ?.
            AddParam(prms, mpi.Id);
            return query;
        }

        /// <summary>
        /// Each AddParam call binds the next ? in order, so reordering a call here shifts values
        /// into the wrong columns of both the insert and the update. ServerId must not be null,
        /// since .Value is read.
        /// </summary>
        protected static void AddParams(List<SQLiteParameter> prms, MaintenancePolicyInfo mpi)
        {
            AddParam(prms, mpi.Name);
            AddParam(prms, mpi.ServerId.Value);
            AddParam(prms, mpi.IsActive);
            AddParam(prms, mpi.BackupPath);

            // A null file name template is stored as an empty string, just as a null CopyBakFiles
            // becomes false and a null PeriodOfStorage becomes 0 below.
            if (mpi.BackupFileNameTemplate == null)
            {
                AddParam(prms, "");
            }
            else
            {
                AddParam(prms, mpi.BackupFileNameTemplate);
            }

            AddParam(prms, mpi.FullBackupStrategy);

            if (mpi.CopyBakFiles == null)
            {
                AddParam(prms, false);
            }
            else
            {
                AddParam(prms, mpi.CopyBakFiles.Value);
            }

            if (mpi.PeriodOfStorage == null)
            {
                AddParam(prms, 0);
            }
            else
            {
                AddParam(prms, mpi.PeriodOfStorage.Value);
            }

            AddParam(prms, mpi.UnitMeasureOfPeriod);
            AddParam(prms, GetRecoveryModelAsString(mpi.RecoveryModelTemplate));
            AddParam(prms, mpi.Comment);

            var paramsStr = mpi.GetParamsAsString();
            AddParam(prms, paramsStr);

            AddParam(prms, mpi.ForStandaloneSelnorenJobs);
            // Stored as its integer value, which FillInfoClass casts back to the enum.
            AddParam(prms, (int) mpi.TemplateType);

        }

        /// <summary>
        /// Treats the stored text as a possible string id: when DBComponent.Instance.GetStringValue
        /// finds an entry, its Value is returned, otherwise the text itself; null is returned
        /// without a lookup.
        /// </summary>
        protected static string GetLocalizedString(string stringOrId)
        {
            var stringValue = stringOrId;
            if (stringOrId != null)
            {
                StringInfo si = DBComponent.Instance.GetStringValue(stringOrId);
                if (si != null)
                {
                    stringValue = si.Value;
                }
            }

            return stringValue;
        }



        /// <summary>
        /// Starts from Simple; null, empty, or F in either letter case gives Full, so only a
        /// non-empty value other than F, such as S, yields Simple.
        /// </summary>
        private static SelnorenRecoveryModel GetRecoveryModel(string strRecoveryModel)
        {
            SelnorenRecoveryModel rm = SelnorenRecoveryModel.Simple;
            if ( string.IsNullOrEmpty(strRecoveryModel) || strRecoveryModel.Equals(RM_FULL, StringComparison.OrdinalIgnoreCase) )
            {
                rm = SelnorenRecoveryModel.Full;
            }
            return rm;
        }

        /// <summary>
        /// Full maps to F and every other model to S; GetRecoveryModel reads both codes back to the
        /// same model.
        /// </summary>
        private static string GetRecoveryModelAsString(SelnorenRecoveryModel recoveryModel)
        {
            string recoveryModelStr = RM_SIMPLE;
            if (recoveryModel == SelnorenRecoveryModel.Full)
            {
                recoveryModelStr = RM_FULL;
            }

            return recoveryModelStr;
        }
 
    }
}
