/*
 * Adds nothing; like delete and purge, it keeps machine and queue.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class ResetPermissionsBinder : SelectQueueControlBinder
    {
    }
}
