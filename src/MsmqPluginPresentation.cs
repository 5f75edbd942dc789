/*
 * Links MsmqPlugin to its WPF user interface through attributes. The fixed GUID and AutoDual class
 * interface make the class visible to COM.
 */
using System;
using System.Runtime.InteropServices;
using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.Msmq.UI
{
    [Guid("7EC3B22F-6086-41D4-B0A5-56E3AF733F7D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]

    [Plugin(DefinedBy = typeof(MsmqPlugin))]
    [PluginPresentation(Ui = typeof(WpfUi))]
    public class MsmqPluginPresentation: AmPresentation
    {
        public MsmqPluginPresentation()
        {
        }
    }
}
