/*
 * Adds a dataset name, saved as DATASET, to the inherited RemoteMachine.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class ListMessagesBinder : QueueControlBinder
    {
        public string Dataset { get; set; }
    }
}
