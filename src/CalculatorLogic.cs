/*
 * Runs a desk calculator as a state machine driven by key strings. PressButton reads each key and,
 * according to CurStatus (nothing typed or showing a result, first operand being typed, or second
 * operand being typed), edits the operand strings, changes state or calls DoCalculate. DoCalculate
 * folds dblResult and dbl2ndOperand with strOperator, then applies truncation and the overflow
 * check. Operands stay as typed strings until an operator, =, % or a tax key parses them into
 * decimals. The Can* methods tell a caller whether a key would act now, and GetCurrentValueString
 * and ToFormatedString build the display text from the same state.
 */
using System;

namespace FullScrCalc
{
    #region ロジック
    /// <summary>
    /// CalculatorLogic
    /// </summary>
    class CalculatorLogic
    {
        #region 状態
        /// <summary>
        /// Input states held in CurStatus and returned by PressButton; Unknown has the same value 0
        /// as Initial, so the two cannot be told apart.
        /// </summary>
        public class Status
        {
            public const int Unknown    = 0;                // 不明
            public const int Initial    = 0;                // 未入力
            public const int Input1stOpe= 1;                // 第1オペランド入力済み
            public const int Input2ndOpe= 2;                // 第2オペランド入力済み
        }

        /// <summary>
        /// 入力桁数
        /// </summary>
        private int Figure = 11;
        /// <summary>
        /// 小数点以下保持桁数
        /// </summary>
        private int DecimalPoint = 8;
        /// <summary>
        /// 3桁カンマ区切表示か否か
        /// </summary>
        private bool bCammaSep = true;
        /// <summary>
        /// 小数点以下計算時切り捨てか否か
        /// </summary>
        private bool bTurncate = true;
        #endregion

        #region インスタンス変数
        /// <summary>
        /// 第1オペランドの入力値（文字列）
        /// </summary>
        private string str1stOperand = "";
        /// <summary>
        /// 第2オペランドの入力値（文字列）
        /// </summary>
        private string str2ndOperand = "";
        /// <summary>
        /// 演算子
        /// </summary>
        private string strOperator = "";
        /// <summary>
        /// 演算処理エラーフラグ
        /// </summary>
        private bool bErrFlag;
        /// <summary>
        /// オーバーフローフラグ
        /// </summary>
        private bool bOverFlow;
        /// <summary>
        /// 表示モードフラグ（ver1.31）
        /// </summary>
        private int DisplayMode;
        /// <summary>
        /// 消費税率（ver1.32）
        /// </summary>
        private decimal dblSpendingTax = (decimal)1.05;
        /// <summary>
        /// 現在の入力状態(0:オペランド未入力,1:第1オペランド入力済み,2:第2オペランド入力済み)
        /// </summary>
        private int CurStatus;
        /// <summary>
        /// 最小単位(Reset()で設定される)
        /// </summary>
        private decimal dblMinimumUnit;
        /// <summary>
        /// 計算結果を保持する変数
        /// </summary>
        private decimal dblResult;
        /// <summary>
        /// 第2オペランドを保持する変数
        /// </summary>
        private decimal dbl2ndOperand;
        /// <summary>
        /// 現在保持している計算結果が有効か否か
        /// </summary>
        private bool bValidResult;
        /// <summary>
        /// 現在保持している第2オペランドが有効か否か
        /// </summary>
        private bool bValid2ndOpr;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalculatorLogic()
        {
            // Reset must run here because it is what derives dblMinimumUnit from the default
            // DecimalPoint of 8.
            Reset();
        }
        #endregion

        #region メソッド

        #region 入力値リセット
        /// <summary>
        /// Clears operands, operator, flags and results. The tax multiplier set by
        /// SetSepndingTaxRate is kept, so it survives C and CE.
        /// </summary>
        public void Reset()
        {
            // After this the result and the stored second operand are invalid, so = repeats
            // nothing and GetCurrentValueString shows "0".
            str1stOperand = "";
            str2ndOperand = "";
            strOperator = "";
            bErrFlag = false;
            bOverFlow = false;
            CurStatus = Status.Initial;
            dblResult = (decimal)0.0;
            dbl2ndOperand = (decimal)0.0;
            bValidResult = false;
            bValid2ndOpr = false;
            
            dblMinimumUnit = (decimal)1.0;//ver1.33最小単位を小数点以下保持桁数に応じて設定する
            // Divides 1 by ten DecimalPoint times: with 8 the unit is 0.00000001, with 0 it stays
            // 1. SetDecimalPoint changes DecimalPoint without touching this value, so a new
            // precision reaches the unit only at the next Reset.
            for (int i=0;i<DecimalPoint;i++){
            	dblMinimumUnit /= 10;	
            }
        }
        #endregion

