using System;
using System.IO;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Name of the .dt file: the task's template with its macros put in.
	/// </summary>
	internal static class OneCFileName
	{
		/// <summary>
		/// %infobase% - the infobase name (a file infobase: the name of its folder),
		/// %date% - yyyy-MM-dd, %timestamp% - yyyy-MM-dd_HH-mm-ss, both of now.
		/// </summary>
		public static string BuildFileName(string template, Task1CDtUploadParams p)
		{
			if (string.IsNullOrEmpty(template))
				return template;
			DateTime now = DateTime.Now;
			string infobase = p.IsFileInfobase()
				? Path.GetFileName((p.FileFolder ?? string.Empty).TrimEnd('\\', '/'))
				: p.InfobaseName ?? string.Empty;
			return template
				.Replace(MacrosNames.INFOBASE, infobase)
				.Replace(MacrosNames.TIMESTAMP, now.ToString("yyyy-MM-dd_HH-mm-ss"))
				.Replace(MacrosNames.DATE, now.ToString("yyyy-MM-dd"))
				.Trim();
		}
	}
}
