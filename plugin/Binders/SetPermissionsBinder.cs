/*
 * Keeps user, access rights and control type as text beside RemoteMachine.
 */
namespace AutoMate.Plugins.Msmq.Binders
{
    public class SetPermissionsBinder : QueueControlBinder
    {
        public string User { get; set; }
        public string AccessRights { get; set; }
        public string AccessControlType { get; set; }
    }
}
