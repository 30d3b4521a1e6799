using Xunit;

namespace scm.Tests
{
    public class ZebraCommandTests
    {
        // One-byte parameter; 240/241/242 + low byte for 0x1xx-0x3xx; 248 + two bytes above 0x3FF.
        [Theory]
        [InlineData(0x008C, "05C704008C FEA4")]
        [InlineData(0x0152, "06C70400F052 FDED")]
        [InlineData(0x0243, "06C70400F143 FDFB")]
        [InlineData(0x0837, "07C70400F80837 FDF7")]
        public void Packet_WritesTheParameterHeaderAndChecksum(int param, string packet)
        {
            var request = new ZebraCommand(ZebraCommand.PARAM_REQUEST, ZebraCommand.SOURCE_HOST, 0, 0, (ushort)param, null);

            Assert.Equal(SCM_Utilities.GetBytes(packet), request.Packet);
        }

        // A decoder's reply to a request is a PARAM_SEND from the decoder with the value as data,
        // high byte first as Packet writes it.
        [Theory]
        [InlineData("07C60000FF8C01FDA7", 0x008C, "01")]
        [InlineData("08C60000FFF14302FCFD", 0x0243, "02")]
        [InlineData("0AC60000FFF80837012CFCCD", 0x0837, "012C")]
        public void Decode_ReadsTheDecodersParameterReply(string packet, int param, string data)
        {
            var reply = new ZebraCommand();

            Assert.True(reply.Decode(packet));
            Assert.Equal(param, reply.Param);
            Assert.Equal(SCM_Utilities.GetBytes(data), reply.Data);
        }

        [Theory]
        [InlineData("07C60000FF8C01FDA8")]
        [InlineData("07C60000FF8C01FD")]
        public void Decode_RefusesAWrongChecksumOrLength(string packet)
        {
            Assert.False(new ZebraCommand().Decode(packet));
        }
    }
}
