using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace SelnorenConfig.Configurators
{
	/// <summary>
	/// ConfigurationMode.SelnorenUiAndNotifyAgentOnly: points the client endpoints in &lt;exe&gt;.config of the GUI
	/// or the notification agent (beside this tool) at the port of the service's base address, and adds the
	/// current user to the service's local group, which the service admits.
	/// </summary>
	internal static class SelnorenUiAndNotifyAgentConfigurator
	{
		private const string SERVICE_CONFIG_FILE_NAME = "ScriptManagerServer.exe.config";
		private const string SERVICE_GROUP = "DorvaFenGroup";
		private const string PRODUCT_KEY = @"SOFTWARE\Privador\Selnoren";
		private const string INSTALL_PATH_VALUE = "InstallPath";

		/// <summary>
		/// Both steps always run; true when both succeeded.
		/// </summary>
		public static bool Configure(string exeName)
		{
			bool portWritten = WriteServicePort(exeName);
			bool userAdded = AddCurrentUserToServiceGroup();
			return portWritten && userAdded;
		}

		private static bool WriteServicePort(string exeName)
		{
			try
			{
				int port = GetServicePort();
				string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName + ".config");
				SelnorenConfigLog.Log("Write port {0} into '{1}'", port, configPath);

				XmlDocument config = new XmlDocument { PreserveWhitespace = true };
				config.Load(configPath);
				XmlNodeList endpoints = config.SelectNodes("/configuration/system.serviceModel/client/endpoint[@address]");
				if (endpoints.Count == 0)
				{
					SelnorenConfigLog.Log("ERROR: No client endpoint in '{0}'", configPath);
					return false;
				}
				foreach (XmlElement endpoint in endpoints)
				{
					UriBuilder address = new UriBuilder(endpoint.GetAttribute("address")) { Port = port };
					endpoint.SetAttribute("address", address.Uri.ToString());
					SelnorenConfigLog.Log("Endpoint '{0}': {1}", endpoint.GetAttribute("contract"), address.Uri);
				}
				config.Save(configPath);
				SelnorenConfigLog.Log("'{0}' saved", configPath);
				return true;
			}
			catch (Exception ex)
			{
				SelnorenConfigLog.Log("{0}", ex);
				return false;
			}
		}

		/// <summary>
		/// The port of the net.tcp base address in the service's config, beside this tool or else in the
		/// install folder.
		/// </summary>
		private static int GetServicePort()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SERVICE_CONFIG_FILE_NAME);
			if (!File.Exists(path))
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey(PRODUCT_KEY, false);
				string installPath = key != null ? key.GetValue(INSTALL_PATH_VALUE) as string : null;
				if (installPath != null)
				{
					path = Path.Combine(installPath, SERVICE_CONFIG_FILE_NAME);
				}
			}
			SelnorenConfigLog.Log("Read the service's address from '{0}'", path);

			XmlDocument config = new XmlDocument();
			config.Load(path);
			XmlNode baseAddress = config.SelectSingleNode(
				"/configuration/system.serviceModel/services/service/host/baseAddresses/add/@baseAddress[starts-with(., 'net.tcp:')]");
			if (baseAddress == null)
			{
				throw new InvalidOperationException("No net.tcp baseAddress in '" + path + "'");
			}
			SelnorenConfigLog.Log("Service address: {0}", baseAddress.Value);
			return new Uri(baseAddress.Value).Port;
		}

		private static bool AddCurrentUserToServiceGroup()
		{
			string user = Environment.UserDomainName + "\\" + Environment.UserName;
			try
			{
				// WindowsUserManager loads System.DirectoryServices.AccountManagement when it is called, so
				// where that is missing only this step fails.
				return WindowsUserManager.AddUserToGroup(user, SERVICE_GROUP) == 0;
			}
			catch (Exception ex)
			{
				SelnorenConfigLog.Log("{0}", ex);
				return false;
			}
		}
	}
}
