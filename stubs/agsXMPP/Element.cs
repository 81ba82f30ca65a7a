// Stand-in for agsXMPP (not served here): the XML element the chat client gets and sends. Written from
// GUI/Chat/JabberClient.cs's use only (FirstChild, Remove, ToString); it wraps an XElement, and a parsed
// element comes back as the stanza class its name and namespace say (IQ, Presence, Message, Ping ...).
using System.Linq;
using System.Xml.Linq;

namespace agsXMPP.Xml.Dom
{
    public class Element
    {
        internal readonly XElement Node;

        public Element(string tagName, string ns)
        {
            Node = new XElement(XName.Get(tagName, ns ?? ""));
        }

        internal Element(XElement node)
        {
            Node = node;
        }

        public Element FirstChild
        {
            get
            {
                var first = Node.Elements().FirstOrDefault();
                return first == null ? null : Wrap(first);
            }
        }

        /// <summary>Takes the element out of its parent.</summary>
        public void Remove()
        {
            Node.Remove();
        }

        public override string ToString()
        {
            return Node.ToString(SaveOptions.DisableFormatting);
        }

        internal string GetAttribute(string name)
        {
            return (string)Node.Attribute(name);
        }

        internal void SetAttribute(string name, string value)
        {
            Node.SetAttributeValue(name, value);
        }

        /// <summary>Text of the child element of that name in this element's namespace; null when absent.</summary>
        internal string GetTag(string name)
        {
            return (string)Node.Element(Node.Name.Namespace + name);
        }

        internal void SetTag(string name, string value)
        {
            Node.SetElementValue(Node.Name.Namespace + name, value);
        }

        internal XElement Child(string name, string ns)
        {
            return Node.Element(XName.Get(name, ns));
        }

        /// <summary>The typed object for an element read from the stream.</summary>
        internal static Element Wrap(XElement node)
        {
            string ns = node.Name.NamespaceName;
            switch (node.Name.LocalName)
            {
                case "iq":
                    if (ns == protocol.Uri.CLIENT) return new protocol.client.IQ(node);
                    break;
                case "presence":
                    if (ns == protocol.Uri.CLIENT) return new protocol.client.Presence(node);
                    break;
                case "message":
                    if (ns == protocol.Uri.CLIENT) return new protocol.client.Message(node);
                    break;
                case "error":
                    if (ns == protocol.Uri.CLIENT) return new protocol.client.Error(node);
                    break;
                case "ping":
                    if (ns == protocol.Uri.PING) return new protocol.extensions.ping.Ping(node);
                    break;
                case "query":
                    if (ns == protocol.Uri.IQ_REGISTER) return new protocol.iq.register.Register(node);
                    break;
                case "item":
                    if (ns == protocol.Uri.IQ_ROSTER) return new protocol.iq.roster.RosterItem(node);
                    break;
                case "features":
                    if (ns == protocol.Uri.STREAM) return new protocol.stream.Features(node);
                    break;
            }
            return new Element(node);
        }
    }
}
