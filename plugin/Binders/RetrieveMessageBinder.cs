/*
 * Holds a retrieve step's values; RetrieveBy saves by member name and is left out at Next, its
 * first member, and MessageType and Encoding are left out at 0.
 */
using AutoMate.Plugins.Msmq.Actions;

namespace AutoMate.Plugins.Msmq.Binders
{
    public class RetrieveMessageBinder : QueueControlBinder
    {
        public bool RemoveMessage { get; set; }
        public int MessageType { get; set; }
        public string TransactionType { get; set; }
        public RetrieveBy RetrieveBy { get; set; }
        public string Id { get; set; }
        public string ResultVariable { get; set; }
        public int Encoding { get; set; }
        public string File { get; set; }
        public bool Overwrite { get; set; }
        public string Dataset { get; set; }
    }
}
