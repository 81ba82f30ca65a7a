/*
 * Maps one server configuration row (name, minimum, maximum, config_value, run_value) into typed
 * properties.
 */
using System.Data.SqlClient;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    class SQLServerParamInfo : SQLBaseTableInfo
    {
        static readonly string FN_NAME = "name";
        static readonly string FN_MIN_VAL = "minimum";
        static readonly string FN_MAX_VAL = "maximum";
        static readonly string FN_CONFIG_VAL = "config_value";
        static readonly string FN_RUN_VAL = "run_value";

        public string Name { get; set; }

        public int MaxValue { get; set; }

        public int MinValue { get; set; }

        public int RunValue { get; set; }

        public int ConfigValue { get; set; }

        /// <summary>
        /// GetInt yields a nullable int, and .Value throws InvalidOperationException when it has no
        /// value, so a missing numeric value makes Fill fail rather than default.
        /// </summary>
        public override void Fill(SqlDataReader reader)
        {
            Name = GetString(reader, FN_NAME);
            MinValue = GetInt(reader, FN_MIN_VAL).Value;
            MaxValue = GetInt(reader, FN_MAX_VAL).Value;
            RunValue = GetInt(reader, FN_RUN_VAL).Value;
            ConfigValue = GetInt(reader, FN_CONFIG_VAL).Value;
        }
        
    }
}
