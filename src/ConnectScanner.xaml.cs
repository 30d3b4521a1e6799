/*
 * Lets the user pick a serial port, checks that the chosen port answers like a supported scanner,
 * and then hands control back to the main window. A WMI device-change watcher, started in the
 * constructor, refreshes the port list while the window is open. It is stopped and disposed when
 * the user leaves through OK or Cancel. Choosing a port sends a fixed probe command through
 * MainWindow.SerialPortWrite, and the OK button is enabled only when the reply passes the check in
 * IsSupportedDevice. Serial I/O runs on thread-pool tasks, and every control update goes back
 * through the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.IO.Ports;
using System.Diagnostics;
using Gurock.SmartInspect;
using System.Management;
using System.Threading.Tasks;

namespace scm
{
    /// <summary>
    /// Interaction logic for ConnectScanner.xaml
    /// </summary>
    public partial class ConnectScanner : Window
    {
        /// <summary>
        /// The main window that OK shows again, after it simulates a click on that window's
        /// Download button.
        /// </summary>
        MainWindow _main;
        /// <summary>
        /// The selected port name, or null before any selection. It is written on the UI thread and
        /// then read by the background task that follows.
        /// </summary>
        private string _port;
        /// <summary>
        /// Raises device-change events on a non-UI thread, so its handler updates the combo box
        /// through the dispatcher.
        /// </summary>
        private ManagementEventWatcher watcher;

        public ConnectScanner(MainWindow mainWindow)
        {
            InitializeComponent();
            _main = mainWindow;

            // Setup monitor for the change in serial port list.
            WqlEventQuery q = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent");
            watcher = new ManagementEventWatcher(q);
            watcher.EventArrived += new EventArrivedEventHandler(Watcher_EventArrived);
            watcher.Start();

            // Sorts ports by length, then name, so COM10 comes after COM9; any other name sorts too.
            var names = SerialPort.GetPortNames().OrderBy(port => port.Length).ThenBy(port => port).ToList();
            PortComboBox.ItemsSource = names;

            // A saved port takes priority over the first port in the sorted list.
            if (!string.IsNullOrWhiteSpace(Properties.Settings.Default.Port))
            {
                PortComboBox.SelectedValue = Properties.Settings.Default.Port;
            }
            else if (names.Count > 0)
            {
                PortComboBox.SelectedValue = names[0];
            }

            // Empty serial settings get defaults here, but they are written to disk only when OK
            // calls Save.
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.Buadrate))
                Properties.Settings.Default.Buadrate = "9600";
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.Databits))
                Properties.Settings.Default.Databits = "8";
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.Parity))
                Properties.Settings.Default.Parity = "None";
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.Stopbits))
                Properties.Settings.Default.Stopbits = "1";
        }

        // Function used to monitor the serial port list, once there
        // is any change, the event will be triggered and the serial port
        // list will be updated.
        public void Watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            var comPortList = SerialPort.GetPortNames();
            // Uses the same ordering as the constructor: COM10, COM2 and COM3 become COM2, COM3
            // and COM10. Only the items are replaced here, and nothing is selected.
            var sortedList = comPortList.OrderBy(port => port.Length).ThenBy(port => port).ToList();
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                PortComboBox.ItemsSource = sortedList;
            }));
        }

        /// <summary>
        /// Does nothing until a port name has been chosen. The saved port is persisted before the
        /// main window takes over.
        /// </summary>
        private async void ConnectScannerOKButton_OnClick(object sender, RoutedEventArgs e)
        {
            await Task.Factory.StartNew(() =>
            {
                
            if (_port != null && _port.Length > 0)
            {
                if (watcher != null)
                {
                    watcher.Stop();
                    watcher.Dispose();
                }

                Properties.Settings.Default.Port = _port;
                Properties.Settings.Default.Save();

                // This step runs inside a background task, so all window changes are marshalled to
                // the UI thread.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    MainWindow.SerialPortInitial(null);
                    Hide();
                    _main.Download.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                    _main.Visibility = Visibility.Visible;
                }));
            }



            });
        }

        /// <summary>
        /// Ends the whole process rather than just closing this window.
        /// </summary>
        private void ConnectScannerCancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (watcher != null)
            {
                watcher.Stop();
                watcher.Dispose();
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// The SelectedItem is read on the UI thread, while the blocking probe runs on the task.
        /// Only names that contain "com", in any case, are probed.
        /// </summary>
        private async void PortComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            await Task.Factory.StartNew(() =>
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    _port = (sender as ComboBox).SelectedItem as string;
                }));
                if (!string.IsNullOrWhiteSpace(_port) && _port.ToLower().Contains("com"))
                {
                    Trace.WriteLine("ConnectScanner:" + _port);
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        // Keeps the main window's own port selector in step with this one.
                        MainWindow.sps.PortComboBox.SelectedValue = _port;
                    }));

                    // The OK button follows the probe result, so a port that fails the probe
                    // cannot be confirmed.
                    if (IsSupportedDevice(_port) == true)
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            ConnectScannerOKButton.IsEnabled = true;
                            IsMS851Label.Foreground = Brushes.Green;
                            IsMS851Label.Content = "MS851 scanner";
                            IsMS851Label.Visibility = Visibility.Visible;
                        }));
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            ConnectScannerOKButton.IsEnabled = false;
                            IsMS851Label.Foreground = Brushes.Red;
                            IsMS851Label.Content = "Not MS851 scanner, please choose correct COM port";
                            IsMS851Label.Visibility = Visibility.Visible;
                        }));

                    }
                }



            });
        }

        /// <summary>
        /// Opens the port, sends the fixed seven-byte probe and returns true only when the reply's
        /// third byte is 0x07 or 0x09. A null or empty reply gives false. Any exception is logged
        /// through SmartInspect and also gives false, after the busy indicator is cleared.
        /// </summary>
        private bool IsSupportedDevice(string port)
        {
            try
            {
                // A blank name throws into the catch below, so it is logged and reported as
                // unsupported.
                if (string.IsNullOrWhiteSpace(port))
                    throw new ArgumentException("Value cannot be null or whitespace.", "port");

                List<byte> response = null;
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    // The busy indicator covers the window during the blocking write and is turned
                    // off once SerialPortWrite returns, or in the catch below if it throws.
                    busyIndicator.IsBusy = true;
                }));
                MainWindow.SerialPortInitial(port);
                response = MainWindow.SerialPortWrite(new List<byte> { 2, 0x00, 0x03, 0x22, 0xFF, 0xDB, 3 });
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    busyIndicator.IsBusy = false;
                }));
                if (response != null && response.Count > 0)
                {
                    if (response[2].Equals(0x07) || response[2].Equals(0x09))
                        return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                SiAuto.Main.LogException(ex);
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    busyIndicator.IsBusy = false;
                }));
                return false;
            }
        }

        /// <summary>
        /// After a refresh the first port is selected. An empty list leaves the selection as it
        /// was.
        /// </summary>
        private async void RefreshPort_OnClick(object sender, RoutedEventArgs e)
        {
            await Task.Factory.StartNew(() =>
            {
                var comPortList = SerialPort.GetPortNames().OrderBy(port => port.Length).ThenBy(port => port).ToList();
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    PortComboBox.ItemsSource = comPortList;

                    if (comPortList.Count > 0)
                        PortComboBox.SelectedValue = comPortList[0];
                }));
            });
        }


    }
}
