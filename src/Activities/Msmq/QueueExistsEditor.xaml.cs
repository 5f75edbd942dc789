/*
 * Property pane for the queue-exists activity, wiring validate, save and load events in the
 * constructor. Queue details go through queueControl and the other fields through a
 * QueueExistsBinder set as the DataContext. The pane counts as valid only when the queue checks
 * out and a result variable is named.
 */
using AutoMate.Plugins.Msmq.Actions;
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
    [ActivityPresentation(Presents = typeof(QueueExistsActivity))]
    public partial class QueueExistsEditor : ActivityPropertyPane
    {
        public QueueExistsEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(QueueExistsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(QueueExistsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(QueueExistsEditor_ActivityValidating);
        }

        public QueueExistsBinder Binder
        {
            get
            {
                return DataContext as QueueExistsBinder;
            }
            set
            {
                DataContext = value;
            }
        }

        void QueueExistsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            // The queue is checked before the result variable, so a failing queue stops validation
            // before the variable is looked at.
            if (!queueControl.Validate()) return;
            if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), R.ErrorMsmqMissingResultVariable)) return;            
            
            args.IsValid = true;
        }

        void QueueExistsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            AmlParam parameters = args.Parameters;
            // queueControl writes into the parameters first, then the binder adds its values to
            // the same object.
            queueControl.Save(parameters);
            Binder.Save(parameters, this);
        }

        void QueueExistsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder comes from the event and the queue values from its parameters; the two
            // are loaded separately.
            Binder = args.Binder as QueueExistsBinder;
            queueControl.Load(args.Parameters);
        }
    }
}
