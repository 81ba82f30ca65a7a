/*
 * Hosts a fake of the server's notifications service over net.tcp and runs the agent's MainForm on
 * a separate STA thread with its own message loop, so tests can drive the form and control what
 * the server reports. The service keeps its notifications in a list under a lock: Set seeds it,
 * Fire adds one and pushes it through the callback the agent registered, and DeleteNotification
 * records each id it is asked for. The fixture opens the host before making the form, then starts
 * the UI thread and waits until its marshalling control has a window handle. Run, WaitFor and Rows
 * all reach the form through that control, and Dispose ends the loop and aborts both channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using PrinoBex;
using ScriptManagerServer;

namespace PrinoBex.Tests
{
    /// <summary>
    /// A fake of the server's notifications service, hosted at the address in this project's App.config.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class FakeNotificationsService : IScriptManagerNotifications
    {
        private readonly List<NotificationInfo> _notifications = new List<NotificationInfo>();
        private IScriptManagerNotificationsCallback _callback;

        /// <summary>
        /// Every id passed to DeleteNotification, in call order and including 0; Set empties it.
        /// </summary>
        public readonly List<int> Deleted = new List<int>();

        public void Set(params NotificationInfo[] notifications)
        {
            lock (this)
            {
                _notifications.Clear();
                _notifications.AddRange(notifications);
                Deleted.Clear();
            }
        }

        /// <summary>
        /// Adds a notification and tells the agent, as the server does.
        /// </summary>
        public void Fire(NotificationInfo notification)
        {
            lock (this)
            {
                _notifications.Add(notification);
            }
            // Needs SetNotificationCallback to have run first. The callback is made outside the
            // lock, so a call the agent makes while handling it can still take the lock.
            _callback.NewNotification(notification);
        }

        public SmError SetNotificationCallback()
        {
            // The channel of the agent session that called; a later call replaces it, and
            // ClearNotificationCallback sets it to null.
            _callback = OperationContext.Current.GetCallbackChannel<IScriptManagerNotificationsCallback>();
            return SmError.Success;
        }

        public SmError GetAllNotifications(out NotificationInfo[] allNotifications)
        {
            lock (this)
            {
                allNotifications = _notifications.ToArray();
            }
            return SmError.Success;
        }

        public SmError DeleteNotification(int notifId)
        {
            lock (this)
            {
                Deleted.Add(notifId);
                // Id 0 removes every notification; any other id removes only matching entries. An
                // unknown id removes nothing but is still recorded.
                _notifications.RemoveAll(n => notifId == 0 || n.Id == notifId);
            }
            return SmError.Success;
        }

        public LanguageCode GetUiLanguage() { return LanguageCode.English; }
        public SmError ClearNotificationCallback() { _callback = null; return SmError.Success; }
        public SmError GetUnreadInfoStats(out UnreadNotificationsStat stats) { stats = new UnreadNotificationsStat(); return SmError.Success; }
        public void PingNotificationService() { }
        public string GetVersionFromDb() { return "3.1.0.4"; }
    }

    /// <summary>
    /// The fake service and the agent's MainForm, shown on a UI thread of its own (the wrapper's hidden
    /// form is made there too, as in Program.Main).
    /// </summary>
    public class AgentFixture : IDisposable
    {
        public readonly FakeNotificationsService Service = new FakeNotificationsService();
        public readonly MainForm Form;
        private readonly ServiceHost _host;
        private Control _ui;

        public AgentFixture()
        {
            // Port 8743 and the relative endpoint "notify" make up the address the agent connects
            // to. SecurityMode.None means no credentials are needed on either side.
            _host = new ServiceHost(Service, new Uri("net.tcp://localhost:8743/ScriptManagerServer"));
            _host.AddServiceEndpoint(typeof(IScriptManagerNotifications), new NetTcpBinding(SecurityMode.None), "notify");
            _host.Open();

            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
                {
                    _ui = new Control();
                    // Reading Handle creates the window on this thread and binds the control to
                    // it, so Invoke marshals work here. ready is set only after that.
                    IntPtr handle = _ui.Handle;
                    ready.Set();
                    // The loop has no form and runs until Dispose calls Application.Exit; as a
                    // background thread it does not keep the process alive.
                    Application.Run();
                }) {IsBackground = true};
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();

            Form = Run(() =>
                {
                    MainForm form = new MainForm();
                    form.Show();
                    return form;
                });
        }

        public ObjectListView List
        {
            // Single throws unless exactly one ObjectListView is among the form's top-level
            // controls.
            get { return Form.Controls.OfType<ObjectListView>().Single(); }
        }

        public T Run<T>(Func<T> func)
        {
            // Invoke blocks until func has run on the UI thread and returns its result as object.
            return (T)_ui.Invoke(func);
        }

        public void Run(Action action)
        {
            _ui.Invoke(action);
        }

        public bool WaitFor(Func<bool> condition)
        {
            // Polls up to 200 times, 50 ms apart (about 10 s plus the checks' own time), then
            // gives false. Each check runs on the UI thread.
            for (int i = 0; i < 200; i++)
            {
                if (Run(condition))
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// "group header:id" of each row, in list order. Call on the UI thread.
        /// </summary>
        public List<string> Rows()
        {
            // A row for notification 7 in a group headed "Today" gives "Today:7".
            return List.Items.Cast<OLVListItem>()
                       .Select(i => i.Group.Header + ":" + ((NotificationInfo)i.RowObject).Id)
                       .ToList();
        }

        public ToolStripMenuItem Menu(string name)
        {
            // Reads a private instance field of MainForm by name. A name with no such field makes
            // GetValue run on null and throw.
            return (ToolStripMenuItem)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Dispose()
        {
            // Ends the message loop started on the UI thread.
            Run(() => Application.Exit());
            // The wrapper's finalizer (run at AppDomain unload) calls ClearNotificationCallback; with the
            // host gone that call would wait out the 5-hour OperationTimeout. An aborted client fails at once.
            DorvaFenWrapper.Instance.Service.Abort();
            // Abort closes the host at once, without waiting for open sessions to end.
            _host.Abort();
        }
    }
}
