using AutoMate.Plugins.Msmq.Actions;

namespace AutoMate.Plugins.Msmq.Binders
{
    /// <summary>
    /// The editor's one value box fills Machine, Label or Category, by QueueType.
    /// </summary>
    public class ListQueuesBinder : ActivityBinder
    {
        public ListQueueType QueueType { get; set; }
        public string Machine { get; set; }
        public string Label { get; set; }
        public string Category { get; set; }
        public string Dataset { get; set; }
    }
}
