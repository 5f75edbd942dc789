/*
 * Adds nothing; a purge step keeps the inherited machine and queue.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class PurgeQueueBinder : SelectQueueControlBinder
    {
    }
}
