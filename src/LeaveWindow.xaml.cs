/*
 * A window whose OK button closes it and then ends the whole process with exit code 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace scm
{
    /// <summary>
    /// LeaveWindow.xaml 的互動邏輯
    /// </summary>
    public partial class LeaveWindow : Window
    {
        public LeaveWindow()
        {
            InitializeComponent();
            
        }
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            Environment.Exit(0);
            
        }
    }
}
