using System;
using System.Collections.Generic;
using System.Security.Principal;

using NLog;


using ScriptManagerServer.Core;
using ScriptManagerServer.Core.Types;
using System.ServiceModel;
using Quartz;


namespace ScriptManagerServer
{

  /// <summary>
  /// Allows access to members of the DorvaFenGroup local group and
  /// blocks any others. Requests to the /notify endpoints are always allowed.
  /// </summary>
  class MyServiceAuthorizationManager : ServiceAuthorizationManager
  {
    protected override bool CheckAccessCore(OperationContext operationContext)
    {
      try
      {
        var endpointDispatcher = operationContext.EndpointDispatcher;
        // Endpoints whose path ends in /notify skip the identity check entirely, whatever the
        // caller.
        if (endpointDispatcher != null && endpointDispatcher.EndpointAddress != null &&
            endpointDispatcher.EndpointAddress.Uri.LocalPath.EndsWith("/notify"))
          return true;

        string action = OperationContext.Current.IncomingMessageHeaders.Action;

        ServiceSecurityContext securityContext = operationContext.ServiceSecurityContext;
        WindowsIdentity identity = securityContext.WindowsIdentity;
        WindowsPrincipal windowsPrincipal = new WindowsPrincipal(identity);
        // The token check only sees groups that were present at logon. Membership added later is
        // caught by the SAM query below.
        if (windowsPrincipal.IsInRole(@"DorvaFenGroup"))
          return true;

        return DorvaFenGroupMembership.IsMember(identity);
      }
      catch (Exception)
      {
        // Any failure, such as a missing Windows identity, denies access.
        return false;
      }
    }
  }

  /// <summary>
  /// Reports whether a Windows identity is a member of the DorvaFenGroup
  /// local group, querying the local group memberships of the user directly
  /// and caching positive results for a short time.
  /// </summary>
  internal static class DorvaFenGroupMembership
  {
    /// <summary>Local group that gates client access.</summary>
    public const string GROUP_NAME = "DorvaFenGroup";

    // Result codes of NetUserGetLocalGroups.
    private const int NERR_Success = 0;
    /// <summary>
    /// Returned for a name the local SAM does not know, which commonly happens with
    /// domain-qualified names.
    /// </summary>
    private const int NERR_UserNotFound = 2221;

    // NetUserGetLocalGroups flags: LG_INCLUDE_INDIRECT also returns local groups
    // the user belongs to indirectly. MAX_PREFERRED_LENGTH has the API allocate
    // its own result buffer.
    private const int LG_INCLUDE_INDIRECT = 0x00000001;
    private const int MAX_PREFERRED_LENGTH = -1;

    /// <summary>
    /// How long a successful membership result stays in the in-process cache.
    /// Only positive results are cached.
    /// </summary>
    private static readonly TimeSpan CACHE_TTL = TimeSpan.FromMinutes(5);

    /// <summary>user|group -> cache expiry (UTC).</summary>
    private static readonly Dictionary<string, DateTime> _cache = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);

