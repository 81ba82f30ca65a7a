using System.Collections.Generic;

namespace ScriptManager.Schedule
{
	/// <summary>
	/// One schedule entry built by a schedule form: its cron strings and the text shown for it.
	/// Public with settable members, since MoreThanOneTimeForm keeps its list through XmlSerializer.
	/// </summary>
	public class ScheduleElement
	{
		public List<string> CronStrings { get; set; }
		public string Description { get; set; }
	}
}
