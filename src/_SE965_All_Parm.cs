using System;
using System.Collections.Generic;
using System.Windows;
using System.Text;
using scm.Properties;

namespace scm {
    /// <summary>
    /// Scanner action codes, all between 0x07D2 and 0x07E3. That is above every SE965_Command
    /// number, which tops out at 0x0357.
    /// </summary>
    internal enum method {
        /// <summary>
        /// SCAN_DISABLE and SCAN_ENABLE are adjacent, as are AIM_OFF and AIM_ON at 0x07D2 and
        /// 0x07D3.
        /// </summary>
        SCAN_DISABLE        = 0x07DD,
        SCAN_ENABLE         = 0x07DE,
        SET_PARAMETER_DEFAULTS = 0x07DF,
        AIM_OFF             = 0x07D2,
        AIM_ON              = 0x07D3,
        REBOOT_SCANNER      = 0x07E3,
    }

    /// <summary>
    /// W is 0, so HasFlag(W) is true for any value. Only an equality test tells W apart.
    /// </summary>
    [Flags]
    public enum Parm_Permission {
        W  = 0x0000, //Perm_Write_Only
        R  = 0x0001, //Perm_Read_Only
        P  = 0x0002, //Perm_Param_Scan
        /// <summary>
        /// A separate bit, so it can combine with the others, e.g. R | Unknow = 0x0005.
        /// </summary>
        Unknow = 0x0004
    }

    /// <summary>
    /// Numbers are explicit. B sits at 0, so default(Parm_Data_Type) reads as B rather than Unknow.
    /// C through X follow the letter list above, in order.
    /// </summary>
    public enum Parm_Data_Type {
        /*
         * // Parameter Data Types
         *  OSC_PARM_DATATYPES = {'B'} |
         * {
         * 'c' |	// Character Constant
         * 'f' |	// Digit Constant
         * 'w' |	// Constant converted to Hex ASCII
         * 'i' |	// Integer
         * 'd' |	// Discrete Value List
         * 'l' |	// ASCII Numeric
         * 'a' |	// ASCII String
         * 's' |	// Symbol Character
         * 'x'	// Hexadecimal String
         * }
         */
        B       = 0,    // ?
        C       = 1,    //Character Constant
        F       = 2,    //Digit Constant
        W       = 3,    //Constant Converted To Hex ASCII
        I       = 4,    //Integer
        D       = 5,    //Discrete Value List
        L       = 6,    //ASCII Numeric
        A       = 7,    //ASCII String
        S       = 8,    //Symbol Character
        X       = 9,    //Hexadecimal String
        /// <summary>
        /// MCUSetting and MCUIndicator have no letter in the list above.
        /// </summary>
        MCUSetting  = 10,
        MCUIndicator = 11,
        /// <summary>
        /// BasicSetting's constructor starts every setting here.
        /// </summary>
        Unknow = 12,
    }

    /// <summary>
    /// Decimal IDs grouped in the 2100s, 2200s and 2300s, unlike the hex SE965_Command numbers. The
    /// smallest, 2103, is 0x0837, beyond 0x0357, so the two sets do not overlap.
    /// </summary>
    public enum MCU_ID // MCU Interface Settings 2100
    {
        USBInterface            =  2103,
        RS232BaudRate           =  2105,
        GoodReadBeep            =  2108,
        Vibration               =  2109,
        CradleSensing           =  2110,
        Terminator              =  2111,
        Encoding                =  2113,
        LabelSetting            =  2115,
        InterBlockDelay         =  2200, //HID = Keystroke Delay Checkbox In _Enabled. SNAPI =blank. RS232 = Pacing Delay(N x10ms)
        InterCharacterDelay     =  2203, //(N²10mS) (?)
        UpperLowerCase          =  2206,
        LanguageForHidKeyboard  =  2208,
        EngineType              =  2213,
        ECISuppress             =  2303,
        BeepVolume              =  2304,
        EAN13CheckDigit         =  2306,
        PowerOnBeep             =  2307,
    };

