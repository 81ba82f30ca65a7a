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
		private static readonly Logger Log = LogManager.CreateNullLogger();

		static NotificationsMailTests()
		{
			TestConfigDb.EnsureCreated();
		}

		[Fact]
		public void TestMailArrivesWithTheGivenBody()
		{
			using (var smtp = new SmtpStandIn(false))
			{
				var settings = new SettingsInfo
				{
					SmtpServer = "127.0.0.1", SmtpPort = smtp.Port, SmtpSenderEmail = "selnoren@example.com",
					EmailNotificationReceivers = "admin@example.com"
				};
				var errors = new StringBuilder();
				SmError err = EMailNotifier.Instance.SendEmail("Test letter from Selnoren", "Test letter", false, settings, errors);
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
				var disk = new LogicalDisksInfo { DiskName = "C", AvailableSize = 100, AvailableSpaceLimit = 1000, UseNotify = true };
				EMailNotifier.Instance.ScheduleDiskSpaceLimitReachedNotification(new ServerInfo { Name = "SRV1" },
					new List<LogicalDisksInfo> { disk }, Log);
				EMailNotifier.Instance.SendAllUnsentEmails();

				Assert.Contains("<b>SRV1</b>", smtp.NextMail());
				Assert.Equal(EMailNotifier.SEND_RESULT_SENT, Convert.ToInt32(TestConfigDb.Scalar("SELECT SendResult FROM MessageToSend WHERE SendPoint IS NOT NULL")));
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
				DBComponent.Instance.AddNewEmailNotification(new EmailMessageInfo
				{
					Receivers = "admin@example.com", EventPoint = DateTime.Now, SubjectLetter = "Subject",
					BodyLetter = "<p>Body</p>", Type = EmailMessageType.DiskSizeIsLow, Key = "Server=SRV2;Disk=D"
				});
				EMailNotifier.Instance.SendAllUnsentEmails();

				Assert.Equal(EMailNotifier.SEND_RESULT_SMTP_ERROR, Convert.ToInt32(TestConfigDb.Scalar("SELECT SendResult FROM MessageToSend WHERE SendPoint IS NOT NULL")));
				Assert.Equal(1L, TestConfigDb.Scalar("SELECT COUNT(*) FROM Notifications WHERE Type=" + (int)NotificationType.EmailSendFailed));
			}
		}

		[Fact]
		public void UpdateAnswerGivesTheVersionItsChangesAndTheSetupAddress()
		{
			const string answer = "<SelnorenUpdate><Version>3.1.0.5</Version><Setup>setup.exe</Setup>" +
			                      "<Changes>&lt;html&gt;Fixes&lt;/html&gt;</Changes></SelnorenUpdate>";
			using (var http = new HttpStandIn(answer))
			{
				SetSelnorenValue("UpdateUrl", http.Prefix + "updates");
				string newVer, changeList, urlToSetup;
				Assert.Equal(SmError.Success, UpdateChecker.Instance.CheckUpdate(out newVer, out changeList, out urlToSetup));

				Assert.Equal("/updates/" + UpdateChecker.VERSION_FILE_NAME, http.NextRequest());
				Assert.Equal("3.1.0.5", newVer);
				Assert.Equal("<html>Fixes</html>", changeList);
				Assert.Equal(http.Prefix + "updates/setup.exe", urlToSetup);
			}
		}

		[Fact]
		public void QueuedAnalyticsEventArrivesAtTheAnalyticsUrl()
		{
			using (var http = new HttpStandIn("1"))
			{
				SetSelnorenValue("AnalyticsUrl", http.Prefix + "notify");
				TestConfigDb.Execute("DELETE FROM EventsReports");
				DBComponent.Instance.AddEventReport(DateTime.Now, 4, "{\"k\":\"3.1.0.4\",\"b\":\"ID1\",\"c\":\"SRV-ID\"}");
				// The pass the service runs five minutes after its start.
				typeof(SelnorenEventSender).GetMethod("RunPass", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(SelnorenEventSender.Instance, new object[] { true });

				Assert.StartsWith("/notify?a=4&k=3.1.0.4&b=ID1", http.NextRequest());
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
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Privador\Selnoren"))
				key.SetValue(name, value);
		}

		/// <summary>
		/// An SMTP server on loopback that takes one message per connection (or refuses the sender).
		/// NextMail gives the message text with its body decoded.
		/// </summary>
		private sealed class SmtpStandIn : IDisposable
		{
			private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
			private readonly BlockingCollection<string> _mails = new BlockingCollection<string>();
			private readonly bool _refuse;

			public SmtpStandIn(bool refuse)
			{
				_refuse = refuse;
				_listener.Start();
				new Thread(Serve) { IsBackground = true }.Start();
			}

			public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

			public string NextMail()
			{
				string mail;
				Assert.True(_mails.TryTake(out mail, 20000), "no mail arrived");
				return mail;
			}

			private void Serve()
			{
				try
				{
					while (true)
					{
						using (TcpClient client = _listener.AcceptTcpClient())
						using (NetworkStream stream = client.GetStream())
						{
							var reader = new StreamReader(stream, Encoding.ASCII);
							var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
							writer.WriteLine("220 localhost");
							string line;
							while ((line = reader.ReadLine()) != null)
							{
								string command = line.Length > 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
								if (command == "MAIL" && _refuse)
									writer.WriteLine("550 sender refused");
								else if (command == "DATA")
								{
									writer.WriteLine("354 end with .");
									var data = new StringBuilder();
									while ((line = reader.ReadLine()) != ".")
										data.Append(line).Append("\r\n");
									_mails.Add(Decode(data.ToString()));
									writer.WriteLine("250 queued");
								}
								else if (command == "QUIT")
								{
									writer.WriteLine("221 bye");
									break;
								}
								else
									writer.WriteLine("250 ok");
							}
						}
					}
				}
				catch (Exception)
				{
					// listener stopped
				}
			}

			private static string Decode(string message)
			{
				int split = message.IndexOf("\r\n\r\n", StringComparison.Ordinal);
				string headers = message.Substring(0, split);
				string body = message.Substring(split + 4);
				if (headers.Contains("Content-Transfer-Encoding: base64"))
					body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r\n", "")));
				return headers + "\r\n\r\n" + body;
			}

			public void Dispose()
			{
				_listener.Stop();
			}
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
				var free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				Prefix = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
				free.Stop();
				_listener.Prefixes.Add(Prefix);
				_listener.Start();
				new Thread(Serve) { IsBackground = true }.Start();
			}

			public string Prefix { get; private set; }

			public string NextRequest()
			{
				string request;
				Assert.True(_requests.TryTake(out request, 20000), "no request arrived");
				return request;
			}

			private void Serve()
			{
				try
				{
					while (true)
					{
						HttpListenerContext context = _listener.GetContext();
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
