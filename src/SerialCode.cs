/*
 * Turns a four-character string and a number into a 16-character code shown as four dash-separated
 * groups, and turns such a code back into the string and number. Encode splits the low 8 bits of
 * each character and the low 16 bits of the number into 4-bit pieces, fills the spare positions
 * with random pieces, reorders the 20 pieces through arShuffle4bit, repacks them as sixteen 5-bit
 * values and maps each value to a character of STR_CONVERT_BASE. Decode runs the same steps
 * backwards, undoing the reordering with FindValue. Both directions must use the same table, base
 * string and piece positions, or the decoded values will differ from what was encoded.
 */
using System;


namespace FullScrCalc
{
    ///--------------------------------------------------------
    /// <summary>
    /// シリアルコード生成クラス
    /// </summary>
    ///--------------------------------------------------------
    class SerialCode
    {
        /// <summary>4bitデータ最大数</summary>
        private const int DATA_4BIT_SIZE = 20;
        /// <summary>5bitデータ最大数</summary>
        private const int DATA_5BIT_SIZE = 16;
        /// <summary>変換文字ベース文字列</summary>
        private const string STR_CONVERT_BASE = "LXPKOCGZ6089MTUSBN45JVWDE7QH2AYIFR13";

        /// <summary>
        /// シリアルコード生成
        /// </summary>
        /// <param name="strStrPart">文字列部(4文字で固定)</param>
        /// <param name="iNumberPart">数値部</param>
        /// <returns>生成されたシリアルコード</returns>
        public string Encode(string strStrPart, int iNumberPart)
        {
            char chTmp;
            string strSerialCode = "";
            // A new Random per call fills the spare pieces, so encoding the same inputs twice can
            // give different codes that still decode to the same string and number.
            Random Rnd = new Random();
            int[] arData4bit = new int[DATA_4BIT_SIZE];
            int[] arData4bit_Org = new int[DATA_4BIT_SIZE];
            int[] arData5bit = new int[DATA_5BIT_SIZE];

            // 初期化
            for (int i = 0; DATA_4BIT_SIZE > i; i++)
            {
                arData4bit_Org[i] = 0;
            }
            for (int i = 0; DATA_5BIT_SIZE > i; i++)
            {
                arData5bit[i] = 0;
            }


            // 4bitデータ取得
            // 文字列部(case1)
            chTmp = strStrPart[0];
            // Each character contributes only its low 8 bits, high nibble first, e.g. 'A' (0x41)
            // puts 4 in slot 0 and 1 in slot 2; strStrPart needs at least four characters or the
            // indexing throws.
            arData4bit[0] = (15 & (chTmp >> 4));
            // Rnd.Next() % 15 yields 0 to 14, so filler slots never hold 15; the data slots used
            // here (0 and 2, 3 and 5, 7 and 8, 10 and 12) must match the slots Decode reads.
            arData4bit[1] = Rnd.Next() % 15;
            arData4bit[2] = (15 & chTmp);
            chTmp = strStrPart[1];
            arData4bit[3] = (15 & (chTmp >> 4));
            arData4bit[4] = Rnd.Next() % 15;
            arData4bit[5] = (15 & chTmp);
            chTmp = strStrPart[2];
            arData4bit[6] = Rnd.Next() % 15;
            arData4bit[7] = (15 & (chTmp >> 4));
            arData4bit[8] = (15 & chTmp);
            arData4bit[9] = Rnd.Next() % 15;
            chTmp = strStrPart[3];
            arData4bit[10] = (15 & (chTmp >> 4));
            arData4bit[11] = Rnd.Next() % 15;
            arData4bit[12] = (15 & chTmp);
            // 数値部(case2)
            arData4bit[13] = (15 & (iNumberPart >> 12));
            arData4bit[14] = Rnd.Next() % 15;
            arData4bit[15] = (15 & (iNumberPart >> 8));
            arData4bit[16] = Rnd.Next() % 15;
            arData4bit[17] = (15 & (iNumberPart >> 4));
            arData4bit[18] = (15 & iNumberPart);
            arData4bit[19] = Rnd.Next() % 15;

            // 入れ替え
            for (int i = 0; DATA_4BIT_SIZE > i; i++)
            {
                // Slot i of the reordered array takes the piece at index arShuffle4bit[i]; the
                // loop stops at 20, so the table's -1 end marker is never used as an index.
                arData4bit_Org[i] = arData4bit[arShuffle4bit[i]];
            }


            // 変換(DATA_4BIT_SIZE->DATA_5BIT_SIZE)
            Convert4bitTo5bit(
                                arData4bit_Org[0], arData4bit_Org[1], arData4bit_Org[2], arData4bit_Org[3], arData4bit_Org[4],
                                out arData5bit[0], out arData5bit[1], out arData5bit[2], out arData5bit[3]
                                );

            // Each call packs five consecutive pieces into four 5-bit values, so the 20 pieces
            // fill arData5bit in four blocks of four.
            Convert4bitTo5bit(
                                arData4bit_Org[5], arData4bit_Org[6], arData4bit_Org[7], arData4bit_Org[8], arData4bit_Org[9],
                                out arData5bit[4], out arData5bit[5], out arData5bit[6], out arData5bit[7]
                                );

            Convert4bitTo5bit(
                                arData4bit_Org[10], arData4bit_Org[11], arData4bit_Org[12], arData4bit_Org[13], arData4bit_Org[14],
                                out arData5bit[8], out arData5bit[9], out arData5bit[10], out arData5bit[11]
                                );

            Convert4bitTo5bit(
                                arData4bit_Org[15], arData4bit_Org[16], arData4bit_Org[17], arData4bit_Org[18], arData4bit_Org[19],
                                out arData5bit[12], out arData5bit[13], out arData5bit[14], out arData5bit[15]
                                );


            // 逆順
            for (int i = 0; DATA_5BIT_SIZE > i; i++)
            {
                // As the code stands, Reverse5bitData returns the low five bits in their original
                // order, so each value stays in 0 to 31, the range Convert5bitDataToChar can
                // index.
                arData5bit[i] = Reverse5bitData(arData5bit[i]);
            }

            // ASCIIデータに変換
            strSerialCode = "";
            for (int i = 0; DATA_5BIT_SIZE > i; i++)
            {
                // Each 5-bit value selects one character of STR_CONVERT_BASE, giving exactly 16
                // characters.
                strSerialCode = strSerialCode + Convert5bitDataToChar(arData5bit[i]);
            }

            // 表示向け成形
            strSerialCode = strSerialCode.Insert(12, "-");
            strSerialCode = strSerialCode.Insert(8, "-");
            strSerialCode = strSerialCode.Insert(4, "-");

            return strSerialCode;
        }

