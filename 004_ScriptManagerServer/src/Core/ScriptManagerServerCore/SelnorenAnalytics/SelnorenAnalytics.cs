/*
 * Collects SQL Server facts for an analytics event and stores them as a queued JSON report in the
 * local database; nothing is sent from here. ReportEvent returns at once and does the work on a
 * background task. GetEventInfo runs the edition and server-id scripts, reads the SQL version and
 * works out the licence type. AddToQueue then packs those values into a SelnorenEventData and
 * passes its JSON to DBComponent.AddEventReport. TrialExpired events pass two extra database
 * checks before they are queued.
 */
namespace ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics
{
	using System;

	using NLog;

	using ScriptManager.Helpers;

	using ScriptManagerServer.Core.DBComponent;
	using ScriptManagerServer.Core.DBComponent.TableHelpers;
	using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;
	using ScriptManagerServer.Core.SQLServerHelper;
	using ScriptManagerServer.Core.Types;

	internal class SelnorenAnalytics : SelnorenBaseAnalytics
	{
		// license types
		private const int SERVER_LIC_TYPE_UNKNOWN = 0;
		private const int SERVER_LIC_TYPE_TRIAL = 1;
		/// <summary>
		/// Only TRIAL_EXPIRED and FREE_FOR_EXPRESS are read, in NeedSendTrialExpiredEvent, where
		/// they are compared with the already translated licence value.
		/// </summary>
		private const int SERVER_LIC_TYPE_TRIAL_EXPIRED = 2;
		private const int SERVER_LIC_TYPE_FREE_FOR_EXPRESS = 3;
		private const int SERVER_LIC_TYPE_BASIC_FOR_EXPRESS = 4;
		private const int SERVER_LIC_TYPE_EXTENDED_FOR_EXPRESS = 5;
		private const int SERVER_LIC_TYPE_PRO = 6;

		/// <summary>
		/// Written at the start of every background task in ReportEvent and read later by
		/// GetServerLicenceType, so tasks of this instance that run at the same time share it.
		/// </summary>
		private EventType _eventType;

		public override bool ReportEvent(EventType eventType, object param)
		{
			// Captured before the task starts, so the stored report time is the call time, not the
			// time the background work runs.
			var created = DateTime.Now;
			System.Threading.Tasks.Task.Factory.StartNew(() =>
															{
																this._eventType = eventType;
																try
																{
																	var serverInfo = param as ServerInfo;
																	if (serverInfo != null)
																	{
																		var evInfo = this.GetEventInfo(eventType, serverInfo);
																		// Reduces to: any event other than TrialExpired
																		// passes; TrialExpired passes only when
																		// NeedSendTrialExpiredEvent agrees.
																		bool isEventNotTrialExpiredOrNeedSend = eventType != EventType.TrialExpired
																			|| eventType == EventType.TrialExpired && this.NeedSendTrialExpiredEvent(evInfo);
																		if (isEventNotTrialExpiredOrNeedSend)
																		{
																			// For TrialExpired the report is queued only when
																			// AddNewTrialReportEventToServer returns true for
																			// this server id.
																			if (eventType != EventType.TrialExpired
																				|| DBComponent.Instance.AddNewTrialReportEventToServer(evInfo.ServerId))
																			{
																				this.AddToQueue(created, evInfo);
																			}
																		}
																	}
																}

																catch (Exception ex)
																{
																	Singleton<SMLog>.Instance.GetLogger(LogType.Core, null).Warn("Cannot add event {0} to queue: {1}", eventType, ex.Message);
																}
															});
			// Always true: query and queueing failures surface only as the warning logged above.
			return true;
		}

		private void AddToQueue(DateTime created, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo eventInfo)
		{
			var data = new SelnorenEventData
							{
								Version = SelnorenVersion.VERSION,
								SelnorenId = HelpersFunc.GetSelnorenMachineId(),
								ServerId = eventInfo.ServerId,
								SqlVersion = eventInfo.SqlVersion,
								Edition = eventInfo.EngineEdition > 0 ? eventInfo.EngineEdition.ToString() : null,
								Licence = eventInfo.LicenceType > 0 ? eventInfo.LicenceType.ToString() : null,
								Result = eventInfo.Result,
								Extra = eventInfo.ExtraData
							};
			DBComponent.Instance.AddEventReport(created, (int)eventInfo.EventType, SelnorenHttp.ToJson(data));
		}

