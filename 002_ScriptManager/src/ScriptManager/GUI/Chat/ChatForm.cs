using System;
using System.Media;
using System.Windows.Forms;
using agsXMPP.protocol.client;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Chat
{
    /// <summary>
    /// The support chat window. MainForm creates its single instance at start-up; the chat connects
    /// then, the window stays hidden until it is opened, and closing it only hides it again.
    /// History lives on the service: it is shown from there, every message sent or received is
    /// added to it, and a message that arrives while the window is hidden stays unread until the
    /// window is shown.
    /// </summary>
    public partial class ChatForm : RadForm
    {
        /// <summary>Сколько последних сообщений истории показываем</summary>
        private const int HISTORY_MESSAGES_COUNT = 100;

        public static ChatForm Instance { get; private set; }

        private JabberClient _jabberClient;

        /// <summary>
        /// Creates the single instance, owned by owner, and connects the chat. A second call keeps
        /// the existing one.
        /// </summary>
        public static void Create(Form owner)
        {
            if (Instance == null || Instance.IsDisposed)
            {
                Instance = new ChatForm();
                Instance.Owner = owner;
                Instance.StartChat();
            }
        }

        internal ChatForm()
        {
            InitializeComponent();
            AddLine(strings.ChatForm_WelcomeMesage);
            SetState(strings.ChatForm_WaitForConnection, false);
        }

        /// <summary>
        /// Shows the history and connects with the account the service's settings name (ChatUser);
        /// the first start makes up the name and saves it there.
        /// </summary>
        private void StartChat()
        {
            LoadHistory();

            SettingsInfo settings;
            ServerWrapper.Instance.Server.GetSettings(out settings);
            if (string.IsNullOrEmpty(settings.ChatUser))
            {
                settings.ChatUser = NewChatUserName();
                ServerWrapper.Instance.Server.UpdateSettings(settings);
            }

            var client = new JabberClient(settings.ChatUser, settings.ChatUser);
            client.GetNextCredentials = GetNextCredentials;
            Connect(client);
        }

        /// <summary>Shows the window's state from the client's events, then starts it.</summary>
        internal void Connect(JabberClient client)
        {
            _jabberClient = client;
            _jabberClient.OnNewMessage = JabberClient_OnNewMessage;
            _jabberClient.OnIamOnline = JabberClient_OnIamOnline;
            _jabberClient.OnIamOffline = JabberClient_OnIamOffline;
            _jabberClient.OnSupportChangePresense = JabberClient_OnSupportChangePresense;
            _jabberClient.OnConnectionClosed = JabberClient_OnConnectionClosed;
            _jabberClient.OnError = JabberClient_OnError;
            _jabberClient.OnRegistrationError = JabberClient_OnRegistrationError;
            _jabberClient.Start();
        }

        private static string NewChatUserName()
        {
            return "selnoren_" + Guid.NewGuid().ToString("N");
        }

        /// <summary>The name is taken on the chat server: a new one is made up and saved.</summary>
        private bool GetNextCredentials(out string userName, out string password)
        {
            SettingsInfo settings;
            ServerWrapper.Instance.Server.GetSettings(out settings);
            settings.ChatUser = NewChatUserName();
            ServerWrapper.Instance.Server.UpdateSettings(settings);

            userName = settings.ChatUser;
            password = settings.ChatUser;
            return true;
        }

        private void LoadHistory()
        {
            ChatMessage[] messages;
            SmError error = ServerWrapper.Instance.Server.GetChatMessages(out messages, HISTORY_MESSAGES_COUNT);
            if (error != SmError.Success || messages == null)
            {
                return;
            }

            bool hasUnread = false;
            foreach (var message in messages)
            {
                AddMessage(message);
                hasUnread |= !message.IsMessageRead;
            }
            if (hasUnread)
            {
                SelnorenEventsRedirector.Instance.OnNewUnreadChatMessage();
            }
        }

        private void AddMessage(ChatMessage message)
        {
            AddLine(string.Format("[{0:g}] {1}: {2}",
                message.MessageDateTime,
                message.IsSupport ? strings.SupportWord : Environment.UserName,
                message.Message));
        }

        private void AddLine(string text)
        {
            txtHistory.Text += (txtHistory.Text.Length > 0 ? Environment.NewLine : "") + text;
            txtHistory.SelectionStart = txtHistory.Text.Length;
        }

        private void SetState(string text, bool online)
        {
            lblState.Text = text;
            btnSend.Enabled = online;
        }

        private void SaveToHistory(ChatMessage message)
        {
            ServerWrapper.Instance.Server.AddChatHistoryMessage(message);
        }

        private void SendMessage()
        {
            string text = txtMessage.Text.Trim();
            if (text.Length == 0 || !btnSend.Enabled)
            {
                return;
            }

            _jabberClient.SendMessage(text);

            var message = new ChatMessage { IsSupport = false, Message = text, MessageDateTime = DateTime.Now, IsMessageRead = true };
            AddMessage(message);
            SaveToHistory(message);
            txtMessage.Text = "";
        }

        #region JabberClient events (main thread)

        private void JabberClient_OnNewMessage(string text)
        {
            // An error reply comes without a body.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            var message = new ChatMessage { IsSupport = true, Message = text, MessageDateTime = DateTime.Now, IsMessageRead = Visible };
            AddMessage(message);
            SaveToHistory(message);

            if (!Visible)
            {
                SelnorenEventsRedirector.Instance.OnNewUnreadChatMessage();
                new SoundPlayer(Resources.new_message).Play();
            }
        }

        private void JabberClient_OnIamOnline()
        {
            SetState(strings.ChatForm_Online, true);
            AddLine(string.Format(strings.ChatForm_ConnectedToServer, JabberClient.SERVER));
        }

        private void JabberClient_OnIamOffline()
        {
            SetState(strings.ChatForm_Offline, false);
            lblSupport.Text = "";
        }

        private void JabberClient_OnSupportChangePresense(Presence pres)
        {
            lblSupport.Text = strings.SupportWord + ": " +
                (pres.Type == PresenceType.available && pres.Show != ShowType.NONE ? pres.Show.ToString() : pres.Type.ToString());
        }

        private void JabberClient_OnConnectionClosed(Exception e)
        {
            SetState(strings.ChatForm_Offline, false);
            lblSupport.Text = "";
            AddLine(string.Format(strings.ChatForm_CannotConnectToServer,
                JabberClient.SERVER + ":" + JabberClient.PORT, _jabberClient.MyJid, "", e.Message));
        }

        private void JabberClient_OnError(Exception e)
        {
            AddLine(e.Message);
        }

        private void JabberClient_OnRegistrationError(JabberClient.RegistrationErrorReason reason)
        {
            SetState(strings.ChatForm_Offline, false);
            if (reason == JabberClient.RegistrationErrorReason.LimitReached)
            {
                AddLine(strings.ChatForm_UserNameAndPassError);
            }
            else
            {
                AddLine(strings.ChatForm_AccountError + " " + strings.ChatForm_AccountErrorDetails);
            }
        }

        #endregion

        private void btnSend_Click(object sender, EventArgs e)
        {
            SendMessage();
        }

        private void txtMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends, Shift+Enter starts a new line.
            if (e.KeyCode == Keys.Enter && !e.Shift)
            {
                e.SuppressKeyPress = true;
                SendMessage();
            }
        }

        /// <summary>Shown means read: the service marks the whole history read.</summary>
        private void ChatForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ServerWrapper.Instance.Server.MarkAllMessagesAsRead();
                SelnorenEventsRedirector.Instance.OnMarkAllChatMessagesAsRead();
            }
        }

        private void ChatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
