using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using ScriptManager.GUI.Chat;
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
			_prosody = Run("prosody", "--config " + Config + " -F");
			var until = DateTime.Now.AddSeconds(15);
			while (true)
			{
				try
				{
					using (var probe = new TcpClient())
					{
						probe.Connect(IPAddress.Loopback, JabberClient.PORT);
						return;
					}
				}
				catch (SocketException)
				{
					if (DateTime.Now > until) throw;
					Thread.Sleep(200);
				}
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

	/// <summary>A thread with a WinForms message loop, where JabberClient and ChatForm are made and run.</summary>
	internal sealed class UiThread
	{
		private Control _control;

		public UiThread()
		{
			var ready = new ManualResetEventSlim();
			var thread = new Thread(() =>
			{
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				_control = new Control();
				_control.CreateControl();
				ready.Set();
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.Wait();
		}

		public T Invoke<T>(Func<T> func)
		{
			return (T)_control.Invoke(func);
		}
	}

	public class ChatTests : IClassFixture<ProsodyFixture>, IDisposable
	{
		private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

		private readonly ProsodyFixture _prosody;
		/// <summary>One for the run: Mono's WinForms pumps the messages of the first thread that runs a loop only.</summary>
		private static UiThread _ui;
		private readonly XmppClientConnection _support;
		private readonly ManualResetEventSlim _supportOnline = new ManualResetEventSlim();
		private string _supportGot;

		/// <summary>The support account logs in, approves subscription requests and answers every message.</summary>
		public ChatTests(ProsodyFixture prosody)
		{
			_prosody = prosody;
			if (ChatFactAttribute.SkipReason != null)
			{
				return;
			}
			if (_ui == null)
			{
				_ui = new UiThread();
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
				_support.Send(new agsXMPP.protocol.client.Message { Type = MessageType.chat, To = msg.From, Body = "answer to " + msg.Body });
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

		private JabberClient NewClient()
		{
			string user = "user_" + Guid.NewGuid().ToString("N").Substring(0, 8);
			return new JabberClient(user, user)
			{
				OnIamOffline = () => { },
				OnConnectionClosed = e => { },
				OnError = e => { },
				OnNewMessage = m => { },
				OnSupportChangePresense = p => { }
			};
		}

		[ChatFact]
		public void NewAccountIsRegisteredLogsInAndSeesSupportOnline()
		{
			var online = new ManualResetEventSlim();
			var supportAvailable = new ManualResetEventSlim();
			_ui.Invoke(() =>
			{
				var client = NewClient();
				client.OnIamOnline = online.Set;
				client.OnSupportChangePresense = pres =>
				{
					if (pres.Type == PresenceType.available) supportAvailable.Set();
				};
				client.Start();
				return client;
			});

			Assert.True(online.Wait(Wait), "not online");
			Assert.True(supportAvailable.Wait(Wait), "the support's presence did not arrive");
		}

		[ChatFact]
		public void MessageReachesSupportAndItsAnswerComesBack()
		{
			var online = new ManualResetEventSlim();
			var answered = new ManualResetEventSlim();
			string answer = null;
			var client = _ui.Invoke(() =>
			{
				var c = NewClient();
				c.OnIamOnline = online.Set;
				c.OnNewMessage = m => { answer = m; answered.Set(); };
				c.Start();
				return c;
			});
			Assert.True(online.Wait(Wait), "not online");

			_ui.Invoke(() => { client.SendMessage("disk is full"); return 0; });

			Assert.True(answered.Wait(Wait), "no answer");
			Assert.Equal("disk is full", _supportGot);
			Assert.Equal("answer to disk is full", answer);
		}

		[ChatFact]
		public void ChatFormShowsOfflineWhenTheServerStops()
		{
			var form = _ui.Invoke(() =>
			{
				var f = new ChatForm();
				string user = "user_" + Guid.NewGuid().ToString("N").Substring(0, 8);
				f.Connect(new JabberClient(user, user));
				return f;
			});
			Func<string> state = () => _ui.Invoke(() => form.Controls["lblState"].Text);
			try
			{
				Assert.True(Until(() => state() == strings.ChatForm_Online), "not online: " + state());

				_prosody.Stop();

				Assert.True(Until(() => state() == strings.ChatForm_Offline), "not offline: " + state());
			}
			finally
			{
				_prosody.Stop();
				_prosody.Start();
			}
		}
	}
}
