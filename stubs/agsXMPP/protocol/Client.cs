// Stand-in for agsXMPP (not served here): the client stanzas iq, presence and message (RFC 6120/6121) and the
// stanza error. Written from GUI/Chat/JabberClient.cs's use only: the properties it reads and sets are read
// from and written to the stanza's attributes and child elements.
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.client
{
    public enum IqType { get, set, result, error }

    public enum MessageType { normal, chat, groupchat, headline, error }

    /// <summary>available: a presence without a type attribute.</summary>
    public enum PresenceType { available, unavailable, subscribe, subscribed, unsubscribe, unsubscribed, probe, error }

    /// <summary>NONE: a presence without a show element.</summary>
    public enum ShowType { NONE, away, chat, dnd, xa }

    /// <summary>The defined stanza error conditions (RFC 6120 8.3.3); a condition not listed reads as UndefinedCondition.</summary>
    public enum ErrorCondition
    {
        BadRequest, Conflict, FeatureNotImplemented, Forbidden, Gone, InternalServerError, ItemNotFound, JidMalformed,
        NotAcceptable, NotAllowed, NotAuthorized, PolicyViolation, RecipientUnavailable, Redirect, RegistrationRequired,
        RemoteServerNotFound, RemoteServerTimeout, ResourceConstraint, ServiceUnavailable, SubscriptionRequired,
        UndefinedCondition, UnexpectedRequest
    }

    /// <summary>A stanza: to, from and id attributes.</summary>
    public class Stanza : Element
    {
        static int _lastId;

        internal Stanza(string tagName) : base(tagName, Uri.CLIENT) { }
        internal Stanza(XElement node) : base(node) { }

        public Jid To
        {
            get { return GetAttribute("to"); }
            set { SetAttribute("to", value); }
        }

        public Jid From
        {
            get { return GetAttribute("from"); }
            set { SetAttribute("from", value); }
        }

        public string Id
        {
            get { return GetAttribute("id"); }
            set { SetAttribute("id", value); }
        }

        internal void GenerateId()
        {
            Id = "sm" + Interlocked.Increment(ref _lastId);
        }

        /// <summary>The stanza's error child, or null.</summary>
        public Error Error
        {
            get
            {
                var node = Child("error", Uri.CLIENT);
                return node == null ? null : new Error(node);
            }
        }

        internal static T ParseType<T>(string value, T absent) where T : struct
        {
            T result;
            return value != null && Enum.TryParse(value, out result) ? result : absent;
        }
    }

    public class IQ : Stanza
    {
        public IQ() : base("iq") { GenerateId(); }
        public IQ(IqType type) : this() { Type = type; }
        internal IQ(XElement node) : base(node) { }

        public IqType Type
        {
            get { return ParseType(GetAttribute("type"), IqType.get); }
            set { SetAttribute("type", value.ToString()); }
        }

        /// <summary>The iq's payload: its first child element.</summary>
        public Element Query
        {
            get { return FirstChild; }
            set { Node.RemoveNodes(); Node.Add(value.Node); }
        }
    }

    public class Message : Stanza
    {
        public Message() : base("message") { }
        internal Message(XElement node) : base(node) { }

        public MessageType Type
        {
            get { return ParseType(GetAttribute("type"), MessageType.normal); }
            set { SetAttribute("type", value.ToString()); }
        }

        public string Body
        {
            get { return GetTag("body"); }
            set { SetTag("body", value); }
        }
    }

    public class Presence : Stanza
    {
        public Presence() : base("presence") { }
        internal Presence(XElement node) : base(node) { }

        public PresenceType Type
        {
            get { return ParseType(GetAttribute("type"), PresenceType.available); }
            set { SetAttribute("type", value == PresenceType.available ? null : value.ToString()); }
        }

        public ShowType Show
        {
            get { return ParseType(GetTag("show"), ShowType.NONE); }
            set { SetTag("show", value == ShowType.NONE ? null : value.ToString()); }
        }
    }

    /// <summary>A stanza error: its condition element and the old numeric code attribute (0 when absent).</summary>
    public class Error : Element
    {
        internal Error(XElement node) : base(node) { }

        public ErrorCondition Condition
        {
            get
            {
                var condition = Node.Elements().FirstOrDefault(e => e.Name.NamespaceName == Uri.STANZAS && e.Name.LocalName != "text");
                ErrorCondition result;
                if (condition != null && Enum.TryParse(condition.Name.LocalName.Replace("-", ""), true, out result))
                    return result;
                return ErrorCondition.UndefinedCondition;
            }
        }

        public int Code
        {
            get
            {
                int code;
                return int.TryParse(GetAttribute("code"), out code) ? code : 0;
            }
        }
    }
}
