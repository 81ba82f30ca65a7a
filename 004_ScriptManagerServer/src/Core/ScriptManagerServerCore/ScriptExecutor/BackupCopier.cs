/*
 * Copy finds the policy's copy destinations whose connection matches the task's kind and maps the
 * policy's backup path to a path the service can open. It keeps any source-folder connection open
 * while it scans the backup files and works through the destinations. For each destination it
 * keeps only the files assigned to it and hands them to CopyToFolder or CopyToRemoteStorage. Both
 * copiers skip files already present, check the cancel callback before each file, prune old copies
 * afterwards and report every action through Output, which writes to the logger and to the output
 * callback. The first destination that fails sets the returned code and message, and the remaining
 * destinations are still tried unless a cancel arrives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.Crypto;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor
{
    /// <summary>
    /// The work of a BackupCopingTo task: the backup files of the policy's backup folder (as the
    /// service sees it) are copied to each copying destination of the policy whose connection is
    /// of the task's kind. Files already there with the same size are skipped; with the
    /// destination's "delete old backups" the copies older than its interval in weeks are removed.
    /// Remote copies are encrypted when the connection asks for it.
    /// </summary>
    class BackupCopier
    {
        private readonly ServerInfo _serverInfo;
        private readonly MaintenancePolicyInfo _mpInfo;
        private readonly BackupCopyKind _kind;
        /// <summary>
        /// Polled before each destination and before each file, and passed into encryption and
        /// upload; a true value makes the copier return Canceled.
        /// </summary>
        private readonly Func<bool> _isCancelled;
        /// <summary>
        /// Receives each message with its error flag; Output also writes the same text to the
        /// logger at Info level.
        /// </summary>
        private readonly Action<string, bool> _output;
        private readonly Logger _log;

        public BackupCopier(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, BackupCopyKind kind, Func<bool> isCancelled,
            Action<string, bool> output, Logger log)
        {
            _serverInfo = serverInfo;
            _mpInfo = mpInfo;
            _kind = kind;
            _isCancelled = isCancelled;
            _output = output;
            _log = log;
        }

        /// <summary>
        /// Returns Success only when every destination succeeded; otherwise it returns the first
        /// failure's code, with errorMessage holding that failure's text.
        /// </summary>
        public SmError Copy(out string errorMessage)
        {
            errorMessage = null;
            // A destination with no connection is dropped here rather than failing, and so is one
            // whose connection's effective type does not fit the task's kind.
            var destinations = DBComponent.DBComponent.Instance.GetMPBackupCopyingParams(_mpInfo.Id)
                .Where(p => p.ConnectionInfo != null && BackupCopyKinds.Matches(_kind, p.ConnectionInfo.GetEffectiveType())).ToList();
            // An empty list is an Error with a message naming the kind, returned before any folder
            // is touched.
            if (destinations.Count == 0)
            {
                errorMessage = string.Format("No {0} destination is set for copying backups of the policy.", BackupCopyKinds.GetLocalizedName(_kind));
                return SmError.Error;
            }

            SourceFolderAccess.AccessInfo accessInfo;
            // result keeps this Success as the starting value and later takes the code of the
            // first failing destination.
            SmError result = SourceFolderAccess.GetAccessInfo(_serverInfo, out accessInfo, out errorMessage);
            if (result != SmError.Success)
            {
                return result;
            }
            // The stored BackupPath is translated to the path this service can open, using the
            // access info just read.
            string sourceFolder = SourceFolderAccess.MapToServiceSidePath(_mpInfo, accessInfo, _mpInfo.BackupPath);

            // The returned object may be null, which the using statement accepts; any connection
            // it holds is released on every return below, cancel returns included.
            using (SourceFolderAccess.ConnectIfNeeded(_mpInfo))
            {
                if (!Directory.Exists(sourceFolder))
                {
                    errorMessage = string.Format("The backup folder '{0}' is not found.", sourceFolder);
                    return SmError.FileNotFound;
                }
                // Takes every file in the whole folder tree whose name IsSqlBackupName accepts,
                // sorted by full path, which fixes the order of copies and uploads.
                var allFiles = Directory.GetFiles(sourceFolder, "*", SearchOption.AllDirectories)
                    .Where(OpenSslAes.IsSqlBackupName).OrderBy(f => f).ToList();

                foreach (var destination in destinations)
                {
                    if (_isCancelled())
                        return SmError.Canceled;
                    // Files are filtered again for each destination, because each destination can
                    // be assigned its own databases.
                    var files = allFiles.Where(f => IsFileOfDestination(f, sourceFolder, destination)).ToList();
                    Output(false, "Copying {0} backup file(s) to '{1}'", files.Count, destination.ConnectionInfo.Name);
                    string destinationError;
                    SmError destinationResult;
                    // An exception from one destination is logged and turned into Error with its
                    // message, so the loop still moves on to the next destination.
                    try
                    {
                        destinationResult = destination.ConnectionInfo.GetEffectiveType() == ConnectionType.Folder
                            ? CopyToFolder(files, sourceFolder, destination)
                            : CopyToRemoteStorage(files, sourceFolder, destination);
                        destinationError = null;
                    }
                    catch (Exception ex)
                    {
                        _log.Warn("Copying to '{0}' failed: {1}", destination.ConnectionInfo.Name, ex);
                        destinationResult = SmError.Error;
                        destinationError = ex.Message;
                    }
                    // Only the first failure is kept. For example, if A fails with an exception
                    // and B fails too, the result is Error with A's exception text; a failure
                    // without an exception gets a generic text naming the destination.
                    if (destinationResult != SmError.Success && result == SmError.Success)
                    {
                        result = destinationResult;
                        errorMessage = destinationError ?? string.Format("Copying to '{0}' failed.", destination.ConnectionInfo.Name);
                    }
                    // A cancel inside a copier ends the loop, but a failure already recorded by an
                    // earlier destination stays as the result.
                    if (destinationResult == SmError.Canceled)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// With all policy databases selected every backup file goes; otherwise the files whose
        /// path names one of the databases assigned to this destination.
        /// </summary>
        private bool IsFileOfDestination(string file, string sourceFolder, MPBackupCopyingParamsInfo destination)
        {
            // With no database array there are no assignments to check, so every file goes.
            if (destination.AllMaintenancePolicyDbSelected || _mpInfo.DataBaseArray == null)
                return true;
            string relativePath = GetRelativePath(file, sourceFolder);
            string id = destination.Id.ToString();
            // The destination's id is looked for in each database's BackupCopyingParamsIds, split
            // on comma, semicolon or space, so "3; 7" gives 3 and 7. A file then matches when its
            // path relative to the source folder contains the name of any assigned database, in
            // any case, anywhere in that path.
            return _mpInfo.DataBaseArray
                .Where(db => !string.IsNullOrEmpty(db.Name) && (db.BackupCopyingParamsIds ?? "")
                    .Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Contains(id))
                .Any(db => relativePath.IndexOf(db.Name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private SmError CopyToFolder(List<string> files, string sourceFolder, MPBackupCopyingParamsInfo destination)
        {
            FolderConnectionInfo folder = destination.ConnectionInfo.GetAsFolderConnection();
            string shareRoot = NetworkShareConnection.GetShareRoot(folder.Folder);
            // A share connection with the stored user and password is opened only for a non-local
            // folder without Windows authorization whose share root is known; in every other case
            // the using gets null and no connection is made.
            bool connect = !folder.IsLocalFolder && !folder.IsWinAuthorization && shareRoot != null;
            using (connect ? new NetworkShareConnection(shareRoot, folder.User, folder.Password) : null)
            {
                foreach (var file in files)
                {
                    if (_isCancelled())
                        return SmError.Canceled;
                    // The copy keeps the file's subfolder layout under the destination folder.
                    string target = Path.Combine(folder.Folder, GetRelativePath(file, sourceFolder));
                    // Equal length counts as the same file, so a target of the same size is left
                    // alone; a target of a different size is overwritten by the copy below.
                    if (File.Exists(target) && new FileInfo(target).Length == new FileInfo(file).Length)
                        continue;
                    // Creates any missing subfolders of the target; the call does nothing when
                    // they already exist.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                    Output(false, "{0} -> {1}", file, target);
                }

                if (destination.NeedDeleteOldbackup && destination.DeleteOldbackupWeekInterval > 0 && Directory.Exists(folder.Folder))
                {
                    // With an interval of 2 weeks the border is 14 days before now, and every
                    // backup-named file in the destination tree last written before that is
                    // deleted, not only files this run copied.
                    DateTime border = DateTime.Now.AddDays(-7 * destination.DeleteOldbackupWeekInterval);
                    foreach (var old in Directory.GetFiles(folder.Folder, "*", SearchOption.AllDirectories)
                        .Where(f => OpenSslAes.IsSqlBackupName(f) && File.GetLastWriteTime(f) < border))
                    {
                        File.Delete(old);
                        Output(false, "Deleted old copy {0}", old);
                    }
                }
            }
            return SmError.Success;
        }

        private SmError CopyToRemoteStorage(List<string> files, string sourceFolder, MPBackupCopyingParamsInfo destination)
        {
            RemoteStorageConnectionInfo connection = destination.ConnectionInfo.GetAsRemoteStorageConnection();
            // Encryption needs both the flag and a non-empty password; with the flag set but no
            // password the files are uploaded unencrypted.
            bool encrypt = connection != null && connection.EncryptFiles && !string.IsNullOrEmpty(connection.EncryptionPassword);
            using (IRemoteStorage storage = RemoteStorageFactory.Create(destination.ConnectionInfo))
            {
                // RemoteStorageFactory gives null for a connection it cannot serve, which fails
                // this destination with an error message.
                if (storage == null)
                {
                    Output(true, "Unsupported connection '{0}'", destination.ConnectionInfo.Name);
                    return SmError.Error;
                }
                storage.Open(true);
                // The remote listing is read once, before any upload. It is keyed by the path with
                // forward slashes and no leading slash, compared in any case, and for duplicate
                // keys the first entry is kept.
                var existing = storage.ListFiles("", true)
                    .GroupBy(f => Normalize(f.RelativePath), StringComparer.OrdinalIgnoreCase)
                    .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

                foreach (var file in files)
                {
                    if (_isCancelled())
                        return SmError.Canceled;
                    // Remote paths use forward slashes. With encryption the target name comes from
                    // GetEncryptedName, so the lookup below searches for the encrypted name.
                    string relativePath = GetRelativePath(file, sourceFolder).Replace('\\', '/');
                    string uploadFile = file;
                    if (encrypt)
                        relativePath = OpenSslAes.GetEncryptedName(relativePath);
                    RemoteFileInfo present;
                    // An encrypted copy differs in size from its source, so only its presence counts.
                    if (existing.TryGetValue(Normalize(relativePath), out present) && (encrypt || present.Size == new FileInfo(file).Length))
                        continue;

                    // The folder part is taken with local separators and then sent with forward
                    // slashes; a file at the root needs no folder to be created.
                    string folderPart = Path.GetDirectoryName(relativePath.Replace('/', Path.DirectorySeparatorChar));
                    if (!string.IsNullOrEmpty(folderPart))
                        storage.EnsureFolder(folderPart.Replace(Path.DirectorySeparatorChar, '/'));
                    try
                    {
                        if (encrypt)
                        {
                            // The encrypted copy is written to a uniquely named temp file, and the
                            // original is never changed.
                            uploadFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + OpenSslAes.EncryptedExtension);
                            OpenSslAes.EncryptFile(file, uploadFile, connection.EncryptionPassword, null, _isCancelled);
                        }
                        using (var stream = new FileStream(uploadFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            // A false result from Upload stops this destination at once; it counts
                            // as Canceled only if the cancel callback is true by then.
                            if (!storage.Upload(stream, stream.Length, relativePath, null, _isCancelled))
                                return _isCancelled() ? SmError.Canceled : SmError.Error;
                        }
                    }
                    finally
                    {
                        // Removes the temp file whether the upload succeeded, failed or threw;
                        // when nothing was encrypted, uploadFile still equals file, so the source
                        // is never deleted.
                        if (uploadFile != file && File.Exists(uploadFile))
                            File.Delete(uploadFile);
                    }
                    Output(false, "{0} -> {1}/{2}", file, storage.DisplayRootFolder, relativePath);
                }

                if (destination.NeedDeleteOldbackup && destination.DeleteOldbackupWeekInterval > 0)
                {
                    DateTime border = DateTime.Now.AddDays(-7 * destination.DeleteOldbackupWeekInterval);
                    // The candidates come from the listing read before the uploads, with their
                    // listed Modified times. Encrypted names are mapped back through
                    // GetDecryptedName before the backup-name check.
                    foreach (var old in existing.Values.Where(f => OpenSslAes.IsSqlBackupName(OpenSslAes.GetDecryptedName(f.Name)) && f.Modified < border))
                    {
                        storage.Delete(old.RelativePath);
                        Output(false, "Deleted old copy {0}", old.RelativePath);
                    }
                }
            }
            return SmError.Success;
        }

        private static string Normalize(string relativePath)
        {
            // For example "\\full\\db.bak" becomes "full/db.bak" and null becomes an empty string,
            // so listed paths and local paths compare alike.
            return (relativePath ?? "").Replace('\\', '/').TrimStart('/');
        }

        private static string GetRelativePath(string file, string folder)
        {
            // For example, folder "D:\\Backups\\" and file "D:\\Backups\\Sales\\a.bak" give
            // "Sales\\a.bak". The prefix test is on text only, and a file outside the folder falls
            // back to its bare name.
            string trimmed = folder.TrimEnd('\\', '/');
            if (file.StartsWith(trimmed, StringComparison.OrdinalIgnoreCase))
                return file.Substring(trimmed.Length).TrimStart('\\', '/');
            return Path.GetFileName(file);
        }

        private void Output(bool isError, string format, params object[] args)
        {
            // The text is formatted once, so the logger and the callback get the same finished
            // message.
            string message = string.Format(format, args);
            _log.Info(message);
            _output(message, isError);
        }
    }
}
