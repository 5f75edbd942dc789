/*
 * Lets the user pick a queue on the local machine or a remote one in an activity property pane.
 * Load and Save only set or clear the machine option through the binder. Validate requires a
 * machine name for the remote option and always requires a queue path. The queue list is fetched
 * again each time the path combo box opens.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Messaging;

using AutoMate.Plugins;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.Msmq;
using AutoMate.Plugins.Msmq.Binders;

namespace AutoMate.Plugins.Msmq.UI.Controls
{
    /// <summary>
    /// Interaction logic for SelectQueueControl.xaml
    /// </summary>
    public partial class SelectQueueControl : UserControl
    {
        public SelectQueueControlBinder Binder
        {
            get { return DataContext as SelectQueueControlBinder; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Finds and caches the nearest ActivityPropertyPane up the logical tree; a null result is
        /// not cached.
        /// </summary>
        private ActivityPropertyPane Editor
        {
            get
            {
                if (mContainer != null) return mContainer;
                DependencyObject obj = this.Parent;
                while (obj != null && !(obj is ActivityPropertyPane))
                    obj = LogicalTreeHelper.GetParent(obj);
                return mContainer = obj as ActivityPropertyPane;
            }
        }
        private ActivityPropertyPane mContainer = null;
        /// <summary>
        /// Feeds the path combo box; FatchQueueList clears and refills it.
        /// </summary>
        private ObservableCollection<string> QueueCollection = new ObservableCollection<string>();

        public SelectQueueControl()
        {
            InitializeComponent();

            cmbQueuePath.ItemsSource = QueueCollection;

            mContainer = null;
        }

        public void Load(AmlParam p)
        {
            // Remote is preselected only for a non-blank machine name in the binder.
            if (!string.IsNullOrWhiteSpace(Binder.RemoteMachine))
            {
                rdbRemoteMachine.IsChecked = true;
            }
            else
            {
                rdbLocalMachine.IsChecked = true;
            }
        }

        public void Save(AmlParam p)
        {
            // Choosing the local machine clears the bound remote name, so a name typed earlier is
            // not kept.
            if (!(rdbRemoteMachine.IsChecked == true))
            {
                Binder.RemoteMachine = string.Empty;
            }
        }

        public bool Validate()
        {
            // The queue path is checked only after any machine name check has passed.
            if (rdbRemoteMachine.IsChecked == true)
            {
                if (!Editor.Validate(txtRemoteMachine, !string.IsNullOrEmpty(txtRemoteMachine.Text), R.ErrorMsmqMissingMachineName)) return false;
            }
            if (!Editor.Validate(cmbQueuePath, !string.IsNullOrEmpty(cmbQueuePath.Text), R.ErrorMsmqMissingQueuePath)) return false;
            return true;
        }

        /// <summary>
        /// Fetching again on every open lists the queues of the machine chosen at that moment.
        /// </summary>
        private void cmbQueuePath_DropDownOpened( object sender, EventArgs e )
        {
            FatchQueueList();
        }

        public void FatchQueueList()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // The local name is lower-cased while a remote name is used as typed; an empty
                // remote box is reported, and if Validate returns false the list is left
                // unchanged.
                string machineName = Environment.MachineName.ToLower();
                if (rdbRemoteMachine.IsChecked == true)
                {
                    if (!string.IsNullOrEmpty(txtRemoteMachine.Text))
                    {
                        machineName = txtRemoteMachine.Text;
                    } else {
                        if (!Editor.Validate(txtRemoteMachine, !string.IsNullOrEmpty(txtRemoteMachine.Text), R.ErrorMsmqMissingMachineName)) return;
                    }
                }

                QueueCollection.Clear();
                try
                {
                    // Errors from public queues are swallowed so private queues are still listed;
                    // an error from private queues is shown on the path box instead.
                    MessageQueue[] queues = MessageQueue.GetPublicQueuesByMachine(machineName);
                    foreach (MessageQueue q in queues)
                        QueueCollection.Add(q.Path);
                }
                catch
                {
                }
                
                try
                {
                    MessageQueue[] queues = MessageQueue.GetPrivateQueuesByMachine(machineName);
                    foreach (MessageQueue q in queues)
                        QueueCollection.Add(q.Path);
                }
                catch (Exception ex)
                {
                    Editor.Validate(cmbQueuePath, false, ex.Message );
                    return;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so the wait cursor is always
                // cleared.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
