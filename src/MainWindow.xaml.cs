/*
 * Runs a WPF tool that configures a scanner over a serial link. One static SerialPort, guarded by
 * spLock, carries framed request and reply exchanges through SerialPortWrite, and the window's
 * handlers build those requests and show the outcome. SerialPortInitial reads the saved port
 * settings and rebuilds the port; for the saved port it also reads the firmware version and serial
 * number. Upload and Download walk the command lists that device supplies: engine commands are
 * sent between EnterSettingMode and ExitSettingMode, and MCU commands are sent after leaving it.
 * The serial work runs on a worker task, and status text is set back on the UI thread. Settings
 * can be saved to and loaded from XML keyed by setting id, and tree selections switch the right
 * pane between the attribute grid and an XPS viewer.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.IO;
using System.Diagnostics;
using System.Windows.Documents;
using System.Windows.Xps.Packaging;
using System.Reflection;
using System.Windows.Markup;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Text;
using System.Collections.Concurrent;
using Gurock.SmartInspect;
using static Gurock.SmartInspect.SiAuto;

namespace scm
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 序列埠

        /// <summary>
        /// The single port shared by the whole process. SerialPortInitial replaces it,
        /// SerialPortRelease sets it to null, and SerialPortWrite uses it only under spLock. While
        /// it is null every write returns null.
        /// </summary>
        private static SerialPort sp = null;
        /// <summary>
        /// Held across a whole write-then-read exchange so that two threads can never interleave
        /// their requests and take each other's replies; it is also held while the port is closed.
        /// </summary>
        private static readonly object spLock = new object();

        /// <summary>
        /// 初始化序列埠
        /// </summary>
        /// <param name="port"></param>
        public static void SerialPortInitial(String port = null)
        {
            // With port null, checks the five saved settings, updates the main window's status and
            // menus, and stops if any setting is blank; it then rebuilds the port and reads the
            // firmware version and serial number. With a port name given, the checks, UI updates
            // and device queries are skipped and only the port is rebuilt on that name. The port
            // is not opened here; the first SerialPortWrite opens it.
            try
            {
                // True only when Port, Buadrate, Databits, Parity and Stopbits are all non-blank.
                // The Length checks and defaults further down matter only on the port-given path,
                // which skips this gate.
                bool settingIsReady = (!String.IsNullOrWhiteSpace(Properties.Settings.Default.Port)
                                       && !String.IsNullOrWhiteSpace(Properties.Settings.Default.Buadrate)
                                       && !String.IsNullOrWhiteSpace(Properties.Settings.Default.Databits)
                                       && !String.IsNullOrWhiteSpace(Properties.Settings.Default.Parity)
                                       && !String.IsNullOrWhiteSpace(Properties.Settings.Default.Stopbits));
                //檢查設定
                if (port == null)
                {
                    if (settingIsReady)
                    {
                        // Dispatcher.Invoke moves the control updates onto the UI thread, because
                        // this static method can run from a worker; Invoke blocks until the
                        // updates are done.
                        Application.Current.Dispatcher.Invoke(new Action(delegate
                        {
                            var wnd = (MainWindow) Application.Current.MainWindow;
                            wnd.StatusTextBlock.Foreground = Brushes.Black;
                            wnd.StatusTextBlock.Text = "The config of serial port is ready";
                            wnd.CommandsMenu.IsEnabled = true;
                            wnd.Upload.IsEnabled = true;
                            wnd.Download.IsEnabled = true;
                        }));
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(new Action(delegate
                        {
                            var wnd = (MainWindow) Application.Current.MainWindow;
                            wnd.StatusTextBlock.Foreground = Brushes.Red;
                            wnd.StatusTextBlock.Text = "The config of serial port is not ready!";
                            wnd.CommandsMenu.IsEnabled = false;
                            wnd.Upload.IsEnabled = false;
                            wnd.Download.IsEnabled = false;
                        }));
                        // Returning here leaves any previous port untouched and the commands
                        // disabled.
                        return;
                    }
                }

                // The old port is closed and disposed before a new one is made, so the static
                // field never points at a stale handle that is still open.
                SerialPortRelease();
                sp = new SerialPort();
                // 5000 ms bounds each blocking read and write in SerialPortWrite, so a silent
                // device ends in a timeout exception there rather than a hang.
                sp.ReadTimeout = 5000;
                sp.WriteTimeout = 5000;
                if (port == null)
                {
                    sp.PortName = Properties.Settings.Default.Port;
                }
                else
                {
                    sp.PortName = port;
                }

                // Each line setting falls back to a default when empty: 9600 baud, 8 data bits, no
                // parity, one stop bit. Text that does not parse throws into the catch below,
                // which disables the commands.
                if (Properties.Settings.Default.Buadrate.Length > 0)
                {
                    sp.BaudRate = int.Parse(Properties.Settings.Default.Buadrate);
                }
                else
                {
                    sp.BaudRate = 9600;
                }

                if (Properties.Settings.Default.Databits.Length > 0)
                {
                    sp.DataBits = int.Parse(Properties.Settings.Default.Databits);
                }
                else
                {
                    sp.DataBits = 8;
                }

                if (Properties.Settings.Default.Parity.Length > 0)
                {
                    // Enum.Parse accepts a member name such as "Even" or its number as text, and
                    // compares names case-sensitively in this overload.
                    sp.Parity = (Parity) Enum.Parse(typeof(Parity), Properties.Settings.Default.Parity);
                }
                else
                {
                    sp.Parity = Parity.None;
                }

                if (Properties.Settings.Default.Stopbits.Length > 0)
                {
                    sp.StopBits = (StopBits) Enum.Parse(typeof(StopBits), Properties.Settings.Default.Stopbits);
                }
                else
                {
                    sp.StopBits = StopBits.One;
                }

                // DTR and RTS are both raised once the port opens.
                sp.DtrEnable = true;
                sp.RtsEnable = true;

                //偵測掃描槍韌體,序號
                if (port == null)
                {
                    var wnd = (MainWindow) Application.Current.MainWindow;
                    var asciiEncoding = new ASCIIEncoding();
                    // Each query opens the port on first use. The reply's third byte is read as a
                    // length, and GetRange(4, length - 3) takes the text after the four leading
                    // bytes; for example, a length byte of 0x0A yields 7 characters from indices 4
                    // to 10. A null reply leaves the shown field as it was.
                    var res = SerialPortWrite(GET_FIRMWARE_VERSION.ToList());
                    if (res != null)
                    {
                        var data = res.GetRange(4, (res[2] - 3));
                        Application.Current.Dispatcher.Invoke(new Action(delegate
                        {
                            wnd.FirmwareVersion.Text = asciiEncoding.GetString(data.ToArray());
                            // The same text is also stored on device as MCUVersion.
                            wnd.device.MCUVersion = asciiEncoding.GetString(data.ToArray());
                        }));
                    }

                    var res2 = SerialPortWrite(GET_SERIAL_NUMBER.ToList());
                    if (res2 != null)
                    {
                        var sn = res2.GetRange(4, (res2[2] - 3));
                        Application.Current.Dispatcher.Invoke(new Action(delegate
                        {
                            wnd.SerialNumber.Text = asciiEncoding.GetString(sn.ToArray());
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as bad setting text, a port error or a reply too short for
                // GetRange, is logged, and the window returns to the not-ready state with commands
                // disabled.
                Main.LogException(ex);
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    var wnd = (MainWindow) Application.Current.MainWindow;
                    wnd.StatusTextBlock.Foreground = Brushes.Red;
                    wnd.StatusTextBlock.Text = "The config of serial port is not ready!";
                    wnd.CommandsMenu.IsEnabled = false;
                    wnd.Upload.IsEnabled = false;
                    wnd.Download.IsEnabled = false;
                }));
            }
        }

        /// <summary>
        /// Closes and disposes the port under spLock, so a running SerialPortWrite finishes its
        /// exchange first, then clears the field. Errors are logged and swallowed so that window
        /// closing carries on.
        /// </summary>
        private static void SerialPortRelease()
        {
            try
            {
                if (sp != null)
                {
                    lock (spLock)
                    {
                        sp.Close();
                        sp.Dispose();
                    }

                    sp = null;
                }
            }
            catch (Exception ex)
            {
                Main.LogException(ex);
            }
        }

        /// <summary>
        /// Upload, Download and the aim, scan and factory helpers wrap their engine commands
        /// between these two frames.
        /// </summary>
        public static readonly byte[] ENTER_SETTING_MODE = {0x02, 0x00, 0x04, 0xA1, 0x01, 0xFF, 0x5A, 0x03};
        public static readonly byte[] EXIT_SETTING_MODE = {0x02, 0x00, 0x04, 0xA1, 0x00, 0xFF, 0x5B, 0x03};

        //偵測掃描槍韌體
        private static readonly byte[] GET_FIRMWARE_VERSION = {0x02, 0x00, 0x03, 0x21, 0xFF, 0xDC, 0x03};

        //偵測掃描槍序號
        private static readonly byte[] GET_SERIAL_NUMBER = {0x02, 0x00, 0x03, 0x24, 0xFF, 0xD9, 0x03};

        /// <summary>
        /// 序列埠寫入
        /// 有讀回應才會回傳List
        /// 沒有讀回應會回傳null
        /// </summary>
        /// <param name="writeBytes"></param>
        /// <returns></returns>
        public static List<byte> SerialPortWrite(List<byte> writeBytes)
        {
            // While holding spLock throughout, this opens the port on first use, drops stale
            // bytes, writes the frame and reads one reply frame. It returns the whole reply,
            // leading bytes included, or null when there is no port, when the first byte read is
            // not 0x02, or when any exception occurs. Callers therefore see every failure as null.
            // After an exception the port is closed but kept, so the next call reopens it.
            try
            {
                lock (spLock)
                {
                    if (sp != null)
                    {
                        if (sp.IsOpen == false)
                        {
                            sp.Open();
                        }

                        // Leftover input from an earlier reply would otherwise be read as the
                        // start of this reply; pending output is dropped so that only this frame
                        // goes out.
                        if (sp.BytesToRead > 0)
                            sp.DiscardInBuffer();
                        if (sp.BytesToWrite > 0)
                            sp.DiscardOutBuffer();

                        // Bytes are traced as two-digit hex separated by spaces; for example,
                        // {0x02, 0xA1} is logged as "02 A1".
                        if (sp.BaseStream.CanWrite)
                        {
                            var hexStrings = new List<string>();

                            foreach (byte c in writeBytes)
                            {
                                hexStrings.Add(c.ToString("X2"));
                            }

                            Trace.WriteLine("Serial Port Write : " + String.Join(" ", hexStrings));
                            sp.BaseStream.Write(writeBytes.ToArray(), 0, writeBytes.Count);
                        }

                        List<byte> cBytes = null;
                        if (sp.BaseStream.CanRead)
                        {
                            // Blocks for up to ReadTimeout waiting for the first byte, and a
                            // timeout throws into the catch. If the first byte is not 0x02, cBytes
                            // stays null and the rest of that reply stays buffered until the next
                            // call discards it.
                            byte data = Convert.ToByte(sp.ReadByte());
                            if (data == 0x02)
                            {
                                cBytes = new List<byte> {data};

                                // The two bytes after 0x02 form a big-endian length, since the
                                // first is shifted up 8 bits, and one byte more than that length
                                // is read. For example, 0x00 0x07 gives a leng of 8, so the
                                // returned list holds 3 + 8 = 11 bytes.
                                int low = sp.BaseStream.ReadByte();
                                int high = sp.BaseStream.ReadByte();
                                cBytes.Add(Convert.ToByte(low)); //LEH
                                cBytes.Add(Convert.ToByte(high)); //LEL

                                int leng = ((low << 8) + high + 1);
                                byte[] temp = new byte[leng];

                                int real_read = 0;
                                // Read may return fewer bytes than asked, so the loop advances the
                                // offset until the whole frame body is in temp.
                                while (real_read < leng)
                                {
                                    real_read += sp.BaseStream.Read(temp, real_read, leng - real_read);
                                }

                                cBytes.AddRange(temp);

                                var hexStrings = new List<string>();
                                foreach (byte num in cBytes)
                                {
                                    hexStrings.Add(num.ToString("X2"));
                                }

                                Trace.WriteLine("Serial Port Read : " + String.Join(" ", hexStrings));
                            }
                        }

                        // Null here means the first byte was not 0x02 or the stream was not
                        // readable.
                        return cBytes;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                // Closing after a failure throws away any half-read frame. sp stays non-null, so
                // the next SerialPortWrite reopens the port.
                Main.LogException(ex);
                // 發生錯誤後關閉
                lock (spLock)
                {
                    sp?.Close();
                }

                return null;
            }
        }

        #endregion

        /// <summary>
        /// Set to this instance in the constructor.
        /// </summary>
        public MainWindow AppWindow;

        /// <summary>
        /// Closed in MainWindow_Closing.
        /// </summary>
        USBDeviceType usbDeviceType;

        // 序列埠設定視窗
        public static SerialPortSettings sps;

        /// <summary>
        /// Written by the Download worker task and read on the UI thread after the await; every
        /// path through that task sets it before returning.
        /// </summary>
        private bool isDownloadSuccess;

        // The XPS package whose pages pdfWebViewer shows.
        private XpsDocument shownXps;

        public ConcurrentQueue<string> AttrSetCmdListConcurrentQueue = new ConcurrentQueue<string>();

        /// <summary>
        /// Holds the settings table keyed by id, the upload and download command lists with their
        /// reply checks and decoders, and the tree visibility map used by InitTree.
        /// </summary>
        public MS851 device = new MS851();

        public MainWindow()
        {
            // Turns on SmartInspect logging to log.sil beside the executable, appending, rotating
            // weekly and keeping at most five parts of up to 20 MB each.
            Si.Enabled = true;
            {
                Si.Connections = "file(filename=\""
                                 + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                                 + "\\log" +
                                 ".sil\"" +
                                 ",rotate=weekly,append=true,maxparts=5,maxsize=20MB)";
            }

            // Settings are reloaded from disk before the controls are built, so later reads of
            // Properties.Settings see the saved values.
            scm.Properties.Settings.Default.Reload();
            InitializeComponent();
            sps = new SerialPortSettings();
            usbDeviceType = new USBDeviceType();

            // Overrides the tooltip show duration for every DependencyObject in the process, so
            // tooltips stay up for as long as the pointer remains over them.
            ToolTipService.ShowDurationProperty.OverrideMetadata(
                typeof(DependencyObject), new FrameworkPropertyMetadata(Int32.MaxValue));
            AppWindow = this;
            Closing += MainWindow_Closing;
            Loaded += MainWindow_Loaded;
            // The ConnectScanner window opens alongside this one and is handed this window.
            var cw = new ConnectScanner(this);
            cw.Show();
            var wnd = (MainWindow) Application.Current.MainWindow;
            // Applies device.showTreeItem to every item in MainTree, recursively through InitTree.
            foreach (TreeViewItem item in wnd.MainTree.Items)
            {
                InitTree(item);
            }
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// An item whose Name is a key in showTreeItem becomes visible or collapsed according to
        /// its value; unlisted items keep their XAML visibility. Children are visited even under a
        /// collapsed parent.
        /// </summary>
        private void InitTree(TreeViewItem item)
        {
            if (device.showTreeItem.ContainsKey(item.Name))
            {
                item.Visibility = device.showTreeItem[item.Name] ? Visibility.Visible : Visibility.Collapsed;
            }

            foreach (TreeViewItem child in item.Items)
            {
                InitTree(child);
            }
        }

        /// <summary>
        /// Closing is not cancelled: the window hides, usbDeviceType is closed, LeaveWindow is
        /// shown, and the port is released last.
        /// </summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Hide();
            usbDeviceType.Close();
            LeaveWindow ap = new LeaveWindow();
            ap.Show();
            SerialPortRelease();
        }

        /// <summary>
        /// Typed text that matches no item is replaced by the selected item's text; with nothing
        /// selected, the typed text stays.
        /// </summary>
        private void DataComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var t = (ComboBox) sender;
            if (!t.Items.Contains(t.Text))
            {
                if (t.SelectedItem != null)
                {
                    t.Text = t.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// The template parts are looked up by name, and a step is skipped when its part is absent.
        /// The sender is expected to be a ToolBar.
        /// </summary>
        private void FrameworkElement_OnLoaded(object sender, RoutedEventArgs e)
        {
            //刪除超出選單的箭頭
            var toolBar = sender as ToolBar;

            var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
            if (overflowGrid != null)
            {
                overflowGrid.Visibility = Visibility.Collapsed;
            }

            //刪除toolBar後面的空格
            var mainPanelBorder = toolBar.Template.FindName("MainPanelBorder", toolBar) as FrameworkElement;
            if (mainPanelBorder != null)
            {
                mainPanelBorder.Margin = new Thickness();
            }
        }

        private void TreeViewItem_OnSelected(object sender, RoutedEventArgs e)
        {
            // Rebuilds the grid with only the settings whose Parent, as text, equals the selected
            // item's Name, in the order device.Settings yields them, then shows the grid in place
            // of the viewer.
            AttributeDataGrid.Items.Clear();
            foreach (var basicSetting in device.Settings.Values)
            {
                if (((TreeViewItem) sender).Name.Equals(basicSetting.Parent.ToString()))
                {
                    AttributeDataGrid.Items.Add(basicSetting);
                }
            }

            AttributeDataGrid.Visibility = Visibility.Visible;
            pdfWebViewer.Visibility = Visibility.Collapsed;
        }

        private void ShowFile_OnSelected(object sender, RoutedEventArgs e)
        {
            // The document file name must match the tree item's x:Name under pdf_files in the
            // program's folder. A missing file throws.
            var xpsd = new XpsDocument(AppDomain.CurrentDomain.BaseDirectory + "pdf_files\\" + ((TreeViewItem) sender).Name +
                                       ".xps", FileAccess.Read);
            FixedDocumentSequence document = xpsd.GetFixedDocumentSequence();
            pdfWebViewer.Document = document;
            // The viewer loads pages from the package as they are shown, so it stays open until
            // another document replaces it.
            shownXps?.Close();
            shownXps = xpsd;
        }

        /// <summary>
        /// Reads an XML file whose root children each carry id and value, and on a worker task sets
        /// each matching setting's SelectedValue. The value text is looked up among the
        /// ValueDictionary keys; a value with no matching key sets SelectedValue to "Query return
        /// empty", and ids absent from device.Settings are skipped. Settings changed before a
        /// failing child stay changed.
        /// </summary>
        private async void OpenFileBT_OnClick(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML documents (.xml)|*.xml";

            if (dlg.ShowDialog() == true)
            {
                BusyIndicator(true, "Loading...");
                bool isSuccess = false;
                await Task.Factory.StartNew(() =>
                {
                    String filename = dlg.FileName;
                    Chilkat.FileAccess fac = new Chilkat.FileAccess();
                    String xmlStr = fac.ReadEntireTextFile(filename, "utf-8");
                    //  Parse a simple XML document.
                    var xml = new Chilkat.Xml();
                    bool success = xml.LoadXml(xmlStr);
                    if (success)
                    {
                        // FirstChild2 and NextSibling2 move the xml object itself through the
                        // root's children, so FindChild below searches the current child.
                        bool cont = xml.FirstChild2();
                        while (cont == true)
                        {
                            // Each child must have an id and a value element. A missing or
                            // non-numeric id ends the task before isSuccess is set, so the load
                            // is reported as failed.
                            if (!UInt16.TryParse(xml.FindChild("id")?.Content, out ushort id))
                                return;

                            String xmlValue = xml.FindChild("value")?.Content;

                            if (device.Settings.ContainsKey(id))
                            {
                                device.Settings[id].SelectedValue = device.Settings[id].ValueDictionary
                                    .Where(entry => entry.Key == xmlValue).Select(entry => entry.Value).DefaultIfEmpty
                                        ("Query return empty")
                                    .FirstOrDefault();
                            }

                            cont = xml.NextSibling2();
                        }

                        isSuccess = true;
                    }
                    else
                    {
                        // A parse failure logs Chilkat's error text and leaves isSuccess false.
                        Main.LogError(xml.LastErrorText);
                    }
                });
                // This runs back on the UI thread after the await, so the status controls can be
                // set directly.
                BusyIndicator(false);
                if (isSuccess)
                {
                    StatusTextBlock.Foreground = Brushes.Green;
                    StatusTextBlock.Text = "Loaded Ok";
                }
                else
                {
                    StatusTextBlock.Foreground = Brushes.Red;
                    StatusTextBlock.Text = "Loaded Fail";
                }
            }
        }

        /// <summary>
        /// Writes every setting as attribute[i], with id, datatype and value, under an attrib_list
        /// root. The value is the ValueDictionary key whose entry equals SelectedValue, the reverse
        /// of the lookup used when loading. If several keys map to the selected value, the first
        /// one found is written; if none does, "Query return empty" is written. With no settings,
        /// nothing is built and no dialog opens.
        /// </summary>
        private async void SaveAs_OnClick(object sender, RoutedEventArgs e)
        {
            var xml = new Chilkat.Xml();
            xml.Tag = "attrib_list";
            if (device.Settings.Count > 0)
            {
                string a, d, v;
                int i = 0;
                foreach (BasicSetting setting in device.Settings.Values)
                {
                    a = setting.ID.ToString();
                    d = setting.DataType.ToString();
                    v = setting.ValueDictionary
                        .Where(entry => entry.Value == setting.SelectedValue)
                        .Select(entry => entry.Key)
                        .DefaultIfEmpty("Query return empty")
                        .FirstOrDefault();
                    // Each index i addresses the i-th attribute child, so the file keeps the order
                    // of device.Settings.
                    xml.UpdateChildContent("attribute[" + i + "]|id", a);
                    xml.UpdateChildContent("attribute[" + i + "]|datatype", d);
                    xml.UpdateChildContent("attribute[" + i + "]|value", v);
                    i++;
                }

                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.Filter = "XML documents (.xml)|*.xml";
                // The default name is the time in yyyyMMdd_HHmmss_ form, then device.Name and
                // "_Setting".
                saveFileDialog.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss_") + device.Name + "_Setting";
                saveFileDialog.DefaultExt = ".xml";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                if (saveFileDialog.ShowDialog() == true)
                {
                    BusyIndicator(true, "Saving...");
                    await Task.Factory.StartNew(() =>
                    {
                        // Only the file write runs off the UI thread; the XML was built before the
                        // dialog opened.
                        File.WriteAllText(saveFileDialog.FileName, xml.GetXml());
                    });
                    BusyIndicator(false);
                    StatusTextBlock.Foreground = Brushes.Green;
                    StatusTextBlock.Text = "File saved";
                }
            }
        }

        /// <summary>
        /// Runs the exchange on a worker task; the counters are captured by the lambda and read
        /// after the await. Because the first failure returns, fail_count is at most 1.
        /// </summary>
        private async void Upload_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Uploading...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                Main.EnterProcess("Upload");
                List<byte> response = null;

                // Engine commands run inside setting mode, and MCU commands run after leaving it.
                // Any failure returns at once, skipping the remaining steps; an engine failure
                // leaves setting mode first.
                EnterSettingMode();
                var engineCmdDict = device.EngineUploadCommandList();

                foreach (string key in engineCmdDict.Keys.ToList())
                {
                    // Each key is command text turned into bytes by SCM_Utilities.GetBytes; when
                    // IsUploadResponseAvailable accepts the reply, the reply text replaces that
                    // entry's value.
                    response = SerialPortWrite(SCM_Utilities.GetBytes(key).ToList());
                    if (response == null)
                    {
                        Main.LogMessage("response is null");
                        fail_count++;
                        ExitSettingMode();
                        return;
                    }

                    if (device.IsUploadResponseAvailable(key, response))
                    {
                        engineCmdDict[key] = SCM_Utilities.GetString(response.ToArray());
                        success_count++;
                    }
                    else
                    {
                        Main.LogMessage("response error");
                        fail_count++;
                        ExitSettingMode();
                        return;
                    }
                }

                ExitSettingMode();
                // MCU commands are sent outside setting mode, and a failed MCU reply returns
                // without sending another exit frame.
                var mcuCmdDic = device.MCUUploadCommandList();
                foreach (string key in mcuCmdDic.Keys.ToList())
                {
                    List<byte> mcuResponse = SerialPortWrite(SCM_Utilities.GetBytes(key).ToList());
                    if (mcuResponse == null)
                    {
                        Main.LogMessage("mcu response is null");
                        fail_count++;
                        return;
                    }

                    if (device.IsUploadResponseAvailable(key, mcuResponse))
                    {
                        success_count++;
                    }
                    else
                    {
                        fail_count++;
                        return;
                    }
                }

                ExitSettingMode();
                // Reached only when every engine and MCU command passed; early returns skip this
                // call.
                Main.LeaveProcess("Upload");
            });
            BusyIndicator(false);
            // fail_count alone decides the status; success_count is counted but not shown.
            StatusTextBlock.Foreground = fail_count > 0 ? Brushes.Red : Brushes.Green;
            StatusTextBlock.Text = fail_count > 0
                ? "Upload failed, please check connection and retry upload"
                : "Uploaded Ok";
        }

        /// <summary>
        /// Follows the same engine-then-MCU order as Upload, but collects every reply as text in
        /// the command dictionaries and passes them to the device decoders. Success is kept in
        /// isDownloadSuccess instead of counters. A missing or rejected engine reply leaves setting
        /// mode and returns, while a missing MCU reply returns without any decoding.
        /// </summary>
        private async void Download_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Downloading...");
            await Task.Factory.StartNew(() =>
            {
                List<byte> response = null;
                Main.EnterProcess("Download");
                EnterSettingMode();
                var engineCmdDict = device.EngineDownloadCommandList();

                foreach (string key in engineCmdDict.Keys.ToList())
                {
                    response = SerialPortWrite(SCM_Utilities.GetBytes(key).ToList());
                    if (response == null)
                    {
                        Main.LogMessage("response is null");
                        isDownloadSuccess = false;
                        ExitSettingMode();
                        return;
                    }

                    if (device.IsDownloadResponseAvailable(key, response))
                    {
                        engineCmdDict[key] = SCM_Utilities.GetString(response.ToArray());
                    }
                    else
                    {
                        Main.LogMessage("response error");
                        isDownloadSuccess = false;
                        ExitSettingMode();
                        return;
                    }
                }

                // Ok only when both the engine and the MCU replies decode; the MCU decode runs
                // either way.
                isDownloadSuccess = device.EngineDownloadResponseDecode(engineCmdDict);
                ExitSettingMode();
                Dictionary<string, string> mcuCmdDict = device.MCUDownloadCommandList();
                foreach (string key in mcuCmdDict.Keys.ToList())
                {
                    List<byte> mcuResponse = SerialPortWrite(SCM_Utilities.GetBytes(key).ToList());
                    if (mcuResponse == null)
                    {
                        Main.LogMessage("mcu response is null");
                        isDownloadSuccess = false;
                        return;
                    }

                    // MCU replies are not checked one by one here; MCUDownloadResponseDecode
                    // judges them together.
                    mcuCmdDict[key] = SCM_Utilities.GetString(mcuResponse.ToArray());
                }

                isDownloadSuccess = device.MCUDownloadResponseDecode(mcuCmdDict) && isDownloadSuccess;
            });
            BusyIndicator(false);
            StatusTextBlock.Foreground = isDownloadSuccess ? Brushes.Green : Brushes.Red;
            StatusTextBlock.Text = isDownloadSuccess
                ? "Downloaded Ok"
                : "Downloaded Fail,please check connection and retry download";
        }

        /// <summary>
        /// Reuses the toolbar handler without awaiting it, so this returns once that handler
        /// reaches its first await.
        /// </summary>
        private void OpenFile_OnClick(object sender, RoutedEventArgs e)
        {
            OpenFileBT_OnClick(this, null);
        }

        private void SaveFile_OnClick(object sender, RoutedEventArgs e)
        {
            SaveAs_OnClick(this, null);
        }

        /// <summary>
        /// The same static settings window is shown on every click.
        /// </summary>
        private void SerialPortSettings_OnClick(object sender, RoutedEventArgs e)
        {
            sps.Show();
        }

        private void Exit_OnClick(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Sends one HostCommand built from two single-byte arrays, outside setting mode. Any reply
        /// counts as success; only a null reply throws, so the caller's catch records a failure.
        /// Port errors are already absorbed by SerialPortWrite and arrive here as null.
        /// </summary>
        private void startBeep()
        {
            HostCommand hcObj = new HostCommand(new byte[] {0x81}, new byte[] {0x22});
            var res = SerialPortWrite(hcObj.fullPacket());
            if (res == null)
            {
                throw new Exception("null");
            }
        }


        /// <summary>
        /// Builds a 6-byte payload from the four fixed bytes followed by their GetChecksum; here
        /// the bytes sum to 0xD5, so 0xFF 0x2B is appended. The payload is wrapped in a 0x94
        /// HostCommand and sent inside setting mode. The exit frame goes out on both paths, and the
        /// reply's content is not checked.
        /// </summary>
        private void aimOn()
        {
            byte[] temp = {0x04, 0xc5, 0x04, 0x08};
            HostCommand dObj = new HostCommand(new byte[] {0x94}, temp.Concat(GetChecksum(temp)).ToArray());
            List<byte> data = dObj.fullPacket();
            EnterSettingMode();
            var res = SerialPortWrite(data);
            if (res == null)
            {
                ExitSettingMode();
                throw new Exception("null");
            }

            ExitSettingMode();
        }

        /// <summary>
        /// Same steps as aimOn, with 0xC4 as the second payload byte.
        /// </summary>
        private void aimOff()
        {
            byte[] temp2 = {0x04, 0xc4, 0x04, 0x08};
            HostCommand dObj = new HostCommand(new byte[] {0x94}, temp2.Concat(GetChecksum(temp2)).ToArray());
            List<byte> data = dObj.fullPacket();
            EnterSettingMode();
            var res = SerialPortWrite(data);
            if (res == null)
            {
                ExitSettingMode();
                throw new Exception("null");
            }

            ExitSettingMode();
        }

        /// <summary>
        /// Same steps as aimOn, with 0xE9 as the second payload byte.
        /// </summary>
        private void scanEnable()
        {
            byte[] temp2 = {0x04, 0xe9, 0x04, 0x08};
            HostCommand dObj = new HostCommand(new byte[] {0x94}, temp2.Concat(GetChecksum(temp2)).ToArray());
            List<byte> data = dObj.fullPacket();
            EnterSettingMode();
            var res = SerialPortWrite(data);
            if (res == null)
            {
                ExitSettingMode();
                throw new Exception("null");
            }

            ExitSettingMode();
        }

        /// <summary>
        /// Same steps as aimOn, with 0xEA as the second payload byte.
        /// </summary>
        private void scanDisable()
        {
            byte[] temp2 = {0x04, 0xea, 0x04, 0x08};
            HostCommand dObj = new HostCommand(new byte[] {0x94}, temp2.Concat(GetChecksum(temp2)).ToArray());
            List<byte> data = dObj.fullPacket();
            EnterSettingMode();
            var res = SerialPortWrite(data);
            if (res == null)
            {
                ExitSettingMode();
                throw new Exception("null");
            }

            ExitSettingMode();
        }

        /// <summary>
        /// Same steps as aimOn, with 0xC8 as the second payload byte.
        /// </summary>
        private void factoryDefault()
        {
            byte[] temp2 = {0x04, 0xc8, 0x04, 0x08};
            HostCommand dObj = new HostCommand(new byte[] {0x94}, temp2.Concat(GetChecksum(temp2)).ToArray());
            List<byte> data = dObj.fullPacket();
            EnterSettingMode();
            var res = SerialPortWrite(data);
            if (res == null)
            {
                ExitSettingMode();
                throw new Exception("null");
            }

            ExitSettingMode();
        }


        /// <summary>
        /// The helper runs on a worker task inside a try, so its exception is logged there and the
        /// await never throws. Exactly one counter ends at 1, and the failure branch runs last, so
        /// its red text wins. A success also clears ProtocolTextBlock. The command handlers below
        /// follow this same pattern.
        /// </summary>
        private async void Beep_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Sending...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    startBeep();
                    success_count++;
                }
                catch (Exception ex)
                {
                    Main.LogException(ex);
                    fail_count++;
                }
            });
            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Beep Ok";
                ProtocolTextBlock.Text = "";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Beep Fail(),please check connection and retry beep";
            }
        }

        /// <summary>
        /// Same pattern as Beep_OnClick, around aimOn.
        /// </summary>
        private async void AimOn_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Sending");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    aimOn();
                    success_count++;
                }
                catch (Exception ex)
                {
                    Main.LogException(ex);
                    fail_count++;
                }
            });
            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Aim On Ok";
                ProtocolTextBlock.Text = "";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Aim On Fail(),please check connection and retry";
            }
        }

        /// <summary>
        /// Same pattern as Beep_OnClick, around aimOff.
        /// </summary>
        private async void AimOff_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Sending...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    aimOff();
                    success_count++;
                }
                catch (Exception ex)
                {
                    Main.LogException(ex);
                    fail_count++;
                }
            });
            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Aim Off Ok";
                ProtocolTextBlock.Text = "";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Aim Off Fail(),please check connection and retry";
            }
        }

        /// <summary>
        /// Same pattern as Beep_OnClick, around scanEnable.
        /// </summary>
        private async void ScanEnable_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Sending...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    scanEnable();
                    success_count++;
                }
                catch (Exception ex)
                {
                    Main.LogException(ex);
                    fail_count++;
                }
            });

            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Scan Enable Ok";
                ProtocolTextBlock.Text = "";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Scan Enable Fail(),please check connection and retry";
            }
        }

        /// <summary>
        /// Same pattern as Beep_OnClick, around scanDisable.
        /// </summary>
        private async void ScanDisable_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Sending...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    scanDisable();
                    success_count++;
                }
                catch (Exception ex)
                {
                    Main.LogException(ex);
                    fail_count++;
                }
            });

            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Scan Disable Ok";
                ProtocolTextBlock.Text = "";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Scan Disable Fail(),please check connection and retry";
            }
        }

        /// <summary>
        /// Same pattern as Beep_OnClick, around factoryDefault.
        /// </summary>
        private async void FactoryDefault_OnClick(object sender, RoutedEventArgs e)
        {
            StatusTextBlock.Text = "";
            BusyIndicator(true, "Sending...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    factoryDefault();
                    success_count++;
                }
                catch (Exception ex)
                {
                    Main.LogException(ex);
                    fail_count++;
                }
            });

            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Factory Default Ok";
                ProtocolTextBlock.Text = "";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Factory Default Fail(),please check connection and retry";
            }
        }

        private async void Reboot_OnClick(object sender, RoutedEventArgs e)
        {
        }

        public async void SNAPI_OnClick(object sender, RoutedEventArgs e)
        {
            string cmd =
                "<inArgs><scannerID>1</scannerID><cmdArgs><arg-string>XUA-45001-9</arg-string><arg-bool>FALSE</arg-bool><arg-bool>TRUE</arg-bool></cmdArgs></inArgs>";
            BusyIndicator(true, "Switching...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                Chilkat.Xml xml = new Chilkat.Xml();
                xml.LoadXml(cmd);

                success_count++;
                fail_count++;
            });
            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Switched Ok";
                ProtocolTextBlock.Text = "SNAPI";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Switched Fail(),please check connection and retry switch";
            }
        }

        private async void HIDKB_OnClick(object sender, RoutedEventArgs e)
        {
            string cmd =
                "<inArgs><scannerID>1</scannerID><cmdArgs><arg-string>XUA-45001-3</arg-string><arg-bool>FALSE</arg-bool><arg-bool>TRUE</arg-bool></cmdArgs></inArgs>";
            BusyIndicator(true, "Switching...");
            int success_count = 0;
            int fail_count = 0;
            await Task.Factory.StartNew(() =>
            {
                Chilkat.Xml xml = new Chilkat.Xml();
                xml.LoadXml(cmd);

                success_count++;
                fail_count++;
            });
            BusyIndicator(false);
            if (success_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Green;
                StatusTextBlock.Text = "Switched Ok";
                ProtocolTextBlock.Text = "USBHIDKB";
            }

            if (fail_count > 0)
            {
                StatusTextBlock.Foreground = Brushes.Red;
                StatusTextBlock.Text = "Switched Fail(),please check connection and retry switch";
            }
        }

        /// <summary>
        /// Shows the viewer over the grid and loads appendix.xps from pdf_files next to the
        /// program; a missing file throws from this handler. The previous package is closed only
        /// after the viewer holds the new document.
        /// </summary>
        private void Appendix_OnClick(object sender, RoutedEventArgs e)
        {
            pdfWebViewer.Visibility = Visibility.Visible;
            AttributeDataGrid.Visibility = Visibility.Collapsed;
            var xpsd = new XpsDocument(AppDomain.CurrentDomain.BaseDirectory + "pdf_files\\appendix.xps", FileAccess.Read);
            FixedDocumentSequence document = xpsd.GetFixedDocumentSequence();
            pdfWebViewer.Document = document;
            shownXps?.Close();
            shownXps = xpsd;
        }

        /// <summary>
        /// Same as Appendix_OnClick, for errorCodes.xps.
        /// </summary>
        private void ErrorCode_OnClick(object sender, RoutedEventArgs e)
        {
            pdfWebViewer.Visibility = Visibility.Visible;
            AttributeDataGrid.Visibility = Visibility.Collapsed;
            var xpsd = new XpsDocument(AppDomain.CurrentDomain.BaseDirectory + "pdf_files\\errorCodes.xps", FileAccess.Read);
            FixedDocumentSequence document = xpsd.GetFixedDocumentSequence();
            pdfWebViewer.Document = document;
            shownXps?.Close();
            shownXps = xpsd;
        }

        /// <summary>
        /// The About box shows the file version read from the running assembly's file on disk.
        /// </summary>
        private void About_OnClick(object sender, RoutedEventArgs e)
        {
            String version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location)
                .FileVersion;
            Gat.Controls.About f = new Gat.Controls.About();
            f.Version = version;
            f.AdditionalNotes = "";
            f.Show();
        }

        #region PDF顯示

        /// <summary>
        /// Only switches panes; the viewer keeps whatever document it last loaded.
        /// </summary>
        private void ParameterBarCodes_OnSelected(object sender, RoutedEventArgs e)
        {
            pdfWebViewer.Visibility = Visibility.Visible;
            AttributeDataGrid.Visibility = Visibility.Collapsed;
        }

        #endregion

        /// <summary>
        /// Every edit is cancelled, so the grid cannot change settings in place.
        /// </summary>
        private void AttributeDataGrid_OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The reply is ignored, so a failed enter frame does not stop the commands that follow.
        /// </summary>
        private void EnterSettingMode()
        {
            SerialPortWrite(ENTER_SETTING_MODE.ToList());
        }

        /// <summary>
        /// The reply is ignored here too; callers send this frame on both their success and failure
        /// paths.
        /// </summary>
        private void ExitSettingMode()
        {
            SerialPortWrite(EXIT_SETTING_MODE.ToList());
        }

        /// <summary>
        /// Queries a 4-byte MCU word and splits it into 13 fields keyed by setting id, each as
        /// decimal text. Returns null when there is no reply, when the length byte is not 0x07, or
        /// when the fourth byte is not 0x22.
        /// </summary>
        private Dictionary<ushort, string> LoadMCUSetting()
        {
            List<byte> res2 = SerialPortWrite(new List<byte>() {0x02, 0x00, 0x03, 0x22, 0xFF, 0xDB, 0x03});
            if (res2 != null && res2.Count > 0)
            {
                Main.LogArray("read", new object[] {res2});
                // With a length byte of 0x07, SerialPortWrite returns 11 bytes, indices 0 to 10,
                // so indices 4 to 7 are in range.
                if (res2[2].Equals(0x07))
                {
                    if (res2[3].Equals(0x22))
                    {
                        byte[] temp = {res2[4], res2[5], res2[6], res2[7]};
                        // Reversing the bytes and then reading two little-endian ushorts swaps the
                        // 16-bit halves on a little-endian machine. Data bytes 11 22 33 44 give a
                        // high of 0x3344, a low of 0x1122 and a word of 0x33441122. SetMCUSetting
                        // packs its bytes in the matching order, so the two methods are inverses.
                        uint high = BitConverter.ToUInt16(temp.Reverse().ToArray(), 0);
                        uint low = BitConverter.ToUInt16(temp.Reverse().ToArray(), 2);
                        uint tempInt = (high << 16) + low;
                        BitVector32 bitVector = new BitVector32((int) tempInt);
                        // Sections are laid out from bit 0 upward, each as wide as its maximum
                        // needs (7 takes 3 bits, 3 takes 2, 1 takes 1, 15 takes 4), and together
                        // they fill exactly 32 bits. section3T1 covers bits 3-4, section7T2 bits
                        // 5-7, section15T6 bits 24-27 and section7T7 bits 29-31. section7T1 (bits
                        // 0-2) and section1T7 (bit 28) are never read; they only hold the later
                        // sections in place. The chain must match SetMCUSetting exactly.
                        BitVector32.Section section7T1 = BitVector32.CreateSection(7);
                        BitVector32.Section section3T1 = BitVector32.CreateSection(3, section7T1);
                        BitVector32.Section section7T2 = BitVector32.CreateSection(7, section3T1);
                        BitVector32.Section section1T2 = BitVector32.CreateSection(1, section7T2);
                        BitVector32.Section section1x = BitVector32.CreateSection(1, section1T2);
                        BitVector32.Section section1T3 = BitVector32.CreateSection(1, section1x);
                        BitVector32.Section section3T3 = BitVector32.CreateSection(3, section1T3);
                        BitVector32.Section section3T4 = BitVector32.CreateSection(3, section3T3);
                        BitVector32.Section section1T4 = BitVector32.CreateSection(1, section3T4);
                        BitVector32.Section section7T5 = BitVector32.CreateSection(7, section1T4);
                        BitVector32.Section section7T6 = BitVector32.CreateSection(7, section7T5);
                        BitVector32.Section section3T6 = BitVector32.CreateSection(3, section7T6);
                        BitVector32.Section section15T6 = BitVector32.CreateSection(15, section3T6);
                        BitVector32.Section section1T7 = BitVector32.CreateSection(1, section15T6);
                        BitVector32.Section section7T7 = BitVector32.CreateSection(7, section1T7);
                        // For example, a word whose bits 3-4 are 10 gives "2" for id 2103.
                        var dict = new Dictionary<ushort, string>
                        {
                            {2103, bitVector[section3T1].ToString()},
                            {2105, bitVector[section7T2].ToString()},
                            {2108, bitVector[section1T2].ToString()},
                            {2109, bitVector[section1x].ToString()},
                            {2110, bitVector[section1T3].ToString()},
                            {2111, bitVector[section3T3].ToString()},
                            {2113, bitVector[section3T4].ToString()},
                            {2115, bitVector[section1T4].ToString()},
                            {2200, bitVector[section7T5].ToString()},
                            {2203, bitVector[section7T6].ToString()},
                            {2206, bitVector[section3T6].ToString()},
                            {2208, bitVector[section15T6].ToString()},
                            {2213, bitVector[section7T7].ToString()}
                        };
                        return dict;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Packs the selected key of each of the 13 settings into the bit layout that
        /// LoadMCUSetting reads, and sends it as a 0x23 HostCommand followed by the
        /// exit-setting-mode frame. Returns true only when the reply's fourth byte is 0x06; 0x15,
        /// any other byte or no reply gives false. Bits of the unused sections stay 0.
        /// </summary>
        private bool SetMCUSetting()
        {
            BitVector32.Section section7T1 = BitVector32.CreateSection(7);
            BitVector32.Section section3T1 = BitVector32.CreateSection(3, section7T1);
            BitVector32.Section section7T2 = BitVector32.CreateSection(7, section3T1);
            BitVector32.Section section1T2 = BitVector32.CreateSection(1, section7T2);
            BitVector32.Section section1x = BitVector32.CreateSection(1, section1T2);
            BitVector32.Section section1T3 = BitVector32.CreateSection(1, section1x);
            BitVector32.Section section3T3 = BitVector32.CreateSection(3, section1T3);
            BitVector32.Section section3T4 = BitVector32.CreateSection(3, section3T3);
            BitVector32.Section section1T4 = BitVector32.CreateSection(1, section3T4);
            BitVector32.Section section7T5 = BitVector32.CreateSection(7, section1T4);
            BitVector32.Section section7T6 = BitVector32.CreateSection(7, section7T5);
            BitVector32.Section section3T6 = BitVector32.CreateSection(3, section7T6);
            BitVector32.Section section15T6 = BitVector32.CreateSection(15, section3T6);
            BitVector32.Section section1T7 = BitVector32.CreateSection(1, section15T6);
            BitVector32.Section section7T7 = BitVector32.CreateSection(7, section1T7);
            BitVector32 bitVector = new BitVector32();
            // GetSelectValue throws if the id is missing from device.Settings or its selected
            // entry has no numeric key, and that exception leaves this method. The section indexer
            // keeps only the bits the section can hold, so a key of 9 in a 3-bit section stores 1.
            bitVector[section3T1] = GetSelectValue(2103);
            bitVector[section7T2] = GetSelectValue(2105);
            bitVector[section1T2] = GetSelectValue(2108);
            bitVector[section1x] = GetSelectValue(2109);
            bitVector[section1T3] = GetSelectValue(2110);
            bitVector[section3T3] = GetSelectValue(2111);
            bitVector[section3T4] = GetSelectValue(2113);
            bitVector[section1T4] = GetSelectValue(2115);
            bitVector[section7T5] = GetSelectValue(2200);
            bitVector[section7T6] = GetSelectValue(2203);
            bitVector[section3T6] = GetSelectValue(2206);
            bitVector[section15T6] = GetSelectValue(2208);
            bitVector[section7T7] = GetSelectValue(2213);
            var match = false;
            try
            {
                // BitVector32.ToString gives "BitVector32{" followed by the 32 bits as binary
                // digits and then "}". The regex takes the digits between the braces, and
                // Convert.ToInt32 in base 2 turns them back into the same 32-bit value; digits
                // ending in 1000 with zeros above become 8.
                match = Regex.IsMatch(bitVector.ToString(), "(?<=\\{)(.*?)(?=\\})");
            }
            catch (ArgumentException)
            {
                // Syntax error in the regular expression
            }

            if (match)
            {
                int result = Convert.ToInt32(
                    Regex.Match(bitVector.ToString(), "(?<=\\{)(.*?)(?=\\})").Value,
                    2
                );
                Console.WriteLine("{0}", bitVector.ToString());
                // GetBytes returns the low byte first here, and the reorder sends the word so that
                // LoadMCUSetting reads it back. For 0x33441122, buf is 22 11 44 33 and data is 11
                // 22 33 44.
                byte[] buf = BitConverter.GetBytes(result);
                byte[] data = new byte[] {buf[1], buf[0], buf[3], buf[2]};
                HostCommand hcObj = new HostCommand(new byte[] {0x23}, data);

                var res2 = SerialPortWrite(hcObj.fullPacket());
                ExitSettingMode();
                if (res2 == null)
                {
                    return false;
                }

                if (res2[3].Equals(0x15))
                {
                    return false;
                }

                if (res2[3].Equals(0x06))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns, as an int, the ValueDictionary key whose value equals the setting's
        /// SelectedValue. When no key matches, the "Query return empty" placeholder makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        private int GetSelectValue(UInt16 id)
        {
            return Convert.ToInt32(device.Settings[id].ValueDictionary
                                       .Where(p => device.Settings[id].SelectedValue == p.Value)
                                       .Select(p => p.Key).DefaultIfEmpty("Query return empty")
                                       .FirstOrDefault()
            );
        }

        /// <summary>
        /// Must run on the UI thread; the handlers call it before their await and again after it,
        /// and passing no content clears the busy text.
        /// </summary>
        private void BusyIndicator(bool isBusy, string content = null)
        {
            busyIndicator.IsBusy = isBusy;
            busyIndicator.BusyContent = content;
        }

        /// <summary>
        /// Returns the 16-bit two's complement of the byte sum, high byte first, so adding it to
        /// the sum gives 0 modulo 0x10000. For example, bytes 0x80 and 0x90 sum to 0x0110 and yield
        /// FE F0, and a sum of zero yields 00 00.
        /// </summary>
        private byte[] GetChecksum(byte[] data)
        {
            byte[] stgTempResult = new byte[2];
            // 計算累加結果   
            for (int i = 0; i < data.Length; i++)
            {
                // Index 0 counts the carries out of the low byte, so it is the high byte of the
                // running sum; as a byte it wraps, which keeps only the sum modulo 0x10000.
                if (stgTempResult[1] + data[i] > 0xFF)
                {
                    stgTempResult[0]++;
                }

                stgTempResult[1] += data[i];
            }

            // 補碼運算  
            byte[] stgMask = {0xFF, 0xFF};
            byte[] stgCkResult = new byte[2];

            //XOR低位元組
            stgCkResult[0] = (byte) (stgTempResult[0] ^ stgMask[0]);

            //XOR高位元組
            stgCkResult[1] = (byte) (stgTempResult[1] ^ stgMask[1]);

            //單純XOR會讓補碼低位由0變成FF,不符合定義,
            //所以需要再加一次讓從FF變回0
            //同理由FE變成FF
            if (stgCkResult[1] == (0xFF))
            {
                //處理進位
                stgCkResult[0]++;
                // When the low byte is FF, the +1 carries into the high byte, which can wrap from
                // FF to 00, as it does for a zero sum.
                stgCkResult[1] = 0x00;
            }
            else
            {
                // For the 0x0110 sum, the XOR gives FE EF and this increment makes FE F0.
                stgCkResult[1]++;
            }

            return stgCkResult;
        }
    }
}