    /// <summary>
    /// One bool per tree node, in the same order as SCM_Tree_Item_Name. Its 55 fields match the 55
    /// named nodes before Unknow, so add, remove or reorder members in both together. A default
    /// instance has every node false.
    /// </summary>
    public struct SCM_Tree_Item {
        public bool UserPreferences;                    //+USER PREFERENCES
        public bool MiscellaneousOptions;               //|Miscellaneous Options
        public bool EventReporting;                     //|Event Reporting

        public bool OneDimensionalSymbologies;          //+ONE DIMENSIONAL SYMBOLOGIES
        public bool UPC;                                //|+UPC
        public bool Code128;                            //|+Code128
        public bool Code39;                             //|+Code39
        public bool Code93;                             //|+Code93
        public bool Code11;                             //|+Code11
        public bool Interleaved2of5;                    //|+Interleaved2of5
        public bool Discrete2of5;                       //|+Discrete2of5
        public bool Codabar;                            //|+Codabar
        public bool MSI;                                //|+MSI
        public bool Chinese;                            //|+Chinese
        public bool Matrix;                             //|+Matrix
        public bool Korean;                             //|+Korean
        public bool GS1;                                //|+GS1

        public bool SecurityFeatures;                   //|Security Features

        public bool CompositeCodes;                     //+COMPOSITE CODES

        public bool TwoDimensionalSymbologies;          //+TWO DIMENSIONAL SYMBOLOGIES
        public bool MacroPDF;                           //|+MacroPDF

        public bool PostalCodes;                        //+ POSTAL CODES

        public bool ParameterBarCodes;                  //+ PARAMETER BARCODES

        public bool ScannerModes;                       //+ SCANNER MODES

        public bool DefaultParameters;                  //+ DEFAULT PARAMETERS

        public bool MiscellaneousScannerParameters;     //+ MISCELLANEOUS SCANNER PARAMETERS

        public bool SendVersions;                       //+ Firmware Version Numbers

        public bool USBHostParameters;                  //+ USB Host Parameters

        public bool USBCountryKeyboardTypes;            //|USB Country Keyboard Types (Country Codes)

        public bool SNAPIStatusHandshaking;             //|SNAPI Status Handshaking

        public bool USBKeystrokeDelay;                  //|USB Keystroke Delay

        public bool USBCapsLockOverride;                //|USB Caps Lock Override

        public bool BarcodesWithUnknownCharacters;      //|Barcodes With Unknown Characters

        public bool USBFastHID;                         //|USB Fast HID Keyboard

        public bool USBPollingInterval;                 //|USB Polling Interval

        public bool KeypadEmulation;                    //|Keypad Emulation

        public bool QuickKeypadEmulation;               //|Quick Keypad Emulation

        public bool KeypadEmulationWithLeadingZero;     //|Keypad Emulation With Leading Zero

        public bool USBFN1Substitution;                 //|USB FN1 Substitution

        public bool FunctionKeyMapping;                 //|Function Key Mapping

        public bool SimulatedCapsLock;                  //|Simulated Caps Lock

        public bool ConvertCase;                        //|Convert Case

        public bool UserProgrammableSupplementals;      //|User Programmable Supplementals

        public bool SetLengthForBarcode;                //+SET LENGTHS FOR BARCODE

        public bool SetLengthsForBarcode;               //+Set Lengths for Barcode

        public bool SetLengthsForCode128;               //|+SET LENGTHS FOR Code128

        public bool SetLengthsForCode39;                //|+SET LENGTHS FOR Code39

        public bool SetLengthsForCode93;                //|+SET LENGTHS FOR Code93

        public bool SetLengthsForCode11;                //|+SET LENGTHS FOR Code11

        public bool SetLengthsForI2Of5;                 //|+SET LENGTHS FOR I2Of5

        public bool SetLengthsForD2Of5;                 //|+SET LENGTHS FOR D2Of5

