namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	using Microsoft.Win32.SafeHandles;

	using ScriptManager.Helpers;

	using ScriptManagerServer.Core.DBComponent;
	using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;
	using ScriptManagerServer.Core.Types;
	using ScriptManagerServer.Core.Types.Connections;

	/// <summary>
	/// Maps copy destinations to connection types and localized destination kind names
	/// </summary>
	internal static class BackupCopyKinds
	{
		/// <summary>
		/// Is connection type the one the destination kind accepts
		/// </summary>
		public static bool Matches(BackupCopyKind kind, ConnectionType connectionType)
		{
			switch (kind)
			{
				case BackupCopyKind.Folder:
					return connectionType == ConnectionType.Folder;
				case BackupCopyKind.YandexDisk:
					return connectionType == ConnectionType.YandexDisk;
				case BackupCopyKind.Ftp:
					// Ftp kind accepts both FTP and SFTP connections.
					return connectionType == ConnectionType.Ftp || connectionType == ConnectionType.Sftp;
				case BackupCopyKind.GoogleDrive:
					return connectionType == ConnectionType.GoogleDrive;
				default:
					return false;
			}
		}

		/// <summary>
		/// Localized destination kind name (lang keys, with a built in fallback)
		/// </summary>
		public static string GetLocalizedName(BackupCopyKind kind)
		{
			string key;
			string fallback;
			switch (kind)
			{
				case BackupCopyKind.YandexDisk:
					key = "COPY_KIND_YANDEX";
					fallback = "Яндекс Диск";
					break;
				case BackupCopyKind.Ftp:
					key = "COPY_KIND_FTP";
					fallback = "FTP/SFTP";
					break;
				case BackupCopyKind.GoogleDrive:
					key = "COPY_KIND_GDRIVE";
					fallback = "Google Диск";
					break;
				default:
					key = "COPY_KIND_FOLDER";
					fallback = "локальная или сетевая папка";
					break;
			}

			var name = HelpersFunc.GetString(key);
			// Fallback is used when the lookup returns empty or echoes the key back.
			return string.IsNullOrEmpty(name) || name == key ? fallback : name;
		}
	}

	/// <summary>
	/// Temporary network share connection
	/// </summary>
	internal class NetworkShareConnection : System.IDisposable
	{
		private const int NO_ERROR = 0;

		private const int RESOURCETYPE_DISK = 1;

		private readonly string _remoteName;

		private bool _connected;

		/// <summary>
		/// Mirrors the native NETRESOURCE structure field for field: the declaration order drives the marshalling
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct NetResource
		{
			public int Scope;

			public int Type;

			public int DisplayType;

			public int Usage;

			public string LocalName;

			public string RemoteName;

			public string Comment;

			public string Provider;
		}

		[DllImport("mpr.dll", CharSet = CharSet.Unicode)]
		private static extern int WNetAddConnection2(ref NetResource netResource, string password, string username, int flags);

		[DllImport("mpr.dll", CharSet = CharSet.Unicode)]
		private static extern int WNetCancelConnection2(string name, int flags, bool force);

		public NetworkShareConnection(string remoteName, string user, string password)
		{
			this._remoteName = remoteName;
			var resource = new NetResource
							{
								Scope = 0,
								Type = RESOURCETYPE_DISK,
								DisplayType = 0,
								Usage = 0,
								RemoteName = remoteName
							};

			// Flags 0: the connection is not remembered in the user profile.
			var result = WNetAddConnection2(ref resource, password, user, 0);
			if (result != NO_ERROR)
			{
				// Throws before _connected is set, so Dispose does not try to cancel a failed
				// connection.
				throw new Win32Exception(result);
			}

			this._connected = true;
		}

		/// <summary>
		/// Returns the "\\server\share" root of a UNC path, or null for a non UNC path
		/// </summary>
		public static string GetShareRoot(string uncPath)
		{
			if (string.IsNullOrEmpty(uncPath) || !uncPath.StartsWith(@"\\"))
			{
				return null;
			}

			// Example: "\\srv\share\dir\f.bak" gives "\\srv\share"; "\\srv" alone gives null.
			var parts = uncPath.Substring(2).Split(new[] { '\\' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 2)
			{
				return null;
			}

			return @"\\" + parts[0] + @"\" + parts[1];
		}

		public void Dispose()
		{
			if (this._connected)
			{
				this._connected = false;
				// Flag cleared first so a repeated Dispose cancels only once; force drops the
				// connection even with files open.
				WNetCancelConnection2(this._remoteName, 0, true);
			}
		}
	}

	/// <summary>
	/// Runs local code under another account credentials so direct share access (without WNetAddConnection2) resolves to that account
	/// </summary>
	internal sealed class ShareImpersonation : System.IDisposable
	{
		private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;

		private const int LOGON32_PROVIDER_WINNT50 = 3;

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern bool LogonUser(string user, string domain, string password, int logonType, int logonProvider, out System.IntPtr token);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(System.IntPtr handle);

		private System.Security.Principal.WindowsImpersonationContext _context;

		private System.IntPtr _token;

		public ShareImpersonation(string user, string password)
		{
			string domain, account;
			SplitUser(user, out domain, out account);

			// NEW_CREDENTIALS logon: the impersonated token is "outbound", so the new credentials are used only for the connections this code makes, while the local process identity gets used for everything else
			if (!LogonUser(account, domain, password ?? "", LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out this._token))
			{
				// Throws with no token or context set, so nothing is left to undo.
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}

			this._context = System.Security.Principal.WindowsIdentity.Impersonate(this._token);
		}

		/// <summary>
		/// Splits DOMAIN\user into domain and account, keeping UPN and "user" as is
		/// </summary>
		private static void SplitUser(string user, out string domain, out string account)
		{
			user = (user ?? "").Trim();
			int i = user.IndexOf('\\');
			if (i > 0)
			{
				domain = user.Substring(0, i);
				account = user.Substring(i + 1);
			}
			else if (user.IndexOf('@') > 0)
			{
				domain = null;
				account = user;
			}
			else
			{
				domain = ".";
				account = user;
			}
		}

		public void Dispose()
		{
			// Impersonation is undone before the token is closed; this order matters.
			if (this._context != null)
			{
				this._context.Undo();
				this._context = null;
			}

			if (this._token != System.IntPtr.Zero)
			{
				CloseHandle(this._token);
				this._token = System.IntPtr.Zero;
			}
		}
	}
}
