// Stand-in for the host program's WPF SDK: only the members that the plug-in and the example call.
// The host itself is not part of this repository.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AutoMate.Plugins;

namespace AutoMate.Plugins.UI.WPF
{
    /// <summary>
    /// Marks a plug-in whose presentation is written in WPF.
    /// </summary>
    public class WpfUi
    {
    }

    /// <summary>
    /// Base of an activity's editor. The host raises ActivityChanged to show a step, ActivityValidating
    /// before it is saved, and ActivityChanging to save it.
    /// </summary>
    public class ActivityPropertyPane : UserControl
    {
        public event ActivityChangedEventHandler ActivityChanged;
        public event ActivityChangingEventHandler ActivityChanging;
        public event ActivityValidateEventHandler ActivityValidating;

        public void RaiseActivityChanged(ActivityBinder binder, AmlParam parameters)
        {
            ActivityChanged?.Invoke(this, new ActivityChangedEventArgs { Binder = binder, Parameters = parameters });
        }

        public void RaiseActivityChanging(AmlParam parameters)
        {
            ActivityChanging?.Invoke(this, new ActivityChangingEventArgs { Parameters = parameters });
        }

        public bool RaiseActivityValidating()
        {
            ActivityValidateEventArgs args = new ActivityValidateEventArgs { IsValid = true };
            ActivityValidating?.Invoke(this, args);
            return args.IsValid;
        }

        /// <summary>
        /// Marks the control with the message (tooltip, red border, focus) and returns false when
        /// the value is not valid; clears the marks and returns true when it is.
        /// </summary>
        public bool Validate(Control control, bool valid, string message)
        {
            if (valid)
            {
                control.ClearValue(ToolTipProperty);
                control.ClearValue(BorderBrushProperty);
                return true;
            }
            control.ToolTip = message;
            control.BorderBrush = Brushes.Red;
            control.Focus();
            return false;
        }
    }
}

namespace AutoMate.Plugins.UI.WPF.Controls
{
    public class TextBox : System.Windows.Controls.TextBox
    {
    }

    public class ComboBox : System.Windows.Controls.ComboBox
    {
    }
}
