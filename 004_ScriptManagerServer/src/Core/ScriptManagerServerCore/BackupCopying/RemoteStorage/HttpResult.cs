using System.Net;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    /// <summary>
    /// Ответ HTTP: код состояния, тело и заголовки.
    /// </summary>
    internal class HttpResult
    {
        public int StatusCode { get; set; }
        public string Body { get; set; }
        public WebHeaderCollection Headers { get; set; }

        /// <summary>Any 2xx status counts as success.</summary>
        public bool IsSuccess
        {
            get { return StatusCode >= 200 && StatusCode < 300; }
        }

        /// <summary>Value of the header, or null when it is missing.</summary>
        public string GetHeader(string name)
        {
            return Headers == null ? null : Headers[name];
        }
    }
}
