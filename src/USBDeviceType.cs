namespace scm
{
    /// <summary>
    /// The device-type resource MainWindow creates at start and releases while closing; it holds
    /// nothing else that the program reads.
    /// </summary>
    public class USBDeviceType
    {
        public void Close()
        {
        }
    }
}
