/*
 * Edits an MSMQ queue's settings in an activity property pane: local or remote machine, queue
 * path, cache and deny-receive flags, and access mode. Load fills the controls from an AmlParam
 * and the binder, and Save writes them back. Validate reports errors through the
 * ActivityPropertyPane found above this control. The Load button fills QueueCollection, which
 * feeds the path combo box, with the chosen machine's queues. Binder must be set as the
 * DataContext before Load or Save, since both use it.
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
using AutoMate.Plugins.Msmq.Client;
using AutoMate.Plugins.Msmq.Binders;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.UI.Controls
{
    /// <summary>
    /// Interaction logic for QueueControl.xaml
    /// </summary>
    public partial class QueueControl : UserControl
    {
        public QueueControlBinder Binder
        {
            get { return DataContext as QueueControlBinder; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Set as the path combo box's ItemsSource in the constructor, so Clear and Add in
        /// btnLoad_Click change its drop-down list directly.
        /// </summary>
        private ObservableCollection<string> QueueCollection = new ObservableCollection<string>();

        public QueueControl()
        {
            InitializeComponent();

            cmbQueuePath.ItemsSource = QueueCollection;
            cmbAccessMode.ItemsSource = MsmqClient.GetAccessModeNames();
            
            mContainer = null;
        }

        /// <summary>
        /// Walks up the logical tree from Parent to the first ActivityPropertyPane and caches it; a
        /// null result is not cached, so the walk repeats on the next use.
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

        public void Load(AmlParam p)
        {
            // Remote is preselected only when the binder already holds a non-blank name; a
            // whitespace-only name still selects the local machine.
            if (!string.IsNullOrWhiteSpace(Binder.RemoteMachine))
            {
                rdbRemoteMachine.IsChecked = true;
            }
            else
            {
                rdbLocalMachine.IsChecked = true;
            }

            cmbQueuePath.Text = p.Get("QUEUE");
            chbEnableCache.IsChecked = p.Get("ENABLECACHE") == "yes";
            chbSharedModeDenyReceive.IsChecked = p.Get("DENYSHAREDMODERECEIVE") == "yes";
            // With no ACCESSMODE entry the default, SendAndReceive, is selected.
            cmbAccessMode.SelectedItem = p.Get("ACCESSMODE") ?? QueueAccessMode.SendAndReceive.ToString();
        }

        public void Save(AmlParam p)
        {
            // The remote machine is written only when that option is chosen; the local machine is
            // stored as no REMOTEMACHINE entry, so the bound name is cleared for the binder too.
            if (rdbRemoteMachine.IsChecked == true)
            {
                p.Set("REMOTEMACHINE", txtRemoteMachine.Text);
            }
            else
            {
                Binder.RemoteMachine = string.Empty;
            }

            p.Set("QUEUE", cmbQueuePath.Text);

            // Flags are written only when checked; Load treats any value other than "yes",
            // including no entry, as unchecked.
            if (chbEnableCache.IsChecked == true) p.Set("ENABLECACHE", "yes");
            if (chbSharedModeDenyReceive.IsChecked == true) p.Set("DENYSHAREDMODERECEIVE", "yes");
            // Only a non-default mode is stored, compared without case, so "sendandreceive" writes
            // nothing while "Receive" writes ACCESSMODE=Receive.
            if (!cmbAccessMode.Text.Equals(QueueAccessMode.SendAndReceive.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                p.Set("ACCESSMODE", cmbAccessMode.Text);
            }
        }

        public bool Validate()
        {
            // A machine name is needed only for the remote option, but the queue path is always
            // needed; the first failing check returns false before the next one runs.
            if (rdbRemoteMachine.IsChecked == true)
            {
                if (!Editor.Validate(txtRemoteMachine, !string.IsNullOrEmpty(txtRemoteMachine.Text), R.ErrorMsmqMissingMachineName)) return false;
            }
            if (!Editor.Validate(cmbQueuePath, !string.IsNullOrEmpty(cmbQueuePath.Text), R.ErrorMsmqMissingQueuePath)) return false;
            return true;
        }

        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The finally block resets the cursor, so every return below also restores it.
                Mouse.OverrideCursor = Cursors.Wait;

                string machineName = Environment.MachineName.ToLower();
                if (rdbRemoteMachine.IsChecked == true)
                {
                    if (!string.IsNullOrEmpty(txtRemoteMachine.Text))
                    {
                        machineName = txtRemoteMachine.Text;
                    }
                    else
                    {
                        // With the remote option and no name, the empty box is reported; when
                        // Validate returns false, the method stops before the list is touched.
                        if (!Editor.Validate(txtRemoteMachine, !string.IsNullOrEmpty(txtRemoteMachine.Text), R.ErrorMsmqMissingMachineName)) return;
                    }
                }

                QueueCollection.Clear();
                try
                {
                    // Any failure while listing public queues is ignored, so the private queues
                    // are still tried.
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
                    // A failure while listing private queues is shown as an error on the path box;
                    // public paths already added stay in the list.
                    Editor.Validate(cmbQueuePath, false, ex.Message);
                    return;
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
