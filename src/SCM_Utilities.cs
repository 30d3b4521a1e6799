/*
 * Static helpers that turn decimal parameter ids and values into strings of space-separated 0x hex
 * tokens and regroup a hyphen-separated hex digit stream into lines. They also convert between
 * hex-digit strings and byte arrays and shift or mask bits. AddParamAndValue formats param and
 * value independently, and Parm_Data_Type adds tokens only to the parts it converted from decimal.
 * The hex converters share IsHexDigit and HexToByte, and GetString writes the unseparated
 * uppercase form that GetBytes reads back.
 */
using System;
using System.Linq;
using System.Text;

namespace scm
{
    class SCM_Utilities
    {
        public static string[] AddParamAndValue(String param, String value, Parm_Data_Type DataType = Parm_Data_Type.B)
        {            
            String[] formatedvalue = new String[2];
            // A param counts as hex only if it is longer than two characters and its second
            // character is X. It is uppercased and the X lowered, so 0xab becomes 0xAB, and no
            // DataType tokens are added.
            if (param.Length > 2 && param.Substring(1, 1).ToUpper().Equals("X"))
            {
                //曠資訊已經是自定義的格式 寫入的時候值一定要為16進位
                param = param.ToUpper().Replace("X", "x");
            }
            else
            {
                //曠資訊
                int startIndex = 0;
                int endIndex = 0;
                StringBuilder builder = new StringBuilder();
                bool endparam = false;
                // Otherwise each space-separated token is parsed as decimal, where Convert.ToInt32
                // throws on non-numeric text, and the resulting hex tokens are joined with single
                // spaces.
                do
                {
                    if (param.Contains(" "))
                        endIndex = param.IndexOf(" ", startIndex);
                    else
                        endIndex = param.Length;
                    // IndexOf returns -1 once no space follows startIndex, so the last token runs
                    // to the end of the string.
                    if (endIndex < 0)
                        endIndex = param.Length;
                    int byteCount = endIndex - startIndex;
                    String sample = param.Substring(startIndex, byteCount);
                    if (endIndex == param.Length)
                    {
                        endparam = true;
                    }
                    else
                    {
                        startIndex = endIndex + 1;
                    }
                    int commandValue = Convert.ToInt32(sample);
                    String value1 = "";
                    // Values over 1023 take three tokens from the four-digit hex form, e.g. 1500
                    // is 05DC and yields 0xF8 0x05 0xDC.
                    if (commandValue > 1023)
                    {
                        String hexid = commandValue.ToString("X4");
                        value1 = "F8 0x" + hexid.Substring(0, 2) + " 0x" + hexid.Substring(2, 2);
                    }
                    else if (commandValue > 255)
                    {
                        String hexid = commandValue.ToString("X4");
                        String hexmeans = "";
                        // For 256 to 1023 the four-digit form runs from 0100 to 03FF, so its
                        // second digit is always 1, 2 or 3 and picks F0, F1 or F2; e.g. 300 is
                        // 012C and yields 0xF0 0x2C.
                        switch (hexid.Substring(1, 1))
                        {
                            case "1": hexmeans = "F0"; break;
                            case "2": hexmeans = "F1"; break;
                            case "3": hexmeans = "F2"; break;
                            default:
                                break;

                        }
                        value1 = hexmeans + " 0x" + hexid.Substring(2, 2);
                    }
                    else
                    {
                        value1 = commandValue.ToString("X2");
                    }                    
                    builder.Append("0x");
                    builder.Append(value1);
                    if (!endparam)
                        builder.Append(" ");
                } while (!endparam);
                param = builder.ToString();
                // W puts 0xF4 in front, A wraps the list between 0xF6 and 0x01, and any other type
                // leaves it as is.
                switch (DataType)
                {
                    case Parm_Data_Type.W:
                        param = "0xF4 " + param;
                        break;
                    case Parm_Data_Type.A:
                        param = "0xF6 " + param + " 0x01";
                        break;
                    default:
                        break;
                }

            }

            // The value check needs only two characters, unlike the param check, so 0x alone
            // counts as hex.
            if (value.Length >= 2 && value.Substring(1, 1).ToUpper().Equals("X")) {
                //曠資訊已經是自定義的格式 寫入的時候值一定要為16進位
                value = value.ToUpper().Replace("X", "x");
            }
            else if (value.Length > 0)
            {
                Int32 valueInt = Convert.ToInt32(value);
                if (valueInt <= 255)
                {
                    value = "0x" + valueInt.ToString("X2");
                }
                else if (valueInt > 255 && valueInt <= 65535)
                {
                    // This branch formats with lowercase x2, unlike the uppercase X2 above, so 500
                    // yields 0x01 0xf4; values above 65535 keep their decimal text.
                    value = String.Format("0x{0:x2} 0x{1:x2}", (valueInt & 0xFF00) >> 8, (valueInt & 0x00FF));
                }
                // Type W pads a one-byte value to two bytes with 0x00, and type A puts a byte
                // count of 0x01 or 0x02 in front; values above 65535 get neither.
                switch (DataType)
                {
                    case Parm_Data_Type.W:
                        if (valueInt <= 255)
                        {
                            value = "0x00 " + value;
                        }
                        break;
                    case Parm_Data_Type.A:
                        if (valueInt <= 255)
                        {
                            value = "0x01 " + value;
                        }
                        else if (valueInt > 255 && valueInt <= 65535)
                        {
                            value = "0x02 " + value;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                value = "";
            }                        
            formatedvalue[0] = param;
            formatedvalue[1] = value;

            return formatedvalue;
        }
        /// <summary>
        /// Regroups a hex digit stream in which hyphens separate bytes. Each group has a fixed
        /// number of characters, hyphens become a space plus 0x, and each group starts a new line;
        /// e.g. 12-34-56 yields 0x12 0x34, a newline, 0x56 and a final newline.
        /// </summary>
        public static String ParseParamData(String paramData)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("0x");
            int byteCount = 0;
            bool startingbyte = true;
            for (int i = 0; i < paramData.Length; i++)
            {
                // A hyphen between groups only starts the next line and counts toward no group.
                if (startingbyte && paramData.Substring(i, 1).Equals("-"))
                {
                    builder.Append("\n0x");
                    continue;
                }
                else if (startingbyte)
                {
                    //這個byte開始
                    if (paramData.Substring(i, 1).Equals("F"))
                    {
                        // A group starting with F spans 8 characters, 14 if the next digit is 4
                        // and 11 if it is 8, and any other group spans 5. An F as the last
                        // character makes Substring(i + 1, 1) throw.
                        byteCount = 1;
                        byteCount += 6+1;
                        startingbyte = false;
                        if (paramData.Substring(i + 1, 1).Equals("4"))
                            byteCount += 6;
                        if (paramData.Substring(i + 1, 1).Equals("8"))
                            byteCount += 3;
                        
                        //+-XY-四字元 並結尾必須馬上加換行+參數資料
                        //英數一次等於兩字元(兩byte)結尾換行也要算在裡面
                    }
                    else
                    {
                        byteCount = 5;
                        startingbyte = false;
                        //+-XY 並結尾必須馬上加換行+參數資料
                        //英數一次等於兩字元(兩byte)結尾換行也要算在裡面
                    }
                }
                if (paramData.Substring(i, 1).Equals("-"))
                    builder.Append(" 0x");
                else
                    builder.Append(paramData.Substring(i, 1));
                byteCount--;
                if (byteCount == 0)
                    startingbyte = true;
            }
            builder.Append("\n");
            return builder.ToString();
        }
        #region 轉換編碼
        /// <summary>
        /// Reads the byte at index from characters 2 * index and 2 * index + 1, so the string must
        /// hold unseparated digit pairs; e.g. 0A1F at index 1 gives 0x1F.
        /// </summary>
        public static Byte GetByte(string hexString, int index)
        {            
            return (byte)(0x10 * (HexToByte(hexString[2 * index])) + HexToByte(hexString[2 * index + 1]));
        }
        /// <summary>
        /// Reads size bytes starting at byte index, so the string needs at least 2 * (index + size)
        /// characters or indexing throws.
        /// </summary>
        public static Byte[] GetBytes(string hexString, int index, int size)
        {
            Byte[] byteAry = new Byte[size];
            for (int i = 0; i < byteAry.Length; i++)
            {
                // Byte index + i sits at characters 2 * (index + i) and the one after it.
                byteAry[i] = (byte)(0x10 * (HexToByte(hexString[2 * (index + i)])) + HexToByte(hexString[2 * (index + i) + 1]));

            }
            return byteAry;
        }
        public static Byte[] GetBytes(string hexString)
        {
            return GetBytes(hexString, out _);    
        }
        /// <summary>
        /// Each non-hex character is skipped and counted in discarded, and so is a dropped odd last
        /// digit: 0A 1F 3 gives bytes 0x0A 0x1F with discarded 3.
        /// </summary>
        public static Byte[] GetBytes(string hexString, out int discarded)
        {
            discarded = 0;
            String newString = "";
            char c;
            // remove spaces and other non-hex characters
            for (int i = 0; i < hexString.Length; i++)
            {
                c = hexString[i];
                if (IsHexDigit(c))
                    newString += c.ToString();
                else
                    discarded++;
            }
            // if odd number of characters, discard last character
            if (newString.Length % 2 != 0)
            {
                discarded++;
                newString = newString.Substring(0, newString.Length - 1);
            }

            int byteLength = newString.Length / 2;
            
            Byte[] bytes = new Byte[byteLength];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(0x10 * (HexToByte(newString[2 * i])) + HexToByte(newString[2 * i + 1]));
            }

            return bytes;
        }
        /// <summary>
        /// Writes two uppercase digits per byte with no separator, and null gives an empty string.
        /// </summary>
        public static String GetString(Byte[] bytes)
        {
            String result = String.Empty;
            if (bytes != null)
            {
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                    stringBuilder.Append(bytes[i].ToString("X2"));
                result = stringBuilder.ToString();
            }
            return result;
        }
        static bool IsHexDigit(Char c)
        {
            byte b = (byte)c;
            if (b >= 48 && b <= 57) // 0-9
                return true;
            if (b >= 65 && b <= 70) // A-F
                return true;
            if (b >= 97 && b <= 102) // a-f
                return true;
            return false;
        }
        /// <summary>
        /// Matches the uppercased character against the sixteen digits, so case is ignored, and
        /// throws for anything else.
        /// </summary>
        static byte HexToByte(Char hex)
        {
            char[] HexChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9','A', 'B', 'C', 'D', 'E', 'F' };          
            for (int i = 0; i <= 0xF; i++)
            {
                if (HexChars[i] == Char.ToUpper(hex))
                {
                    return (byte)(i);
                }
            }
            throw new Exception("Could not convert " + hex.ToString() + " to byte");
        }

        #endregion

        #region Bit operation
        /// <summary>
        ///將value左移index個bit
        /// </summary>
        public static int BitToInt(int value,int index)
        {
            int newvalue=value;
            // Doubling index times equals value << index, e.g. 3 with index 2 gives 12, and an
            // index of zero or less returns value unchanged.
            for (int i = 0; i < index; i++)
            {
                newvalue *=2;
            }
            return newvalue;
        }
        /// <summary>
        /// lengh 1-3位數
        /// </summary>
        public static int GetBitValue(int value, int startIndex, int length)
        {
            int result = value >> startIndex;
            int rightNum = 1;
            // Builds a mask of length one bits, 2^length - 1, and a length under 1 still gives
            // mask 1. E.g. value 44 (101100), startIndex 2, length 3: 44 >> 2 is 11, and 11 & 7 is
            // 3.
            for (int i = 0; i < length-1; i++)
            {
                rightNum = rightNum<<1;
                rightNum++;
            }
            return result & rightNum;
        }
        #endregion
    }

    
}
