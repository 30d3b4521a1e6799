/*
 * Builds a framed command packet made of STX, a two-byte length, the id bytes, optional data
 * bytes, a two-byte checksum and ETX. Either constructor computes the length and checksum once and
 * stores them in fields. fullPacket only concatenates those stored fields, so the checksum always
 * matches the id and data given to the constructor.
 */
using Gurock.SmartInspect;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace scm
{
    class HostCommand
    {
        private byte[] length;
        private byte[] data;
        private byte[] checkSum;
        private byte[] id;
        private byte[] STX = new byte[] { 0x02 };
        private byte[] ETX = new byte[] { 0x03 };
        public HostCommand(byte[] id)
        {
            try
            {
                this.id = id;
                data = null;
                length = new byte[2];
                // With no data the length is 2 + 1 = 3, the same value the other constructor
                // computes for null data; the id's own length is not counted.
                byte[] intBytes = BitConverter.GetBytes((short)(length.Length + 1));
                // BitConverter gives host byte order, so on a little-endian host reversing puts
                // the high byte first: 3 becomes 0x00 0x03.
                Array.Reverse(intBytes);
                length[0] = intBytes[0];
                length[1] = intBytes[1];
                byte[] concatCheckSum = length
                .Concat(id)
                .ToArray();
                checkSum = GetChecksum(concatCheckSum);
            }
            catch (Exception exc)
            {
                // On failure the error is only logged, and fields can stay null, so fullPacket
                // can then fail and return null.
                SiAuto.Main.LogException(exc);
            }
        }

        public HostCommand(byte[] id, byte[] data)
        {
            try
            {
                length = new byte[2];
                this.id = id;
                this.data = data;
                int dataLength = 0;
                if (data != null)
                    dataLength = data.Length;
                // Length is the data byte count plus 3, so 4 data bytes give 7, sent as 0x00 0x07.
                byte[] intBytes = BitConverter.GetBytes((short)(dataLength + length.Length + 1));
                Array.Reverse(intBytes);
                length[0] = intBytes[0];
                length[1] = intBytes[1];
                if (data != null)
                {
                    // The checksum covers length, id and data, but not STX or ETX.
                    byte[] concatCheckSum = length
                  .Concat(id.Concat(data))
                  .ToArray();
                    checkSum = GetChecksum(concatCheckSum);

                }
                else
                {
                    byte[] concatCheckSum = length
                  .Concat(id)
                  .ToArray();
                    checkSum = GetChecksum(concatCheckSum);
                }
            }
            catch (Exception exc)
            {
                SiAuto.Main.LogException(exc);
            }
        }

        public List<byte> fullPacket()
        {
            try
            {
                if (data == null)
                {
                    return (STX.Concat(length).Concat(id).Concat(checkSum).Concat(ETX)).ToList();
                }
                return (STX.Concat(length).Concat(id).Concat(data).Concat(checkSum).Concat(ETX)).ToList();
            }
            catch (Exception exc)
            {
                SiAuto.Main.LogException(exc);
                return null;
            }
        }

        private byte[] GetChecksum(byte[] data)
        {
            byte[] checksum = new byte[] { 0, 0 };
            for (int i = 0; i < data.Length; i++)
            {
                // Adding in int exposes a carry out of the low byte. The low byte then wraps and
                // the high byte counts the carry, wrapping too, so the pair holds the sum modulo
                // 65536.
                if (checksum[1] + data[i] > 255)
                    checksum[0]++;
                checksum[1] += data[i];
            }
            byte[] mask = new byte[] { 0xFF, 0xFF };
            byte[] result = new byte[2];
            // XOR with 0xFF followed by adding one with carry gives the two's complement, so sum
            // plus checksum is 0 modulo 65536: a sum of 0x0013 inverts to 0xFFEC and becomes
            // 0xFFED.
            result[0] = (byte)(checksum[0] ^ mask[0]);
            result[1] = (byte)(checksum[1] ^ mask[1]);
            if (result[1] == 0xFF)
            {
                result[0]++;
                result[1] = 0;
            }
            else
                result[1]++;
            return result;
        }
    }

}
