// Stand-in for agsXMPP (not served here): an XMPP address user@server/resource. Written from
// GUI/Chat/JabberClient.cs's use only (Server, Bare, made from and read as a string).
namespace agsXMPP
{
    public class Jid
    {
        public Jid(string jid)
        {
            string rest = jid ?? "";
            int slash = rest.IndexOf('/');
            if (slash >= 0)
            {
                Resource = rest.Substring(slash + 1);
                rest = rest.Substring(0, slash);
            }
            int at = rest.IndexOf('@');
            if (at >= 0)
            {
                User = rest.Substring(0, at);
                rest = rest.Substring(at + 1);
            }
            Server = rest;
        }

        public string User { get; private set; }
        public string Server { get; private set; }
        public string Resource { get; private set; }

        /// <summary>The address without the resource.</summary>
        public string Bare
        {
            get { return string.IsNullOrEmpty(User) ? Server : User + "@" + Server; }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Resource) ? Bare : Bare + "/" + Resource;
        }

        public static implicit operator Jid(string jid)
        {
            return jid == null ? null : new Jid(jid);
        }

        public static implicit operator string(Jid jid)
        {
            return jid == null ? null : jid.ToString();
        }
    }
}
