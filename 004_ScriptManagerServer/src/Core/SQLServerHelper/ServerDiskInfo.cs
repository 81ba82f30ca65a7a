/*
 * Fills disk details from one row of a SqlDataReader. The drive name and both sizes are read as
 * strings and passed through HelpersFunc.ProcessStringFromExtension, and the two sizes are then
 * parsed to long.
 */
using System;
using System.Data.SqlClient;
using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    public class ServerDiskInfo : SQLBaseTableInfo
    {
        private static readonly string FN_DRIVE = "Drive";
        private static readonly string FN_TOTALSIZE = "TotalSize";
        private static readonly string FN_AVALSIZE = "AvailableSpace";
        private static readonly string FN_SERIALNUMBER = "DriveSerialNumber";

        public string DiskName { get; set; }
        public long TotalSize { get; set; }
        public long AvailableSize { get; set; }
        public long DriveSerialNumber { get; set; }

        public override void Fill(SqlDataReader reader)
        {           
            DiskName = HelpersFunc.ProcessStringFromExtension(GetString(reader, FN_DRIVE));
            string str_totall_size = HelpersFunc.ProcessStringFromExtension(GetString(reader, FN_TOTALSIZE));
            // Convert.ToInt64 turns a null string into 0, and text that is not a whole number
            // throws FormatException.
            TotalSize = Convert.ToInt64(str_totall_size);
            // The same local is reused for the available-space text.
            str_totall_size = HelpersFunc.ProcessStringFromExtension(GetString(reader, FN_AVALSIZE));
            AvailableSize = Convert.ToInt64(str_totall_size);
            DriveSerialNumber = GetInt(reader, FN_SERIALNUMBER).Value;
        }
    }
}
