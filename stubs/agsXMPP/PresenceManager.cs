// Stand-in for agsXMPP (not served here): presence subscriptions (RFC 6121 3). Written from
// GUI/Chat/JabberClient.cs's use only (Subscribe, ApproveSubscriptionRequest).
using agsXMPP.protocol.client;

namespace agsXMPP
{
    public class PresenceManager
    {
        readonly XmppClientConnection _connection;

        public PresenceManager(XmppClientConnection connection)
        {
            _connection = connection;
        }

        /// <summary>Asks the contact to share its presence.</summary>
        public void Subscribe(Jid to)
        {
            _connection.Send(new Presence { Type = PresenceType.subscribe, To = to });
        }

        /// <summary>Lets the contact see this user's presence.</summary>
        public void ApproveSubscriptionRequest(Jid to)
        {
            _connection.Send(new Presence { Type = PresenceType.subscribed, To = to });
        }
    }
}
