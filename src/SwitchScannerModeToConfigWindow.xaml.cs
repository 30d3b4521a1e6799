/*
 * Confirms a scanner mode switch. On OK it takes the application's main window, calls that
 * window's SNAPI handler when the SNAPI option is checked, then hides itself and shows the main
 * window.
 */
using System.Windows;

namespace scm
{
    /// <summary>
    /// SwitchScannerModeToConfigWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SwitchScannerModeToConfigWindow : Window
    {
        public SwitchScannerModeToConfigWindow()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            MainWindow win = (MainWindow)Application.Current.MainWindow;

            // IsChecked is a nullable bool, so an indeterminate (null) state counts as unchecked
            // here.
            if (SNAPI.IsChecked == true)
            {
                win.SNAPI_OnClick(this, null);
            }
            this.Hide();
            win.Show();
        }
    }
}