    private static readonly Logger _log = ScriptManager.Helpers.Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);

    [System.Runtime.InteropServices.DllImport("netapi32.dll", EntryPoint = "NetUserGetLocalGroups", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern int NetUserGetLocalGroups(
      string serverName,
      string userName,
      int level,
      int flags,
      out IntPtr buffer,
      int prefMaxLen,
      out int entriesRead,
      out int totalEntries);

    [System.Runtime.InteropServices.DllImport("netapi32.dll", EntryPoint = "NetApiBufferFree")]
    private static extern int NetApiBufferFree(IntPtr buffer);

    /// <summary>
    /// True when the identity is a member of DorvaFenGroup.
    /// </summary>
    public static bool IsMember(WindowsIdentity identity)
    {
      return IsMember(identity, GROUP_NAME);
    }

    /// <summary>
    /// True when the identity is a member of the named local group, directly
    /// or indirectly. A cached positive result is used while it is valid.
    /// </summary>
    public static bool IsMember(WindowsIdentity identity, string groupName)
    {
      // Anonymous or unnamed identities are never members.
      if (identity == null || identity.IsAnonymous || string.IsNullOrEmpty(identity.Name))
      {
        return false;
      }
      // Keyed by SID where there is one, so a renamed account keeps its entry. Example:
      // "S-1-5-21-...|DorvaFenGroup".
      string key = (identity.User != null ? identity.User.Value : identity.Name) + "|" + groupName;

      lock (_cache)
      {
        DateTime cachedUntil;
        // Expired entries are never removed; they are only overwritten by a later positive result.
        if (_cache.TryGetValue(key, out cachedUntil) && cachedUntil > DateTime.UtcNow)
        {
          return true;
        }
      }

      bool result = IsMemberBySam(identity.Name, groupName);

      // Denials are not cached, so a user added to the group is admitted on the next request.
      if (result)
      {
        lock (_cache)
        {
          _cache[key] = DateTime.UtcNow.Add(CACHE_TTL);
        }
      }
      return result;
    }

    /// <summary>
    /// Checks membership with NetUserGetLocalGroups, first for direct
    /// membership, then including indirect membership.
    /// </summary>
    internal static bool IsMemberBySam(string userName, string groupName)
    {
      bool found;

      // The direct query comes first; its failure is logged and the indirect query still runs.
      if (TryQuery(userName, groupName, 0, out found))
      {
        if (found)
        {
          _log.Info("User '{0}' is a direct member of '{1}' by SAM (not in the access token yet)", userName, groupName);
          return true;
        }
      }
      if (TryQuery(userName, groupName, LG_INCLUDE_INDIRECT, out found))
      {
        if (found)
        {
          _log.Info("User '{0}' is an indirect member of '{1}' by SAM (not in the access token yet)", userName, groupName);
          return true;
        }
      }

      return false;
    }

    private static bool TryQuery(string userName, string groupName, int flags, out bool found)
    {
      found = false;
      IntPtr buffer = IntPtr.Zero;
      try
      {
        int entriesRead, totalEntries;
        int rc = NetUserGetLocalGroups(null, userName, 0, flags, out buffer, MAX_PREFERRED_LENGTH, out entriesRead, out totalEntries);
        if (rc == NERR_UserNotFound && userName.IndexOf('\\') >= 0 &&
            string.Equals(userName.Substring(0, userName.IndexOf('\\')), Environment.MachineName, StringComparison.OrdinalIgnoreCase))
        {
          // SAM account names are unqualified; retry with the bare name.
          if (buffer != IntPtr.Zero)
          {
            NetApiBufferFree(buffer);
            buffer = IntPtr.Zero;
          }
          string bare = userName.Substring(userName.IndexOf('\\') + 1);
          rc = NetUserGetLocalGroups(null, bare, 0, flags, out buffer, MAX_PREFERRED_LENGTH, out entriesRead, out totalEntries);
        }

        if (rc != NERR_Success)
        {
          _log.Warn("NetUserGetLocalGroups('{0}', flags {1}) failed: {2}", userName, flags, rc);
          return false;
        }

        for (int i = 0; i < entriesRead; i++)
        {
          // At level 0 the buffer holds an array of pointers to group-name strings, each entry
          // being IntPtr.Size bytes.
          IntPtr entryPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(buffer, i * IntPtr.Size);
          string name = System.Runtime.InteropServices.Marshal.PtrToStringUni(entryPtr);
          if (string.Equals(name, groupName, StringComparison.OrdinalIgnoreCase))
          {
            found = true;
            break;
          }
        }
        // True means the query succeeded; whether the group was found is reported through found.
        return true;
      }
      catch (Exception ex)
      {
        _log.Warn("NetUserGetLocalGroups('{0}', flags {1}) threw: {2}", userName, flags, ex.Message);
        return false;
      }
      finally
      {
        if (buffer != IntPtr.Zero)
        {
          // The buffer is allocated by the API and has to be freed with NetApiBufferFree on every
          // path.
          NetApiBufferFree(buffer);
        }
      }
    }
  }
}
