namespace AutoMate.Plugins.Msmq.Actions
{
    /// <summary>
    /// The message queue action, which groups the MSMQ activities.
    /// </summary>
    public class MsmqAction
    {
    }

    /// <summary>
    /// Which queues a list-queues step lists; the order is that of the list type box.
    /// </summary>
    public enum ListQueueType
    {
        AllQueues,
        ByMachineName,
        ByLabel,
        ByCategory
    }

    /// <summary>
    /// Where a message body comes from or goes to; the values are the item indexes of the body
    /// type boxes, text or variable first and file second.
    /// </summary>
    public enum MessageBodyType
    {
        Text = 0,
        ToResultVariable = 0,
        ToFile = 1
    }

    /// <summary>
    /// How a retrieve step picks its message; the order is that of the retrieve-by box.
    /// </summary>
    public enum RetrieveBy
    {
        Next,
        ById,
        ByCorrelationId
    }
}
