// Replacement for the Gat.Controls About box, which no package registry here serves. It is not
// the vendor's library: only the members SCM854 uses.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Gat.Controls
{
    /// <summary>
    /// Shows a small window with the program's title (the entry assembly's AssemblyTitle), the
    /// version and the notes.
    /// </summary>
    public class About
    {
        public string Version { get; set; }

        public string AdditionalNotes { get; set; }

        public void Show()
        {
            string title = Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
            var text = new TextBlock
            {
                Margin = new Thickness(20),
                Text = title + Environment.NewLine + "Version " + Version + Environment.NewLine + AdditionalNotes
            };
            new Window
            {
                Title = "About " + title,
                Content = text,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            }.Show();
        }
    }
}