        public bool SetLengthsForCodabar;               //|+SET LENGTHS FOR Codabar

        public bool SetLengthsForMSI;                   //|+SET LENGTHS FOR MSI

        public bool SetLengthsForMatrix2Of5;            //|+SET LENGTHS FOR Matrix2Of5

        public bool SetLengthsForMacroPDF;              //|+SET LENGTHS FOR MACROPDF
    }

    /// <summary>
    /// Values are implicit, counting from 0 in declaration order, so inserting a member renumbers
    /// every later one. UserPreferences is 0 and SetLengthsForMacroPDF is 54.
    /// </summary>
    public enum SCM_Tree_Item_Name {
        UserPreferences,                    //+USER PREFERENCES
        MiscellaneousOptions,               //|Miscellaneous Options
        EventReporting,                     //|Event Reporting
        OneDimensionalSymbologies,          //+ONE DIMENSIONAL SYMBOLOGIES
        UPC,                                //|+UPC
        Code128,                            //|+Code128
        Code39,                             //|+Code39
        Code93,                             //|+Code93
        Code11,                             //|+Code11
        Interleaved2of5,                    //|+Interleaved2of5
        Discrete2of5,                       //|+Discrete2of5
        Codabar,                            //|+Codabar
        MSI,                                //|+MSI
        Chinese,                            //|+Chinese
        Matrix,                             //|+Matrix
        Korean,                             //|+Korean
        GS1,                                //|+GS1
        SecurityFeatures,                   //|Security Features
        CompositeCodes,                     //+COMPOSITE CODES
        TwoDimensionalSymbologies,          //+TWO DIMENSIONAL SYMBOLOGIES
        MacroPDF,                           //|+MacroPDF
        PostalCodes,                        //+ POSTAL CODES
        ParameterBarCodes,                  //+ PARAMETER BARCODES
        ScannerModes,                       //+ SCANNER MODES
        DefaultParameters,                  //+ DEFAULT PARAMETERS
        MiscellaneousScannerParameters,     //+ MISCELLANEOUS SCANNER PARAMETERS
        SendVersions,                       //+ Firmware Version Numbers
        USBHostParameters,                  //+ USB Host Parameters
        USBCountryKeyboardTypes,            //|USB Country Keyboard Types (Country Codes)
        SNAPIStatusHandshaking,             //|SNAPI Status Handshaking
        USBKeystrokeDelay,                  //|USB Keystroke Delay
        USBCapsLockOverride,                //|USB Caps Lock Override
        BarcodesWithUnknownCharacters,      //|Barcodes With Unknown Characters
        USBFastHID,                         //|USB Fast HID Keyboard
        USBPollingInterval,                 //|USB Polling Interval
        KeypadEmulation,                    //|Keypad Emulation
        QuickKeypadEmulation,               //|Quick Keypad Emulation
        KeypadEmulationWithLeadingZero,     //|Keypad Emulation With Leading Zero
        USBFN1Substitution,                 //|USB FN1 Substitution
        FunctionKeyMapping,                 //|Function Key Mapping
        SimulatedCapsLock,                  //|Simulated Caps Lock
        ConvertCase,                        //|Convert Case
        UserProgrammableSupplementals,      //|User Programmable Supplementals
        /// <summary>
        /// SetLengthForBarcode and the next member differ only by one letter. They are separate
        /// nodes.
        /// </summary>
        SetLengthForBarcode,                //+SET LENGTHS FOR BARCODE
        SetLengthsForBarcode,               //+Set Lengths for Barcode
        SetLengthsForCode128,               //|+SET LENGTHS FOR Code128
        SetLengthsForCode39,                //|+SET LENGTHS FOR Code39
        SetLengthsForCode93,                //|+SET LENGTHS FOR Code93
        SetLengthsForCode11,                //|+SET LENGTHS FOR Code11
        SetLengthsForI2Of5,                 //|+SET LENGTHS FOR I2Of5
        SetLengthsForD2Of5,                 //|+SET LENGTHS FOR D2Of5
        SetLengthsForCodabar,               //|+SET LENGTHS FOR Codabar
        SetLengthsForMSI,                   //|+SET LENGTHS FOR MSI
        SetLengthsForMatrix2Of5,            //|+SET LENGTHS FOR Matrix2Of5
        SetLengthsForMacroPDF,              //|+SET LENGTHS FOR MACROPDF 
        /// <summary>
        /// 55, one past the last node. BasicSetting.Parent starts here.
        /// </summary>
        Unknow
    }

