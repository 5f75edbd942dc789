/*
 * Property pane for the list-messages activity that checks, saves and loads its settings through
 * three events wired in the constructor. Queue details travel through the shared queueControl,
 * while the other fields go through a ListMessagesBinder held as the WPF DataContext, which is
 * what the pane's bindings read.
 */
using AutoMate.Plugins.Msmq.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Plugins.UI.WPF;
using System.Windows;
using AutoMate.Plugins;
using AutoMate.Plugins.Msmq;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.UI.Activities.Msmq
{
    [ActivityPresentation(Presents = typeof(ListMessagesActivity))]
    public partial class ListMessagesEditor : ActivityPropertyPane
    {
        public ListMessagesEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(ListMessagesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListMessagesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListMessagesEditor_ActivityValidating);
        }

        public ListMessagesBinder Binder
        {
            get
            {
                return DataContext as ListMessagesBinder;
            }
            set
            {
                DataContext = value;
            }
        }

        void ListMessagesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so any early return reports failure; only passing every check reaches
            // the true at the end.
            args.IsValid = false;

            // The dataset check runs first and stops on failure, so the queue is not checked while
            // the dataset is empty.
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorMsmqMissingDataset)) return;
            if (!queueControl.Validate()) return;

            args.IsValid = true;
        }

        void ListMessagesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            AmlParam parameters = args.Parameters;
            // Queue settings are written into the same parameters object before the binder adds
            // its own values.
            queueControl.Save(parameters);
            Binder.Save(parameters, this);
        }

        void ListMessagesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder is swapped first so bindings show the new activity, then the queue
            // control reads its values from the parameters.
            Binder = args.Binder as ListMessagesBinder;
            queueControl.Load(args.Parameters);
        }
    }
}
