/*
 * Shows the serial connection settings dialog. The constructor fills the port list from the
 * system's port names, reloads the saved application settings and preselects the matching entries.
 * Each SelectionChanged handler caches the chosen text in a field. OK copies those five fields
 * into the settings, saves them and calls MainWindow.SerialPortInitial(null) on a background task,
 * then hides the window. Cancel only hides it, so the window can be shown again later.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace scm
{
    /// <summary>
    /// SerialPortSettings.xaml 的交互逻辑
    /// </summary>
    public partial class SerialPortSettings : Window
    {
        /// <summary>
        /// These fields are filled by the SelectionChanged handlers below and are written to the
        /// settings only when OK is clicked.
        /// </summary>
        private string port;
        private string buadrate;
        private string dataBits;
        private string parity;
        private string stopBits;

        public SerialPortSettings()
        {
            InitializeComponent();
            List<string> list = new List<string>();
            foreach (string item in SerialPort.GetPortNames())
            {
                list.Add(item);
            }
            PortComboBox.ItemsSource = list;

            // Reload drops any unsaved in-memory values, so the dialog starts from what was last
            // saved.
            Properties.Settings.Default.Reload();
            // Port items are plain name strings, so the saved name is matched by value; if that
            // port is no longer present, nothing is selected.
            PortComboBox.SelectedValue = Properties.Settings.Default.Port;
            // The other boxes hold ComboBoxItem entries, so the saved text is compared with each
            // item's Content; FirstOrDefault gives null when nothing matches, which leaves the box
            // with no selection.
            BuadrateComboBox.SelectedItem = BuadrateComboBox.Items.OfType<ComboBoxItem>().FirstOrDefault((comboBoxItem) => comboBoxItem.Content.ToString() == Properties.Settings.Default.Buadrate);
            DatabitsComboBox.SelectedItem = DatabitsComboBox.Items.OfType<ComboBoxItem>().FirstOrDefault((comboBoxItem) => comboBoxItem.Content.ToString() == Properties.Settings.Default.Databits);
            ParityComboBox.SelectedItem = ParityComboBox.Items.OfType<ComboBoxItem>().FirstOrDefault((comboBoxItem) => comboBoxItem.Content.ToString() == Properties.Settings.Default.Parity);
            StopbitsComboBox.SelectedItem = StopbitsComboBox.Items.OfType<ComboBoxItem>().FirstOrDefault((comboBoxItem) => comboBoxItem.Content.ToString() == Properties.Settings.Default.Stopbits);
        }

        private void PortComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The port box is bound to strings, unlike the other boxes, so the selected item is
            // read directly instead of through ComboBoxItem.Content.
            port = (sender as ComboBox).SelectedItem as string;
            Trace.WriteLine("SerialPortSettings:" + port);
        }

        private void BuadrateComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            buadrate = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content as string;
            Trace.WriteLine(buadrate);
        }

        private void DatabitsComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            dataBits = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content as string;
            Trace.WriteLine(dataBits);
        }

        private void ParityComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            parity = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content as string;
            Trace.WriteLine(parity);
        }

        private void StopbitsComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            stopBits = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content as string;
            Trace.WriteLine(stopBits);
        }

        private async void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Saving and reinitialising the port run on a thread-pool task, so the UI thread stays
            // responsive, and the window hides only after that task completes.
            await Task.Factory.StartNew(() =>
            {
                Properties.Settings.Default.Port = port;
                Properties.Settings.Default.Buadrate = buadrate;
                Properties.Settings.Default.Databits = dataBits;
                Properties.Settings.Default.Parity = parity;
                Properties.Settings.Default.Stopbits = stopBits;
                Properties.Settings.Default.Save();

                MainWindow.SerialPortInitial(null);
            });
            this.Hide();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Hides without saving, so the stored settings remain as they were.
            this.Hide();
        }
    }
}
