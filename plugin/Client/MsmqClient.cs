/*
 * Returns the member names of System.Messaging enums for the editors' option lists, in the order
 * Enum.GetNames gives, which follows the members' values. The names match text properties such as
 * TransactionType and AccessRights that the binders keep. Each call builds a new array, so a
 * caller may change the one it gets.
 */
using System;
using System.Messaging;

namespace AutoMate.Plugins.Msmq.Client
{
    /// <summary>
    /// The names that fill the editors' option lists.
    /// </summary>
    public static class MsmqClient
    {
        public static string[] GetAccessModeNames() { return Enum.GetNames(typeof(QueueAccessMode)); }
        public static string[] GetTransactionTypeNames() { return Enum.GetNames(typeof(MessageQueueTransactionType)); }
        public static string[] GetMessagePriorityNames() { return Enum.GetNames(typeof(MessagePriority)); }
        public static string[] GetAccessControlEntryTypeNames() { return Enum.GetNames(typeof(AccessControlEntryType)); }
        public static string[] GetMessageQueueAccessRightsNames() { return Enum.GetNames(typeof(MessageQueueAccessRights)); }
    }
}