    /// <summary>
    /// Scanner parameter numbers. They are listed by topic, not by value, and every value is
    /// distinct.
    /// </summary>
    public enum SE965_Command {
        Beeper_Value                        = 0x008C,
        Beeper_Tone                         = 0x0091,
        Beep_After_Good_Decode              = 0x0038,
        Suppress_Power_Up_Beeps             = 0x02D1,
        Decode_Session_Timeout              = 0x0088,
        Aim_Duration                        = 0x00ED,
        Scan_Angle                          = 0x00BF,
        Adaptive_Scanning                   = 0x0351,
        Trigger_Mode                        = 0x008A,
        Aim_Timeout                         = 0x0355,
        Scan_Timeout                        = 0x0356,
        Timeout_Between_Decodes_Same_Symbol = 0x0089,
        Timeout_Between_Decodes_Different_Symbols = 0x0090,
        Continuous_Bar_Code_Read            = 0x0289,
        Unique_Bar_Code_Reporting           = 0x02D3,
        Transmit_No_Read_Message            = 0x005E,
        Power_Mode                          = 0x0080,
        Time_Delay_to_Low_Power_Mode        = 0x0092,
        Parameter_Scanning                  = 0x00EC,
        Parameter_Pass_Through              = 0x0271,
        Linear_Code_Type_Security_Levels    = 0x004E,
        Bi_Directional_Redundancy           = 0x0043,
        UPC_A                               = 0x0001,
        UPC_E                               = 0x0002,
        UPC_E1                              = 0x000C,
        EAN_8_JAN_8                         = 0x0004,
        EAN_13_JAN_13                       = 0x0003,
        Bookland_EAN                        = 0x0053,
        Decode_UPC_EAN_JAN_Supplementals    = 0x0010,
        /// <summary>
        /// The two supplemental entries are adjacent numbers, 0x0243 and 0x0244.
        /// </summary>
        User_Programmable_Supplementals1    = 0x0243,
        User_Programmable_Supplementals2    = 0x0244,
        Decode_UPC_EAN_Supplemental_Redundancy = 0x0050,
        Decode_UPC_EAN_Supplemental_AIM_ID_Format = 0x02A0,
        Transmit_UPC_A_Check_Digit          = 0x0028,
        Transmit_UPC_E_Check_Digit          = 0x0029,
        Transmit_UPC_E1_Check_Digit         = 0x002A,
        UPC_A_Preamble                      = 0x0022,
        UPC_E_Preamble                      = 0x0023,
        UPC_E1_Preamble                     = 0x0024,
        Convert_UPC_E_to_A                  = 0x0025,
        Convert_UPC_E1_to_A                 = 0x0026,
        EAN_8_JAN_8_Extend                  = 0x0027,
        Bookland_ISBN_Format                = 0x0240,
        UPC_EAN_Security_Level              = 0x004D,
        UCC_Coupon_Extended_Code            = 0x0055,
        Coupon_Report                       = 0x02DA,
        ISSN_EAN                            = 0x0269,
        Code128                             = 0x0008,
        /// <summary>
        /// Each Set_Length1/Set_Length2 pair is adjacent, with Length2 = Length1 + 1, e.g. Code128
        /// 0x00D1 and 0x00D2, Code39 0x0012 and 0x0013.
        /// </summary>
        Code128_Set_Length1                 = 0x00D1,
        Code128_Set_Length2                 = 0x00D2,
        GS1_128                             = 0x000E,
        ISBT_128                            = 0x0054,
        ISBT_Concatenation                  = 0x0241,
        Check_ISBT_Table                    = 0x0242,
        ISBT_Concatenation_Redundancy       = 0x00DF,
        /// <summary>
        /// Code39 is 0, so an unassigned SE965_Command reads as Code39.
        /// </summary>
        Code39                              = 0x0000,
        Trioptic_Code39                     = 0x000D,
        Convert_Code39_to_Code32            = 0x0056,
        Code32_Prefix                       = 0x00E7,
        Code39_Set_Length1                  = 0x0012,
        Code39_Set_Length2                  = 0x0013,
        Code39_Check_Digit_Verification     = 0x0030,
        Transmit_Code39_Check_Digit         = 0x002B,
        Code39_Full_ASCII_Conversion        = 0x0011,
        Code93                              = 0x0009,
        Code93_Set_Length1                  = 0x001A,
        Code93_Set_Length2                  = 0x001B,
        Code11                              = 0x000A,
        Code11_Set_Length1                  = 0x001C,
        Code11_Set_Length2                  = 0x001D,
        Code11_Check_Digit_Verfication      = 0x0034,
        Transmit_Code11_Check_Digit         = 0x002F,
        Interleaved_2_of_5                  = 0x0006,
        Interleaved_2_of_5_Set_Length1      = 0x0016,
        Interleaved_2_of_5_Set_Length2      = 0x0017,
        Interleaved_2_of_5_Check_Digit_Verification = 0x0031,
        Transmit_Interleaved_2_of_5_Check_Digit = 0x002C,
        Convert_Interleaved_2_of_5_to_EAN_13 = 0x0052,
        Discrete_2_of_5                     = 0x0005,
        Discrete_2_of_5_Set_Length1         = 0x0014,
        Discrete_2_of_5_Set_Length2         = 0x0015,
        Chinese_2_of_5                      = 0x0198,
        Matrix_2_of_5                       = 0x026A,
        Matrix_2_of_5_Set_Length1           = 0x026B,
        Matrix_2_of_5_Set_Length2           = 0x026C,
        Matrix_2_of_5_Check_Digit           = 0x026E,
        Transmit_Matrix_2_of_5_Check_Digit  = 0x026F,
        Korean_3_of_5                       = 0x0245,
        Codabar                             = 0x0007,
        Codabar_Set_Length1                 = 0x0018,
        Codabar_Set_Length2                 = 0x0019,
        CLSI_Editing                        = 0x0036,
        NOTIS_Editing                       = 0x0037,
        Codabar_Upper_Or_Lower_Case_Start_Stop_Characters_Detection = 0x0357,
        MSI                                 = 0x000B,
        MSI_Set_Length1                     = 0x001E,
        MSI_Set_Length2                     = 0x001F,
        MSI_Check_Digits                    = 0x0032,
        Transmit_MSI_Check_Digit            = 0x002E,
        MSI_Check_Digit_Algorithm           = 0x0033,
        GS1_DataBar                         = 0x0152,
        GS1_DataBar_Limited                 = 0x0153,
        GS1_DataBar_Limited_Security_Level  = 0x02D8,
        GS1_DataBar_Expanded                = 0x0154,
        Convert_GS1_DataBar_To_UPC_EAN      = 0x018D,
        Transmit_Code_ID_Character          = 0x002D,
        /// <summary>
        /// Numerically, Prefix 0x0069 sits between Suffix1 0x0068 and Suffix2 0x006A.
        /// </summary>
        Prefix                              = 0x0069,
        Suffix1                             = 0x0068,
        Suffix2                             = 0x006A,
        Scan_Data_Transmission_Format       = 0x00EB,
        /// <summary>
        /// 0x0101 has no name here, so casting it yields a value whose ToString is the bare number
        /// 257.
        /// </summary>
        Decode_Event                        = 0x0100,
        Boot_Up_Event                       = 0x0102,
        Parameter_Event                     = 0x0103,
    }
}
