namespace ScriptManagerServer.Core.Types
{
    using System;

    // Client side of the service's chat history record (GetChatMessages / AddChatHistoryMessage).
    public class ChatMessage
    {
        public bool IsSupport;
        public string Message;
        public DateTime MessageDateTime;
        public bool IsMessageRead;
    }
}
