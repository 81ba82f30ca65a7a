namespace ScriptManagerServer.Core.Types
{
    /// <summary>
    /// A scenario run of the ExecutedScenarios table that has no result code: the service stopped
    /// while it ran.
    /// </summary>
    internal class UnfinishedScenarioServiceLogItemInfo
    {
        public int ServerId { get; set; }
        public int ScenarioId { get; set; }
        public int ScenarioExecRowdId { get; set; }
    }

    /// <summary>
    /// A task of the TaskLog table that has no result code yet, with the messages it logged.
    /// </summary>
    internal class UnfinishedTaskServiceLogItemInfo
    {
        public int ExecTaskRowId { get; set; }
        public string TaskMessages { get; set; }
    }
}
