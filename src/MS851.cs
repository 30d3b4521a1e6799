/*
 * Holds the MS851 scanner's parameter catalogue and converts it to and from device command
 * packets. InitSettings builds each BasicSetting, keyed by numeric parameter ID, with a value
 * table that maps device codes to display texts; InitTreeViewSettings then flags the tree groups
 * that own visible settings. Settings of type MCUSetting are packed as bit fields into two or
 * three 16-bit words and sent in a single 0x23 command. The other visible settings each become an
 * engine packet wrapped with byte 0x94. The decode methods write device replies back into
 * SelectedValue, and MCUVersion must be set before the MCU upload because the packing layout
 * depends on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace scm
{
    /// <summary>
    /// Each instance owns its own Settings catalogue, so a value selected in one instance does not
    /// reach another. The methods below read and write entries by fixed IDs such as 140, 2103 or
    /// 2304. Removing one of those IDs from InitSettings makes VerifyVersion and the MCU methods
    /// throw KeyNotFoundException.
    /// </summary>
    public class MS851
    {
        #region Data Structure

        /// <summary>
        /// Scanner Name
        /// </summary>
        public readonly string Name = "MS851";

        /// <summary>
        /// Scanner Settings. 
        /// </summary>
        public Dictionary<ushort, BasicSetting> Settings = new Dictionary<ushort, BasicSetting>();
        /// <summary>
        /// Maps every SCM_Tree_Item_Name member name to whether that tree node should be shown.
        /// InitTreeViewSettings fills it once at construction from the visibility each setting had
        /// then. VerifyVersion changes visibilities later but does not revisit this map.
        /// </summary>
        public Dictionary<string, bool> showTreeItem = new Dictionary<string, bool>();
        /// <summary>
        /// Stays empty until MCUVersion is assigned. While it is empty, GetMCUVersion gets a single
        /// part from Split and throws, so MCUUploadCommandList cannot succeed before a version is
        /// set.
        /// </summary>
        private string _mcuVersion = "";

        #endregion

        /// <summary>
        /// Settings must be built before the tree flags, because InitTreeViewSettings reads each
        /// setting's visibility and Parent group.
        /// </summary>
        public MS851()
        {
            InitSettings();
            InitTreeViewSettings();
        }

        ~MS851()
        {

        }

        /// <summary>
        /// Assigning a value stores it and then reapplies the version-dependent visibility through
        /// VerifyVersion. If GetMCUVersion cannot parse the text, the setter throws, but the new
        /// text has already been stored by then.
        /// </summary>
        public string MCUVersion
        {
            set
            {
                _mcuVersion = value;
                // Must run after the assignment, because VerifyVersion takes no argument and reads
                // the version back through the getter and GetMCUVersion.
                VerifyVersion();
            }
            get
            {
                return _mcuVersion;
            }
        }

        /// <summary>
        /// Starts every tree node hidden, then turns on each node that owns at least one visible
        /// setting, so a group whose settings are all Collapsed stays hidden. Runs once, from the
        /// constructor.
        /// </summary>
        private void InitTreeViewSettings()
        {
            // Enum.GetNames returns each member name once, so Add never meets a duplicate key.
            // Pre-filling means any enum name can be used as an index without a missing-key
            // exception.
            foreach (var itemName in Enum.GetNames(typeof(SCM_Tree_Item_Name)))
            {
                showTreeItem.Add(itemName, false);
            }
            // Only visibility at construction counts. VerifyVersion has not run yet, so at this
            // point 140 is still Visible and 2303, 2304, 2306 and 2307 are still Collapsed.
            foreach (var item in Settings.Values)
            {
                if (item.IsVisibility == System.Windows.Visibility.Visible)
                {
                    // Parent.ToString() yields the enum member name, which matches the keys added
                    // above. Several settings with the same parent simply set the same flag again.
                    showTreeItem[item.Parent.ToString()] = true;
                }
            }

            // Forced on because no setting in InitSettings uses this node as its Parent, so the
            // loop above never sets it. The indexer adds the key if the enum has no such member,
            // so this line cannot throw.
            showTreeItem["OneDimensionalSymbologies"] = true;
        }

        /// <summary>
        /// Builds every parameter this scanner exposes. Each block creates a BasicSetting from an
        /// ID, help text, a flag and a visibility. It then fills ValueDictionary with device code
        /// (key, as decimal text) to display text (value), picks a default SelectedValue by display
        /// text, sets DataType, Permission and tree Parent, and adds the setting. DataType decides
        /// routing: MCUSetting entries go into the packed MCU words, and the others each get one
        /// engine packet.
        /// </summary>
        private void InitSettings()
        {
            // Entries are collected here so that Settings can be rebuilt in ID order at the end.
            // Add throws ArgumentException if two blocks use the same ID, so IDs must stay unique
            // across all regions.
            Dictionary<ushort, BasicSetting> tmpSettings = new Dictionary<ushort, BasicSetting>();
            #region User Preferences
            // The regions are only source layout. The tree group a setting appears under comes
            // from Parent, and all but one of the settings in this first region sit under
            // MiscellaneousOptions.
            BasicSetting MS851_45 = new BasicSetting(45, "A code ID character identifies the code type of a scanned bar code. This can be useful when decoding more\r\nthan one code type. The code ID character is inserted between the prefix character (if selected) and the decoded symbol.\r\nSelect no code ID character, a Symbol Code ID character, or an AIM Code ID character.", true, System.Windows.Visibility.Visible);
            MS851_45.Attribute = "Transmit Code ID Character";
            MS851_45.ValueDictionary.Add("0", "None");
            MS851_45.ValueDictionary.Add("1", "AIM Code ID Character");
            MS851_45.ValueDictionary.Add("2", "Symbol Code ID Character");
            // SelectedValue holds display text, not a code. GetKeyOfSelectValue finds the code by
            // exact string match, so a default that differs from every value (even in spacing or
            // case) makes packet building throw. Here "None" maps back to code 0.
            MS851_45.SelectedValue = "None";
            MS851_45.DataType = Parm_Data_Type.B;
            MS851_45.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_45.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_45.ID, MS851_45);

            // First of three character-code parameters (105, 104, 106) that share one description.
            // Each is an independent engine parameter, sent in its own packet under its own ID.
            BasicSetting MS851_105 = new BasicSetting(105, "You can append a prefix and/or one or two suffixes to scan data for use in data editing.", true, System.Windows.Visibility.Visible);
            MS851_105.Attribute = "Prefix Value";
            // Fills 127 entries with keys "0" to "126", giving every character code a readable
            // name. The prefix and both suffixes use the same table layout.
            InsertAsciiFrom0To126(MS851_105.ValueDictionary);
            // Resolves to code 0, the first control-name entry, which EngineUploadCommandList
            // formats as "00".
            MS851_105.SelectedValue = "NUL";
            MS851_105.DataType = Parm_Data_Type.B;
            MS851_105.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_105.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_105.ID, MS851_105);

            BasicSetting MS851_104 = new BasicSetting(104, "You can append a prefix and/or one or two suffixes to scan data for use in data editing.", true, System.Windows.Visibility.Visible);
            MS851_104.Attribute = "Suffix 1 Value";
            InsertAsciiFrom0To126(MS851_104.ValueDictionary);
            // "LF/NW LN" is entry 10 of the control-name table, so the default suffix 1 code is
            // 10, sent as "0A".
            MS851_104.SelectedValue = "LF/NW LN";
            MS851_104.DataType = Parm_Data_Type.B;
            MS851_104.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_104.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_104.ID, MS851_104);

            BasicSetting MS851_106 = new BasicSetting(106, "You can append a prefix and/or one or two suffixes to scan data for use in data editing.", true, System.Windows.Visibility.Visible);
            MS851_106.Attribute = "Suffix 2 Value";
            InsertAsciiFrom0To126(MS851_106.ValueDictionary);
            // "CR/ENTER" is entry 13 of the control-name table, sent as "0D" on upload.
            MS851_106.SelectedValue = "CR/ENTER";
            MS851_106.DataType = Parm_Data_Type.B;
            MS851_106.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_106.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_106.ID, MS851_106);

            // Engine parameter whose eight codes, 0 to 7, choose which of the prefix and suffix
            // characters surround the data. The code is what is sent, so the exact texts matter
            // only for matching SelectedValue.
            BasicSetting MS851_235 = new BasicSetting(235, "To change the scan data format, select one of the following options corresponding to the desired format.", true, System.Windows.Visibility.Visible);
            MS851_235.Attribute = "Scan Data Transmission Format";
            MS851_235.ValueDictionary.Add("0", "Data As Is");
            MS851_235.ValueDictionary.Add("1", "<DATA> <SUFFIX 1>");
            MS851_235.ValueDictionary.Add("2", "<DATA> <SUFFIX 2>");
            MS851_235.ValueDictionary.Add("3", "<DATA> <SUFFIX 1> <SUFFIX 2>");
            MS851_235.ValueDictionary.Add("4", "<PREFIX> <DATA >");
            MS851_235.ValueDictionary.Add("5", "<PREFIX> <DATA> <SUFFIX 1>");
            MS851_235.ValueDictionary.Add("6", "<PREFIX> <DATA> <SUFFIX 2>");
            MS851_235.ValueDictionary.Add("7", "<PREFIX> <DATA> <SUFFIX 1> <SUFFIX 2>");
            // "Data As Is" is code 0.
            MS851_235.SelectedValue = "Data As Is";
            MS851_235.DataType = Parm_Data_Type.B;
            MS851_235.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_235.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_235.ID, MS851_235);

            BasicSetting MS851_94 = new BasicSetting(94, "Enable this option to transmit “NR” if a symbol does not decode during the timeout period or before the trigger\r\nis released. Any enabled prefix or suffixes are appended around this message.\r\nWhen disabled, and a symbol cannot be decoded, no message is sent to the host.", true, System.Windows.Visibility.Visible);
            MS851_94.Attribute = "Transmit “No Read” Message";
            // Keys are inserted out of numeric order here. Lookups in this file go by key or by
            // value, never by position, so insertion order does not change the code that is sent.
            MS851_94.ValueDictionary.Add("1", "Enable");
            MS851_94.ValueDictionary.Add("0", "Disable");
            MS851_94.SelectedValue = "Disable";
            MS851_94.DataType = Parm_Data_Type.F;
            MS851_94.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_94.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_94.ID, MS851_94);

            // First MCU-side setting. DataType MCUSetting keeps it out of both engine command
            // lists. MCUUploadCommandList packs its code into the first 16-bit word at offset 3,
            // and MCUDownloadResponseDecode reads it back at offset 3 with size argument 2, which
            // covers the four codes 0 to 3.
            BasicSetting MS851_2103 = new BasicSetting(2103, "Take effect after replug in", false, System.Windows.Visibility.Collapsed);
            MS851_2103.Attribute = "USB Interface";
            MS851_2103.ValueDictionary.Add("0", "USB HID");
            MS851_2103.ValueDictionary.Add("1", "USB SPP");
            MS851_2103.ValueDictionary.Add("2", "USB OPOS");
            MS851_2103.ValueDictionary.Add("3", "RS232");
            // Default "USB SPP" is code 1, the value packed into the first word until it is
            // changed.
            MS851_2103.SelectedValue = "USB SPP";
            MS851_2103.DataType = Parm_Data_Type.MCUSetting;
            MS851_2103.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2103.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2103.ID, MS851_2103);

            // Packed at offset 5 of the first word and read back with size argument 3. Only codes
            // 0 to 4 exist, so a reply field holding 5 to 7 has no key and makes
            // MCUDownloadResponseDecode throw.
            BasicSetting MS851_2105 = new BasicSetting(2105, "RS232 Baudrate", false, System.Windows.Visibility.Collapsed);
            MS851_2105.Attribute = "RS232 Baudrate";
            MS851_2105.ValueDictionary.Add("0", "9600");
            MS851_2105.ValueDictionary.Add("1", "19200");
            MS851_2105.ValueDictionary.Add("2", "38400");
            MS851_2105.ValueDictionary.Add("3", "57600");
            MS851_2105.ValueDictionary.Add("4", "115200");
            MS851_2105.SelectedValue = "9600";
            MS851_2105.DataType = Parm_Data_Type.MCUSetting;
            MS851_2105.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2105.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2105.ID, MS851_2105);

            // Offset 8 in the first word, size argument 1. In this table 0 is Enable and 1 is
            // Disable, the reverse of engine flags such as 94, so a packed 0 means the beep is on.
            BasicSetting MS851_2108 = new BasicSetting(2108, "Select one of the following options to set an option for good read beep", true, System.Windows.Visibility.Visible);
            MS851_2108.Attribute = "Good Read Beep";
            MS851_2108.ValueDictionary.Add("0", "Enable");
            MS851_2108.ValueDictionary.Add("1", "Disable");
            MS851_2108.SelectedValue = "Enable";
            MS851_2108.DataType = Parm_Data_Type.MCUSetting;
            MS851_2108.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2108.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2108.ID, MS851_2108);

            // Offset 9 in the first word, size argument 1. Here 0 is Disable and 1 is Enable,
            // unlike its neighbours 2108 and 2110. It is created Collapsed, but MCU packing
            // ignores visibility, so it is still sent.
            BasicSetting MS851_2109 = new BasicSetting(2109, "Select one of the following options to set an option for vibration", false, System.Windows.Visibility.Collapsed);
            MS851_2109.Attribute = "Vibration";
            MS851_2109.ValueDictionary.Add("0", "Disable");
            MS851_2109.ValueDictionary.Add("1", "Enable");
            MS851_2109.SelectedValue = "Disable";
            MS851_2109.DataType = Parm_Data_Type.MCUSetting;
            MS851_2109.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2109.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2109.ID, MS851_2109);

            // Offset 10 in the first word, size argument 1, with 0 meaning Enable.
            BasicSetting MS851_2110 = new BasicSetting(2110, "Select one of the following options to set an option for cradle sensing", false, System.Windows.Visibility.Collapsed);
            MS851_2110.Attribute = "Cradle Sensing";
            MS851_2110.ValueDictionary.Add("0", "Enable");
            MS851_2110.ValueDictionary.Add("1", "Disable");
            MS851_2110.SelectedValue = "Enable";
            MS851_2110.DataType = Parm_Data_Type.MCUSetting;
            MS851_2110.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2110.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2110.ID, MS851_2110);

            // Offset 11 in the first word, size argument 2; its four codes 0 to 3 fill that range
            // exactly.
            BasicSetting MS851_2111 = new BasicSetting(2111, "Select one of the following options to set an option for terminator", true, System.Windows.Visibility.Visible);
            MS851_2111.Attribute = "Terminator";
            MS851_2111.ValueDictionary.Add("0", "Enter");
            MS851_2111.ValueDictionary.Add("1", "Tab");
            MS851_2111.ValueDictionary.Add("2", "CRLF");
            MS851_2111.ValueDictionary.Add("3", "None");
            MS851_2111.SelectedValue = "Enter";
            MS851_2111.DataType = Parm_Data_Type.MCUSetting;
            MS851_2111.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2111.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2111.ID, MS851_2111);

            // Offset 13 in the first word, size argument 2, but only codes 0, 1 and 3 exist. ASCII
            // travels as 3, and a reply holding 2 in this field has no key and throws during
            // decoding.
            BasicSetting MS851_2113 = new BasicSetting(2113, "Select one of the following options to set an option for encoding.\r\n\r\nNote : ASCII option is enable when the FW version greater than or equal to v1.27", true, System.Windows.Visibility.Visible);
            MS851_2113.Attribute = "Encoding";
            MS851_2113.ValueDictionary.Add("0", "UTF8");
            MS851_2113.ValueDictionary.Add("1", "Big5");
            MS851_2113.ValueDictionary.Add("3", "ASCII");
            MS851_2113.SelectedValue = "UTF8";
            MS851_2113.DataType = Parm_Data_Type.MCUSetting;
            MS851_2113.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2113.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2113.ID, MS851_2113);

            // Offset 15, the last position in the first word, with 0 meaning Enable. Inserting the
            // Disable entry first changes no code.
            BasicSetting MS851_2115 = new BasicSetting(2115, "Select one of the following options to set an option for label setting", true, System.Windows.Visibility.Visible);
            MS851_2115.Attribute = "Label Setting";
            MS851_2115.ValueDictionary.Add("1", "Disable");
            MS851_2115.ValueDictionary.Add("0", "Enable");
            MS851_2115.SelectedValue = "Enable";
            MS851_2115.DataType = Parm_Data_Type.MCUSetting;
            MS851_2115.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2115.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2115.ID, MS851_2115);

            // First field of the second word: offset 0, size argument 3. Codes 0 to 5 are defined,
            // so 6 or 7 in a reply throw on lookup. The default "10ms" is code 0.
            BasicSetting MS851_2200 = new BasicSetting(2200, "Select one of the following options to set an option for Inter-block delay", true, System.Windows.Visibility.Visible);
            MS851_2200.Attribute = "Inter-block Delay";
            MS851_2200.ValueDictionary.Add("0", "10ms");
            MS851_2200.ValueDictionary.Add("1", "50ms");
            MS851_2200.ValueDictionary.Add("2", "100ms");
            MS851_2200.ValueDictionary.Add("3", "500ms");
            MS851_2200.ValueDictionary.Add("4", "1 second");
            MS851_2200.ValueDictionary.Add("5", "3 seconds");
            MS851_2200.SelectedValue = "10ms";
            MS851_2200.DataType = Parm_Data_Type.MCUSetting;
            MS851_2200.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2200.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2200.ID, MS851_2200);

            // Offset 3 in the second word, size argument 3, six codes 0 to 5, the same shape as
            // 2200.
            BasicSetting MS851_2203 = new BasicSetting(2203, "Select one of the following options to set an option for inter-character delay", true, System.Windows.Visibility.Visible);
            MS851_2203.Attribute = "Inter-character Delay";
            MS851_2203.ValueDictionary.Add("0", "1ms");
            MS851_2203.ValueDictionary.Add("1", "5ms");
            MS851_2203.ValueDictionary.Add("2", "10ms");
            MS851_2203.ValueDictionary.Add("3", "20ms");
            MS851_2203.ValueDictionary.Add("4", "50ms");
            MS851_2203.ValueDictionary.Add("5", "100ms");
            MS851_2203.SelectedValue = "1ms";
            MS851_2203.DataType = Parm_Data_Type.MCUSetting;
            MS851_2203.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2203.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2203.ID, MS851_2203);

            // Offset 6 in the second word, size argument 2, three codes 0 to 2; a reply value of 3
            // has no entry.
            BasicSetting MS851_2206 = new BasicSetting(2206, "Select one of the following options to set an option for upper/lower case", true, System.Windows.Visibility.Visible);
            MS851_2206.Attribute = "Upper/Lower Case";
            MS851_2206.ValueDictionary.Add("0", "Auto");
            MS851_2206.ValueDictionary.Add("1", "Lower");
            MS851_2206.ValueDictionary.Add("2", "Upper");
            MS851_2206.SelectedValue = "Auto";
            MS851_2206.DataType = Parm_Data_Type.MCUSetting;
            MS851_2206.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2206.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2206.ID, MS851_2206);

            // Offset 8 in the second word with size argument 4, the largest field here. There are
            // thirteen codes 0 to 12, so reply values 13 to 15 have no entry and throw.
            BasicSetting MS851_2208 = new BasicSetting(2208, "Select one of the following options to set an option for language for HID keyboard", true, System.Windows.Visibility.Visible);
            MS851_2208.Attribute = "Language for HID keyboard";
            MS851_2208.ValueDictionary.Add("0", "US English");
            MS851_2208.ValueDictionary.Add("1", "UK English");
            MS851_2208.ValueDictionary.Add("2", "Swiss");
            MS851_2208.ValueDictionary.Add("3", "Swedish");
            MS851_2208.ValueDictionary.Add("4", "Spanish");
            MS851_2208.ValueDictionary.Add("5", "Norwegian");
            MS851_2208.ValueDictionary.Add("6", "Italian");
            MS851_2208.ValueDictionary.Add("7", "German");
            MS851_2208.ValueDictionary.Add("8", "French");
            MS851_2208.ValueDictionary.Add("9", "ALT Mode");
            MS851_2208.ValueDictionary.Add("10", "Danish");
            MS851_2208.ValueDictionary.Add("11", "Partial ALT");
            MS851_2208.ValueDictionary.Add("12", "Japanese");
            MS851_2208.SelectedValue = "US English";
            MS851_2208.DataType = Parm_Data_Type.MCUSetting;
            MS851_2208.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2208.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2208.ID, MS851_2208);

            // Offset 13 in the second word, size argument 3. Only codes 0 to 2 exist, and the
            // default is code 1.
            BasicSetting MS851_2213 = new BasicSetting(2213, "Select one of the following options to set an option for engine type", false, System.Windows.Visibility.Collapsed);
            MS851_2213.Attribute = "Engine Type";
            MS851_2213.ValueDictionary.Add("0", "None");
            MS851_2213.ValueDictionary.Add("1", "Zebra");
            MS851_2213.ValueDictionary.Add("2", "Honeywell");
            MS851_2213.SelectedValue = "Zebra";
            MS851_2213.DataType = Parm_Data_Type.MCUSetting;
            MS851_2213.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2213.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2213.ID, MS851_2213);

            // MCU-side volume, packed only when the version is 151 or more, into the third word at
            // offset 4 with size argument 2. It shares its three texts and code order with engine
            // setting 140, and VerifyVersion shows exactly one of the two. Unlike the other MCU
            // settings, its Parent is UserPreferences.
            BasicSetting MS851_2304 = new BasicSetting(2304, "Select a beeper volume.", false, System.Windows.Visibility.Collapsed);
            MS851_2304.Attribute = "Beeper Volume";
            MS851_2304.ValueDictionary.Add("0", "High");
            MS851_2304.ValueDictionary.Add("1", "Medium");
            MS851_2304.ValueDictionary.Add("2", "Low");
            MS851_2304.SelectedValue = "Medium";
            MS851_2304.DataType = Parm_Data_Type.MCUSetting;
            MS851_2304.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2304.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_2304.ID, MS851_2304);

            // Third word, offset 3, size argument 1, packed only for version 151 or later; 0 means
            // Enable. VerifyVersion makes it visible only for those versions.
            BasicSetting MS851_2303 = new BasicSetting(2303, "Enable/Disable to send ECI.", false, System.Windows.Visibility.Collapsed);
            MS851_2303.Attribute = "ECI Suppress";
            MS851_2303.ValueDictionary.Add("0", "Enable");
            MS851_2303.ValueDictionary.Add("1", "Disable");
            MS851_2303.SelectedValue = "Disable";
            MS851_2303.DataType = Parm_Data_Type.MCUSetting;
            MS851_2303.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2303.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2303.ID, MS851_2303);

            // Third word, offset 6, size argument 1; packed and shown only when the version is 151
            // or later.
            BasicSetting MS851_2306 = new BasicSetting(2306, "Enable/Disable to send EAN13 Check Digit.", false, System.Windows.Visibility.Collapsed);
            MS851_2306.Attribute = "EAN13 Check Digit";
            MS851_2306.ValueDictionary.Add("0", "Enable");
            MS851_2306.ValueDictionary.Add("1", "Disable");
            MS851_2306.SelectedValue = "Disable";
            MS851_2306.DataType = Parm_Data_Type.MCUSetting;
            MS851_2306.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2306.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2306.ID, MS851_2306);

            // Third word, offset 7, size argument 1. The default Enable is code 0.
            BasicSetting MS851_2307 = new BasicSetting(2307, "Enable/Disable the beep when power on.", false, System.Windows.Visibility.Collapsed);
            MS851_2307.Attribute = "Beep When Power On";
            MS851_2307.ValueDictionary.Add("0", "Enable");
            MS851_2307.ValueDictionary.Add("1", "Disable");
            MS851_2307.SelectedValue = "Enable";
            MS851_2307.DataType = Parm_Data_Type.MCUSetting;
            MS851_2307.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2307.Parent = SCM_Tree_Item_Name.MiscellaneousOptions;
            tmpSettings.Add(MS851_2307.ID, MS851_2307);
            #endregion
            #region Programming Beeper and Indicator Options
            // Engine-side volume, the counterpart of 2304 for older versions. VerifyVersion
            // collapses it for version 151 or later, and because both engine lists skip Collapsed
            // settings it is then neither written nor read. Before any version is set it stays
            // Visible and is included.
            BasicSetting MS851_140 = new BasicSetting(140, "Select a beeper volume.", true, System.Windows.Visibility.Visible);
            MS851_140.Attribute = "Beeper Volume";
            MS851_140.ValueDictionary.Add("0", "High");
            MS851_140.ValueDictionary.Add("1", "Medium");
            MS851_140.ValueDictionary.Add("2", "Low");
            MS851_140.SelectedValue = "Medium";
            MS851_140.DataType = Parm_Data_Type.B;
            MS851_140.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_140.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_140.ID, MS851_140);

            // Same code table as 140, but a separate parameter that VerifyVersion never touches,
            // so it is always sent.
            BasicSetting MS851_145 = new BasicSetting(145, "Select a beeper tone for the good decode beep.", true, System.Windows.Visibility.Visible);
            MS851_145.Attribute = "Beeper Tone";
            MS851_145.ValueDictionary.Add("0", "High");
            MS851_145.ValueDictionary.Add("1", "Medium");
            MS851_145.ValueDictionary.Add("2", "Low");
            MS851_145.SelectedValue = "Medium";
            MS851_145.DataType = Parm_Data_Type.B;
            MS851_145.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_145.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_145.ID, MS851_145);

            // Two-state engine parameter. The default Enable is code 1 and uploads as "01".
            BasicSetting MS851_721 = new BasicSetting(721, "Select whether or not to suppress the engine’s power-up beeps.", true, System.Windows.Visibility.Visible);
            MS851_721.Attribute = "Suppress Power Up Beeps";
            MS851_721.ValueDictionary.Add("0", "Disable");
            MS851_721.ValueDictionary.Add("1", "Enable");
            MS851_721.SelectedValue = "Enable";
            MS851_721.DataType = Parm_Data_Type.F;
            MS851_721.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_721.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_721.ID, MS851_721);
            #endregion

            #region Programming Scanning Options
            // Timeout values are generated rather than listed: each key counts tenths of a second,
            // and each text shows that amount with one decimal place.
            BasicSetting MS851_136 = new BasicSetting(136, "This parameter sets the maximum time decode processing continues during a scan attempt. It is programmable in \r\n0.1 second increments from 0.5 to 9.9 seconds.", true, System.Windows.Visibility.Visible);
            MS851_136.Attribute = "Decode Session Timeout";
            // Starts at 5 because the smallest allowed timeout is half a second. Keys run from 5
            // to 99, giving 95 entries.
            for (int i = 5; i < 100; i++)
            {
                // Integer division and remainder split the tenths: i = 37 gives 37 / 10 = 3 and 37
                // % 10 = 7, so the text is "3.7"; i = 5 gives "0.5".
                MS851_136.ValueDictionary.Add(i.ToString(), string.Format("{0}.{1}", i / 10, i % 10));
            }
            // "3.0" is key 30, uploaded as hex "1E". The text must keep the trailing ".0" to match
            // the generated entry.
            MS851_136.SelectedValue = "3.0";
            MS851_136.DataType = Parm_Data_Type.B;
            MS851_136.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_136.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_136.ID, MS851_136);

            BasicSetting MS851_237 = new BasicSetting(237, "When a scan engine with an aim mode is triggered either by a trigger pull, or a START_DECODE command, this\r\nparameter sets the duration the aiming pattern is seen before a a scan attempt begins. It does not apply to the\r\naim signal or the AIM_ON command. It is programmable in 0.1 second increments from 0.0 to 9.9 seconds.\r\nNo aim pattern is visible when the value is 0.0.", true, System.Windows.Visibility.Visible);
            MS851_237.Attribute = "Aim Duration";
            // Starts at 0, giving "0.0" to "9.9" as keys 0 to 99.
            for (int i = 0; i < 100; i++)
            {
                MS851_237.ValueDictionary.Add(i.ToString(), string.Format("{0}.{1}", i / 10, i % 10));
            }
            // Key 0, uploaded as "00".
            MS851_237.SelectedValue = "0.0";
            MS851_237.DataType = Parm_Data_Type.B;
            MS851_237.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_237.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_237.ID, MS851_237);

            BasicSetting MS851_191 = new BasicSetting(191, "This parameter sets the scan angle to narrow, medium, or wide.", true, System.Windows.Visibility.Visible);
            MS851_191.Attribute = "Scan Angle";
            MS851_191.ValueDictionary.Add("0", "Narrow Angle (10°)");
            MS851_191.ValueDictionary.Add("1", "Medium Angle (35°)");
            MS851_191.ValueDictionary.Add("2", "Wide Angle (47°)");
            // Must match the value text exactly, including the degree sign and parentheses. This
            // default is code 2.
            MS851_191.SelectedValue = "Wide Angle (47°)";
            MS851_191.DataType = Parm_Data_Type.B;
            MS851_191.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_191.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_191.ID, MS851_191);

            // Trigger codes are sparse (0, 2, 4, 7, 8, 11), so only these can be chosen, and a
            // read-back reply with any other number has no entry and throws.
            BasicSetting MS851_138 = new BasicSetting(138, "•Scan (Level) - A trigger pull activates the laser and decode processing. The laser remains on and decode\r\n            processing continues until a trigger release, a valid decode, or the Laser On Timeout is reached.\r\n•Scan (Pulse) - A trigger pull activates the laser and decode processing. The laser remains on and decode processing\r\n            continues until a valid decode or the Laser On Timeout is reached.\r\n•Continuous - This trigger mode is used for triggerless operation. The laser is always on and decoding.\r\n•Blink - This trigger mode is used for triggerless operation. While blinking, the scan angle is fixed at wide.\r\n            Scanning range is reduced in this mode.\r\n•Host - A host command issues the triggering signal. The scan engine interprets an actual trigger pull as a\r\n            Level triggering option.\r\n•Enhanced Aim - The engine alternates between aiming and scanning until a decode occurs or the decode session times out.\r\n            This facilitates aiming at a targeted bar code while the scan line is not easily visible, e.g., from a distance\r\n            or for outdoor scanning through a car windshield. If you set the Aim Duration, the engine begins in aim mode for\r\n            that duration; otherwise it begins in scan mode. The engine remains in scan mode for the Scan Timeout set in \r\n            Enhanced Aim Timeouts. When that time expires it switches back to aim mode for the Aim Timeout set in Enhanced\r\n            Aim Timeouts. The engine continues to alternate between the two modes until a decode occurs or the decode session\r\n            times out. Setting the Decode Session Timeout to 9.9 seconds is recommended.", true, System.Windows.Visibility.Visible);
            MS851_138.Attribute = "Trigger Mode";
            MS851_138.ValueDictionary.Add("0", "Level");
            MS851_138.ValueDictionary.Add("2", "Pulse");
            MS851_138.ValueDictionary.Add("4", "Continuous");
            MS851_138.ValueDictionary.Add("7", "Blink");
            MS851_138.ValueDictionary.Add("8", "Host");
            MS851_138.ValueDictionary.Add("11", "Enhanced Aim");
            // Level is code 0. Choosing Enhanced Aim instead would upload code 11 as "0B".
            MS851_138.SelectedValue = "Level";
            MS851_138.DataType = Parm_Data_Type.B;
            MS851_138.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_138.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_138.ID, MS851_138);

            BasicSetting MS851_853 = new BasicSetting(853, "The Aim Timeout value must be in the range of 0.0 - 9.9.", true, System.Windows.Visibility.Visible);
            MS851_853.Attribute = "Aim Timeout";
            // Generated the same way as 237, keys 0 to 99.
            for (int i = 0; i < 100; i++)
            {
                MS851_853.ValueDictionary.Add(i.ToString(), string.Format("{0}.{1}", i / 10, i % 10));
            }
            // "2.0" is key 20, uploaded as "14".
            MS851_853.SelectedValue = "2.0";
            MS851_853.DataType = Parm_Data_Type.B;
            MS851_853.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_853.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_853.ID, MS851_853);

            BasicSetting MS851_854 = new BasicSetting(854, "The Scan Timeout value must be in the range of 0.5 - 9.9.", true, System.Windows.Visibility.Visible);
            MS851_854.Attribute = "Scan Timeout";
            // Starts at 5 like 136, so "0.0" to "0.4" are not offered.
            for (int i = 5; i < 100; i++)
            {
                MS851_854.ValueDictionary.Add(i.ToString(), string.Format("{0}.{1}", i / 10, i % 10));
            }
            // "1.0" is key 10, which is "0A" on upload.
            MS851_854.SelectedValue = "1.0";
            MS851_854.DataType = Parm_Data_Type.B;
            MS851_854.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_854.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_854.ID, MS851_854);

            BasicSetting MS851_137 = new BasicSetting(137, "In Continuous and Blink triggering modes and when Continuous Bar Code Read is enabled, this parameter\r\nsets the minimum time that must elapse before the scan engine decodes a second bar code identical to one\r\njust decoded. This reduces the risk of accidentally scanning the same symbol twice. It is programmable in 0.1\r\nsecond increments from 0.0 to 9.9 seconds.", true, System.Windows.Visibility.Visible);
            MS851_137.Attribute = "Timeout Between Decodes, Same Symbol";
            // Keys 0 to 99; zero is allowed for the same-symbol gap.
            for (int i = 0; i < 100; i++)
            {
                MS851_137.ValueDictionary.Add(i.ToString(), string.Format("{0}.{1}", i / 10, i % 10));
            }
            MS851_137.SelectedValue = "1.0";
            MS851_137.DataType = Parm_Data_Type.B;
            MS851_137.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_137.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_137.ID, MS851_137);

            BasicSetting MS851_144 = new BasicSetting(144, "In Continuous and Blink triggering modes and when Contiuous Bar Code Read is enabled, this parameter\r\nsets the minimum time that must elapse before the scan engine decodes a second bar code different from the\r\none just decoded. It is programmable in 0.1 second increments from 0.1 to 9.9 seconds.", true, System.Windows.Visibility.Visible);
            MS851_144.Attribute = "Timeout Between Decodes,  Different Symbols";
            // Starts at 1, so "0.0" is absent and the smallest value is key 1, "0.1".
            for (int i = 1; i < 100; i++)
            {
                MS851_144.ValueDictionary.Add(i.ToString(), string.Format("{0}.{1}", i / 10, i % 10));
            }
            // "0.2" is key 2, uploaded as "02".
            MS851_144.SelectedValue = "0.2";
            MS851_144.DataType = Parm_Data_Type.B;
            MS851_144.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_144.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_144.ID, MS851_144);

            // Two-state engine parameter under UserPreferences. The default Disable is code 0.
            BasicSetting MS851_649 = new BasicSetting(649, "In Level and Host triggering modes, enable this to report every bar code while the trigger is pressed.", true, System.Windows.Visibility.Visible);
            MS851_649.Attribute = "Continuous Bar Code Read";
            MS851_649.ValueDictionary.Add("0", "Disable");
            MS851_649.ValueDictionary.Add("1", "Enable");
            MS851_649.SelectedValue = "Disable";
            MS851_649.DataType = Parm_Data_Type.F;
            MS851_649.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_649.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_649.ID, MS851_649);

            BasicSetting MS851_723 = new BasicSetting(723, "Enable this to report only unique bar codes while the trigger is pressed. This option only applies when\r\nContinuous Bar Code Read is enabled.", true, System.Windows.Visibility.Visible);
            MS851_723.Attribute = "Unique Bar Code Reporting";
            MS851_723.ValueDictionary.Add("0", "Disable");
            MS851_723.ValueDictionary.Add("1", "Enable");
            MS851_723.SelectedValue = "Disable";
            MS851_723.DataType = Parm_Data_Type.F;
            MS851_723.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_723.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_723.ID, MS851_723);

            #endregion

            #region  Low Power Mode Options

            // Both states are engine codes 0 and 1. The default Low Power Mode is code 1.
            BasicSetting MS851_128 = new BasicSetting(128, "This parameter determines the power mode of the engine.\r\nIn Low Power mode, the scan engine enters into a low power consumption Sleep power state whenever possible.\r\nIn Continuous Power mode, the scan engine remains in the Awake state after each decode atempt.\r\nThe Sleep and Awake command can be used to change the power state in either Low Power mode or Continuous Power mode.", true, System.Windows.Visibility.Visible);
            MS851_128.Attribute = "Power Mode";
            MS851_128.ValueDictionary.Add("0", "Continuous Power");
            MS851_128.ValueDictionary.Add("1", "Low Power Mode");
            MS851_128.SelectedValue = "Low Power Mode";
            MS851_128.DataType = Parm_Data_Type.F;
            MS851_128.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_128.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_128.ID, MS851_128);

            // Codes here are sparse numbers between 17 and 57, each paired with a duration. The
            // code is sent unchanged, so only the listed durations can be set.
            BasicSetting MS851_146 = new BasicSetting(146, "In Low Power mode, this parameter sets the time the engine remains active before entering Low Power\r\nmode. The engine wakes upon trigger pull or when the host attempts to communicate with the engine.", true, System.Windows.Visibility.Visible);
            MS851_146.Attribute = "Time Delay to Low Power Mode";
            MS851_146.ValueDictionary.Add("17", "1 Second");
            MS851_146.ValueDictionary.Add("26", "10 Seconds");
            MS851_146.ValueDictionary.Add("33", "1 Minute");
            MS851_146.ValueDictionary.Add("37", "5 Minutes");
            MS851_146.ValueDictionary.Add("43", "15 Minutes");
            MS851_146.ValueDictionary.Add("45", "30 Minutes");
            MS851_146.ValueDictionary.Add("46", "45 Minutes");
            MS851_146.ValueDictionary.Add("49", "1 Hour");
            MS851_146.ValueDictionary.Add("51", "3 Hours");
            MS851_146.ValueDictionary.Add("54", "6 Hours");
            MS851_146.ValueDictionary.Add("57", "9 Hours");
            // "1 Second" is code 17, uploaded as hex "11".
            MS851_146.SelectedValue = "1 Second";
            MS851_146.DataType = Parm_Data_Type.B;
            MS851_146.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_146.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_146.ID, MS851_146);
            #endregion

            #region Bar Code Data Formatting
            // Engine flag under UserPreferences. The default Enable is code 1.
            BasicSetting MS851_236 = new BasicSetting(236, "Select the option to enable or disable decoding of parameter bar codes.", true, System.Windows.Visibility.Visible);
            MS851_236.Attribute = "Parameter Bar Code Scanning";
            MS851_236.ValueDictionary.Add("0", "Disable");
            MS851_236.ValueDictionary.Add("1", "Enable");
            MS851_236.SelectedValue = "Enable";
            MS851_236.DataType = Parm_Data_Type.F;
            MS851_236.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_236.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_236.ID, MS851_236);

            BasicSetting MS851_625 = new BasicSetting(625, "Enable Parameter Pass Through to transmit bar codes in the following format, in Code 128, to the host:\r\n<FNC3>L<any length data>\r\n<FNC3>B<12 characters of data>\r\nNote that the special Code 128 character <FNC3> must appear at the beginning of this data. However, if the\r\nappropriate data does not follow this as shown above, it does not transmit to the host device.", true, System.Windows.Visibility.Visible);
            MS851_625.Attribute = "User Parameter Pass Through";
            MS851_625.ValueDictionary.Add("0", "Disable");
            MS851_625.ValueDictionary.Add("1", "Enable");
            MS851_625.SelectedValue = "Disable";
            MS851_625.DataType = Parm_Data_Type.F;
            MS851_625.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_625.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_625.ID, MS851_625);

            // Engine parameter with codes 0 and 1. The default Disable uploads as "00".
            BasicSetting MS851_67 = new BasicSetting(67, "This parameter is only valid when a Linear Code Type Security Level is enabled. When this\r\nparameter is enabled, a bar code must be successfully scanned in both directions (forward and reverse)\r\nbefore being decoded.", true, System.Windows.Visibility.Visible);
            MS851_67.Attribute = "Bi-directional Redundancy";
            MS851_67.ValueDictionary.Add("0", "Disable");
            MS851_67.ValueDictionary.Add("1", "Enable");
            MS851_67.SelectedValue = "Disable";
            MS851_67.DataType = Parm_Data_Type.B;
            MS851_67.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_67.Parent = SCM_Tree_Item_Name.UserPreferences;
            tmpSettings.Add(MS851_67.ID, MS851_67);
            #endregion
            #region Bar Code Setting : UPC

            // The UPC group starts here. Each symbology switch uses 0 for Disable and 1 for
            // Enable, and its Parent places it under the UPC tree node.
            BasicSetting MS851_1 = new BasicSetting(1, "Select one of the options to enable or disable UPC-A.", true, System.Windows.Visibility.Visible);
            MS851_1.Attribute = "UPC-A";
            MS851_1.ValueDictionary.Add("0", "Disable");
            MS851_1.ValueDictionary.Add("1", "Enable");
            MS851_1.SelectedValue = "Enable";
            MS851_1.DataType = Parm_Data_Type.F;
            MS851_1.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_1.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_1.ID, MS851_1);

            BasicSetting MS851_2 = new BasicSetting(2, "Select one of the options to enable or disable UPC-E.", true, System.Windows.Visibility.Visible);
            MS851_2.Attribute = "UPC-E";
            MS851_2.ValueDictionary.Add("0", "Disable");
            MS851_2.ValueDictionary.Add("1", "Enable");
            MS851_2.SelectedValue = "Enable";
            MS851_2.DataType = Parm_Data_Type.F;
            MS851_2.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_2.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_2.ID, MS851_2);

            // The default differs from UPC-E above: this one starts at Disable, code 0.
            BasicSetting MS851_12 = new BasicSetting(12, "Select one of the options to enable or disable UPC-E.", true, System.Windows.Visibility.Visible);
            MS851_12.Attribute = "UPC-E1";
            MS851_12.ValueDictionary.Add("0", "Disable");
            MS851_12.ValueDictionary.Add("1", "Enable");
            MS851_12.SelectedValue = "Disable";
            MS851_12.DataType = Parm_Data_Type.F;
            MS851_12.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_12.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_12.ID, MS851_12);

            BasicSetting MS851_4 = new BasicSetting(4, "Select one of the options to enable or disable EAN-8/JAN-8.", true, System.Windows.Visibility.Visible);
            MS851_4.Attribute = "EAN-8/JAN-8";
            MS851_4.ValueDictionary.Add("0", "Disable");
            MS851_4.ValueDictionary.Add("1", "Enable");
            MS851_4.SelectedValue = "Enable";
            MS851_4.DataType = Parm_Data_Type.F;
            MS851_4.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_4.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_4.ID, MS851_4);

            BasicSetting MS851_3 = new BasicSetting(3, "Select one of the options to enable or disable EAN-13/JAN-13", true, System.Windows.Visibility.Visible);
            MS851_3.Attribute = "EAN-13/JAN-13";
            MS851_3.ValueDictionary.Add("0", "Disable");
            MS851_3.ValueDictionary.Add("1", "Enable");
            MS851_3.SelectedValue = "Enable";
            MS851_3.DataType = Parm_Data_Type.F;
            MS851_3.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_3.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_3.ID, MS851_3);

            BasicSetting MS851_83 = new BasicSetting(83, "Select one of the options to enable or disable Bookland EAN.", true, System.Windows.Visibility.Visible);
            MS851_83.Attribute = "Bookland EAN";
            MS851_83.ValueDictionary.Add("0", "Disable");
            MS851_83.ValueDictionary.Add("1", "Enable");
            MS851_83.SelectedValue = "Disable";
            MS851_83.DataType = Parm_Data_Type.F;
            MS851_83.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_83.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_83.ID, MS851_83);

            // Codes are inserted in display order, not numeric order (3 comes after 8), but each
            // code still stays paired with its own text. Upload uses whatever key is found for the
            // selected text.
            BasicSetting MS851_16 = new BasicSetting(16, "Supplementals are bar codes appended according to specific format conventions (e.g., UPC A+2, UPC E+2,\r\nEAN 13+2). The following options are available:\r\n•If you select Decode UPC/EAN/JAN with Supplementals, the engine only decodes UPC/EAN\r\n            symbols with supplemental characters, and ignores symbols without supplementals.\r\n•If you select Ignore UPC/EAN/JAN Supplementals, and the engine is presented with a UPC/EAN\r\n            plus supplemental symbol, the engine decodes UPC/EAN and ignores the supplemental characters.\r\n•If you select Autodiscriminate UPC/EAN/JAN Supplementals, the engine decodes UPC/EAN\r\n            symbols with supplemental characters immediately. If the symbol does not have a supplemental, the\r\n            engine must decode the bar code the number of times set before transmitting its data to\r\n            confirm that there is no supplemental.\r\n•If you select one of the following Supplemental Mode options, the engine immediately transmits EAN-13\r\n            bar codes starting with that prefix that have supplemental characters. If the symbol does not have a\r\n            supplemental, the engine must decode the bar code the number of times set before transmitting its data\r\n            to confirm that there is no supplemental. The engine transmits UPC/EAN bar codes that do not\r\n            have that prefix immediately.\r\n•Enable 378/379 Supplemental Mode.\r\n•Enable 978/979 Supplemental Mode.\r\n•Enable 977 Supplemental Mode.\r\n•Enable 414/419/434/439 Supplemental Mode.\r\n•Enable 491 Supplemental Mode.\r\n•Enable Smart Supplemental Mode - applies to EAN-13 bar codes starting with any prefix listed previously.\r\n•Supplemental User-Programmable Type 1 - applies to EAN-13 bar codes starting with a 3-digit\r\n            user-defined prefix.\r\n•Supplemental User-Programmable Type 1 and 2 - applies to EAN-13 bar codes starting with either\r\n            of two 3-digit user-defined prefixes.\r\n•Smart Supplemental Plus User-Programmable 1 - applies to EAN-13 bar codes starting with any\r\n            prefix listed previously or the user-defined prefix.\r\n•Smart Supplemental Plus User-Programmable 1 and 2 - applies to EAN-13 bar codes starting with\r\n            any prefix listed previously or one of the two user-defined prefixes.", true, System.Windows.Visibility.Visible);
            MS851_16.Attribute = "Decode UPC/EAN/JAN Supplementals";
            MS851_16.ValueDictionary.Add("0", "Ignore UPC/EAN/JAN Supplementals");
            MS851_16.ValueDictionary.Add("1", "Decode UPC/EAN/JAN With Supplementals Only");
            MS851_16.ValueDictionary.Add("2", "Autodiscriminate UPC/EAN/JAN with Supplementals");
            MS851_16.ValueDictionary.Add("4", "Enable 378/379 Supplemental Mode");
            MS851_16.ValueDictionary.Add("5", "Enable 978/979 Supplemental Mode");
            MS851_16.ValueDictionary.Add("7", "Enable 977 Supplemental Mode");
            MS851_16.ValueDictionary.Add("6", "Enable 414/419/434/439 Supplemental Mode");
            MS851_16.ValueDictionary.Add("8", "Enable 491 Supplemental Mode");
            MS851_16.ValueDictionary.Add("3", "Enable Smart Supplemental Mode");
            MS851_16.ValueDictionary.Add("9", "Supplemental User-Programmable Type 1");
            MS851_16.ValueDictionary.Add("10", "Supplemental User-Programmable Type 1 and 2");
            MS851_16.ValueDictionary.Add("11", "Smart Supplemental Plus User-Programmable 1");
            MS851_16.ValueDictionary.Add("12", "Smart Supplemental Plus User-Programmable 1 and 2");
            // Code 0.
            MS851_16.SelectedValue = "Ignore UPC/EAN/JAN Supplementals";
            MS851_16.DataType = Parm_Data_Type.B;
            MS851_16.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_16.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_16.ID, MS851_16);

            BasicSetting MS851_80 = new BasicSetting(80, "If you selected Autodiscriminate UPC/EAN with Supplementals, this option sets the number of times to \r\ndecode a symbol without supplementals before transmission.", true, System.Windows.Visibility.Visible);
            MS851_80.Attribute = "UPC/EAN Supplemental Redundancy";
            // Keys 5 to 30 carry identical text, 26 entries, so the shown number is also the code.
            for (int i = 5; i < 31; i++)
            {
                string strI = i.ToString();
                MS851_80.ValueDictionary.Add(strI, strI);
            }
            // "7" is code 7, "07" on upload.
            MS851_80.SelectedValue = "7";
            MS851_80.DataType = Parm_Data_Type.B;
            MS851_80.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_80.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_80.ID, MS851_80);

            BasicSetting MS851_672 = new BasicSetting(672, "If Transmit Code ID Character is set to AIM Code ID Character, select an output format when\r\nreporting UPC/EAN/JAN bar codes with supplementals:\r\n\r\n• Separate - Transmit UPC/EAN/JAN with supplementals with separate AIM IDs but one transmission, i.e., ]E<0 or 4><data>]E<1 or 2>[supplemental data]\r\n\r\n• Combined – Transmit UPC/EAN/JAN with supplementals with one AIM ID and one transmission, i.e., ]E3<data+supplemental data>\r\n\r\n• Separate Transmissions - Transmit UPC/EAN/JAN with supplementals with separate AIM IDs and separate \r\n            transmissions, i.e., ]E<0 or 4><data> ]E<1 or 2>[supplemental data]", true, System.Windows.Visibility.Visible);
            MS851_672.Attribute = "UPC/EAN/JAN Supplemental AIM ID Format";
            MS851_672.ValueDictionary.Add("0", "Separate");
            MS851_672.ValueDictionary.Add("1", "Combined");
            MS851_672.ValueDictionary.Add("2", "Separate Transmissions");
            // "Combined" is code 1.
            MS851_672.SelectedValue = "Combined";
            MS851_672.DataType = Parm_Data_Type.B;
            MS851_672.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_672.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_672.ID, MS851_672);

            BasicSetting MS851_40 = new BasicSetting(40, "The check digit is the last character of the symbol used to verify the integrity of the data. Select one of options\r\nto transmit the bar code data with or without the UPC-A check digit. It is always verified to guarantee the \r\nintegrity of the data.", true, System.Windows.Visibility.Visible);
            MS851_40.Attribute = "Transmit UPC-A Check Digit";
            MS851_40.ValueDictionary.Add("0", "Disable");
            MS851_40.ValueDictionary.Add("1", "Enable");
            MS851_40.SelectedValue = "Enable";
            MS851_40.DataType = Parm_Data_Type.F;
            MS851_40.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_40.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_40.ID, MS851_40);

            BasicSetting MS851_41 = new BasicSetting(41, "The check digit is the last character of the symbol used to verify the integrity of the data. Select one of options\r\nto transmit the bar code data with or without the UPC-E check digit. It is always verified to guarantee the \r\nintegrity of the data.", true, System.Windows.Visibility.Visible);
            MS851_41.Attribute = "Transmit UPC-E Check Digit";
            MS851_41.ValueDictionary.Add("0", "Disable");
            MS851_41.ValueDictionary.Add("1", "Enable");
            MS851_41.SelectedValue = "Enable";
            MS851_41.DataType = Parm_Data_Type.F;
            MS851_41.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_41.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_41.ID, MS851_41);

            BasicSetting MS851_42 = new BasicSetting(42, "The check digit is the last character of the symbol used to verify the integrity of the data. Select one of options\r\nto transmit the bar code data with or without the UPC-E1 check digit. It is always verified to guarantee \r\nthe integrity of the data.", true, System.Windows.Visibility.Visible);
            MS851_42.Attribute = "Transmit UPC-E1 Check Digit";
            MS851_42.ValueDictionary.Add("0", "Disable");
            MS851_42.ValueDictionary.Add("1", "Enable");
            MS851_42.SelectedValue = "Enable";
            MS851_42.DataType = Parm_Data_Type.F;
            MS851_42.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_42.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_42.ID, MS851_42);

            // These long display texts are also what the lookup by text matches, so the default
            // must reproduce one character for character, inner spaces included.
            BasicSetting MS851_34 = new BasicSetting(34, "Preamble characters are part of the UPC symbol, and include Country Code and System Character. There are\r\nthree options for transmitting a UPC-A preamble to the host device: transmit System Character only, transmit\r\nSystem Character and Country Code (“0” for USA), and transmit no preamble. Select the appropriate option to\r\nmatch the host system.", true, System.Windows.Visibility.Visible);
            MS851_34.Attribute = "UPC-A Preamble";
            MS851_34.ValueDictionary.Add("0", "No Preamble (<DATA>)");
            MS851_34.ValueDictionary.Add("1", "System Character (< SYSTEM CHARACTER > < DATA >)");
            MS851_34.ValueDictionary.Add("2", "System Character & Country Codes (< COUNTRY CODE> <SYSTEM CHARACTER> <DATA>)");
            MS851_34.SelectedValue = "System Character (< SYSTEM CHARACTER > < DATA >)";
            MS851_34.DataType = Parm_Data_Type.B;
            MS851_34.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_34.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_34.ID, MS851_34);

            BasicSetting MS851_35 = new BasicSetting(35, "Preamble characters are part of the UPC symbol, and include Country Code and System Character. There are\r\nthree options for transmitting a UPC-E preamble to the host device: transmit System Character only, transmit\r\nSystem Character and Country Code (“0” for USA), and transmit no preamble. Select the appropriate option to\r\nmatch the host system.", true, System.Windows.Visibility.Visible);
            MS851_35.Attribute = "UPC-E Preamble";
            MS851_35.ValueDictionary.Add("0", "No Preamble (<DATA>)");
            MS851_35.ValueDictionary.Add("1", "System Character (< SYSTEM CHARACTER > < DATA >)");
            MS851_35.ValueDictionary.Add("2", "System Character & Country Codes (< COUNTRY CODE> <SYSTEM CHARACTER> <DATA>)");
            MS851_35.SelectedValue = "System Character (< SYSTEM CHARACTER > < DATA >)";
            MS851_35.DataType = Parm_Data_Type.B;
            MS851_35.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_35.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_35.ID, MS851_35);

            BasicSetting MS851_36 = new BasicSetting(36, "Preamble characters are part of the UPC symbol, and include Country Code and System Character. There are\r\nthree options for transmitting a UPC-E1 preamble to the host device: transmit System Character only, transmit\r\nSystem Character and Country Code (“0” for USA), and transmit no preamble. Select the appropriate option to\r\nmatch the host system.", true, System.Windows.Visibility.Visible);
            MS851_36.Attribute = "UPC-E1 Preamble";
            MS851_36.ValueDictionary.Add("0", "No Preamble (<DATA>)");
            MS851_36.ValueDictionary.Add("1", "System Character (< SYSTEM CHARACTER > < DATA >)");
            MS851_36.ValueDictionary.Add("2", "System Character & Country Codes (< COUNTRY CODE> <SYSTEM CHARACTER> <DATA>)");
            MS851_36.SelectedValue = "System Character (< SYSTEM CHARACTER > < DATA >)";
            MS851_36.DataType = Parm_Data_Type.B;
            MS851_36.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_36.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_36.ID, MS851_36);

            BasicSetting MS851_37 = new BasicSetting(37, "Enable this to convert UPC-E (zero suppressed) decoded data to UPC-A format before transmission. After \r\nconversion, the data follows UPC-A format and is affected by UPC-A programming selections (e.g., Preamble, \r\nCheck Digit). When disable, UPC-E decoded data is transmitted as UPC-E data, without conversion.", true, System.Windows.Visibility.Visible);
            MS851_37.Attribute = "Convert UPC-E to UPC-A";
            MS851_37.ValueDictionary.Add("0", "Disable");
            MS851_37.ValueDictionary.Add("1", "Enable");
            MS851_37.SelectedValue = "Disable";
            MS851_37.DataType = Parm_Data_Type.F;
            MS851_37.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_37.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_37.ID, MS851_37);

            BasicSetting MS851_38 = new BasicSetting(38, "Enable this to convert UPC-E1 decoded data to UPC-A format before transmission. After conversion, the data\r\nfollows UPC-A format and is affected by UPC-A programming selections (e.g., Preamble, Check Digit).\r\nWhen disabled, UPC-E1 decoded data is transmitted as UPC-E1 data, without conversion.", true, System.Windows.Visibility.Visible);
            MS851_38.Attribute = "Convert UPC-E1 to UPC-A";
            MS851_38.ValueDictionary.Add("0", "Disable");
            MS851_38.ValueDictionary.Add("1", "Enable");
            MS851_38.SelectedValue = "Disable";
            MS851_38.DataType = Parm_Data_Type.F;
            MS851_38.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_38.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_38.ID, MS851_38);

            // Engine flag with codes 0 and 1; the default Disable is code 0.
            BasicSetting MS851_39 = new BasicSetting(39, "When enabled, this parameter adds five leading zeros to decoded EAN-8 symbols to make them compatible in\r\nformat to EAN-13 symbols. When disabled, EAN-8 symbols are transmitted as is.", true, System.Windows.Visibility.Visible);
            MS851_39.Attribute = "EAN-8/JAN-8 Extend";
            MS851_39.ValueDictionary.Add("0", "Disable");
            MS851_39.ValueDictionary.Add("1", "Enable");
            MS851_39.SelectedValue = "Disable";
            MS851_39.DataType = Parm_Data_Type.F;
            MS851_39.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_39.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_39.ID, MS851_39);

            // Two codes: 0 for ISBN-10 and 1 for ISBN-13.
            BasicSetting MS851_576 = new BasicSetting(576, "If you enabled Bookland EAN, select one of the following formats for Bookland data: \r\n• Bookland ISBN-10 - The engine reports Bookland data starting with 978 in traditional 10-digit format with the \r\n            special Bookland check digit for backward-compatibility. Data starting with 979 is not considered Bookland in \r\n            this mode.\r\n• Bookland ISBN-13 - The engine reports Bookland data (starting with either 978 or 979) as EAN-13 in \r\n            13-digit format to meet the 2007 ISBN-13 protocol.", true, System.Windows.Visibility.Visible);
            MS851_576.Attribute = "Bookland ISBN Format";
            MS851_576.ValueDictionary.Add("0", "ISBN-10");
            MS851_576.ValueDictionary.Add("1", "ISBN-13");
            MS851_576.SelectedValue = "ISBN-10";
            MS851_576.DataType = Parm_Data_Type.F;
            MS851_576.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_576.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_576.ID, MS851_576);

            BasicSetting MS851_85 = new BasicSetting(85, "The UCC Coupon Extended Code is an additional bar code adjacent to a UCC Coupon Code.\r\nSelect the option to enable or disable UCC Coupon Extended Code.", true, System.Windows.Visibility.Visible);
            MS851_85.Attribute = "UCC Coupon Extended Code";
            MS851_85.ValueDictionary.Add("0", "Disable");
            MS851_85.ValueDictionary.Add("1", "Enable");
            MS851_85.SelectedValue = "Disable";
            MS851_85.DataType = Parm_Data_Type.F;
            MS851_85.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_85.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_85.ID, MS851_85);

            BasicSetting MS851_730 = new BasicSetting(730, "Traditional coupon symbols (old coupon symbols) are composed of two bar codes: UPC/EAN and Code128. A\r\nnew coupon symbol is composed of a single Databar Expanded bar code. The new coupon format offers more\r\noptions for purchase values (up to $999.99) and supports complex discount offers such as a second purchase\r\nrequirement.\r\nAn interim coupon symbol also exists that contains both types of bar codes: UPC/EAN and Databar Expanded.\r\nThis format accommodates both retailers that do not recognize or use the additional information included in the\r\nnew coupon symbol, as well as those who can process new coupon symbols.\r\nScan a bar code below to select one of the following options for decoding coupon symbols:\r\n•Old Coupon Symbols - Scanning an old coupon symbol reports both UPC and Code 128, scanning an\r\n            interim coupon symbol reports UPC, and scanning a new coupon symbol reports nothing (no decode).\r\n•New Coupon Symbols - Scanning an old coupon symbol reports either UPC or Code 128, and scanning\r\n            an interim coupon symbol or a new coupon symbol reports Databar Expanded.\r\n•Both Coupon Formats - Scanning an old coupon symbol reports both UPC and Code 128, and scanning\r\n            an interim coupon symbol or a new coupon symbol reports Databar Expanded.", true, System.Windows.Visibility.Visible);
            MS851_730.Attribute = "Coupon Report";
            MS851_730.ValueDictionary.Add("0", "Old Coupon Symbols");
            MS851_730.ValueDictionary.Add("1", "New Coupon Symbols");
            MS851_730.ValueDictionary.Add("2", "Both Coupon Formats");
            // Default is code 1.
            MS851_730.SelectedValue = "New Coupon Symbols";
            MS851_730.DataType = Parm_Data_Type.B;
            MS851_730.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_730.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_730.ID, MS851_730);

            // Engine flag under UPC; the default Enable is code 1.
            BasicSetting MS851_617 = new BasicSetting(617, "Select one of the options to enable or disable ISSN EAN.", true, System.Windows.Visibility.Visible);
            MS851_617.Attribute = "ISSN EAN";
            MS851_617.ValueDictionary.Add("0", "Disable");
            MS851_617.ValueDictionary.Add("1", "Enable");
            MS851_617.SelectedValue = "Enable";
            MS851_617.DataType = Parm_Data_Type.F;
            MS851_617.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_617.Parent = SCM_Tree_Item_Name.UPC;
            tmpSettings.Add(MS851_617.ID, MS851_617);
            #endregion

            #region Bar Code Setting : Code 128

            // The Code 128 group starts here, under Parent Code128.
            BasicSetting MS851_8 = new BasicSetting(8, "Select one of options to enable or disable Code 128.", true, System.Windows.Visibility.Visible);
            MS851_8.Attribute = "Code 128";
            MS851_8.ValueDictionary.Add("0", "Disable");
            MS851_8.ValueDictionary.Add("1", "Enable");
            MS851_8.SelectedValue = "Enable";
            MS851_8.DataType = Parm_Data_Type.F;
            MS851_8.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_8.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_8.ID, MS851_8);

            BasicSetting MS851_209 = new BasicSetting(209, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Code 128 to any length, one or two discrete lengths, or lengths within\r\na specific range.", true, System.Windows.Visibility.Visible);
            MS851_209.Attribute = "Set Length(s) for Code 128 Parameter 1";
            // Lengths 0 to 55 use the same number for key and text, 56 entries. 209 and 210 are
            // two separate parameters, each sent in its own engine packet.
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_209.ValueDictionary.Add(strI, strI);
            }
            // Key 0, uploaded as "00".
            MS851_209.SelectedValue = "0";
            MS851_209.DataType = Parm_Data_Type.B;
            MS851_209.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_209.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_209.ID, MS851_209);

            BasicSetting MS851_210 = new BasicSetting(210, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Code 128 to any length, one or two discrete lengths, or lengths within\r\na specific range.", true, System.Windows.Visibility.Visible);
            MS851_210.Attribute = "Set Length(s) for Code 128 Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_210.ValueDictionary.Add(strI, strI);
            }
            MS851_210.SelectedValue = "0";
            MS851_210.DataType = Parm_Data_Type.B;
            MS851_210.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_210.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_210.ID, MS851_210);

            BasicSetting MS851_14 = new BasicSetting(14, "Select one of options to enable or disable GS1-128.", true, System.Windows.Visibility.Visible);
            MS851_14.Attribute = "GS1-128 (formerly UCC/EAN-128)";
            MS851_14.ValueDictionary.Add("0", "Disable");
            MS851_14.ValueDictionary.Add("1", "Enable");
            MS851_14.SelectedValue = "Enable";
            MS851_14.DataType = Parm_Data_Type.F;
            MS851_14.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_14.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_14.ID, MS851_14);

            BasicSetting MS851_84 = new BasicSetting(84, "Select one of options to enable or disable ISBT 128.", true, System.Windows.Visibility.Visible);
            MS851_84.Attribute = "ISBT 128";
            MS851_84.ValueDictionary.Add("0", "Disable");
            MS851_84.ValueDictionary.Add("1", "Enable");
            MS851_84.SelectedValue = "Enable";
            MS851_84.DataType = Parm_Data_Type.F;
            MS851_84.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_84.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_84.ID, MS851_84);

            // Three codes, 0 to 2.
            BasicSetting MS851_577 = new BasicSetting(577, "Select an option for concatenating pairs of ISBT code types:\r\n•If you select Disable ISBT Concatenation, the engine does not concatenate pairs of ISBT codes it encounters.\r\n•If you select Enable ISBT Concatenation, there must be two ISBT codes in order for the engine to\r\n            decode and perform concatenation. The engine does not decode single ISBT symbols.\r\n•If you select Autodiscriminate ISBT Concatenation, the engine decodes and concatenates pairs of\r\n            ISBT codes immediately. If only a single ISBT symbol is present, the engine must decode the symbol the\r\n            number of times before transmitting its data to confirm that there is no additional ISBT symbol.", true, System.Windows.Visibility.Visible);
            MS851_577.Attribute = "ISBT Concatenation";
            MS851_577.ValueDictionary.Add("0", "Disable");
            MS851_577.ValueDictionary.Add("1", "Enable");
            MS851_577.ValueDictionary.Add("2", "Autodiscriminate");
            MS851_577.SelectedValue = "Disable";
            MS851_577.DataType = Parm_Data_Type.B;
            MS851_577.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_577.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_577.ID, MS851_577);

            BasicSetting MS851_578 = new BasicSetting(578, "The ISBT specification includes a table that lists several types of ISBT bar codes that are commonly used in pairs. \r\nIf you set ISBT Concatenation to Enable, enable Check ISBT Table to concatenate only those pairs found in this \r\ntable. Other types of ISBT codes are not concatenated.", true, System.Windows.Visibility.Visible);
            MS851_578.Attribute = "Check ISBT Table";
            MS851_578.ValueDictionary.Add("0", "Disable");
            MS851_578.ValueDictionary.Add("1", "Enable");
            MS851_578.SelectedValue = "Enable";
            MS851_578.DataType = Parm_Data_Type.F;
            MS851_578.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_578.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_578.ID, MS851_578);

            BasicSetting MS851_223 = new BasicSetting(223, "If you set ISBT Concatenation to Autodiscriminate, use this parameter to set the \r\nnumber of times the engine must decode an ISBT symbol before determining that there is no additional symbol.", true, System.Windows.Visibility.Visible);
            MS851_223.Attribute = "ISBT Concatenation Redundancy(Autodiscriminate only)";
            // Keys 2 to 20 with identical text.
            for (int i = 2; i < 21; i++)
            {
                string strI = i.ToString();
                MS851_223.ValueDictionary.Add(strI, strI);
            }
            // "10" is code 10, "0A" on upload.
            MS851_223.SelectedValue = "10";
            MS851_223.DataType = Parm_Data_Type.B;
            MS851_223.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_223.Parent = SCM_Tree_Item_Name.Code128;
            tmpSettings.Add(MS851_223.ID, MS851_223);
            #endregion

            #region Bar Code Setting : Code 39

            // ID 0 is a valid parameter key and the lowest ID in the catalogue.
            BasicSetting MS851_0 = new BasicSetting(0, "Select one of the options to enable or disable Code 39.", true, System.Windows.Visibility.Visible);
            MS851_0.Attribute = "Code 39";
            MS851_0.ValueDictionary.Add("0", "Disable");
            MS851_0.ValueDictionary.Add("1", "Enable");
            MS851_0.SelectedValue = "Enable";
            MS851_0.DataType = Parm_Data_Type.F;
            MS851_0.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_0.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_0.ID, MS851_0);

            BasicSetting MS851_13 = new BasicSetting(13, "Trioptic Code 39 is a variant of Code 39 used in the marking of computer tape cartridges. Trioptic Code 39 symbols \r\nalways contain six characters. Select one of the options to enable or disable Trioptic Code 39.\r\n\r\nNOTE: Trioptic Code 39 and Code 39 Full ASCII cannot be enabled simultaneously. If an error beep sounds when\r\nenabling Trioptic Code 39, disable Code 39 Full ASCII and try again.", true, System.Windows.Visibility.Visible);
            MS851_13.Attribute = "Trioptic Code 39";
            MS851_13.ValueDictionary.Add("0", "Disable");
            MS851_13.ValueDictionary.Add("1", "Enable");
            MS851_13.SelectedValue = "Disable";
            MS851_13.DataType = Parm_Data_Type.F;
            MS851_13.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_13.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_13.ID, MS851_13);

            BasicSetting MS851_86 = new BasicSetting(86, "Code 32 is a variant of Code 39 used by the Italian pharmaceutical industry. Select one of the options to \r\nenable or disable converting Code 39 to Code 32.\r\n\r\nNOTE: Code 39 must be enabled for this parameter to function.", true, System.Windows.Visibility.Visible);
            MS851_86.Attribute = "Convert Code 39 to Code 32";
            MS851_86.ValueDictionary.Add("0", "Disable");
            MS851_86.ValueDictionary.Add("1", "Enable");
            MS851_86.SelectedValue = "Disable";
            MS851_86.DataType = Parm_Data_Type.F;
            MS851_86.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_86.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_86.ID, MS851_86);

            BasicSetting MS851_231 = new BasicSetting(231, "Enable this parameter to add the prefix character “A” to all Code 32 bar codes. Convert Code 39 to Code 32\r\n(Italian Pharma Code) must be enabled for this parameter to function.", true, System.Windows.Visibility.Visible);
            MS851_231.Attribute = "Code 32 Prefix";
            MS851_231.ValueDictionary.Add("0", "Disable");
            MS851_231.ValueDictionary.Add("1", "Enable");
            MS851_231.SelectedValue = "Disable";
            MS851_231.DataType = Parm_Data_Type.F;
            MS851_231.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_231.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_231.ID, MS851_231);

            BasicSetting MS851_18 = new BasicSetting(18, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Code 39 to any length, one or two discrete lengths, or lengths within\r\na specific range.", true, System.Windows.Visibility.Visible);
            MS851_18.Attribute = "Set Length(s) for Code 39 Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_18.ValueDictionary.Add(strI, strI);
            }
            // Code 2.
            MS851_18.SelectedValue = "2";
            MS851_18.DataType = Parm_Data_Type.B;
            MS851_18.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_18.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_18.ID, MS851_18);

            BasicSetting MS851_19 = new BasicSetting(19, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Code 39 to any length, one or two discrete lengths, or lengths within\r\na specific range.", true, System.Windows.Visibility.Visible);
            MS851_19.Attribute = "Set Length(s) for Code 39 Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_19.ValueDictionary.Add(strI, strI);
            }
            // "55" is code 55, the top of the table, uploaded as "37".
            MS851_19.SelectedValue = "55";
            MS851_19.DataType = Parm_Data_Type.B;
            MS851_19.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_19.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_19.ID, MS851_19);

            BasicSetting MS851_48 = new BasicSetting(48, "When this feature is enabled, the scan engine checks the integrity of all Code 39 symbols to verify that the data\r\ncomplies with specified check digit algorithm. Only those Code 39 symbols which include a modulo 43 check\r\ndigit are decoded. Only enable this feature if your Code 39 symbols contain a module 43 check digit.", true, System.Windows.Visibility.Visible);
            MS851_48.Attribute = "Code 39 Check Digit Verification";
            MS851_48.ValueDictionary.Add("0", "Disable");
            MS851_48.ValueDictionary.Add("1", "Enable");
            MS851_48.SelectedValue = "Disable";
            MS851_48.DataType = Parm_Data_Type.F;
            MS851_48.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_48.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_48.ID, MS851_48);

            BasicSetting MS851_43 = new BasicSetting(43, "Select one of options to transmit Code 39 data with or without the check digit.\r\n\r\nNOTE: Code 39 Check Digit Verification must be enabled for this parameter to function.", true, System.Windows.Visibility.Visible);
            MS851_43.Attribute = "Transmit Code 39 Check Digit";
            MS851_43.ValueDictionary.Add("0", "Disable");
            MS851_43.ValueDictionary.Add("1", "Enable");
            MS851_43.SelectedValue = "Disable";
            MS851_43.DataType = Parm_Data_Type.F;
            MS851_43.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_43.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_43.ID, MS851_43);

            BasicSetting MS851_17 = new BasicSetting(17, "Code 39 Full ASCII is a variant of Code 39 which pairs characters to encode the full ASCII character set. Select one \r\nof options to enable or disable Code 39 Full ASCII.\r\n\r\nNOTE: Trioptic Code 39 and Code 39 Full ASCII cannot be enabled simultaneously. If you get an error beep when\r\nenabling Code 39 Full ASCII, disable Trioptic Code 39 and try again.", true, System.Windows.Visibility.Visible);
            MS851_17.Attribute = "Code 39 Full ASCII Conversion";
            MS851_17.ValueDictionary.Add("0", "Disable");
            MS851_17.ValueDictionary.Add("1", "Enable");
            MS851_17.SelectedValue = "Disable";
            MS851_17.DataType = Parm_Data_Type.F;
            MS851_17.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_17.Parent = SCM_Tree_Item_Name.Code39;
            tmpSettings.Add(MS851_17.ID, MS851_17);

            #endregion

            #region Bar Code Setting : Code 93

            // The Code 93 group starts here; the default Disable means code 0 is sent until it is
            // changed.
            BasicSetting MS851_9 = new BasicSetting(9, "Select one of options to enable or disable Code 93.", true, System.Windows.Visibility.Visible);
            MS851_9.Attribute = "Code 93";
            MS851_9.ValueDictionary.Add("0", "Disable");
            MS851_9.ValueDictionary.Add("1", "Enable");
            MS851_9.SelectedValue = "Disable";
            MS851_9.DataType = Parm_Data_Type.F;
            MS851_9.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_9.Parent = SCM_Tree_Item_Name.Code93;
            tmpSettings.Add(MS851_9.ID, MS851_9);

            // This length pair (26 and 27) uses the same 0 to 55 table as Code 128, with defaults
            // 4 and 55.
            BasicSetting MS851_26 = new BasicSetting(26, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for Code 93 may be set for any length, one or two discrete lengths, or\r\nlengths within a specific range.", true, System.Windows.Visibility.Visible);
            MS851_26.Attribute = "Set Length(s) for Code 93 Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_26.ValueDictionary.Add(strI, strI);
            }
            MS851_26.SelectedValue = "4";
            MS851_26.DataType = Parm_Data_Type.B;
            MS851_26.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_26.Parent = SCM_Tree_Item_Name.Code93;
            tmpSettings.Add(MS851_26.ID, MS851_26);

            BasicSetting MS851_27 = new BasicSetting(27, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for Code 93 may be set for any length, one or two discrete lengths, or\r\nlengths within a specific range.", true, System.Windows.Visibility.Visible);
            MS851_27.Attribute = "Set Length(s) for Code 93 Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_27.ValueDictionary.Add(strI, strI);
            }
            MS851_27.SelectedValue = "55";
            MS851_27.DataType = Parm_Data_Type.B;
            MS851_27.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_27.Parent = SCM_Tree_Item_Name.Code93;
            tmpSettings.Add(MS851_27.ID, MS851_27);
            #endregion

            #region Bar Code Setting : Code 11

            // The Code 11 group starts here; the default Disable is code 0.
            BasicSetting MS851_10 = new BasicSetting(10, "Select one of the options to enable or disable Code 11.", true, System.Windows.Visibility.Visible);
            MS851_10.Attribute = "Code 11";
            MS851_10.ValueDictionary.Add("0", "Disable");
            MS851_10.ValueDictionary.Add("1", "Enable");
            MS851_10.SelectedValue = "Disable";
            MS851_10.DataType = Parm_Data_Type.F;
            MS851_10.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_10.Parent = SCM_Tree_Item_Name.Code11;
            tmpSettings.Add(MS851_10.ID, MS851_10);

            BasicSetting MS851_28 = new BasicSetting(28, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Code 11 to any length, one or two discrete lengths, or lengths within\r\na specific range.", true, System.Windows.Visibility.Visible);
            MS851_28.Attribute = "Set Length(s) for Code 11 Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_28.ValueDictionary.Add(strI, strI);
            }
            MS851_28.SelectedValue = "4";
            MS851_28.DataType = Parm_Data_Type.B;
            MS851_28.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_28.Parent = SCM_Tree_Item_Name.Code11;
            tmpSettings.Add(MS851_28.ID, MS851_28);

            BasicSetting MS851_29 = new BasicSetting(29, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Code 11 to any length, one or two discrete lengths, or lengths within\r\na specific range.", true, System.Windows.Visibility.Visible);
            MS851_29.Attribute = "Set Length(s) for Code 11 Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_29.ValueDictionary.Add(strI, strI);
            }
            MS851_29.SelectedValue = "55";
            MS851_29.DataType = Parm_Data_Type.B;
            MS851_29.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_29.Parent = SCM_Tree_Item_Name.Code11;
            tmpSettings.Add(MS851_29.ID, MS851_29);

            // Three codes: 0 disables the check, 1 and 2 select one or two check digits.
            BasicSetting MS851_52 = new BasicSetting(52, "This feature allows the scan engine to check the integrity of all Code 11 symbols to verify that the data\r\ncomplies with the specified check digit algorithm. This selects the check digit mechanism for the decoded Code\r\n11 bar code. The options are to check for one check digit, check for two check digits, or disable the feature.", true, System.Windows.Visibility.Visible);
            MS851_52.Attribute = "Code 11 Check Digit Verification";
            MS851_52.ValueDictionary.Add("0", "Disable");
            MS851_52.ValueDictionary.Add("1", "One Check Digit");
            MS851_52.ValueDictionary.Add("2", "Two Check Digits");
            MS851_52.SelectedValue = "Disable";
            MS851_52.DataType = Parm_Data_Type.B;
            MS851_52.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_52.Parent = SCM_Tree_Item_Name.Code11;
            tmpSettings.Add(MS851_52.ID, MS851_52);

            BasicSetting MS851_47 = new BasicSetting(47, "Select one of options to select whether or not to transmit the Code 11 check digit(s).\r\n\r\nNOTE: Code 11 Check Digit Verification must be enabled for this parameter to function.", true, System.Windows.Visibility.Visible);
            MS851_47.Attribute = "Transmit Code 11 Check Digits";
            MS851_47.ValueDictionary.Add("0", "Disable");
            MS851_47.ValueDictionary.Add("1", "Enable");
            MS851_47.SelectedValue = "Disable";
            MS851_47.DataType = Parm_Data_Type.F;
            MS851_47.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_47.Parent = SCM_Tree_Item_Name.Code11;
            tmpSettings.Add(MS851_47.ID, MS851_47);
            #endregion

            #region Bar Code Setting : Interleaved 2 of 5

            // The Interleaved 2 of 5 group starts here; the default Enable is code 1.
            BasicSetting MS851_6 = new BasicSetting(6, "Select one of options to enable or disable Interleaved 2 of 5.", true, System.Windows.Visibility.Visible);
            MS851_6.Attribute = "Interleaved 2 of 5";
            MS851_6.ValueDictionary.Add("0", "Disable");
            MS851_6.ValueDictionary.Add("1", "Enable");
            MS851_6.SelectedValue = "Enable";
            MS851_6.DataType = Parm_Data_Type.F;
            MS851_6.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_6.Parent = SCM_Tree_Item_Name.Interleaved2of5;
            tmpSettings.Add(MS851_6.ID, MS851_6);

            BasicSetting MS851_22 = new BasicSetting(22, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for I 2 of 5 may be set for any length, one or two discrete lengths, or lengths\r\nwithin a specific range.", true, System.Windows.Visibility.Visible);
            MS851_22.Attribute = "Set Length(s) for I 2 of 5 Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_22.ValueDictionary.Add(strI, strI);
            }
            // "14" uploads as "0E".
            MS851_22.SelectedValue = "14";
            MS851_22.DataType = Parm_Data_Type.B;
            MS851_22.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_22.Parent = SCM_Tree_Item_Name.Interleaved2of5;
            tmpSettings.Add(MS851_22.ID, MS851_22);

            BasicSetting MS851_23 = new BasicSetting(23, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for I 2 of 5 may be set for any length, one or two discrete lengths, or lengths\r\nwithin a specific range.", true, System.Windows.Visibility.Visible);
            MS851_23.Attribute = "Set Length(s) for I 2 of 5 Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_23.ValueDictionary.Add(strI, strI);
            }
            MS851_23.SelectedValue = "0";
            MS851_23.DataType = Parm_Data_Type.B;
            MS851_23.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_23.Parent = SCM_Tree_Item_Name.Interleaved2of5;
            tmpSettings.Add(MS851_23.ID, MS851_23);

            BasicSetting MS851_49 = new BasicSetting(49, "When enabled, this parameter checks the integrity of an I 2 of 5 symbol to ensure it complies with a specified\r\nalgorithm, either USS (Uniform Symbology Specification), or OPCC (Optical Product Code Council).", true, System.Windows.Visibility.Visible);
            MS851_49.Attribute = "I 2 of 5 Check Digit Verificationn";
            MS851_49.ValueDictionary.Add("0", "Disable");
            MS851_49.ValueDictionary.Add("1", "USS Check Digit");
            MS851_49.ValueDictionary.Add("2", "OPCC Check Digit");
            MS851_49.SelectedValue = "Disable";
            MS851_49.DataType = Parm_Data_Type.B;
            MS851_49.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_49.Parent = SCM_Tree_Item_Name.Interleaved2of5;
            tmpSettings.Add(MS851_49.ID, MS851_49);

            BasicSetting MS851_44 = new BasicSetting(44, "Select one of options to transmit I 2 of 5 data with or without the check digit. ", true, System.Windows.Visibility.Visible);
            MS851_44.Attribute = "Transmit I 2 of 5 Check Digit";
            MS851_44.ValueDictionary.Add("0", "Disable");
            MS851_44.ValueDictionary.Add("1", "Enable");
            MS851_44.SelectedValue = "Disable";
            MS851_44.DataType = Parm_Data_Type.F;
            MS851_44.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_44.Parent = SCM_Tree_Item_Name.Interleaved2of5;
            tmpSettings.Add(MS851_44.ID, MS851_44);

            BasicSetting MS851_82 = new BasicSetting(82, "Enable this parameter to convert 14-character I 2 of 5 codes to EAN-13, and transmit to the host as EAN-13.\r\nTo accomplish this, the I 2 of 5 code must be enabled, and the code must have a leading zero and a valid\r\nEAN-13 check digit.", true, System.Windows.Visibility.Visible);
            MS851_82.Attribute = "Convert I 2 of 5 to EAN-13";
            MS851_82.ValueDictionary.Add("0", "Disable");
            MS851_82.ValueDictionary.Add("1", "Enable");
            MS851_82.SelectedValue = "Disable";
            MS851_82.DataType = Parm_Data_Type.F;
            MS851_82.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_82.Parent = SCM_Tree_Item_Name.Interleaved2of5;
            tmpSettings.Add(MS851_82.ID, MS851_82);
            #endregion

            #region Bar Code Setting : Discrete 2 of 5

            // The Discrete 2 of 5 group starts here; the default Disable is code 0.
            BasicSetting MS851_5 = new BasicSetting(5, "Select one of options to enable or disable Discrete 2 of 5.", true, System.Windows.Visibility.Visible);
            MS851_5.Attribute = "Discrete 2 of 5";
            MS851_5.ValueDictionary.Add("0", "Disable");
            MS851_5.ValueDictionary.Add("1", "Enable");
            MS851_5.SelectedValue = "Disable";
            MS851_5.DataType = Parm_Data_Type.F;
            MS851_5.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_5.Parent = SCM_Tree_Item_Name.Discrete2of5;
            tmpSettings.Add(MS851_5.ID, MS851_5);

            BasicSetting MS851_20 = new BasicSetting(20, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for D 2 of 5 may be set for any length, one or two discrete lengths, or\r\nlengths within a specific range.", true, System.Windows.Visibility.Visible);
            MS851_20.Attribute = "Set Length(s) for D 2 of 5 Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_20.ValueDictionary.Add(strI, strI);
            }
            // "12" uploads as "0C".
            MS851_20.SelectedValue = "12";
            MS851_20.DataType = Parm_Data_Type.B;
            MS851_20.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_20.Parent = SCM_Tree_Item_Name.Discrete2of5;
            tmpSettings.Add(MS851_20.ID, MS851_20);

            BasicSetting MS851_21 = new BasicSetting(21, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for D 2 of 5 may be set for any length, one or two discrete lengths, or\r\nlengths within a specific range.", true, System.Windows.Visibility.Visible);
            MS851_21.Attribute = "Set Length(s) for D 2 of 5 Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_21.ValueDictionary.Add(strI, strI);
            }
            MS851_21.SelectedValue = "0";
            MS851_21.DataType = Parm_Data_Type.B;
            MS851_21.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_21.Parent = SCM_Tree_Item_Name.Discrete2of5;
            tmpSettings.Add(MS851_21.ID, MS851_21);
            #endregion

            #region Bar Code Setting : Chinese 2 of 5

            // The only Chinese 2 of 5 setting; being Visible, it turns the Chinese tree node on in
            // InitTreeViewSettings.
            BasicSetting MS851_408 = new BasicSetting(408, "Select one of options to enable or disable Chinese 2 of 5.", true, System.Windows.Visibility.Visible);
            MS851_408.Attribute = "Chinese 2 of 5";
            MS851_408.ValueDictionary.Add("0", "Disable");
            MS851_408.ValueDictionary.Add("1", "Enable");
            MS851_408.SelectedValue = "Disable";
            MS851_408.DataType = Parm_Data_Type.F;
            MS851_408.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_408.Parent = SCM_Tree_Item_Name.Chinese;
            tmpSettings.Add(MS851_408.ID, MS851_408);
            #endregion

            #region Bar Code Setting : Matrix 2 of 5

            // The Matrix 2 of 5 group: this and the next four settings share Parent Matrix.
            BasicSetting MS851_618 = new BasicSetting(618, "Select one of options to enable or disable Matrix 2 of 5.", true, System.Windows.Visibility.Visible);
            MS851_618.Attribute = "Matrix 2 of 5";
            MS851_618.ValueDictionary.Add("0", "Disable");
            MS851_618.ValueDictionary.Add("1", "Enable");
            MS851_618.SelectedValue = "Disable";
            MS851_618.DataType = Parm_Data_Type.F;
            MS851_618.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_618.Parent = SCM_Tree_Item_Name.Matrix;
            tmpSettings.Add(MS851_618.ID, MS851_618);

            BasicSetting MS851_619 = new BasicSetting(619, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Matrix 2 of 5 to any length, one or two discrete lengths, or lengths\r\nwithin a specific range.", true, System.Windows.Visibility.Visible);
            MS851_619.Attribute = "Set Length(s) for Matrix 2 of 5 Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_619.ValueDictionary.Add(strI, strI);
            }
            // "14" uploads as "0E".
            MS851_619.SelectedValue = "14";
            MS851_619.DataType = Parm_Data_Type.B;
            MS851_619.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_619.Parent = SCM_Tree_Item_Name.Matrix;
            tmpSettings.Add(MS851_619.ID, MS851_619);

            BasicSetting MS851_620 = new BasicSetting(620, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Set lengths for Matrix 2 of 5 to any length, one or two discrete lengths, or lengths\r\nwithin a specific range.", true, System.Windows.Visibility.Visible);
            MS851_620.Attribute = "Set Length(s) for Matrix 2 of 5 Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_620.ValueDictionary.Add(strI, strI);
            }
            MS851_620.SelectedValue = "0";
            MS851_620.DataType = Parm_Data_Type.B;
            MS851_620.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_620.Parent = SCM_Tree_Item_Name.Matrix;
            tmpSettings.Add(MS851_620.ID, MS851_620);

            BasicSetting MS851_622 = new BasicSetting(622, "The check digit is the last character of the symbol used to verify the integrity of the data.\r\nSelect one of options to determine whether to include the Matrix 2 of 5 check digit with the bar code data.", true, System.Windows.Visibility.Visible);
            MS851_622.Attribute = "Matrix 2 of 5 Check Digit";
            MS851_622.ValueDictionary.Add("0", "Disable");
            MS851_622.ValueDictionary.Add("1", "Enable");
            MS851_622.SelectedValue = "Disable";
            MS851_622.DataType = Parm_Data_Type.F;
            MS851_622.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_622.Parent = SCM_Tree_Item_Name.Matrix;
            tmpSettings.Add(MS851_622.ID, MS851_622);

            BasicSetting MS851_623 = new BasicSetting(623, "Select one of options to transmit Matrix 2 of 5 data with or without the check digit.", true, System.Windows.Visibility.Visible);
            MS851_623.Attribute = "Transmit Matrix 2 of 5 Check Digit";
            MS851_623.ValueDictionary.Add("0", "Disable");
            MS851_623.ValueDictionary.Add("1", "Enable");
            MS851_623.SelectedValue = "Disable";
            MS851_623.DataType = Parm_Data_Type.F;
            MS851_623.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_623.Parent = SCM_Tree_Item_Name.Matrix;
            tmpSettings.Add(MS851_623.ID, MS851_623);

            #endregion

            #region Bar Code Setting : Korean 3 of 5

            // The only Korean 3 of 5 setting; it alone turns on the Korean tree node.
            BasicSetting MS851_581 = new BasicSetting(581, "Select one of options to enable or disable Korean 3 of 5.", true, System.Windows.Visibility.Visible);
            MS851_581.Attribute = "Korean 3 of 5";
            MS851_581.ValueDictionary.Add("0", "Disable");
            MS851_581.ValueDictionary.Add("1", "Enable");
            MS851_581.SelectedValue = "Disable";
            MS851_581.DataType = Parm_Data_Type.F;
            MS851_581.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_581.Parent = SCM_Tree_Item_Name.Korean;
            tmpSettings.Add(MS851_581.ID, MS851_581);
            #endregion

            #region Bar Code Setting : Codabar

            // The Codabar group starts here; the default Disable is code 0.
            BasicSetting MS851_7 = new BasicSetting(7, "Select one of options to enable or disable Codabar.", true, System.Windows.Visibility.Visible);
            MS851_7.Attribute = "Codabar";
            MS851_7.ValueDictionary.Add("0", "Disable");
            MS851_7.ValueDictionary.Add("1", "Enable");
            MS851_7.SelectedValue = "Disable";
            MS851_7.DataType = Parm_Data_Type.F;
            MS851_7.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_7.Parent = SCM_Tree_Item_Name.Codabar;
            tmpSettings.Add(MS851_7.ID, MS851_7);

            BasicSetting MS851_24 = new BasicSetting(24, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for Codabar may be set for any length, one or two discrete lengths, or\r\nlengths within a specific range.", true, System.Windows.Visibility.Visible);
            MS851_24.Attribute = "Set Length(s) for Codabar Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_24.ValueDictionary.Add(strI, strI);
            }
            // "5" uploads as "05".
            MS851_24.SelectedValue = "5";
            MS851_24.DataType = Parm_Data_Type.B;
            MS851_24.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_24.Parent = SCM_Tree_Item_Name.Codabar;
            tmpSettings.Add(MS851_24.ID, MS851_24);

            BasicSetting MS851_25 = new BasicSetting(25, "The length of a code refers to the number of characters (i.e., human readable characters), including check\r\ndigit(s) the code contains. Lengths for Codabar may be set for any length, one or two discrete lengths, or\r\nlengths within a specific range.", true, System.Windows.Visibility.Visible);
            MS851_25.Attribute = "Set Length(s) for Codabar Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_25.ValueDictionary.Add(strI, strI);
            }
            MS851_25.SelectedValue = "55";
            MS851_25.DataType = Parm_Data_Type.B;
            MS851_25.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_25.Parent = SCM_Tree_Item_Name.Codabar;
            tmpSettings.Add(MS851_25.ID, MS851_25);

            BasicSetting MS851_54 = new BasicSetting(54, "When enabled, this parameter strips the start and stop characters and inserts a space after the first, fifth, and\r\ntenth characters of a 14-character Codabar symbol.\r\n\r\nNOTE: Symbol length does not include start and stop characters.", true, System.Windows.Visibility.Visible);
            MS851_54.Attribute = "CLSI Editing";
            MS851_54.ValueDictionary.Add("0", "Disable");
            MS851_54.ValueDictionary.Add("1", "Enable");
            MS851_54.SelectedValue = "Disable";
            MS851_54.DataType = Parm_Data_Type.F;
            MS851_54.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_54.Parent = SCM_Tree_Item_Name.Codabar;
            tmpSettings.Add(MS851_54.ID, MS851_54);

            BasicSetting MS851_55 = new BasicSetting(55, "When enabled, this parameter strips the start and stop characters from decoded Codabar symbol.", true, System.Windows.Visibility.Visible);
            MS851_55.Attribute = "NOTIS Editing";
            MS851_55.ValueDictionary.Add("0", "Disable");
            MS851_55.ValueDictionary.Add("1", "Enable");
            MS851_55.SelectedValue = "Disable";
            MS851_55.DataType = Parm_Data_Type.F;
            MS851_55.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_55.Parent = SCM_Tree_Item_Name.Codabar;
            tmpSettings.Add(MS851_55.ID, MS851_55);

            BasicSetting MS851_855 = new BasicSetting(855, "Select one of options to detect upper case or lower case Codabar start/stop characters.", true, System.Windows.Visibility.Visible);
            MS851_855.Attribute = "Codabar Upper or Lower Case Start/Stop Characters Detection";
            MS851_855.ValueDictionary.Add("0", "Upper Case");
            MS851_855.ValueDictionary.Add("1", "Lower Case");
            // "Lower Case" is code 1.
            MS851_855.SelectedValue = "Lower Case";
            MS851_855.DataType = Parm_Data_Type.B;
            MS851_855.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_855.Parent = SCM_Tree_Item_Name.Codabar;
            tmpSettings.Add(MS851_855.ID, MS851_855);
            #endregion

            #region Bar Code Setting : MSI

            // The MSI group starts here; the default Disable is code 0.
            BasicSetting MS851_11 = new BasicSetting(11, "Select one of options to enable or disable MSI.", true, System.Windows.Visibility.Visible);
            MS851_11.Attribute = "MSI";
            MS851_11.ValueDictionary.Add("0", "Disable");
            MS851_11.ValueDictionary.Add("1", "Enable");
            MS851_11.SelectedValue = "Disable";
            MS851_11.DataType = Parm_Data_Type.F;
            MS851_11.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_11.Parent = SCM_Tree_Item_Name.MSI;
            tmpSettings.Add(MS851_11.ID, MS851_11);

            BasicSetting MS851_30 = new BasicSetting(30, "The length of a code refers to the number of characters (i.e., human readable characters) the code contains,\r\nand includes check digits. Lengths for MSI can be set for any length, one or two discrete lengths, or lengths\r\nwithin a specific range.", true, System.Windows.Visibility.Visible);
            MS851_30.Attribute = "Set Length(s) for MSI Parameter 1";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_30.ValueDictionary.Add(strI, strI);
            }
            // "6" uploads as "06".
            MS851_30.SelectedValue = "6";
            MS851_30.DataType = Parm_Data_Type.B;
            MS851_30.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_30.Parent = SCM_Tree_Item_Name.MSI;
            tmpSettings.Add(MS851_30.ID, MS851_30);

            BasicSetting MS851_31 = new BasicSetting(31, "The length of a code refers to the number of characters (i.e., human readable characters) the code contains,\r\nand includes check digits. Lengths for MSI can be set for any length, one or two discrete lengths, or lengths\r\nwithin a specific range.", true, System.Windows.Visibility.Visible);
            MS851_31.Attribute = "Set Length(s) for MSI Parameter 2";
            for (int i = 0; i < 56; i++)
            {
                string strI = i.ToString();
                MS851_31.ValueDictionary.Add(strI, strI);
            }
            MS851_31.SelectedValue = "55";
            MS851_31.DataType = Parm_Data_Type.B;
            MS851_31.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_31.Parent = SCM_Tree_Item_Name.MSI;
            tmpSettings.Add(MS851_31.ID, MS851_31);

            BasicSetting MS851_50 = new BasicSetting(50, "These check digits at the end of the bar code verify the integrity of the data. At least one check digit is always\r\nrequired. Check digits are not automatically transmitted with the data. If two check digits are selected, also\r\nselect an MSI Check Digit Algorithm.", true, System.Windows.Visibility.Visible);
            MS851_50.Attribute = "MSI Check Digits";
            MS851_50.ValueDictionary.Add("0", "One");
            MS851_50.ValueDictionary.Add("1", "Two");
            // "One" is code 0.
            MS851_50.SelectedValue = "One";
            MS851_50.DataType = Parm_Data_Type.F;
            MS851_50.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_50.Parent = SCM_Tree_Item_Name.MSI;
            tmpSettings.Add(MS851_50.ID, MS851_50);

            BasicSetting MS851_46 = new BasicSetting(46, "Select one of options to transmit MSI data with or without the check digit.", true, System.Windows.Visibility.Visible);
            MS851_46.Attribute = "Transmit MSI Check Digit(s)";
            MS851_46.ValueDictionary.Add("0", "Disable");
            MS851_46.ValueDictionary.Add("1", "Enable");
            MS851_46.SelectedValue = "Disable";
            MS851_46.DataType = Parm_Data_Type.F;
            MS851_46.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_46.Parent = SCM_Tree_Item_Name.MSI;
            tmpSettings.Add(MS851_46.ID, MS851_46);

            BasicSetting MS851_51 = new BasicSetting(51, "Two algorithms are available for verifying the second MSI check digit. Select one of options to select \r\nthe algorithm used to encode the check digit.", true, System.Windows.Visibility.Visible);
            MS851_51.Attribute = "MSI Check Digit Algorithm";
            MS851_51.ValueDictionary.Add("0", "MOD 11/MOD 10");
            MS851_51.ValueDictionary.Add("1", "MOD 10/MOD 10");
            // "MOD 10/MOD 10" is code 1.
            MS851_51.SelectedValue = "MOD 10/MOD 10";
            MS851_51.DataType = Parm_Data_Type.F;
            MS851_51.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_51.Parent = SCM_Tree_Item_Name.MSI;
            tmpSettings.Add(MS851_51.ID, MS851_51);

            #endregion

            #region Bar Code Setting : GS1

            // The GS1 group starts here. DataBar switches 338, 339 and 340 use codes 0 and 1.
            BasicSetting MS851_338 = new BasicSetting(338, "Select the option to enable or disable the following code types:\r\n• GS1 DataBar Omnidirectional\r\n• GS1 DataBar Truncated\r\n• GS1 DataBar Stacked\r\n• GS1 DataBar Stacked Omnidirectional", true, System.Windows.Visibility.Visible);
            MS851_338.Attribute = "GS1 DataBar";
            MS851_338.ValueDictionary.Add("0", "Disable");
            MS851_338.ValueDictionary.Add("1", "Enable");
            MS851_338.SelectedValue = "Enable";
            MS851_338.DataType = Parm_Data_Type.F;
            MS851_338.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_338.Parent = SCM_Tree_Item_Name.GS1;
            tmpSettings.Add(MS851_338.ID, MS851_338);

            BasicSetting MS851_339 = new BasicSetting(339, "Select the option to enable or disable  GS1 DataBar Limited.", true, System.Windows.Visibility.Visible);
            MS851_339.Attribute = "GS1 DataBar Limited";
            MS851_339.ValueDictionary.Add("0", "Disable");
            MS851_339.ValueDictionary.Add("1", "Enable");
            MS851_339.SelectedValue = "Enable";
            MS851_339.DataType = Parm_Data_Type.F;
            MS851_339.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_339.Parent = SCM_Tree_Item_Name.GS1;
            tmpSettings.Add(MS851_339.ID, MS851_339);

            BasicSetting MS851_728 = new BasicSetting(728, "The engine offers four levels of decode security for GS1 DataBar Limited bar codes. There is an inverse relationship\r\nbetween security and engine aggressiveness. Increasing the level of security may result in reduced aggressiveness in scanning,\r\nso only choose the level of security necessary.\r\n•Level 1 – No clear margin required. This complies with the original GS1 standard, yet might result in erroneous\r\n           decoding of the DataBar Limited bar code when scanning some UPC symbols that start with the digits “9” and “7”.\r\n•Level 2 – Automatic risk detection. This level of security may result in erroneous decoding of DataBar Limited\r\n           bar codes when scanning some UPC symbols. If a misdecode is detected, the engine operates in Level 3 or Level 1.\r\n•Level 3 – Security level reflects newly proposed GS1 standard that requires a 5X trailing clear margin.\r\n•Level 4 – Security level extends beyond the standard required by GS1. This level of security requires a 5X leading and trailing clear margin.", true, System.Windows.Visibility.Visible);
            MS851_728.Attribute = "GS1 DataBar Limited Security Level";
            // Keys 1 to 4 with identical text; there is no level 0.
            for (int i = 1; i < 5; i++)
            {
                var value = i.ToString();
                MS851_728.ValueDictionary.Add(value, value);
            }
            // Code 3.
            MS851_728.SelectedValue = "3";
            MS851_728.DataType = Parm_Data_Type.B;
            MS851_728.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_728.Parent = SCM_Tree_Item_Name.GS1;
            tmpSettings.Add(MS851_728.ID, MS851_728);

            BasicSetting MS851_340 = new BasicSetting(340, "Select the option to enable or disable the following code types : GS1 DataBar Expanded, GS1 DataBar Expanded Stacked.", true, System.Windows.Visibility.Visible);
            MS851_340.Attribute = "GS1 DataBar Expanded";
            MS851_340.ValueDictionary.Add("0", "Disable");
            MS851_340.ValueDictionary.Add("1", "Enable");
            MS851_340.SelectedValue = "Enable";
            MS851_340.DataType = Parm_Data_Type.F;
            MS851_340.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_340.Parent = SCM_Tree_Item_Name.GS1;
            tmpSettings.Add(MS851_340.ID, MS851_340);

            BasicSetting MS851_397 = new BasicSetting(397, "This parameter only applies to GS1 DataBar and GS1 DataBar Limited symbols not decoded as part of a\r\nComposite symbol. Enable this to strip the leading '010' from DataBar and DataBar Limited symbols encoding\r\na single zero as the first digit, and report the bar code as EAN-13.\r\nFor bar codes beginning with two or more zeros but not six zeros, this parameter strips the leading '0100' and\r\nreports the bar code as UPC-A. The UPC-A Preamble parameter that transmits the system character and\r\ncountry codeapplies to converted bar codes. Note that neither the system character nor the check digit can be stripped.", true, System.Windows.Visibility.Visible);
            MS851_397.Attribute = "Convert GS1 DataBar to UPC/EAN";
            MS851_397.ValueDictionary.Add("0", "Disable");
            MS851_397.ValueDictionary.Add("1", "Enable");
            MS851_397.SelectedValue = "Disable";
            MS851_397.DataType = Parm_Data_Type.F;
            MS851_397.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_397.Parent = SCM_Tree_Item_Name.GS1;
            tmpSettings.Add(MS851_397.ID, MS851_397);
            #endregion

            #region SecurityFeatures
            // Four generated levels under SecurityFeatures.
            BasicSetting MS851_77 = new BasicSetting(77, "The SE965HP offers four levels of decode security for UPC / EAN bar codes.Increasing levels of \r\nsecurity are provided for decreasing levels of bar code quality.Select higher levels of security for decreasing \r\nlevels of bar code quality.Increasing security decreases the scan engine’s aggressiveness, so choose only that \r\nlevel of security necessary for the application.\r\n\r\n• Security Level 0 - This setting allows the scan engine to operate in its most aggressive state, while \r\n                     providing sufficient security in decoding most “in-spec” UPC/EAN bar codes.\r\n• Security Level 1 - As bar code quality levels diminish, certain characters become prone to misdecodes before \r\n                     others (i.e., 1, 2, 7, 8). If misdecodes of poorly printed bar codes occur, and the misdecodes are limited to these characters, select this security level.\r\n• Security Level 2 - If misdecodes of poorly printed bar codes occur, and the misdecodes are not limited to characters 1, 2, 7, and 8, select this security level.\r\n• Security Level 3 - If misdecodes still occur after selecting Security Level 2, select this security level.\r\n                     Be advised, selecting this option is an extreme measure against mis-decoding severely out \r\n                     of spec bar codes. Selection of this level of security significantly impairs the decoding ability of the scan engine.\r\n                     If this level of security is necessary, try to improve the quality of the bar codes.", true, System.Windows.Visibility.Visible);
            MS851_77.Attribute = "Security Level";
            // Keys 0 to 3 with identical text.
            for (int i = 0; i < 4; i++)
            {
                var value = i.ToString();
                MS851_77.ValueDictionary.Add(value, value);
            }
            // Code 1.
            MS851_77.SelectedValue = "1";
            MS851_77.DataType = Parm_Data_Type.B;
            MS851_77.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_77.Parent = SCM_Tree_Item_Name.SecurityFeatures;
            tmpSettings.Add(MS851_77.ID, MS851_77);

            BasicSetting MS851_78 = new BasicSetting(78, "The engine offers four levels of decode security for linear code type e.g. Code 39, Interleaved 2 of 5).\r\nSelect higher security levels for decreasing levels of bar code quality. As security levels increase, the scan engine’s aggressiveness decreases.\r\nSelect the security level appropriate for your bar code quality:\r\n• Linear Security Level 1 - The following code types must be successfully read twice before being decoded:\r\n            • Codabar (All length)\r\n            • MSI (4 characters or less)\r\n            • D 2 of 5 (8 characters or less)\r\n            • I 2 of 5 (8 characters or less)\r\n• Linear Security Level 2 - All code types must be successfully read twice before being decoded.\r\n• Linear Security Level 3 - Code types other than the following must be successfully read twice before being decoded.\r\n            The following codes must be read three times:\r\n            • MSI (4 characters or less)\r\n            • D 2 of 5 (8 characters or less)\r\n            • I 2 of 5 (8 characters or less)\r\n• Linear Security Level 4 - All code types must be successfully read three times before being decoded.", true, System.Windows.Visibility.Visible);
            MS851_78.Attribute = "Redundancy Level";
            // Keys 1 to 4; level 0 is not offered here, unlike the setting above.
            for (int i = 1; i < 5; i++)
            {
                var value = i.ToString();
                MS851_78.ValueDictionary.Add(value, value);
            }
            // Code 1.
            MS851_78.SelectedValue = "1";
            MS851_78.DataType = Parm_Data_Type.B;
            MS851_78.Permission = Parm_Permission.R | Parm_Permission.P;
            MS851_78.Parent = SCM_Tree_Item_Name.SecurityFeatures;
            tmpSettings.Add(MS851_78.ID, MS851_78);
            #endregion

            // Rebuilds Settings from the entries sorted by ID, so it holds the same BasicSetting
            // objects, inserted in ascending ID order. Those objects are the ones every later
            // method reads and modifies.
            Settings = tmpSettings.OrderBy(o => o.Key).ToDictionary(o => o.Key, p => p.Value);
        }

        /// <summary>
        /// Fills a value table so that each key "0" to "126" names one character code: 0 to 32 by
        /// control name, and 33 to 126 by the printable character itself. Add throws if the
        /// dictionary already holds any of these keys, so it must be called on an empty table.
        /// </summary>
        private void InsertAsciiFrom0To126(Dictionary<string, string> myDictionary)
        {
            // The array index equals the character code: 33 names for codes 0 to 32, the last
            // being Space at 32. No name may repeat, since GetKeyOfSelectValue maps a chosen name
            // back to its code.
            string[] controlNames = new string[]
            {
                "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BELL",
                "BCKSPC", "HORIZ TAB", "LF/NW LN", "VT", "FF", "CR/ENTER", "SO", "SI",
                "DLE", "DC1/XON", "DC2", "DC3/XOFF", "DC4", "NAK", "SYN", "ETB",
                "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US",
                "Space"
            };
            for (int i = 0; i < controlNames.Length; i++)
            {
                // The key is the decimal index; for example, index 13 gives key "13" with text
                // "CR/ENTER".
                myDictionary.Add(i.ToString(), controlNames[i]);
            }
            // The byte counter stops at 127 before it could wrap, adding 94 printable codes after
            // the control names.
            for (byte c = 33; c < 127; c++)
            {
                // Converts the single byte through the ASCII encoding: code 65 gives "A", and code
                // 126 gives "~".
                myDictionary.Add(c.ToString(), Encoding.ASCII.GetString(new byte[] { c }));
            }
        }

        #region Control API
        /// <summary>
        /// Builds one write command per engine-side setting, each carrying the current selection as
        /// its numeric code. For each ID, the selected text is mapped back to its key, formatted as
        /// hex, wrapped in a ZebraCommand parameter packet, and then wrapped in an outer
        /// HostCommand with byte 0x94. The result maps packet text to an empty string, one entry
        /// per sent setting, and the method throws if any selected text has no entry in its value
        /// table.
        /// </summary>
        public Dictionary<string, string> EngineUploadCommandList()
        {
            Dictionary<string, string> commandList = new Dictionary<string, string>();

            // ToList copies the keys before the loop; the loop only reads Settings.
            foreach (var key in Settings.Keys.ToList())
            {
                // MCU-side settings travel in the packed MCU command instead, and Collapsed
                // settings are left out. Which engine parameters are sent therefore depends on
                // whether VerifyVersion has run: 140 drops out at version 151 or later.
                if (Settings[key].DataType.Equals(Parm_Data_Type.MCUSetting) ||
                    Settings[key].DataType.Equals(Parm_Data_Type.MCUIndicator) ||
                    Settings[key].IsVisibility == System.Windows.Visibility.Collapsed)
                    continue;


                // Turns the display text back into its numeric code; throws if SelectedValue
                // matches no entry.
                int setindex = GetKeyOfSelectValue(key);
                string tmp = "";
                // Codes below 256 become two hex digits and codes up to 65535 become four: 30
                // gives "1E", and 300 would give "012C". Every key built in InitSettings is at
                // most 126, so the two-digit branch is the one taken.
                if (setindex < 0x100)
                {
                    tmp = setindex.ToString("X2");
                }
                else if (setindex <= 0xFFFF)
                {
                    tmp = setindex.ToString("X4");
                }
                else
                {
                    // Reached only for codes above 65535, which no table here produces.
                    throw new Exception("Value is over 0xFFFF");
                }


                // Wraps the parameter ID and the hex value text, converted by
                // SCM_Utilities.GetBytes, in a ZebraCommand built with the send, host-source and
                // mute constants. Its Packet becomes the payload of the outer command.
                ZebraCommand zebraCommand = new ZebraCommand(ZebraCommand.PARAM_SEND, ZebraCommand.SOURCE_HOST, 0x08, ZebraCommand.BEEP_MUTE, key, SCM_Utilities.GetBytes(tmp));

                List<byte> hexCommand = zebraCommand.Packet;

                // IsEngineCmd looks for the text "94" when replies are matched to commands, which
                // is how this outer byte 0x94 marks the packet as an engine command.
                HostCommand hostCmd = new HostCommand(new byte[] { 0x94 }, hexCommand.ToArray());

                // The packet text is the key and the value starts empty. The decode methods take
                // dictionaries of the same shape, with each value holding a reply. Add throws if
                // two settings ever produce identical packet text.
                commandList.Add(SCM_Utilities.GetString(hostCmd.fullPacket().ToArray()), "");

            }
            return commandList;
        }


        /// <summary>
        /// Builds read requests for the same engine-side settings that EngineUploadCommandList
        /// writes. Each request names only the parameter ID. EngineDownloadResponseDecode applies
        /// the replies, which it expects in a dictionary keyed by these command texts.
        /// </summary>
        public Dictionary<string, string> EngineDownloadCommandList()
        {
            Dictionary<string, string> commandList = new Dictionary<string, string>();
            foreach (var key in Settings.Keys.ToList())
            {
                // Same filter as the upload list, so for a given visibility state, reads and
                // writes cover the same settings.
                if (Settings[key].DataType.Equals(Parm_Data_Type.MCUSetting) ||
                   Settings[key].DataType.Equals(Parm_Data_Type.MCUIndicator) ||
                   Settings[key].IsVisibility == System.Windows.Visibility.Collapsed)
                    continue;

                // The request payload comes from Zebra_Utilities.GetValueCmdPacket for the
                // parameter ID alone; a read involves no selected value.
                byte[] dataByte = SCM_Utilities.GetBytes(Zebra_Utilities.GetValueCmdPacket(key));

                // Same 0x94 wrapper as the uploads, so these command texts pass IsEngineCmd in the
                // decode step.
                HostCommand hostCmd = new HostCommand(new byte[] { 0x94 }, dataByte);

                commandList.Add(SCM_Utilities.GetString(hostCmd.fullPacket().ToArray()), "");
            }

            return commandList;
        }


        /// <summary>
        /// Applies read-back replies to Settings. Each key must be an engine command text and each
        /// value the reply to it. The inner part of the reply is decoded, its data read as a hex
        /// number, and that number used as a key into the target setting's value table. Returns
        /// false at the first key that is not an engine command or the first reply that does not
        /// decode, and true otherwise.
        /// </summary>
        public bool EngineDownloadResponseDecode(Dictionary<string, string> response)
        {
            foreach (var item in response)
            {
                // Checks the command text in the key, not the reply: its characters 6 and 7 must
                // be "94".
                if (IsEngineCmd(item.Key))
                {
                    // Strips 8 leading and 6 trailing characters from the reply text, leaving the
                    // inner part for ZebraCommand.Decode.
                    var formatResponse = GetEngineCmd(item.Value);
                    ZebraCommand zebraCommand = new ZebraCommand();
                    if (zebraCommand.Decode(formatResponse))
                    {
                        // Data is read as hex text: "1E" gives 30, which the value table of 136
                        // maps to "3.0".
                        int val = int.Parse(SCM_Utilities.GetString(zebraCommand.Data), System.Globalization.NumberStyles.HexNumber);

                        // Both lookups throw KeyNotFoundException: the first when the reply names
                        // a parameter not in Settings, the second when the number has no entry in
                        // that setting's value table. Settings updated by earlier items stay
                        // changed if a later one fails.
                        Settings[zebraCommand.Param].SelectedValue = Settings[zebraCommand.Param].ValueDictionary[val.ToString()];
                    }
                    else
                    {
                        // Stops at the first reply that does not decode; earlier items have
                        // already been applied.
                        return false;
                    }
                }
                else
                {
                    // A key whose text lacks "94" ends the whole decode with false, even if other
                    // entries are valid.
                    return false;
                }
            }
            // Reached only when every item decoded, including when the dictionary is empty.
            return true;
        }

        /// <summary>
        /// Packs every MCU-side setting into one command. Each setting's code goes to a fixed
        /// offset in a 16-bit word, and the words are written out as hex text and sent with command
        /// byte 0x23. The layout depends on the firmware version read from MCUVersion, so that
        /// property must be set beforehand.
        /// </summary>
        public Dictionary<string, string> MCUUploadCommandList()
        {
            Dictionary<string, string> commandList = new Dictionary<string, string>();

            // Throws if MCUVersion is unset or malformed, so the version must be known before this
            // command is built.
            int ver = GetMCUVersion();
            string data = "";
            // Versions below 151 get two 16-bit words; 151 or more adds a third word for 2303,
            // 2304, 2306 and 2307. This threshold matches VerifyVersion and the reply lengths 7
            // and 9 in MCUDownloadResponseDecode.
            if (ver < 151)
            {
                // Both words start at 0 and each field is added in. The offsets here must equal
                // the offsets MCUDownloadResponseDecode reads, or values come back in the wrong
                // settings.
                ushort settingOne = 0, settingTwo = 0;

                // First-word offsets are 3 for 2103 and 5 for 2105, then 8, 9, 10, 11, 13 and 15.
                // Adding instead of OR-ing relies on the fields not overlapping.
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2103), 3);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2105), 5);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2108), 8);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2109), 9);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2110), 10);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2111), 11);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2113), 13);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2115), 15);
                // Second-word offsets are 0, 3, 6, 8 and 13, for 2200, 2203, 2206, 2208 and 2213.
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2200), 0);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2203), 3);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2206), 6);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2208), 8);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2213), 13);
                // Each word becomes four uppercase hex digits, first word first: a first word of
                // 0x8008 and a second of 0x0000 give "80080000".
                data = settingOne.ToString("X4") + settingTwo.ToString("X4");

            }
            else
            {
                // Same first two words as the older branch, plus a third one.
                ushort settingOne = 0, settingTwo = 0, settingThree = 0;
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2103), 3);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2105), 5);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2108), 8);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2109), 9);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2110), 10);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2111), 11);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2113), 13);
                settingOne += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2115), 15);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2200), 0);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2203), 3);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2206), 6);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2208), 8);
                settingTwo += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2213), 13);
                // Third-word offsets are 3, 4, 6 and 7, for 2303, 2304, 2306 and 2307.
                settingThree += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2303), 3);
                settingThree += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2304), 4);
                settingThree += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2306), 6);
                settingThree += (ushort)SCM_Utilities.BitToInt(GetKeyOfSelectValue(2307), 7);
                // Twelve hex digits, in word order.
                data = settingOne.ToString("X4") + settingTwo.ToString("X4") + settingThree.ToString("X4");
            }

            // Command byte 0x23 with the hex text as payload; this one command carries all MCU
            // settings.
            HostCommand hostCmd = new HostCommand(new byte[] { 0x23 }, SCM_Utilities.GetBytes(data));

            List<byte> hexCommand = hostCmd.fullPacket();

            // A single-entry list whose value slot starts empty, like the engine lists.
            commandList.Add(SCM_Utilities.GetString(hexCommand.ToArray()), "");
            return commandList;
        }

        /// <summary>
        /// Reading all MCU settings needs only command byte 0x22 with no payload.
        /// MCUDownloadResponseDecode parses the reply and expects 0x22 in its fourth byte.
        /// </summary>
        public Dictionary<string, string> MCUDownloadCommandList()
        {
            Dictionary<string, string> commandList = new Dictionary<string, string>();

            HostCommand hostCmd = new HostCommand(new byte[] { 0x22 });

            commandList.Add(SCM_Utilities.GetString(hostCmd.fullPacket().ToArray()), "");

            return commandList;
        }

        /// <summary>
        /// Reads the MCU settings reply and writes each packed field back into its setting's
        /// SelectedValue. It looks for a reply whose fourth byte is 0x22 and uses the length in
        /// bytes 1 and 2 to tell the two-word layout from the three-word one. Fields are unpacked
        /// with the offsets MCUUploadCommandList uses. Returns true once the first such reply is
        /// applied and false if none qualifies; a field value missing from a value table throws.
        /// </summary>
        public bool MCUDownloadResponseDecode(Dictionary<string, string> response)
        {
            foreach (var item in response)
            {
                // The reply text becomes bytes; a reply shorter than four bytes throws when
                // indexed below.
                var list = SCM_Utilities.GetBytes(item.Value).ToList();
                // Bytes 1 and 2 form a big-endian length: 0x00 and 0x07 give 7.
                int len = list[1] * 256 + list[2];
                // Replies carrying any other code here are skipped rather than failing the decode.
                if (list[3] == 0x22)
                {
                    // Length 7 carries two words, matching the upload layout for versions below
                    // 151.
                    if (len == 7)
                    {
                        // Big-endian words from bytes 4 and 5 and bytes 6 and 7: 0x80 and 0x08
                        // give 0x8008.
                        ushort settingOne = (ushort)(list[4] * 256 + list[5]);
                        ushort settingTwo = (ushort)(list[6] * 256 + list[7]);
                        // Each field is read back at the same offset MCUUploadCommandList uses,
                        // and the number is turned into a key string for the value table.
                        Settings[2103].SelectedValue = Settings[2103].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 3, 2).ToString()];
                        Settings[2105].SelectedValue = Settings[2105].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 5, 3).ToString()];
                        Settings[2108].SelectedValue = Settings[2108].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 8, 1).ToString()];
                        Settings[2109].SelectedValue = Settings[2109].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 9, 1).ToString()];
                        Settings[2110].SelectedValue = Settings[2110].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 10, 1).ToString()];
                        Settings[2111].SelectedValue = Settings[2111].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 11, 2).ToString()];
                        Settings[2113].SelectedValue = Settings[2113].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 13, 2).ToString()];
                        Settings[2115].SelectedValue = Settings[2115].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 15, 1).ToString()];
                        Settings[2200].SelectedValue = Settings[2200].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 0, 3).ToString()];
                        Settings[2203].SelectedValue = Settings[2203].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 3, 3).ToString()];
                        Settings[2206].SelectedValue = Settings[2206].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 6, 2).ToString()];
                        Settings[2208].SelectedValue = Settings[2208].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 8, 4).ToString()];
                        Settings[2213].SelectedValue = Settings[2213].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 13, 3).ToString()];
                        // Returns after the first matching reply; any later entries are ignored.
                        return true;
                    }
                    else if (len == 9)
                    {
                        // Length 9 adds a third word taken from bytes 8 and 9.
                        ushort settingOne = (ushort)(list[4] * 256 + list[5]);
                        ushort settingTwo = (ushort)(list[6] * 256 + list[7]);
                        ushort settingThree = (ushort)(list[8] * 256 + list[9]);
                        Settings[2103].SelectedValue = Settings[2103].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 3, 2).ToString()];
                        Settings[2105].SelectedValue = Settings[2105].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 5, 3).ToString()];
                        Settings[2108].SelectedValue = Settings[2108].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 8, 1).ToString()];
                        Settings[2109].SelectedValue = Settings[2109].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 9, 1).ToString()];
                        Settings[2110].SelectedValue = Settings[2110].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 10, 1).ToString()];
                        Settings[2111].SelectedValue = Settings[2111].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 11, 2).ToString()];
                        Settings[2113].SelectedValue = Settings[2113].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 13, 2).ToString()];
                        Settings[2115].SelectedValue = Settings[2115].ValueDictionary[SCM_Utilities.GetBitValue(settingOne, 15, 1).ToString()];
                        Settings[2200].SelectedValue = Settings[2200].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 0, 3).ToString()];
                        Settings[2203].SelectedValue = Settings[2203].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 3, 3).ToString()];
                        Settings[2206].SelectedValue = Settings[2206].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 6, 2).ToString()];
                        Settings[2208].SelectedValue = Settings[2208].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 8, 4).ToString()];
                        Settings[2213].SelectedValue = Settings[2213].ValueDictionary[SCM_Utilities.GetBitValue(settingTwo, 13, 3).ToString()];
                        // Third-word fields at offsets 3, 4, 6 and 7, the same as the upload for
                        // version 151 or later.
                        Settings[2303].SelectedValue = Settings[2303].ValueDictionary[SCM_Utilities.GetBitValue(settingThree, 3, 1).ToString()];
                        Settings[2304].SelectedValue = Settings[2304].ValueDictionary[SCM_Utilities.GetBitValue(settingThree, 4, 2).ToString()];
                        Settings[2306].SelectedValue = Settings[2306].ValueDictionary[SCM_Utilities.GetBitValue(settingThree, 6, 1).ToString()];
                        Settings[2307].SelectedValue = Settings[2307].ValueDictionary[SCM_Utilities.GetBitValue(settingThree, 7, 1).ToString()];
                        // As with the two-word case, the first qualifying reply ends the loop.
                        return true;
                    }
                }
            }
            // Reached when no reply had 0x22 with length 7 or 9, which includes an empty
            // dictionary.
            return false;
        }

        /// <summary>
        /// Reads characters 6 and 7 of the text; a string shorter than 8 characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private bool IsEngineCmd(string cmd)
        {
            return cmd.Substring(6, 2).Equals("94");
        }

        /// <summary>
        /// Drops the first 8 and the last 6 characters: a 30-character text yields characters 8 to
        /// 23. Text shorter than 14 characters throws.
        /// </summary>
        private string GetEngineCmd(string cmd)
        {
            return cmd.Substring(8, cmd.Length - 8 - 6);
        }

        /// <summary>
        /// Decides whether a reply answers a read command. For engine commands, both the command
        /// and the reply are trimmed with GetEngineCmd and compared by
        /// Zebra_Utilities.IsDownloadResponseAvailable. For any other command, any reply is
        /// accepted.
        /// </summary>
        public bool IsDownloadResponseAvailable(string cmd, List<byte> response)
        {
            bool ret = false;
            if (IsEngineCmd(cmd))
            {
                var tmpCmd = GetEngineCmd(cmd);
                // The reply is converted to text first, so GetEngineCmd can trim it the same way
                // as the command.
                var tmpResponse = GetEngineCmd(SCM_Utilities.GetString(response.ToArray()));
                ret = Zebra_Utilities.IsDownloadResponseAvailable(tmpCmd, tmpResponse);
            }
            else
            {
                // Non-engine commands are accepted without looking at the reply.
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Decides whether a reply confirms a write. Engine commands are judged on the trimmed
        /// reply alone. For other commands the fourth byte decides, the same position
        /// MCUDownloadResponseDecode checks.
        /// </summary>
        public bool IsUploadResponseAvailable(string cmd, List<byte> response)
        {
            bool ret = false;
            if (IsEngineCmd(cmd))
            {
                // Only the reply is passed on; unlike the download check, the command is not
                // compared.
                var tmpResponse = GetEngineCmd(SCM_Utilities.GetString(response.ToArray()));
                ret = Zebra_Utilities.IsUploadResponseAvailable(tmpResponse);
            }
            else if (response == null || response[3].Equals(0x15))
            {
                // A null reply or 0x15 in the fourth byte counts as not confirmed.
                ret = false;
            }
            else if (response[3].Equals(0x06))
            {
                // 0x06 in the fourth byte counts as confirmed; any other byte falls through with
                // ret still false.
                ret = true;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Shows exactly one of the two beeper-volume settings, plus the three other MCU-side
        /// settings that depend on version 151 or later. Hidden settings are both disabled and
        /// collapsed, so the UI and the engine lists agree. The MCUVersion setter calls it, so each
        /// new version text reapplies it; showTreeItem is not recomputed.
        /// </summary>
        private void VerifyVersion()
        {
            /*FW version >= 1.51, remove Beeper Volume in User Preferences*/
            if (GetMCUVersion() >= 151)
            {
                // Engine volume 140 is disabled and collapsed, which also removes it from both
                // engine command lists.
                Settings[140].IsEnable = false;
                Settings[140].IsVisibility = System.Windows.Visibility.Collapsed;
                Settings[2304].IsEnable = true;
                Settings[2304].IsVisibility = System.Windows.Visibility.Visible;
                Settings[2303].IsEnable = true;
                Settings[2303].IsVisibility = System.Windows.Visibility.Visible;
                Settings[2306].IsEnable = true;
                Settings[2306].IsVisibility = System.Windows.Visibility.Visible;
                Settings[2307].IsEnable = true;
                Settings[2307].IsVisibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Older firmware: the four version-dependent MCU settings are hidden, and 140 is
                // restored so the engine lists include it again.
                Settings[2304].IsEnable = false;
                Settings[2304].IsVisibility = System.Windows.Visibility.Collapsed;
                Settings[2303].IsEnable = false;
                Settings[2303].IsVisibility = System.Windows.Visibility.Collapsed;
                Settings[2306].IsEnable = false;
                Settings[2306].IsVisibility = System.Windows.Visibility.Collapsed;
                Settings[2307].IsEnable = false;
                Settings[2307].IsVisibility = System.Windows.Visibility.Collapsed;
                Settings[140].IsEnable = true;
                Settings[140].IsVisibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Extracts the digits after the single colon and reads them as one number: "FW:v1.51"
        /// gives "151", that is 151. Every non-digit character, such as a dot or letter, is
        /// dropped, so "1.5.1" also gives 151.
        /// </summary>
        private int GetMCUVersion()
        {
            string[] s = MCUVersion.Split(':');
            // Exactly one colon is required. Text with no colon (including the initial empty text)
            // or with more than one colon reaches the throw below.
            if (s.Length == 2)
            {
                string tmp = "";
                string ss = s[1];
                // Keeps digits in their original order and skips everything else.
                for (int i = 0; i < ss.Length; i++)
                {
                    char c = ss[i];
                    if (Char.IsDigit(c))
                    {
                        tmp += c;
                    }
                }
                // Throws FormatException when the part after the colon has no digits, and
                // OverflowException when the digits exceed the int range.
                return Int32.Parse(tmp);
            }
            else
            {
                throw new Exception("Firmware version format error : " + MCUVersion);
            }
        }

        /// <summary>
        /// Maps a setting's SelectedValue text back to its numeric code; both upload builders use
        /// it.
        /// </summary>
        private int GetKeyOfSelectValue(ushort param)
        {
            // Finds the first key whose text equals SelectedValue. When none matches, the
            // placeholder text is returned, so the parse below throws FormatException.
            string result = Settings[param].ValueDictionary.Where(p => Settings[param].SelectedValue == p.Value).Select(p => p.Key).DefaultIfEmpty("Query return empty").FirstOrDefault();

            // Example: 2200 set to "50ms" gives key "1", returned as 1. An ID not in Settings
            // throws KeyNotFoundException in the lookup above.
            return Int32.Parse(result);
        }
    }
}
