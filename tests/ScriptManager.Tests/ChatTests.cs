using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using agsXMPP;
using agsXMPP.protocol.client;
using Message = agsXMPP.protocol.client.Message;
using ScriptManager.GUI;
using ScriptManager.GUI.Chat;
using Telerik.WinControls.UI;
using ScriptManager.Properties;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>
	/// The support chat against Debian's prosody on loopback: a throwaway config in a temp folder (virtual host
	/// supportchat.example, c2s on 127.0.0.1:5357, in-band registration, no TLS) and the support account
	/// helpdesk_agent, which the test holds. JabberClient finds the server as it does in use: SRV lookup, then
	/// the host name; the run must map supportchat.example to 127.0.0.1 in /etc/hosts and name only loopback
	/// DNS servers, or the tests are skipped (see ChatFactAttribute).
	/// </summary>
	public sealed class ProsodyFixture : IDisposable
	{
		public const string SupportPassword = "helpdesk";

		private readonly string _dir = Path.Combine(Path.GetTempPath(), "chat-prosody-" + Guid.NewGuid().ToString("N"));
		private Process _prosody;

		public ProsodyFixture()
		{
			if (ChatFactAttribute.SkipReason != null)
			{
				return;
			}
			Directory.CreateDirectory(Path.Combine(_dir, "data"));
			File.WriteAllText(Config, string.Join("\n",
				"run_as_root = true",
				"pidfile = \"" + _dir + "/prosody.pid\"",
				"data_path = \"" + _dir + "/data\"",
				"certificates = \"" + _dir + "\"",
				"interfaces = { \"127.0.0.1\" }",
				"c2s_ports = { " + JabberClient.PORT + " }",
				"c2s_interfaces = { \"127.0.0.1\" }",
				"c2s_require_encryption = false",
				"allow_unencrypted_plain_auth = true",
				"allow_registration = true",
				"authentication = \"internal_plain\"",
				"modules_enabled = { \"roster\", \"saslauth\", \"register\", \"presence\", \"message\", \"iq\", \"ping\" }",
				"modules_disabled = { \"s2s\", \"tls\" }",
				"log = { info = \"" + _dir + "/prosody.log\" }",
				"VirtualHost \"" + JabberClient.SERVER + "\"",
				""));
			Run("prosodyctl", "--config " + Config + " register helpdesk_agent " + JabberClient.SERVER + " " + SupportPassword).WaitForExit();
			Start();
		}

		private string Config
		{
			get { return Path.Combine(_dir, "prosody.cfg.lua"); }
		}

		public void Start()
		{
			if (Listening())
			{
				throw new InvalidOperationException("127.0.0.1:" + JabberClient.PORT + " is taken by another server");
			}
			_prosody = Run("prosody", "--config " + Config + " -F");
			var until = DateTime.Now.AddSeconds(15);
			while (!Listening())
			{
				if (DateTime.Now > until) throw new TimeoutException("prosody did not start: " + File.ReadAllText(Path.Combine(_dir, "prosody.log")));
				Thread.Sleep(200);
			}
		}

		private static bool Listening()
		{
			try
			{
				using (var probe = new TcpClient())
				{
					probe.Connect(IPAddress.Loopback, JabberClient.PORT);
					return true;
				}
			}
			catch (SocketException)
			{
				return false;
			}
		}

		/// <summary>An ordinary stop (SIGTERM): prosody ends its streams and exits.</summary>
		public void Stop()
		{
			if (_prosody != null && !_prosody.HasExited)
			{
				Run("kill", "-TERM " + _prosody.Id).WaitForExit();
				_prosody.WaitForExit(10000);
			}
		}

		public void Dispose()
		{
			Stop();
			if (Directory.Exists(_dir))
			{
				Directory.Delete(_dir, true);
			}
		}

		private static Process Run(string file, string args)
		{
			return Process.Start(new ProcessStartInfo(file, args)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			});
		}
	}

	/// <summary>
	/// Runs only when the run is set up so that every packet stays on this machine: prosody installed,
	/// supportchat.example at 127.0.0.1 in /etc/hosts and only loopback DNS servers in /etc/resolv.conf (the
	/// client's SRV query goes to them). Both files are read directly, so the check itself asks no DNS server.
	/// </summary>
	public sealed class ChatFactAttribute : FactAttribute
	{
		public static readonly string SkipReason = FindSkipReason();

		public ChatFactAttribute()
		{
			Skip = SkipReason;
		}

		private static string FindSkipReason()
		{
			if (!File.Exists("/usr/bin/prosody"))
			{
				return "prosody is not installed (apt-get install prosody)";
			}
			bool mapped = File.ReadAllLines("/etc/hosts")
				.Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
				.Any(f => f.Length > 1 && f[0] == "127.0.0.1" && f.Skip(1).Contains(JabberClient.SERVER));
			bool loopbackDns = File.ReadAllLines("/etc/resolv.conf")
				.Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
				.Where(f => f.Length > 1 && f[0] == "nameserver")
				.All(f => IPAddress.IsLoopback(IPAddress.Parse(f[1])));
			if (!mapped || !loopbackDns)
			{
				return "needs '127.0.0.1 " + JabberClient.SERVER + "' in /etc/hosts and only loopback nameservers in /etc/resolv.conf (README: support chat)";
			}
			return null;
		}
	}

	/// <summary>
	/// The program's main thread as JabberClient needs it: posts run on this one thread, where the client and
	/// ChatForm are made. A control made here keeps this context (no WinForms message loop: the form is never
	/// shown).
	/// </summary>
	internal sealed class UiThread : SynchronizationContext
	{
		private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

		public UiThread()
		{
			var thread = new Thread(() =>
			{
				WindowsFormsSynchronizationContext.AutoInstall = false;
				SetSynchronizationContext(this);
				foreach (var work in _queue.GetConsumingEnumerable())
				{
					work();
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			_queue.Add(() => d(state));
		}

		public T Invoke<T>(Func<T> func)
		{
			T result = default(T);
			Exception error = null;
			var done = new ManualResetEventSlim();
			_queue.Add(() =>
			{
				try { result = func(); }
				catch (Exception e) { error = e; }
				done.Set();
			});
			done.Wait();
			if (error != null) throw new TargetInvocationException(error);
			return result;
		}
	}

	/// <summary>
	/// The chat window as MainForm makes it (ChatForm.Create): its account on the service's settings, its history
	/// on the service, the chat on prosody; the test holds the support account, which approves subscriptions and
	/// answers every message.
	/// </summary>
	[Collection("GUI against the server")]
	public class ChatTests : IClassFixture<ProsodyFixture>, IDisposable
	{
		/// <summary>Long enough for a client that lost its server to come back (its first retry is after 20 s).</summary>
		private static readonly TimeSpan Wait = TimeSpan.FromSeconds(45);
		private static readonly UiThread Ui = new UiThread();

		private readonly ProsodyFixture _prosody;
		private readonly XmppClientConnection _support;
		private readonly ManualResetEventSlim _supportOnline = new ManualResetEventSlim();
		private string _supportGot;
		private Jid _user;

		public ChatTests(ProsodyFixture prosody)
		{
			_prosody = prosody;
			if (ChatFactAttribute.SkipReason != null)
			{
				return;
			}
			// The log JabberClient writes to, made as Program.Main makes it.
			typeof(Program).GetField("_logger", BindingFlags.NonPublic | BindingFlags.Static)
				.SetValue(null, new SimpleSelnorenLogger("Selnoren UI"));
			_support = new XmppClientConnection(JabberClient.SERVER)
			{
				Username = "helpdesk_agent",
				Password = ProsodyFixture.SupportPassword,
				Port = JabberClient.PORT
			};
			_support.OnRosterEnd += s => _support.SendMyPresence();
			_support.OnPresence += (s, pres) =>
			{
				if (pres.Type == PresenceType.subscribe)
					new PresenceManager(_support).ApproveSubscriptionRequest(pres.From.Bare);
				else if (pres.From.Bare == "helpdesk_agent@" + JabberClient.SERVER)
					_supportOnline.Set();
			};
			_support.OnMessage += (s, msg) =>
			{
				_supportGot = msg.Body;
				_user = msg.From;
				_support.Send(new Message { Type = MessageType.chat, To = msg.From, Body = "answer to " + msg.Body });
			};
			_support.Open();
			Assert.True(_supportOnline.Wait(Wait), "the support account did not log in");
		}

		public void Dispose()
		{
			if (_support != null)
			{
				_support.Close();
			}
		}

		private static bool Until(Func<bool> condition)
		{
			var until = DateTime.Now + Wait;
			while (!condition())
			{
				if (DateTime.Now > until) return false;
				Thread.Sleep(100);
			}
			return true;
		}

		private static string Text(ChatForm form, string control)
		{
			return Ui.Invoke(() => form.Controls[control].Text);
		}

		/// <summary>The window MainForm creates; the first call registers its account.</summary>
		private static ChatForm Window()
		{
			return Ui.Invoke(() =>
			{
				ChatForm.Create(null);
				return ChatForm.Instance;
			});
		}

		[ChatFact]
		public void ChatWindowRegistersLogsInAndShowsTheSupport()
		{
			var form = Window();

			Assert.True(Until(() => Text(form, "lblState") == strings.ChatForm_Online), "not online: " + Text(form, "lblState"));
			Assert.True(Until(() => Text(form, "lblSupport") == strings.SupportWord + ": available"), "support: " + Text(form, "lblSupport"));
			SettingsInfo settings;
			Singleton<ServerWrapper>.Instance.Server.GetSettings(out settings);
			Assert.False(string.IsNullOrEmpty(settings.ChatUser));
		}

		/// <summary>
		/// The user opens the chat from the navigation bar, sends, and reads the answer; one that comes while the
		/// window is closed marks the bar's button until the window is opened again.
		/// </summary>
		[ChatFact]
		public void ChatOpensFromTheBarWhichMarksAnAnswerThatCameWhileClosed()
		{
			var bar = Ui.Invoke(() => new UpperNavigationForm());
			var form = Window();
			Assert.True(Until(() => Text(form, "lblState") == strings.ChatForm_Online), "not online: " + Text(form, "lblState"));
			Func<bool> marked = () => Ui.Invoke(() => Gui.Field<RadButton>(bar, "btnChat").ForeColor == Color.Red);

			Ui.Invoke(() =>
			{
				Gui.Click(bar, "btnChat_Click");
				form.Controls["txtMessage"].Text = "disk is full";
				return Gui.Click(form, "btnSend_Click");
			});

			Assert.True(Until(() => Text(form, "txtHistory").Contains("answer to disk is full")), Text(form, "txtHistory"));
			Assert.Equal("disk is full", _supportGot);
			Ui.Invoke(() => { form.Hide(); return 0; });
			_support.Send(new Message { Type = MessageType.chat, To = _user, Body = "is it free now?" });
			Assert.True(Until(marked), "the bar's button is not marked");
			ChatMessage[] history;
			Assert.Equal(SmError.Success, Singleton<ServerWrapper>.Instance.Server.GetChatMessages(out history, 10));
			Assert.Contains(history, m => !m.IsSupport && m.Message == "disk is full");
			Assert.Contains(history, m => m.IsSupport && m.Message == "is it free now?" && !m.IsMessageRead);

			Ui.Invoke(() => Gui.Click(bar, "btnChat_Click"));
			Assert.False(marked());
		}

		[ChatFact]
		public void ChatFormShowsOfflineWhenTheServerStops()
		{
			var form = Ui.Invoke(() =>
			{
				var f = new ChatForm();
				string user = "user_" + Guid.NewGuid().ToString("N").Substring(0, 8);
				f.Connect(new JabberClient(user, user));
				return f;
			});
			try
			{
				Assert.True(Until(() => Text(form, "lblState") == strings.ChatForm_Online), "not online: " + Text(form, "lblState"));

				_prosody.Stop();

				Assert.True(Until(() => Text(form, "lblState") == strings.ChatForm_Offline), "not offline: " + Text(form, "lblState"));
			}
			finally
			{
				_prosody.Stop();
				_prosody.Start();
			}
		}
	}
}
