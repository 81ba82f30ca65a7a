// Stand-in for agsXMPP (not served here): the XML namespaces of the XMPP protocol (RFC 6120/6121, XEP-0077,
// XEP-0199) that the stand-in's stanzas and its connection use.
namespace agsXMPP.protocol
{
    public static class Uri
    {
        public const string STREAM      = "http://etherx.jabber.org/streams";
        public const string CLIENT      = "jabber:client";
        public const string STANZAS     = "urn:ietf:params:xml:ns:xmpp-stanzas";
        public const string TLS         = "urn:ietf:params:xml:ns:xmpp-tls";
        public const string SASL        = "urn:ietf:params:xml:ns:xmpp-sasl";
        public const string BIND        = "urn:ietf:params:xml:ns:xmpp-bind";
        public const string SESSION     = "urn:ietf:params:xml:ns:xmpp-session";
        public const string COMPRESS    = "http://jabber.org/features/compress";
        public const string IQ_AUTH     = "http://jabber.org/features/iq-auth";
        public const string IQ_REGISTER = "jabber:iq:register";
        public const string IQ_ROSTER   = "jabber:iq:roster";
        public const string X_DATA      = "jabber:x:data";
        public const string PING        = "urn:xmpp:ping";
    }
}
