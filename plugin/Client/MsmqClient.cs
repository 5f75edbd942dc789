using System;
using System.Messaging;

namespace AutoMate.Plugins.Msmq.Client
{
    /// <summary>
    /// The access modes a queue can be opened with: System.Messaging's QueueAccessMode under the
    /// name the editors use.
    /// </summary>
    public enum MessageQueueAccessMode
    {
        Receive = QueueAccessMode.Receive,
        Send = QueueAccessMode.Send,
        SendAndReceive = QueueAccessMode.SendAndReceive,
        Peek = QueueAccessMode.Peek,
        PeekAndAdmin = QueueAccessMode.PeekAndAdmin,
        ReceiveAndAdmin = QueueAccessMode.ReceiveAndAdmin
    }

    /// <summary>
    /// The names that fill the editors' option lists.
    /// </summary>
    public static class MsmqClient
    {
        public static string[] GetAccessModeNames() { return Enum.GetNames(typeof(MessageQueueAccessMode)); }
        public static string[] GetTransactionTypeNames() { return Enum.GetNames(typeof(MessageQueueTransactionType)); }
        public static string[] GetMessagePriorityNames() { return Enum.GetNames(typeof(MessagePriority)); }
        public static string[] GetAccessControlEntryTypeNames() { return Enum.GetNames(typeof(AccessControlEntryType)); }
        public static string[] GetMessageQueueAccessRightsNames() { return Enum.GetNames(typeof(MessageQueueAccessRights)); }
    }
}
