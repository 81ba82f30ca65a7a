// Stand-in for agsXMPP (not served here): an XMPP client connection (RFC 6120/6121) over a TCP socket, written
// from GUI/Chat/JabberClient.cs's use only. Open connects on a background thread (to the server's
// _xmpp-client._tcp SRV record when AutoResolveConnectServer is set, else to Server:Port) and then either
// registers the account in-band (RegisterAccount, XEP-0077; the stream is closed afterwards) or logs in with
// SASL PLAIN, binds a resource the server names, starts the session, fetches the roster and reads stanzas until
// the stream ends. Every event is raised on that thread. KeepAlive writes a space after KeepAliveInterval
// seconds without sending (RFC 6120 4.6.1). TLS and stream compression are not negotiated: JabberClient
// switches neither on.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using agsXMPP.Net;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.register;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.stream;
using agsXMPP.Xml.Dom;
using Uri = agsXMPP.protocol.Uri;

namespace agsXMPP
{
    public enum XmppConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Registering,
        Authenticating,
        Binding,
        SessionStarted
    }

    public delegate void ObjectHandler(object sender);
    public delegate void XmlHandler(object sender, string xml);
    public delegate void ErrorHandler(object sender, Exception ex);
    public delegate void XmppElementHandler(object sender, Element e);
    public delegate void XmppConnectionStateHandler(object sender, XmppConnectionState state);
    public delegate void IqHandler(object sender, IQ iq);
    public delegate void PresenceHandler(object sender, Presence pres);
    public delegate void MessageHandler(object sender, Message msg);
    public delegate void RosterHandler(object sender, RosterItem item);
    public delegate void RegisterEventHandler(object sender, RegisterEventArgs args);

    /// <summary>A failure of the protocol itself (not of the socket).</summary>
    internal class XmppException : Exception
    {
        public XmppException(string message) : base(message) { }
    }

    public class XmppClientConnection
    {
        readonly object _sendLock = new object();
        TcpClient _client;
        Stream _stream;
        XmlReader _reader;
        bool _advance;
        Thread _thread;
        Timer _keepAlive;
        DateTime _lastSend;
        string _rosterId;
        volatile bool _closing;
        readonly ManualResetEvent _ended = new ManualResetEvent(true);

        public XmppClientConnection(string server)
        {
            Server = server;
            Port = 5222;
            KeepAliveInterval = 120;
            ClientSocket = new ClientSocket();
        }

        public ClientSocket ClientSocket { get; private set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>Open registers Username/Password in-band instead of logging in.</summary>
        public bool RegisterAccount { get; set; }
        public bool AutoResolveConnectServer { get; set; }
        public bool KeepAlive { get; set; }
        /// <summary>Seconds.</summary>
        public int KeepAliveInterval { get; set; }
        /// <summary>The show value SendMyPresence sends.</summary>
        public ShowType Show { get; set; }
        public XmppConnectionState XmppConnectionState { get; private set; }

        public event XmlHandler OnReadXml;
        public event XmlHandler OnWriteXml;
        public event IqHandler OnIq;
        public event ObjectHandler OnRosterStart;
        public event ObjectHandler OnRosterEnd;
        public event RosterHandler OnRosterItem;
        public event ObjectHandler OnLogin;
        public event ObjectHandler OnClose;
        public event ErrorHandler OnError;
        public event PresenceHandler OnPresence;
        public event MessageHandler OnMessage;
        public event XmppElementHandler OnAuthError;
        public event ObjectHandler OnRegistered;
        public event XmppElementHandler OnRegisterError;
        public event RegisterEventHandler OnRegisterInformation;
        public event ErrorHandler OnSocketError;
        public event XmppConnectionStateHandler OnXmppConnectionStateChanged;

        /// <summary>Starts connecting and returns; the outcome comes through the events.</summary>
        public void Open()
        {
            _closing = false;
            _ended.Reset();
            SetState(XmppConnectionState.Connecting);
            _thread = new Thread(Run) { IsBackground = true, Name = "XMPP " + Server };
            _thread.Start();
        }

        /// <summary>
        /// Ends the stream; the server's end of it (or two seconds) closes the socket and raises OnClose.
        /// </summary>
        public void Close()
        {
            lock (_sendLock)
            {
                if (_closing)
                {
                    return;
                }
                _closing = true;
            }
            Write("</stream:stream>");
            if (Thread.CurrentThread != _thread && !_ended.WaitOne(2000))
            {
                CloseSocket();
            }
        }

        public void Send(Element e)
        {
            Write(e.ToString());
        }

        public void SendMyPresence()
        {
            Send(new Presence { Show = Show });
        }

        void Run()
        {
            try
            {
                string host = Server;
                int port = Port;
                if (AutoResolveConnectServer)
                {
                    var srv = SrvResolver.Resolve("_xmpp-client._tcp." + Server);
                    if (srv != null)
                    {
                        host = srv.Target;
                        port = srv.Port;
                    }
                }
                var client = ClientSocket.Connect(host, port);
                lock (_sendLock)
                {
                    _client = client;
                    _stream = client.GetStream();
                    _lastSend = DateTime.UtcNow;
                }
            }
            catch (Exception e)
            {
                SetState(XmppConnectionState.Disconnected);
                _ended.Set();
                if (OnSocketError != null) OnSocketError(this, e);
                return;
            }

            SetState(XmppConnectionState.Connected);
            if (KeepAlive)
            {
                _keepAlive = new Timer(SendKeepAlive, null, 1000, 1000);
            }

            Exception error = null;
            try
            {
                if (!_closing)
                {
                    var features = OpenStream();
                    if (features.StartTls != null && features.StartTls.Required)
                    {
                        // This stub never switches TLS on: a server that requires STARTTLS ends
                        // the run with OnError and then OnClose. agsXMPP's own connection can
                        // negotiate STARTTLS before it logs in.
                        throw new XmppException("The server requires STARTTLS, which this connection does not switch on");
                    }
                    if (RegisterAccount)
                    {
                        RegisterNewAccount();
                    }
                    else
                    {
                        Login(features);
                    }
                    Element e;
                    while ((e = ReadElement()) != null)
                    {
                        Dispatch(e);
                    }
                }
            }
            catch (Exception e)
            {
                // Once this side has ended the stream, a socket that goes away is the expected end.
                if (!_closing || e is XmppException)
                {
                    error = e;
                }
            }

            if (_keepAlive != null)
            {
                _keepAlive.Dispose();
            }
            CloseSocket();
            SetState(XmppConnectionState.Disconnected);
            _ended.Set();

            if (error != null && !(error is XmppException))
            {
                if (OnSocketError != null) OnSocketError(this, error);
                return;
            }
            if (error != null && OnError != null)
            {
                OnError(this, error);
            }
            if (OnClose != null) OnClose(this);
        }

        /// <summary>Sends the stream header and reads the server's header and stream features.</summary>
        Features OpenStream()
        {
            Write("<?xml version='1.0'?><stream:stream to='" + SecurityElement(Server) + "' xmlns='" + Uri.CLIENT +
                  "' xmlns:stream='" + Uri.STREAM + "' version='1.0'>");
            _reader = XmlReader.Create(_stream, new XmlReaderSettings
            {
                CloseInput = false,
                IgnoreWhitespace = true,
                DtdProcessing = DtdProcessing.Prohibit
            });
            _reader.MoveToContent();
            if (_reader.LocalName != "stream" || _reader.NamespaceURI != Uri.STREAM)
            {
                throw new XmppException("The server did not open an XMPP stream: " + _reader.Name);
            }
            _advance = true;
            var features = ReadElement() as Features;
            if (features == null)
            {
                throw new XmppException("The server sent no stream features");
            }
            return features;
        }

        void RegisterNewAccount()
        {
            SetState(XmppConnectionState.Registering);
            var form = Request(new IQ(IqType.get) { Query = new Register() });
            if (form == null)
            {
                return;
            }
            if (form.Type == IqType.result && form.Query is Register)
            {
                var args = new RegisterEventArgs((Register)form.Query);
                if (OnRegisterInformation != null) OnRegisterInformation(this, args);
                var answer = Request(new IQ(IqType.set) { Query = args.Register });
                if (answer == null)
                {
                    return;
                }
                if (answer.Type == IqType.result)
                {
                    if (OnRegistered != null) OnRegistered(this);
                }
                else if (OnRegisterError != null)
                {
                    OnRegisterError(this, answer);
                }
            }
            else if (OnRegisterError != null)
            {
                OnRegisterError(this, form);
            }
            Close();
        }

        void Login(Features features)
        {
            SetState(XmppConnectionState.Authenticating);
            // This stub tries only SASL PLAIN, so a server that offers only other mechanisms fails
            // here with OnError. agsXMPP also implements further mechanisms, such as DIGEST-MD5.
            if (features.Mechanisms == null || !features.Mechanisms.Names.Contains("PLAIN"))
            {
                throw new XmppException("The server offers no SASL PLAIN authentication");
            }
            Send(new protocol.sasl.Auth(Username, Password));
            var answer = ReadElement();
            if (answer == null)
            {
                return;
            }
            if (answer.Node.Name != XName.Get("success", Uri.SASL))
            {
                if (OnAuthError != null) OnAuthError(this, answer);
                Close();
                return;
            }

            // After SASL the stream starts again (RFC 6120 6.4.6).
            features = OpenStream();
            SetState(XmppConnectionState.Binding);
            // The bind request here names no resource, so the server chooses one. agsXMPP sends
            // the value of its own Resource property.
            var bound = Request(new IQ(IqType.set) { Query = new Element("bind", Uri.BIND) });
            if (bound == null || bound.Type != IqType.result)
            {
                throw new XmppException("Resource binding failed: " + bound);
            }
            if (features.SupportsSession)
            {
                var session = Request(new IQ(IqType.set) { Query = new Element("session", Uri.SESSION) });
                if (session == null || session.Type != IqType.result)
                {
                    throw new XmppException("The session was not started: " + session);
                }
            }
            SetState(XmppConnectionState.SessionStarted);
            if (OnLogin != null) OnLogin(this);

            var roster = new IQ(IqType.get) { Query = new Element("query", Uri.IQ_ROSTER) };
            _rosterId = roster.Id;
            Send(roster);
        }

        /// <summary>Sends the iq and reads up to its answer; stanzas before it are dispatched.</summary>
        IQ Request(IQ iq)
        {
            Send(iq);
            Element e;
            while ((e = ReadElement()) != null)
            {
                var answer = e as IQ;
                if (answer != null && answer.Id == iq.Id && (answer.Type == IqType.result || answer.Type == IqType.error))
                {
                    return answer;
                }
                Dispatch(e);
            }
            return null;
        }

        void Dispatch(Element e)
        {
            var iq = e as IQ;
            if (iq != null)
            {
                var query = iq.Query;
                bool isRoster = query != null && query.Node.Name == XName.Get("query", Uri.IQ_ROSTER);
                if (isRoster && iq.Type == IqType.result && iq.Id == _rosterId)
                {
                    _rosterId = null;
                    if (OnRosterStart != null) OnRosterStart(this);
                    RaiseRosterItems(query);
                    if (OnRosterEnd != null) OnRosterEnd(this);
                }
                else if (isRoster && iq.Type == IqType.set)
                {
                    // A roster push (RFC 6121 2.1.6) is acknowledged.
                    RaiseRosterItems(query);
                    Send(new IQ { Id = iq.Id, Type = IqType.result });
                }
                if (OnIq != null) OnIq(this, iq);
            }
            else if (e is Presence)
            {
                if (OnPresence != null) OnPresence(this, (Presence)e);
            }
            else if (e is Message)
            {
                if (OnMessage != null) OnMessage(this, (Message)e);
            }
            else if (e.Node.Name == XName.Get("error", Uri.STREAM))
            {
                var condition = e.FirstChild;
                if (OnError != null) OnError(this, new XmppException("Stream error: " + (condition == null ? "" : condition.Node.Name.LocalName)));
            }
        }

        void RaiseRosterItems(Element query)
        {
            foreach (var item in query.Node.Elements(XName.Get("item", Uri.IQ_ROSTER)))
            {
                if (OnRosterItem != null) OnRosterItem(this, new RosterItem(item));
            }
        }

        /// <summary>The next top-level element of the stream, or null when the server has ended it.</summary>
        Element ReadElement()
        {
            while (true)
            {
                if (_advance && !_reader.Read())
                {
                    return null;
                }
                _advance = true;
                if (_reader.NodeType == XmlNodeType.EndElement && _reader.Depth == 0)
                {
                    return null;
                }
                if (_reader.NodeType == XmlNodeType.Element && _reader.Depth == 1)
                {
                    // The subtree reader stops on the element's own end, so nothing after it is awaited.
                    XElement node;
                    using (var subtree = _reader.ReadSubtree())
                    {
                        node = XElement.Load(subtree);
                    }
                    var element = Element.Wrap(node);
                    if (OnReadXml != null) OnReadXml(this, element.ToString());
                    return element;
                }
            }
        }

        void Write(string xml)
        {
            var bytes = Encoding.UTF8.GetBytes(xml);
            lock (_sendLock)
            {
                if (_stream == null)
                {
                    return;
                }
                try
                {
                    _stream.Write(bytes, 0, bytes.Length);
                    _lastSend = DateTime.UtcNow;
                }
                catch (Exception)
                {
                    // A broken socket is reported by the reading thread.
                    return;
                }
            }
            if (OnWriteXml != null && xml != " ") OnWriteXml(this, xml);
        }

        void SendKeepAlive(object state)
        {
            if ((DateTime.UtcNow - _lastSend).TotalSeconds >= KeepAliveInterval)
            {
                Write(" ");
            }
        }

        void CloseSocket()
        {
            lock (_sendLock)
            {
                if (_client != null)
                {
                    _client.Close();
                }
                _client = null;
                _stream = null;
            }
        }

        void SetState(XmppConnectionState state)
        {
            if (XmppConnectionState == state)
            {
                return;
            }
            XmppConnectionState = state;
            if (OnXmppConnectionStateChanged != null) OnXmppConnectionStateChanged(this, state);
        }

        static string SecurityElement(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }
    }
}
