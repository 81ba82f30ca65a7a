/*
 * Disconnects Yandex Disk and Google Drive logins and keeps a disconnected login from coming back.
 * Disconnect revokes the tokens the client sent and those stored in the database through the
 * IRevocableStorage made by RemoteStorageFactory, then clears the stored login only if it is still
 * unchanged, and records hashes of the cleared tokens in the per-connection _disconnected sets.
 * ProtectLoginOnSave checks those sets and the database when a client saves settings, so a stale
 * copy of an erased login is replaced by the stored one. RevokeBeforeDelete revokes before
 * deletion unless another connection uses the same account. Disconnect takes the token lock before
 * ClearStored takes the row lock, and _disconnected is only touched under a lock on itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using NLog;
using ScriptManager;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;

/// <summary>Disconnection of the remote storage account: checking, revoking the access token and deleting
/// the stored login while keeping the connection settings.</summary>
internal static class RemoteStorageAccess
{
    /// <summary>
    /// Cap for one connection's hash set: when a set already holds 64 hashes, RememberDisconnected
    /// replaces it with a new empty set instead of growing it, so all older hashes of that
    /// connection are dropped at once.
    /// </summary>
    private const int MAX_DISCONNECTED = 64;

    // Hashes of recently disconnected login tokens, one set per connection: such a login sent back
    // by a client is not saved again.
    private static readonly Dictionary<int, HashSet<string>> _disconnected = new();
    private static readonly Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core);

    /// <summary>True if the connection has a login that SELNOREN can show and disconnect.</summary>
    public static bool IsRevocable(ConnectionInfo connectionInfo)
    {
        // Null-safe; any other connection type gives false, so Disconnect throws for it and
        // RevokeBeforeDelete returns None.
        return connectionInfo != null &&
               (connectionInfo.Connection is YandexDiskConnectionInfo || connectionInfo.Connection is GoogleDriveConnectionInfo);
    }

    /// <summary>Revokes the access token(s) of the connection and deletes the stored login,
    /// keeping the connection settings for re-authorization.</summary>
    /// <param name="localOnly">True — only clear the login in SELNOREN, don't contact the remote storage.</param>
    /// <param name="detail">Response of the token revocation request, for logging.</param>
    public static bool Disconnect(ConnectionInfo connectionInfo, bool localOnly, out RemoteStorageRevokeResult result, out string detail)
    {
        // The out values are assigned before the possible throw below, as C# requires for every
        // exit.
        result = RemoteStorageRevokeResult.None;
        detail = null;
        if (!IsRevocable(connectionInfo))
            throw new ArgumentException("Connection does not support disconnecting");

        // Both revocable types must derive from RemoteStorageConnectionInfo for this cast, since
        // IsRevocable admitted only them.
        RemoteStorageConnectionInfo sentConnection = (RemoteStorageConnectionInfo)connectionInfo.Connection;
        int connectionId = connectionInfo.Id;
        // An id of zero or less means an unsaved connection. Revoking with ownId 0 and
        // newConnection true makes IsTokenShared compare against every stored connection of the
        // same type and also match by account login. Only the client's object is cleared, so no
        // hashes are remembered.
        if (connectionId <= 0)
        {
            // Not saved yet: nothing is stored in the database yet either
            if (!localOnly)
            {
                result = RevokeToken(connectionInfo, 0, true, out detail);
                // Only Failed stops the disconnect and leaves the sent login in place; Skipped,
                // NotRevocable and the rest still clear it locally.
                if (result == RemoteStorageRevokeResult.Failed)
                    return false;
            }
            sentConnection.ClearAuthorization();
            LogDisconnected(connectionInfo.Name, localOnly);
            return true;
        }

        string name = connectionInfo.Name;
        // Held while the stored login is read, revoked and cleared, so these steps form one unit
        // for every other holder of this lock; ClearStored takes the row lock inside it.
        object tokenLock = RemoteStorageLocks.Token(connectionId);
        lock (tokenLock)
        {
            // Null when the row is missing or now holds another storage type; then storedAuth is
            // empty and only the sent tokens are handled.
            ConnectionInfo stored = LoadSameType(connectionId, connectionInfo);
            AuthFields storedAuth = stored != null ? GetAuth(stored.Connection) : new AuthFields();
            AuthFields sentAuth = GetAuth(sentConnection);
            if (stored != null)
                name = stored.Name;

            // Example: stored refresh R1 with access A2, sent R1 with A1: SameLogin matches on R1,
            // so only the stored pair is revoked. Sent R0/A0 against stored R1/A1 shares no token,
            // so both pairs are revoked.
            bool revokeStored = storedAuth.HasTokens && !IsForeignLogin(stored, storedAuth, sentAuth);
            bool revokeSent = sentAuth.HasTokens && (!storedAuth.HasTokens || !storedAuth.SameLogin(sentAuth));
            // tokens differing by a refresh on the remote storage need both to be revoked;
            // the worst result is reported and logged
            if (!localOnly)
            {
                // The stored pair is revoked before the sent one. A Failed result from either
                // returns false before ClearStored, so the database row keeps its login.
                if (revokeStored && !RevokeAndMerge(stored, connectionId, ref result, ref detail))
                    return false;
                if (revokeSent && !RevokeAndMerge(connectionInfo, connectionId, ref result, ref detail))
                    return false;
            }

            // the stored login is cleared only if it hasn't changed meanwhile
            if (revokeStored)
                ClearStored(connectionId, connectionInfo, storedAuth);
        }
        // Settings stay for re-authorization; the whole login is now removed
        sentConnection.ClearAuthorization();
        LogDisconnected(name, localOnly);
        return true;
    }

    /// <summary>Revokes the access token of a connection being deleted: it cannot be used anymore.</summary>
    /// <returns>None when the connection has no login; Skipped — when another connection uses the same account.</returns>
    public static RemoteStorageRevokeResult RevokeBeforeDelete(int connectionId, out string detail)
    {
        // Works from the database row alone; the client's settings play no part.
        detail = null;
        try
        {
            ConnectionInfo connection = DBComponent.DBComponent.Instance.GetConnectionInfo(connectionId);
            // A missing row or a non-revocable type both give None.
            if (!IsRevocable(connection))
                return RemoteStorageRevokeResult.None;

            AuthFields auth = GetAuth(connection.Connection);
            if (!auth.HasTokens)
                return RemoteStorageRevokeResult.None;

            RemoteStorageRevokeResult result;
            // e.g. Google Drive: the whole account is revoked, other connections to this account would lose access
            if (RevokesWholeAccount(connection) && HasOtherConnectionToAccount(connection, auth))
            {
                _log.Info("Connection '{0}' is deleted without revoking access: another connection uses the same account", connection.Name);
                result = RemoteStorageRevokeResult.Skipped;
            }
            else
            {
                // ownId excludes this row from the sharing check, and newConnection false means
                // accounts are matched only when the storage revokes the whole account.
                result = RevokeToken(connection, connectionId, false, out detail);
            }

            // The stored login is cleared only when the token is known to be unusable; Skipped and
            // Failed leave it in the database. An error while clearing is only logged and does not
            // change the returned result.
            if (result == RemoteStorageRevokeResult.Revoked ||
                result == RemoteStorageRevokeResult.AlreadyInvalid ||
                result == RemoteStorageRevokeResult.NotRevocable)
            {
                // The token can't be used anymore: the stored login is removed
                try { ClearStored(connectionId, connection, auth); }
                catch (Exception exClear) { _log.Error("Cannot clear login of connection {0} before deleting: {1}", connectionId, exClear.Message); }
            }
            return result;
        }
        catch (Exception ex)
        {
            // Any exception, database errors included, becomes Failed with its message as detail.
            _log.Error("Revoke before deleting connection {0} failed: {1}", connectionId, ex.Message);
            detail = ex.Message;
            return RemoteStorageRevokeResult.Failed;
        }
    }

    /// <summary>Protects a login saved by the client when the connection settings are updated.</summary>
    /// <remarks>A login erased by disconnecting, missing from the sent settings or waiting for
    /// re-authorization over another login is taken from the database; a token refreshed by the
    /// service meanwhile is kept.</remarks>
    public static void ProtectLoginOnSave(ConnectionInfo connectionInfo)
    {
        // An exception here is only logged; the caller's save is not stopped by it.
        try
        {
            // An unsaved connection has no database row whose login could be protected.
            if (!IsRevocable(connectionInfo) || connectionInfo.Id <= 0)
                return;
            int connectionId = connectionInfo.Id;

            RemoteStorageConnectionInfo sentConnection = (RemoteStorageConnectionInfo)connectionInfo.Connection;
            AuthFields sentAuth = GetAuth(sentConnection);

            ConnectionInfo stored = LoadSameType(connectionId, connectionInfo);
            RemoteStorageConnectionInfo storedConnection = stored != null ? (RemoteStorageConnectionInfo)stored.Connection : null;
            string name = stored != null ? stored.Name : connectionInfo.Name;

            // Login erased by disconnecting: it is not saved back
            if (sentAuth.HasTokens && IsDisconnectedSent(connectionId, sentConnection, sentAuth))
            {
                _log.Info("Connection '{0}': the login erased by disconnecting is not saved back", name);
                // The sent login is replaced by whatever login the database holds now.
                sentConnection.CopyAuthorizationFrom(storedConnection);
                return;
            }

            // Login missing in the sent settings: the login in the database is kept
            if (!sentAuth.HasTokens && storedConnection != null && storedConnection.HasAuthorization)
            {
                _log.Info("Connection '{0}' is saved without login, the login in the database is kept", name);
                sentConnection.CopyAuthorizationFrom(storedConnection);
                return;
            }

            AuthFields storedAuth = storedConnection != null ? GetAuth(storedConnection) : new AuthFields();
            // A login waiting for re-authorization doesn't overwrite another stored login
            if (sentAuth.HasTokens && sentAuth.NeedReauthorize && storedAuth.HasTokens && !storedAuth.SameLogin(sentAuth))
            {
                _log.Info("Connection '{0}': the login to be re-authorized is not saved over another login", name);
                sentConnection.CopyAuthorizationFrom(storedConnection);
                return;
            }

            // Otherwise the sent login is saved, except that a newer Yandex Disk refresh may
            // replace it.
            KeepRefreshedToken(connectionInfo, stored);
        }
        catch (Exception ex)
        {
            _log.Error("Cannot check login of connection being saved: {0}", ex.Message);
        }
    }

    /// <summary>Removes the given tokens from the recently disconnected logins of the connection.</summary>
    public static void ForgetDisconnectedLogin(int connectionId, string accessToken, string refreshToken)
    {
        // Unsaved ids are never recorded, so there is nothing to remove.
        if (connectionId <= 0)
            return;
        lock (_disconnected)
        {
            HashSet<string> hashes;
            // Removing the hashes lets ProtectLoginOnSave accept these tokens again for this
            // connection.
            if (!_disconnected.TryGetValue(connectionId, out hashes))
                return;
            if (!string.IsNullOrEmpty(accessToken))
                hashes.Remove(TokenHash(accessToken));
            if (!string.IsNullOrEmpty(refreshToken))
                hashes.Remove(TokenHash(refreshToken));
        }
    }

    /// <summary>
    /// A null connection or an unsupported type yields null tokens, since AuthFields starts with
    /// null fields.
    /// </summary>
    public static void GetTokens(ConnectionInfo connectionInfo, out string accessToken, out string refreshToken)
    {
        AuthFields auth = connectionInfo != null ? GetAuth(connectionInfo.Connection) : new AuthFields();
        accessToken = auth.AccessToken;
        refreshToken = auth.RefreshToken;
    }

    private static bool IsDisconnectedSent(int connectionId, RemoteStorageConnectionInfo sent, AuthFields sentAuth)
    {
        // Also true when YandexDiskStorage.IsContinuationDisconnected reports the sent Yandex Disk
        // refresh token for this connection.
        return IsDisconnectedLogin(connectionId, sentAuth.RefreshToken, sentAuth.AccessToken) ||
               (sent is YandexDiskConnectionInfo && YandexDiskStorage.IsContinuationDisconnected(connectionId, sentAuth.RefreshToken));
    }

    // A Yandex Disk token refreshed by the service meanwhile replaces the older one sent by the client
    private static void KeepRefreshedToken(ConnectionInfo connectionInfo, ConnectionInfo fresh)
    {
        // Only Yandex Disk connections whose client sent a refresh token are considered.
        YandexDiskConnectionInfo sent = connectionInfo.Connection as YandexDiskConnectionInfo;
        if (sent == null || string.IsNullOrEmpty(sent.RefreshToken))
            return;

        // LoadSameType already ensured the stored row has the same type, so this cast holds.
        YandexDiskConnectionInfo freshConnection = fresh != null ? (YandexDiskConnectionInfo)fresh.Connection : null;
        // Example: the client sent R1, the database holds R2 and IsRefreshedFrom confirms R2 came
        // from R1, so R2, its access token, expiry and re-authorization flag replace the sent
        // ones. If the database still holds R1, nothing changes.
        if (freshConnection == null || string.IsNullOrEmpty(freshConnection.RefreshToken) ||
            freshConnection.RefreshToken == sent.RefreshToken ||
            !YandexDiskStorage.IsRefreshedFrom(connectionInfo.Id, sent.RefreshToken, freshConnection.RefreshToken))
            return;

        sent.AccessToken = freshConnection.AccessToken;
        sent.RefreshToken = freshConnection.RefreshToken;
        sent.TokenExpires = freshConnection.TokenExpires;
        sent.NeedReauthorize = freshConnection.NeedReauthorize;
        _log.Info("Connection '{0}': the token refreshed by the service is kept", fresh.Name);
    }

    public static bool IsDisconnectedLogin(int connectionId, string refreshToken, string accessToken)
    {
        // Either token's hash in the connection's set is enough; empty tokens are never hashed or
        // matched.
        return (!string.IsNullOrEmpty(refreshToken) && IsDisconnectedHash(connectionId, TokenHash(refreshToken))) ||
               (!string.IsNullOrEmpty(accessToken) && IsDisconnectedHash(connectionId, TokenHash(accessToken)));
    }

    public static bool IsDisconnectedHash(int connectionId, string hash)
    {
        // The dictionary and its sets are shared across threads and are not thread-safe, so every
        // read and write locks _disconnected.
        lock (_disconnected)
        {
            HashSet<string> hashes;
            return _disconnected.TryGetValue(connectionId, out hashes) && hashes.Contains(hash);
        }
    }

    public static string TokenHash(string token)
    {
        using (SHA256Cng sha = new SHA256Cng())
        {
            // The SHA-256 of the UTF-8 bytes is formatted as 32 hyphen-separated uppercase hex
            // pairs, 95 characters, so only hashes of tokens are kept in memory. Callers pass only
            // non-empty tokens.
            return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(token)));
        }
    }

    /// <summary>Short text of a revocation response: status, OAuth error and its description.</summary>
    public static string FormatRevokeDetail(int statusCode, string error, string description)
    {
        // Example: status 400, error invalid_token, description "Token is invalid" gives "HTTP 400
        // invalid_token: Token is invalid"; the error is cut to 100 characters and the description
        // to 200.
        StringBuilder sb = new StringBuilder("HTTP ");
        sb.Append(statusCode.ToString(CultureInfo.InvariantCulture));
        if (!string.IsNullOrEmpty(error))
            sb.Append(' ').Append(Truncate(error, 100));
        if (!string.IsNullOrEmpty(description))
            sb.Append(": ").Append(Truncate(description, 200));
        return sb.ToString();
    }

    private static RemoteStorageRevokeResult RevokeToken(ConnectionInfo info, int ownId, bool newConnection, out string detail)
    {
        detail = null;
        // The storage object is created only for this call and disposed when it returns.
        using (IRemoteStorage storage = RemoteStorageFactory.Create(info))
        {
            IRevocableStorage revocable = storage as IRevocableStorage;
            if (revocable == null)
                return RemoteStorageRevokeResult.None;

            // Accounts are matched for a new connection or when revoking would cancel the whole
            // account; Skipped means the remote service was not contacted.
            if (IsTokenShared(info, ownId, newConnection || revocable.RevokesWholeAccount))
            {
                _log.Info("Connection '{0}': access was not revoked, the same token or account is used by another connection", info.Name);
                return RemoteStorageRevokeResult.Skipped;
            }

            RemoteStorageRevokeResult result = revocable.Revoke(out detail);
            LogResult(info.Name, result, detail);
            return result;
        }
    }

    private static bool RevokeAndMerge(ConnectionInfo info, int ownId, ref RemoteStorageRevokeResult result, ref string detail)
    {
        string revokeDetail;
        RemoteStorageRevokeResult revokeResult = RevokeToken(info, ownId, false, out revokeDetail);
        // Ties go to the later result. Example: stored Revoked (2) then sent AlreadyInvalid (1)
        // keeps Revoked with its detail; stored Revoked then sent Skipped (3) reports Skipped.
        if (Weight(revokeResult) >= Weight(result))
        {
            result = revokeResult;
            detail = revokeDetail;
        }
        // False only when this call failed, whatever result was merged earlier.
        return revokeResult != RemoteStorageRevokeResult.Failed;
    }

    private static int Weight(RemoteStorageRevokeResult result)
    {
        // Ranks results for RevokeAndMerge, from Failed (5) down to AlreadyInvalid (1); None and
        // any other value rank 0.
        switch (result)
        {
            case RemoteStorageRevokeResult.Failed:
                return 5;
            case RemoteStorageRevokeResult.NotRevocable:
                return 4;
            case RemoteStorageRevokeResult.Skipped:
                return 3;
            case RemoteStorageRevokeResult.Revoked:
                return 2;
            case RemoteStorageRevokeResult.AlreadyInvalid:
                return 1;
            default:
                return 0;
        }
    }

    private static bool RevokesWholeAccount(ConnectionInfo info)
    {
        // A storage object is built only to read this flag and is disposed at once.
        using (IRemoteStorage storage = RemoteStorageFactory.Create(info))
        {
            IRevocableStorage revocable = storage as IRevocableStorage;
            return revocable != null && revocable.RevokesWholeAccount;
        }
    }

    // The stored login belongs to another account than the sent one and revoking it would revoke that whole account
    private static bool IsForeignLogin(ConnectionInfo stored, AuthFields storedAuth, AuthFields sentAuth)
    {
        // All conditions must hold: tokens differ, the stored login is not awaiting
        // re-authorization, both account logins are known and differ ignoring case, and the
        // storage revokes whole accounts. An unknown login on either side gives false, so the
        // stored pair is revoked.
        return sentAuth.HasTokens && !storedAuth.NeedReauthorize && !storedAuth.SameLogin(sentAuth) &&
               !string.IsNullOrEmpty(storedAuth.Login) && !string.IsNullOrEmpty(sentAuth.Login) &&
               !string.Equals(storedAuth.Login, sentAuth.Login, StringComparison.OrdinalIgnoreCase) &&
               RevokesWholeAccount(stored);
    }

    private static void LogDisconnected(string name, bool localOnly)
    {
        _log.Info("Connection '{0}' disconnected{1}", name, localOnly ? " in SELNOREN only, access was not revoked" : "");
    }

    private static void LogResult(string name, RemoteStorageRevokeResult result, string detail)
    {
        string suffix = string.IsNullOrEmpty(detail) ? "" : " (" + detail + ")";
        if (result == RemoteStorageRevokeResult.Failed)
        {
            _log.Warn("Connection '{0}': access was not revoked{1}", name, suffix);
            return;
        }
        _log.Info("Connection '{0}': access revoke result {1}{2}", name, result, suffix);
    }

    private static ConnectionInfo LoadSameType(int connectionId, ConnectionInfo sample)
    {
        ConnectionInfo stored = DBComponent.DBComponent.Instance.GetConnectionInfo(connectionId);
        // A row of another storage type counts as absent, so its login is never compared or
        // cleared.
        if (stored == null || stored.Connection == null || sample.Connection == null ||
            stored.Connection.GetType() != sample.Connection.GetType())
            return null;
        return stored;
    }

    private static void ClearStored(int connectionId, ConnectionInfo sample, AuthFields expected)
    {
        // The row is reloaded under its lock and cleared only if both tokens still equal the
        // expected ones; a login refreshed or replaced meanwhile stays. The cleared tokens are
        // remembered after the database update.
        lock (RemoteStorageLocks.Row(connectionId))
        {
            ConnectionInfo stored = LoadSameType(connectionId, sample);
            if (stored == null)
                return;

            AuthFields storedAuth = GetAuth(stored.Connection);
            if (!storedAuth.SameTokens(expected))
            {
                _log.Info("Login of connection '{0}' was changed meanwhile, it is not cleared", stored.Name);
                return;
            }

            ((RemoteStorageConnectionInfo)stored.Connection).ClearAuthorization();
            DBComponent.DBComponent.Instance.UpdateConnectionInfo(stored);
            RememberDisconnected(connectionId, storedAuth);
        }
    }

    private static bool HasOtherConnectionToAccount(ConnectionInfo stored, AuthFields auth)
    {
        List<ConnectionInfo> connections = DBComponent.DBComponent.Instance.GetConnectionsList();
        if (connections == null)
            return false;

        foreach (ConnectionInfo other in connections)
        {
            // Only other rows of the same storage type are compared.
            if (other == null || other.Id == stored.Id || other.Connection == null ||
                other.Connection.GetType() != stored.Connection.GetType())
                continue;
            AuthFields otherAuth = GetAuth(other.Connection);
            // SameAccount treats an unknown login as a match, so another connection with tokens
            // but no recorded login counts as sharing the account.
            if (otherAuth.HasTokens && SameAccount(auth.Login, otherAuth.Login))
                return true;
        }
        return false;
    }

    private static bool IsTokenShared(ConnectionInfo info, int ownId, bool matchAccount)
    {
        AuthFields auth = GetAuth(info.Connection);
        if (!auth.HasTokens)
            return false;

        List<ConnectionInfo> connections = DBComponent.DBComponent.Instance.GetConnectionsList();
        if (connections == null)
            return false;

        foreach (ConnectionInfo other in connections)
        {
            if (other == null || other.Connection == null)
                continue;
            // With ownId 0 for an unsaved connection no row is skipped.
            if (ownId > 0 && other.Id == ownId)
                continue;
            if (other.Connection.GetType() != info.Connection.GetType())
                continue;
            AuthFields otherAuth = GetAuth(other.Connection);
            if (!otherAuth.HasTokens)
                continue;
            // A shared non-empty token always counts; the account login counts only when
            // matchAccount is set.
            if (auth.SameLogin(otherAuth) || (matchAccount && SameAccount(auth.Login, otherAuth.Login)))
                return true;
        }
        return false;
    }

    // An unknown login is treated as the same account
    private static bool SameAccount(string login, string otherLogin)
    {
        // Empty or null login on either side gives true.
        return string.IsNullOrEmpty(login) || string.IsNullOrEmpty(otherLogin) ||
               string.Equals(login, otherLogin, StringComparison.OrdinalIgnoreCase);
    }

    private static void RememberDisconnected(int connectionId, AuthFields auth)
    {
        lock (_disconnected)
        {
            HashSet<string> hashes;
            // A missing set or one already at MAX_DISCONNECTED is replaced by a new empty set
            // before adding.
            if (!_disconnected.TryGetValue(connectionId, out hashes) || hashes.Count >= MAX_DISCONNECTED)
            {
                hashes = new HashSet<string>(StringComparer.Ordinal);
                _disconnected[connectionId] = hashes;
            }
            if (!string.IsNullOrEmpty(auth.AccessToken))
                hashes.Add(TokenHash(auth.AccessToken));
            if (!string.IsNullOrEmpty(auth.RefreshToken))
                hashes.Add(TokenHash(auth.RefreshToken));
        }
    }

    /// <summary>
    /// Google Drive is checked first, then Yandex Disk; any other type, or null, gives empty fields
    /// with HasTokens false.
    /// </summary>
    private static AuthFields GetAuth(BaseConnectionInfo connection)
    {
        AuthFields auth = new AuthFields();
        GoogleDriveConnectionInfo googleDrive = connection as GoogleDriveConnectionInfo;
        if (googleDrive != null)
        {
            auth.AccessToken = googleDrive.AccessToken;
            auth.RefreshToken = googleDrive.RefreshToken;
            auth.Login = googleDrive.Login;
            auth.NeedReauthorize = googleDrive.NeedReauthorize;
            return auth;
        }
        YandexDiskConnectionInfo yandexDisk = connection as YandexDiskConnectionInfo;
        if (yandexDisk != null)
        {
            auth.AccessToken = yandexDisk.AccessToken;
            auth.RefreshToken = yandexDisk.RefreshToken;
            auth.Login = yandexDisk.Login;
            auth.NeedReauthorize = yandexDisk.NeedReauthorize;
        }
        return auth;
    }

    private static string Truncate(string s, int max)
    {
        // Callers pass only non-empty strings here.
        if (s.Length <= max)
            return s;
        return s.Substring(0, max);
    }

    /// <summary>Login fields common to the remote storage connections.</summary>
    private sealed class AuthFields
    {
        public string AccessToken;
        public string RefreshToken;
        public string Login;
        public bool NeedReauthorize;

        public bool HasTokens
        {
            // One non-empty token of the two is enough.
            get { return !string.IsNullOrEmpty(AccessToken) || !string.IsNullOrEmpty(RefreshToken); }
        }

        /// <summary>True if either token is the same non-empty one.</summary>
        public bool SameLogin(AuthFields other)
        {
            // A single matching non-empty token suffices; two empty tokens never match.
            return EqualNonEmpty(RefreshToken, other.RefreshToken) || EqualNonEmpty(AccessToken, other.AccessToken);
        }

        /// <summary>True if both tokens are equal, a missing token equals an empty one.</summary>
        public bool SameTokens(AuthFields other)
        {
            // Null and empty count as equal, so (A1, null) and (A1, "") are the same tokens.
            return (AccessToken ?? "") == (other.AccessToken ?? "") &&
                   (RefreshToken ?? "") == (other.RefreshToken ?? "");
        }

        private static bool EqualNonEmpty(string a, string b)
        {
            return !string.IsNullOrEmpty(a) && a == b;
        }
    }
}
