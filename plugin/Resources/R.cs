/*
 * Supplies the action's icon from an embedded resource and the fixed messages shown when an
 * editor's required value is missing. The messages are const, so the compiler copies their text
 * into each assembly that uses them, and changing one means rebuilding those callers.
 */
using System.Drawing;

namespace AutoMate.Resources.Plugins.Msmq
{
    /// <summary>
    /// The plug-in's icon and messages.
    /// </summary>
    public static class R
    {
        /// <summary>
        /// The action's icon, holding 16, 32, 48 and 64 pixel images.
        /// </summary>
        public static Icon ActionMsmq
        {
            // Each read opens the resource stream again and builds a new Icon that the caller
            // owns; if the resource name does not match an embedded file, the stream is null and
            // the Icon constructor throws.
            get { return new Icon(typeof(R).Assembly.GetManifestResourceStream("AutoMate.Resources.Plugins.Msmq.ActionMsmq.ico")); }
        }

        public const string ErrorMsmqMissingMachineName = "Enter the name of the remote machine.";
        public const string ErrorMsmqMissingQueuePath = "Enter or choose the queue path.";
        public const string ErrorMsmqMissingQueueName = "Enter the queue name.";
        public const string ErrorMsmqMissingDataset = "Enter the name of the dataset.";
        /// <summary>
        /// One message covers the list-queues step's single value box, whichever of machine, label
        /// or category it fills.
        /// </summary>
        public const string ErrorMsmqMissingParam = "Enter the machine name, label or category to list queues by.";
        public const string ErrorMsmqMissingResultVariable = "Enter the result variable.";
        /// <summary>
        /// Serves both the ById and ByCorrelationId choices of the retrieve step.
        /// </summary>
        public const string ErrorMsmqMissingId = "Enter the message ID or correlation ID.";
        public const string ErrorMsmqMissingFile = "Enter the file.";
        public const string ErrorMsmqMissingLabel = "Enter the message label.";
        public const string ErrorMsmqMissingMessageText = "Enter the message text.";
        public const string ErrorMsmqMissingUser = "Enter the user.";
        public const string ErrorMsmqMissingAccessRights = "Enter or choose the access rights.";
        public const string ErrorMsmqMissingTimeout = "Enter the timeout.";
    }
}
