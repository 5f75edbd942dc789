namespace AutoMate.Plugins.Msmq.Binders
{
    /// <summary>
    /// Base of the binders whose editors hold a QueueControl; the control binds RemoteMachine.
    /// </summary>
    public class QueueControlBinder : ActivityBinder
    {
        public string RemoteMachine { get; set; }
    }
}
