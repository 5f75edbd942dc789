/*
 * Property pane for the list-queues activity, where one text box, txtParam, stands for the label,
 * the category or the machine name, chosen by the binder's QueueType. Saving copies the box into
 * the matching binder property before Binder.Save, and loading copies that property back into the
 * box. The dataset field is always required, and txtParam is required for every type but
 * AllQueues.
 */
using AutoMate.Plugins.Msmq.Actions;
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
    [ActivityPresentation(Presents = typeof(ListQueuesActivity))]
    public partial class ListQueuesEditor : ActivityPropertyPane
    {
        public ListQueuesEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(ListQueuesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListQueuesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListQueuesEditor_ActivityValidating);
        }

        public ListQueuesBinder Binder
        {
            get
            {
                return DataContext as ListQueuesBinder;
            }
            set
            {
                DataContext = value;
            }
        }

        void ListQueuesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;            

            // AllQueues needs no filter value, so only then may the box stay empty.
            if (Binder.QueueType != ListQueueType.AllQueues)
            {
                if (!Validate(txtParam, !string.IsNullOrEmpty(txtParam.Text), R.ErrorMsmqMissingParam)) return;
            }
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorMsmqMissingDataset)) return;

            args.IsValid = true;
        }

        void ListQueuesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The box is copied into the binder here because it is not bound to any single binder
            // property.
            switch (Binder.QueueType)
            {
                case ListQueueType.ByLabel:
                    Binder.Label = txtParam.Text;
                    break;
                case ListQueueType.ByCategory:
                    Binder.Category = txtParam.Text;
                    break;
                // AllQueues stores nothing from the box, leaving Label, Category and Machine as
                // they were.
                case ListQueueType.AllQueues:
                    break;
                // Every other queue type takes the box as the machine name.
                default:
                    Binder.Machine = txtParam.Text;
                    break;
            }

            Binder.Save(args.Parameters, this);
        }

        void ListQueuesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as ListQueuesBinder;
            // Unlike saving, AllQueues has no case here and falls to the default, so for AllQueues
            // the box shows the Machine value.
            switch (Binder.QueueType)
            {
                case ListQueueType.ByLabel:
                    txtParam.Text = Binder.Label;
                    break;
                case ListQueueType.ByCategory:
                    txtParam.Text = Binder.Category;
                    break;
                default:
                    txtParam.Text = Binder.Machine;
                    break;
            }
        }

        private void ActivityPropertyPane_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
