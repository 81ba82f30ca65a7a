using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ScriptManager.Helpers;
using Selnoren.Tests;
using Xunit;

// The forms share one ServerWrapper and one X connection: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScriptManager.Tests
{
	/// <summary>
	/// The server started as the README starts it (run-server.sh) from a copy of its build folder listening on a free
	/// port, with its install folder in a temp folder; the GUI's client endpoint (the test's .config is the GUI's
	/// Selnoren.exe.config) is pointed at that port before ServerWrapper first connects.
	/// </summary>
	public sealed class GuiServerFixture : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "smgui-host-" + Guid.NewGuid().ToString("N"));
		/// <summary>What the update folder's version.xml (at the HTTP listener standing in for the web site) answers.</summary>
		public volatile string VersionXml;
		private readonly HttpListener _web = new HttpListener();
		private readonly Process _server;
		private readonly StringBuilder _output = new StringBuilder();

		public GuiServerFixture()
		{
			int port = ProgramRunner.FreePort();
			string bin = Path.Combine(Data, "bin");
			// The test's build folder: bin/(configuration)/net48 under tests/ScriptManager.Tests.
			var tests = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
			string root = tests.Parent.Parent.Parent.Parent.Parent.FullName;
			string built = Path.Combine(root, "004_ScriptManagerServer", "bin", tests.Parent.Name, "net48");
			foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
			{
				string copy = Path.Combine(bin, file.Substring(built.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			string config = Path.Combine(bin, "ScriptManagerServer.exe.config");
			File.WriteAllText(config, File.ReadAllText(config).Replace("net.tcp://localhost:8733/", "net.tcp://localhost:" + port + "/"));
			// What SelnorenConfig /portcfg writes into the GUI's .config, here in the loaded configuration.
			var client = (ClientSection) ConfigurationManager.GetSection("system.serviceModel/client");
			client.Endpoints[0].Address = new Uri("net.tcp://localhost:" + port + "/ScriptManagerServer");

			var info = new ProcessStartInfo("sh", "\"" + Path.Combine(root, "004_ScriptManagerServer", "run-server.sh") + "\"")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			info.EnvironmentVariables["SELNOREN_BIN"] = bin;
			info.EnvironmentVariables["SELNOREN_DATA"] = Data;
			info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Data, "registry");
			string web = "http://127.0.0.1:" + ProgramRunner.FreePort() + "/";
			_web.Prefixes.Add(web);
			_web.Start();
			_web.BeginGetContext(Serve, null);
			info.EnvironmentVariables["SELNOREN_UPDATE_URL"] = web + "update/";
			info.EnvironmentVariables["SELNOREN_ANALYTICS_URL"] = web + "analytics";
			info.EnvironmentVariables["SELNOREN_NOTIFY_API_URL"] = web + "notify";

			var started = new ManualResetEventSlim();
			_server = new Process { StartInfo = info };
			_server.OutputDataReceived += (s, e) =>
			{
				lock (_output) _output.AppendLine(e.Data);
				if (e.Data != null && e.Data.Contains("Press Enter to stop"))
					started.Set();
			};
			_server.ErrorDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
			_server.Start();
			_server.BeginOutputReadLine();
			_server.BeginErrorReadLine();
			var deadline = DateTime.Now.AddMinutes(3);
			while (!started.Wait(500))
			{
				if (_server.HasExited || DateTime.Now > deadline)
				{
					Dispose();
					throw new InvalidOperationException("The server did not start:\n" + _output);
				}
			}
		}

		private void Serve(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = _web.EndGetContext(result);
				_web.BeginGetContext(Serve, null);
			}
			catch (Exception)
			{
				return;
			}
			string xml = VersionXml;
			byte[] body = Encoding.UTF8.GetBytes(xml ?? "");
			context.Response.StatusCode = xml != null && context.Request.Url.AbsolutePath.EndsWith("/update/version.xml") ? 200 : 404;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		public void Dispose()
		{
			try
			{
				// The GUI's channel goes first: a call on it after the server has gone (ServerWrapper's finalizer
				// clears its callback) would wait for the channel's timeout under Mono.
				if (!_server.HasExited)
					Singleton<ServerWrapper>.Instance.Server.Abort();
				// ServerWrapper's finalizer would rebuild a client (and may ask the user) when the test domain unloads.
				GC.SuppressFinalize(Singleton<ServerWrapper>.Instance);
				if (!_server.HasExited)
				{
					_server.StandardInput.WriteLine();
					if (!_server.WaitForExit(20000))
						_server.Kill();
				}
			}
			catch (InvalidOperationException)
			{
			}
			_web.Close();
			try { Directory.Delete(Data, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}

	[CollectionDefinition("GUI against the server")]
	public class GuiServerCollection : ICollectionFixture<GuiServerFixture>
	{
	}

	/// <summary>Works a form as its user does: its buttons' handlers, its fields, and the dialogs it opens.</summary>
	public static class Gui
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;

		public static T Field<T>(object form, string name)
		{
			for (Type type = form.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T) field.GetValue(form);
			}
			throw new MissingFieldException(form.GetType().Name, name);
		}

		/// <summary>Runs a handler of the form (a button's Click, a menu item's, a wizard page's Next), as a click runs it.</summary>
		public static object Click(object form, string handler, object args = null)
		{
			// A type given in place of a form runs one of its static handlers.
			for (Type type = form as Type ?? form.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(handler, Members | BindingFlags.DeclaredOnly);
				if (method != null)
				{
					try
					{
						int count = method.GetParameters().Length;
						return method.Invoke(method.IsStatic ? null : form, count == 0 ? new object[0] : count == 1 ? new[] { args } : new[] { form, args ?? EventArgs.Empty });
					}
					catch (TargetInvocationException e)
					{
						throw e.InnerException;
					}
				}
			}
			throw new MissingMethodException(form.GetType().Name, handler);
		}

		/// <summary>
		/// When a form of type T is shown (a dialog the code under test opens), runs the user's part on it on the UI
		/// thread; the texts of the message boxes shown meanwhile are collected in Messages and answered with OK.
		/// </summary>
		public static void WhenShown<T>(Action<T> user) where T : Form
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				timer.Dispose();
				user(form);
			};
			timer.Start();
		}
	
		/// <summary>
		/// Answers the next message box (the GUI's RadMessageBox, or WinForms' own MessageBox) with the button given
		/// and returns its text when it has been shown.
		/// </summary>
		public static Func<string> AnswerMessage(DialogResult answer = DialogResult.OK)
		{
			string text = null;
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => (f.GetType() == typeof(Form) || f.GetType().Name == "MessageBoxForm") && f.Visible);
				if (box == null)
					return;
				timer.Dispose();
				text = box.GetType() == typeof(Form) ? box.Controls.OfType<Label>().First().Text
					: (string) box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
				Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer);
				if (button != null)
					button.PerformClick();
				else
					box.DialogResult = answer;
			};
			timer.Start();
			return () => text;
		}
	
		/// <summary>Runs then on the UI thread once condition holds (a wait dialog's worker has finished).</summary>
		public static void Once(Func<bool> condition, Action then)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				if (!condition())
					return;
				timer.Dispose();
				then();
			};
			timer.Start();
		}
	}
}
