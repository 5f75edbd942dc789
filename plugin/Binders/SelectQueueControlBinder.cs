namespace AutoMate.Plugins.Msmq.Binders
{
    /// <summary>
    /// Base of the binders whose editors hold a SelectQueueControl; the control binds RemoteMachine
    /// and Queue.
    /// </summary>
    public class SelectQueueControlBinder : ActivityBinder
    {
        public string RemoteMachine { get; set; }
        public string Queue { get; set; }
    }
}
