// Example host: shows the editor of one MSMQ step the way the host program does, and prints the
// step that it saves. It runs only where WPF does.
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using AutoMate.Plugins;
using AutoMate.Plugins.Msmq.UI.Actions;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.Msmq.Example
{
    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment thread; without this attribute creating the window
        /// throws.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // The editor that presents the named activity, found through its ActivityPresentation.
            Type editorType = args.Length == 0 ? null : typeof(MsmqPresentation).Assembly.GetTypes()
                .FirstOrDefault(t => t.GetCustomAttribute<ActivityPresentationAttribute>()?.Presents.Name == args[0] + "Activity");
            // Null when no argument is given or no editor presents args[0] plus Activity; for
            // example, SendMessage finds the editor of SendMessageActivity.
            if (editorType == null)
            {
                Console.Error.WriteLine("usage: AutoMate.Plugins.Msmq.Example ACTIVITY [NAME=VALUE ...], for example SendMessage LABEL=Hello");
                return 2;
            }

            AmlParam step = new AmlParam();
            foreach (string pair in args.Skip(1))
            {
                // A count of 2 keeps later equals signs in the value, so LABEL=a=b sets LABEL to
                // a=b; a pair without one sets an empty value.
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                step.Set(nameValue[0], nameValue.Length > 1 ? nameValue[1] : string.Empty);
            }
            Type activity = editorType.GetCustomAttribute<ActivityPresentationAttribute>().Presents;
            ActivityBinder binder = (ActivityBinder)Activator.CreateInstance(activity.GetCustomAttribute<ActivityAttribute>().Binder);
            // Load looks names up in upper case, so only names such as LABEL reach the binder, and
            // text that is not a valid enum name or number throws here.
            binder.Load(step);

            ActivityPropertyPane pane = (ActivityPropertyPane)Activator.CreateInstance(editorType);
            // Hands the loaded binder and the raw step to the editor, as the host does before the
            // user edits.
            pane.RaiseActivityChanged(binder, step);

            Button ok = new Button { Content = "OK", Margin = new Thickness(4), MinWidth = 80, HorizontalAlignment = HorizontalAlignment.Right };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(ok, Dock.Bottom);
            panel.Children.Add(ok);
            // Added last, the pane fills the space the bottom-docked button leaves.
            panel.Children.Add(pane);
            Window window = new Window
            {
                Title = activity.Name,
                Content = panel,
                Width = 420,
                SizeToContent = SizeToContent.Height,
                Icon = Imaging.CreateBitmapSourceFromHIcon(new MsmqPresentation().ActionIcon32.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions())
            };
            ok.Click += (sender, e) =>
            {
                if (!pane.RaiseActivityValidating()) return;
                AmlParam saved = new AmlParam();
                // The editor writes into this empty step, which prints as NAME="value" pairs in
                // first-set order.
                pane.RaiseActivityChanging(saved);
                Console.WriteLine(saved);
                window.Close();
            };
            // Run blocks until the window closes; the exit code is 0 whether or not OK was
            // pressed.
            new Application().Run(window);
            return 0;
        }
    }
}
