/*
 * Checks at startup whether the program has a stored license code whose embedded install time
 * agrees with install times kept in the registry, and records install and boot times when a code
 * is registered. RegistSerialCode checks a code, packs it with a timestamp into a shuffled
 * 20-digit hex string and saves it. It then writes the same timestamp into a HKEY_CLASSES_ROOT key
 * and a HKEY_LOCAL_MACHINE key. BootOK decodes the stored string, compares its time with those
 * registry copies and uses a seven-day window and the last boot time to pick a result code. All
 * times pass through one 32-bit packed date format shared by the encoder and decoder.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;

namespace FullScrCalc
{
    /// <summary>
    /// Holds no per-instance state beyond the read-only key list and shuffle table, so each public
    /// call reads and writes the registry afresh; results depend only on registry contents, the
    /// folder creation time and the clock.
    /// </summary>
    class LicenseShare
    {
        /// <summary>
        /// Accepted key codes, ended by a null entry: loops walk the array until they meet null, so
        /// the null must stay last and new codes go before it. A decoded key code must equal one
        /// entry exactly under String.Compare to count as valid.
        /// </summary>
        readonly string[] LscpszKeys = { "\"Sop", "$Vip", "%Rar", "!Kor", "*Nhk", null };

        /// <summary>
        /// Permutation of the 20 hex digit positions, ended by -1. EncodeLicenseSerialCode writes
        /// unshuffled digit i to output position table[i]. DecodeLicenseSerialCode reads output
        /// position table[i] back into slot i. Both loops stop at -1, so the table must stay a
        /// permutation of 0 to 19 followed by -1.
        /// </summary>
        readonly int[] LscparShuffleTable =
        {
             1, 17, 19, 0, 18, 13, 9, 2, 3, 15, 12, 5, 11, 10, 7, 14, 4, 16, 6, 8,
            -1, // 最終データの sentinel
        };

        const int LMDataCount = 5;
        const int CRDataCount = 5;
        const int SHDataCount = 2;
        const int TimeDataLength = 8;

        /// <summary>
        /// HKEY_CURRENT_USER key whose value named by the next constant holds the last boot time as
        /// one packed DWORD written by SaveLastBootTime and ReadjustLastBootTime.
        /// </summary>
        const string VSTR_APP_SETTING_PATH = @"Software\FENVOFEN APP\FullScrCalc\Settings";
        const string VSTR_LAST_BOOT_TIME_VALUE_NAME = @"OpenChannelMode";

        /// <summary>
        /// HKEY_LOCAL_MACHINE key and string value where the encoded license string is saved by
        /// SaveSerialCode and read by LoadSerialCode.
        /// </summary>
        const string VSTR_SERIAL_CODE_KEY_NAME = @"Software\FENVOFEN APP\Common";
        const string VSTR_SERIAL_CODE_VALUE_NAME = @"AppData";

        /// <summary>
        /// HKEY_CLASSES_ROOT key that holds the primary install time; its existence is also what
        /// ExistRegistryEntry checks first.
        /// </summary>
        const string VSTR_CLASSES_ROOT_KEY_NAME = @".mdx3";
        /// <summary>
        /// HKEY_LOCAL_MACHINE key holding the second install time copy, spread over the five Draw
        /// values.
        /// </summary>
        const string VSTR_LOCAL_MACHINE_KEY_NAME = @"Software\InputPanel\{B7E3599B-5817-4e95-8D26-CD00B44213E0}";
        /// <summary>
        /// Key created under HKEY_CLASSES_ROOT by BootOK once more than seven days have passed; its
        /// presence lets later boots succeed regardless of the last boot time.
        /// </summary>
        const string VSTR_SHADOW_KYE_NAME = @"{9ADCF919-2722-4fbd-AD88-37D8A8439AE8}";

        const string STR_SETTINGS = "SETTINGS";

        const string LMKeyDataValue01 = "E0000001";
        const string LMKeyDataValue02 = "E000000E";
        const string LMKeyDataValue03 = "E000000F";
        const string LMKeyDataValue04 = "W0000001";
        const string LMKeyDataValue05 = "W0000002";

        const string CRKeyDataValue00 = "LASTPOINT";
        const string CRKeyDataValue01 = "FONTCOLOR";
        const string CRKeyDataValue02 = "LINEWIDTH";
        const string CRKeyDataValue03 = "ACTIVEITEM";
        const string CRKeyDataValue04 = "DATAINDEX";

        const int CREATE_SHADOW_KEY_SPAN = 7;

        const int SERIAL_CODE_STRING_PART_LEN = 4;
        /// <summary>
        /// Four 7-bit key characters (28) plus a 32-bit packed date plus 16 code bits with four
        /// inserted random bits (20) make 80 bits, that is 20 hex digits.
        /// </summary>
        const int LICENSE_KEY_BINARY_LEN = 80;

        /// <summary>
        /// DWORD value names under the main ClassesRoot key (first pair) and under the shadow key
        /// (second pair); each value keeps 16 bits of the packed date in its low half.
        /// </summary>
        const string CLASSES_ROOT_INSTALL_TIME1 = @"SendMsgMode";
        const string CLASSES_ROOT_INSTALL_TIME2 = @"RecvMsgMode";
        const string CLASSES_ROOT_INSTALL_TIME_S1 = @"4CA657EE-688D";
        const string CLASSES_ROOT_INSTALL_TIME_S2 = @"A9B8C6C3-848D";

        /// <summary>
        /// Five DWORD value names under the HKEY_LOCAL_MACHINE key; the date bytes sit in the
        /// second and fourth values, with extra copies placed in the third and fifth, and the first
        /// holds a random number.
        /// </summary>
        const string LOCAL_MACHINE_INSTALL_TIME1 = @"Draw01";
        const string LOCAL_MACHINE_INSTALL_TIME2 = @"Draw02";
        const string LOCAL_MACHINE_INSTALL_TIME3 = @"Draw03";
        const string LOCAL_MACHINE_INSTALL_TIME4 = @"Draw04";
        const string LOCAL_MACHINE_INSTALL_TIME5 = @"Draw05";
        const int MAX_PATH = 260;

        /// <summary>
        /// Result codes of BootOK; RC_ERROR_ENVIRONMENT is also the default it returns when any
        /// check along the license path fails.
        /// </summary>
        public const int RC_SUCCESS = 0;
        public const int RC_ERROR_ENVIRONMENT = 1;
        public const int RC_ERROR_NO_LICENSE = 2;
        public const int RC_ERROR_UNKNOWN = 0x80;

        /// <summary>
        /// Bit flags for the registry time helpers. When dwModeSearchClassesRoot is set it wins
        /// over dwModeSearchLocalMachine, and dwModeShadow switches to the shadow key and value
        /// names. dwModeCreateKey makes the writer create the key instead of opening it.
        /// </summary>
        public const int dwModeSearchSystemFolder = 0x1;
        public const int dwModeSearchClassesRoot = 0x2;
        public const int dwModeSearchLocalMachine = 0x4;
        public const int dwModeShadow = 0x8;
        public const int dwModeCreateKey = 0x10;
        public const int dwBootConditionDate = 0x100;
        public const int dwBootConditionTimeSpan = 0x200;
        public const int dwFourceWrite = 0x400;

       
        /// <summary>
        /// Uses the creation time of the folder holding the running assembly as the install time;
        /// RegistSerialCode uses it only when it lies less than a day in the past.
        /// </summary>
        DateTime GetInstallDateTimeByParentFolder()
        {
            string folderPath = GetInstallFolderPath();
            DirectoryInfo dirInfo = new DirectoryInfo(folderPath);
            
            return dirInfo.CreationTime;
        }



        /// <summary>
        /// Reads one stored install time and splits it into calendar fields. The ClassesRoot branch
        /// reads two DWORDs from the main or shadow key, and the other branch reads the five
        /// HKEY_LOCAL_MACHINE values. Four bytes are pulled out of them and rejoined into the
        /// packed date for GetDecodedDate. Returns false when the key is absent or reading throws;
        /// the out fields then stay zero. A true result does not depend on GetDecodedDate's range
        /// check, so callers get whatever fields it produced.
        /// </summary>
        bool GetInstallDateTimeByRegistry(
            int iMode, 
            out int iYear, 
            out int iMonth,
            out int iDay,
            out int iHour,
            out int iMinute,
            out int iSecond
            )
        {
            bool bRet = true;
            RegistryKey rkKey;
            uint[] dwDat = new uint[8];
            
            iYear = 0;
            iMonth = 0;
            iDay = 0;
            iHour = 0;
            iMinute = 0;
            iSecond = 0;

            // The ClassesRoot bit is tested first, so the shadow mode, which sets both search
            // bits, always lands in this branch.
            if (0 != (iMode & dwModeSearchClassesRoot))
            {
                uint dwDat01 = 0;
                uint dwDat02 = 0;   
                string szKey1,szKey2,szKeyMain;

                rkKey = null;

                // Without the shadow flag the main key and its value pair are read; with it, the
                // shadow key and the shadow value names are read instead.
                if (0 == (iMode & dwModeShadow))
                {
                    szKeyMain = VSTR_CLASSES_ROOT_KEY_NAME;
                    szKey1 = CLASSES_ROOT_INSTALL_TIME1;
                    szKey2 = CLASSES_ROOT_INSTALL_TIME2;
                }
                else
                {
                    szKeyMain = VSTR_SHADOW_KYE_NAME;
                    szKey1 = CLASSES_ROOT_INSTALL_TIME_S1;
                    szKey2 = CLASSES_ROOT_INSTALL_TIME_S2;
                }

                // HKEY_CLASSES_ROOT から取得する
                try
                {
                    rkKey = Registry.ClassesRoot.OpenSubKey(szKeyMain);
                    if (null == rkKey)
                    {
                        bRet = false;
                    }
                    else 
                    {
                        // GetValue returns a boxed int for a DWORD; a missing value gives null and
                        // the cast throws, which the catch below turns into false.
                        dwDat01 = (uint)((int)rkKey.GetValue(szKey1));
                        dwDat02 = (uint)((int)rkKey.GetValue(szKey2));
                
                        // Only the low 16 bits of each DWORD carry date data, written there by
                        // SetInstallDateTimeToRegistry. Example: a packed date 0x895F82C3 is
                        // stored as low halves 0x895F and 0x82C3, giving bytes 0x89, 0x5F, 0x82,
                        // 0xC3.
                        dwDat[0] = (dwDat01 >> 8) & 0xFF;
                        dwDat[1] = (dwDat01 >> 0) & 0xFF;
                        dwDat[2] = (dwDat02 >> 8) & 0xFF;
                        dwDat[3] = (dwDat02 >> 0) & 0xFF;

                        dwDat[4] = (dwDat01 >> 24) & 0xFF;
                        dwDat[5] = (dwDat01 >> 16) & 0xFF;
                        dwDat[6] = (dwDat02 >> 24) & 0xFF;
                        dwDat[7] = (dwDat02 >> 16) & 0xFF;
                    }
                }
                catch (System.Exception exp)
                {
                    // Any failure while reading this key, such as a missing value, is shown to the
                    // user in a message box before the method reports false.
                    MessageBox.Show(exp.ToString());
                    bRet = false;
                }
                finally
                {
                    if (rkKey != null)
                    {
                        rkKey.Close();
                    }
                }
            }
            else
            {
                uint dwDat02 = 0;
                uint dwDat03 = 0;
                uint dwDat04 = 0;
                uint dwDat05 = 0;

                rkKey = null;

                // HKEY_LOCAL_MACHINE から取得する
                try
                {
                    // An absent key leaves rkKey null, and the GetValue calls below then throw
                    // into the catch, which reports false.
                    rkKey = Registry.LocalMachine.OpenSubKey(VSTR_LOCAL_MACHINE_KEY_NAME);
        
                    {
                        int key1 = (int)rkKey.GetValue(LOCAL_MACHINE_INSTALL_TIME1);
                        dwDat02 = (uint)((int)rkKey.GetValue(LOCAL_MACHINE_INSTALL_TIME2));
                        dwDat03 = (uint)((int)rkKey.GetValue(LOCAL_MACHINE_INSTALL_TIME3));
                        dwDat04 = (uint)((int)rkKey.GetValue(LOCAL_MACHINE_INSTALL_TIME4));
                        dwDat05 = (uint)((int)rkKey.GetValue(LOCAL_MACHINE_INSTALL_TIME5));

                        // The date's high two bytes come from the top half of the second value and
                        // its low two bytes from the bottom half of the fourth, matching the
                        // layout SetInstallDateTimeToRegistry uses.
                        dwDat[0] = (dwDat02 >> 24) & 0xFF;
                        dwDat[1] = (dwDat02 >> 16) & 0xFF;
                        dwDat[2] = (dwDat04 >> 8) & 0xFF;
                        dwDat[3] = (dwDat04 >> 0) & 0xFF;

                        dwDat[4] = (dwDat03 >> 24) & 0xFF;
                        dwDat[5] = (dwDat03 >> 16) & 0xFF;
                        dwDat[6] = (dwDat05 >> 24) & 0xFF;
                        dwDat[7] = (dwDat05 >> 16) & 0xFF;
                    }
                }
                catch (System.Exception)
                {
                    bRet = false;
                }
                finally
                {
                    if (rkKey != null)
                    {
                        rkKey.Close();
                    }
                }
            }

            // Rebuilds the packed date from the first four bytes, most significant first; for
            // bytes 0x89, 0x5F, 0x82, 0xC3 the result is 0x895F82C3.
            if (bRet)
            {
                uint dwDatT;

                dwDatT = dwDat[0];
                dwDatT = ((dwDatT << 8) & 0xFFFFFF00) + dwDat[1];
                dwDatT = ((dwDatT << 8) & 0xFFFFFF00) + dwDat[2];
                dwDatT = ((dwDatT << 8) & 0xFFFFFF00) + dwDat[3];

                // DWORD型の日付を YYYY-mm-dd hh:mm:ss の各要素に分割します
                GetDecodedDate(dwDatT, out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond);
            }


            return bRet; 
        
        }




        /// <summary>
        /// Unpacks the 32-bit date layout made by GetEncodedDate. The minute is in bits 26-31, the
        /// day in 21-25, the low three year bits in 18-20 and the seconds in 12-17. The high three
        /// year bits are in 9-11, the hour in 4-8 and the month in 0-3. The year is 2000 plus a
        /// six-bit offset. Returns false if any field is out of range, but fills every field in
        /// either case.
        /// </summary>
        bool GetDecodedDate(uint dwDateTime, 
            out int iYear, 
            out int iMonth,  
            out int iDay,  
            out int iHoure,  
            out int iMinute, 
            out int iSecond)
        {
            bool bRet = true;

            int iYear1; // 18-20bit目のデータで年を示す 
            int iYear2; // 9-11bit目のデータで年を示す 

            iYear1 = (int)((dwDateTime >> 18) & 0x07);
            iYear2 = (int)((dwDateTime >> 9) & 0x07);

            // Rejoins the six-bit year offset: high three bits times eight plus low three bits.
            // Example: year2 = 1 and year1 = 7 give 15, so the year is 2015.
            iYear = (iYear2 * 8) & 0x38;
            iYear = (iYear + iYear1);
            iYear += 2000;

            iMinute = (int)((dwDateTime >> 26) & 0x3F); // 26-31bit目のデータで分を示す 
            iDay = (int)((dwDateTime >> 21) & 0x1F);    // 21-25bit目のデータで日を示す 
            iSecond = (int)((dwDateTime >> 12) & 0x3F); // 12-17bit目のデータで秒を示す 
            iHoure = (int)((dwDateTime >> 4) & 0x1F);       // 4-8bit目のデータで時を示す 
            iMonth = (int)(dwDateTime & 0x0F);          // 0-3bit目のデータで月を示す 

            // エラーチェック
            if ((2000 >= iYear) || (2063 < iYear))
            {
                bRet = false;
            }
            if ((1 > iMonth) || (12 < iMonth))
            {
                bRet = false;
            }
            if ((1 > iDay) || (31 < iDay))
            {
                bRet = false;
            }
            if ((0 > iHoure) || (23 < iHoure))
            {
                bRet = false;
            }
            if ((0 > iMinute) || (59 < iMinute))
            {
                bRet = false;
            }
            if ((0 > iSecond) || (59 < iSecond))
            {
                bRet = false;
            }
            
            // The year must be 2001 to 2063. An offset of 0 fails, so a date in the year 2000
            // never validates even though GetEncodedDate can pack it.
            return bRet;            
        }




        /// <summary>
        /// Packs calendar fields into one DWORD, the inverse of GetDecodedDate. Each field is
        /// shifted and masked into its slot, so values wider than their slot lose their high bits
        /// instead of spilling into neighbours. Example: 2015-03-10 12:34:56 packs to 0x895F82C3.
        /// </summary>
        uint GetEncodedDate(
            int iYear, 
            int iMonth,  
            int iDay,  
            int iHoure,  
            int iMinute, 
            int iSecond)
        {
            // Only years 2000 to 2063 fit, since the offset is stored in six bits; the offset is
            // split into a low and a high three-bit group stored apart.
            iYear = iYear - 2000;

            uint dwDateTime;
            int iYear1; // 18-20bit目のデータで年を示す 
            int iYear2; // 9-11bit目のデータで年を示す 

            // For 2015 the offset 15 (binary 001111) gives year1 = 7 and year2 = 1.
            iYear1 = (iYear & 0x07);
            iYear2 = ((iYear >> 3) & 0x07);

            // YYYY-mm-dd hh:mm:ss の各要素を
            // DWORD型の日付データにエンコードします
            dwDateTime = (uint)(iMinute << 26) & 0xFC000000;
            // For the 2015-03-10 12:34:56 example, the minute 34 gives 0x88000000 and the day 10
            // gives 0x01400000. Year1 7 gives 0x001C0000, the seconds 56 give 0x00038000, year2
            // gives 0x200, the hour 12 gives 0xC0 and the month 3 gives 3.
            dwDateTime |= (uint)(iDay << 21) & 0x03E00000;
            dwDateTime |= (uint)(iYear1 << 18) & 0x001C0000;
            dwDateTime |= (uint)(iSecond << 12) & 0x0003F000;
            dwDateTime |= (uint)(iYear2 << 9) & 0x00000E00;
            dwDateTime |= (uint)(iHoure << 4) & 0x000001F0;
            dwDateTime |= (uint)(iMonth) & 0x0000000F;

            return dwDateTime;
        }

        
        
        
        
        /// <summary>
        /// Directory of the first module of the executing assembly, that is the folder holding the
        /// program file.
        /// </summary>
        static string GetInstallFolderPath()
        {
            string folderPath;

            folderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            return folderPath;
        }

        



        /// <summary>
        /// Writes a packed install time into the registry. The date's bytes are mixed into random
        /// DWORDs so only fixed bit ranges carry data, in the layout GetInstallDateTimeByRegistry
        /// reads back. iMode picks the hive, the value names and whether the key is created or only
        /// opened for writing. Returns false on a null or empty key name, a key that cannot be
        /// opened or any write failure.
        /// </summary>
        bool SetInstallDateTimeToRegistry(
            string lpszKey,
            uint iMode,
            int iYear,
            int iMonth,
            int iDay,
            int iHour,
            int iMinute,
            int iSecond)
        {
            bool bRet;

            uint dwDateTime;
            Random rnd = new Random();

            // The key name is checked before anything else, so an empty name writes nothing.
            if (String.IsNullOrEmpty(lpszKey))
            {
                return false;
            }

            RegistryKey rkKey = null;

            bRet = true;

            dwDateTime = GetEncodedDate(iYear, iMonth, iDay, iHour, iMinute, iSecond);

            rnd.Next();

            if (0 != (iMode & dwModeSearchClassesRoot))
            {
                uint dwDat01;
                uint dwDat02;
                string szKey1, szKey2;

                // Random upper halves surround the date data; the reader masks them away, so each
                // write gives different DWORD values for the same date.
                dwDat01 = (uint)(rnd.Next());
                dwDat02 = (uint)(rnd.Next());

                // The first value's low 16 bits get the date's high 16 bits and the second value's
                // low 16 bits get the date's low 16 bits. For 0x895F82C3 the values end in 0x895F
                // and 0x82C3.
                dwDat01 = (dwDat01 & 0xFFFF00FF) | ((dwDateTime >> 16) & 0x0000FF00);
                dwDat01 = (dwDat01 & 0xFFFFFF00) | ((dwDateTime >> 16) & 0x000000FF);

                dwDat02 = (dwDat02 & 0xFFFF00FF) | (dwDateTime & 0x0000FF00);
                dwDat02 = (dwDat02 & 0xFFFFFF00) | (dwDateTime & 0x000000FF);


                if (0 == (iMode & dwModeShadow))
                {
                    szKey1 = CLASSES_ROOT_INSTALL_TIME1;
                    szKey2 = CLASSES_ROOT_INSTALL_TIME2;
                }
                else
                {
                    szKey1 = CLASSES_ROOT_INSTALL_TIME_S1;
                    szKey2 = CLASSES_ROOT_INSTALL_TIME_S2;
                }

                try
                {
                    // With dwModeCreateKey the key is created if absent; without it the key must
                    // already exist, or OpenSubKey returns null and the method returns false.
                    if (0 != (iMode & dwModeCreateKey))
                    {
                        rkKey = Registry.ClassesRoot.CreateSubKey(lpszKey);
                    }
                    else
                    {
                        rkKey = Registry.ClassesRoot.OpenSubKey(lpszKey,true);
                    }

                    // A null key here means the subkey could not be opened, so nothing is written
                    // and false is returned.
                    if (null == rkKey)
                    {
                        bRet = false;
                    }
                    else
                    {
                        rkKey.SetValue(szKey1, (int)dwDat01, RegistryValueKind.DWord);
                        rkKey.SetValue(szKey2, (int)dwDat02, RegistryValueKind.DWord);
                    }
                }
                catch (System.Exception)
                {
                    bRet = false;
                }
                finally
                {
                    if (rkKey != null)
                    {
                        rkKey.Close();
                    }
                }
            }
            else
            {
                // All five values start random; only selected bytes of the second to fifth are
                // overwritten with date bytes below.
                uint dwDat01 = (uint)(rnd.Next());
                uint dwDat02 = (uint)(rnd.Next());
                uint dwDat03 = (uint)(rnd.Next());
                uint dwDat04 = (uint)(rnd.Next());
                uint dwDat05 = (uint)(rnd.Next());

                // The second value's top two bytes take the date's top two bytes, in place, so
                // 0x895F82C3 puts 0x89 and 0x5F there.
                dwDat02 = (dwDat02 & 0x00FFFFFF) | (dwDateTime & 0xFF000000);
                dwDat02 = (dwDat02 & 0xFF00FFFF) | (dwDateTime & 0x00FF0000);

                dwDat04 = (dwDat04 & 0xFFFF00FF) | (dwDateTime & 0x0000FF00);
                dwDat04 = (dwDat04 & 0xFFFFFF00) | (dwDateTime & 0x000000FF);

                // The third value gets the date's second byte in its top byte and its top byte in
                // bits 8-15, a swapped copy of the high half.
                dwDat03 = (dwDat03 & 0x00FFFFFF) | ((dwDateTime <<  8) & 0xFF000000);
                dwDat03 = (dwDat03 & 0xFFFF00FF) | ((dwDateTime >> 16) & 0x0000FF00);
 
                // The fifth value gets the date's lowest byte in bits 16-23 and its second-lowest
                // byte in bits 0-7, a copy of the low half.
                dwDat05 = (dwDat05 & 0xFF00FFFF) | ((dwDateTime << 16) & 0x00FF0000);
                dwDat05 = (dwDat05 & 0xFFFFFF00) | ((dwDateTime >>  8) & 0x000000FF);


                rkKey = null;

                try
                {
                    // When the key cannot be opened, rkKey is null and the first SetValue throws,
                    // which the catch reports as false.
                    if (0 != (iMode & dwModeCreateKey))
                    {
                        rkKey = Registry.LocalMachine.CreateSubKey(lpszKey);
                    }
                    else
                    {
                        rkKey = Registry.LocalMachine.OpenSubKey(lpszKey, true);
                    }


                    // The first value carries no date data; it is written only so all five Draw
                    // values exist together.
                    rkKey.SetValue(LOCAL_MACHINE_INSTALL_TIME1, (int)dwDat01, RegistryValueKind.DWord);
                    rkKey.SetValue(LOCAL_MACHINE_INSTALL_TIME2, (int)dwDat02, RegistryValueKind.DWord);
                    rkKey.SetValue(LOCAL_MACHINE_INSTALL_TIME3, (int)dwDat03, RegistryValueKind.DWord);
                    rkKey.SetValue(LOCAL_MACHINE_INSTALL_TIME4, (int)dwDat04, RegistryValueKind.DWord);
                    rkKey.SetValue(LOCAL_MACHINE_INSTALL_TIME5, (int)dwDat05, RegistryValueKind.DWord);
                }
                catch (System.Exception)
                {
                    bRet = false;
                }
                finally
                {
                    if (rkKey != null)
                    {
                        rkKey.Close();
                    }
                }
            }

            return bRet;
        }



        /// <summary>
        /// Gathers the install time from the main ClassesRoot key, the LocalMachine key and the
        /// shadow key and picks one. If both main copies exist they must agree exactly, or the
        /// result is false. If only one exists it is used. The shadow copy is used only when
        /// neither main copy exists. The three out flags report which reads succeeded, whatever is
        /// picked.
        /// </summary>
        bool GetInstallTime(
            out int iYear, 
            out int iMonth, 
            out int iDay, 
            out int iHour, 
            out int iMinute, 
            out int iSecond,
            out bool bClass,
            out bool bLocal,
            out bool bShadow )
        {

            bool bRet = false;

            int tmpYear, tmpMonth, tmpDay, tmpHour, tmpMinute, tmpSecond;
            DateTime dtClass = new DateTime();
            DateTime dtLocal = new DateTime();
            DateTime dtShadow = new DateTime();

            iYear = iMonth = iDay = iHour = iMinute = iSecond = 0;

            // A failed read leaves the DateTime at its default, but it is then never used, since
            // the matching flag gates every use below.
            bClass = GetInstallDateTimeByRegistry(
                dwModeSearchClassesRoot, 
                out tmpYear, 
                out tmpMonth, 
                out tmpDay, 
                out tmpHour, 
                out tmpMinute, 
                out tmpSecond );
            if( bClass )
            {
                dtClass = new DateTime(tmpYear, tmpMonth, tmpDay, tmpHour, tmpMinute, tmpSecond);
            }

            bLocal = GetInstallDateTimeByRegistry( 
                dwModeSearchLocalMachine,
                out tmpYear,
                out tmpMonth,
                out tmpDay,
                out tmpHour,
                out tmpMinute,
                out tmpSecond);
            if( bLocal )
            {
                dtLocal = new DateTime( tmpYear, tmpMonth, tmpDay, tmpHour, tmpMinute, tmpSecond );
            }

            // Both search bits are set, but the ClassesRoot bit decides the branch, so this reads
            // the shadow values under HKEY_CLASSES_ROOT.
            bShadow = GetInstallDateTimeByRegistry(
                dwModeSearchLocalMachine | dwModeSearchClassesRoot | dwModeShadow,
                out tmpYear,
                out tmpMonth,
                out tmpDay,
                out tmpHour,
                out tmpMinute,
                out tmpSecond);
            if( bShadow )
            {
                dtShadow = new DateTime(tmpYear, tmpMonth, tmpDay, tmpHour, tmpMinute, tmpSecond);
            }

            // A main copy takes priority: a present shadow copy is ignored whenever either main
            // copy exists, even if they disagree.
            if( bClass || bLocal ) 
            {
                // Two present main copies that differ give false with all fields left at zero,
                // rather than using one of them.
                if( bClass && bLocal ) 
                {
                    if( dtClass.Equals(dtLocal) )
                    {
                        bRet = true;
                        iYear = dtClass.Year;
                        iMonth = dtClass.Month;
                        iDay = dtClass.Day;
                        iHour = dtClass.Hour;
                        iMinute = dtClass.Minute;
                        iSecond = dtClass.Second;
                    }
                }
                else if( bClass )
                {
                    bRet = true;
                    iYear = dtClass.Year;
                    iMonth = dtClass.Month;
                    iDay = dtClass.Day;
                    iHour = dtClass.Hour;
                    iMinute = dtClass.Minute;
                    iSecond = dtClass.Second;
                }
                else 
                {
                    bRet = true;
                    iYear = dtLocal.Year;
                    iMonth = dtLocal.Month;
                    iDay = dtLocal.Day;
                    iHour = dtLocal.Hour;
                    iMinute = dtLocal.Minute;
                    iSecond = dtLocal.Second;
                }
            }
            else if( bShadow )
            {
                // Reached only when neither main copy could be read, so the shadow copy alone
                // supplies the install time.
                bRet = true;
                iYear = dtShadow.Year;
                iMonth = dtShadow.Month;
                iDay = dtShadow.Day;
                iHour = dtShadow.Hour;
                iMinute = dtShadow.Minute;
                iSecond = dtShadow.Second;
            }

            return bRet;
        }



        /// <summary>
        /// Builds the stored license string from a serial code and a time. SerialCode.Decode splits
        /// the serial into a key string and a number; on failure the method returns null. Four key
        /// characters of 7 bits, the 32-bit packed time and the 16-bit number with four random bits
        /// make an 80-bit string, written as 20 lowercase hex digits and then shuffled by
        /// LscparShuffleTable. DecodeLicenseSerialCode undoes each step.
        /// </summary>
        string EncodeLicenseSerialCode(
            string  strSerialCode,
            int     iYear,
            int     iMonth,
            int     iDay,
            int     iHoure,
            int     iMinute,
            int     iSecond
            )
        {
            int     iCode;
            uint    dwTime;
            char    dwBuf;

            string  strRetCode;
            string  strKeyCode;
            string  dwEnc1, dwEnc2, dwEnc3;

            SerialCode _serialcode = new SerialCode();
            Random random = new Random();
            strRetCode = null;

            dwTime = GetEncodedDate(iYear, iMonth, iDay, iHoure, iMinute, iSecond);

            // Everything below runs only if the serial decodes; otherwise strRetCode stays null,
            // which RegistSerialCode treats as failure.
            if (_serialcode.Decode(strSerialCode, out strKeyCode, out iCode) == true)
            {
                dwEnc1 = "";
                // Each key character keeps only its low 7 bits, so a character above 0x7F is
                // stored changed and will not read back equal.
                for (int i = 0; i < SERIAL_CODE_STRING_PART_LEN; i++)
                {
                    if (strKeyCode.Length <= i)
                    {
                        // Keys shorter than four characters are padded with character 0, giving
                        // seven zero bits per missing character.
                        dwBuf = (char)0;
                    }
                    else
                    {
                        dwBuf = strKeyCode[i];
                    }
                    String strTemp;
                    strTemp = GetBinaryValueString((uint)(dwBuf & 0x7F), 7);
                    dwEnc1 = dwEnc1 + strTemp;
                }

                // The packed time always takes exactly 32 bits here, zero-padded on the left.
                dwEnc2 = GetBinaryValueString(dwTime, 32);

                // The number is cut to its low 16 bits, so only values 0 to 65535 survive the
                // round trip.
                dwEnc3 = GetBinaryValueString((uint)iCode, 16);
      
                dwBuf = (random.Next(0, 2) != 0) ? '1' : '0';
                // Random bits go in at 12, 8, 4 and then 0, highest first, so each insert leaves
                // the earlier offsets valid. The result is four 5-bit groups, each a random bit
                // followed by four code bits; the decoder drops the first bit of each group.
                dwEnc3 = dwEnc3.Insert(12, dwBuf.ToString());
                dwBuf = (random.Next(0, 2) != 0) ? '1' : '0';
                dwEnc3 = dwEnc3.Insert(8, dwBuf.ToString());
                dwBuf = (random.Next(0, 2) != 0) ? '1' : '0';
                dwEnc3 = dwEnc3.Insert(4, dwBuf.ToString());
                dwBuf = (random.Next(0, 2) != 0) ? '1' : '0';
                dwEnc3 = dwEnc3.Insert(0, dwBuf.ToString());


                // The joined string is 28 + 32 + 20 = 80 characters, so cutting it into 4-bit
                // pieces leaves no remainder.
                dwEnc1 = dwEnc1 + dwEnc2;
                dwEnc1 = dwEnc1 + dwEnc3;

                strKeyCode = "";

                // Each 4-bit piece becomes one lowercase hex digit, so 80 bits give 20 digits.
                while (0 != (dwEnc1.Length))
                {
                    dwEnc2 = dwEnc1.Substring(0, 4);
                    dwEnc1 = dwEnc1.Substring(4);

                    strKeyCode = strKeyCode + (BinString2HexString(dwEnc2));
                }

                strRetCode = "";
                // For each output position, finds the table slot that names it and takes the digit
                // at that slot. Output position table[i] thus holds digit i, which the decoder
                // reverses by reading position table[i] into slot i.
                for (int idx = 0; idx < strKeyCode.Length; idx++)
                {
                    int idx2 = -1;

                    for (int i = 0; -1 != LscparShuffleTable[i]; i++)
                    {
                        if (idx == LscparShuffleTable[i])
                        {
                            idx2 = i;

                            break;
                        }
                    }

                    // idx2 stays -1 only if the table lacks this position, which cannot happen
                    // while the table covers 0 to 19.
                    strRetCode = strRetCode + strKeyCode[idx2];
                }
            }
            return strRetCode;
        }



        /// <summary>
        /// Reverses EncodeLicenseSerialCode. The method unshuffles the 20 digits, turns them into
        /// 80 bits and reads back four 7-bit characters, the packed time and the 16-bit number,
        /// discarding the random bit before each nibble. Returns true once the 80-bit length check
        /// passes, whether or not GetDecodedDate accepts the time fields.
        /// </summary>
        bool DecodeLicenseSerialCode(
            string      strEncodedData,
            out string  strKeyCode,
            out UInt32   iSerialNo,
            out int     iYear,
            out int     iMonth,
            out int     iDay,
            out int     iHour,
            out int     iMinute,
            out int     iSecond
            )
        {
            uint dwBuf;
            string BinData;
            string str0;

            string str1 = "0123456789ABCDEF";
            
            // The encoder writes lowercase hex while the digit table below is uppercase, so the
            // input is upper-cased first or no letter digit would be found.
            strEncodedData = strEncodedData.ToUpper();

            strKeyCode = "";
            iSerialNo = 0;

            iYear = 0;
            iMonth = 0;
            iDay = 0;
            iHour = 0;
            iMinute = 0;
            iSecond = 0;
            
            // シャフルされたライセンスキーを解析できる形に直します
            str0 = "";
            // Reads stored position table[i] into slot i, giving back the digit order from before
            // shuffling; only the positions named by the table are read.
            for (int i = 0; -1 != LscparShuffleTable[i]; i++)
            {
                str0 = str0 + strEncodedData[LscparShuffleTable[i]];
            }
            strEncodedData = str0;
                        

            BinData = "";
            for (int nch = 0; nch < strEncodedData.Length; nch++)
            {
                // Each hex digit's index in the table is its value, written as exactly four bits.
                BinData = BinData + GetBinaryValueString((uint)(str1.IndexOf(strEncodedData[nch])),4);
            }
            
            // ライセンスキーのサイズがおかしい場合
            if (BinData.Length != LICENSE_KEY_BINARY_LEN)
            {
                // Anything other than 80 bits cannot be split into the fixed fields, so decoding
                // stops with empty outputs.
                return false;
            }

            // Four 7-bit groups become the key characters. Example: bits 1010011 give 0x53, one
            // character.
            for (int i = 0; i < SERIAL_CODE_STRING_PART_LEN; i++)
            {
                string str2 = BinData.Substring(0, 7);
                BinData = BinData.Substring(7);

                dwBuf = BinString2Value(str2);

                strKeyCode = strKeyCode + ((char)dwBuf).ToString();
            }
        
            // The next 32 bits are the packed time, unpacked into fields in the form
            // GetEncodedDate wrote.
            str0 = BinData.Substring(0, 32);
            BinData = BinData.Substring(32);
            dwBuf = BinString2Value(str0);
            
            // The range check result is not kept, so out-of-range time fields still come back with
            // a true return.
            GetDecodedDate(dwBuf, out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond);

            // The last 20 bits are four 5-bit groups; each group's leading random bit is dropped
            // and its four code bits are shifted in, rebuilding a value up to 0xFFFF.
            for (int i = 0; i < SERIAL_CODE_STRING_PART_LEN; i++)
            {
                str0 = BinData.Substring(0, 5);
                BinData = BinData.Substring(5);

                // Drops the random bit inserted before each nibble, keeping the four code bits.
                str0 = str0.Substring(1);

                iSerialNo = iSerialNo << 4;
                iSerialNo = iSerialNo + BinString2Value(str0);
            }

            return true;
        }

        /// <summary>
        /// Reads a binary string most significant bit first, treating any character other than '0'
        /// as 1. Example: "1011" gives 11; an empty string gives 0, and inputs over 32 characters
        /// lose their leading bits.
        /// </summary>
        uint BinString2Value(string strSubStr)
        {
            uint dwRet = 0;

            for (int i = 0; i < strSubStr.Length; i++)
            {
                dwRet = dwRet << 1;
                dwRet = dwRet + (('0' == strSubStr[i]) ? (uint)0 : (uint)1);
            }

            return dwRet;
        }

        /// <summary>
        /// Formats the value as lowercase hex with no padding, so a 4-bit input always gives one
        /// digit; "1100" gives "c".
        /// </summary>
        String BinString2HexString(string strWord)
        {
            return BinString2Value(strWord).ToString("x");
        }

        /// <summary>
        /// Writes a value in binary, most significant bit first. iDigits pads with leading zeros or
        /// keeps only the low iDigits bits, and -1 leaves the natural width. Example: 5 with 7
        /// digits gives "101", then "0000101". A value of 0 yields the padded zeros, or "0" when no
        /// width is set.
        /// </summary>
        string GetBinaryValueString(uint iValue, int iDigits)
        {
            String str = "";

            while (0 != iValue)
            {
                // Bits are collected lowest first and reversed below, which gives the usual
                // left-to-right order.
                str = str + (((iValue & 0x00000001) != 0) ? "1" : "0");

                iValue = iValue >> 1;
            }
            // Reversal is needed because the loop produced the bits in ascending order.
            MakeReverse(ref str);

            // Truncating from the left keeps the low bits. Example: 0xFFFFFFFF with 4 digits gives
            // "1111".
            if (-1 != iDigits)
            {
                if (str.Length < iDigits)
                {
                    String buf = "";

                    for (int i = 0; i < iDigits - str.Length; i++)
                    {
                        buf = buf + ("0");
                    }

                    str = buf + (str);
                }
                else if (iDigits < str.Length)
                {
                    str = str.Substring(str.Length - iDigits);
                }
            }


            // Only reached with an empty string when the value is 0 and iDigits is -1 or 0.
            if (0 == str.Length)
            {
                str = "0";
            }

            return str;
        }	






        /// <summary>
        /// Reads the saved license string from HKEY_LOCAL_MACHINE. Returns false with an empty
        /// string when the key or value is missing or the read throws, for example a non-string
        /// value failing the cast.
        /// </summary>
        bool LoadSerialCode(
            out string strSerialCode)
        {
            bool _RET = true;
            RegistryKey key = null;

            strSerialCode = "";

            try
            {
                key = Registry.LocalMachine.OpenSubKey(VSTR_SERIAL_CODE_KEY_NAME);
                if (key == null)
                {
                    _RET = false;
                }
                else
                {
                    // A missing value gives null here, which is reported as false; the out string
                    // is then null rather than empty.
                    strSerialCode = (string)key.GetValue(VSTR_SERIAL_CODE_VALUE_NAME);
                    if (strSerialCode == null)
                    {
                        _RET = false;
                    }
                }
            }
            catch (System.Exception)
            {
                _RET = false;
                strSerialCode = "";
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }

            return _RET;
        }




        /// <summary>
        /// Stores the encoded license string under HKEY_LOCAL_MACHINE, creating the key if needed;
        /// false if the key cannot be created or the write throws.
        /// </summary>
        bool SaveSerialCode(string strSerialCode)
        {
            bool bRet = true;
            RegistryKey key = null;

            try
            {
                key = Registry.LocalMachine.CreateSubKey(VSTR_SERIAL_CODE_KEY_NAME);

                if (key == null)
                {
                    bRet = false;
                }
                else
                {
                    key.SetValue(VSTR_SERIAL_CODE_VALUE_NAME, strSerialCode);
                }
            }
            catch (System.Exception)
            {
                bRet = false;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
            
            return bRet;
        }





        /// <summary>
        /// Records the current time as the last boot time, but only moves it forward. The value is
        /// written if none can be loaded or the stored time is earlier than now, so a clock set
        /// back leaves the later stored time in place. Returns false on any registry or date
        /// failure.
        /// </summary>
        bool SaveLastBootTime()
        {
            bool bRet = true;
            RegistryKey key = null;

            try
            {
                key = Registry.CurrentUser.CreateSubKey(VSTR_APP_SETTING_PATH);
            
                if (key == null)
                {
                    bRet = false;
                }
                else
                {
                    int iYear = 0, iMonth = 0, iDay = 0;
                    int iHour = 0, iMinute = 0, iSecond = 0;

                    DateTime dt = DateTime.Now;
                    // Packed at once so the same instant is both compared and written.
                    uint dwTime = GetEncodedDate(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

                    // LoadLastBootTime opens its own read handle to the same key, so the check
                    // runs while this writable handle is still open.
                    if (!LoadLastBootTime(out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond))
                    {
                        key.SetValue(VSTR_LAST_BOOT_TIME_VALUE_NAME, (int)dwTime, RegistryValueKind.DWord);
                    }
                    else
                    {
                        DateTime dt2 = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);

                        // A stored time equal to or later than now is kept; only a strictly
                        // earlier one is replaced.
                        if (dt2 < dt)
                        {
                            key.SetValue(VSTR_LAST_BOOT_TIME_VALUE_NAME, (int)dwTime, RegistryValueKind.DWord);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                bRet = false;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
            
            return bRet;
        }




        /// <summary>
        /// Reads and unpacks the last boot time from HKEY_CURRENT_USER. Returns false if the key is
        /// absent or the value is missing, since the null unboxing throws into the catch. A true
        /// result does not check that the decoded fields are in range.
        /// </summary>
        bool LoadLastBootTime(
            out int iYear, out int iMonth, out int iDay,
            out int iHour, out int iMinute, out int iSecond)
        {
            iYear = iMonth = iDay = 0;
            iHour = iMinute = iSecond = 0;

            bool _RET = true;
            RegistryKey key = null;

            try
            {
                key = Registry.CurrentUser.OpenSubKey(VSTR_APP_SETTING_PATH);

                if (key == null)
                {
                    _RET = false;
                }
                else
                {
                    // The DWORD is read as int and reinterpreted as uint, so a packed date with
                    // bit 31 set, minute 32 or later, reads back unchanged.
                    uint dwTime = (uint)((int)key.GetValue(VSTR_LAST_BOOT_TIME_VALUE_NAME));

                    GetDecodedDate(dwTime, out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond);
                }
            }
            catch (System.Exception)
            {
                _RET = false;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }

            return _RET;
        }



        /// <summary>
        /// Decides at startup whether the program may run. It loads and decodes the stored license
        /// string, requires its key code to be in the list, and requires its time to equal the
        /// install time from GetInstallTime to the second. It then applies a seven-day rule.
        /// Example: license time day 1, boots on day 3 and day 10 both succeed, and day 10 also
        /// creates the shadow key. Later boots pass because the shadow exists. Without the shadow,
        /// a last boot past day 8 returns RC_ERROR_ENVIRONMENT.
        /// </summary>
        public int BootOK()
        {
            // Starts as the environment error, so every license check that fails below simply
            // falls through to this value.
            int _RET = RC_ERROR_ENVIRONMENT;
            string str;
            uint dwCode;
            string strKeyCode;

            bool bClass, bLocal, bShadow;

            int iYear, iMonth, iDay, iHour, iMinute, iSecond;



            // With no stored license, a surviving install time means registry data without a
            // license (environment error), and none means no license at all.
            if (LoadSerialCode(out str))
            {
                int iYear1, iMonth1, iDay1, iHour1, iMinute1, iSecond1;
                bool bFound;
                // The seven-day window that both the last boot time and the current time are
                // measured against, counted from the license time.
                TimeSpan ts_rd = new TimeSpan( 7 , 0 , 0 , 0 );

                bShadow = false;

                if (DecodeLicenseSerialCode(str, out strKeyCode,
                    out dwCode, out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond))
                {
                    bFound = false;

                    // Linear search stopping at the null terminator; an unknown key code leaves
                    // bFound false and the result at the default error.
                    for (int i = 0; null != LscpszKeys[i]; i++)
                    {
                        if (0 == String.Compare(strKeyCode, LscpszKeys[i]))
                        {
                            bFound = true;

                            break;
                        }
                    }

                    if (bFound)
                    {
                        // The install time from the registry must match the time inside the
                        // license exactly, so a license string copied onto another install with a
                        // different stored time fails.
                        if (GetInstallTime(
                                out iYear1,
                                out iMonth1,
                                out iDay1,
                                out iHour1,
                                out iMinute1,
                                out iSecond1,
                                out bClass,
                                out bLocal,
                                out bShadow)
                            && (iYear == iYear1)
                            && (iMonth == iMonth1)
                            && (iDay == iDay1)
                            && (iHour == iHour1)
                            && (iMinute == iMinute1)
                            && (iSecond == iSecond1)
                            )
                        {
                            // dsLic is the license's own time, used as the start of the seven-day
                            // window.
                            DateTime dsLic = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
                            
                            // Reads the shadow copy on its own, since GetInstallTime's shadow flag
                            // reflects only whether the shadow read succeeded, not its value.
                            bShadow = GetInstallDateTimeByRegistry(
                                    dwModeShadow | dwModeSearchClassesRoot | dwModeSearchLocalMachine,
                                    out iYear1,
                                    out iMonth1,
                                    out iDay1,
                                    out iHour1,
                                    out iMinute1,
                                    out iSecond1);
                            
                            // Without a stored last boot time this check is skipped and only the
                            // current time decides below.
                            if (LoadLastBootTime(out iYear1, out iMonth1, out iDay1, out iHour1, out iMinute1, out iSecond1)
                               )
                            {
                                DateTime dsLastBoot = new DateTime(iYear1, iMonth1, iDay1, iHour1, iMinute1, iSecond1);
                	            // Example: license time day 1, last boot day 10: 9 days exceeds 7,
                	            // and with no shadow key the method stops with the environment
                	            // error.
                	            if ((ts_rd < (dsLastBoot - dsLic))
                		            && (!bShadow)
                		            ) 
                    		    {
                            		    return _RET;
                		            }
                            }
                                        
                            // Success needs the current time within seven days of the license, or
                            // a shadow copy, or both main copies present. Example: day 10 with
                            // both main copies but no shadow succeeds.
                            if (!(ts_rd < (DateTime.Now - dsLic)) || bShadow || (bClass && bLocal))
                            {
                                _RET = RC_SUCCESS;

                                // Past seven days with no shadow, the shadow key is created with
                                // the license time, so later boots pass the last-boot check above.
                                if ((!bShadow) && (ts_rd < (DateTime.Now - dsLic)))
                                {
                                    if (!SetInstallDateTimeToRegistry(
                                        VSTR_SHADOW_KYE_NAME,
                                        dwModeShadow | dwModeSearchLocalMachine | dwModeSearchClassesRoot | dwModeCreateKey,
                                        iYear, iMonth, iDay, iHour, iMinute, iSecond))
                                    {
                                        // A failed shadow write turns success into
                                        // RC_ERROR_UNKNOWN, and the last boot time is then not
                                        // saved.
                                        _RET = (int)RC_ERROR_UNKNOWN;
                                    }
                                    else
                                    {
                                        SaveLastBootTime();
                                    }
                                }
                                else
                                {
                                    // Every other success path still records the boot time, moving
                                    // the stored last boot forward.
                                    SaveLastBootTime();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // GetInstallTime may return false with data still present, such as two main copies
                // that disagree, which then also gives RC_ERROR_NO_LICENSE.
                if (GetInstallTime(out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond, out bClass, out bLocal, out bShadow))
                {
                    _RET = RC_ERROR_ENVIRONMENT;
                }
                else
                {
                    _RET = RC_ERROR_NO_LICENSE;
                }
            }

            return _RET;
        }





        /// <summary>
        /// Accepts a serial code only if SerialCode.Decode succeeds and the key string it yields
        /// equals one of the listed key codes; the number it yields is not checked.
        /// </summary>
        public bool IsValidSerialCode(string strSerialCode)
        {
            bool bRet = false;
            int iCode;
            string strKeyCode;
            SerialCode _SerialCode = new SerialCode();

            if (_SerialCode.Decode(strSerialCode, out strKeyCode, out iCode) == true)
            {
                for (int i = 0; null != LscpszKeys[i]; i++)
                {
                    if (0 == String.Compare(strKeyCode, LscpszKeys[i]))
                    {
                        bRet = true;

                        break;
                    }
                }
            }
            return bRet;
        }



        /// <summary>
        /// Registers a serial code. It picks an install time, the folder creation time if less than
        /// a day old and otherwise now, then encodes and saves the license string. It writes that
        /// time to the ClassesRoot and LocalMachine keys and pulls the last boot time back if
        /// needed. Returns false if the code is invalid or encoding or saving fails. Returns true
        /// only if every later write also succeeds.
        /// </summary>
        public bool RegistSerialCode( string strSerialCode )
        {
            bool bRet = false;

            DateTime installDateTime;
            DateTime nowTime;
            TimeSpan ts1day = new TimeSpan( 1 , 0 , 0 , 0 );
            int year1, month1, day1, hour1, minute1, second1;

            // シリアルコードが有効の場合
            if (IsValidSerialCode(strSerialCode))
            {
                string str;

                // Example: a folder created three hours ago gives that creation time; one created
                // two days ago gives the current time.
                installDateTime = GetInstallDateTimeByParentFolder();
                nowTime = DateTime.Now;

                // A creation time later than now makes the difference negative, which also counts
                // as less than a day.
                if (ts1day > nowTime - installDateTime)
                {
                    year1 = installDateTime.Year;
                    month1 = installDateTime.Month;
                    day1 = installDateTime.Day;
                    hour1 = installDateTime.Hour;
                    minute1 = installDateTime.Minute;
                    second1 = installDateTime.Second;
                }
                else
                {
                    year1 = nowTime.Year;
                    month1 = nowTime.Month;
                    day1 = nowTime.Day;
                    hour1 = nowTime.Hour;
                    minute1 = nowTime.Minute;
                    second1 = nowTime.Second;
                }

                str = EncodeLicenseSerialCode(
                    strSerialCode,
                    year1,
                    month1,
                    day1,
                    hour1,
                    minute1,
                    second1
                    );

                // シリアルコード値の保存
                if ((!String.IsNullOrEmpty(str)) && (SaveSerialCode(str)))
                {
                    uint fourceCreate;

                    // If either install key already exists, both keys are only opened, so one
                    // missing key then makes its write fail; with neither present both are
                    // created.
                    if (ExistRegistryEntry())
                    {
                        fourceCreate = 0;
                    }
                    else
                    {
                        fourceCreate = dwModeCreateKey;
                    }

                    // Set before the writes so any single failure below can clear it while the
                    // others are still attempted.
                    bRet = true;
                    
                    if (!SetInstallDateTimeToRegistry(
                            VSTR_CLASSES_ROOT_KEY_NAME,
                            dwModeSearchClassesRoot | fourceCreate,
                            year1, month1, day1,
                            hour1, minute1, second1))
                    {
                        bRet = false;
                    }

                    if (!SetInstallDateTimeToRegistry(
                            VSTR_LOCAL_MACHINE_KEY_NAME,
                            dwModeSearchLocalMachine | fourceCreate,
                            year1, month1, day1,
                            hour1, minute1, second1))
                    {
                        bRet = false;
                    }

                    // Must run after the new time is chosen, since BootOK measures the last boot
                    // time against this same license time.
                    if( !ReadjustLastBootTime( year1, month1, day1, hour1, minute1, second1 ) )
                    {
                        bRet = false;
                    }
                }
            }

            return bRet;
        }



        /// <summary>
        /// Keeps the stored last boot time within BootOK's seven-day check after a new
        /// registration. If the stored time is more than seven days after the given time, it is
        /// replaced by that time plus 1 day 2 hours 3 minutes 8 seconds. Otherwise nothing is
        /// written and true is returned, as it is when no last boot time is stored.
        /// </summary>
        bool ReadjustLastBootTime( 
            int iYear, 
            int iMonth, 
            int iDay, 
            int iHour,
            int iMinute,
            int iSecond )
        {
            bool bRet = true;
            RegistryKey key = null;

            {
                int iY, iM, iD;
                int iH, iMm, iS;

                // Without a readable last boot time there is nothing to adjust, and BootOK will
                // skip its last-boot check.
                if (LoadLastBootTime(out iY, out iM, out iD, out iH, out iMm, out iS))
                {
                    DateTime registDt = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
                    DateTime lastBootDt = new DateTime(iY, iM, iD, iH, iMm, iS);
                    TimeSpan ts_rd = new TimeSpan( 7 , 0 , 0 , 0 );

                    // Example: registration at 2015-03-10 12:34:56 and last boot on 2015-03-20
                    // differ by more than 7 days, so the value becomes 2015-03-11 14:38:04.
                    if (ts_rd < (lastBootDt - registDt))
                    {
                        // 全く既に使用している可能性があるので
                        // 当時の時間は改めて使用された時刻をやっておく

                        lastBootDt = registDt;
                        // The new value stays one day past the registration time, well inside the
                        // seven-day window, so BootOK's last-boot check passes while no shadow key
                        // exists.
                        lastBootDt = lastBootDt.AddDays(1);
                        lastBootDt = lastBootDt.AddHours(2);
                        lastBootDt = lastBootDt.AddMinutes(3);
                        lastBootDt = lastBootDt.AddSeconds(8);

                        bRet = true;
                        uint enctime = GetEncodedDate(lastBootDt.Year, lastBootDt.Month,
                            lastBootDt.Day, lastBootDt.Hour, lastBootDt.Minute, lastBootDt.Second);

                        

                        try
                        {
                            // Opened for writing without creating it; the key must already exist,
                            // since LoadLastBootTime just read from it.
                            key = Registry.CurrentUser.OpenSubKey(VSTR_APP_SETTING_PATH,true);

                            if (key == null)
                            {
                                bRet = false;
                            }
                            else
                            {
                                key.SetValue(VSTR_LAST_BOOT_TIME_VALUE_NAME, (int)enctime, RegistryValueKind.DWord);
                            }
                        }
                        catch (System.Exception)
                        {
                            bRet = false;
                        }
                        finally
                        {
                            if (key != null)
                            {
                                key.Close();
                            }
                        }


                    }
                }
            }
            return bRet;
        }



        /// <summary>
        /// Reports whether either install key exists, checking the ClassesRoot key first and then
        /// the LocalMachine key. Only key presence counts; the values inside are not read.
        /// Exceptions are shown in a message box and then treated as not found for that hive.
        /// </summary>
        bool ExistRegistryEntry()
        {
            bool bRet = false;
            RegistryKey key = null;

            try
            {
                key = Registry.ClassesRoot.OpenSubKey(VSTR_CLASSES_ROOT_KEY_NAME);
                if (null != key)
                {
                    key.Close();
                    bRet = true;

                    return bRet;
                }
            }
            catch (System.Exception exp)
            {
                // After a failed ClassesRoot check the method still tries the LocalMachine key.
                MessageBox.Show(exp.ToString());
            }


            try
            {
                key = Registry.LocalMachine.OpenSubKey(VSTR_LOCAL_MACHINE_KEY_NAME);
                if (null != key)
                {
                    key.Close();
                    bRet = true;

                    return bRet;
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

            return bRet;
        }





        /// <summary>
        /// Reverses the string in place through the ref parameter; null or empty input is left as
        /// it is.
        /// </summary>
        void MakeReverse(ref string strText)
        {
            string strRet = "";

            if (String.IsNullOrEmpty(strText)) { return; }

            for (int i = strText.Length - 1; 0 <= i; i--)
            {
                strRet = strRet + strText[i];
            }

            strText = strRet;
        }




        /// <summary>
        /// Public read of the install time from the main ClassesRoot key alone, without the
        /// cross-checks of GetInstallTime.
        /// </summary>
        public bool GetInstallTime_CR(
            out int iYear,
            out int iMonth,
            out int iDay,
            out int iHour,
            out int iMinute,
            out int iSecond)
        {
            return GetInstallDateTimeByRegistry(
                dwModeSearchClassesRoot,
                out iYear,
                out iMonth,
                out iDay,
                out iHour,
                out iMinute,
                out iSecond);
        }


        /// <summary>
        /// Public read of the install time from the HKEY_LOCAL_MACHINE values alone.
        /// </summary>
        public bool GetInstallTime_LM(
            out int iYear,
            out int iMonth,
            out int iDay,
            out int iHour,
            out int iMinute,
            out int iSecond)
        {
            return GetInstallDateTimeByRegistry(
            dwModeSearchLocalMachine,
            out iYear,
            out iMonth,
            out iDay,
            out iHour,
            out iMinute,
            out iSecond);
        }


        /// <summary>
        /// Public read of the shadow install time; the ClassesRoot bit makes it read the shadow key
        /// under HKEY_CLASSES_ROOT.
        /// </summary>
        public bool GetInstallTime_Shadow(
            out int iYear,
            out int iMonth,
            out int iDay,
            out int iHour,
            out int iMinute,
            out int iSecond)
        {
            return GetInstallDateTimeByRegistry(
            dwModeSearchLocalMachine | dwModeSearchClassesRoot | dwModeShadow,
            out iYear,
            out iMonth,
            out iDay,
            out iHour,
            out iMinute,
            out iSecond);
        }


        
        /// <summary>
        /// Public access to the stored last boot time, with the same false cases as
        /// LoadLastBootTime.
        /// </summary>
        public bool GetLastBootTime(
            out int iYear, out int iMonth, out int iDay,
            out int iHour, out int iMinute, out int iSecond)
        {
            return LoadLastBootTime(out iYear, out iMonth, out iDay,
                                    out iHour, out iMinute, out iSecond);
        }


        /// <summary>
        /// Decodes the stored license string and returns its key code, number and time. It gives
        /// false with zeroed outputs when no string is stored, and false when the decoded bit
        /// length is wrong.
        /// </summary>
        public bool GetLicenseInfo(
            out string KeyCode,
            out UInt32 iSerialNo,
            out int iYear,
            out int iMonth,
            out int iDay,
            out int iHour,
            out int iMinute,
            out int iSecond)
        {
            
            bool bRet = false;

            iYear = 0;
            iMonth = 0;
            iDay = 0;
            iHour = 0;
            iMinute = 0;
            iSecond = 0;
            KeyCode = "";
            iSerialNo = 0;
            
            string str;
            // No stored license leaves the zero and empty defaults set above, so callers can read
            // the outputs even when false is returned.
            if (!LoadSerialCode(out str))
            {
                bRet = false;
            }
            else
            {
                bRet = DecodeLicenseSerialCode(str, out KeyCode,
                        out iSerialNo, out iYear, out iMonth, out iDay, out iHour, out iMinute, out iSecond);
            }

            return bRet;
        }

    }
}
