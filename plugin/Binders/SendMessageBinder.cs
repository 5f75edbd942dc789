namespace AutoMate.Plugins.Msmq.Binders
{
    public class SendMessageBinder : QueueControlBinder
    {
        public string Text { get; set; }
        public string File { get; set; }
    }
}