		private bool NeedSendTrialExpiredEvent(SelnorenAnalyticsEventInfo eventInfo)
		{
			bool needSend = false;

			// LicenceType is the translated value: local trial (1) becomes 2 and local
			// trial-expired (2) becomes 3, so those two local types match here.
			if (eventInfo.LicenceType == SERVER_LIC_TYPE_TRIAL_EXPIRED || eventInfo.LicenceType == SERVER_LIC_TYPE_FREE_FOR_EXPRESS)
			{
				needSend = !DBComponent.Instance.AlreadyReportTrialEventToServer(eventInfo.ServerId);
			}

			return needSend;
		}

		private SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo GetEventInfo(EventType eventType, ServerInfo serverInfo)
		{
			var eventInfo = new SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo();

			eventInfo.EventType = eventType;
			try
			{
				eventInfo.EngineEdition = this.GetServerEditionVersion(serverInfo);
				eventInfo.SqlVersion = SQLExecutor.GetServerVersion(serverInfo);
				eventInfo.LicenceType = this.GetServerLicenceType(serverInfo);
				eventInfo.ServerId = this.GetSqlServerId(serverInfo);

				if (eventType == EventType.ServerRegistered)
				{
					var langCode = Singleton<SettingsHelper>.Instance.GetGuiLanguage();
					eventInfo.ExtraData = string.Format("l={0}", langCode);
				}
			}
			catch (Exception)
			{
				eventInfo = null;
				throw;
			}

			return eventInfo;
		}

		private int GetServerEditionVersion(ServerInfo si)
		{
			object objVer = null;
			string sqlVersion = Singleton<SQLScriptsMaster>.Instance.GetScript("GetEngineEditionVersion");
			SQLExecutor.ExecuteSqlScript(si, sqlVersion, out objVer, true);
			// Convert.ToInt32 turns a null result into 0, which AddToQueue then leaves out.
			int version = Convert.ToInt32(objVer);
			return version;
		}

		private string GetSqlServerId(ServerInfo si)
		{
			object objSrvId;
			string sqlVersion = Singleton<SQLScriptsMaster>.Instance.GetScript("GetServerId");
			SQLExecutor.ExecuteSqlScript(si, sqlVersion, out objSrvId, true);
			string serverId = objSrvId as string;
			// Covers both a null result and a non-string result; for example, a server named SQL01
			// gets "NotDetected_SQL01".
			if (string.IsNullOrEmpty(serverId))
			{
				serverId = "NotDetected_" + si.Name;
			}

			return serverId;
		}

		private int GetServerLicenceType(ServerInfo serverInfo)
		{
			var licType = serverInfo.Inffo.Type;
			// TrialExpired keeps the type already stored on serverInfo; other events ask the
			// licence manager for a fresh value.
			if (this._eventType != EventType.TrialExpired)
			{
				// copy serverInfo to not change licence type in original object
				var clone = serverInfo.ShallowCopy();
				// Clearing Inffo on the copy, not on serverInfo, leaves the caller's object
				// untouched; if the manager leaves it null, the stored type is kept.
				clone.Inffo = null;
				// overwtite DemoMode licence type with actual from SELNOREN site
				Singleton<SelnorenLicenceManager>.Instance.GetLicenceType(clone, null, false);
				if (clone.Inffo != null)
				{
					licType = clone.Inffo.Type;
				}
			}
			var type = this.TranslateLicenceTypeValue(licType);
			return type;
		}

		/// <summary>
		/// Translates selnoren licence types to types accepted by selnoren site
		/// </summary>
		/// <param name="selnorenLicenceType">selnorenLicenceType local type</param>
		/// <returns>value accepted by SELNOREN site</returns>
		private int TranslateLicenceTypeValue(int selnorenLicenceType)
		{
			// trial = 1; trial_expired = 2; free_express = 3; basic_express = 4; extended_express = 5; pro = 6
			int type = 0;
			// Local PRO (6) becomes 1, and local types 1 to 5 each move up by one, for example 3
			// becomes 4.
			if (selnorenLicenceType == 6)
			{
				type = 1;
			}

			else if (selnorenLicenceType == 1)
			{
				type = 2;
			}

			else if (selnorenLicenceType == 2)
			{
				type = 3;
			}

			else if (selnorenLicenceType == 3)
			{
				type = 4;
			}

			else if (selnorenLicenceType == 4)
			{
				type = 5;
			}

			else if (selnorenLicenceType == 5)
			{
				type = 6;
			}

			// Any other input, including 0 (unknown), stays 0.
			return type;
		}
	}
}
