namespace ScriptManagerServer.Core.DBComponent
{
    /// <summary>
    /// Fixed row ids that the shipped database is expected to contain.
    /// </summary>
    class PredefinedDbIds
    {
        //ID of scenario 'Create backup for sysdb'
        internal const int CREATE_BACKUP_FOR_SYSDB_SCENARIO_ID = 52;
        // ID of created task
        internal const int INVISIBLE_SYSTEM_CREATE_REST_PLAN_TASK_ID = 50;
    }
}
