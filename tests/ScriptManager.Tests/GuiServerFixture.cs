using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Windows.Forms;
using ScriptManager.GUI;
using ScriptManager.Helpers;
using Selnoren.Tests;
using Telerik.WinControls.UI;
using Xunit;

// The forms share one ServerWrapper and one X connection: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScriptManager.Tests
{
	/// <summary>
	/// The server of ServerHost; the GUI's client endpoint (the test's .config is the GUI's Selnoren.exe.config) is
	/// pointed at its port before ServerWrapper first connects.
	/// </summary>
	public sealed class GuiServerFixture : ServerHost
	{
		public GuiServerFixture()
		{
			// What SelnorenConfig /portcfg writes into the GUI's .config, here in the loaded configuration.
			var client = (ClientSection) ConfigurationManager.GetSection("system.serviceModel/client");
			client.Endpoints[0].Address = new Uri(Address);
		}

		public override void Dispose()
		{
			// The GUI's channel goes first: a call on it after the server has gone would wait for the
			// channel's timeout under Mono.
			if (Running)
				Singleton<ServerWrapper>.Instance.Server.Abort();
			base.Dispose();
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

		/// <summary>Runs a handler that opens the wait dialog, and returns the dialog's outcome when its work is done.</summary>
		public static PleaseWaitForm Wait(object form, string handler, object args = null)
		{
			PleaseWaitForm done = null;
			WhenShown<PleaseWaitForm>(dialog => Once(
				() => Field<RadButton>(dialog, "btnCloseCancel").Text == Properties.strings.CloseWord,
				() => { done = dialog; dialog.Close(); }));
			Click(form, handler, args);
			return done;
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
