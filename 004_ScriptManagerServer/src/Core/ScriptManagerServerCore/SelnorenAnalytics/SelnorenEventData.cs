namespace ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics
{
	using System.Runtime.Serialization;

	/// <summary>
	/// DTO class with data of analytics event which is stored in queue.
	/// </summary>
	[DataContract]
	internal class SelnorenEventData
	{
		/// <summary>
		/// Gets or sets Version of the SELNOREN.
		/// </summary>
		[DataMember(Name = "k", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SELNOREN_VER_LITERAL
		public string Version { get; set; }

		/// <summary>
		/// Gets or sets Location based computer ID.
		/// </summary>
		[DataMember(Name = "b", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SELNOREN_ID_LITERAL
		public string SelnorenId { get; set; }

		/// <summary>
		/// Gets or sets Machine Id + Sql instance name.
		/// </summary>
		[DataMember(Name = "c", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SRV_ID_LITERAL
		public string ServerId { get; set; }

		/// <summary>
		/// Gets or sets Sql server version (major verion).
		/// </summary>
		[DataMember(Name = "d", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SQL_VER_LITERAL
		public string SqlVersion { get; set; }

		/// <summary>
		/// Gets or sets Engine edition version of Sql Server.
		/// </summary>
		[DataMember(Name = "e", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.ENG_EDITION_LITERAL
		public string Edition { get; set; }

		/// <summary>
		/// Gets or sets Licence type of the Sql Server.
		/// </summary>
		[DataMember(Name = "f", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.LIC_TYPE_LITERAL
		public string Licence { get; set; }

		/// <summary>
		/// Gets or sets Result data of the event.
		/// </summary>
		[DataMember(Name = "n", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.RESULT_LITERAL
		public string Result { get; set; }

		/// <summary>
		/// Gets or sets Additional information depending on event type.
		/// </summary>
		[DataMember(Name = "m", EmitDefaultValue = false)] // SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.EXTRA_DATA_LITERAL
		public string Extra { get; set; }
	}
}
