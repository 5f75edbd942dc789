namespace AutoMate.Plugins.Msmq.Binders
{
    public class CreateQueueBinder : ActivityBinder
    {
        public string RemoteMachine { get; set; }
        public bool Private { get; set; }
    }
}
