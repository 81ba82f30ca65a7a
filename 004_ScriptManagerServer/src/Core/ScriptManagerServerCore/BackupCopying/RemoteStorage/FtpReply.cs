/*
 * Holds an FTP server reply as a numeric code plus its text lines, and defines two exceptions: one
 * carrying the failed command with its reply code and last line, and one naming the endpoint where
 * a data connection could not be opened.
 */
using System;
using System.Collections.Generic;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    internal class FtpReply
    {
        public FtpReply(int code, List<string> lines)
        {
            Code = code;
            Lines = lines;
        }

        public int Code { get; private set; }
        public List<string> Lines { get; private set; }
        /// <summary>
        /// The indexer throws if Lines is empty.
        /// </summary>
        public string LastLine { get { return Lines[Lines.Count - 1]; } }
        public string Message
        {
            get
            {
                string line = LastLine;
                // Drops the first four characters, the code and separator: "226 Transfer complete"
                // yields "Transfer complete"; "226 " or shorter yields an empty string.
                if (line.Length <= 4)
                    return "";
                return line.Substring(4);
            }
        }
    }

    internal class FtpException : Exception
    {
        public FtpException(string command, FtpReply reply) : base(reply.LastLine)
        {
            Command = command;
            Code = reply.Code;
            Reply = reply.LastLine;
        }

        public string Command { get; private set; }
        public int Code { get; private set; }
        public string Reply { get; private set; }
    }

    internal class FtpDataConnectionException : System.IO.IOException
    {
        public FtpDataConnectionException(System.Net.IPEndPoint endPoint)
            : base("Cannot open the FTP data connection " + endPoint)
        {
            EndPoint = endPoint;
        }

        public System.Net.IPEndPoint EndPoint { get; private set; }
    }
}
