/*
 * Finds the src folder, lists every XAML file under it, and maps each one by name to a binder in
 * the plug-in assembly. One test checks that every binding path in a XAML file is a public
 * property of its binder. The other checks that each editor's activity names that same binder in
 * its Activity attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using AutoMate.Plugins.Msmq.Binders;
using Xunit;

namespace AutoMate.Plugins.Msmq.Tests
{
    /// <summary>
    /// WPF cannot run here, and a binding to a missing property fails silently when it does, so
    /// each XAML under src/ is read beside its binder: XEditor.xaml with XBinder, XControl.xaml with
    /// XControlBinder.
    /// </summary>
    public class BindingTests
    {
        private static string SourceFolder
        {
            get
            {
                DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Walks up from the test output folder until a folder holds src and the project
                // file; at the drive root Parent is null, so a missing project ends in a
                // NullReferenceException.
                while (!File.Exists(Path.Combine(folder.FullName, "src", "AutoMate.Plugins.Msmq.UI.csproj")))
                    folder = folder.Parent;
                return Path.Combine(folder.FullName, "src");
            }
        }

        public static IEnumerable<object[]> XamlFiles()
        {
            // Only bare file names are passed, so two XAML files with the same name in different
            // folders make Single throw in the binding test.
            return Directory.GetFiles(SourceFolder, "*.xaml", SearchOption.AllDirectories)
                .Select(f => new object[] { Path.GetFileNameWithoutExtension(f) });
        }

        private static Type BinderOf(string xamlName)
        {
            // For example, SendMessageEditor gives SendMessageBinder and QueueControl gives
            // QueueControlBinder; the $ anchor strips Editor only at the end.
            string binderName = Regex.Replace(xamlName, "Editor$", "") + "Binder";
            Type binder = typeof(QueueControlBinder).Assembly.GetType("AutoMate.Plugins.Msmq.Binders." + binderName);
            Assert.True(binder != null, xamlName + " has no binder " + binderName);
            return binder;
        }

        [Theory]
        [MemberData(nameof(XamlFiles))]
        public void EveryBindingNamesAPropertyOfTheBinder(string xamlName)
        {
            string xaml = File.ReadAllText(Directory.GetFiles(SourceFolder, xamlName + ".xaml", SearchOption.AllDirectories).Single());
            Type binder = BinderOf(xamlName);
            // Group 1 is the first word after {Binding or Path=, so {Binding Path=Label,
            // Mode=TwoWay} yields Label and a dotted path yields only its first part; a bare
            // {Binding} does not match.
            foreach (Match binding in Regex.Matches(xaml, @"\{Binding\s+(?:Path=)?(\w+)([^}]*)\}"))
            {
                // ElementName bindings read another element rather than the binder, so their paths
                // are not checked.
                if (binding.Groups[2].Value.Contains("ElementName")) continue;
                string property = binding.Groups[1].Value;
                // GetProperty also finds inherited public properties, so RemoteMachine from a base
                // binder passes.
                Assert.True(binder.GetProperty(property) != null, xamlName + " binds " + property + ", which " + binder.Name + " lacks");
            }
        }

        public static IEnumerable<object[]> EditorFiles()
        {
            // Only editors have an activity; control XAML such as QueueControl does not.
            return XamlFiles().Where(f => ((string)f[0]).EndsWith("Editor"));
        }

        [Theory]
        [MemberData(nameof(EditorFiles))]
        public void EachEditorsActivityCreatesItsBinder(string xamlName)
        {
            // SendMessageEditor gives AutoMate.Plugins.Msmq.Activities.Msmq.SendMessageActivity.
            string activityName = "AutoMate.Plugins.Msmq.Activities.Msmq." + Regex.Replace(xamlName, "Editor$", "Activity");
            Type activity = typeof(QueueControlBinder).Assembly.GetType(activityName);
            Assert.NotNull(activity);
            Assert.Equal(BinderOf(xamlName), activity.GetCustomAttribute<ActivityAttribute>().Binder);
        }
    }
}
