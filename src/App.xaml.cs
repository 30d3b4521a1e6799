/*
 * Starts the WPF application through SingleInstance<App>, keyed by the assembly's title. The App
 * is created, initialized and run only when InitializeAsFirstInstance returns true, and Cleanup
 * follows once Run returns; otherwise Main returns without opening a window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Reflection;

namespace scm {
    // See the single instance template at
    // https://github.com/microsoft/WPF-Samples/tree/master/Application%20Management/SingleInstanceApplication

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application, ISingleInstanceApp {
        private const string Unique = "166011DC-67AD-4A7E-8D2A-EEE1C7179443";

        [STAThread]
        public static void Main() {
            // The assembly must carry an AssemblyTitleAttribute, since indexing [0] on an empty
            // attribute array throws before any instance check happens.
            if (SingleInstance<App>.InitializeAsFirstInstance(
                (Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyTitleAttribute),
                    false
                )[0] as AssemblyTitleAttribute).Title
                )
            ) {
                var application = new App();
                application.InitializeComponent();
                application.Run();
                SingleInstance<App>.Cleanup();
            }
        }

        protected override void OnStartup(StartupEventArgs e) {
            base.OnStartup(e);
        }

        #region ISingleInstanceApp Members

        /// <summary>
        /// Ignores args and always returns true; this is the App's implementation of
        /// ISingleInstanceApp.
        /// </summary>
        public bool SignalExternalCommandLineArgs(
            IList<string> args) {
            return true;
        }

        #endregion
    }

    public interface ISingleInstanceApp {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
