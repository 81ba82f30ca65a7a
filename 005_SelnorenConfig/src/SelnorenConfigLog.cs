using System;
using System.IO;

namespace SelnorenConfig
{
	/// <summary>
	/// Log of the tool: SelnorenConfig.log beside the exe. Nothing is written until /log turns it on.
	/// </summary>
	internal static class SelnorenConfigLog
	{
		private const string LOG_FILE_NAME = "SelnorenConfig.log";

		private static string _path;

		public static void Start()
		{
			_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LOG_FILE_NAME);
			Log("SelnorenConfig starting ...");
		}

		public static void Log(string format, params object[] args)
		{
			if (_path == null)
			{
				return;
			}
			string s = DateTime.Now.ToString("G") + "\t" + string.Format(format, args) + Environment.NewLine;
			lock (typeof(SelnorenConfigLog))
			{
				File.AppendAllText(_path, s);
			}
		}
	}
}
