using System;
using SelnorenConfig.Configurators;

namespace SelnorenConfig
{
	/// <summary>
	/// Entry point. The GUI and the notification agent start "SelnorenConfig.exe /log /portcfg=ua_&lt;their exe
	/// file name&gt;" when they cannot reach the service. Exit code 0: done, 1: a step failed (see the log),
	/// 2: missing or malformed /portcfg.
	/// </summary>
	internal static class Program
	{
		private const string LOG_SWITCH = "/log";
		private const string PORTCFG_SWITCH = "/portcfg";
		private const string UI_AND_AGENT_PREFIX = "ua_";

		private static int Main(string[] args)
		{
			string portCfg = null;
			foreach (string arg in args)
			{
				if (arg.Equals(LOG_SWITCH, StringComparison.OrdinalIgnoreCase))
				{
					SelnorenConfigLog.Start();
				}
				else if (arg.StartsWith(PORTCFG_SWITCH, StringComparison.OrdinalIgnoreCase))
				{
					portCfg = arg;
				}
			}
			SelnorenConfigLog.Log("Command line: {0}", string.Join(" ", args));

			// "/portcfg=ua_<exe file name>"
			ConfigurationMode mode = ConfigurationMode.None;
			string exeName = null;
			string prefix = PORTCFG_SWITCH + "=" + UI_AND_AGENT_PREFIX;
			if (portCfg != null && portCfg.Length > prefix.Length &&
			    portCfg.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
			{
				mode = ConfigurationMode.SelnorenUiAndNotifyAgentOnly;
				exeName = portCfg.Substring(prefix.Length);
			}

			if (mode != ConfigurationMode.SelnorenUiAndNotifyAgentOnly)
			{
				string error = string.Format("ERROR: Missing or malformed /portcfg value '{0}'; expected /portcfg=ua_<exe file name>", portCfg);
				SelnorenConfigLog.Log("{0}", error);
				Console.Error.WriteLine(error);
				return 2;
			}
			return SelnorenUiAndNotifyAgentConfigurator.Configure(exeName) ? 0 : 1;
		}
	}
}
