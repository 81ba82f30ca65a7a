/*
 * Decides, for a list of local backup files, whether each one already exists under the destination
 * folder or must first be copied there, before a restore plan is run. Each local path is mapped to
 * a destination path by keeping its part relative to the mount-point folder. The destination paths
 * are then looked up in one batch through HelpersFunc.GetBackupFilesInfo. When copying is allowed
 * and the folders differ, a second lookup checks that the local sources of the missing files
 * exist. The caller gets a dictionary keyed by local path, or null with the name of the first
 * absent file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupRestore
{
    internal class SelnorenRestorationPlanFileChecker
    {
        /// <summary>
        /// Result entry for one local backup file: its destination-relative part path and whether
        /// it has to be copied before the restore.
        /// </summary>
        public class CopyBackupFileInfo
        {
            public string LocalFileName;
            public string PartPathFilename;
            public bool NeedCopy;
        }

        private readonly ServerInfo _serverInfo;
        private readonly string _mpFolder;
        private readonly string _destFolder;
        private readonly bool _needCopyFlag;

        public SelnorenRestorationPlanFileChecker(ServerInfo serverInfo, string mpFolder, string destFolder, bool needCopyFlag)
        {
            _serverInfo = serverInfo;
            _mpFolder = mpFolder;
            _destFolder = destFolder;
            _needCopyFlag = needCopyFlag;
        }

        /// <summary>
        /// Returns null when a needed file cannot be found; absentFileBackup then holds the missing
        /// destination path, or the missing local source path from the second lookup.
        /// localBackupFileList[i] is read with the same index as the lookup results, so the results
        /// must come back in input order. A duplicated local path keeps only its first entry.
        /// </summary>
        public Dictionary<string, CopyBackupFileInfo> GetCopyBackupFilesInfo(List<string> localBackupFileList, out string absentFileBackup, out string absentSourceFileBackup)
        {
            absentFileBackup = null;
            absentSourceFileBackup = null;
            var invariantCulture = new CultureInfo("en-US");
            Dictionary<string, CopyBackupFileInfo> dicLocalFilesNeedCopy = new Dictionary<string, CopyBackupFileInfo>();
            // Equal folders mean a file missing at the destination cannot be made available by
            // copying.
            bool paramsEqual = IsPathEqual(_mpFolder, _destFolder);
            List<string> lstPartPathFilenames;
            List<string> fileNames = FormFileNames(localBackupFileList, out lstPartPathFilenames);
            List<HelpersFunc.SELNORENFileInfo> destFilesInfo = HelpersFunc.GetBackupFilesInfo(invariantCulture, _serverInfo, fileNames, null);

            for (int i = 0; i < destFilesInfo.Count; i++)
            {
                var fileInfo = destFilesInfo[i];
                // A size of ulong.MaxValue marks a file as absent; any other size means it is
                // already at the destination and needs no copy.
                if (fileInfo.Size != ulong.MaxValue)
                {
                    if (!dicLocalFilesNeedCopy.ContainsKey(localBackupFileList[i]))
                    {
                        var copyBackupFileInfo = new CopyBackupFileInfo
                        {
                            LocalFileName = localBackupFileList[i],
                            NeedCopy = false,
                            PartPathFilename = lstPartPathFilenames[i]
                        };
                        dicLocalFilesNeedCopy.Add(localBackupFileList[i], copyBackupFileInfo);
                    }
                    continue;
                }
                // Absent, but it can be copied in because copying is enabled and the source and
                // destination folders differ.
                if (!paramsEqual && _needCopyFlag)
                {
                    if (!dicLocalFilesNeedCopy.ContainsKey(localBackupFileList[i]))
                    {
                        var copyBackupFileInfo = new CopyBackupFileInfo
                        {
                            LocalFileName = localBackupFileList[i],
                            NeedCopy = true,
                            PartPathFilename = lstPartPathFilenames[i]
                        };
                        dicLocalFilesNeedCopy.Add(copyBackupFileInfo.LocalFileName, copyBackupFileInfo);
                    }
                }
                else
                {
                    // The file is absent and cannot be copied, so the plan fails and the first
                    // absent destination path is reported.
                    dicLocalFilesNeedCopy = null;
                    absentFileBackup = fileInfo.Filename;
                    if (_needCopyFlag || !paramsEqual)
                    {
                        break;
                    }
                    // Only when the folders are equal and copying is off is the local name
                    // reported too, because the destination is then the same place as the source.
                    absentSourceFileBackup = localBackupFileList[i];
                    break;
                }
            }

            // Checks the local sources of every file marked for copy, since a copy from a missing
            // source would fail later.
            if (!paramsEqual && _needCopyFlag && dicLocalFilesNeedCopy != null)
            {
                List<string> copyFilenames = dicLocalFilesNeedCopy.Where(entry => entry.Value.NeedCopy).Select(entry => entry.Key).ToList();
                List<HelpersFunc.SELNORENFileInfo> copyFilesInfo = HelpersFunc.GetBackupFilesInfo(invariantCulture, _serverInfo, copyFilenames, null);
                for (int i = 0; i < copyFilesInfo.Count; i++)
                {
                    var fileInfo = copyFilesInfo[i];
                    if (fileInfo.Size == ulong.MaxValue)
                    {
                        absentFileBackup = copyFilesInfo[i].Filename;
                        dicLocalFilesNeedCopy = null;
                        break;
                    }
                }
            }

            return dicLocalFilesNeedCopy;
        }

        private List<string> FormFileNames(IEnumerable<string> localFileNames, out List<string> lstPartPathFileNames)
        {
            var destFilenames = new List<string>();
            lstPartPathFileNames = new List<string>();
            foreach (var localFile in localFileNames)
            {
                string partPathFilename;
                string destFilename = GetFileNameForOtherFolder(localFile, out partPathFilename);
                destFilenames.Add(destFilename);
                lstPartPathFileNames.Add(partPathFilename);
            }
            return destFilenames;
        }

        /// <summary>
        /// Example: with _mpFolder "D:\mp" and file "D:\mp\db\a.bak" the offset is 6, the part path
        /// is "db\a.bak" and the result is _destFolder + "\db\a.bak". A trailing separator on
        /// _mpFolder gives the same offset. A file outside _mpFolder keeps only its bare name.
        /// </summary>
        private string GetFileNameForOtherFolder(string localBackupFile, out string partPathFilename)
        {
            string localFileName = Path.GetFileName(localBackupFile);
            int subDirOffset;
            if (_mpFolder != null && localBackupFile.StartsWith(_mpFolder))
            {
                subDirOffset = _mpFolder.Length + 1;
                if (_mpFolder.EndsWith("\\") || _mpFolder.EndsWith("/"))
                    subDirOffset = _mpFolder.Length;
                var fileNameSubDir = localBackupFile.Remove(0, subDirOffset);
                partPathFilename = fileNameSubDir;
            }
            else
            {
                partPathFilename = localFileName;
            }

            string destFileName = _destFolder + "\\" + partPathFilename;
            return destFileName;
        }

        /// <summary>
        /// Returns the name of the first entry whose size is ulong.MaxValue, or null when every
        /// file is present.
        /// </summary>
        private static string GetFirstAbsentFile(IEnumerable<HelpersFunc.SELNORENFileInfo> filesInfo)
        {
            string absentFile = null;
            foreach (var fileInfo in filesInfo)
            {
                if (fileInfo.Size == ulong.MaxValue)
                {
                    absentFile = fileInfo.Filename;
                    break;
                }
            }
            return absentFile;
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal. Otherwise both paths are made
        /// absolute, lose trailing backslashes and are compared ignoring case, so "C:\Backups\"
        /// matches "c:\backups".
        /// </summary>
        private static bool IsPathEqual(string path, string path2)
        {
            if (path == null && path2 == null)
                return true;
            if (path == null || path2 == null)
                return false;
            string tmpMpPath = Path.GetFullPath(path).TrimEnd('\\');
            return string.Compare(tmpMpPath, Path.GetFullPath(path2).TrimEnd('\\'),
                StringComparison.InvariantCultureIgnoreCase) == 0;
        }
    }
}