        #region 入力桁数設定
        /// <summary>
        /// Figure caps the characters an operand may hold (OverLimitFigure) and the integer digits
        /// a result may have before DoCalculate sets overflow. Zero or a negative value is refused
        /// with false and the old limit is kept.
        /// </summary>
        public bool SetFigure(int iNewFigure)
        {
            if (0 >= iNewFigure)
            {
                return false;   // 引数エラー
            }
            Figure = iNewFigure;

            return true;
        }
        #endregion
        #region ver1.30 3桁カンマ区切表示設定
        /// <summary>
        /// Read by ToFormatedString, which inserts a comma every three integer digits when this is
        /// true.
        /// </summary>
        public void Set3Kamma(bool bNewValue)
        {
            bCammaSep = bNewValue;
        }
        #endregion
        #region ver1.31 表示モード設定
        /// <summary>
        /// Not checked against any range; a value matching neither Consts.SettingMode display mode
        /// falls through to the plain branch of GetCurrentValueString, which shows only the current
        /// number.
        /// </summary>
        public void SetDisplayMode(int iNewValue)
        {
            DisplayMode  = iNewValue;
            
        }
        #endregion
        #region ver1.32 消費税率設定
        /// <summary>
        /// Stores a multiplier rather than a percent: 8 gives 1.08 and 10 gives 1.1. Reset keeps
        /// it, so it lasts until set again.
        /// </summary>
        public void SetSepndingTaxRate(int iNewValue)
        {
            dblSpendingTax = (decimal)1.0 + (decimal)iNewValue/(decimal)100.0;
            
        }
        #endregion
        #region ver1.33 小数点以下計算時余り切捨て設定 
        /// <summary>
        /// When false, DoCalculate keeps every digit decimal arithmetic produces instead of cutting
        /// below dblMinimumUnit.
        /// </summary>
        public void SetDecimalTurncateMode(bool bNewValue)
        {
            bTurncate = bNewValue;
        }
        #endregion
        #region ver1.41 取得
        /// <summary>
        /// Returns the value last passed to SetDisplayMode, or 0 if it was never called.
        /// </summary>
        public int GetDisplayMode()
        {
            return (DisplayMode);
        }
        #endregion
        #region 四則演算クラス
        /// <summary>
        /// Applies strOperator to dblResult and the second operand, writing the result back into
        /// dblResult. Callers set dblResult, strOperator and either dbl2ndOperand with bValid2ndOpr
        /// or str2ndOperand before calling. Every failure is recorded in bErrFlag or bOverFlow
        /// rather than thrown.
        /// </summary>
        private void DoCalculate()
        {
            // オーバーフロー発生状態であれば、演算しない
            if (bOverFlow)
            {
                // Once overflow is set the held result is frozen; only C, or CE in the result and
                // first-operand states, clears the flag through Reset.
                return;
            }

            try
            {
                // 計算結果・演算子・第2オペランドが揃っていなければ何もしない
                if ((false == bValidResult) || (true == String.IsNullOrEmpty(strOperator)) ||
                    ((false == bValid2ndOpr) && (true == String.IsNullOrEmpty(str2ndOperand))))
                {
                    // Without a result, an operator or a second operand there is nothing to
                    // combine, so the state is left as it is.
                    return;
                }

                // 第2オペランドが数値化されていなければ、入力文字列から取得する
                if (!bValid2ndOpr)
                {
                    // Parses the typed text when no number has been stored; text that fails to
                    // parse lands in the catch below and is treated as overflow.
                    dbl2ndOperand = Decimal.Parse(str2ndOperand);
                }

                // dblResultとdbl2ndOperandから計算結果を保持
                switch (strOperator)
                {
                    // The four cases match IsOperator; any other operator string leaves dblResult
                    // unchanged but still goes through truncation and the overflow check.
                    case "+":
                        dblResult += dbl2ndOperand;
                        break;
                    case "-":
                        dblResult -= dbl2ndOperand;
                        break;
                    case "*":
                        dblResult *= dbl2ndOperand;
                        break;
                    case "/":
                        // A divisor smaller in magnitude than the minimum unit counts as zero: at
                        // DecimalPoint 8, dividing by 0.000000001 sets the error flag, leaves
                        // dblResult as it was, and the display then reads Error!.
                        if (dblMinimumUnit > Math.Abs(dbl2ndOperand))// ver1.33小数点付き対応
                        {
                            bErrFlag = true;
                            break;
                        }
                        dblResult /= dbl2ndOperand;
                        break;
                }
                // 小数点以下計算時切り捨て(ver1.33)
                if (bTurncate)
                {
                    // Digits below the minimum unit are cut off toward zero: at DecimalPoint 8, 2/3
                    // gives 0.66666666. A result that has no such digits is left as it is.
                    decimal dblFraction = dblResult % dblMinimumUnit;
                    if (0 != dblFraction)
                    {
                        dblResult = Decimal.Round(dblResult - dblFraction, DecimalPoint); //ver1.33 小数点以下保持桁数
                    }
                }
                // オーバーフロー判定
                decimal dblChk = decimal.Truncate(dblResult);//ver1.33 整数部と小数部を分け、整数部の桁数で判断する。
                // Only the integer part is measured. With Figure 11, 99999999999 has 11 digits and
                // passes, while 100000000000 has 12 and sets overflow.
                if (0 > dblChk)
                {
                    // The string of a negative number includes its minus sign, so one extra
                    // character is allowed: -99999999999 has 12 characters and still passes with
                    // Figure 11.
                    if ((dblChk.ToString().Length) > (Figure +1))//ver1.33 符合分を考慮する
                    {
                        bOverFlow = true;
                    }
                }
                else
                {
                    if ((dblChk.ToString().Length) > (Figure))
                    {
                        bOverFlow = true;
                    }
                }
            }
            catch(System.Exception)
            {
                // Decimal arithmetic that exceeds the range of decimal, or a second operand that
                // cannot be parsed, ends here, and the calculator then ignores everything but C
                // and CE.
                bOverFlow = true;
            }

        }
        #endregion

