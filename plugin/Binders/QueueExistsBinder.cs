/*
 * Adds ResultVariable, saved as RESULTVARIABLE, to the inherited machine and queue.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class QueueExistsBinder : SelectQueueControlBinder
    {
        public string ResultVariable { get; set; }
    }
}
