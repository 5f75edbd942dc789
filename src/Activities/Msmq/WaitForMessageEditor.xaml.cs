/*
 * Property pane for the wait-for-message activity, where the body-type combo sends the message
 * body either to a result variable or to a file. The combo index is cast straight to
 * MessageBodyType, so the item order must match the enum. Validation needs a label and a timeout,
 * then the field for the chosen target, then the queue. Saving clears the unused target before
 * Binder.Save, and loading picks the body type from whether File is set.
 */
using AutoMate.Plugins.Msmq.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.UI.WPF;
using System.Windows;
using AutoMate.Plugins;
using AutoMate.Plugins.Msmq;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.UI.Activities.Msmq
{
    [ActivityPresentation(Presents = typeof(WaitForMessageActivity))]
    public partial class WaitForMessageEditor : ActivityPropertyPane
    {
        public WaitForMessageEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(WaitForMessageEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(WaitForMessageEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(WaitForMessageEditor_ActivityValidating);
        }

        public WaitForMessageBinder Binder
        {
            get
            {
                return DataContext as WaitForMessageBinder;
            }
            set
            {
                DataContext = value;
            }
        }

        void WaitForMessageEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return reports failure; only passing every check
            // reaches the true below.
            args.IsValid = false;
            if (!Validate(txtLabel, !string.IsNullOrEmpty(txtLabel.Text), R.ErrorMsmqMissingLabel)) return;
            if (!Validate(txtTimeout, !string.IsNullOrEmpty(txtTimeout.Text), R.ErrorMsmqMissingTimeout)) return;

            // Any type other than ToResultVariable, including an index with no enum name such as
            // -1 when nothing is selected, falls to the file check.
            MessageBodyType type = (MessageBodyType)cmbBodyType.SelectedIndex;
            if (type == MessageBodyType.ToResultVariable)
            {
                if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), R.ErrorMsmqMissingResultVariable)) return;
            }
            else
            {
                if (!Validate(txtFile, !string.IsNullOrEmpty(txtFile.Text), R.ErrorMsmqMissingFile)) return;
            }

            // The queue is checked last, so a missing field is reported before any queue problem.
            if (!queueControl.Validate()) return;

            args.IsValid = true;
        }

        void WaitForMessageEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            AmlParam parameters = args.Parameters;
            queueControl.Save(parameters);
            // File and result variable are exclusive and the body type picks one; for a file the
            // variable is cleared and encoding falls back to the first item.
            if ((MessageBodyType)cmbBodyType.SelectedIndex == MessageBodyType.ToFile)
            {
                Binder.ResultVariable = string.Empty;
                cmbEncoding.SelectedIndex = 0;
            }
            // For a variable the file is cleared, so only the chosen target is saved.
            if ((MessageBodyType)cmbBodyType.SelectedIndex == MessageBodyType.ToResultVariable)
            {
                Binder.File = string.Empty;
            }
            // Save runs after the clearing above, so the cleared value is what gets stored.
            Binder.Save(parameters, this);
        }

        void WaitForMessageEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as WaitForMessageBinder;

            // A File holding only whitespace counts as empty, so for File set to two spaces the
            // pane opens on the result-variable target.
            if (!string.IsNullOrWhiteSpace(Binder.File))
            {
                cmbBodyType.SelectedIndex = (int)MessageBodyType.ToFile;
            }
            else
            {
                cmbBodyType.SelectedIndex = (int)MessageBodyType.ToResultVariable;
            }
            // The body type is not read from the parameters but inferred from File above, before
            // the queue control loads.
            queueControl.Load(args.Parameters);
        }
    }
}
