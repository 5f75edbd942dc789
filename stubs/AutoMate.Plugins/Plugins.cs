// Stand-in for the host program's plug-in SDK: only the members that the plug-in and the example
// call. The host itself is not part of this repository.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace AutoMate.Plugins
{
    /// <summary>
    /// The named text values of one step, kept in the order they were first set.
    /// </summary>
    public class AmlParam
    {
        private readonly List<KeyValuePair<string, string>> mValues = new List<KeyValuePair<string, string>>();

        public void Set(string name, string value)
        {
            int index = mValues.FindIndex(v => v.Key == name);
            if (index < 0) mValues.Add(new KeyValuePair<string, string>(name, value));
            else mValues[index] = new KeyValuePair<string, string>(name, value);
        }

        /// <summary>
        /// Returns the value stored under the name, or null when the step has no such entry.
        /// </summary>
        public string Get(string name)
        {
            return mValues.FirstOrDefault(v => v.Key == name).Value;
        }

        public override string ToString()
        {
            return string.Join(" ", mValues.Select(v => v.Key + "=\"" + v.Value + "\""));
        }
    }

    /// <summary>
    /// Names the class that defines the plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public Type DefinedBy { get; set; }
    }

    /// <summary>
    /// Names the action that an activity belongs to and the binder that holds its step's values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public Type Action { get; set; }
        public Type Binder { get; set; }
    }

    /// <summary>
    /// Base of the activity binders. Each public property maps to the parameter of its name in upper
    /// case: booleans are "yes", enums their names, numbers their digits, and a property at its
    /// default (empty text, false, 0, the first enum member) writes no entry.
    /// </summary>
    public abstract class ActivityBinder : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private IEnumerable<PropertyInfo> Properties
        {
            get { return GetType().GetProperties().Where(p => p.CanRead && p.CanWrite); }
        }

        public void Load(AmlParam p)
        {
            foreach (PropertyInfo property in Properties)
            {
                string text = p.Get(property.Name.ToUpperInvariant());
                if (text == null) continue;
                Type type = property.PropertyType;
                if (type == typeof(bool)) property.SetValue(this, text == "yes");
                else if (type.IsEnum) property.SetValue(this, Enum.Parse(type, text));
                else property.SetValue(this, Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
            }
        }

        public void Save(AmlParam p, object pane)
        {
            foreach (PropertyInfo property in Properties)
            {
                object value = property.GetValue(this);
                Type type = property.PropertyType;
                bool atDefault = type.IsValueType ? value.Equals(Activator.CreateInstance(type)) : string.IsNullOrEmpty(value as string);
                if (atDefault) continue;
                p.Set(property.Name.ToUpperInvariant(), value is bool ? "yes" : Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }
    }
}
