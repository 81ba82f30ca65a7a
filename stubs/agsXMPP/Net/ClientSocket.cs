// Stand-in for agsXMPP (not served here): the connection's TCP socket and the DNS SRV lookup of the server's
// client port (RFC 6120 3.2.1: _xmpp-client._tcp.<domain>). Written from GUI/Chat/JabberClient.cs's use only
// (ClientSocket.ConnectTimeout, AutoResolveConnectServer). The SRV query goes over UDP to the DNS servers the
// system names; no answer, an error or no record leaves the host and port the caller gave.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace agsXMPP.Net
{
    public class ClientSocket
    {
        /// <summary>Milliseconds a connect may take.</summary>
        public int ConnectTimeout { get; set; } = 10000;

        internal TcpClient Connect(string host, int port)
        {
            var client = new TcpClient();
            try
            {
                var connecting = client.ConnectAsync(host, port);
                if (!connecting.Wait(ConnectTimeout))
                {
                    throw new SocketException((int)SocketError.TimedOut);
                }
                return client;
            }
            catch (AggregateException e)
            {
                client.Close();
                throw e.InnerException;
            }
            catch
            {
                client.Close();
                throw;
            }
        }
    }

    /// <summary>An SRV record's target and port.</summary>
    internal class SrvRecord
    {
        public string Target;
        public int Port;
        public int Priority;
        public int Weight;
    }

    internal static class SrvResolver
    {
        const int QueryTimeout = 2000;

        /// <summary>The record of lowest priority (highest weight among equals), or null.</summary>
        public static SrvRecord Resolve(string name)
        {
            foreach (var server in DnsServers())
            {
                try
                {
                    var records = Query(server, name);
                    return records.OrderBy(r => r.Priority).ThenByDescending(r => r.Weight).FirstOrDefault();
                }
                catch (Exception)
                {
                    // No answer or a broken one: the next server, then the caller's host and port.
                }
            }
            return null;
        }

        static IEnumerable<IPAddress> DnsServers()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().DnsAddresses)
                .Distinct()
                .ToList();
        }

        static List<SrvRecord> Query(IPAddress server, string name)
        {
            var id = (ushort)new Random().Next(ushort.MaxValue);
            var query = new List<byte> { (byte)(id >> 8), (byte)id, 0x01, 0x00, 0, 1, 0, 0, 0, 0, 0, 0 };
            foreach (var label in name.TrimEnd('.').Split('.'))
            {
                var bytes = Encoding.ASCII.GetBytes(label);
                query.Add((byte)bytes.Length);
                query.AddRange(bytes);
            }
            query.AddRange(new byte[] { 0, 0, 33, 0, 1 });   // QTYPE SRV, QCLASS IN

            using (var udp = new UdpClient(server.AddressFamily))
            {
                udp.Client.ReceiveTimeout = QueryTimeout;
                udp.Connect(server, 53);
                udp.Send(query.ToArray(), query.Count);
                var remote = new IPEndPoint(IPAddress.Any, 0);
                var answer = udp.Receive(ref remote);
                return ParseAnswer(answer, id);
            }
        }

        static List<SrvRecord> ParseAnswer(byte[] msg, ushort id)
        {
            var records = new List<SrvRecord>();
            if (msg.Length < 12 || ((msg[0] << 8) | msg[1]) != id || (msg[3] & 0x0F) != 0)
            {
                return records;
            }
            int questions = (msg[4] << 8) | msg[5];
            int answers = (msg[6] << 8) | msg[7];
            int pos = 12;
            for (int i = 0; i < questions; i++)
            {
                ReadName(msg, ref pos);
                pos += 4;
            }
            for (int i = 0; i < answers; i++)
            {
                ReadName(msg, ref pos);
                int type = (msg[pos] << 8) | msg[pos + 1];
                int length = (msg[pos + 8] << 8) | msg[pos + 9];
                pos += 10;
                if (type == 33)
                {
                    int data = pos + 6;
                    var record = new SrvRecord
                    {
                        Priority = (msg[pos] << 8) | msg[pos + 1],
                        Weight = (msg[pos + 2] << 8) | msg[pos + 3],
                        Port = (msg[pos + 4] << 8) | msg[pos + 5],
                        Target = ReadName(msg, ref data)
                    };
                    // "." says the service is decidedly not offered at this domain.
                    if (record.Target.Length > 0)
                    {
                        records.Add(record);
                    }
                }
                pos += length;
            }
            return records;
        }

        /// <summary>A domain name at pos (labels, or a pointer to them); pos moves past it.</summary>
        static string ReadName(byte[] msg, ref int pos)
        {
            var labels = new List<string>();
            int at = pos;
            bool jumped = false;
            while (true)
            {
                int length = msg[at];
                if (length == 0)
                {
                    at++;
                    break;
                }
                if ((length & 0xC0) == 0xC0)
                {
                    if (!jumped)
                    {
                        pos = at + 2;
                    }
                    jumped = true;
                    at = ((length & 0x3F) << 8) | msg[at + 1];
                    continue;
                }
                labels.Add(Encoding.ASCII.GetString(msg, at + 1, length));
                at += length + 1;
            }
            if (!jumped)
            {
                pos = at;
            }
            return string.Join(".", labels);
        }
    }
}
