namespace AutoMate.Plugins.Msmq.Binders
{
    public class CreateQueueBinder : ActivityBinder
    {
        public string RemoteMachine { get; set; }
        public string QueueName { get; set; }
        public bool Transactional { get; set; }
        public string Dataset { get; set; }

        /// <summary>
        /// Tells its bound box when it changes, since the editor clears it for a remote machine.
        /// </summary>
        public bool Private
        {
            get { return mPrivate; }
            set { mPrivate = value; OnPropertyChanged(nameof(Private)); }
        }
        private bool mPrivate;
    }
}
