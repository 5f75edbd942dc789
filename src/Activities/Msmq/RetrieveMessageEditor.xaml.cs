/*
 * Property pane for the retrieve-message activity. Two combo boxes drive it. The RetrieveBy choice
 * decides whether an ID is required. The body type decides whether the message goes to a result
 * variable or to a file. On load the body type is inferred from the binder's File value. On save,
 * the field for the unchosen target is blanked before queueControl and the binder write the
 * parameters.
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
    /// Interaction logic for RetrieveMessageEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(RetrieveMessageActivity))]
    public partial class RetrieveMessageEditor: ActivityPropertyPane {
        public RetrieveMessageEditor() { InitializeComponent();            
            // Filled in the constructor, so the list exists before any binder is bound.
            cmbTransactionType.ItemsSource = MsmqClient.GetTransactionTypeNames();
            this.ActivityChanged += RetrieveMessageEditor_ActivityChanged;
            this.ActivityChanging += RetrieveMessageEditor_ActivityChanging;
            this.ActivityValidating += RetrieveMessageEditor_ActivityValidating;
        }

        public RetrieveMessageBinder Binder { get => this.DataContext as RetrieveMessageBinder; set => this.DataContext = value; }

        private void RetrieveMessageEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            #region validate
            args.IsValid = false;
            // The selected index is cast straight to the enum, so the combo items must follow the
            // enum's order.
            RetrieveBy by = (RetrieveBy)cmbRetrieveBy.SelectedIndex;
            if (by != RetrieveBy.Next) {
                // Every mode except Next needs an ID in txtParam.
                if (!Validate(txtParam, !string.IsNullOrEmpty(txtParam.Text), R.ErrorMsmqMissingId)) return;
            }
            MessageBodyType bodyType = (MessageBodyType)cmbBodyType.SelectedIndex;
            if (bodyType == MessageBodyType.Text) {
                // The Text body type needs a result variable; every other body type falls to the
                // file check.
                if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), R.ErrorMsmqMissingResultVariable)) return;
            } else {
                if (!Validate(txtFile, !string.IsNullOrEmpty(txtFile.Text), R.ErrorMsmqMissingFile)) return;
            }
            // Queue fields are checked last, so a missing ID or target is reported first.
            if (!queueControl.Validate()) return;
            #endregion

            args.IsValid = true;
        }

        private void RetrieveMessageEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
            Plugins.AmlParam parameters = args.Parameters;
            // Blanking the unused target means only one of File or ResultVariable is saved.
            if ((MessageBodyType)cmbBodyType.SelectedIndex == MessageBodyType.Text) { Binder.File = string.Empty; }
            else { Binder.ResultVariable = string.Empty; }
            queueControl.Save(parameters);
            Binder.Save(parameters, this);
        }

        private void RetrieveMessageEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) { Binder = args.Binder as RetrieveMessageBinder;
            // An empty or whitespace-only File selects Text; any other value selects ToFile.
            if (string.IsNullOrWhiteSpace(Binder.File)) { cmbBodyType.SelectedIndex = (int)MessageBodyType.Text; }
            else { cmbBodyType.SelectedIndex = (int)MessageBodyType.ToFile; }
            queueControl.Load(args.Parameters);
        }
    }
}
