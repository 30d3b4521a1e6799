using Xunit;

namespace scm.Tests
{
    public class HostCommandTests
    {
        // The frames the program also writes out literally: the 0x22 read (ConnectScanner,
        // LoadMCUSetting), ENTER_SETTING_MODE, EXIT_SETTING_MODE, GET_FIRMWARE_VERSION and
        // GET_SERIAL_NUMBER in MainWindow.
        [Theory]
        [InlineData("22", null, "020003 22 FFDB 03")]
        [InlineData("A1", "01", "020004 A1 01 FF5A 03")]
        [InlineData("A1", "00", "020004 A1 00 FF5B 03")]
        [InlineData("21", null, "020003 21 FFDC 03")]
        [InlineData("24", null, "020003 24 FFD9 03")]
        public void FullPacket_EqualsTheProgramsLiteralFrame(string id, string data, string frame)
        {
            var command = data == null
                ? new HostCommand(SCM_Utilities.GetBytes(id))
                : new HostCommand(SCM_Utilities.GetBytes(id), SCM_Utilities.GetBytes(data));

            Assert.Equal(SCM_Utilities.GetBytes(frame), command.fullPacket());
        }

        // Download: MS851.EngineDownloadCommandList wraps each parameter request in command 0x94.
        [Fact]
        public void EngineReadRequest_WrapsTheParameterRequestInCommand94()
        {
            var request = SCM_Utilities.GetBytes(Zebra_Utilities.GetValueCmdPacket(140));

            var frame = new HostCommand(new byte[] { 0x94 }, request).fullPacket();

            Assert.Equal(SCM_Utilities.GetBytes("02000A 94 05C704008CFEA4 FC64 03"), frame);
        }

        // Upload: MS851.EngineUploadCommandList sends each value with PARAM_SEND inside 0x94.
        [Fact]
        public void EngineWriteRequest_WrapsTheParameterSendInCommand94()
        {
            var send = new ZebraCommand(ZebraCommand.PARAM_SEND, 0x04, 0x08, 0xFF, 140, SCM_Utilities.GetBytes("02"));

            var frame = new HostCommand(new byte[] { 0x94 }, send.Packet.ToArray()).fullPacket();

            Assert.Equal(SCM_Utilities.GetBytes("02000C 94 07C60408FF8C02FD9A FB63 03"), frame);
        }
    }
}
