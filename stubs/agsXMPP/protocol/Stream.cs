// Stand-in for agsXMPP (not served here): the stream features a server offers after the stream header
// (RFC 6120 4.3.2) and the SASL PLAIN exchange (RFC 4616). JabberClient.cs names the namespaces of STARTTLS,
// stream compression (XEP-0138) and old iq-auth (XEP-0078) but switches none of them on, so the connection
// reads STARTTLS from the features only: a server that requires it is reported as an error. The compression
// and iq-auth types are here so that JabberClient.cs's using lines resolve; nothing negotiates them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.stream
{
    public class Features : Element
    {
        internal Features(XElement node) : base(node) { }

        public tls.StartTls StartTls
        {
            get
            {
                var node = Child("starttls", Uri.TLS);
                return node == null ? null : new tls.StartTls(node);
            }
        }

        public sasl.Mechanisms Mechanisms
        {
            get
            {
                var node = Child("mechanisms", Uri.SASL);
                return node == null ? null : new sasl.Mechanisms(node);
            }
        }

        public bool SupportsBind
        {
            get { return Child("bind", Uri.BIND) != null; }
        }

        public bool SupportsSession
        {
            get { return Child("session", Uri.SESSION) != null; }
        }
    }
}

namespace agsXMPP.protocol.sasl
{
    public class Mechanisms : Element
    {
        internal Mechanisms(XElement node) : base(node) { }

        public IEnumerable<string> Names
        {
            get { return Node.Elements(XName.Get("mechanism", Uri.SASL)).Select(m => m.Value); }
        }
    }

    /// <summary>The SASL PLAIN request: authzid (empty), user name and password, base64.</summary>
    public class Auth : Element
    {
        public Auth(string userName, string password) : base("auth", Uri.SASL)
        {
            SetAttribute("mechanism", "PLAIN");
            Node.Value = Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + userName + "\0" + password));
        }
    }
}

namespace agsXMPP.protocol.tls
{
    public class StartTls : Element
    {
        internal StartTls(XElement node) : base(node) { }

        public bool Required
        {
            get { return Child("required", Uri.TLS) != null; }
        }
    }
}

namespace agsXMPP.protocol.extensions.compression
{
    public class Compression : Element
    {
        internal Compression(XElement node) : base(node) { }
    }
}

namespace agsXMPP.protocol.iq.auth
{
    public class AuthFeature : Element
    {
        internal AuthFeature(XElement node) : base(node) { }
    }
}
