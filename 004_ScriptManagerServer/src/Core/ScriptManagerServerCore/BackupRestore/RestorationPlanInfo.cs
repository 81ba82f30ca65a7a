/*
 * Describes a restoration plan as serializable data. The plan holds server details and a list of
 * databases; each database holds its restore point and the backup files listed for it. The classes
 * carry both data-contract and XML serializer attributes, so the same objects can go through
 * service contracts or be written as XML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupRestore
{
    [DataContract, XmlType(TypeName = "File")]
    public class RestorationPlanDbFileInfo
    {
        [DataMember(IsRequired = true, Order = 0)]
        public string FileName;

        [DataMember(IsRequired = true, Order = 1)]
        public BackupType BackupType;

        [DataMember(IsRequired = true, Order = 2)]
        public int Position;

        [DataMember(IsRequired = true, Order = 3)]
        public DateTime BackupStartDate;

        [DataMember(IsRequired = true, Order = 4)]
        public string FirstLsn;

        [DataMember(IsRequired = true, Order = 5)]
        public string LastLsn;

        [DataMember(IsRequired = true, Order = 6)]
        public DateTime? StopAt;

        /// <summary>
        /// LocalFileName and NeedCopyToShare have no DataMember and are marked XmlIgnore, so both
        /// serialized forms leave them out.
        /// </summary>
        [XmlIgnore]
        public string LocalFileName;

        [XmlIgnore]
        public bool NeedCopyToShare;

        /// <summary>
        /// Copies the backup header values of one file, mapping File to FileName and BackupStart to
        /// BackupStartDate. LocalFileName and NeedCopyToShare are left unchanged.
        /// </summary>
        public void SetData(BackupFileInfo bfi)
        {
            FileName = bfi.File;
            BackupType = bfi.BackupType;
            Position = bfi.Position;
            BackupStartDate = bfi.BackupStart;             
            FirstLsn = bfi.FirstLsn;
            LastLsn = bfi.LastLsn;
            StopAt = bfi.StopAt;
        }
    }

    [DataContract, XmlType(TypeName = "Database")]
    public class RestorationPlanDbInfo
    {
        [DataMember(IsRequired = true, Order = 0)]
        public string Name;

        [DataMember(IsRequired = true, Order = 1)]
        public DateTime RestorePoint;

        /// <summary>
        /// In XML, each file in this list is written as a BackupFileInfo element.
        /// </summary>
        [DataMember(IsRequired = true, Order = 2)]
        [XmlArrayItem("BackupFileInfo", typeof(RestorationPlanDbFileInfo))]
        public List<RestorationPlanDbFileInfo> Files;
    }

    [DataContract]
    public class RestorationPlanInfo
    {
        [DataMember(IsRequired = true, Order = 0)]
        public string Version { get; set; }

        [DataMember(IsRequired = true, Order = 1)]
        public string ServerName;

        [DataMember(IsRequired = true, Order = 2)]
        public int ServerVersion;

        [DataMember(IsRequired = true, Order = 3)]
        public string ServerDescriptrion;

        [DataMember(IsRequired = true, Order = 4)]
        public DateTime CreationDate;

        [DataMember(IsRequired = true, Order = 5)]
        [XmlArrayItem("Database", typeof(RestorationPlanDbInfo))]
        public List<RestorationPlanDbInfo> Databases;

        /// <summary>
        /// Databases starts as an empty list, so a new plan can be filled with Add without a null
        /// check.
        /// </summary>
        public RestorationPlanInfo()
        {
            Databases = new List<RestorationPlanDbInfo>();
        }
    }
}
