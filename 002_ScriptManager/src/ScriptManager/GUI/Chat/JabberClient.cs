/*
 * Wraps an agsXMPP client connection to run one chat between the local user and a fixed support
 * account. Library callbacks that arrive on worker threads are re-posted through the
 * SynchronizationContext captured by the constructor, so host callbacks run on that thread. Start
 * builds a connection and opens it for login on a worker thread. An auth failure before any
 * successful login switches to in-band registration, limited per run, and a name conflict asks the
 * host for alternate credentials through GetNextCredentials. A completed registration makes the
 * close handler reopen for a normal login, while socket errors, closes and auth failures on an
 * account that already worked go to ReconnectionManager, whose timer callback OnReconnect decides
 * whether to rebuild the connection. GiveUp sets a flag that Start, the error and close handlers
 * and the reconnect callbacks check, and only Reconnect clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.Net;
using agsXMPP.protocol.stream;
using agsXMPP.protocol.sasl;
using agsXMPP.protocol.iq.auth;
using agsXMPP.protocol;
using agsXMPP.protocol.tls;
using agsXMPP.protocol.client;
using agsXMPP.protocol.extensions.compression;

using ScriptManager.GUI.Chat;

namespace ScriptManager.GUI.Chat
{
    class JabberClient
    {
        /// <summary>
        /// Local part of the support account; the constructor joins it with the server into
        /// SupportJid, which ItsSupport compares incoming JIDs against.
        /// </summary>
        const string SUPPORT_NAME = "helpdesk_agent";

        /// <summary>
        /// Host used for every connection; XmppCon_OnIq also compares ping senders against it, so
        /// only pings from this host get an answer.
        /// </summary>
        public const string SERVER  = "supportchat.example";
        public const int PORT       = 5357;

        /// <summary>Сколько раз пытаемся зарегать учётку за время работы программы</summary>
        private const int MAX_REGISTER_ATTEMPTS_PER_RUN = 4;

        /// <summary>Вызывается в главном потоке</summary>
        /// <param name="userName">Возвращает имя пользователя, которым продолжить работать вместо текущего</param>
        public delegate bool GetNextCredentialsDelegate(out string userName, out string password);

        /// <summary>Имя занято при регистрации (вернёт данные доп. аккаунта)</summary>
        public GetNextCredentialsDelegate GetNextCredentials;

        /// <summary>Вызывается в главном потоке</summary>
        public delegate void OnNewMessageDelegate(string message);
        /// <summary>
        /// Called without a null check from XmppCon_OnMessage, so it must be assigned before any
        /// message can arrive.
        /// </summary>
        public OnNewMessageDelegate     OnNewMessage;
        
        /// <summary>Вызывается в главном потоке</summary>
        public delegate void OnIamOfflineDelegate();
        /// <summary>
        /// Called without a null check from XmppCon_OnClose when a close is not part of the
        /// register-then-login sequence.
        /// </summary>
        public OnIamOfflineDelegate     OnIamOffline;

        /// <summary>Вызывается в главном потоке</summary>
        public delegate void OnIamOnlineDelegate();
        /// <summary>
        /// Called without a null check when our own available presence comes back from the server.
        /// </summary>
        public OnIamOnlineDelegate      OnIamOnline;

        /// <summary>Вызывается в главном потоке</summary>
        public delegate void OnSupportChangePresenseDelegate(Presence pres);
        /// <summary>
        /// Called without a null check for every presence from the support account other than a
        /// subscribe request.
        /// </summary>
        public OnSupportChangePresenseDelegate OnSupportChangePresense;

        /// <summary>Вызывается в главном потоке</summary>
        public delegate void OnConnectionClosedDelegate(Exception e);
        /// <summary>
        /// Called on every socket error after the connection is dropped, including when the client
        /// has already given up.
        /// </summary>
        public OnConnectionClosedDelegate   OnConnectionClosed;

        /// <summary>Вызывается в главном потоке</summary>
        public delegate void OnErrorDelegate(Exception e);
        /// <summary>
        /// Called without a null check for library errors that reach XmppCon_OnError; no reconnect
        /// follows from it.
        /// </summary>
        public OnErrorDelegate          OnError;

        /// <summary>Причина окончательного отказа от подключения в чат</summary>
        public enum RegistrationErrorReason
        {
            Unknown,
            LimitReached
        }

        /// <summary>
        /// Регистрация на сервере не удалась. После этого подключение больше не пытается ни регистрироваться, ни переоткрываться.
        /// </summary>
        public delegate void OnRegistrationErrorDelegate(RegistrationErrorReason reason);
        /// <summary>
        /// Raised only from GiveUp, after the connection is dropped and the reconnect timer
        /// cancelled; GiveUp checks it for null, so it is optional.
        /// </summary>
        public OnRegistrationErrorDelegate OnRegistrationError;

        public readonly string SupportJid;
        /// <summary>
        /// Rewritten by ApplyCredentials, so after a credential rotation ItsMe matches the new
        /// account.
        /// </summary>
        public String MyJid { get; private set; }
        
        string _userName;
        string _userPass;

        readonly string _server;
        readonly int    _port;

        /// <summary>
        /// Captured in the constructor; every handler that must reach the host posts through it, so
        /// the constructor has to run on a thread that has a context, such as a Windows Forms UI
        /// thread.
        /// </summary>
        readonly System.Threading.SynchronizationContext _syncContext;
        /// <summary>
        /// IsInMainThread compares the current thread against this id to decide whether a handler
        /// must re-post itself.
        /// </summary>
        readonly int                    _uiThreadId;

        /// <summary>
        /// Current connection, or null after DropConnection or XmppCon_OnClose; Open and Start
        /// build a new one on demand through PrepareConnection.
        /// </summary>
        XmppClientConnection            XmppCon;
        PresenceManager                 _presenceManager;
        ReconnectionManager             _reconnectionManager;

        /// <summary>
        /// Set by XmppCon_OnRegister and consumed once by the UI-thread pass of XmppCon_OnClose,
        /// which then reopens for login instead of reporting offline.
        /// </summary>
        bool                            _newAccountRegisteredSuccessfully = false;
        /// <summary>
        /// Read in XmppCon_OnPresence to decide whether AddSupportToFriends runs when our own
        /// available presence comes back.
        /// </summary>
        bool                            _supportAddedToTheFriends = false;

        /// <summary>Сколько раз пытались прописать учётку за сеанс</summary>
        int _registerAttempts = 0;
        /// <summary>Была ли хоть раз успешная попытка входа (значит пароль рабочий)</summary>
        bool _everLoggedIn = false;
        /// <summary>Дальнейшие переподключения не имеют смысла</summary>
        bool _giveUp = false;


        /// <summary>
        /// Must be called on the UI thread, because the synchronization context and thread id
        /// captured here are what all later callbacks are routed back to.
        /// </summary>
        public JabberClient(string userName, string password)
        {
            _server = SERVER;
            _port   = PORT;

            ApplyCredentials(userName, password);
            SupportJid      = SUPPORT_NAME + "@" + _server;

            _syncContext    = System.Threading.SynchronizationContext.Current;
            _uiThreadId     = System.Threading.Thread.CurrentThread.ManagedThreadId;

            // OnReconnect will run on a System.Timers thread-pool thread, which is why it only
            // posts InternalReconnect instead of reconnecting itself.
            _reconnectionManager = new ReconnectionManager(OnReconnect);
        }

        private void ApplyCredentials(string userName, string password)
        {
            _userName = userName;
            _userPass = password;
            // Kept in step with the user name so presence checks follow whichever account is
            // active.
            MyJid     = _userName + "@" + _server;
        }

        /// <summary>
        /// Returns false when no delegate is set, the delegate declines, or it returns an empty
        /// user name; only on success are the user, password and MyJid replaced, so the next
        /// Register call uses the new account. The password itself is not checked.
        /// </summary>
        private bool RotateCredentials()
        {
            string nextUser, nextPwd;
            if (GetNextCredentials == null || !GetNextCredentials(out nextUser, out nextPwd) || string.IsNullOrEmpty(nextUser))
            {
                return false;
            }

            ApplyCredentials(nextUser, nextPwd);
            return true;
        }

        /// <summary>
        /// The flag is set first so that callbacks already posted to the UI thread, and the next
        /// timer tick, see it and stop. CancelReconnect also resets the back-off interval to its
        /// initial 20 seconds.
        /// </summary>
        private void GiveUp(RegistrationErrorReason reason)
        {
            Program.Log("#чат# Отказываемся от подключения к чату. Причина: {0}", reason);
            _giveUp = true;
            DropConnection();
            _reconnectionManager.CancelReconnect();

            if (OnRegistrationError != null)
            {
                OnRegistrationError(reason);
            }
        }

        /// <summary>
        /// Сбрасываем сокетное подключение (в этом же, параллельном потоке выполнялся код из xmpplib).
        /// Код может выполняться из потока пакетного чтения, поэтому close выполним в своём потоке.
        /// </summary>
        private void DropConnection()
        {
            // Clearing the field before anything else means PrepareConnection builds a fresh
            // connection, and later code that checks XmppCon sees none.
            var con = XmppCon;
            XmppCon = null;
            if (con == null)
            {
                return;
            }

            try
            {
                // Handlers are detached before Close so that close or error events from the
                // dropped connection cannot reach this object and schedule another reconnect or
                // report offline.
                con.OnReadXml       -= XmppCon_OnReadXml;
                con.OnWriteXml      -= XmppCon_OnWriteXml;
                con.OnIq            -= XmppCon_OnIq;
                con.OnRosterStart   -= XmppCon_OnRosterStart;
                con.OnRosterEnd     -= XmppCon_OnRosterEnd;
                con.OnRosterItem    -= XmppCon_OnRosterItem;
                con.OnLogin         -= XmppCon_OnLogin;
                con.OnClose         -= XmppCon_OnClose;
                con.OnError         -= XmppCon_OnError;
                con.OnPresence      -= XmppCon_OnPresence;
                con.OnMessage       -= XmppCon_OnMessage;
                con.OnAuthError     -= XmppCon_OnAuthError;
                con.OnRegistered    -= XmppCon_OnRegister;
                con.OnRegisterError -= XmppCon_OnRegisterError;
                con.OnRegisterInformation -= XmppCon_OnRegisterInformation;
                con.OnSocketError   -= XmppCon_OnSocketError;
                con.OnXmppConnectionStateChanged    -= XmppCon_OnStateChanged;
            }
            catch (Exception e)
            {
                Program.Log("JabberClient.DropConnection() отписка: {0}", e);
            }

            // Close runs on its own background thread because this method can be reached from the
            // library's reading thread; being a background thread, it does not keep the process
            // alive.
            var flusher = new System.Threading.Thread(() =>
            {
                try
                {
                    con.Close();
                }
                catch (Exception e)
                {
                    Program.Log("JabberClient.DropConnection() Close(): {0}", e);
                }
            });
            flusher.IsBackground = true;
            flusher.Start();
        }

        /// <summary>
        /// After GiveUp this does nothing until Reconnect clears the flag. The try only covers
        /// setup, because the actual connect runs on the worker thread started by Open.
        /// </summary>
        public void Start()
        {
            Program.Log("--> JabberClient.Start()");

            if (_giveUp)
            {
                Program.Log("JabberClient.Start() ==> (giveUp)");
                return;
            }

            PrepareConnection();

            try
            {
                Login();
            }
            catch (Exception e)
            {
                Program.Log("JabberClient.Start Exception occured: {0}", e);
                MessageBox.Show(e.Message);
            }

            Program.Log("JabberClient.Start() ==>");
        }

        /// <summary>
        /// Sends a chat-type message to SupportJid over the current connection, so it needs a
        /// prepared connection, i.e. XmppCon not null.
        /// </summary>
        public void SendMessage(string message)
        {
            var state = XmppCon.XmppConnectionState;
            var msg = new agsXMPP.protocol.client.Message()
            {
                Type    = agsXMPP.protocol.client.MessageType.chat,
                To      = SupportJid,
                Body    = message
            };
            XmppCon.Send(msg);
        }

        /// <summary>
        /// Manual retry: clears the give-up flag and the attempt counter so registration is allowed
        /// again up to the limit. It then calls OnReconnect directly, which posts InternalReconnect
        /// only if the connection is null or disconnected; the returned action is discarded, so the
        /// timer is untouched.
        /// </summary>
        public void Reconnect()
        {
            _giveUp         = false;
            _registerAttempts = 0;
            OnReconnect();
        }


        /// <summary>
        /// Создаём объект XmppCon и подписываемся на его события
        /// </summary>
        private void PrepareConnection()
        {
            Program.Log("--> JabberClient.PrepareConnection()");

            // An existing connection is reused; a new one is built only after DropConnection or
            // XmppCon_OnClose has nulled the field.
            if (XmppCon != null)
            {
                Program.Log("JabberClient.PrepareConnection() ==> (XmppCon != null)");
                return;
            }

            
            XmppCon = new XmppClientConnection(_server);
            // Connect timeout in milliseconds, i.e. 5 seconds.
            XmppCon.ClientSocket.ConnectTimeout = 5000;

            XmppCon.OnReadXml   += XmppCon_OnReadXml;
            XmppCon.OnWriteXml  += XmppCon_OnWriteXml;

            XmppCon.OnIq            += XmppCon_OnIq;
            XmppCon.OnRosterStart   += XmppCon_OnRosterStart;
            XmppCon.OnRosterEnd     += XmppCon_OnRosterEnd;
            XmppCon.OnRosterItem    += XmppCon_OnRosterItem;
            XmppCon.OnLogin         += XmppCon_OnLogin;
            XmppCon.OnClose         += XmppCon_OnClose;
            XmppCon.OnError         += XmppCon_OnError;
            XmppCon.OnPresence      += XmppCon_OnPresence;
            XmppCon.OnMessage       += XmppCon_OnMessage;
            XmppCon.OnAuthError     += XmppCon_OnAuthError;
            XmppCon.OnRegistered    += XmppCon_OnRegister;
            XmppCon.OnRegisterError += XmppCon_OnRegisterError;
            XmppCon.OnRegisterInformation += XmppCon_OnRegisterInformation;
            XmppCon.OnSocketError   += XmppCon_OnSocketError;
            XmppCon.OnXmppConnectionStateChanged    += XmppCon_OnStateChanged;
                    
            XmppCon.AutoResolveConnectServer = true;
            XmppCon.KeepAlive        = true;
            XmppCon.KeepAliveInterval = 5;          // send a ping every 5 sec after last activity

            // Bound to this connection instance, so it is recreated with every new connection.
            _presenceManager        = new PresenceManager(XmppCon);
        
            Program.Log("JabberClient.PrepareConnection() ==>");
        }

        private void Login()
        {
            Open(false);
        }

        /// <summary>
        /// The counter is reset only by a successful login or by Reconnect. With a limit of 4,
        /// attempts 1 to 4 open a registration connection and the fifth call gives up with
        /// LimitReached.
        /// </summary>
        private void Register()
        {
            if (_registerAttempts >= MAX_REGISTER_ATTEMPTS_PER_RUN)
            {
                Program.Log("#чат# Исчерпан лимит попыток регистрации за сеанс ({0})", MAX_REGISTER_ATTEMPTS_PER_RUN);
                GiveUp(RegistrationErrorReason.LimitReached);
                return;
            }

            _registerAttempts++;

            Open(true);
        }

        /// <param name="registerNewAcc">При true регистрирует новую учётную запись</param>
        private void Open(bool registerNewAcc = false)
        {
            Program.Log("--> JabberClient.Open()");

            if (XmppCon == null)
                PrepareConnection();
            
            XmppCon.Username = _userName;
            XmppCon.Server   = _server;
            XmppCon.Password = _userPass;
            XmppCon.Port     = _port;
            XmppCon.RegisterAccount = registerNewAcc;

            // This operation runs asynchronously in a new thread. 
            // The program flow then continues and doesn't wait for the connect to complete. 
            var worker = new System.Threading.Thread(() =>
            {
                Program.Log("Calling XmppCon.Open() ...");
                XmppCon.Open();
            });
            worker.Start();

            Program.Log("JabberClient.Open() ==>");
        }

        /// <summary>Отвечаем на ping от сервера</summary>
        private void XmppCon_OnIq(object sender, IQ iq)
        {
            // Answers an XMPP ping only when it comes from the configured server, compared
            // case-insensitively. The reply is a result IQ with the same Id, and the send is
            // skipped if the connection was dropped meanwhile.
            if (iq.FirstChild is agsXMPP.protocol.extensions.ping.Ping &&
                iq.From != null &&
                iq.From.Server != null &&
                iq.From.Server.Equals(SERVER, StringComparison.OrdinalIgnoreCase))
            {
                IQ ping = new IQ(agsXMPP.protocol.client.IqType.result);
                ping.Id = iq.Id;
                ping.To = iq.From;
                if (XmppCon != null) {
                    XmppCon.Send(ping);
                }
            }
        }

        private void XmppCon_OnWriteXml(object sender, string xml)
        {
            // Raw outgoing XML is logged only in verbose mode.
            if (Program.IsVerboseLog)
                Program.Log("SEND: {0}", xml);
        }

        private void XmppCon_OnReadXml(object sender, string xml)
        {
            if (Program.IsVerboseLog)
                Program.Log("RECV: {0}", xml);
        }
        
        /// <summary>
        /// On a library thread it re-posts itself to the UI thread and returns. On the UI thread it
        /// drops the connection, notifies the host, and schedules a reconnect unless the client has
        /// given up.
        /// </summary>
        private void XmppCon_OnSocketError(object sender, Exception ex)
        {
            Program.Log("--> JabberClient.XmppCon_OnSocketError()");

            if (!IsInMainThread())
            {
                _syncContext.Post(o => XmppCon_OnSocketError(sender, ex), null);
                Program.Log("JabberClient.XmppCon_OnSocketError() ==> (not from main thread)");
                return;
            }

            DropConnection();

            OnConnectionClosed(ex);

            if (_giveUp)
            {
                Program.Log("JabberClient.XmppCon_OnSocketError() ==> (giveUp)");
                return;
            }

            _reconnectionManager.SheduleReconnect();

            Program.Log("JabberClient.XmppCon_OnSocketError() ==>");
        }
        
        /// <summary>
        /// Only forwards the exception to the host on the UI thread; the connection is neither
        /// dropped nor reconnected here.
        /// </summary>
        private void XmppCon_OnError(object sender, Exception ex)
        {
            Program.Log("--> XmppCon_OnError()");

            if (!IsInMainThread())
            {
                _syncContext.Post(o => XmppCon_OnError(sender, ex), null);
                Program.Log("XmppCon_OnError() ==>");
                return;
            }

            OnError(ex);
            
            Program.Log("XmppCon_OnError() ==>");
        }

        /// <summary>
        /// Авторизация неудачна
        /// </summary>
        private void XmppCon_OnAuthError(object sender, Element e)
        {
            Program.Log("--> JabberClient.XmppCon_OnAuthError(): {0}", e == null ? "" : e.ToString());

            // The failed connection is dropped right away on the library thread, before posting;
            // the UI-thread pass then calls DropConnection on an already-null field, which returns
            // at once.
            if (!IsInMainThread())
            {
                DropConnection();
                _syncContext.Post(o => XmppCon_OnAuthError(sender, e), null);
                Program.Log("JabberClient.XmppCon_OnAuthError() ==> (not from main thread)");
                return;
            }

            DropConnection();

            if (_giveUp)
            {
                Program.Log("JabberClient.XmppCon_OnAuthError() ==> (giveUp)");
                return;
            }

            // Credentials that once worked are never re-registered; the failure is treated as
            // transient and left to the reconnect timer.
            if (_everLoggedIn)
            {
                // Учётка уже срабатывала: никаких регистраций, только переподключаемся.
                Program.Log("JabberClient.XmppCon_OnAuthError() ==> (учетка рабочая, только переподключаемся)");
                _reconnectionManager.SheduleReconnect();
                return;
            }

            // По-хорошему, ошибку о неверном пароле надо выискивать в собранной по кусочкам строке Element e, но _everLoggedIn == false, т.е. пока лажа.
            this.Register();

            Program.Log("JabberClient.XmppCon_OnAuthError() ==>");
        }

        /// <summary>Ошибка регистрации (например конфликт имён)</summary>
        private void XmppCon_OnRegisterError(object sender, Element e)
        {
            if (!IsInMainThread())
            {
                _syncContext.Post(o => XmppCon_OnRegisterError(sender, e), null);
                return;
            }

            bool isConflict = false;
            string rawError = e == null ? "" : e.ToString();
            IQ failedIq = e as IQ;
            if (failedIq != null && failedIq.Error != null)
            {
                isConflict = failedIq.Error.Condition == agsXMPP.protocol.client.ErrorCondition.Conflict || (int)failedIq.Error.Code == 409;
            }

            Program.Log("#чат# Ошибка регистрации. conflict={0}, ответ сервера: {1}", isConflict, rawError);
            DropConnection();

            if (_giveUp)
            {
                return;
            }

            if (!isConflict)
            {
                // Иная ошибка — не крутим цикл.
                GiveUp(RegistrationErrorReason.Unknown);
                return;
            }

            if (!RotateCredentials())
            {
                GiveUp(RegistrationErrorReason.LimitReached);
                return;
            }

            Register();
        }

        /// <summary>
        /// Предоставляем данные для регистрации
        /// </summary>
        private void XmppCon_OnRegisterInformation(object sender, agsXMPP.protocol.iq.register.RegisterEventArgs args)
        {
            args.Register.Data.Remove();            
            args.Register.Username = XmppCon.Username;
            args.Register.Password = XmppCon.Password;
        }

        /// <summary>
        /// Зарегистрированы (после закрытия соединения выполним вход)
        /// </summary>
        private void XmppCon_OnRegister(object sender)
        {
            Program.Log("#чат# Учетная запись '{0}' зарегистрирована", _userName);
            _newAccountRegisteredSuccessfully = true;
            _everLoggedIn                     = true;
        }

        /// <summary>
        /// Приходит информация о списке контактов, отслеживаю чтобы support был в списке контактов
        /// </summary>
        private void XmppCon_OnRosterItem(object sender, agsXMPP.protocol.iq.roster.RosterItem item)
        {
            // Items being removed are skipped; any other item updates the flag from whether its
            // JID is the support account.
            if (item.Subscription != agsXMPP.protocol.iq.roster.SubscriptionType.remove)
            {
                this._supportAddedToTheFriends = ItsSupport(item.Jid);
            }
        }

        /// <summary>
        /// Sends initial presence with no show value once the roster is loaded; the server reflects
        /// it back to this client, and XmppCon_OnPresence recognises that echo through ItsMe.
        /// </summary>
        private void XmppCon_OnRosterEnd(object sender)
        {
            XmppCon.Show = agsXMPP.protocol.client.ShowType.NONE;
            XmppCon.SendMyPresence();
        }

        private void XmppCon_OnRosterStart(object sender)
        {
        }

        /// <summary>
        /// Изменение присутсвия пользователя (можно автоматом согласиться с приглашением в друзья)
        /// </summary>
        private void XmppCon_OnPresence(object sender, agsXMPP.protocol.client.Presence pres)
        {
            if (!IsInMainThread())
            {
                _syncContext.Post(o => XmppCon_OnPresence(sender, pres), null);
                return;
            }

            if ((pres.Type == PresenceType.subscribe) && ItsSupport(pres.From.Bare))
            {
                // Подтвердим приглашение дружить от support-а
                var presenceManager = new PresenceManager(XmppCon);
                presenceManager.ApproveSubscriptionRequest(pres.From.Bare);
                return;
            }

            if (ItsMe(pres.From.Bare))
            {
                if (pres.Type == PresenceType.available && (pres.Show == ShowType.chat || pres.Show == ShowType.NONE))
                {
                    if (!_supportAddedToTheFriends)
                        AddSupportToFriends();
                    OnIamOnline();
                }
            }else if (ItsSupport(pres.From.Bare))
            {
                OnSupportChangePresense(pres);
            }
        }

        /// <summary>
        /// Forwards the body of every incoming message to the host without checking the sender.
        /// </summary>
        private void XmppCon_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
        {
            if (!IsInMainThread())
            {
                _syncContext.Post(o => XmppCon_OnMessage(sender, msg), null);
                return;
            }

            OnNewMessage(msg.Body);
        }

        private void XmppCon_OnStateChanged(object sender, XmppConnectionState state)
        {
            Program.Log("Connection changed to: " + state);
        }

        /// <summary>Успешная авторизация (пароль рабочий)</summary>
        private void XmppCon_OnLogin(object sender)
        {
            Program.Log("--> XmppCon_OnLogin()");
            _everLoggedIn = true;
            _registerAttempts = 0;
            Program.Log("XmppCon_OnLogin() ==>");
        }

        /// <summary>
        /// The reconnect is scheduled on the first pass, which may be on the worker thread; the
        /// posted UI-thread pass schedules again, which just restarts the timer at the current
        /// interval.
        /// </summary>
        private void XmppCon_OnClose(object sender)
        {
            Program.Log("--> XmppCon_OnClose()");

            if (_giveUp)
            {
                Program.Log("XmppCon_OnClose() ==> (giveUp)");
                return;
            }

            _reconnectionManager.SheduleReconnect();

            // этот обработчик вызывается из воркера, так что надо диспатчить действия в ГУИ-поток
            if (!IsInMainThread())
            {
                Program.Log("Posting XmppCon_OnClose() to main thread ...");
                _syncContext.Post(o => XmppCon_OnClose(sender), null);
                Program.Log("XmppCon_OnClose() ==> (not in main thread)");
                return;
            }

            XmppCon = null;

            // After a registration the server closes the stream, and this reopens it for login
            // with the same credentials. The timer scheduled above later sees SessionStarted in
            // OnReconnect and clears itself.
            if (_newAccountRegisteredSuccessfully) //Переоткроем соединение и выполним вход.
            {
                _newAccountRegisteredSuccessfully = false;
                Open(false);
            }
            else
            {
                OnIamOffline();
            }

            Program.Log("XmppCon_OnClose() ==>");
        }

        /// <summary>
        /// Runs on the timer thread and maps the state to a timer action. If the client has given
        /// up, it returns ClearTimer. A null or disconnected connection posts InternalReconnect and
        /// returns IncreaseInterval, so waits grow 20, 40, 60 seconds up to 300. SessionStarted
        /// returns ClearTimer, and any in-between state returns KeepInterval, so the timer fires
        /// again after the same wait.
        /// </summary>
        private ReconnectionManager.ReconnectionAction OnReconnect()
        {
            Program.Log("--> JabberClient.OnReconnect()");

            if (_giveUp)
            {
                Program.Log("JabberClient.OnReconnect() ==> ClearTimer (giveUp)");
                return ReconnectionManager.ReconnectionAction.ClearTimer;
            }

            var result = ReconnectionManager.ReconnectionAction.KeepInterval;

            if (XmppCon == null || XmppCon.XmppConnectionState == XmppConnectionState.Disconnected)
            {
                _syncContext.Post(o => InternalReconnect(), null);
                result = ReconnectionManager.ReconnectionAction.IncreaseInterval;
            }
            else if (XmppCon.XmppConnectionState == XmppConnectionState.SessionStarted)
            {
                result = ReconnectionManager.ReconnectionAction.ClearTimer;
            }

            Program.Log("JabberClient.OnReconnect() ==> {0}", result);
            return result;
        }

        /// <summary>
        /// Runs on the UI thread. The flag is checked again because GiveUp may have run between the
        /// post and now; the half-open connection is dropped so Start builds a fresh one and logs
        /// in with the current credentials.
        /// </summary>
        private void InternalReconnect()
        {
            Program.Log("--> JabberClient.InternalReconnect()");

            if (_giveUp)
            {
                Program.Log("JabberClient.InternalReconnect() ==> (giveUp)");
                return;
            }

            DropConnection();
            Start();

            Program.Log("JabberClient.InternalReconnect() ==>");
        }

        private bool IsInMainThread()
        {
            return _uiThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Adds the support account to the roster under the name "Support" and asks for a presence
        /// subscription through the current connection's presence manager.
        /// </summary>
        private void AddSupportToFriends()
        {
            var RosterManager = new agsXMPP.protocol.iq.roster.RosterManager(XmppCon);
            RosterManager.AddRosterItem(SupportJid, "Support");
            _presenceManager.Subscribe(SupportJid);
        }


        /// <summary>
        /// Case-insensitive comparison with the bare JID; callers pass From.Bare, so resources do
        /// not affect the match.
        /// </summary>
        public bool ItsMe(string name)
        {
            bool result = MyJid.Equals(name, StringComparison.OrdinalIgnoreCase);
            return result;
        }

        public bool ItsSupport(string name)
        {
            bool result = SupportJid.Equals(name, StringComparison.OrdinalIgnoreCase);
            return result;
        }

    }
}
