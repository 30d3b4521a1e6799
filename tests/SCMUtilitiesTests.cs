/*
 * Checks SCM_Utilities hex parsing and the bit-field helpers that the MS851 controller words
 * depend on.
 */
using Xunit;

namespace scm.Tests
{
    public class SCMUtilitiesTests
    {
        [Theory]
        [InlineData("1 2 3", "12", 3)]
        [InlineData("a1:B2", "A1B2", 1)]
        public void GetBytes_SkipsNonHexCharactersAndAnOddLastDigit(string text, string bytes, int discarded)
        {
            // "1 2 3" keeps only "12": the two spaces and the odd trailing 3 make 3 discarded
            // characters. "a1:B2" drops only ':' and reads lowercase hex.
            int count;

            var result = SCM_Utilities.GetBytes(text, out count);

            Assert.Equal(bytes, SCM_Utilities.GetString(result));
            Assert.Equal(discarded, count);
        }

        [Fact]
        public void GetBytes_ReadsSizeBytesFromTheGivenByteIndex()
        {
            // The start index counts bytes, so index 2 skips "1234".
            Assert.Equal(new byte[] { 0x56, 0x78 }, SCM_Utilities.GetBytes("12345678", 2, 2));
        }

        // Controller word one as MS851 packs it: 2103 at bit 3 (2 bits), 2105 at 5 (3 bits),
        // 2108 at 8, 2109 at 9, 2110 at 10 (1 bit each), 2111 at 11, 2113 at 13 (2 bits),
        // 2115 at 15 (1 bit).
        [Fact]
        public void BitToIntAndGetBitValue_RoundTripTheControllerFields()
        {
            // Each row holds a value, a bit shift and a width.
            int[,] fields = { { 1, 3, 2 }, { 4, 5, 3 }, { 1, 8, 1 }, { 0, 9, 1 }, { 1, 10, 1 }, { 2, 11, 2 }, { 3, 13, 2 }, { 1, 15, 1 } };
            int word = 0;
            for (int i = 0; i < fields.GetLength(0); i++)
                word += SCM_Utilities.BitToInt(fields[i, 0], fields[i, 1]);

            // 8 + 0x80 + 0x100 + 0 + 0x400 + 0x1000 + 0x6000 + 0x8000 = 0xF588. Adding works as OR
            // because the fields never overlap.
            Assert.Equal(0xF588, word);
            for (int i = 0; i < fields.GetLength(0); i++)
                Assert.Equal(fields[i, 0], SCM_Utilities.GetBitValue(word, fields[i, 1], fields[i, 2]));
        }
    }
}
