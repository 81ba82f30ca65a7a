/*
 * Builds SQLite text for schedules, which live in two tables keyed by the pair ObjectId and
 * ObjectType. Schedule holds the enabled flag, XML form and descriptions, and ScheduleTriggers
 * holds trigger strings. The select joins the two tables on both keys, giving one row per trigger,
 * which FillInfoClass maps to ScheduleTriggerInfo with a description chosen by GUI language.
 * Inserts and deletes are separate statements for each table. The bulk deletes remove Schedule
 * rows whose ObjectId is a scenario under a maintenance plan or server.
 */
using System;
using System.Data.SQLite;
using ScriptManager;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class ScheduleTableHelper : BaseTableHelper<ScheduleTriggerInfo>
    {
        //ScheduleInfo ObjectId object ObjectType XmlForm HumanDescriotion_Rus HumanDescription_Eng
        public static string TABLE_NAME = "Schedule";
        public static string TABLE_TRIGGERS_NAME = "ScheduleTriggers";

        public static string FN_ENABLED = "Enabled";
        public static string FN_OBJECT_ID = "ObjectId";
        public static string FN_OBJECT_TYPE = "ObjectType";
        public static string FN_XMLFORM = "XmlForm";
        public static string FN_HD_RUS = "HumanDescription_Rus";
        public static string FN_HD_ENG = "HumanDescription_Eng";
        public static string FN_TRIGGER_STRING = "TriggerString";

        #region BaseTableHelper Members

        public override string GetSelectQuery(object param)
        {
            // The object-argument overload builds no query and returns null; schedule reads go
            // through the static overload below.
            return null;
        }

        /// <summary>
        /// Joining on both key columns stops an object's triggers from matching another object that
        /// shares the id but not the type.
        /// </summary>
        public static string GetSelectQuery(int objectId, ScheduleObjectType type)
        {
            var sql = String.Format(
                "SELECT * FROM {0} INNER JOIN {1} WHERE {0}.{2}={1}.{2} AND {0}.{3}={1}.{3}",
                TABLE_NAME, //0
                TABLE_TRIGGERS_NAME, //1
                FN_OBJECT_ID, //2
                FN_OBJECT_TYPE); //3

            // The single-object branch needs both a positive id and a type other than None, and it
            // ignores Enabled. Otherwise, for example objectId 0 with any type, all enabled
            // schedules come back sorted by ObjectId then ObjectType, so each object's triggers
            // sit next to each other.
            if (objectId > 0 && type!=ScheduleObjectType.None)
            {
                var cond = String.Format(
                    " AND {0}.{1}={2} AND {0}.{3}={4}",
                    TABLE_NAME, //0
                    FN_OBJECT_ID, //1
                    objectId, //2
                    FN_OBJECT_TYPE, //3
                    Convert.ToInt32(type)); //4
                sql += cond;
            }
            else
            {
                var cond = String.Format(
                    " AND {0}.{1}=1",
                    TABLE_NAME, //0
                    FN_ENABLED); //1
                sql += cond;
                var order = String.Format(
                    " ORDER BY {0}.{1}, {0}.{2}",
                    TABLE_NAME, //0
                    FN_OBJECT_ID, //1
                    FN_OBJECT_TYPE); //2
                sql += order;
            }
            return sql;
        }

        public static string GetInsertQueryToScheduleTable(ScheduleInfo si)
        {
            // Text values are single-quoted after escaping, and Enabled and ObjectType are stored
            // as integers. A null description escapes to null, which String.Format renders as
            // empty, so it is stored as ''.
            var s = string.Format(
                "INSERT into {0} ({1},{2},{3}, {4},{5},{6}) values({7},{8}, {9}, '{10}','{11}','{12}') ",
                TABLE_NAME,

                FN_ENABLED,//1
                FN_OBJECT_ID,//2
                FN_OBJECT_TYPE,//3

                FN_XMLFORM,//4
                FN_HD_RUS,//5
                FN_HD_ENG,//6

                Convert.ToInt32(si.Enabled),
                si.ObjectId,
                Convert.ToInt32(si.ObjectType),

                EscapeSqlString(si.XmlForm),
                EscapeSqlString(si.HumanDescription_Rus),
                EscapeSqlString(si.HumanDescription_Eng));
            return s;
        }
        
        public static string GetInsertQueryToTriggersTable(int objectId, ScheduleObjectType type, string cronString)
        {
             // Adds a single trigger row for the object, so an object with several triggers needs
             // one call per trigger string.
             var s = string.Format(
                "INSERT INTO {0} ({1},{2}, {3}) values({4}, {5}, '{6}') ",
                TABLE_TRIGGERS_NAME,

                FN_OBJECT_ID,//1
                FN_OBJECT_TYPE,//2
                FN_TRIGGER_STRING,//3

                objectId,
                Convert.ToInt32(type),
                EscapeSqlString(cronString));
            return s;
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside its SQL literal, so it's becomes
        /// it''s.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Deletes only Schedule rows with ObjectType 1 whose ObjectId is a scenario of the given
        /// plan; ScheduleTriggers is not touched by this statement.
        /// </summary>
        public static string GetDeleteQueryForMaintenanePlan(int maintenancePlanId)
        {
            //DELETE FROM Schedule
            //WHERE Schedule.ObjectType = 1 AND Schedule.ObjectId IN
            //(Select Scenarios.ScenarioID From MaintenancePolicies INNER JOIN Scenarios ON MaintenancePolicies.ID = Scenarios.MaintenancePolicyID AND MaintenancePolicies.ID = 1)

            var s = string.Format(
                "DELETE FROM {0} " + //0
                "WHERE {0}.{1} = 1 AND {0}.{2} " +//1
                "IN (Select {3}.{4} " +    //3
                "From {5} " + //5
                "INNER JOIN {3} ON {5}.{6} = {3}.{7} " +//6
                "AND {5}.{6} = {8})",//8

            TABLE_NAME, //0
            FN_OBJECT_TYPE, //1
            FN_OBJECT_ID, //2

            ScenariosTableHelper.TABLE_NAME, //3
            ScenariosTableHelper.FN_ID, //4

            MaintenancePolicyTableHelper.TABLE_NAME, //5
            MaintenancePolicyTableHelper.FN_ID, //6
            ScenariosTableHelper.FN_POLICY_ID, //7
            maintenancePlanId); //8
            return s;
        }

        /// <summary>
        /// Has the same target as the plan delete, but finds scenarios through every policy whose
        /// ServerID matches. A policy without scenarios yields a NULL ScenarioID from the LEFT
        /// JOIN, which matches no ObjectId.
        /// </summary>
        public static string GetDeleteQueryForServer(int serverId)
        {
            //DELETE FROM Schedule
            //WHERE Schedule.ObjectType = 1 AND Schedule.ObjectId IN
            //(Select Scenarios.ScenarioID From MaintenancePolicies INNER JOIN Scenarios ON MaintenancePolicies.ID = Scenarios.MaintenancePolicyID AND MaintenancePolicies.ID = 1)
            
            var s = String.Format(
                "DELETE FROM {0} " + //0
                "WHERE {0}.{1} = 1 AND {0}.{2} " +//1
                "IN (Select {3}.{4} " +    //3
                "From {5} " + //5
                "LEFT JOIN {3} ON {5}.{6} = {3}.{7} " +//6
                "WHERE {8} = {9})",//8

            TABLE_NAME, //0
            FN_OBJECT_TYPE, //1
            FN_OBJECT_ID, //2

            ScenariosTableHelper.TABLE_NAME, //3
            ScenariosTableHelper.FN_ID, //4

            MaintenancePolicyTableHelper.TABLE_NAME, //5
            MaintenancePolicyTableHelper.FN_ID, //6
            ScenariosTableHelper.FN_POLICY_ID, //7
            MaintenancePolicyTableHelper.FN_SERVER_ID, //8
            serverId); //9
            return s;
        }

        /// <summary>
        /// Removes the Schedule row for one object; GetDeleteQueryForTriggersTable removes its
        /// triggers with the same key pair.
        /// </summary>
        public static string GetDeleteQuery(int objectId, ScheduleObjectType type)
        {
            var sql = string.Format(
                "DELETE FROM {0} where {1}={2} AND {3}={4}",
                TABLE_NAME, //0
                FN_OBJECT_ID, //1
                objectId, //2
                FN_OBJECT_TYPE, //3
                Convert.ToInt32(type)); //4
            return sql;
        }

        public static string GetDeleteQueryForTriggersTable(int objectId, ScheduleObjectType type)
        {
            var sql = string.Format(
                "DELETE FROM  {0} WHERE {1}={2} AND {3}={4}",
                TABLE_TRIGGERS_NAME, //0
                FN_OBJECT_ID, //1
                objectId, //2
                FN_OBJECT_TYPE, //3
                Convert.ToInt32(type)); //4
            return sql;
        }

        protected override void FillInfoClass(ScheduleTriggerInfo sti, SQLiteDataReader reader)
        {
            // Enabled, ObjectId and ObjectType take .Value, so NULL in those columns throws. Both
            // descriptions must be set before GetLocalizedDescr reads them back from sti.
            sti.Enabled = GetBool(reader, FN_ENABLED).Value;
            sti.ObjectId = GetInt(reader, FN_OBJECT_ID).Value;

            sti.CronString = GetString(reader, FN_TRIGGER_STRING);
            sti.XmlForm = GetString(reader, FN_XMLFORM);
            sti.ObjectType = (ScheduleObjectType)GetInt(reader, FN_OBJECT_TYPE).Value;

            sti.HumanDescription_Eng = GetString(reader, FN_HD_ENG);
            sti.HumanDescription_Rus = GetString(reader, FN_HD_RUS);
            sti.HumanDescription_Loc = GetLocalizedDescr(sti);
        }

        /// <summary>
        /// English is the default, and only a Russian GUI language switches to the Russian text.
        /// The language is read from settings on each call.
        /// </summary>
        private string GetLocalizedDescr(ScheduleTriggerInfo sti)
        {
            var s = sti.HumanDescription_Eng;
            var code = SettingsHelper.Instance.GetGuiLanguage();
            if (code == LanguageCode.Russian)
            {
                s = sti.HumanDescription_Rus;
            }
            return s;
        }

        #endregion

    }

}
