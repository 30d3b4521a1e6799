using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace scm
{
    /// <summary>
    /// One parameter read (0xC7) or write (0xC6) packet: length, opcode, source, status, optional
    /// beep, parameter number, data, then a two-byte checksum not counted in the length.
    /// </summary>
    public class ZebraCommand
    {
        public static byte PARAM_SEND = 0xC6; // Used to set the value of a parameter in the decoder
        public static byte PARAM_REQUEST = 0xC7; // Used to read a parameter's setting in the decoder
        public static byte SOURCE_DECODER = 0x00;
        public static byte SOURCE_HOST = 0x04;
        public static byte BEEP_MUTE = 0xFF;

        private byte _length;
        private byte _opcode;
        private byte _messageSource;
        private byte _status;
        private byte _beep;
        private ushort _param;
        private byte[] _data;
        private int _paramLength;
        private int _dataLength;

        #region CONSTRUCTOR/DESTRUCTOR

        public ZebraCommand() { }

        /// <param name="opcode">field 198(0xC6) or 199(0xC7) for send/request parameter to the scanner.</param>
        /// <param name="messageSource">Indicates a command from Host(*electronic board using this SDK) or Decoder(scanner).</param>
        /// <param name="status">Request/response code, force 0</param>
        /// <param name="beep">Only need 1 value when sending a config cmd (PARAM_SEND), i.e. 198(0xC6)</param>
        public ZebraCommand(byte opcode, byte messageSource, byte status, byte beep, ushort param, byte[] data)
        {
            _opcode = opcode;
            _messageSource = messageSource;
            _status = status;
            _beep = beep;
            _param = param;
            _data = data;

            // Determine the paramLength and dataLength
            if (param < 0x0100)
                _paramLength = 1;
            else if (param > 0x03FF)
                _paramLength = 3;
            else
                _paramLength = 2;
            
            if (data != null)
                _dataLength = (byte)data.Length;
            else
                _dataLength = 0;
            // Any other opcode leaves the length at zero, and Packet then cannot write its header.
            _length = 0;
            if (_opcode == PARAM_REQUEST)
            {
                // bytes to cause a return of the desired value
                _length = (byte)(4 + _paramLength + _dataLength);
            }
            else if (_opcode == PARAM_SEND)
            {
                // bytes to set a value
                _length = (byte)(5 + _paramLength + _dataLength);
            }
        }

        ~ZebraCommand() { }
        #endregion

        
        #region PROPERTIES

        /// <summary>
        /// Construct the full cmd packet here, including length and checksum.
        /// </summary>
        public List<byte> Packet
        {
            get
            {
                int iData = 0;  //index used to loop through the _data array
                int indexData = 0;
                // bt is the byte array
                byte[] bt = new byte[_length];

                // all packets contain length field, opcode and data source field
                bt[0] = _length;
                bt[1] = _opcode;
                bt[2] = _messageSource;
                bt[3] = _status;

                if (_opcode == PARAM_REQUEST)
                {
                    indexData = 4; //data[] will start at index 4 of the byte array 

                }
                else if (_opcode == PARAM_SEND)
                {
                    // beep is used only when setting a value in the decoder
                    bt[4] = _beep; //copy beep into the byte array
                    indexData = 5;
                }

                // Data follows directly after the parameter bytes.
                iData = indexData + _paramLength;
                // add column header. byte >= 240 is column header. No column header if byte < 240
                switch (ParamLength)
                {
                    case 1:
                        bt[indexData] = (byte)Param;
                        break;
                    case 2:
                        // For two-byte parameters the second hex digit picks the header: 0x1xx
                        // gives 240, 0x2xx 241, 0x3xx 242. Example: 0x0123 gives {240, 0x23}.
                        string hc = _param.ToString("X4");

                        switch (hc.Substring(1, 1))
                        {
                            case "1":
                                bt[indexData] = 240;
                                break;
                            case "2":
                                bt[indexData] = 241;
                                break;
                            case "3":
                                bt[indexData] = 242;
                                break;
                        }
                        // Takes the low byte from hex text, so 0x0123 yields 0x23.
                        bt[indexData + 1] = SCM_Utilities.GetByte(hc, 1);
                        break;
                    case 3:
                        // Example: 0x0456 gives {248, 0x04, 0x56}.
                        bt[indexData] = 248;
                        string param = _param.ToString("X4");
                        bt[indexData + 1] = SCM_Utilities.GetByte(param, 0);
                        bt[indexData + 2] = SCM_Utilities.GetByte(param, 1);
                        break;
                }

                if (_data != null)
                    for (int i = 0; i < _dataLength; i++)
                    {
                        bt[iData + i] = _data[i]; //copy the Data into the byte array
                    }

                // Calculate Checksum
                byte[] ck = GetChecksum(bt) ;

                // Add two more bytes to the byte array for checksum
                // Return list of the command
                List<byte> packet = bt.ToList();
                packet.Add(ck[0]);
                packet.Add(ck[1]);
                return packet;
            }
        }

        /// <summary>
        /// byte of length
        /// </summary>
        public byte Length
        {
            get { return _length; }
        }

        public byte Opcode
        {
            get { return _opcode; }
        }

        /// <summary>
        /// Indicates if the command is the host(HOST_SOURCE) or decoder(DECODER_SOURCE).
        /// </summary>
        public byte MessageSource
        {
            get { return _messageSource; }
        }

        /// <summary>
        /// byte of status
        /// </summary>
        public byte Status
        {
            get { return _status; }
        }

        /// <summary>
        /// byte of beep after opcode 
        /// </summary>
        public byte Beep
        {
            get { return _beep; }
        }

        /// <summary>
        /// parameter number, ushort/16bit, as int when including in byte[].
        /// </summary>
        public ushort Param
        {
            get { return _param; }
        }

        /// <summary>
        /// Used to set parameter value.
        /// Not used when read a value.
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Indicate the count of bytes required to receive this data.
        /// </summary>
        public int ParamLength
        {
            get { return _paramLength; }
        }

        /// <summary>
        /// Indicate byte length of data.
        /// </summary>
        public int DataLength
        {
            get { return _dataLength; }
        }
        #endregion
        /// <summary>
        /// Parses hex text into bytes before decoding.
        /// </summary>
        public bool Decode(string packet)
        {
            return Decode(SCM_Utilities.GetBytes(packet));
        }

        /// <summary>
        /// Convert a byte[] retrieved from the scanner into actual parameters of a ZebraCommand.
        /// </summary>
        /// <param name="packet">byte[] to parse, the packet to be processed</param>
        /// <returns>A boolean indicate whether the byte[] is processed successfully/unsuccessfully</returns>
        public bool Decode(byte[] packet)
        {
            int offset;
            int i;

            if (packet == null)
                return false;
            _length = packet[0];
            // The length byte excludes the two checksum bytes.
            if (_length + 2 != packet.Length)
                return false;
            byte[] csum = new byte[_length];

            for (i = 0; i < _length; i++)
                csum[i] = packet[i];
            byte[] ck = GetChecksum(csum); // calc response header's checksum
            if (ck[0] != packet[_length] || ck[1] != packet[_length + 1])
                return false;

            offset = 0;
            _opcode = packet[1];
            _messageSource = packet[2];
            _status = packet[3];

            //field 3-5
            if (_opcode == PARAM_REQUEST)
            {
                // start Parameter Number at position 4. No Beep field.
                _beep = 0;
                offset = 4;
            }
            else if (_opcode == PARAM_SEND)
            {
                // Beep is included.      Start Parameter Number at position 5.
                _beep = packet[4];
                offset = 5;
            }

            // Any other opcode leaves offset at zero, so the length byte is then read as the
            // parameter.
            switch (packet[offset])
            {
                // Column headers are the inverse of those in Packet: 240, 241 and 242 add 0x100,
                // 0x200 and 0x300 to the next byte.
                case 240:
                    // the column header 240 means add 0x100 to the param
                    _param = (ushort)(packet[offset + 1] + 256);
                    _paramLength = 2;
                    break;
                case 241:
                    // the column header 241 means add 0x200 to the param
                    _param = (ushort)(packet[offset + 1] + 512);
                    _paramLength = 2;
                    break;
                case 242:
                    // the column header 242 means add 0x300 to the param
                    _param = (ushort)(packet[offset + 1] + 768);
                    _paramLength = 2;
                    break;
                case 248:
                    // the column header 248 means a two-byte param follows
                    _param = (ushort)(256 * packet[offset + 1] + packet[offset + 2]);
                    _paramLength = 3;
                    break;
                default:
                    _param = packet[offset];
                    _paramLength = 1;
                    break;
            }

            // Six bytes are the four header bytes plus the two checksum bytes. Example: a 9-byte
            // read reply with a one-byte parameter carries 9 - 6 - 1 = 2 data bytes.
            _dataLength = packet.Length - 6 - _paramLength;
            if (_opcode == PARAM_SEND)
                _dataLength = _dataLength - 1; // There is this 'beep' field for PARAM_SEND

            if (_dataLength == 0)
            {
                _data = null;
            }
            else
            {
                _data = new byte[_dataLength];
                for (i = _dataLength - 1; i >= 0; i--)
                {
                    // The data bytes end just before the checksum and keep the packet's order.
                    _data[i] = packet[packet.Length - 2 - _dataLength + i];
                }
            }
            return true;
        }

        public override string ToString()
        {
            return SCM_Utilities.GetString(Packet.ToArray());
        }

        private byte[] GetChecksum(byte[] data)
        {
            byte[] csum = new byte[2] { 0x00, 0x00 };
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
    }
}
