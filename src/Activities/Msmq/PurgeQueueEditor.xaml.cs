/*
 * Property pane for the purge-queue activity, built the same way as the delete pane.
 * ActivityChanged sets the binder and then lets queueControl load the queue fields.
 * ActivityValidating defers entirely to queueControl. ActivityChanging has the control and then
 * the binder write into one shared AmlParam. Binder reads DataContext, so it is only usable after
 * ActivityChanged.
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
    /// Interaction logic for PurgeQueueEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(PurgeQueueActivity))]
    public partial class PurgeQueueEditor: ActivityPropertyPane {
        public PurgeQueueEditor() { InitializeComponent();
            this.ActivityChanged += PurgeQueueEditor_ActivityChanged;
            this.ActivityChanging += PurgeQueueEditor_ActivityChanging;
            this.ActivityValidating += PurgeQueueEditor_ActivityValidating;
        }

        public PurgeQueueBinder Binder { get => this.DataContext as PurgeQueueBinder; set => this.DataContext = value; }

        private void PurgeQueueEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            #region validate
            // Any failed check returns early and leaves this false.
            args.IsValid = false;
            if (!queueControl.Validate()) return;
            #endregion

            args.IsValid = true;
        }

        private void PurgeQueueEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
            // Both saves below receive this single parameter object, so their values end up
            // together.
            Plugins.AmlParam parameters = args.Parameters;
            queueControl.Save(parameters);
            Binder.Save(parameters, this);
        }

        private void PurgeQueueEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) { Binder = args.Binder as PurgeQueueBinder;
            queueControl.Load(args.Parameters);
        }
    }
}
