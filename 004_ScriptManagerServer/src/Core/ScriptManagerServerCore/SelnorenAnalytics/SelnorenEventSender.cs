namespace ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;

	using NLog;

	using ScriptManager.Helpers;

	using ScriptManagerServer.Core.DBComponent;
	using ScriptManagerServer.Core.DBComponent.TableHelpers;
	using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;
	using ScriptManagerServer.Core.Types;

	/// <summary>
	/// Sends queued event rows to the analytics site, one pass at a time.
	/// </summary>
	internal class SelnorenEventSender : SelnorenBaseAnalytics
	{
		/// <summary>
		/// Limit for normal passes only; the first pass after start uses int.MaxValue so rows past
		/// the limit get one more try per service start.
		/// </summary>
		private const int MAX_ATTEMPTS = 48;
		/// <summary>
		/// 300000 ms = 5 minutes after Start.
		/// </summary>
		private const int FIRST_PASS_DELAY_MS = 300000;
		private const int REQUEST_TIMEOUT_MS = 30000;
		private const string SITE_ANSWER_WRITTEN = "1";
		private const string SITE_ANSWER_NOT_WRITTEN = "0";

		private readonly Logger _log;
		private Timer _firstPassTimer;

		// reentrancy guard: exactly one queue pass at a time
		private int _passActive;
		/// <summary>
		/// Set after the first pass ends, even when it failed, so StartSendThread does nothing
		/// until then.
		/// </summary>
		private volatile bool _firstPassDone;

		private SelnorenEventSender()
		{
			this._log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);
		}

		/// <summary>
		/// Arms the delayed first pass of unsent events (runs once after FIRST_PASS_DELAY_MS)
		/// </summary>
		public void Start()
		{
			this._firstPassTimer = new Timer(state => this.RunPass(true), null, FIRST_PASS_DELAY_MS, Timeout.Infinite);
		}

		/// <summary>
		/// Starts a queue pass in background once the first pass is done.
		/// </summary>
		public void StartSendThread()
		{
			if (this._firstPassDone)
			{
				Task.Factory.StartNew(() => this.RunPass(false));
			}
		}

		/// <summary>
		/// One pass over unsent rows. Only one pass may be active at a time
		/// (timer tick vs StartSendThread vs another caller).
		/// </summary>
		private void RunPass(bool firstPass)
		{
			// A pass already running makes this call a no-op; the caller is not queued for a later
			// pass.
			if (Interlocked.CompareExchange(ref this._passActive, 1, 0) != 0)
			{
				return;
			}

			try
			{
				int maxAttempts = firstPass ? int.MaxValue : MAX_ATTEMPTS;
				var rows = DBComponent.Instance.GetUnsentEventReports(maxAttempts);
				if (rows != null && rows.Count > 0)
				{
					this.SendRows(rows, GetAnalyticsUrl(), this.GetProxy());
				}
			}
			catch (Exception ex)
			{
				this._log.Warn("Events queue pass failed: {0}", ex.Message);
			}
			finally
			{
				this._firstPassDone = true;
				Interlocked.Exchange(ref this._passActive, 0);
			}
		}

		/// <summary>
		/// Sends unsent event reports in the given order. Ends when all rows are processed or
		/// one send asks to stop the pass; the next pass retries from that row.
		/// </summary>
		private void SendRows(List<EventReportInfo> rows, string url, WebProxy proxy)
		{
			foreach (var row in rows)
			{
				var outcome = this.SendRow(row, url, proxy);
				if (outcome == SendOutcome.StopPass)
				{
					break;
				}
			}
		}

		private SendOutcome SendRow(EventReportInfo row, string url, WebProxy proxy)
		{
			var db = DBComponent.Instance;
			// Counted before sending, so rows with invalid data or any failure still use up
			// attempts.
			db.IncEventReportAttempt(row.Id);

			var data = SelnorenHttp.ParseJson<SelnorenEventData>(row.Data);
			if (data == null)
			{
				this._log.Warn("Event {0} (type {1}): invalid data", row.Id, row.Event);
				return SendOutcome.NextRow;
			}

			if (string.IsNullOrEmpty(data.Version))
			{
				data.Version = SelnorenVersion.VERSION;
			}

			if (string.IsNullOrEmpty(data.SelnorenId))
			{
				data.SelnorenId = HelpersFunc.GetSelnorenMachineId();
			}

			// Rows with no creation time get it and their completed data written back before the
			// send is tried.
			if (row.Created == DateTime.MinValue)
			{
				// stub row: fill creation time and data here
				db.FillEventReportStub(row.Id, DateTime.Now, SelnorenHttp.ToJson(data));
			}

			try
			{
				string answer;
				using (var wc = new EventsWebClient())
				{
					if (proxy != null)
					{
						wc.Proxy = proxy;
					}

					answer = wc.DownloadString(this.FormRequest(url, row.Event, data));
				}

				return this.ProcessAnswer(row, answer);
			}
			catch (WebException wex)
			{
				var response = wex.Response as HttpWebResponse;
				// An HTTP 500 only skips this row; other web failures (timeout, no network, other
				// statuses) stop the pass, since later rows would likely fail the same way.
				bool serverError = response != null && response.StatusCode == HttpStatusCode.InternalServerError;
				this._log.Warn("Event {0} (type {1}) not sent: {2}", row.Id, row.Event, wex.Message);

				return serverError ? SendOutcome.NextRow : SendOutcome.StopPass;
			}
			catch (Exception ex)
			{
				this._log.Warn("Event {0} (type {1}) not sent: {2}", row.Id, row.Event, ex.Message);
				return SendOutcome.NextRow;
			}
		}

		/// <summary>
		/// Interprets the web API answer: "1" written, "0" not written (next row), any other answer stops the pass.
		/// </summary>
		private SendOutcome ProcessAnswer(EventReportInfo row, string body)
		{
			// BOM and whitespace are trimmed so "1" with a BOM or newline still counts as written.
			var answer = (body ?? string.Empty).Trim('\uFEFF', ' ', '\t', '\r', '\n');
			if (answer == SITE_ANSWER_WRITTEN)
			{
				DBComponent.Instance.SetEventReportProcessed(row.Id, DateTime.Now);
				this._log.Info("Event {0} (type {1}) sent", row.Id, row.Event);
				return SendOutcome.NextRow;
			}

			this._log.Warn("Event {0} (type {1}) not accepted by site", row.Id, row.Event);
			// Any answer other than "0" or "1" (e.g. an error page) stops the pass; the rows stay
			// unsent.
			if (answer != SITE_ANSWER_NOT_WRITTEN)
			{
				return SendOutcome.StopPass;
			}

			return SendOutcome.NextRow;
		}

		/// <summary>
		/// Builds the request URL (event code plus event params).
		/// </summary>
		private string FormRequest(string url, int eventCode, SelnorenEventData data)
		{
			var request = new StringBuilder(url);
			request.AppendFormat("?{0}={1}", SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.TYPE_LITERAL, eventCode);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SELNOREN_VER_LITERAL, data.Version);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SELNOREN_ID_LITERAL, data.SelnorenId);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SELNOREN_OS_VER_LITERAL, SelnorenBaseAnalytics.SelnorenOsVersionInfo.GetVersion());
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SRV_ID_LITERAL, data.ServerId);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.SQL_VER_LITERAL, data.SqlVersion);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.ENG_EDITION_LITERAL, data.Edition);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.LIC_TYPE_LITERAL, data.Licence);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.RESULT_LITERAL, data.Result);
			AddParam(request, SelnorenBaseAnalytics.SelnorenAnalyticsEventInfo.EXTRA_DATA_LITERAL, data.Extra);
			return request.ToString();
		}

		private static void AddParam(StringBuilder request, string name, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				// Values are escaped; empty ones are left out of the URL entirely.
				request.AppendFormat("&{0}={1}", name, Uri.EscapeDataString(value));
			}
		}

		private static string GetAnalyticsUrl()
		{
			var url = RegistryConfigReader.GetAnalyticsUrl();
			if (!string.IsNullOrEmpty(url))
			{
				// A URL set in the registry overrides the built-in analytics page.
				return url.Trim();
			}

			return WebSiteLinks.ANALYTICS_PAGE;
		}

		protected override WebProxy GetProxy()
		{
			WebProxy proxy = null;
			try
			{
				SettingsInfo settings = DBComponent.Instance.GetSettings();
				if (settings != null && !string.IsNullOrEmpty(settings.ProxyString))
				{
					// An invalid proxy string throws here and is swallowed, so requests go without
					// a proxy.
					proxy = new WebProxy(new Uri(settings.ProxyString), true);
				}
			}
			catch (Exception)
			{
				// proxy is optional
			}

			return proxy;
		}

		/// <summary>
		/// WebClient with the single-request timeout applied
		/// </summary>
		private class EventsWebClient : WebClient
		{
			protected override WebRequest GetWebRequest(Uri address)
			{
				WebRequest request = base.GetWebRequest(address);
				if (request != null)
				{
					// 30000 ms applies to both connecting and reading the answer.
					request.Timeout = REQUEST_TIMEOUT_MS;
					var http = request as HttpWebRequest;
					if (http != null)
					{
						http.ReadWriteTimeout = REQUEST_TIMEOUT_MS;
					}
				}

				return request;
			}
		}

		/// <summary>
		/// Result of one event send, controls the queue pass.
		/// </summary>
		private enum SendOutcome
		{
			/// <summary>
			/// Proceed to the next unsent row.
			/// </summary>
			NextRow,

			/// <summary>
			/// Stop this pass.
			/// </summary>
			StopPass
		}

		/// <summary>
		/// Created when the type is first used; Start must still be called to arm the first pass.
		/// </summary>
		public static readonly SelnorenEventSender Instance = new SelnorenEventSender();
	}
}
