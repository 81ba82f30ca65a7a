/*
 * Holds a maintenance policy's database list and the settings it keeps in a "name=value;"
 * parameter string. GetParamsAsString writes those settings with AppendParam, which BaseTaskInfo
 * also uses, and SetParam reads one name and its text back into a property. The helpers around
 * DataBaseArray treat a null array as empty. Clone gives a copy whose array slots can be changed
 * without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ScriptManagerServer.Core.DBComponent.TableHelpers;

namespace ScriptManagerServer.Core.Types
{
    /// <summary>
    /// Server side of the maintenance policy: the settings without a column of their own are kept
    /// in its "name=value;" parameter string (MaintenancePolicyTableHelper).
    /// </summary>
    public partial class MaintenancePolicyInfo : IStringParamsSupportable
    {
        /// <summary>
        /// These are the stored key names; renaming one makes settings already saved under the old
        /// name unreadable.
        /// </summary>
        private const string P_NEED_CREATE_RESTORATION_PLAN = "NeedCreateRestorationPlan";
        private const string P_RESTORATION_PLAN_FILE_NAME = "RestorationPlanFileName";
        private const string P_NEED_CREATE_SUBFOLDER = "NeedCreateSubfolder";
        private const string P_SUBFOLDER_TEMPLATE = "SubfolderTemplate";
        private const string P_SERVICE_SIDE_PATH = "ServiceSidePath";
        private const string P_SERVICE_SIDE_USE_SPECIFIED_ACCOUNT = "ServiceSideUseSpecifiedAccount";
        private const string P_SERVICE_SIDE_USER = "ServiceSideUser";
        private const string P_SERVICE_SIDE_PASSWORD = "ServiceSidePassword";

        public static MaintenancePolicyInfo CreateActiveEmptyPolicy(int serverId, string name)
        {
            // The list starts empty rather than null, so DatabaseCount gives 0 and
            // GetDatabasesNameAsString gives an empty string before any database is added.
            return new MaintenancePolicyInfo
            {
                ServerId = serverId,
                Name = name,
                IsActive = true,
                DataBaseArray = new MPDatabaseInfo[0]
            };
        }

        public int DatabaseCount
        {
            get { return DataBaseArray == null ? 0 : DataBaseArray.Length; }
        }

        /// <summary>
        /// The backup folder as the service sees it is set when it differs from the SQL Server's.
        /// </summary>
        public bool HasServiceSidePath
        {
            get { return !string.IsNullOrEmpty(ServiceSidePath); }
        }

        public void AddDBNames(List<MPDatabaseInfo> dbNames)
        {
            if (dbNames == null)
                return;

            // Entries are appended without any duplicate check, and a new array replaces the old
            // one, so a copy made by Clone before the call keeps its own list. For example, 2
            // existing databases plus 3 given ones give an array of 5.
            var all = DataBaseArray == null ? new List<MPDatabaseInfo>() : DataBaseArray.ToList();
            all.AddRange(dbNames);
            DataBaseArray = all.ToArray();
        }

        /// <summary>
        /// The databases' names separated by commas, as a restore task's source databases are.
        /// </summary>
        public string GetDatabasesNameAsString()
        {
            if (DataBaseArray == null)
                return string.Empty;

            // For databases named A and B this gives "A,B"; an empty array gives an empty string.
            return string.Join(",", DataBaseArray.Select(db => db.Name));
        }

        /// <summary>
        /// A copy whose database list is its own; the databases' entries are shared.
        /// </summary>
        public MaintenancePolicyInfo Clone()
        {
            // MemberwiseClone copies every field by reference, so only the array is duplicated
            // here; other reference-type fields stay shared with the original.
            var copy = (MaintenancePolicyInfo)MemberwiseClone();
            if (DataBaseArray != null)
                copy.DataBaseArray = (MPDatabaseInfo[])DataBaseArray.Clone();
            return copy;
        }

        public void SetParam(string name, string value)
        {
            // Names are matched ordinally and case-sensitively, and unknown names are ignored.
            // bool.Parse throws FormatException on anything but "True" or "False" in any letter
            // case. These values therefore cannot be read from the "1"/"0" form that
            // ConnectionParamsCodec writes.
            if (name.Equals(P_NEED_CREATE_RESTORATION_PLAN))
                NeedCreateRestorationPlan = bool.Parse(value);
            else if (name.Equals(P_RESTORATION_PLAN_FILE_NAME))
                RestorationPlanFileName = value;
            else if (name.Equals(P_NEED_CREATE_SUBFOLDER))
                NeedCreateSubfolder = bool.Parse(value);
            else if (name.Equals(P_SUBFOLDER_TEMPLATE))
                SubfolderTemplate = value;
            else if (name.Equals(P_SERVICE_SIDE_PATH))
                ServiceSidePath = value;
            else if (name.Equals(P_SERVICE_SIDE_USE_SPECIFIED_ACCOUNT))
                ServiceSideUseSpecifiedAccount = bool.Parse(value);
            else if (name.Equals(P_SERVICE_SIDE_USER))
                ServiceSideUser = value;
            else if (name.Equals(P_SERVICE_SIDE_PASSWORD))
                ServiceSidePassword = value;
        }

        public string GetParamsAsString()
        {
            var sb = new StringBuilder();
            AppendParam(sb, P_NEED_CREATE_RESTORATION_PLAN, NeedCreateRestorationPlan);
            AppendParam(sb, P_RESTORATION_PLAN_FILE_NAME, RestorationPlanFileName);
            AppendParam(sb, P_NEED_CREATE_SUBFOLDER, NeedCreateSubfolder);
            AppendParam(sb, P_SUBFOLDER_TEMPLATE, SubfolderTemplate);
            AppendParam(sb, P_SERVICE_SIDE_PATH, ServiceSidePath);
            AppendParam(sb, P_SERVICE_SIDE_USE_SPECIFIED_ACCOUNT, ServiceSideUseSpecifiedAccount);
            AppendParam(sb, P_SERVICE_SIDE_USER, ServiceSideUser);
            AppendParam(sb, P_SERVICE_SIDE_PASSWORD, ServiceSidePassword);
            return sb.ToString();
        }

        /// <summary>
        /// "name=value;" as BaseTableHelper.LoadParamsFromString reads it back; a null value is left
        /// out.
        /// </summary>
        internal static void AppendParam(StringBuilder sb, string name, object value)
        {
            // The value goes through Convert.ToString in invariant culture. For example,
            // NeedCreateSubfolder = true gives "NeedCreateSubfolder=True;", which SetParam parses
            // back with bool.Parse. A null string setting writes nothing, so no pair names it.
            if (value != null)
                sb.Append(name).Append('=').Append(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)).Append(';');
        }
    }
}
