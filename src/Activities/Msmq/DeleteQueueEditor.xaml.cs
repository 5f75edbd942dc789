/*
 * Property pane for the delete-queue activity. Queue selection lives in queueControl, which reads
 * and writes its own part of the activity parameters. The binder carries the rest of the fields.
 * On load the binder is set before the control loads. On save the control writes before the
 * binder, and both write into the same AmlParam.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.Msmq.UI.Activities.Msmq
{
    /// <summary>
    /// Interaction logic for DeleteQueueEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteQueueActivity))]
    public partial class DeleteQueueEditor: ActivityPropertyPane {
        public DeleteQueueEditor() { InitializeComponent();
            this.ActivityChanged += DeleteQueueEditor_ActivityChanged;
            this.ActivityChanging += DeleteQueueEditor_ActivityChanging;
            this.ActivityValidating += DeleteQueueEditor_ActivityValidating;
        }

        /// <summary>
        /// Null until ActivityChanged assigns it, and the save handler dereferences it.
        /// </summary>
        public DeleteQueueBinder Binder { get => this.DataContext as DeleteQueueBinder; set => this.DataContext = value; }

        private void DeleteQueueEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            #region validate
            args.IsValid = false;
            // queueControl does its own field checks and reporting. A false result keeps IsValid
            // false.
            if (!queueControl.Validate()) return;
            #endregion

            args.IsValid = true;
        }

        private void DeleteQueueEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
            // The control and the binder both save into the same parameter object.
            queueControl.Save(args.Parameters);
            Binder.Save(args.Parameters, this);
        }

        private void DeleteQueueEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) { Binder = args.Binder as DeleteQueueBinder;
            queueControl.Load(args.Parameters);
        }
    }
}
