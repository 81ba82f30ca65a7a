namespace ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics
{
	internal class BaseAnalyticsEventData
	{
		/// <summary>
		/// Optional fields; empty values are left out of requests.
		/// </summary>
		public string Result;	// analytics result data
		public string ExtraData;// analytics extra data
	}
}
