/*
 * Runs FTP over plain TcpClient sockets. Connect opens the control connection, wraps it in TLS
 * right away or after AUTH TLS, logs in, sets PBSZ/PROT, probes FEAT for MLST and UTF8, and
 * switches to binary. List and Upload each open a fresh data connection through OpenData, which
 * also sends the transfer command. They read the closing reply on the control connection only
 * after that data connection is disposed. Every command passes through Send and ReadReply, and
 * Execute adds Check, which throws for codes of 400 and above. Many failures call Close, after
 * which Send throws until Connect runs again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Клиент FTP (RFC 959, MLSD по RFC 3659) с явным и неявным TLS (RFC 4217) на сокетах:
    /// один управляющий канал, на каждую передачу - свой канал данных.
    /// </summary>
    internal class FtpClient : IDisposable
    {
        /// <summary>
        /// Off sends no AUTH, PBSZ or PROT and keeps the data connections unencrypted.
        /// </summary>
        public enum TlsMode
        {
            Off,
            Explicit,   // AUTH TLS на обычном порту
            Implicit    // TLS сразу после подключения (порт 990)
        }

        /// <summary>
        /// One minute, used for connecting, accepting, socket sends and receives, and the wait for
        /// the TLS shutdown.
        /// </summary>
        private const int TIMEOUT_MS = 60000;
        /// <summary>
        /// Upload chunk size. Progress and the cancel check run once per chunk.
        /// </summary>
        private const int BLOCK_SIZE = 64 * 1024;

        /// <summary>
        /// SslStream.ShutdownAsync (TLS close_notify) appeared in .NET Framework 4.7, so it is looked
        /// up at run time. Mono has the method but sends no close_notify from it, so there it counts
        /// as missing.
        /// </summary>
        private static readonly MethodInfo ShutdownMethod = Type.GetType("Mono.Runtime") != null
            ? null
            : typeof(SslStream).GetMethod("ShutdownAsync", Type.EmptyTypes);

        /// <summary>
        /// Matches the six numbers of a PASV reply. Only the last two, the port bytes, are used.
        /// </summary>
        private static readonly Regex PasvRegex = new Regex(@"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)", RegexOptions.Compiled);
        /// <summary>
        /// Matches the port in an EPSV reply of the form "(|||port|)".
        /// </summary>
        private static readonly Regex EpsvRegex = new Regex(@"\|\|\|(\d+)\|", RegexOptions.Compiled);

        private TcpClient _control;
        /// <summary>
        /// Either the socket stream or an SslStream wrapped around it. Null means no session, and
        /// Send refuses to run then.
        /// </summary>
        private Stream _stream;
        // сервер понимает MLSD (по ответу FEAT)
        private bool _mlsd;

        public string Host { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public TlsMode Tls { get; set; }
        /// <summary>
        /// True means PASV/EPSV, where the client connects to the server. False means PORT/EPRT,
        /// where the server connects back to a local listener.
        /// </summary>
        public bool Passive { get; set; }
        /// <summary>
        /// Makes ValidateCertificate accept any policy error, on the control and data connections
        /// alike.
        /// </summary>
        public bool AcceptAnyCertificate { get; set; }
        /// <summary>PROT C: only the control channel is encrypted</summary>
        public bool ClearDataChannel { get; set; }
        /// <summary>Receives every command sent and reply line read; the password is masked</summary>
        public Action<string> Trace { get; set; }

        /// <summary>True when the last TLS handshake failed on the server certificate check</summary>
        public bool CertificateRejected { get; private set; }

        public static bool CanShutdownTls
        {
            get { return ShutdownMethod != null; }
        }

        public bool IsConnected
        {
            // TcpClient.Connected reflects the last socket operation, so a silently dropped server
            // still counts as connected until the next read or write fails.
            get { return _control != null && _control.Connected; }
        }

        public void Connect()
        {
            // Drops any previous session first, so Connect can be called again after a failure or
            // a cancel.
            Close();
            CertificateRejected = false;

            try
            {
                _control = OpenSocket(Host, Port);
                _stream = _control.GetStream();
                // With implicit TLS the handshake comes before the greeting is read.
                if (Tls == TlsMode.Implicit)
                    _stream = Secure(_stream);

                // The greeting must be read before the first command is sent. A 4xx or 5xx
                // greeting throws.
                Check("CONNECT", ReadReply());

                if (Tls == TlsMode.Explicit)
                {
                    // The control stream is wrapped only after Execute has read the reply to AUTH
                    // TLS, so the handshake starts on a clean stream.
                    Execute("AUTH TLS");
                    _stream = Secure(_stream);
                }

                FtpReply reply = Send("USER " + User);
                // 331 asks for a password. Any other reply, for example 230 for a login that needs
                // none, is checked as it is.
                if (reply.Code == 331)
                    reply = Send("PASS " + Password);
                // Labelled with the USER command, so a failed PASS never puts the password into
                // the exception.
                Check("USER " + User, reply);

                if (Tls != TlsMode.Off)
                {
                    // RFC 4217 requires PBSZ before PROT. OpenData encrypts data connections
                    // exactly when PROT P was sent.
                    Execute("PBSZ 0");
                    Execute(ClearDataChannel ? "PROT C" : "PROT P");
                }

                // FEAT is optional: a server without it gets LIST and no UTF8 switch
                reply = Send("FEAT");
                // Reset on each Connect, because a reconnect may reach a server with other
                // features.
                _mlsd = false;
                bool utf8 = false;
                if (reply.Code == 211)
                {
                    foreach (string line in reply.Lines)
                    {
                        string feature = line.Trim().ToUpperInvariant();
                        // A feature line such as "MLST type*;size*;modify*;" switches List to MLSD
                        // and to the MLSD parser.
                        _mlsd |= feature.StartsWith("MLST", StringComparison.Ordinal);
                        utf8 |= feature == "UTF8";
                    }
                }
                // Sent with Send rather than Execute, so a refused OPTS UTF8 does not fail the
                // connect.
                if (utf8)
                    Send("OPTS UTF8 ON");

                // Binary type, so the transferred bytes and SIZE values match the file.
                Execute("TYPE I");
            }
            catch (Exception)
            {
                // A half-open session must not count as connected, so the next call reconnects.
                Close();
                throw;
            }
        }

        public List<FtpListEntry> List(string path)
        {
            string command = (_mlsd ? "MLSD" : "LIST") + (string.IsNullOrEmpty(path) ? "" : " " + path);
            var lines = new List<string>();

            // Reads the whole listing until the server closes the data connection, then disposes
            // the channel before the final reply is read.
            using (DataChannel data = OpenData(command))
            {
                using (var reader = new StreamReader(data.Stream, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        lines.Add(line);
                }
            }
            // The closing reply of the transfer, for example 226. Reading it keeps the next Send
            // in step with the server's replies.
            Check(command, ReadReply());

            var res = new List<FtpListEntry>();
            foreach (string line in lines)
            {
                // Lines that the parser cannot turn into an entry come back as null and are
                // skipped.
                FtpListEntry entry = _mlsd ? FtpListParser.ParseMlsd(line) : FtpListParser.Parse(line);
                // "." and ".." of some LIST outputs would make the recursive listing loop.
                if (entry != null && entry.Name != "." && entry.Name != "..")
                    res.Add(entry);
            }
            return res;
        }

        public void MakeDirectory(string path)
        {
            Execute("MKD " + path);
        }

        public void DeleteFile(string path)
        {
            Execute("DELE " + path);
        }

        /// <summary>Size of the file, or -1 when the server refuses SIZE (no such file or no support)</summary>
        public long GetSize(string path)
        {
            string command = "SIZE " + path;
            FtpReply reply = Send(command);
            // A 5xx reply, for example 550, gives -1 instead of throwing. A 4xx reply still throws
            // through Check.
            if (reply.Code >= 500)
                return -1;
            Check(command, reply);

            long size;
            // The trimmed Message must be a plain integer. Any other text also gives -1.
            return long.TryParse(reply.Message.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out size) ? size : -1;
        }

        public DateTime GetModifiedTime(string path)
        {
            // A failed MDTM throws through Execute. A reply that cannot be parsed gives
            // DateTime.MinValue instead.
            return ParseUtcTime(Execute("MDTM " + path).Message.Trim());
        }

        /// <summary>
        /// Uploads the stream to its end. Cancelling drops the whole session, the next call
        /// reconnects.
        /// </summary>
        public void Upload(string path, Stream source, Action<long> progress, Func<bool> isCancelled)
        {
            string command = "STOR " + path;

            // OpenData has already sent STOR and read its preliminary reply by the time the loop
            // starts writing.
            using (DataChannel data = OpenData(command))
            {
                byte[] buffer = new byte[BLOCK_SIZE];
                long sent = 0;
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Checked before each chunk is written. Close also drops the control
                    // connection, so the reply the server still owes for STOR is never read.
                    if (isCancelled != null && isCancelled())
                    {
                        Close();
                        throw new OperationCanceledException();
                    }
                    data.Stream.Write(buffer, 0, read);
                    sent += read;
                    if (progress != null)
                        progress(sent);
                }
                // Sends TLS close_notify before the data socket closes, for servers that treat its
                // absence as a failed transfer.
                ShutdownTls(data.Stream);
            }
            // Read after the data channel is disposed, because the server reports the result only
            // once it has seen the end of the data.
            Check(command, ReadReply());
        }

        /// <summary>
        /// Time "YYYYMMDDHHMMSS[.sss]" of MDTM and MLSD, which is UTC, as local time;
        /// DateTime.MinValue when it cannot be parsed.
        /// </summary>
        public static DateTime ParseUtcTime(string value)
        {
            DateTime res;
            // Only the first 14 characters are parsed. The styles make the result a UTC DateTime.
            if (value == null || value.Length < 14 ||
                !DateTime.TryParseExact(value.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out res))
                return DateTime.MinValue;

            double fraction;
            // A suffix such as ".250" becomes 0.25 and adds a quarter second. A lone "." at index
            // 14 is ignored.
            if (value.Length > 15 && value[14] == '.' &&
                double.TryParse("0" + value.Substring(14), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out fraction))
                res = res.AddSeconds(fraction);

            // Converted from UTC to the machine's local time.
            return res.ToLocalTime();
        }

        public void Dispose()
        {
            // QUIT is sent only while connected, and its failure is ignored because Close follows
            // anyway.
            if (IsConnected)
            {
                try
                {
                    Send("QUIT");
                }
                catch (Exception)
                {
                }
            }
            Close();
        }

        #region Private

        /// <summary>
        /// Stream may be an SslStream over Client's network stream. Dispose closes both and needs
        /// Client to be set.
        /// </summary>
        private sealed class DataChannel : IDisposable
        {
            public TcpClient Client;
            public Stream Stream;

            public void Dispose()
            {
                if (Stream != null)
                    Stream.Dispose();
                Client.Close();
            }
        }

        private static TcpClient OpenSocket(string host, int port)
        {
            var client = new TcpClient();
            try
            {
                // BeginConnect with a bounded wait gives the connect a timeout, so an unanswering
                // host fails with a TimedOut SocketException after TIMEOUT_MS.
                IAsyncResult ar = client.BeginConnect(host, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(TIMEOUT_MS))
                    throw new SocketException((int)SocketError.TimedOut);
                client.EndConnect(ar);
                client.ReceiveTimeout = TIMEOUT_MS;
                client.SendTimeout = TIMEOUT_MS;
                return client;
            }
            catch (Exception)
            {
                // The socket is closed on any failure, including the timeout, before the exception
                // is passed on.
                client.Close();
                throw;
            }
        }

        private Stream Secure(Stream inner)
        {
            var ssl = new SslStream(inner, false, ValidateCertificate);
            // Host is the name the certificate is matched against. TLS 1.0 to 1.2 are allowed, and
            // revocation is not checked.
            ssl.AuthenticateAsClient(Host, null, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
            return ssl;
        }

        private bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Any policy error without AcceptAnyCertificate fails the handshake.
            // CertificateRejected lets callers tell this case apart from other TLS failures.
            if (errors == SslPolicyErrors.None || AcceptAnyCertificate)
                return true;

            Log("certificate rejected: " + errors);
            CertificateRejected = true;
            return false;
        }

        /// <summary>
        /// Opens the data connection (PASV/EPSV or PORT/EPRT), sends the transfer command and
        /// returns the channel, encrypted unless PROT C was chosen.
        /// </summary>
        private DataChannel OpenData(string command)
        {
            var data = new DataChannel();
            try
            {
                // In passive mode the data socket is connected before the transfer command is
                // sent. In active mode the listener and PORT/EPRT come first and the accept
                // follows the command.
                if (Passive)
                {
                    IPEndPoint endPoint = GetPassiveEndPoint();
                    try
                    {
                        data.Client = OpenSocket(endPoint.Address.ToString(), endPoint.Port);
                    }
                    catch (SocketException)
                    {
                        // A failed data connect becomes FtpDataConnectionException, which names
                        // the endpoint that was tried.
                        throw new FtpDataConnectionException(endPoint);
                    }
                    Execute(command);
                }
                else
                {
                    data.Client = AcceptActive(command);
                }

                data.Stream = data.Client.GetStream();
                // Encrypts exactly when PROT P was sent during Connect.
                if (Tls != TlsMode.Off && !ClearDataChannel)
                    data.Stream = Secure(data.Stream);
                return data;
            }
            catch (Exception)
            {
                // Client is null when the failure came before any socket opened, and then there is
                // nothing to dispose.
                if (data.Client != null)
                    data.Dispose();
                throw;
            }
        }

        /// <summary>
        /// The address in the PASV reply is often a private one behind NAT, so only its port is
        /// taken and the address is the one of the control connection.
        /// </summary>
        private IPEndPoint GetPassiveEndPoint()
        {
            // The server address is taken from the control connection, and only the port comes
            // from the reply.
            IPAddress address = ((IPEndPoint)_control.Client.RemoteEndPoint).Address;
            bool v6 = address.AddressFamily == AddressFamily.InterNetworkV6;
            FtpReply reply = Execute(v6 ? "EPSV" : "PASV");

            Match m = v6 ? EpsvRegex.Match(reply.LastLine) : PasvRegex.Match(reply.LastLine);
            if (!m.Success)
                throw new IOException("Unexpected passive mode reply: " + reply.LastLine);

            // For PASV the last two numbers are the high and low byte of the port. For example
            // "...,195,80)" gives 195*256+80 = 50000.
            int port = v6
                ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)
                : int.Parse(m.Groups[5].Value, CultureInfo.InvariantCulture) * 256 + int.Parse(m.Groups[6].Value, CultureInfo.InvariantCulture);
            return new IPEndPoint(address, port);
        }

        private TcpClient AcceptActive(string command)
        {
            // The listener binds to the local address of the control connection, on a free port
            // chosen by the system (port 0).
            IPAddress local = ((IPEndPoint)_control.Client.LocalEndPoint).Address;
            var listener = new TcpListener(local, 0);
            listener.Start();
            try
            {
                var endPoint = (IPEndPoint)listener.LocalEndpoint;
                // EPRT sends the IPv6 address as it is. PORT sends the IPv4 address with commas
                // and the port as high and low bytes, so port 50000 becomes "195,80".
                if (local.AddressFamily == AddressFamily.InterNetworkV6)
                    Execute(string.Format(CultureInfo.InvariantCulture, "EPRT |2|{0}|{1}|", local, endPoint.Port));
                else
                    Execute(string.Format(CultureInfo.InvariantCulture, "PORT {0},{1},{2}",
                        local.ToString().Replace('.', ','), endPoint.Port / 256, endPoint.Port % 256));

                // The server connects back only after it receives the transfer command, so the
                // command is sent before the accept.
                Execute(command);

                IAsyncResult ar = listener.BeginAcceptTcpClient(null, null);
                if (!ar.AsyncWaitHandle.WaitOne(TIMEOUT_MS))
                {
                    // The server still owes the final reply of the command, so the session is
                    // dropped to keep replies in step.
                    Close();
                    throw new FtpDataConnectionException(endPoint);
                }
                TcpClient client = listener.EndAcceptTcpClient(ar);
                client.ReceiveTimeout = TIMEOUT_MS;
                client.SendTimeout = TIMEOUT_MS;
                return client;
            }
            finally
            {
                // Stops only the listening socket. A client already accepted stays open.
                listener.Stop();
            }
        }

        private void ShutdownTls(Stream stream)
        {
            var ssl = stream as SslStream;
            // Plain streams and runtimes without a usable ShutdownAsync are skipped.
            if (ssl == null || ShutdownMethod == null)
                return;

            try
            {
                ((Task)ShutdownMethod.Invoke(ssl, null)).Wait(TIMEOUT_MS);
            }
            catch (Exception ex)
            {
                // The server then judges the transfer by itself (426 when it insists on close_notify).
                Log("TLS shutdown failed: " + ex.GetBaseException().Message);
            }
        }

        private FtpReply Execute(string command)
        {
            return Check(command, Send(command));
        }

        /// <summary>
        /// Codes below 400 pass, including 1xx and 3xx replies such as 150 or 350.
        /// </summary>
        private FtpReply Check(string command, FtpReply reply)
        {
            if (reply.Code >= 400)
                throw new FtpException(Mask(command), reply);
            return reply;
        }

        /// <summary>
        /// Sends one command and reads one reply. For a transfer command this is the preliminary
        /// 1xx reply, and the caller reads the final one later.
        /// </summary>
        private FtpReply Send(string command)
        {
            if (_stream == null)
                throw new InvalidOperationException("Not connected to the FTP server");

            Log("> " + Mask(command));
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(command + "\r\n");
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
                return ReadReply();
            }
            catch (IOException)
            {
                // An I/O failure on the control connection ends the session. Other exception types
                // pass through without Close.
                Close();
                throw;
            }
        }

        private FtpReply ReadReply()
        {
            var lines = new List<string>();
            string line = ReadLine();
            lines.Add(line);

            // A multi-line reply "123-..." ends with the line starting "123 ".
            if (line.Length >= 4 && line[3] == '-')
            {
                // For example, "211-Features" ends at the line starting "211 ". Lines in between
                // that start with other text are kept as part of the reply.
                string end = line.Substring(0, 3) + " ";
                do
                {
                    line = ReadLine();
                    lines.Add(line);
                }
                while (!line.StartsWith(end, StringComparison.Ordinal));
            }

            int code;
            // The code comes from the last line read. A line that is too short or not numeric
            // closes the session.
            if (line.Length < 3 || !int.TryParse(line.Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture, out code))
            {
                Close();
                throw new IOException("Unexpected FTP reply: " + line);
            }

            // 421: the server closes the session
            if (code == 421)
                Close();
            // Lines holds every line read, the first and last included. FEAT parsing and LastLine
            // rely on this.
            return new FtpReply(code, lines);
        }

        /// <summary>
        /// Reads byte by byte, so nothing after the reply is buffered away before a switch to TLS.
        /// </summary>
        private string ReadLine()
        {
            var bytes = new MemoryStream();
            while (true)
            {
                // A return of -1 means the server closed the stream, and that is turned into an
                // IOException after Close.
                int b = _stream.ReadByte();
                if (b < 0)
                {
                    Close();
                    throw new IOException("The FTP server closed the connection");
                }
                if (b == '\n')
                    break;
                bytes.WriteByte((byte)b);
            }

            // Decoded as UTF-8 with a trailing CR removed, so both CRLF and bare LF line ends
            // work.
            string line = Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
            Log("< " + line);
            return line;
        }

        private static string Mask(string command)
        {
            // Only a PASS command is masked. Every other command is logged and reported unchanged.
            return command.StartsWith("PASS ", StringComparison.OrdinalIgnoreCase) ? "PASS ***" : command;
        }

        private void Log(string line)
        {
            if (Trace != null)
                Trace(line);
        }

        private void Close()
        {
            if (_stream != null)
            {
                try
                {
                    // Errors from disposing, such as a TLS stream over a dead socket, are
                    // swallowed so Close always completes.
                    _stream.Dispose();
                }
                catch (Exception)
                {
                }
                _stream = null;
            }
            if (_control != null)
            {
                _control.Close();
                // Both fields are null afterwards, so IsConnected is false, and Close can run
                // again harmlessly.
                _control = null;
            }
        }

        #endregion
    }
}