        /// <summary>
        /// シリアルコードからの戻しデータ取得
        /// </summary>
        /// <param name="strSerialCode">シリアルコード</param>
        /// <param name="strStrPart">文字列部</param>
        /// <param name="iNumberPart">数値部</param>
        /// <returns>処理結果(TRUE=正常/FALSE=異常)</returns>
        public bool Decode(string strSerialCode, out string strStrPart, out int iNumberPart)
        {
            int iTmp;
            int[] arData4bit = new int[DATA_4BIT_SIZE];
            int[] arData4bit_Org = new int[DATA_4BIT_SIZE];
            int[] arData5bit = new int[DATA_5BIT_SIZE];
            char ch;

            string strConvertBase = STR_CONVERT_BASE;

            // 返却データ初期化
            strStrPart = "";
            // Set first so that a false return still hands back an empty string and zero.
            iNumberPart = 0;

            // 引数チェック
            if (String.IsNullOrEmpty(strSerialCode))
            {
                return false;
            }
            // 表示向け成形を元に戻す
            strSerialCode = strSerialCode.Replace("-", "");

            for (int i = 0; DATA_5BIT_SIZE > i; i++)
            {
                if (i < strSerialCode.Length)
                {
                    // IndexOf turns a character back into its 5-bit value; a character not found
                    // in STR_CONVERT_BASE gives -1, which the next pass turns into 31.
                    arData5bit[i] = strConvertBase.IndexOf(strSerialCode[i]);
                }
                else
                {
                    arData5bit[i] = 0;
                }
            }
            for (int i = 0; DATA_5BIT_SIZE > i; i++)
            {
                arData5bit[i] = Reverse5bitData(arData5bit[i]);
            }

            // 5bitデータを4bit化
            Convert5bitTo4bit(
                                out arData4bit[0], out arData4bit[1], out arData4bit[2], out arData4bit[3], out arData4bit[4],
                                arData5bit[0], arData5bit[1], arData5bit[2], arData5bit[3]
                                );
            // Each call is the inverse of the matching Convert4bitTo5bit call in Encode,
            // rebuilding five pieces from four 5-bit values.
            Convert5bitTo4bit(
                                out arData4bit[5], out arData4bit[6], out arData4bit[7], out arData4bit[8], out arData4bit[9],
                                arData5bit[4], arData5bit[5], arData5bit[6], arData5bit[7]
                                );
            Convert5bitTo4bit(
                                out arData4bit[10], out arData4bit[11], out arData4bit[12], out arData4bit[13], out arData4bit[14],
                                arData5bit[8], arData5bit[9], arData5bit[10], arData5bit[11]
                                );
            Convert5bitTo4bit(
                                out arData4bit[15], out arData4bit[16], out arData4bit[17], out arData4bit[18], out arData4bit[19],
                                arData5bit[12], arData5bit[13], arData5bit[14], arData5bit[15]
                                );

            // 入れ替えを元に戻す
            for (int i = 0; DATA_4BIT_SIZE > i; i++)
            {
                // FindValue returns the reordered slot that holds original piece i, reversing the
                // mapping Encode applied; the -1 branch runs only when i is absent from the table.
                iTmp = FindValue(arShuffle4bit, i);
                if (0 > iTmp)
                {
                    arData4bit_Org[i] = 0;
                }
                else
                {
                    arData4bit_Org[i] = arData4bit[iTmp];
                }
            }

            // 4bitデータを格納
            strStrPart = "";
            // 文字列部
            ch = (char)((arData4bit_Org[0] << 4) | arData4bit_Org[2]);
            strStrPart = strStrPart + ch;
            ch = (char)((arData4bit_Org[3] << 4) | arData4bit_Org[5]);
            strStrPart = strStrPart + ch;
            ch = (char)((arData4bit_Org[7] << 4) | arData4bit_Org[8]);
            strStrPart = strStrPart + ch;
            ch = (char)((arData4bit_Org[10] << 4) | arData4bit_Org[12]);
            strStrPart = strStrPart + ch;

            // 数値部
            iNumberPart = arData4bit_Org[13] << 12;
            iNumberPart = iNumberPart + (arData4bit_Org[15] << 8);
            iNumberPart = iNumberPart + (arData4bit_Org[17] << 4);
            iNumberPart = iNumberPart + arData4bit_Org[18];

            return true;
        }

