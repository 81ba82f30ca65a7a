using System;

namespace ScriptManagerServer.Core.Types
{
    /// <summary>
    /// One mail of the MessageToSend queue; SendPoint and SendResult stay empty until it is sent.
    /// </summary>
    internal class EmailMessageInfo
    {
        public int Id { get; set; }
        public string Receivers { get; set; }
        public DateTime EventPoint { get; set; }
        public DateTime SendPoint { get; set; }
        public string SubjectLetter { get; set; }
        public string BodyLetter { get; set; }
        public EmailMessageType Type { get; set; }
        public string Key { get; set; }
        public int? SendResult { get; set; }
    }
}
