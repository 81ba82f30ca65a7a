namespace ScriptManagerServer.Core.Types
{
    public partial class LogicalDisksInfo
    {
        /// <summary>
        /// Share of the disk's size below which free space is reported, for a disk seen the first
        /// time.
        /// </summary>
        public const int DEFAULT_SPACE_LIMIT_PERCENT = 10;

        public void SetDefaultLimits()
        {
            UseNotify = true;
            AvailableSpaceLimit = TotalSize * DEFAULT_SPACE_LIMIT_PERCENT / 100;
        }
    }
}