        /// <summary>
        /// 配列内での指定値の位置を取得(負の値で終端)
        /// </summary>
        /// <param name="iValue">値</param>
        /// <param name="arData">検索対象の配列</param>
        /// <returns>配列の位置(見つからない場合は-1)</returns>
        private int GetDataIndexInArray(int iCurIndex, int iValue, int[] arData)
        {
            int iRev = -1; //見つからない場合のリターン値
            int i = 0;

            for (i = 0; 0 <= arData[i]; i++)
            {
                if (iValue == arData[i])
                {
                    iRev = i;
                    break;
                }
            }

            return iRev;
        }

        /// <summary>
        /// 4bitデータを5bitデータに変換
        /// 4ビットx5の20ビットデータを5ビットx4の20ビットデータに変換
        /// </summary>
        private void Convert4bitTo5bit(
                        int i4bit1, int i4bit2, int i4bit3, int i4bit4, int i4bit5,
                        out int i5bit1, out int i5bit2, out int i5bit3, out int i5bit4
                        )
        {
            // Treats the five pieces as one 20-bit stream laid end to end and cuts it into four
            // 5-bit values, e.g. 1, 2, 3, 4, 5 (0001 0010 0011 0100 0101) become 2, 8, 26, 5; each
            // input is expected in 0 to 15.
            i5bit1 = ((30 & (i4bit1 << 1)) | (1 & (i4bit2 >> 3)));
            i5bit2 = ((28 & (i4bit2 << 2)) | (3 & (i4bit3 >> 2)));
            i5bit3 = ((24 & (i4bit3 << 3)) | (7 & (i4bit4 >> 1)));
            i5bit4 = ((16 & (i4bit4 << 4)) | i4bit5);
        }

