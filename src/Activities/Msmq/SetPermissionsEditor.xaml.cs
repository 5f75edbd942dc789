/*
 * Property pane for the set-permissions activity, filling its access control type and access
 * rights lists from MsmqClient when it is built. Validation needs a user, an access right and a
 * valid queue, checked in that order and stopping at the first failure. Saving writes
 * queueControl's values and then the SetPermissionsBinder's into the event parameters. Loading
 * makes the binder the DataContext and lets queueControl read the parameters.
 */
using AutoMate.Plugins.Msmq.Client;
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
    [ActivityPresentation(Presents = typeof(SetPermissionsActivity))]
    public partial class SetPermissionsEditor : ActivityPropertyPane
    {
        public SetPermissionsEditor()
        {
            InitializeComponent();

            // Both lists are filled once in the constructor, so the choices exist before any
            // activity is loaded into the pane.
            cmbAccessControlType.ItemsSource = MsmqClient.GetAccessControlEntryTypeNames();
            cmbAccessRights.ItemsSource = MsmqClient.GetMessageQueueAccessRightsNames();

            this.ActivityChanged += new ActivityChangedEventHandler(SetPermissionsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(SetPermissionsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(SetPermissionsEditor_ActivityValidating);
        }

        public SetPermissionsBinder Binder
        {
            get
            {
                return DataContext as SetPermissionsBinder;
            }
            set
            {
                DataContext = value;
            }
        }

        void SetPermissionsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!Validate(txtUser, !string.IsNullOrEmpty(txtUser.Text), R.ErrorMsmqMissingUser)) return;
            // Checks the combo's text rather than its selected index.
            if (!Validate(cmbAccessRights, !string.IsNullOrEmpty(cmbAccessRights.Text), R.ErrorMsmqMissingAccessRights)) return;
            if (!queueControl.Validate()) return;
            args.IsValid = true;
        }

        void SetPermissionsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            AmlParam parameters = args.Parameters;
            // The queue control saves first, then the binder writes its values into the same
            // parameters.
            queueControl.Save(parameters);
            Binder.Save(parameters, this);
        }

        void SetPermissionsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder is set as DataContext before the queue control loads its values from the
            // parameters.
            Binder = args.Binder as SetPermissionsBinder;
            queueControl.Load(args.Parameters);
        }
    }
}
