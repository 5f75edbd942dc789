/*
 * Holds a send step's values; Priority and TransactionType are kept as text, while MessageType and
 * Encoding are numbers left out at 0.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class SendMessageBinder : QueueControlBinder
    {
        public int MessageType { get; set; }
        public string TransactionType { get; set; }
        public string Label { get; set; }
        public string Priority { get; set; }
        public string Text { get; set; }
        public int Encoding { get; set; }
        public string File { get; set; }
    }
}