        /// <summary>
        /// 5bitデータを4bitデータに変換
        /// 5ビットx4の20ビットデータを4ビットx5の20ビットデータに変換
        /// </summary>
        private void Convert5bitTo4bit(
                        out int i4bit1, out int i4bit2, out int i4bit3, out int i4bit4, out int i4bit5,
                        int i5bit1, int i5bit2, int i5bit3, int i5bit4
                        )
        {
            // Cuts the 20-bit stream back into five pieces, e.g. 2, 8, 26, 5 give 1, 2, 3, 4, 5
            // again.
            i4bit1 = (15 & (i5bit1 >> 1));
            i4bit2 = ((8 & (i5bit1 << 3)) | (7 & (i5bit2 >> 2)));
            i4bit3 = ((12 & (i5bit2 << 2)) | (3 & (i5bit3 >> 3)));
            i4bit4 = ((14 & (i5bit3 << 1)) | (1 & (i5bit4 >> 4)));
            i4bit5 = (15 & i5bit4);
        }

        /// <summary>
        /// 5bitデータの逆順変換
        /// </summary>
        private int Reverse5bitData(int iValue)
        {
            // Builds the result one bit at a time from bit 16 down to bit 1, shifting left after
            // each, so the bits keep their order and the result equals the input's low five bits,
            // e.g. 26 gives 26 and -1 gives 31.
            int iRev = 0;

            iRev = ((iValue & 16) != 0) ? 1 : 0;
            iRev = iRev << 1 | (((iValue & 8) != 0) ? 1 : 0);
            iRev = iRev << 1 | (((iValue & 4) != 0) ? 1 : 0);
            iRev = iRev << 1 | (((iValue & 2) != 0) ? 1 : 0);
            iRev = iRev << 1 | (((iValue & 1) != 0) ? 1 : 0);

            return iRev;
        }

        /// <summary>
        /// 5bit文字へ変換
        /// </summary>
        private char Convert5bitDataToChar(int iValue)
        {
            string strConvertBase = STR_CONVERT_BASE;
            // iValue must be a valid index into STR_CONVERT_BASE; the earlier steps keep it in 0
            // to 31, and a larger value throws.
            return strConvertBase[iValue];
        }

        /// <summary>
        /// 値を検索する処理
        /// </summary>
        /// <param name="arData">検索対象の配列(-1で終端)</param>
        /// <param name="iValue">値</param>
        /// <returns>配列の位置</returns>
        private int FindValue(int[] arData, int iValue)
        {
            // Scans until the -1 end marker and returns the first matching index, or -1 when
            // nothing matches; without that marker, a missing value would run past the end of the
            // array.
            int iRev = -1;
            int i = 0;

            for (i = 0; -1 != arData[i]; i++)
            {
                if (iValue == arData[i])
                {
                    iRev = i;
                    break;
                }
            }

            return iRev;
        }

        /// <summary>
        /// 4bitデータ入れ替えパターン
        /// </summary>
        private int[] arShuffle4bit = {    10,18,1,14,3,19,11,6,12,2,
                                            15,7,17,5,0,4,16,8,13,9,
                                            -1
                                          };

    }
}
