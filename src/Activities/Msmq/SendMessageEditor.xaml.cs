/*
 * Property pane for the send-message activity. A label is always required. The body type combo
 * chooses between inline text and a file, and only the chosen one is validated and saved. The
 * transaction and priority combos are filled from MsmqClient when the pane is built. Load and save
 * follow the same order as the other queue panes: binder first on load, queueControl first on
 * save.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Plugins.Msmq.Client;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.UI.Activities.Msmq
{
    /// <summary>
    /// Interaction logic for SendMessageEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SendMessageActivity))]
    public partial class SendMessageEditor: ActivityPropertyPane {
        public SendMessageEditor() { InitializeComponent();            
            // Both lists are filled before any binder is bound, so the bound selection can match
            // an existing item.
            cmbTransactionType.ItemsSource = MsmqClient.GetTransactionTypeNames();
            cmbPriority.ItemsSource = MsmqClient.GetMessagePriorityNames();
            this.ActivityChanged += SendMessageEditor_ActivityChanged;
            this.ActivityChanging += SendMessageEditor_ActivityChanging;
            this.ActivityValidating += SendMessageEditor_ActivityValidating;
        }

        public SendMessageBinder Binder { get => this.DataContext as SendMessageBinder; set => this.DataContext = value; }

        private void SendMessageEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            #region validate
            args.IsValid = false;
            // The label check comes first and applies to every body type.
            if (!Validate(txtLabel, !string.IsNullOrEmpty(txtLabel.Text), R.ErrorMsmqMissingLabel)) return;
            // Casting the selected index to the enum requires the combo items to match the enum's
            // order.
            MessageBodyType bodyType = (MessageBodyType)cmbBodyType.SelectedIndex;
            if (bodyType == MessageBodyType.Text) {
                if (!Validate(txtMessageText, !string.IsNullOrEmpty(txtMessageText.Text), R.ErrorMsmqMissingMessageText)) return;
            } else {
                // Any body type other than Text requires a file path.
                if (!Validate(txtFile, !string.IsNullOrEmpty(txtFile.Text), R.ErrorMsmqMissingFile)) return;
            }
            if (!queueControl.Validate()) return;
            #endregion

            args.IsValid = true;
        }

        private void SendMessageEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
            Plugins.AmlParam parameters = args.Parameters;
            MessageBodyType bodyType = (MessageBodyType)cmbBodyType.SelectedIndex;
            // Clearing the unused source keeps only one of File or Text in the saved parameters.
            if (bodyType == MessageBodyType.Text) { Binder.File = string.Empty; }
            else { Binder.Text = string.Empty; }
            queueControl.Save(parameters);
            Binder.Save(parameters, this);
        }

        private void SendMessageEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) { Binder = args.Binder as SendMessageBinder;
            // A non-blank File restores ToFile; otherwise, including a whitespace-only File, the
            // pane shows Text.
            if (!string.IsNullOrWhiteSpace(Binder.File)) { cmbBodyType.SelectedIndex = (int)MessageBodyType.ToFile; }
            else { cmbBodyType.SelectedIndex = (int)MessageBodyType.Text; }
            queueControl.Load(args.Parameters);
        }
    }
}
