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
            // Resolved against the current working directory, not the executable's folder.
            pdfViewer.Navigate(System.Environment.CurrentDirectory + @"\pdf_files\WriteToCustomDefaults.pdf");
        }
    }
}
