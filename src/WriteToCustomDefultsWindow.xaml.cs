using System.Windows;

namespace scm
{
    /// <summary>
    /// WriteToCustomDefultsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class WriteToCustomDefultsWindow : Window
    {
        public WriteToCustomDefultsWindow()
        {
            InitializeComponent();
            // Resolved against the executable's folder, whatever the working directory.
            pdfViewer.Navigate(System.AppDomain.CurrentDomain.BaseDirectory + @"pdf_files\WriteToCustomDefaults.pdf");
        }
    }
}
