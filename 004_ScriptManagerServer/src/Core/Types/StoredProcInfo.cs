namespace ScriptManagerServer.Core.Types
{
    /// <summary>
    /// One stored procedure definition of the InitStoredProc table: its name and SQL text.
    /// </summary>
    public class StoredProcInfo
    {
        public string Name { get; set; }
        public string SqlCommand { get; set; }
    }
}
