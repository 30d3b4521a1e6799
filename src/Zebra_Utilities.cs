/*
 * Static helpers for command packets held as hex strings: they build a parameter-request packet,
 * compute the checksum, read the length byte and classify device responses.
 */
using System;

namespace scm
{
    class Zebra_Utilities
    {
        public static string GetValueCmdPacket(ushort param)
        {
            ZebraCommand cmd = new ZebraCommand(ZebraCommand.PARAM_REQUEST, ZebraCommand.SOURCE_HOST, 0, 0, param, null);
            return cmd.ToString();
        }

        /// <summary>
        /// Adds the bytes into a 16-bit sum, carrying into the high byte, and returns its two's
        /// complement. For example, {0x04, 0xC7} sums to 0x00CB, which inverts to 0xFF34 and then
        /// becomes 0xFF35. The sum plus the checksum wraps to zero.
        /// </summary>
        public static byte[] GetChecksum(byte[] data)
        {
            byte[] csum = new byte[2] { 0, 0 };
            for (int i = 0; i < data.Length; i++)
            {
                if (csum[1] + data[i] > 0xFF)
                    csum[0]++;
                csum[1] += data[i];
            }
            byte[] ff = new byte[2] { 0xFF, 0xFF };
            byte[] rc = new byte[2];
            rc[0] = (byte)(csum[0] ^ ff[0]);
            rc[1] = (byte)(csum[1] ^ ff[1]);
            if (rc[1] == 0xFF)
            {
                rc[0]++;
                rc[1] = 0x00;
            }
            else
                rc[1]++;
            return rc;
        }

        /// <summary>
        /// Reads the first two characters as the length byte's hex value.
        /// </summary>
        public static int GetCmdLength(string cmd)
        {
            // Throws if the string has fewer than two characters or they are not hex.
            return int.Parse(cmd.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        }

        public static bool IsUploadResponseAvailable(string response)
        {
            return response.Substring(0, 4).Equals("04D0");
        }

        /// <summary>
        /// A response counts as ready unless its length equals the command's, its second byte is
        /// 0xF3, or it is a 4-byte reply with 0xD0 or a 5-byte reply with 0xD1.
        /// </summary>
        public static bool IsDownloadResponseAvailable(string cmd, string response)
        {
            int cmdLen = GetCmdLength(cmd);
            int responseLen = GetCmdLength(response);

            if (cmdLen == responseLen)
                return false;
            if (SCM_Utilities.GetByte(response, 1) == 0xF3)
                return false;
            if (responseLen == 4)
            {
                if (SCM_Utilities.GetByte(response, 1) == 0xD0)
                    return false;
            }
            else if (responseLen == 5)
            {
                if (SCM_Utilities.GetByte(response, 1) == 0xD1) //error detected by device
                    return false;
            }
            return true;
        }
    }
}
