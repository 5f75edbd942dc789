/*
 * Property pane for the create-queue activity. The constructor subscribes to three host events.
 * ActivityChanged puts the incoming CreateQueueBinder into DataContext and picks the machine radio
 * button. ActivityValidating checks the text boxes, and ActivityChanging writes the binder back
 * into the activity parameters. Binder is only a cast of DataContext, so the Changing and Checked
 * handlers depend on ActivityChanged having set it first.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.UI.Activities.Msmq
{
    /// <summary>
    /// Interaction logic for CreateQueueEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateQueueActivity))]
    public partial class CreateQueueEditor: ActivityPropertyPane {
        public CreateQueueEditor() { InitializeComponent();
            this.ActivityChanged += CreateQueueEditor_ActivityChanged;
            this.ActivityChanging += CreateQueueEditor_ActivityChanging;
            this.ActivityValidating += CreateQueueEditor_ActivityValidating;
        }

        /// <summary>
        /// The "as" cast yields null, not an exception, when DataContext holds another type.
        /// </summary>
        public CreateQueueBinder Binder { get => this.DataContext as CreateQueueBinder; set => this.DataContext = value; }

        private void CreateQueueEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            #region validate
            // The pane starts as invalid, so every early return leaves it rejected; only reaching
            // the end marks it valid.
            args.IsValid = false;
            if (rdbRemoteMachine.IsChecked == true) {
                // A machine name is required only in remote mode; with local chosen the box is
                // ignored.
                if (!Validate(txtRemoteMachine, !string.IsNullOrEmpty(txtRemoteMachine.Text), R.ErrorMsmqMissingMachineName)) return;
            }
            if (!Validate(txtQueueName, !string.IsNullOrEmpty(txtQueueName.Text), R.ErrorMsmqMissingQueueName)) return;
            #endregion

            args.IsValid = true;
        }

        private void CreateQueueEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
            // With the local machine chosen, the bound name is cleared so that no REMOTEMACHINE is
            // saved.
            if (rdbRemoteMachine.IsChecked != true) { Binder.RemoteMachine = string.Empty; }
            // This runs after the clearing above, so the emptied value is what gets saved.
            Binder.Save(args.Parameters, this);
        }

        private void CreateQueueEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) { Binder = args.Binder as CreateQueueBinder;
            // A name of only spaces counts as blank, so "  " selects the local button.
            if (!string.IsNullOrWhiteSpace(Binder.RemoteMachine)) { rdbRemoteMachine.IsChecked = true; }
            else { rdbLocalMachine.IsChecked = true; }
        }

        /// <summary>
        /// Choosing a remote machine always turns off Private on the binder.
        /// </summary>
        private void rdbRemoteMachine_Checked(object sender, RoutedEventArgs e) { Binder.Private = false; }
    }
}
