/*
 * Tests e-mail sending, the update check and analytics reporting against loopback servers that
 * each test starts itself. The config DB is the one made by TestConfigDb. The mail queue tests go
 * through PrepareQueue, which resets Settings, MessageToSend and Notifications. They then queue a
 * message, run SendAllUnsentEmails, and read the send result and the notification rows back with
 * SQL. The HTTP tests write the service URL into the Selnoren key under HKLM. HttpStandIn answers
 * with fixed text and records each request's path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using NLog;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.ScriptManagerServerCore.EmailNotifier;
using ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics;
using ScriptManagerServer.Core.Types;
using Selnoren.Tests;
using Xunit;

namespace ScriptManagerServer.Tests
{
	/// <summary>
	/// E-mail, update check and analytics against stand-ins on loopback that the tests start: an SMTP
	/// listener and an HTTP listener. The registry is the test process's own (TestRegistry), the config DB in a temp file.
	/// </summary>
	[Collection("ConfigDb")]
	public class NotificationsMailTests
	{
		/// <summary>
		/// A logger that discards its output, for calls that require one.
		/// </summary>
		private static readonly Logger Log = LogManager.CreateNullLogger();

		static NotificationsMailTests()
		{
			// Makes sure the config DB exists before any test here reaches DBComponent;
			// EnsureCreated returns at once when the DB was already made.
			TestConfigDb.EnsureCreated();
		}

		[Fact]
		public void TestMailArrivesWithTheGivenBody()
		{
			// false here, while the refused-mail test passes true and expects an SMTP error.
			using (var smtp = new SmtpStandIn(false))
			{
				var settings = new SettingsInfo
				{
					SmtpServer = "127.0.0.1", SmtpPort = smtp.Port, SmtpSenderEmail = "selnoren@example.com",
					EmailNotificationReceivers = "admin@example.com"
				};
				var errors = new StringBuilder();
				SmError err = EMailNotifier.Instance.SendEmail("Test letter from Selnoren", "Test letter", false, settings, errors);
				// The errors builder collects the failure text and serves as the assertion
				// message.
				Assert.True(err == SmError.Success, errors.ToString());
				Assert.Contains("Test letter from Selnoren", smtp.NextMail());
			}
		}

		[Fact]
		public void QueuedDiskSpaceMailIsSentAndMarkedSent()
		{
			using (var smtp = new SmtpStandIn(false))
			{
				PrepareQueue(smtp.Port);
				// 100 available against a limit of 1000, with UseNotify on, so disk C falls under
				// the low-space notification.
				var disk = new LogicalDisksInfo { DiskName = "C", AvailableSize = 100, AvailableSpaceLimit = 1000, UseNotify = true };
				EMailNotifier.Instance.ScheduleDiskSpaceLimitReachedNotification(new ServerInfo { Name = "SRV1" },
					new List<LogicalDisksInfo> { disk }, Log);
				EMailNotifier.Instance.SendAllUnsentEmails();

				Assert.Contains("<b>SRV1</b>", smtp.NextMail());
				// The row that was sent has SendPoint filled; it must carry the sent result.
				Assert.Equal(EMailNotifier.SEND_RESULT_SENT, Convert.ToInt32(TestConfigDb.Scalar("SELECT SendResult FROM MessageToSend WHERE SendPoint IS NOT NULL")));
				// A notification keyed by server SRV1 and "Letter=C" is expected too. COUNT comes
				// back from SQLite as a long, hence 1L.
				Assert.Equal(1L, TestConfigDb.Scalar("SELECT COUNT(*) FROM Notifications WHERE ServerName='SRV1' AND Data='Letter=C' AND Type=" +
				                        (int)NotificationType.FreeDiskSpaceReached));
			}
		}

		[Fact]
		public void RefusedMailIsRecordedAsSmtpErrorAndTheAgentIsTold()
		{
			using (var smtp = new SmtpStandIn(true))
			{
				PrepareQueue(smtp.Port);
				// Queued straight into the DB, skipping the scheduling step of the previous test.
				DBComponent.Instance.AddNewEmailNotification(new EmailMessageInfo
				{
					Receivers = "admin@example.com", EventPoint = DateTime.Now, SubjectLetter = "Subject",
					BodyLetter = "<p>Body</p>", Type = EmailMessageType.DiskSizeIsLow, Key = "Server=SRV2;Disk=D"
				});
				EMailNotifier.Instance.SendAllUnsentEmails();

				// The refusing server leaves the SMTP error result on the row, and one
				// EmailSendFailed notification is recorded.
				Assert.Equal(EMailNotifier.SEND_RESULT_SMTP_ERROR, Convert.ToInt32(TestConfigDb.Scalar("SELECT SendResult FROM MessageToSend WHERE SendPoint IS NOT NULL")));
				Assert.Equal(1L, TestConfigDb.Scalar("SELECT COUNT(*) FROM Notifications WHERE Type=" + (int)NotificationType.EmailSendFailed));
			}
		}

		[Fact]
		public void UpdateAnswerGivesTheVersionItsChangesAndTheSetupAddress()
		{
			// The Changes element is XML-escaped in the answer and is expected back unescaped.
			const string answer = "<SelnorenUpdate><Version>3.1.0.5</Version><Setup>setup.exe</Setup>" +
			                      "<Changes>&lt;html&gt;Fixes&lt;/html&gt;</Changes></SelnorenUpdate>";
			using (var http = new HttpStandIn(answer))
			{
				SetSelnorenValue("UpdateUrl", http.Prefix + "updates");
				string newVer, changeList, urlToSetup;
				Assert.Equal(SmError.Success, UpdateChecker.Instance.CheckUpdate(out newVer, out changeList, out urlToSetup));

				// The requested path is the UpdateUrl's path followed by VERSION_FILE_NAME.
				Assert.Equal("/updates/" + UpdateChecker.VERSION_FILE_NAME, http.NextRequest());
				Assert.Equal("3.1.0.5", newVer);
				Assert.Equal("<html>Fixes</html>", changeList);
				// The setup file name from the answer is resolved against the UpdateUrl folder.
				Assert.Equal(http.Prefix + "updates/setup.exe", urlToSetup);
			}
		}

		[Fact]
		public void QueuedAnalyticsEventArrivesAtTheAnalyticsUrl()
		{
			using (var http = new HttpStandIn("1"))
			{
				SetSelnorenValue("AnalyticsUrl", http.Prefix + "notify");
				// Removes earlier reports, so the single-row Scalar below reads this event.
				TestConfigDb.Execute("DELETE FROM EventsReports");
				DBComponent.Instance.AddEventReport(DateTime.Now, 4, "{\"k\":\"3.1.0.4\",\"b\":\"ID1\",\"c\":\"SRV-ID\"}");
				// The pass the service runs five minutes after its start.
				typeof(SelnorenEventSender).GetMethod("RunPass", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(SelnorenEventSender.Instance, new object[] { true });

				// The event type 4 becomes a=4, and the JSON fields k and b follow as query
				// parameters in that order.
				Assert.StartsWith("/notify?a=4&k=3.1.0.4&b=ID1", http.NextRequest());
				// Processed is filled once the event has been sent.
				Assert.NotEqual(DBNull.Value, TestConfigDb.Scalar("SELECT Processed FROM EventsReports"));
			}
		}

		private static void PrepareQueue(int smtpPort)
		{
			TestConfigDb.Execute("DELETE FROM MessageToSend; DELETE FROM Notifications; DELETE FROM Settings;" +
			        "INSERT INTO Settings (NotifyEmail, SmtpSenderEmail, SmtpNotificationEnable, UseSystemSmptAccount, SmtpServer, SmtpPort, " +
			        "SmtpUseSsl, TimeOfLifeServiceLogRecords, TimeOfLifeDbSizeRecords, TimeOfLifeBackupHostoryRecords, LanguageCode, " +
			        "CheckUpdateWhenAppStarted) VALUES ('admin@example.com', 'selnoren@example.com', 1, 0, '127.0.0.1', " + smtpPort +
			        ", 0, 1, 1, 1, 0, 0)");
		}

		private static void SetSelnorenValue(string name, string value)
		{
			// CreateSubKey opens the key or creates it; writing under HKLM needs rights to that
			// key.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Privador\Selnoren"))
				key.SetValue(name, value);
		}

		/// <summary>
		/// An HTTP server on loopback answering every request with the same text; NextRequest gives
		/// the path and query asked for.
		/// </summary>
		private sealed class HttpStandIn : IDisposable
		{
			private readonly HttpListener _listener = new HttpListener();
			private readonly BlockingCollection<string> _requests = new BlockingCollection<string>();
			private readonly string _answer;

			public HttpStandIn(string answer)
			{
				_answer = answer;
				// Port 0 makes the OS choose a free port. That listener is stopped at once so that
				// HttpListener can bind the same port through its prefix.
				var free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				Prefix = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
				free.Stop();
				_listener.Prefixes.Add(Prefix);
				_listener.Start();
				// A background thread, so its blocked GetContext does not keep the process alive.
				new Thread(Serve) { IsBackground = true }.Start();
			}

			public string Prefix { get; private set; }

			public string NextRequest()
			{
				string request;
				// Waits up to 20 seconds for a request; a timeout fails the test with "no request
				// arrived".
				Assert.True(_requests.TryTake(out request, 20000), "no request arrived");
				return request;
			}

			/// <summary>
			/// Close in Dispose makes GetContext throw, and the catch ends the loop.
			/// </summary>
			private void Serve()
			{
				try
				{
					while (true)
					{
						HttpListenerContext context = _listener.GetContext();
						// RawUrl is the path and query without the host, which the tests compare
						// against.
						_requests.Add(context.Request.RawUrl);
						byte[] body = Encoding.UTF8.GetBytes(_answer);
						context.Response.ContentType = "text/plain; charset=utf-8";
						context.Response.ContentLength64 = body.Length;
						context.Response.OutputStream.Write(body, 0, body.Length);
						context.Response.Close();
					}
				}
				catch (Exception)
				{
					// listener stopped
				}
			}

			public void Dispose()
			{
				_listener.Close();
			}
		}
	}
}
