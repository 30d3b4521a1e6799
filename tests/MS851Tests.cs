/*
 * Tests how MS851 builds its request frames and decodes replies for both the engine and the
 * controller. Each test sets MCUVersion as an "FW:v" string and checks entries of Settings by
 * parameter number. Frames are kept as hex strings: HostCommand.fullPacket wraps the payload,
 * SCM_Utilities.GetString turns it into the dictionary keys the device uses, and GetBytes turns it
 * back. In every frame the command byte sits at index 3, and the payload is the rest minus the
 * last three bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace scm.Tests
{
    public class MS851Tests
    {
        // Download: MainWindow sends each EngineDownloadCommandList key, stores the 0x94 reply as
        // its value, in hex without spaces, and hands the dictionary to EngineDownloadResponseDecode.
        [Fact]
        public void Download_EngineReplySetsTheSettingFromItsCode()
        {
            var device = new MS851();
            device.MCUVersion = "FW:v1.51";
            // The 0x94 request is rebuilt the same way the device builds it, so the exact string
            // must appear among the device's keys before it can pair with a reply.
            var request = SCM_Utilities.GetString(new HostCommand(new byte[] { 0x94 }, SCM_Utilities.GetBytes(Zebra_Utilities.GetValueCmdPacket(45))).fullPacket().ToArray());
            Assert.Contains(request, device.EngineDownloadCommandList().Keys);

            var replies = new Dictionary<string, string> { { request, "02000C9407C60000FF2D02FE05FC6203" } };

            Assert.True(device.EngineDownloadResponseDecode(replies));
            Assert.Equal("Symbol Code ID Character", device.Settings[45].SelectedValue);
        }

        // Word one: 2105 at bit 5 (3 bits), 2111 at 11; word two: 2208 at 8; word three: 2304 at 4.
        [Fact]
        public void MCUDownloadResponseDecode_ReadsTwoOrThreeWordRepliesOnly()
        {
            // Single() also asserts that one controller read covers every controller setting.
            var request = new MS851().MCUDownloadCommandList().Keys.Single();
            var device = new MS851();

            // The length field counts the command byte, the words and the two bytes before 03.
            // Here 0009 means three words. Word one 0x0080 gives (0x80 >> 5) & 7 = 4 for 2105,
            // which is "115200". Word three 0x0020 gives 2 at bit 4 for 2304, which is "Low".
            Assert.True(device.MCUDownloadResponseDecode(new Dictionary<string, string> { { request, "020009 22 0080 0000 0020 FF35 03" } }));
            Assert.Equal("115200", device.Settings[2105].SelectedValue);
            Assert.Equal("Low", device.Settings[2304].SelectedValue);

            // With two words, 0x1000 gives 0x1000 >> 11 = 2 for 2111 ("CRLF") and 0 for 2105
            // ("9600"). 0x0C00 gives 12 at bit 8 for 2208 ("Japanese").
            Assert.True(device.MCUDownloadResponseDecode(new Dictionary<string, string> { { request, "020007 22 1000 0C00 FFBB 03" } }));
            Assert.Equal("CRLF", device.Settings[2111].SelectedValue);
            Assert.Equal("Japanese", device.Settings[2208].SelectedValue);
            Assert.Equal("9600", device.Settings[2105].SelectedValue);

            // A 0x21 reply that carries no words is rejected.
            Assert.False(device.MCUDownloadResponseDecode(new Dictionary<string, string> { { request, "020003 21 FFDC 03" } }));
        }

        // Upload: the single 0x23 frame's words, read back as a 0x22 reply, give the same values.
        [Theory]
        [InlineData("FW:v1.27", false)]
        [InlineData("FW:v1.51", true)]
        public void Upload_ControllerWordsReadBackAsTheSameValues(string version, bool threeWords)
        {
            var device = new MS851();
            device.MCUVersion = version;
            var chosen = new Dictionary<ushort, string>
            {
                { 2103, "RS232" }, { 2105, "115200" }, { 2109, "Enable" }, { 2111, "None" }, { 2113, "ASCII" },
                { 2115, "Disable" }, { 2200, "3 seconds" }, { 2206, "Upper" }, { 2208, "Japanese" }, { 2213, "Honeywell" },
                { 2303, "Enable" }, { 2304, "Low" }, { 2306, "Enable" }, { 2307, "Disable" },
            };
            foreach (var pair in chosen)
                device.Settings[pair.Key].SelectedValue = pair.Value;

            // The controller write is a single 0x23 frame that carries every controller word.
            var frame = SCM_Utilities.GetBytes(device.MCUUploadCommandList().Keys.Single());
            Assert.Equal(0x23, frame[3]);
            var words = frame.Skip(4).Take(frame.Length - 7).ToArray();
            // Wrapping the same words as a 0x22 reply checks the packing against the decoder, with
            // no hand-made vectors.
            var reply = SCM_Utilities.GetString(new HostCommand(new byte[] { 0x22 }, words).fullPacket().ToArray());
            var readBack = new MS851();

            Assert.True(readBack.MCUDownloadResponseDecode(new Dictionary<string, string> { { "", reply } }));
            // Below v1.51 the frame holds only words one and two, so only settings below 2300 can
            // come back.
            foreach (var pair in chosen.Where(p => threeWords || p.Key < 2300))
                Assert.Equal(pair.Value, readBack.Settings[pair.Key].SelectedValue);
            // Without a third word, readBack keeps "Medium" for 2304 instead of the chosen "Low".
            Assert.Equal(threeWords ? "Low" : "Medium", readBack.Settings[2304].SelectedValue);
        }

        // Beeper Volume 140 is an engine setting below v1.51; from v1.51 it is hidden and 2304 takes
        // over.
        [Theory]
        [InlineData("FW:v1.27", true)]
        [InlineData("FW:v1.51", false)]
        public void EngineUploadCommandList_SendsOneParameterPerVisibleEngineSetting(string version, bool sends140)
        {
            var device = new MS851();
            device.MCUVersion = version;

            var sent = new List<ushort>();
            foreach (var key in device.EngineUploadCommandList().Keys)
            {
                var frame = SCM_Utilities.GetBytes(key);
                var send = new ZebraCommand();
                Assert.Equal(0x94, frame[3]);
                // Each 0x94 payload must decode as a ZebraCommand PARAM_SEND, and its Param is the
                // parameter being written.
                Assert.True(send.Decode(frame.Skip(4).Take(frame.Length - 7).ToArray()));
                Assert.Equal(ZebraCommand.PARAM_SEND, send.Opcode);
                sent.Add(send.Param);
            }

            // No parameter may be sent twice.
            Assert.Equal(sent.Count, sent.Distinct().Count());
            // Hidden settings and controller settings are both left out, so the count depends on
            // MCUVersion.
            Assert.Equal(device.Settings.Values.Count(s => s.DataType != Parm_Data_Type.MCUSetting && s.IsVisibility == System.Windows.Visibility.Visible), sent.Count);
            Assert.DoesNotContain(sent, p => p >= 2103 && p <= 2307);
            Assert.Equal(sends140, sent.Contains(140));
        }

        [Fact]
        public void ReplyChecks_JudgeRepliesAndTheVersionText()
        {
            var device = new MS851();
            device.MCUVersion = "FW:v1.51";
            var controllerWrite = device.MCUUploadCommandList().Keys.Single();
            var engineWrite = device.EngineUploadCommandList().Keys.First();
            var engineRead = device.EngineDownloadCommandList().Keys.First();
            var controllerRead = device.MCUDownloadCommandList().Keys.Single();

            // A controller write accepts a 0x06 reply and refuses 0x15.
            Assert.True(device.IsUploadResponseAvailable(controllerWrite, SCM_Utilities.GetBytes("020003 06 FFF7 03").ToList()));
            Assert.False(device.IsUploadResponseAvailable(controllerWrite, SCM_Utilities.GetBytes("020003 15 FFE8 03").ToList()));
            Assert.True(device.IsUploadResponseAvailable(engineWrite, SCM_Utilities.GetBytes("020009 94 04D00000FF2C FD64 03").ToList()));
            // This 0x94 reply is not accepted as the answer to the engine read.
            Assert.False(device.IsDownloadResponseAvailable(engineRead, SCM_Utilities.GetBytes("02000A 94 05D1000001FF29 FD63 03").ToList()));
            Assert.True(device.IsDownloadResponseAvailable(controllerRead, SCM_Utilities.GetBytes("020009 22 0080 0000 0020 FF35 03").ToList()));
            // Version text without the "FW:" prefix makes the setter throw a plain Exception.
            Assert.Throws<Exception>(() => device.MCUVersion = "v1.51");
        }
    }
}
