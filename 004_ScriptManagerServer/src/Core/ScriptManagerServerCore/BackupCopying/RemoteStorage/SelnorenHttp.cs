/*
 * Wraps HttpWebRequest for the remote storage code. Every public sender builds its request through
 * CreateRequest, which sets the timeouts, a proxy from the stored settings, the per-host
 * connection limit and the caller's headers. Ordinary requests then go through Execute, and
 * uploads go through PutStream. A response with an HTTP status, including an error status carried
 * by a WebException, becomes an HttpResult; a failure with no response becomes a NetworkException.
 * PutStream's loop and its watchdog timer share an abort reason, and that reason decides whether
 * an aborted upload surfaces as cancellation or as a timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Minimal HTTP client on HttpWebRequest.
    /// </summary>
    internal static class SelnorenHttp
    {
        /// <summary>
        /// CreateRequest applies this to both Timeout and ReadWriteTimeout, so 60 seconds bounds
        /// the wait for a connection and the wait for each stream read or write.
        /// </summary>
        public const int DEFAULT_TIMEOUT_MS = 60000;
        // Measures silence during an upload: the watchdog in PutStream is re-armed after every written block.
        public const int UPLOAD_TIMEOUT_MS = 600000;
        /// <summary>
        /// Each pass of the upload loop reads and writes at most 1 MiB, so a 2.5 MiB upload takes
        /// passes of 1, 1 and 0.5 MiB when the source fills each read.
        /// </summary>
        public const int UPLOAD_BLOCK_SIZE = 1024 * 1024;
        // The default of 2 connections per host would serialize parallel transfers.
        private const int CONNECTION_LIMIT = 16;
        /// <summary>
        /// Only the first change away from ABORT_NONE sticks, because it is made with
        /// CompareExchange, so a late timeout cannot relabel a cancellation and the reverse also
        /// holds.
        /// </summary>
        private const int ABORT_NONE = 0;
        private const int ABORT_CANCELLED = 1;
        private const int ABORT_TIMEOUT = 2;
        /// <summary>
        /// A timing line is logged each time the sent count passes another 4 MiB mark.
        /// </summary>
        private const long TIMING_LOG_STEP = 4L * 1024 * 1024;

        // Host only for diagnostics: queries may carry tokens, which must not reach logs.
        private static string GetHost(string url)
        {
            // Uri throws on a relative or malformed URL, and the raw string is logged then.
            try { return new Uri(url).Host; } catch (Exception) { return url; }
        }

        public static HttpResult Get(string url, IDictionary<string, string> headers)
        {
            var req = CreateRequest(url, "GET", DEFAULT_TIMEOUT_MS, headers);
            return Execute(req, null);
        }

        public static HttpResult Send(string method, string url, IDictionary<string, string> headers)
        {
            var req = CreateRequest(url, method, DEFAULT_TIMEOUT_MS, headers);
            return Execute(req, null);
        }

        /// <summary>
        /// Keys and values are percent-escaped and joined with '&amp;', and a null value is sent as
        /// empty: {a:"x y", b:null} gives "a=x%20y&amp;b=".
        /// </summary>
        public static HttpResult PostForm(string url, IDictionary<string, string> form,
            IDictionary<string, string> headers = null)
        {
            var body = new System.Text.StringBuilder();
            foreach (var pair in form)
            {
                if (body.Length > 0) body.Append('&');
                body.Append(Uri.EscapeDataString(pair.Key)).Append('=').Append(Uri.EscapeDataString(pair.Value ?? ""));
            }
            var req = CreateRequest(url, "POST", DEFAULT_TIMEOUT_MS, headers);
            req.ContentType = "application/x-www-form-urlencoded";
            return Execute(req, System.Text.Encoding.UTF8.GetBytes(body.ToString()));
        }

        public static HttpResult SendJson(string method, string url, string json, IDictionary<string, string> headers)
        {
            var req = CreateRequest(url, method, DEFAULT_TIMEOUT_MS, headers);
            req.ContentType = "application/json; charset=UTF-8";
            // A null json sends an empty body with Content-Length 0.
            return Execute(req, new System.Text.UTF8Encoding(false).GetBytes(json ?? ""));
        }

        private static readonly Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core);

        /// <summary>
        /// Sends up to length bytes from the source's current position. Progress receives the
        /// running byte total after each block, and isCancelled is polled once per block.
        /// Cancellation throws OperationCanceledException, silence or transport failure throws
        /// NetworkException, and HTTP error statuses come back as a result.
        /// </summary>
        public static HttpResult PutStream(string url, Stream source, long length,
            IDictionary<string, string> headers, Action<long> progress, Func<bool> isCancelled)
        {
            var req = CreateRequest(url, "PUT", UPLOAD_TIMEOUT_MS, headers);
            req.ContentType = "application/octet-stream";
            req.ContentLength = length;
            // With buffering and chunking off, each block goes straight to the connection under
            // the fixed ContentLength, instead of the whole body being held in memory first.
            req.AllowWriteStreamBuffering = false;
            req.SendChunked = false;
            // Total duration is unconstrained; the watchdog timer below aborts the request after
            // UPLOAD_TIMEOUT_MS of silence and is re-armed after every block.
            req.Timeout = -1;
            int abortReason = ABORT_NONE;
            var host = GetHost(url);
            var reading = new System.Diagnostics.Stopwatch();
            var writing = new System.Diagnostics.Stopwatch();
            var overall = System.Diagnostics.Stopwatch.StartNew();
            long sent = 0;
            long nextLog = TIMING_LOG_STEP;
            double streamClosedAt = 0;
            Timer watchdog = null;
            // Runs on a timer thread. Abort makes the blocked GetRequestStream, Write or
            // GetResponse throw, and the catch blocks map that to the recorded reason.
            TimerCallback onTimeout = _ =>
            {
                if (Interlocked.CompareExchange(ref abortReason, ABORT_TIMEOUT, ABORT_NONE) == ABORT_NONE)
                    req.Abort();
            };
            // Armed before GetRequestStream so that a stalled connect also counts as silence; the
            // Infinite period makes each arming fire once at most.
            watchdog = new Timer(onTimeout, null, UPLOAD_TIMEOUT_MS, Timeout.Infinite);
            HttpResult result;
            try
            {
                using (Stream dst = req.GetRequestStream())
                {
                    // Re-armed once the stream is open, so connect time is not charged to the
                    // first block.
                    watchdog.Change(UPLOAD_TIMEOUT_MS, Timeout.Infinite);
                    _log.Info("PUT {0}: request stream opened after {1:0.00} s, {2} bytes to send",
                        host, overall.Elapsed.TotalSeconds, length);
                    var buffer = new byte[UPLOAD_BLOCK_SIZE];
                    while (sent < length)
                    {
                        reading.Start();
                        // The read size is capped at the bytes still owed, so the source is never
                        // read past the declared length.
                        int read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, length - sent));
                        reading.Stop();
                        // A source that ends early stops the loop with fewer bytes sent than
                        // ContentLength declares.
                        if (read <= 0) break;
                        // Checked after reading but before writing, so a block read after
                        // cancellation is never sent.
                        if (isCancelled != null && isCancelled())
                        {
                            if (Interlocked.CompareExchange(ref abortReason, ABORT_CANCELLED, ABORT_NONE) == ABORT_NONE)
                                req.Abort();
                            throw new OperationCanceledException();
                        }
                        writing.Start();
                        dst.Write(buffer, 0, read);
                        writing.Stop();
                        // Every completed write restarts the ten-minute silence window, so only a
                        // single stalled block or wait times out, however long the whole upload
                        // runs.
                        watchdog.Change(UPLOAD_TIMEOUT_MS, Timeout.Infinite);
                        sent += read;
                        if (sent >= nextLog)
                        {
                            _log.Info("PUT {0}: {1} of {2} bytes after {3:0.0} s (reading source {4:0.0} s, writing to network {5:0.0} s)",
                                host, sent, length, overall.Elapsed.TotalSeconds,
                                reading.Elapsed.TotalSeconds, writing.Elapsed.TotalSeconds);
                            nextLog += TIMING_LOG_STEP;
                        }
                        if (progress != null) progress(sent);
                    }
                    streamClosedAt = overall.Elapsed.TotalSeconds;
                    // Disposing the stream at the closing brace finishes the request body. The
                    // time spent there is logged as "closing request stream", and this re-arm
                    // covers that closing and the wait for the response.
                    watchdog.Change(UPLOAD_TIMEOUT_MS, Timeout.Infinite);
                }
                double upload = overall.Elapsed.TotalSeconds;
                result = ReadResponse(req);
                // Disarmed once the response is read, so the timer cannot abort a finished
                // request.
                watchdog.Change(Timeout.Infinite, Timeout.Infinite);
                _log.Info("PUT {0} done: {1} bytes; reading source {2:0.0} s, writing to network {3:0.0} s, closing request stream {4:0.0} s, response {5} after {6:0.0} s more; total {7:0.0} s",
                    host, sent, reading.Elapsed.TotalSeconds, writing.Elapsed.TotalSeconds,
                    upload - streamClosedAt, result.StatusCode, overall.Elapsed.TotalSeconds - upload, overall.Elapsed.TotalSeconds);
                return result;
            }
            catch (OperationCanceledException) { throw; }
            catch (WebException e) { ThrowIfAborted(Thread.VolatileRead(ref abortReason), e); return FromWebException(e); }
            catch (IOException e) { ThrowIfAborted(Thread.VolatileRead(ref abortReason), e); throw new NetworkException(e.Message, e); }
            finally
            {
                if (watchdog != null) watchdog.Dispose();
            }
        }

        private static void ThrowIfAborted(int abortReason, Exception e)
        {
            if (abortReason == ABORT_CANCELLED) throw new OperationCanceledException();
            // Using TimeoutException's default message gives timeouts the framework's standard
            // wording inside a NetworkException.
            if (abortReason == ABORT_TIMEOUT) throw new NetworkException(new TimeoutException().Message, e);
        }

        public static T ParseJson<T>(string json) where T : class
        {
            // Null, empty and unparsable input all give null, so callers cannot tell a malformed
            // body from an absent one.
            if (string.IsNullOrEmpty(json)) return null;
            try
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                using (var ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json)))
                    return serializer.ReadObject(ms) as T;
            }
            catch (Exception) { return null; }
        }

        public static string ToJson<T>(T value) where T : class
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, value);
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static HttpWebRequest CreateRequest(string url, string method, int timeoutMs,
            IDictionary<string, string> headers)
        {
            // The cast holds only for http and https URLs.
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.Timeout = timeoutMs;
            req.ReadWriteTimeout = timeoutMs;
            req.UserAgent = "SELNOREN/" + SelnorenVersion.VERSION;
            req.Accept = "application/json";
            req.KeepAlive = true;
            var proxy = GetProxy();
            if (proxy != null) req.Proxy = proxy;
            var sp = req.ServicePoint;
            // Without this, a body would wait for a "100 Continue" reply before being sent.
            sp.Expect100Continue = false;
            // ServicePoint is shared by all requests to the same host, and the limit is only ever
            // raised.
            if (sp.ConnectionLimit < CONNECTION_LIMIT) sp.ConnectionLimit = CONNECTION_LIMIT;
            if (headers != null)
                foreach (var pair in headers)
                    req.Headers[pair.Key] = pair.Value;
            return req;
        }

        internal static IWebProxy GetProxy()
        {
            try
            {
                // The settings are read on every request. Any failure here, including a malformed
                // proxy URI, is swallowed and leaves the default proxy in place; the true argument
                // bypasses the proxy for local addresses.
                SettingsInfo settings = DBComponent.DBComponent.Instance.GetSettings();
                if (settings != null && !string.IsNullOrEmpty(settings.ProxyString))
                    return new WebProxy(new Uri(settings.ProxyString), true);
            }
            catch (Exception) { }
            return null;
        }

        private static HttpResult Execute(HttpWebRequest req, byte[] body)
        {
            try
            {
                if (body != null)
                {
                    // ContentLength must be set before GetRequestStream is called.
                    req.ContentLength = body.Length;
                    using (Stream s = req.GetRequestStream()) { s.Write(body, 0, body.Length); }
                }
                else if (req.Method != "GET" && req.Method != "DELETE")
                {
                    // .NET 4.0 omits Content-Length on a body-less PUT or POST, which some servers
                    // reject with "411 Length Required".
                    req.ContentLength = 0;
                }
                return ReadResponse(req);
            }
            catch (WebException e) { return FromWebException(e); }
            catch (IOException e) { throw new NetworkException(e.Message, e); }
        }

        /// <summary>
        /// GetResponse throws WebException for error statuses, so only successful responses are
        /// built here. The body is read before the using block disposes the response.
        /// </summary>
        private static HttpResult ReadResponse(HttpWebRequest req)
        {
            using (var response = (HttpWebResponse)req.GetResponse())
            {
                return new HttpResult
                {
                    StatusCode = (int)response.StatusCode,
                    Body = ReadBody(response),
                    Headers = response.Headers
                };
            }
        }

        private static HttpResult FromWebException(WebException e)
        {
            var response = e.Response as HttpWebResponse;
            // No response means the request never got an HTTP reply, for example a DNS, connect or
            // abort failure.
            if (response == null) throw new NetworkException(e.Message, e);
            using (response)
            {
                return new HttpResult { StatusCode = (int)response.StatusCode, Body = ReadBody(response), Headers = response.Headers };
            }
        }

        private static string ReadBody(HttpWebResponse response)
        {
            try
            {
                using (Stream s = response.GetResponseStream())
                {
                    if (s == null) return "";
                    // The body is decoded as UTF-8 whatever charset the response declares, and any
                    // read failure yields an empty string.
                    using (var sr = new StreamReader(s, System.Text.Encoding.UTF8)) return sr.ReadToEnd();
                }
            }
            catch (Exception) { return ""; }
        }
    }
}
