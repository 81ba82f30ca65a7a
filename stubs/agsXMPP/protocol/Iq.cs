// Stand-in for agsXMPP (not served here): in-band registration (XEP-0077), the roster (RFC 6121) and ping
// (XEP-0199). Written from GUI/Chat/JabberClient.cs's use only: RegisterEventArgs.Register (Data, Username,
// Password), RosterItem (Jid, Subscription), RosterManager.AddRosterItem and Ping.
using System;
using System.Xml.Linq;
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.iq.register
{
    /// <summary>The jabber:iq:register query.</summary>
    public class Register : Element
    {
        internal Register() : base("query", Uri.IQ_REGISTER) { }
        internal Register(XElement node) : base(node) { }

        /// <summary>The server's data form (jabber:x:data), or null when it sent none.</summary>
        public Element Data
        {
            get
            {
                var form = Child("x", Uri.X_DATA);
                return form == null ? null : new Element(form);
            }
        }

        public string Username
        {
            get { return GetTag("username"); }
            set { SetTag("username", value); }
        }

        public string Password
        {
            get { return GetTag("password"); }
            set { SetTag("password", value); }
        }
    }

    /// <summary>The registration form the server sent; what the handler leaves in Register is sent back.</summary>
    public class RegisterEventArgs : EventArgs
    {
        internal RegisterEventArgs(Register register)
        {
            Register = register;
        }

        public Register Register { get; private set; }
    }
}

namespace agsXMPP.protocol.iq.roster
{
    public enum SubscriptionType { none, to, from, both, remove }

    public class RosterItem : Element
    {
        internal RosterItem() : base("item", Uri.IQ_ROSTER) { }
        internal RosterItem(XElement node) : base(node) { }

        public Jid Jid
        {
            get { return GetAttribute("jid"); }
            set { SetAttribute("jid", value); }
        }

        public string Name
        {
            get { return GetAttribute("name"); }
            set { SetAttribute("name", value); }
        }

        public SubscriptionType Subscription
        {
            get { return client.Stanza.ParseType(GetAttribute("subscription"), SubscriptionType.none); }
        }
    }

    public class RosterManager
    {
        readonly XmppClientConnection _connection;

        public RosterManager(XmppClientConnection connection)
        {
            _connection = connection;
        }

        /// <summary>Adds the contact to the user's roster on the server (a roster set).</summary>
        public void AddRosterItem(Jid jid, string name)
        {
            var item = new RosterItem { Jid = jid, Name = name };
            var query = new Element("query", Uri.IQ_ROSTER);
            query.Node.Add(item.Node);
            var iq = new client.IQ(client.IqType.set) { Query = query };
            _connection.Send(iq);
        }
    }
}

namespace agsXMPP.protocol.extensions.ping
{
    public class Ping : Element
    {
        internal Ping(XElement node) : base(node) { }
    }
}
