/*
 * Holds a wait step's values; Timeout is text rather than a number, and RemoveMessage and
 * Overwrite save as yes only when true.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class WaitForMessageBinder : QueueControlBinder
    {
        public string Label { get; set; }
        public string Timeout { get; set; }
        public bool RemoveMessage { get; set; }
        public string ResultVariable { get; set; }
        public int Encoding { get; set; }
        public string File { get; set; }
        public bool Overwrite { get; set; }
        public string Dataset { get; set; }
    }
}