        #region 消費税
        /// <summary>
        /// ％計算可能か判定。
        /// </summary>
        /// <returns>計算か可能ならtrue、計算可能でないならfalse</returns>
        public bool CanCalcuratePercent()
        {
            // True in exactly the state in which PressButton applies %: an operator chosen and at
            // least one character of the second operand typed.
            bool bRet = false;
            if (Status.Input2ndOpe == CurStatus && str2ndOperand.Length != 0)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// 消費税計算可能か判定。
        /// </summary>
        /// <returns>計算か可能ならtrue、計算可能でないならfalse</returns>
        public bool CanCalcurateSpendingTax()
        {
            bool bRet = false;

            // Follows CalcSpendingTax state by state: a held result, a typed first operand, or an
            // operator with no second number yet.
            switch (CurStatus)
            {
                case Status.Initial:
                    if (true == bValidResult)   // ⇒ ver1.32 (true == bValidResult)を追加
                    {
                        bRet = true;
                    }
                    break;
                case Status.Input1stOpe:
                    if (str1stOperand.Length != 0)
                    {
                        bRet = true;
                    }
                    break;
                case Status.Input2ndOpe:
                    if (str2ndOperand.Length == 0)  // 第2オペランドが未入力の場合のみ
                    {
                        bRet = true;
                    }
                    break;
            }
            return bRet;
        }
        #endregion

        #region +/-
        /// <summary>
        /// 符合計算可能か判定。+/-キーは直接呼び出す。
        /// </summary>
        /// <returns>計算か可能ならtrue、計算可能でないならfalse</returns>
        public bool CanCalcurateReverseSign()
        {
            bool bRet = false;
            // Matches the states in which ReverseValue acts: in Initial it needs a held result,
            // otherwise the operand being typed must not be empty.
            switch (CurStatus)
            {
                case Status.Initial:
                    if (true == bValidResult)       // ⇒ ver1.32 (true == bValidResult)を追加
                    {
                        bRet = true;
                    }
                    break;
                case Status.Input1stOpe:
                    if (str1stOperand.Length != 0)
                    {
                        bRet = true;
                    }
                    break;
                case Status.Input2ndOpe:
                    if (str2ndOperand.Length != 0)
                    {
                        bRet = true;
                    }
                    break;
            }
            return bRet;
        }
        #endregion

        #region =
        /// <summary>
        /// =計算可能か判定。
        /// </summary>
        /// <returns>計算か可能ならtrue、計算可能でないならfalse</returns>
        public bool CanCalcurateEnter()
        {
            // In Initial, = repeats the last operation, so both the result and the stored second
            // operand must be valid; in Input2ndOpe a second number must have been typed. In
            // Input1stOpe = does nothing, so this is false.
            bool bRet = false;
            if (Status.Initial == CurStatus)
            {
                if ((true == bValidResult) && (true == bValid2ndOpr))
                {
                    bRet = true;
                }
            }
            else if (Status.Input2ndOpe == CurStatus && str2ndOperand.Length != 0) // ver1.35 2項もちゃんと確認する。
            {
                bRet = true;
            }
            return bRet;
        }
        #endregion

        // 文字列を計算機に入力する
        #region 文字列処理
        /// <summary>
        /// ボタンからの入力文字列を処理するメソッド。
        /// </summary>
        /// <param name="strInput">入力文字列="0"～"9" or "." or "+" or "-" or "*" or "/" or "=" or "%" or "C" or "CE" or "BS" or "TaxIn" or "TaxEx"</param>
        /// <returns>内部状態返却(状態遷移チェック用)</returns>
        public int PressButton(string strInput)
        {
            // This local hides the Figure field inside PressButton and only receives the digit
            // count ToFormatedString returns; the digit limits still come from the field through
            // OverLimitFigure.
            int Figure;

            // オーバーフロー発生状態であれば、数値入力と演算記号には反応しない
            if (bOverFlow)
            {
                // The comparisons ignore case, so "c" and "ce" also get through.
                if (String.Compare(strInput, "CE", true) != 0 && String.Compare(strInput, "C", true) != 0)
                {
                    return CurStatus;   // 入力された文字列を無視
                }
            }

            // 「=」ボタンが押された時の処理
            if ("=" == strInput)
            {
                switch (CurStatus)
                {
                    // Repeats the last operation on the shown result: after 2 + 3 = gives 5,
                    // another = adds the stored 3 again and gives 8. str1stOperand takes the
                    // result as it was before this step.
                    case Status.Initial:    // 未入力状態の場合、前回の演算を繰り返す
                        str1stOperand = dblResult.ToString();
                        DoCalculate();
                        break;

                    case Status.Input2ndOpe:

                        // 第２オペランドが未入力で「=」ボタンが押された場合は、無視する。
                        if (0 == str2ndOperand.Length)
                        {
                            break;
                        }

                        // Storing the parsed number and marking it valid is what lets a later = in
                        // Initial repeat the same operand.
                        dbl2ndOperand = Decimal.Parse(str2ndOperand);// ver1.33 当該文字列に小数点が含まれている場合の対応
                        bValid2ndOpr = true;
                        DoCalculate();
                        // Going back to Initial makes the next digit start a new calculation,
                        // while an operator continues from the result.
                        CurStatus = Status.Initial;       // 計算結果の状態を遷移
                        break;

                    default:
                        break;
                }
            }

            #region 5%・C・CE・←・演算子・小数点動作(ver1.33 対応済)
            else if ("%" == strInput)
            {
                switch (CurStatus)
                {
                    case Status.Initial:
                        //何もしない。
                        break;

                    case Status.Input1stOpe:
                        //何もしない。
                        break;

                    // % needs a typed second operand; it is turned into a factor according to the
                    // operator, and the calculation finishes at once.
                    case Status.Input2ndOpe:
                        if (0 == str2ndOperand.Length)
                        {
                            break;
                        }
                        dbl2ndOperand = Decimal.Parse(str2ndOperand);
                        bValid2ndOpr = true;

                        // 四則演算記号により、dbl2ndOperandの数値を加工する。
                        switch (strOperator)
                        {
                            case "+":
                                //        例；「35」+「5」＝「36.75」(35 * 1.05 で計算する)
                                strOperator = "*";
                                dbl2ndOperand = (decimal)1.0 + dbl2ndOperand / (decimal)100.0;
                                break;
                            case "-":
                                // 35 - 5 % becomes 35 * 0.95 = 33.25.
                                strOperator = "*";
                                dbl2ndOperand = (decimal)1.0 - dbl2ndOperand / (decimal)100.0;
                                break;
                            case "*":
                                //        例；「35」*「5」＝「1.75」               
                                dbl2ndOperand /= (decimal)100.0;                    // ; dbl2ndOperand = 0.05  ;
                                break;

                            case "/":
                                //        例；「35」/「5」＝「700」   
                                dbl2ndOperand /= (decimal)100.0;                    // ; dbl2ndOperand = 0.05  ;
                                break;

                            default:
                                // Without a known operator the % is dropped: the parsed value is
                                // discarded and the state is returned unchanged.
                                dbl2ndOperand = (decimal)0.0;
                                bValid2ndOpr = false;
                                return CurStatus;
                        }
                        // Leaves the operator and factor stored, so a following = applies the same
                        // factor again.
                        DoCalculate();
                        CurStatus = Status.Initial;
                        break;

                    default:
                        break;
                }
            }
            else if (String.Compare(strInput, "C", true) == 0)
            {
                // 入力値リセット
                Reset();
            }
            else if (String.Compare(strInput, "CE", true) == 0)
            {
                // In the result and first-operand states CE clears everything like C; only while
                // typing the second operand does it keep the first operand and the operator.
                switch (CurStatus)
                {
                    case Status.Initial:
                        Reset();
                        break;

                    case Status.Input1stOpe: 
                        Reset();                // 第1オペランド入力中の取り消しはResetと同じ。
                        break;

                    case Status.Input2ndOpe:
                        str2ndOperand = "";     // 第2オペランドのみクリアする。
                        break;

                    default:
                        break;
                }
            }
            else if (String.Compare(strInput, "BS", true) == 0)
            {
                switch (CurStatus)
                {
                    case Status.Initial:
                        // 未入力状態の場合、計算結果を第1オペランドとして、その末尾を削除する。
                        if (false == bValidResult)// ver1.32 追記
                        {
                            // With no held result there is nothing to edit, so BS does nothing.
                            break;
                        }
                        // Turns the held result into its display text, trailing zeros removed, and
                        // edits that text as a first operand: 123.45 becomes "123.4" in
                        // Input1stOpe.
                        str1stOperand = ToFormatedString(dblResult, out Figure, true);                        

                        // DeleteTailChar never leaves the string empty, so the new first operand
                        // is at least "0".
                        DeleteTailChar(ref str1stOperand);
                        // 演算子・オペランドは空欄
                        str2ndOperand = "";
                        strOperator = "";
                        // 内部変数に数値と、妥当性を表わすフラグを初期化
                        dblResult = (decimal)0.0;
                        dbl2ndOperand = (decimal)0.0;
                        //エラーフラグと、オーバーフローフラグを初期化
                        bErrFlag = false;
                        bOverFlow = false;
                        bValidResult = false;
                        bValid2ndOpr = false;
                        // The result is now typed text again, so the next operator parses it from
                        // str1stOperand.
                        CurStatus = Status.Input1stOpe;
                        break;

                    case Status.Input1stOpe:
                        DeleteTailChar(ref str1stOperand);
                        break;

                    case Status.Input2ndOpe:
                        // With no second number, BS removes the operator instead and returns to
                        // editing the first operand, whose text is still in str1stOperand.
                        if (0 == str2ndOperand.Length)
                        {
                            // 第2オペランドが未入力ならば演算子を削除し、
                            // 第1オペランド入力状態に状態遷移
                            strOperator = "";
                            //エラーフラグと、オーバーフローフラグを初期化
                            bErrFlag = false;
                            bOverFlow = false;
                            bValidResult = false;
                            bValid2ndOpr = false;
                            CurStatus = Status.Input1stOpe;
                        }
                        else
                        {
                            DeleteTailChar(ref str2ndOperand);
                        }

                        // 第2オペランド入力データが"0"になった場合は入力データを消す
                        if ("0" == str2ndOperand)
                        {
                            str2ndOperand = "";
                        }
                        break;

                    default:
                        break;
                }
            }

            #endregion
            #region 消費税計算
            else if (String.Compare("TaxIn", strInput, true) == 0)
            {

                // 内税を指定された場合は、"*"で税率を適用する
                CalcSpendingTax("*");
            }
            else if (String.Compare("TaxEx", strInput, true) == 0)
            {
                // 外税を指定された場合は、"/"で税率を適用する
                CalcSpendingTax("/");
            }
            #endregion
            #region 演算子入力への対応

            else if (IsOperator(strInput))
            {
                // An operator key fixes the first operand as dblResult and waits for a second one;
                // if a second number is already typed, the pending operation is computed first.
                switch (CurStatus)
                {
                    case Status.Initial:
                        if (!bValidResult)//ver1.33　便宜対応
                        {
                            // An operator pressed with nothing entered starts from 0, so "+ 5 ="
                            // gives 5.
                            dblResult = (decimal)0;
                        }
                        // The first operand text is refreshed from the result with trailing zeros
                        // trimmed, since the display shows it next to the operator.
                        str1stOperand = FormatDecimalPointPart(dblResult.ToString());
                        bValidResult = true;    // 演算式を入力したら、何らかの数値が成立しているので、演算結果にTrueになる。
                        strOperator = strInput; // CurStatusを演算子入力状態(=第2オペランド入力状態)に遷移
                        str2ndOperand = "";
                        dbl2ndOperand = (decimal)0.0;
                        bValid2ndOpr = false;
                        CurStatus = Status.Input2ndOpe;   // 現在入力状態を第2オペランド入力状態に遷移
                        break;

                    case Status.Input1stOpe:
                        // 「15.」とこの状態で押下されているおそれがあるので、TrimLastDotメソッドを追加した。
                        TrimLastDot(ref str1stOperand);
                        // Only digits, one '.', a leading '-' and the trailing-dot trim reach this
                        // string, so Decimal.Parse accepts it.
                        dblResult = Decimal.Parse(str1stOperand);
                        bValidResult = true;    // 演算式を入力したら、何らかの数値が成立しているので、演算結果にTrueになる。
                        strOperator = strInput; // CurStatusを演算子入力状態(=第2オペランド入力状態)に遷移
                        str2ndOperand = "";
                        dbl2ndOperand = (decimal)0.0;
                        bValid2ndOpr = false;
                        CurStatus = Status.Input2ndOpe;   // 現在入力状態を第2オペランド入力状態に遷移
                        break;

                    case Status.Input2ndOpe:
                        // 数値が入力されていない時は演算子のみ差し替え、
                        // 内部状態は変えないでそのままにしておく。
                        if (0 == str2ndOperand.Length)
                        {
                            // Pressing + and then * simply switches to *; the first operand and
                            // result stay as they are.
                            strOperator = strInput;
                            break;
                        }

                        // A second operand typed as "3." loses its dot before parsing, in the same
                        // way as the first operand.
                        TrimLastDot(ref str2ndOperand);

                        // 値を格納して計算し、一つ前の計算結果を表示(計算して演算子に入力した場合)
                        dbl2ndOperand = Decimal.Parse(str2ndOperand);
                        bValid2ndOpr = true;
                        // Chaining: 2 + 3 * computes 5 here, shows it as the first operand and
                        // then waits for the operand of *.
                        DoCalculate();
                        str1stOperand = dblResult.ToString();
                        dbl2ndOperand = (decimal)0.0;
                        bValidResult = true;    // 演算式を入力したら、何らかの数値が成立しているので、演算結果にTrueになる。
                        strOperator = strInput; // CurStatusを演算子入力状態(=第2オペランド入力状態)に遷移
                        str2ndOperand = "";
                        bValid2ndOpr = false;
                        CurStatus = Status.Input2ndOpe;   // 現在入力状態を第2オペランド入力状態に遷移

                        break;

                    default:
                        break;
                }
            }
            #endregion
            #region 小数点の対応
            else if ("." == strInput)
            {
                switch (CurStatus)
                {
                    case Status.Initial:
                        // 0.を表示する方が多少なりとも使い勝手が良い。ver1.33修正
                        str1stOperand = "0.";
                        str2ndOperand = "";
                        strOperator = "";
                        bErrFlag = false;   
                        bOverFlow = false;  
                        dblResult = (decimal)0.0;
                        dbl2ndOperand = (decimal)0.0;
                        bValidResult = false;
                        bValid2ndOpr = false;
                        CurStatus = Status.Input1stOpe; // 現在入力状態を第1オペラント入力状態に遷移
                        break;

                    case Status.Input1stOpe:
                        // 桁数制限チェック
                        if (OverLimitFigure(str1stOperand, strInput))
                        {
                            break;
                        }
                        // 既に小数点が存在するなら追記しない
                        if (-1 != str1stOperand.IndexOf('.'))
                        {
                            break;
                        }

                        // A leading dot is written as "0." so the string always begins with a
                        // digit.
                        if (str1stOperand.Length == 0)
                        {
                            str1stOperand = "0";
                        }
                        str1stOperand += ".";
                        break;
                    
                        
                    case Status.Input2ndOpe:
                        // 桁数制限チェック
                        if (OverLimitFigure(str2ndOperand, strInput))
                        {
                            break;
                        }

                        // 既に小数点が存在するなら追記しない
                        if (-1 != str2ndOperand.IndexOf('.'))
                        {
                            break;
                        }

                        if (str2ndOperand.Length == 0)
                        {
                            str2ndOperand = "0";
                        }
                        str2ndOperand += ".";
                        break;

                    default:
                        break;
                }
            }
            #endregion
            #region 数値入力
            else if (IsNumber(strInput))
            {
                switch (CurStatus)
                {
                    case Status.Initial:// 初期状態から数値を入力
                        // A digit after a result starts a new calculation: the old result,
                        // operator and flags are cleared and the digit becomes the first operand.
                        str1stOperand = strInput;
                        str2ndOperand = "";
                        strOperator = "";
                        bErrFlag = false;// エラーフラグ
                        bOverFlow = false;
                        dblResult = (decimal)0.0;// 計算結果を保持する変数
                        dbl2ndOperand = (decimal)0.0;// 第2オペランドを保持する変数
                        bValidResult = false;    // 現在保持している計算結果が有効か否か
                        bValid2ndOpr = false;
                        CurStatus = Status.Input1stOpe;   // 現在入力状態を第1オペランド入力状態に遷移
                        break;

                    case Status.Input1stOpe:
                        //  桁数制限チェック
                        if (OverLimitFigure(str1stOperand, strInput))
                        {
                            // Once the operand holds Figure characters further digits are ignored
                            // without any message.
                            break;
                        }

                        // After a leading "0", a new digit replaces the zero and another "0" is
                        // ignored, so "0" "0" "7" gives "7", while "0." keeps its zero because it
                        // is no longer just "0".
                        if (0 == str1stOperand.Length)
                        {
                            str1stOperand = strInput.Trim();
                        }
                        else if (("0" == str1stOperand) && ("0" == strInput))
                        {
                            // 「0」を再入力されても何も処理しない
                        }
                        else
                        {
                            if (("0" == str1stOperand) && ("0" != strInput))
                            {
                                str1stOperand = strInput;//////// ver1.34 アホなコーディングミスを修正
                            }
                            else
                                AddNumberToTail(ref str1stOperand, strInput);
                        }
                        break;

                    case Status.Input2ndOpe:
                        // 桁数制限チェック
                        if (OverLimitFigure(str2ndOperand, strInput))
                        {
                            break;
                        }

                        // As with the first operand, 0 can be entered but a leading zero is not kept.
                        if ("0" == str2ndOperand)
                        {
                            str2ndOperand = strInput;
                        }
                        else
                        {
                            AddNumberToTail(ref str2ndOperand, strInput);
                        }
                        break;

                    default:
                        break;
                }
            }

            #endregion
            // The returned state lets the caller follow the transitions without calling
            // GetCurrentStatus.
            return CurStatus;
        }
        
        /// <summary>
        /// 文字列の最後の文字を取り除く。
        /// </summary>
        /// <param name="strValue">文字列</param>
        private void DeleteTailChar(ref string strValue)
        {
            // 文字列長が１文字以上の場合に削除
            if (strValue.Length > 0)
            {
                // Deletes one character; an operand reduced to nothing or to a lone minus sign
                // becomes "0", so "7" and "-5" both end as "0" after BS. An empty string is left
                // empty.
                strValue = strValue.Substring(0, strValue.Length - 1);

                // 文字列長が0になったら"0"をセット
                if (strValue.Length == 0)
                {
                    strValue = "0";
                }
                // 文字列長が１で文字が"-"だった場合は"0"をセット
                else if ("-" == strValue)
                {
                    strValue = "0";
                }
            }
        }
        /// <summary>
        /// 文字列の末尾に数字を追加する。
        /// </summary>
        /// <param name="CurValue">追加対象文字列</param>
        /// <param name="AddValue">追加文字列</param>
        private void AddNumberToTail(ref string CurValue, string AddValue)
        {
            if (String.IsNullOrEmpty(CurValue))
            {
                CurValue = AddValue;
            }
            else
            {
                // Digits after a decimal point are capped at DecimalPoint: with DecimalPoint 2,
                // "1.23" plus "4" stays "1.23", while "1.2" plus "3" gives "1.23". Without a dot
                // only OverLimitFigure limits growth.
                int iPos = CurValue.LastIndexOf('.');
                if (-1 != iPos)
                {
                    if(CurValue.Length -iPos -1<DecimalPoint)
                    {
                        CurValue = CurValue + AddValue;
                    }
                }
                else
                {
                    CurValue = CurValue + AddValue;
                }
                
            }
        }
        

        #region 消費税を計算
        /// <summary>
        /// 消費税計算モードに移行する。
        /// </summary>
        /// <returns>動作状態。正常：true。異常：false</returns>
        private bool CalcSpendingTax(string strTaxOperator)
        {

            // Returns true in all three states even when no tax is applied because a condition
            // failed; false only for a CurStatus matching none of them. CanCalcurateSpendingTax
            // tells whether a calculation will happen.
            bool bRet = true;

            switch (CurStatus)
            {
                // 初期状態で消費税指定(ver1.32 第２オペランドと演算子に値を設定するように修正。)
                case Status.Initial:
                    // Applies the rate to the held result: with a rate of 1.05, 100 becomes 105
                    // for TaxIn ("*") and 105 becomes 100 for TaxEx ("/"). With no valid result
                    // DoCalculate does nothing.
                    dbl2ndOperand = dblSpendingTax;
                    strOperator = strTaxOperator;
                    bValid2ndOpr = true;
                    DoCalculate();
                    // Setting the stored operand to 1 after the calculation makes a following =
                    // multiply or divide by 1, so the tax is not applied twice.
                    dbl2ndOperand = (decimal)1.0;
                    break;

                // 第1オペランド入力状態で消費税指定
                case Status.Input1stOpe:
                    if (0 != str1stOperand.Length)
                    {
                        // The typed first operand becomes the result before the rate is applied,
                        // and the state moves to Initial to show the taxed value.
                        dblResult = Decimal.Parse(str1stOperand);
                        dbl2ndOperand = dblSpendingTax;
                        strOperator = strTaxOperator;
                        bValidResult = true;
                        bValid2ndOpr = true;
                        DoCalculate();
                        CurStatus = Status.Initial;
                        dbl2ndOperand = (decimal)1.0;
                    }
                    break;

                // 第2オペランド入力状態で消費税指定
                case Status.Input2ndOpe:
                    // In the second-operand state, tax applies only when no second number has been
                    // typed, as CanCalcurateSpendingTax reports. It then acts on the pending first
                    // result, and the operator is replaced.
                    if (0 == str2ndOperand.Length)
                    {
                        dbl2ndOperand = dblSpendingTax;
                        strOperator = strTaxOperator;
                        bValidResult = true;
                        bValid2ndOpr = true;
                        DoCalculate();
                        CurStatus = Status.Initial;
                        dbl2ndOperand = (decimal)1.0;
                    }
                    break;

                default:
                    bRet = false;
                    break;
            }

            return bRet;
        }
        #endregion

        #region 指定数値に対して、+/- を掛ける
        /// <summary>
        /// 符号値を反転させる
        /// </summary>
        /// <returns>処理が成功した場合はtrue</returns>
        public bool ReverseValue()
        {
            bool bRet = false;

            switch (CurStatus)
            {
                case Status.Initial:
                    // Flips the held result only when its magnitude reaches the minimum unit, so a
                    // zero result is left alone; the text of the first operand follows the new
                    // sign.
                    if (dblMinimumUnit <= Math.Abs(dblResult))
                    {
                        dblResult *= -1;
                        str1stOperand = dblResult.ToString();
                        bRet = true;
                    }
                    break;

                case Status.Input1stOpe:
                    if (0 != str1stOperand.Length)
                    {
                        // While typing, the sign is toggled on the text itself by removing or
                        // inserting a leading '-'.
                        if ('-' == str1stOperand[0])
                        {
                            str1stOperand = str1stOperand.Remove(0,1);
                        }
                        else
                        {
                            str1stOperand = str1stOperand.Insert(0, "-");
                        }
                        bRet = true;
                    }
                    break;

                case Status.Input2ndOpe:
                    if (0 != str2ndOperand.Length)
                    {
                        if ('-' == str2ndOperand[0])
                        {
                            str2ndOperand = str2ndOperand.Remove(0, 1);
                        }
                        else
                        {
                            str2ndOperand = str2ndOperand.Insert(0, "-");
                        }
                        bRet = true;
                    }
                    break;
            }

            return bRet;
        }
        #endregion

        #region 演算子か否か
        /// <summary>
        /// 押下されたキーが、演算子か否か
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        private bool IsOperator(string strInput)
        {
            bool bRet = false;

            // Only the four ASCII signs count; other strings such as "=" or "%" are handled by
            // their own branches in PressButton.
            switch (strInput)
            {
                case "+":
                    bRet = true;
                    break;
                case "-":
                    bRet = true;
                    break;
                case "*":
                    bRet = true;
                    break;
                case "/":
                    bRet = true;
                    break;
            }

            return bRet;
        }
        #endregion

        #region 数値か否か
        /// <summary>
        /// 押下された数値キーが、数値か否か
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        private bool IsNumber(string strInput)
        {
            bool bRet = false;

            // Accepts only a single ASCII digit, so a string such as "12" is false;
            // ToFormatedString relies on this to test one character at a time.
            switch (strInput)
            {
                case "0":
                    bRet = true;
                    break;
                case "1":
                    bRet = true;
                    break;
                case "2":
                    bRet = true;
                    break;
                case "3":
                    bRet = true;
                    break;
                case "4":
                    bRet = true;
                    break;
                case "5":
                    bRet = true;
                    break;
                case "6":
                    bRet = true;
                    break;
                case "7":
                    bRet = true;
                    break;
                case "8":
                    bRet = true;
                    break;
                case "9":
                    bRet = true;
                    break;
            }
            return bRet;
        }
        #endregion

        #region 表示文字列取得
        /// <summary>
        /// 現在の数値を文字列で出力
        /// </summary>
        /// <param name="bFormatDecimalPointPart">小数点部を丸め込むか</param>
        /// <returns>現在の數値を文字列にして返却</returns>
        public string GetCurrentValueString(bool bFormatDecimalPointPart)// ver1.35 前の状態使わなくなった分修正
        {
            // Receives the digit count from ToFormatedString, which this method does not use.
            int Figure;
            string strRet = "0";

            // エラー発生状態であれば、"Error!"を返却
            if (bErrFlag)
            {
                // An error from a division by a value below the minimum unit outranks every
                // display mode until the flag is cleared by C, BS or a new entry.
                strRet = "Error!";
            }
            else if (DisplayMode == Consts.SettingMode.PanelDisplayMode_Show1stOperand)
            {
                // This mode shows the whole expression: "12 +" while waiting for the second
                // operand and "12 + 3" once one is typed, with the first operand always stripped
                // of trailing zeros.
                switch (CurStatus)
                {
                    case Status.Initial:
                        if (!bValidResult)
                        {
                            break;
                        }
                        strRet = ToFormatedString(dblResult, out Figure, bFormatDecimalPointPart);
                        break;

                    case Status.Input1stOpe:
                        if (("." == str1stOperand))
                        {
                            break;
                        }
                        strRet = ToFormatedString(str1stOperand, out Figure, bFormatDecimalPointPart);
                        break;

                    case Status.Input2ndOpe:
                        if (String.IsNullOrEmpty(str2ndOperand))
                        {
                            if (String.IsNullOrEmpty(strOperator))
                            {
                                strRet = ToFormatedString(str1stOperand, out Figure, true);
                            }
                            else
                            {
                                strRet = ToFormatedString(str1stOperand, out Figure, true) + " " + strOperator;
                            }
                        }
                        else
                        {
                            // 第1オペランドは丸めて表示する ver1.32修正
                            strRet = ToFormatedString(str1stOperand, out Figure, true);
                            strRet = strRet + " " + strOperator + " ";
                            strRet += ToFormatedString(str2ndOperand, out Figure, bFormatDecimalPointPart);
                        }
                        break;

                    default:
                        break;
                }
            }
            else if (Consts.SettingMode.PanelDisplayMode_ShowCurrentInput == DisplayMode)
            {
                // This mode shows what is being typed: the operator and the second operand, such
                // as "+ 3", once one is typed, otherwise the first operand with its operator.
                switch (CurStatus)
                {
                    case Status.Initial:
                        if (!bValidResult)
                        {
                            break;
                        }
                        strRet = ToFormatedString(dblResult, out Figure, bFormatDecimalPointPart);
                        break;

                    case Status.Input1stOpe:
                        if (("." == str1stOperand))
                        {
                            strRet = "0.";
                        }
                        
                        strRet = ToFormatedString(str1stOperand, out Figure, bFormatDecimalPointPart);
                        break;

                    case Status.Input2ndOpe:
                        if (String.IsNullOrEmpty(str2ndOperand))
                        {
                            if (String.IsNullOrEmpty(strOperator))
                            {
                                strRet = ToFormatedString("0", out Figure, true);
                            }
                            else
                            {
                                strRet = ToFormatedString(str1stOperand, out Figure, true);
                                strRet += " ";
                                strRet += strOperator;
                            }
                        }
                        else
                        {
                            // The first operand is left out here, so only the operator and the
                            // number being typed are shown.
                            strRet = strOperator + " ";
                            strRet += ToFormatedString(str2ndOperand, out Figure, bFormatDecimalPointPart);
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Any other mode shows a single number: the result, the first operand, or the
                // second operand once one has been typed.
                switch (CurStatus)
                {
                    case Status.Initial:
                        if (!bValidResult)
                        {
                            break;
                        }
                        strRet = ToFormatedString(dblResult, out Figure, bFormatDecimalPointPart);
                        break;

                    case Status.Input1stOpe:
                        strRet = ToFormatedString(str1stOperand, out Figure, bFormatDecimalPointPart);
                        break;

                    case Status.Input2ndOpe:

                        if (String.IsNullOrEmpty(str2ndOperand))
                        {
                            strRet = ToFormatedString(str1stOperand, out Figure, bFormatDecimalPointPart);
                        }
                        else
                        {
                            strRet = ToFormatedString(str2ndOperand, out Figure, bFormatDecimalPointPart);
                        }
                        break;

                    default:
                        break;
                }
            }
            return strRet;
        }

        /// <summary>
        /// 末尾に小数点がある場合、その小数点を取り除く。
        /// </summary>
        /// <param name="strText"></param>
        private void TrimLastDot(ref string strText)
        {

            // Only a dot that is the first dot and also the last character is removed: "15."
            // becomes "15", while "1.5" and "15" are unchanged.
            int index = strText.IndexOf('.');
            if (((index != -1) && ((index + 1) == strText.Length)))
            {
                char[] trimchar = { '.' };
                strText = strText.TrimEnd(trimchar);
            }


        }


        #endregion

        #region 現在値取得

        /// <summary>
        /// Calculatorのインスタンス変数である値を返却(ver.130)
        /// </summary>
        /// <returns></returns>
        public decimal GetCurrentValue()
        {
            decimal dblRet = (decimal)0.0;
            // In Initial, and for any other state, the result is 0 even when a calculation result
            // is held; otherwise the operand being typed is parsed, or the first operand when no
            // second one has been typed.
            switch (CurStatus)
            {
                case Status.Input1stOpe:
                    if (!string.IsNullOrEmpty(str1stOperand))// 値が入っていない場合に対する対応
                    {
                        dblRet = Decimal.Parse(str1stOperand);
                    }
                    break;

                case Status.Input2ndOpe:
                    if (string.IsNullOrEmpty(str2ndOperand))
                    {
                        dblRet = Decimal.Parse(str1stOperand);
                    }
                    else
                    {
                        dblRet = Decimal.Parse(str2ndOperand);
                    }
                    break;

                default:
                    break;

            }
            return dblRet;
        }

        #endregion

        #region Calc用に、数値を数値・小数点部に分けて出力

        /// <summary>
        /// 数値文字列を表示用に整形する
        /// </summary>
        public string ToFormatedString(string inStrData, out int outFigure, bool bFormatDecimalPointPart)
        {
            // Builds the display text in three passes: keep the sign, digits and dot, insert
            // thousands commas, then cut the fraction to DecimalPoint digits and, if asked, trim
            // trailing zeros.
            string strRet = "";
            outFigure = 0;
            bool bPeriodSepCheck = false;   // 小数点を含んでいることを示すフラグ

            inStrData.Trim();
            
            // 先頭の符号・数字・小数点のみを抽出する
            for (int i = 0; i < inStrData.Length; i++)
            {
                string strChar = (inStrData[i]).ToString();
                // A '-' is kept only as the first character and is not counted in outFigure; any
                // other character that is not a digit or a dot, such as a comma, is dropped.
                if (i == 0 && ("-" == strChar))
                {
                    strRet = "-"; // 符合の場合は桁数を増やさない
                    continue;
                }
                if (IsNumber(strChar))
                {
                    strRet += strChar;
                    outFigure++;
                }
                else if ("." == strChar)
                {
                    strRet += strChar;
                    outFigure++;
                    bPeriodSepCheck = true;
                }
                // Scanning stops once Figure characters are kept and a dot has been seen, so
                // integer digits are never cut but long fractions are. With Figure 11,
                // "3.14159265358979" keeps "3.141592653".
                if (outFigure >= Figure)
                {
                    if (bPeriodSepCheck)
                    {
                        break;
                    }
                }
            }
            // Commas are inserted only into the first run of digits, so the fraction is never
            // grouped: "-1234567.5" becomes "-1,234,567.5".
            if (bCammaSep && (strRet.Length != 0))
            {
                int iNumChrStart = -1;
                int iNumChrEnd = -1;
                for (int i = 0; i < strRet.Length; i++)
                {
                    if (-1 == iNumChrStart)
                    {
                        // 数字の開始位置を捜す
                        if (IsNumber(strRet[i].ToString()))
                        {
                            iNumChrStart = i;
                        }
                    }
                    else if (!IsNumber(strRet[i].ToString()))
                    {
                        iNumChrEnd = i;
                        break;
                    }
                }
                // 文字列中に数値が見つかったら3桁カンマ区切りを挿入する
                if (-1 != iNumChrStart)
                {
                    if (-1 == iNumChrEnd)
                    {
                        iNumChrEnd = strRet.Length;
                    }
                    string strL = strRet.Substring(0, iNumChrStart);
                    string strC = strRet.Substring(iNumChrStart, iNumChrEnd - iNumChrStart);
                    string strR = strRet.Substring(iNumChrEnd);

                    int i;
                    // Insertion works from the right so earlier positions stay valid: "1234567"
                    // gets a comma at 4 and then at 1, giving "1,234,567"; three digits or fewer
                    // get none.
                    for (i = strC.Length - 3; 0 < i; i -= 3)
                    {
                        strC = strC.Insert(i, ",");           // 末尾から 指定位置に3桁区切りでカンマ追記
                    }
                    strRet = strL + strC + strR;              // 文字連結して返却する
                }
            }
            // Cuts the fraction to DecimalPoint digits without rounding: continuing the example
            // with DecimalPoint 8, "3.141592653" becomes "3.14159265".
            int iPos = strRet.LastIndexOf('.');
            if (-1 != iPos)
            {
                if ((strRet.Length - iPos - 1) > DecimalPoint)
                {
                    strRet = strRet.Substring(0, iPos + DecimalPoint +1);
                }
            }
            if (bFormatDecimalPointPart)
            {
                strRet = FormatDecimalPointPart(strRet);
            }
            return strRet;
        }
        public string ToFormatedString(decimal dblData, out int outFugire, bool bFormatDecimalPointPart)
        {
            // Formats a decimal through its ToString text, so a value held with a larger scale,
            // such as 1.50, reaches the trimming step with its trailing zeros.
            return (ToFormatedString(dblData.ToString(), out outFugire, bFormatDecimalPointPart));
        }
        #endregion

        /// <summary>
        /// オーバーフローが発生しているか否か
        /// </summary>
        /// <returns>オーバーフロー発生して入れば true</returns>
        public bool IsOverFlow()
        {
            return bOverFlow;
        }
        /// <summary>
        /// エラーが発生しているか否か
        /// </summary>
        /// <returns>エラー発生していればtrue</returns>
        public bool IsError()
        {
            return bErrFlag;
        }

        #region 入力桁数チェック
        /// <summary>
        /// 桁数制限チェック
        /// </summary>
        /// <returns>制限桁数以上ならtrue、そうでなければfalse</returns>
        private bool OverLimitFigure(string strTest, string strInput)
        {
            bool bRet = false;

            // Any overflow blocks input; otherwise an operand may grow to Figure characters, and
            // the sign and dot count toward that limit.
            if (bOverFlow)
            {
                bRet = true;
            }
            else if (Figure <= strTest.Length)
            {
                bRet = true;
            }
            else if (("." == strInput) && ((Figure <= (strTest.Length + 1)) && (-1 == strTest.IndexOf('.'))))
            {
                // A dot is refused when it would use the last free character: with Figure 11 a
                // 10-character operand without a dot cannot take one.
                bRet = true;
            }

            return bRet;
        }
        #endregion

        #region ver1.35 設定
        /// <summary>
        /// 小数点以下桁数設定
        /// </summary>
        /// <param name="NewPoint"></param>
        /// <returns></returns>
        public bool SetDecimalPoint(int NewPoint)
        {
            bool bRet = false;

            // Accepts 0 to 27, which keeps the Decimal.Round call in DoCalculate inside the
            // 28-place scale decimal allows; anything else returns false and keeps the old value.
            if ((0 <= NewPoint) && (28 > NewPoint))
            {
                DecimalPoint = NewPoint;
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 小数点以下桁数取得
        /// </summary>
        /// <returns></returns>
        public int GetDecimalPoint()
        {
            return DecimalPoint;
        }
        #endregion

        /// <summary>
        /// 小数点以下の末尾の0を取り除くメソッド
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public string FormatDecimalPointPart(string strValue)
        {
            int iPos;
            string strRet;

            strRet = strValue;

            // "1.500"を"1.5"に加工
            iPos = strRet.LastIndexOf('.');

            // Only text containing a dot is changed, so trailing zeros of an integer such as
            // "1500" are kept.
            if (-1 != iPos)
            {
                char[] trimchar = { '0' };
                strRet = strRet.TrimEnd(trimchar);// 末尾の0を取り除く

                // After the zeros go, a fraction still longer than DecimalPoint is cut and trimmed
                // again: with DecimalPoint 2, "1.2009" becomes "1.20" and then "1.2".
                if ((strRet.Length - iPos - 1) > DecimalPoint)// 小数点以下保持桁数を超えていたら
                {
                    strRet = strRet.Substring(0, iPos + DecimalPoint + 1);// 小数点以下保持桁数で切る
                    strRet = strRet.TrimEnd(trimchar);
                }
                // A fraction made only of zeros leaves a bare dot, which is removed: "5.000"
                // becomes "5." and then "5".
                if (0 < strRet.Length)
                {
                    char cRet = strRet[strRet.Length - 1];
                    if ('.' == cRet)
                    {
                        strRet = strRet.Substring(0, strRet.Length - 1);// "123."の場合は"."を削除する
                    }
                }
            }

            return strRet;
        }
        #endregion

        #endregion

        #region ver1.35 取得用
        /// <summary>
        /// 現在の入力状態を取得する。
        /// </summary>
        /// <returns></returns>
        public int GetCurrentStatus()
        {
            // Returns the same value PressButton returns after each key.
            return CurStatus;
        }
        #endregion
    }
    #endregion
}
