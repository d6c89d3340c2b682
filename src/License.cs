/*
 * Decides whether no more than 30 days have passed since an install date, using the earliest date
 * it can read from three registry places and the install folder's creation time. Each date is
 * packed into a 32-bit bit string, reversed, cut into eight 4-bit nibbles and scattered across
 * DWORD values that are otherwise filled with random nibbles. Each Get method gathers the same
 * nibbles in the same order its matching Set method wrote them. BootOK reads all four sources,
 * seeds the LM and CR copies from the folder time when none of the three stored copies can be
 * read, and adds the shadow copy later. A date that cannot be read comes back as the 2000-01-01
 * sentinel instead of an exception.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace FullScrCalc
{
	#region ● ライセンスキー検査クラス

	/// <summary>
	/// Holds no mutable state: the mask and fix arrays are only read, so an instance can be reused
	/// across calls.
	/// </summary>
	class License
	{
		#region ● 定数定義エリア

		/// <summary>
		/// Number of DWORD values under each key; each Get and Set loop runs over these counts, so
		/// they must match the lengths of the name arrays built in those methods.
		/// </summary>
		const int LMDataCount			= 5;
		const int CRDataCount			= 5;
		const int SHDataCount			= 2;
		/// <summary>
		/// Eight nibbles of 4 bits each carry the 32-bit packed date.
		/// </summary>
		const int TimeDataLength		= 8;

		const string LMKeyPath			= @"Software\DataPlay\1.0";
		const string CRKeyPath			= @".yst";
		const string CRShadowPath		= @"wwwWindowMblSoft.xxxjp";

		const string LMKeyDataValue01	= @"E0000001";		// LM 構成パラメータ用キー値 [0]
		const string LMKeyDataValue02	= @"E000000E";		// LM 構成パラメータ用キー値 [1]
		const string LMKeyDataValue03	= @"E000000F";		// LM 構成パラメータ用キー値 [2]
		const string LMKeyDataValue04	= @"W0000001";		// LM 構成パラメータ用キー値 [3]
		const string LMKeyDataValue05	= @"W0000002";		// LM 構成パラメータ用キー値 [4]

		const string CRKeyDataValue00	= @"LASTPOINT";		// CR 構成パラメータ用キー値 [0]
		const string CRKeyDataValue01	= @"FONTCOLOR";		// CR 構成パラメータ用キー値 [1]
		const string CRKeyDataValue02	= @"LINEWIDTH";		// CR 構成パラメータ用キー値 [2]
		const string CRKeyDataValue03	= @"ACTIVEITEM";	// CR 構成パラメータ用キー値 [3]
		const string CRKeyDataValue04	= @"DATAINDEX";		// CR 構成パラメータ用キー値 [4]

		const string SHKeyDataValue00	= @"1";				// SH 構成パラメータ用キー値 [0]
		const string SHKeyDataValue01	= @"2";				// SH 構成パラメータ用キー値 [1]

		#endregion


		#region ● パブリック定義エリア

		/// <summary>
		/// Each mask and fix pair is indexed by the same random value from 0 to 2; a setter keeps
		/// the masked bits of a random DWORD and forces the fix bits on, only for the slots that
		/// hold no date nibbles.
		/// </summary>
		private uint[]	iLMDataMask0	=	{ 0x0F0FFF00, 0xF0FF000F, 0x0FF00F0F };
		private uint[]	iLMDataFix0		=	{ 0xB000000C, 0x0E008740, 0x0002A020 };
		private uint[]	iLMDataMask1	=	{ 0x0F0FFF00, 0xF0FF000F, 0x0FF00F0F };
		private uint[]	iLMDataFix1		=	{ 0xB000000C, 0x0E008740, 0x0002A020 };
		private uint[]	iLMDataMask2	=	{ 0x0F0FFF00, 0xF0FF000F, 0x0FF00F0F };
		private uint[]	iLMDataFix2		=	{ 0xB000000C, 0x0E008740, 0x0002A020 };

		private uint[]	iCRDataMask0	=	{ 0x0F0FFF00, 0xF0FF000F, 0x0FF00F0F };
		private uint[]	iCRDataFix0		=	{ 0xB000000C, 0x0E008740, 0x0002A020 };
		private uint[]	iCRDataMask1	=	{ 0x0F0FFF00, 0xF0FF000F, 0x0FF00F0F };
		private uint[]	iCRDataFix1		=	{ 0xB000000C, 0x0E008740, 0x0002A020 };
		private uint[]	iCRDataMask2	=	{ 0x0F0FFF00, 0xF0FF000F, 0x0FF00F0F };
		private uint[]	iCRDataFix2		=	{ 0xB000000C, 0x0E008740, 0x0002A020 };

		private static String GetInstallFolderPath()
		{
			// The folder of the running assembly's first module; its creation time stands in for
			// the install date.
			return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
		}

		public static bool IsDateTimeInvalid(DateTime dtText)
		{
			// Only the date part is compared, so any time of day on 2000-01-01 counts as the
			// sentinel.
			return (2000 == dtText.Year && 1 == dtText.Month && 1 == dtText.Day);
		}

		public static void ClearRegistoryInfo()
		{
			// All three deletes share one try, so if one throws, for example because its key is
			// missing, the keys after it are left in place.
			try {
				Registry.LocalMachine.DeleteSubKey(LMKeyPath);
				Registry.ClassesRoot.DeleteSubKey(CRKeyPath);
				Registry.ClassesRoot.DeleteSubKey(CRShadowPath);
			} catch (Exception) {}
		}

		protected static void SetInvalidValue(out DateTime dtErr)
		{
			dtErr	= new DateTime(2000, 1, 1);
		}

		/// <summary>
		/// Returns true when dtTest is not before the install date and at most 30 days after it.
		/// Any exception, including one thrown while a setter writes the registry, leaves the
		/// result false.
		/// </summary>
		public bool BootOK(DateTime dtTest)
		{
			bool		bRst = false;

			try {
				DateTime dtInsFolder = GetInstallFolderDay();
				DateTime dtInsLM = GetLMInstallDay();
				DateTime dtInsCR = GetCRInstallDay();
				DateTime dtInsSh = GetShadowInstallDay();

				//全て失敗したら フォルダの作成日時を登録して起動
				if( IsDateTimeInvalid(dtInsLM) && IsDateTimeInvalid(dtInsCR) && IsDateTimeInvalid(dtInsSh) )
				{
					//フォルダの作成日時が不正なら破綻
					if( IsDateTimeInvalid(dtInsFolder) )
						return bRst;

					//現在時刻がフォルダの作成日時より前なら破綻
					if( DateTime.Compare(dtTest, dtInsFolder) < 0 )
						return bRst;

					// The local dtIns values are still the sentinel after these writes, so below
					// the install date stays the folder time. The shadow copy is not written here;
					// it waits for the two-day rule further down.
					SetLMInstallDay(dtInsFolder);
					SetCRInstallDay(dtInsFolder);
				}

				//とりあえずフォルダの作成日時を設定
				DateTime dtInstallDate = dtInsFolder;

				//LMに読み込みに成功して、更新日時がインストール日より古い
				if( false == IsDateTimeInvalid(dtInsLM) && DateTime.Compare(dtInsLM, dtInstallDate) < 0)
				{
					// The earliest readable date wins. Example: folder 2024-03-10, LM 2024-03-01,
					// CR unreadable, shadow 2024-03-05 gives 2024-03-01.
					dtInstallDate = dtInsLM;
				}

				//CRに読み込みに成功して、更新日時がインストール日より古い
				if( false == IsDateTimeInvalid(dtInsCR) && DateTime.Compare(dtInsCR, dtInstallDate) < 0)
				{
					dtInstallDate = dtInsCR;
				}

				//Shadowに読み込みに成功して、更新日時がインストール日より古い
				if( false == IsDateTimeInvalid(dtInsSh) && DateTime.Compare(dtInsSh, dtInstallDate) < 0)
				{
					dtInstallDate = dtInsSh;
				}

				//現在時刻がインストール日より前なら破綻
				if( DateTime.Compare(dtTest, dtInstallDate) < 0 )
				{
					// A clock set before the install date is refused.
					return bRst;
				}

				//Shadow が無く、インストール日から2日を過ぎていたら登録してやる
				if( IsDateTimeInvalid(dtInsSh) )
				{
					DateTime dtTmp = dtInstallDate;
					dtTmp = dtTmp.Add( new TimeSpan(2,0,0,0) );
					// Strictly later only: with an install at 2024-03-01 00:00, a test at
					// 2024-03-03 00:01 writes the shadow copy, but a test at exactly 2024-03-03
					// 00:00 does not.
					if( DateTime.Compare(dtTmp, dtTest) < 0 )
						SetShadowInstallDay(dtInstallDate);
				}

				//インストール日から30日たっていなければOK
				DateTime dtInstallLimit = dtInstallDate;
				dtInstallLimit = dtInstallLimit.Add(new TimeSpan(30,0,0,0));

				// Inclusive bound: an install at 2024-03-01 10:00 accepts tests up to and
				// including 2024-03-31 10:00.
				if( DateTime.Compare(dtTest, dtInstallLimit) <= 0)
				{
					bRst = true;
				}
			}
			catch(Exception)
			{
			}

			return bRst;
		}

		/// <summary>
		/// Reads the two shadow values. A missing key makes OpenSubKey return null, so the GetValue
		/// call throws and the sentinel is returned.
		/// </summary>
		public DateTime GetShadowInstallDay()
		{
			uint[] 				uiDateData	= new uint[TimeDataLength]	;
			uint[]				uiValue		= new uint[SHDataCount]		;
			DateTime			dtData						;

			RegistryKey			regKey		= null							;
			string[]			strValue	= { SHKeyDataValue00, SHKeyDataValue01 }	;

			int					i							;

			SetInvalidValue(out dtData);
			try {
				regKey = Registry.ClassesRoot.OpenSubKey(CRShadowPath);

				for (i = 0; i < SHDataCount; i++) {
					// The (uint)(int) cast keeps the bit pattern of a negative DWORD; a value of
					// any other registry type throws and yields the sentinel.
					uiValue[i]		= (uint)(int)regKey.GetValue(strValue[i], 0);
				}

				// This order must mirror SetShadowInstallDay: the k-th value and position passed
				// to SetDataTo there is the k-th source read here.
				GetDataFrom(uiValue[0], 4, out uiDateData[0]);
				GetDataFrom(uiValue[1], 6, out uiDateData[1]);
				GetDataFrom(uiValue[1], 2, out uiDateData[2]);
				GetDataFrom(uiValue[0], 0, out uiDateData[3]);
				GetDataFrom(uiValue[1], 0, out uiDateData[4]);
				GetDataFrom(uiValue[1], 4, out uiDateData[5]);
				GetDataFrom(uiValue[0], 5, out uiDateData[6]);
				GetDataFrom(uiValue[0], 2, out uiDateData[7]);
				// A missing value reads as 0; if either one is 0, the sentinel set above is kept.
				if (uiValue[0] != 0 && uiValue[1] != 0) {
					RestreDateTimeData(uiDateData, out dtData);
				}
			} catch(Exception) {
				SetInvalidValue(out dtData);
			} finally {
				if (regKey != null) {
					regKey.Close();
				}
			}

			return dtData;
		}

		/// <summary>
		/// Fills both values with random nibbles, then overwrites eight of them with the date.
		/// Exceptions propagate to the caller after the key is closed.
		/// </summary>
		public void SetShadowInstallDay(DateTime dtInstallTime)
		{
			Random				objRandom	= new Random();
			String				strTmpData;
			uint[]				uiData;

			RegistryKey			regKey		= null;
			uint[]				uiValue		= new uint[SHDataCount];
			string[]			strValue	= { SHKeyDataValue00, SHKeyDataValue01 };

			int					i;

			try {
				regKey			= Registry.ClassesRoot.CreateSubKey(CRShadowPath);
				for (i = 0; i < SHDataCount; i++) {
					uiValue[i]	= MakeRandomUInt32Value();
				}

				// uiData[0] is the first nibble of the reversed bit string, not the first nibble
				// of the year.
				strTmpData		= DataTime2BinaryString(dtInstallTime);
				BinaryString2IntArray(strTmpData, out uiData);
				SetDataTo(ref uiValue[0], 4, uiData[0]);
				SetDataTo(ref uiValue[1], 6, uiData[1]);
				SetDataTo(ref uiValue[1], 2, uiData[2]);
				SetDataTo(ref uiValue[0], 0, uiData[3]);
				SetDataTo(ref uiValue[1], 0, uiData[4]);
				SetDataTo(ref uiValue[1], 4, uiData[5]);
				SetDataTo(ref uiValue[0], 5, uiData[6]);
				SetDataTo(ref uiValue[0], 2, uiData[7]);
				for (i=0; i<SHDataCount; i++) {
					regKey.SetValue(strValue[i], (int)uiValue[i], RegistryValueKind.DWord);
				}
			} finally {
				if (regKey != null) {
					regKey.Close();
				}
			}
		}

		public DateTime GetInstallFolderDay()
		{
			DateTime	dtData;

			try {
				String	strDirPath	= GetInstallFolderPath();

				// Any failure while resolving the path or reading the time falls through to the
				// sentinel.
				dtData				= Directory.GetCreationTime(strDirPath);
			} catch (Exception) {
				SetInvalidValue(out dtData);
			}

			return dtData;
		}

		/// <summary>
		/// Unlike the LM and shadow readers, this one has no zero check. All-zero values decode to
		/// month 0, the DateTime constructor throws, and the sentinel is returned.
		/// </summary>
		public DateTime	GetCRInstallDay()
		{
			uint[] 				uiDateData	= new uint[TimeDataLength];
			uint[]				uiValue		= new uint[CRDataCount];
			DateTime			dtData;

			RegistryKey			regKey		= null;
			string[]			strValue	= { CRKeyDataValue00, CRKeyDataValue01, CRKeyDataValue02, CRKeyDataValue03, CRKeyDataValue04 };

			int					i;

			SetInvalidValue(out dtData);
			try {
				regKey = Registry.ClassesRoot.OpenSubKey(CRKeyPath);

				for (i = 0; i < CRDataCount; i++) {
					uiValue[i] = (uint)(int)regKey.GetValue(strValue[i], 0); // レジストリ値が存在しない場合は 0 とする
				}

				// Only values 0 and 4 carry date nibbles; values 1 to 3 are written with random
				// masked bits and are not read here.
				GetDataFrom(uiValue[0], 0, out uiDateData[0]);
				GetDataFrom(uiValue[4], 6, out uiDateData[1]);
				GetDataFrom(uiValue[4], 1, out uiDateData[2]);
				GetDataFrom(uiValue[0], 7, out uiDateData[3]);
				GetDataFrom(uiValue[0], 3, out uiDateData[4]);
				GetDataFrom(uiValue[4], 7, out uiDateData[5]);
				GetDataFrom(uiValue[4], 4, out uiDateData[6]);
				GetDataFrom(uiValue[0], 1, out uiDateData[7]);
				RestreDateTimeData(uiDateData, out dtData);
			} catch(Exception) {
				SetInvalidValue(out dtData);
			} finally {
				if (regKey != null) {
					regKey.Close();
				}
			}

			return dtData;
		}

		public void SetCRInstallDay(DateTime dtInstallTime)
		{
			String				strTmpData;
			uint[]				uiData;

			Random				objRandom	= new Random();
			int					iRandom;
			RegistryKey			regKey		= null;
			uint[]				uiValue		= new uint[CRDataCount];
			string[]			strValue	= { CRKeyDataValue00, CRKeyDataValue01, CRKeyDataValue02, CRKeyDataValue03, CRKeyDataValue04 };

			int					i;

			try {
				regKey	= Registry.ClassesRoot.CreateSubKey(CRKeyPath);
				for (i = 0; i < CRDataCount; i++) {
					uiValue[i] = MakeRandomUInt32Value();
				}

				// Next() is never negative, so the remainder from % 3 picks a pair index from 0 to
				// 2.
				iRandom			= (objRandom.Next() % 3);
				uiValue[1]		= ((uiValue[1] & iCRDataMask0[iRandom]) | iCRDataFix0[iRandom]);
				iRandom			= (objRandom.Next() % 3);
				uiValue[2]		= ((uiValue[2] & iCRDataMask1[iRandom]) | iCRDataFix1[iRandom]);
				iRandom			= (objRandom.Next() % 3);
				uiValue[3]		= ((uiValue[3] & iCRDataMask2[iRandom]) | iCRDataFix2[iRandom]);

				strTmpData		= DataTime2BinaryString(dtInstallTime);
				BinaryString2IntArray(strTmpData, out uiData);
				// Positions must match GetCRInstallDay one for one.
				SetDataTo(ref uiValue[0], 0, uiData[0]);
				SetDataTo(ref uiValue[4], 6, uiData[1]);
				SetDataTo(ref uiValue[4], 1, uiData[2]);
				SetDataTo(ref uiValue[0], 7, uiData[3]);
				SetDataTo(ref uiValue[0], 3, uiData[4]);
				SetDataTo(ref uiValue[4], 7, uiData[5]);
				SetDataTo(ref uiValue[4], 4, uiData[6]);
				SetDataTo(ref uiValue[0], 1, uiData[7]);
				for (i=0; i<CRDataCount; i++) {
					regKey.SetValue(strValue[i], (int)uiValue[i], RegistryValueKind.DWord);
				}
			} finally {
				if (regKey != null) {
					regKey.Close();
				}
			}
		}

		/// <summary>
		/// Date nibbles live only in array slots 2 and 3; if either value reads as 0, the sentinel
		/// is kept.
		/// </summary>
		public DateTime GetLMInstallDay()
		{
			uint[] 				uiDateData	= new uint[TimeDataLength];
			uint[]				uiValue		= new uint[LMDataCount];
			DateTime			dtData;

			RegistryKey			regKey		= null;
			string[]			strValue	= { LMKeyDataValue01, LMKeyDataValue02, LMKeyDataValue03, LMKeyDataValue04, LMKeyDataValue05 };

			int					i;

			SetInvalidValue(out dtData);
			try {
				regKey = Registry.LocalMachine.OpenSubKey(LMKeyPath);

				for (i = 0; i < LMDataCount; i++) {
					uiValue[i] = (uint)(int)regKey.GetValue(strValue[i], 0); // レジストリ値が存在しない場合は 0 とする
				}

				// Order must mirror SetLMInstallDay exactly.
				GetDataFrom(uiValue[3], 7, out uiDateData[0]);
				GetDataFrom(uiValue[2], 3, out uiDateData[1]);
				GetDataFrom(uiValue[3], 5, out uiDateData[2]);
				GetDataFrom(uiValue[2], 1, out uiDateData[3]);
				GetDataFrom(uiValue[2], 4, out uiDateData[4]);
				GetDataFrom(uiValue[2], 5, out uiDateData[5]);
				GetDataFrom(uiValue[3], 3, out uiDateData[6]);
				GetDataFrom(uiValue[3], 0, out uiDateData[7]);
				if (uiValue[2] != 0 && uiValue[3] != 0) {
					RestreDateTimeData(uiDateData, out dtData);
				}
			} catch(Exception) {
				SetInvalidValue(out dtData);
			} finally {
				if (regKey != null) {
					regKey.Close();
				}
			}

			return dtData;
		}

		/// <summary>
		/// Rebuilds the 32-bit string from the eight nibbles and undoes the reversal made when
		/// saving. Fields are read as a 7-bit year offset from 2000, a 4-bit month, a 5-bit day, a
		/// skipped marker bit at 16, a 5-bit hour and a 6-bit minute. Bits 28 to 31 are not read,
		/// and seconds are always 0. The method returns false only for a null or short array,
		/// leaving 1900-01-01. Out-of-range fields make the DateTime constructor throw.
		/// </summary>
		private bool RestreDateTimeData(uint[] DateData, out DateTime dtData)
		{
			bool					bRst = false;
			dtData = new DateTime(1900, 01, 01);
			string					BinaryData = "";	// uint 値を二進数にし直して結合した文字列
		
			if ((DateData != null) && (DateData.Length >= TimeDataLength)) {
				for (int i = 0; i < TimeDataLength; i++) {
					BinaryData	+= Convert2BinaryString(DateData[i], 4);
				}

				MakeReverse(ref BinaryData);
				int y = GetFieldValue(BinaryData, 0, 7) + 2000;
				int m = GetFieldValue(BinaryData, 7, 4);
				int d = GetFieldValue(BinaryData, 11, 5);
				int h = GetFieldValue(BinaryData, 17, 5);
				int minu = GetFieldValue(BinaryData, 22, 6);
				int s = 0;

				dtData = new DateTime(y, m, d, h, minu, s);
				bRst = true;
			}

			return bRst;
		}
		/// <summary>
		/// Reads iCount characters from iStart, most significant first; any character other than
		/// '0' counts as 1. For example, "0011000" gives 24.
		/// </summary>
		private int GetFieldValue(string BinaryString, int iStart, int iCount)
		{
			int					iRst = 0;

			BinaryString			= BinaryString.Substring(iStart, iCount);
			while (0 < BinaryString.Length) {
				iRst <<= 1;
				if ('0' != BinaryString[0]) {
					iRst |= 1;
				}
				BinaryString		= BinaryString.Remove(0, 1);
			}
			return iRst;
		}
		/// <summary>
		/// Writes the low iDigit bits, most significant first, so 5 with 4 digits gives "0101";
		/// higher bits are dropped.
		/// </summary>
		private string Convert2BinaryString(uint iValue, int iDigit)
		{
			string				sRst = "";

			for (int i = 0; i < iDigit; i++) {
				int				iMask = 1;

				iMask				<<= ((iDigit - 1) - i);
				if (0 != (iValue & iMask)) {
					sRst			+= "1";
				} else {
					sRst			+= "0";
				}
			}

			return sRst;
		}

		/// <summary>
		/// Uses the same random-fill and mask scheme as SetCRInstallDay, but under LocalMachine.
		/// Exceptions from CreateSubKey or SetValue propagate after the key is closed, and BootOK
		/// then returns false.
		/// </summary>
		public void SetLMInstallDay(DateTime dtInstallTime)
		{
			Random				objRandom	= new Random();
			String				strTmpData;
			uint[]				uiData;

			RegistryKey			regKey		= null;
			uint[]				uiValue		= new uint[LMDataCount];
			string[]			strValue	= { LMKeyDataValue01, LMKeyDataValue02, LMKeyDataValue03, LMKeyDataValue04, LMKeyDataValue05 };

			int					i;

			try {
				regKey			= Registry.LocalMachine.CreateSubKey(LMKeyPath);
				for (i = 0; i < LMDataCount; i++) {
					uiValue[i]	= MakeRandomUInt32Value();
				}

				int rnd			= (objRandom.Next() % 3);
				uiValue[0]		= ((uiValue[0] & iLMDataMask0[rnd]) | iLMDataFix0[rnd]);
				rnd				= (objRandom.Next() % 3);
				uiValue[1]		= ((uiValue[1] & iLMDataMask1[rnd]) | iLMDataFix1[rnd]);
				rnd				= (objRandom.Next() % 3);
				uiValue[4]		= ((uiValue[4] & iLMDataMask2[rnd]) | iLMDataFix2[rnd]);

				strTmpData = DataTime2BinaryString(dtInstallTime);
				BinaryString2IntArray(strTmpData, out uiData);

				// Positions must match GetLMInstallDay one for one.
				SetDataTo(ref uiValue[3], 7, uiData[0]);
				SetDataTo(ref uiValue[2], 3, uiData[1]);
				SetDataTo(ref uiValue[3], 5, uiData[2]);
				SetDataTo(ref uiValue[2], 1, uiData[3]);
				SetDataTo(ref uiValue[2], 4, uiData[4]);
				SetDataTo(ref uiValue[2], 5, uiData[5]);
				SetDataTo(ref uiValue[3], 3, uiData[6]);
				SetDataTo(ref uiValue[3], 0, uiData[7]);
				for (i=0; i<LMDataCount; i++) {
            		regKey.SetValue(strValue[i], (int)uiValue[i], RegistryValueKind.DWord);
				}
			} finally {
				if (regKey != null) {
					regKey.Close();
				}
			}
		}

		/// <summary>
		/// Nibble index 0 is the most significant. For example, 0x12345678 at index 2 shifts right
		/// by 20 to 0x123 and masks to 3.
		/// </summary>
		private void GetDataFrom(uint iData, int iIndex, out uint iValue)
		{
			iValue		= 0;

			iValue		= iData;
			iValue		>>= 4 * (7 - iIndex);
			iValue		&= 0xF;
		}

		/// <summary>
		/// Clears the target nibble before ORing, so iValue must be at most 0xF or its shifted bits
		/// spill into the neighbouring nibbles. For example, putting 0xA at index 7 of 0x12345678
		/// gives 0x1234567A.
		/// </summary>
		private void SetDataTo(ref uint iData, int iIndex, uint iValue)
		{
			uint		iMask;

			iMask		= 0xF;
			iMask		<<= 4 * (7 - iIndex);
			iValue		<<= 4 * (7 - iIndex);

			iData		&= ~(iMask);
			iData		|= iValue;
		}

		/// <summary>
		/// Example for 2024-03-05 14:30: 0011000 (24), 0011 (3), 00101 (5), 1, 01110 (14), 011110
		/// (30), 0011 (3), which is 32 bits before reversal. Each field must fit its width, or
		/// int2BinaryString returns a longer string and shifts every later field.
		/// </summary>
		private string DataTime2BinaryString(DateTime newDataTime)
		{
			String					strTmpData = "";
			strTmpData += int2BinaryString(newDataTime.Year % 1000, 7);
			strTmpData += int2BinaryString(newDataTime.Month, 4);
			strTmpData	+= int2BinaryString(newDataTime.Day, 5);
			strTmpData	+= "1";
			strTmpData	+= int2BinaryString(newDataTime.Hour, 5);
			strTmpData	+= int2BinaryString(newDataTime.Minute, 6);
			strTmpData	+= int2BinaryString(newDataTime.Month, 4);
			MakeReverse(ref strTmpData);

			return strTmpData;
		}

		/// <summary>
		/// Drops the sign and left-pads with zeros to iLength, so zero gives all zeros. A value
		/// wider than iLength stops at iLength + 1 characters.
		/// </summary>
		private string int2BinaryString(int iValue, int iLength)
		{
			String					strBinary = "";

			if (0 > iValue) {
				iValue *= -1;
			}
			while (0 != iValue) {
				strBinary = (0 == (iValue % 2) ? "0" : "1") + strBinary;
				iValue /= 2;
				if (strBinary.Length > iLength) {
					break;
				}
			}

			if (iLength > strBinary.Length) {
				while (strBinary.Length < iLength) {
					strBinary = "0" + strBinary;
				}
			}

			return strBinary;
		}

		/// <summary>
		/// Reads most significant first, so "1010" gives 10.
		/// </summary>
		private UInt32 BinaryString2int(string BinaryString)
		{
			UInt32					iRst = 0;

			for (int i = 0; i < BinaryString.Length; i++) {
				iRst			<<= 1;
				iRst			|= (('0' == BinaryString[i]) ? ((UInt32)0) : ((UInt32)1));
			}
	
			return iRst;
		}

		/// <summary>
		/// Each of the eight nibbles comes from Next(0, 15), so each is 0 to 14 because the upper
		/// bound is exclusive.
		/// </summary>
		private uint MakeRandomUInt32Value()
		{
			uint				uiRst = 0;
			Random				objRand = new Random();

			for (int i = 0; i < 8; i++) {
				uint			jRand = (uint)objRand.Next(0, 15);
				uiRst			<<= 4;
				uiRst			+= jRand;
			}

			return uiRst;
		}

		private void MakeReverse(ref string strText)
		{
			string 				sRst = "";

			// Null or empty input is left unchanged.
			if (string.IsNullOrEmpty(strText)) {
				return;
			}

			for (int i = (strText.Length - 1); 0 <= i; i--) {
				sRst			= sRst + strText[i];
			}

			strText				= sRst;
		}

		/// <summary>
		/// Copies 4-character chunks from the front into OutData[0] through OutData[7] and stops
		/// after eight, so extra characters are ignored. A remainder shorter than 4 makes Substring
		/// throw.
		/// </summary>
		private void BinaryString2IntArray(string strBinary, out uint[] OutData)
		{
			int					Index = 0;

			OutData				= new uint[TimeDataLength];
			for (int i = 0; i < TimeDataLength; i++) {
				OutData[i]				= 0;
			}

			Index				= 0;
			while (0 != strBinary.Length) {
				string			strSub = strBinary.Substring(0, 4);

				OutData[Index++]		= BinaryString2int(strSub);
				if (TimeDataLength <= Index) {
					break;
				}

				strBinary		= strBinary.Substring(4);
			}
		}
		#endregion
	}
	#endregion
}
