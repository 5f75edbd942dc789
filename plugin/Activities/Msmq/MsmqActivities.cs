/*
 * Declares one empty marker class per MSMQ step, each tied by its Activity attribute to MsmqAction
 * and to the binder type that holds the step's values. Callers read the attribute's Binder type
 * and create it with Activator.CreateInstance, as the example does before loading a step. The
 * class names matter: the example finds an editor by comparing its presented type's name with the
 * argument plus Activity, and BindingTests builds each activity's full name from an editor's name
 * in the same way.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.Msmq.Binders;

namespace AutoMate.Plugins.Msmq.Activities.Msmq
{
    // Each activity names its action and the binder that holds its step's values, so that the host
    // can create the binder for a step.

    [Activity(Action = typeof(MsmqAction), Binder = typeof(CreateQueueBinder))]
    public class CreateQueueActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(DeleteQueueBinder))]
    public class DeleteQueueActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(ListMessagesBinder))]
    public class ListMessagesActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(ListQueuesBinder))]
    public class ListQueuesActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(PurgeQueueBinder))]
    public class PurgeQueueActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(QueueExistsBinder))]
    public class QueueExistsActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(ResetPermissionsBinder))]
    public class ResetPermissionsActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(RetrieveMessageBinder))]
    public class RetrieveMessageActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(SendMessageBinder))]
    public class SendMessageActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(SetPermissionsBinder))]
    public class SetPermissionsActivity { }

    [Activity(Action = typeof(MsmqAction), Binder = typeof(WaitForMessageBinder))]
    public class WaitForMessageActivity { }
}
