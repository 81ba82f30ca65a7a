using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Where the folder of a file infobase lies: on this machine (a local folder, or a share of
	/// this machine taken back to its folder) or elsewhere, and why.
	/// </summary>
	internal class OneCFileLocation
	{
		/// <summary>Shares of the server service: a multi-string value per share with a line "Path=folder".</summary>
		private const string SHARES_KEY = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Shares";

		/// <summary>The folder is on this machine: its files can be closed and its users' processes killed.</summary>
		public bool IsLocal { get; private set; }

		/// <summary>The folder as a path of this machine; null when it is not local.</summary>
		public string LocalPath { get; private set; }

		/// <summary>Why the folder is not local.</summary>
		public string Reason { get; private set; }

		/// <summary>The folder for messages: the local path, with the share it was given as.</summary>
		public string Display { get; private set; }

		public static OneCFileLocation Resolve(string folder)
		{
			var location = new OneCFileLocation { Display = folder };
			string path = (folder ?? string.Empty).Trim();
			if (path.Length == 0)
			{
				location.Reason = "каталог базы не задан";
				return location;
			}
			if (path.StartsWith(@"\\") || path.StartsWith("//"))
				return ResolveShare(location, path);
			string full = Path.GetFullPath(path);
			try
			{
				string root = Path.GetPathRoot(full);
				if (new DriveInfo(root).DriveType == DriveType.Network)
				{
					location.Reason = string.Format("каталог базы на сетевом диске {0}", root);
					return location;
				}
			}
			catch (Exception)
			{
			}
			location.IsLocal = true;
			location.LocalPath = full;
			location.Display = full;
			return location;
		}

		private static OneCFileLocation ResolveShare(OneCFileLocation location, string path)
		{
			string[] parts = path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 2)
			{
				location.Reason = string.Format("в пути {0} нет имени общего ресурса", path);
				return location;
			}
			if (!IsThisMachine(parts[0]))
			{
				location.Reason = string.Format("каталог базы на другой машине ({0})", parts[0]);
				return location;
			}
			string shareFolder = GetShareFolder(parts[1]);
			if (shareFolder == null)
			{
				location.Reason = string.Format("общий ресурс {0} этой машины не удалось сопоставить с её папкой", parts[1]);
				return location;
			}
			location.IsLocal = true;
			location.LocalPath = string.Join(@"\", new[] { shareFolder.TrimEnd('\\') }.Concat(parts.Skip(2)));
			location.Display = string.Format("{0} ({1})", location.LocalPath, path);
			return location;
		}

		/// <summary>
		/// A name is compared with this machine's names, an address with its interfaces' addresses;
		/// nothing is asked of DNS.
		/// </summary>
		private static bool IsThisMachine(string host)
		{
			IPAddress address;
			if (IPAddress.TryParse(host, out address))
			{
				return IPAddress.IsLoopback(address) || NetworkInterface.GetAllNetworkInterfaces()
					.Any(n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.Equals(address)));
			}
			string name = host.Split('.')[0];
			return string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
		}

		private static string GetShareFolder(string share)
		{
			// Administrative shares C$, D$ ... are the roots of the drives.
			if (share.Length == 2 && share[1] == '$' && char.IsLetter(share[0]))
				return share[0] + @":\";
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SHARES_KEY))
				{
					string[] lines = key == null ? null : key.GetValue(share) as string[];
					string line = lines == null ? null
						: lines.FirstOrDefault(l => l.StartsWith("Path=", StringComparison.OrdinalIgnoreCase));
					return line == null ? null : line.Substring("Path=".Length);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
