/*
 * Maps one row of a directory listing: a row with a drive column fills only Disk, and any other
 * row fills Name from subdirectory and isFile from the optional file column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    class SQLServerFolderInfo : SQLBaseTableInfo
    {
        public string Name { get; set; }

        public bool isFile { get; set; }

        public string Disk;

        static readonly string FN_DRIVE = "drive";
        static readonly string FN_FOLDER = "subdirectory";
        static readonly string FN_FILEFLAG = "file";
        public override void Fill(SqlDataReader reader)
        {
            if (ColumnExists(reader, FN_DRIVE))
            {
                Disk = GetString(reader, FN_DRIVE);
            }
            else
            { 
                if (ColumnExists(reader, FN_FOLDER))
                    Name = GetString(reader, FN_FOLDER);

                // A missing file column makes the entry a folder; a nonzero value marks it as a
                // file.
                if (ColumnExists(reader, FN_FILEFLAG))
                    isFile = Convert.ToBoolean(GetInt(reader, FN_FILEFLAG));
                else
                    isFile = false;
            }
        }

        /// <summary>
        /// Reads the reader's schema table on every call and tests for the exact name;
        /// List.Contains uses case-sensitive string equality.
        /// </summary>
        public bool ColumnExists(IDataReader reader, string columnName)
        {
            bool found = false;
            if (reader != null)
            {
                List<string> columnNames = reader.GetSchemaTable().Rows.Cast<DataRow>()
                                                                 .Select(row => row["ColumnName"] as string).ToList();
                found = columnNames.Contains(columnName);
            }
            return found;
        }
    }
}
