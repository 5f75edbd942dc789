namespace AutoMate.Plugins.Msmq.Binders
{
    public class RetrieveMessageBinder : QueueControlBinder
    {
        public string ResultVariable { get; set; }
        public string File { get; set; }
    }
}
