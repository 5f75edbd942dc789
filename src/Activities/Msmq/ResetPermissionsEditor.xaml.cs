/*
 * Property pane for the reset-permissions activity, whose only checked input is the queue,
 * validated by queueControl. On change, queueControl and a ResetPermissionsBinder held as the
 * DataContext both write into the event's parameters. On load, the binder is taken from the event
 * while queueControl reads the parameters.
 */
using AutoMate.Plugins.Msmq.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.Msmq.Activities.Msmq;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins;
using AutoMate.Plugins.Msmq;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.UI.Activities.Msmq
{
    [ActivityPresentation(Presents = typeof(ResetPermissionsActivity))]
    public partial class ResetPermissionsEditor : ActivityPropertyPane
    {
        public ResetPermissionsEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(ResetPermissionsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ResetPermissionsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ResetPermissionsEditor_ActivityValidating);
        }

        public ResetPermissionsBinder Binder
        {
            get
            {
                return DataContext as ResetPermissionsBinder;
            }
            set
            {
                DataContext = value;
            }
        }

        void ResetPermissionsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Reports invalid unless queueControl.Validate returns true; no other field is
            // checked.
            args.IsValid = false;
            if (!queueControl.Validate()) return;
            args.IsValid = true;
        }

        void ResetPermissionsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            AmlParam parameters = args.Parameters;
            // Queue settings are saved before the binder's, into the same parameters object.
            queueControl.Save(parameters);
            Binder.Save(parameters, this);
        }

        void ResetPermissionsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder is set as DataContext before the queue control loads its values from the
            // parameters.
            Binder = args.Binder as ResetPermissionsBinder;
            queueControl.Load(args.Parameters);
        }
    }
}
