// Test build only: _SE965_All_Parm.cs names scm.Properties in a using directive, and MS851.cs and
// BasicSetting.cs touch these few WPF members. Nothing else of WPF is declared here.
namespace System.Windows
{
    public enum Visibility { Visible, Hidden, Collapsed }

    public class Application
    {
        public static Application Current { get; } = new Application();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
        public object MainWindow { get; }
    }

    // Runs the action at once, on the calling thread.
    public class Dispatcher
    {
        public void Invoke(Action callback) => callback();
    }
}

namespace scm.Properties { }

namespace scm
{
    // BasicSetting's typed mode reads AttributeDataGrid.SelectedItems of the main window.
    public class MainWindow
    {
        public DataGrid AttributeDataGrid { get; } = new DataGrid();

        public class DataGrid
        {
            public object SelectedItems { get; }
        }
    }
}
