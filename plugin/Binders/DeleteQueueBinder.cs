/*
 * Adds nothing; a delete step keeps the inherited machine and queue.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class DeleteQueueBinder : SelectQueueControlBinder
    {
    }
}
