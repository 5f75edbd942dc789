// Stand-in for the host program's presentation SDK: only the members that the plug-in and the
// example call. The host itself is not part of this repository.
using System;
using System.Drawing;
using AutoMate.Plugins;

namespace AutoMate.Plugins.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginPresentationAttribute : Attribute
    {
        public Type Ui { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActionPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }
    }

    /// <summary>
    /// Base of a plug-in's presentation.
    /// </summary>
    public class AmPresentation
    {
    }

    /// <summary>
    /// The icons the host shows for an action.
    /// </summary>
    public abstract class ActionPresentation
    {
        public abstract Icon ActionIcon16 { get; }
        public abstract Icon ActionIcon32 { get; }
        public abstract Icon ActionIcon48 { get; }
        public abstract Icon ActionIcon64 { get; }
        public abstract Icon ActionIconCombo { get; }
        public abstract string VectorDrawingBrush { get; }
    }

    /// <summary>
    /// Picks the image of the given size out of an icon.
    /// </summary>
    public static class IconHelper
    {
        public static Icon GetSize16(Icon icon) { return new Icon(icon, 16, 16); }
        public static Icon GetSize32(Icon icon) { return new Icon(icon, 32, 32); }
        public static Icon GetSize48(Icon icon) { return new Icon(icon, 48, 48); }
        public static Icon GetSize64(Icon icon) { return new Icon(icon, 64, 64); }
    }

    public class ActivityChangedEventArgs : EventArgs
    {
        public ActivityBinder Binder { get; set; }
        public AmlParam Parameters { get; set; }
    }

    public class ActivityChangingEventArgs : EventArgs
    {
        public AmlParam Parameters { get; set; }
    }

    public class ActivityValidateEventArgs : EventArgs
    {
        public bool IsValid { get; set; }
    }

    public delegate void ActivityChangedEventHandler(object sender, ActivityChangedEventArgs args);
    public delegate void ActivityChangingEventHandler(object sender, ActivityChangingEventArgs args);
    public delegate void ActivityValidateEventHandler(object sender, ActivityValidateEventArgs args);
}
