using Xunit;

namespace scm.Tests
{
    public class ZebraUtilitiesTests
    {
        private const string Request = "05C704008CFEA4";

        // A proper reply; one whose hex length byte is 0x0A; the request echoed back; decode data
        // 0xF3; ACK 0xD0; NAK 0xD1.
        [Theory]
        [InlineData("07C60000FF8C01FDA7", true)]
        [InlineData("0AC60000FFF80837012CFCCD", true)]
        [InlineData("05C704008CFEA4", false)]
        [InlineData("07F30000414243FE40", false)]
        [InlineData("04D00000FF2C", false)]
        [InlineData("05D1000001FF29", false)]
        public void IsDownloadResponseAvailable_AcceptsOnlyAParameterReply(string response, bool expected)
        {
            Assert.Equal(expected, Zebra_Utilities.IsDownloadResponseAvailable(Request, response));
        }

        [Theory]
        [InlineData("04D00000FF2C", true)]
        [InlineData("05D1000001FF29", false)]
        public void IsUploadResponseAvailable_AcceptsOnlyAnAck(string response, bool expected)
        {
            Assert.Equal(expected, Zebra_Utilities.IsUploadResponseAvailable(response));
        }
    }
}
