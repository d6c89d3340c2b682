/*
 * Gathers the program's fixed numbers and strings into nested classes: layout sizes and limits,
 * shadow kinds, the integer codes for each setting choice, registry key paths and value names, the
 * starting value of every setting, and the calculator's input states. Many defaults are written in
 * terms of the SettingMode codes, so each default names one of those codes rather than a bare
 * number. The only code with behaviour is IsOSVerOver65, which reads the running OS version and
 * compares it against fixed thresholds.
 */
using System;
using System.Drawing;


namespace FullScrCalc
{
    class Consts
    {
        /// <summary>
        /// Layout sizes, counts and limits kept as plain integers; the paddings come as X and Y
        /// pairs, one pair for the gap between an edge and a control and one for the gap between
        /// two neighbouring controls.
        /// </summary>
        public class Parameter
        {
            public const int PanelPaddingY = 4;

            public const int Pad_EdgCtrl_X = 4;
            public const int Pad_EdgCtrl_Y = 4;

            public const int Pad_CtrlCtrl_X = 3;
            public const int Pad_CtrlCtrl_Y = 3;

            public const int PanelLineCount = 5;
            public const int PanelRowCount = 3;

            /// <summary>
            /// Lower and upper bounds for a panel height, 13 and 76; Default.PanelFixedHeight uses
            /// the same 13 as its starting value.
            /// </summary>
            public const int PanelHeight_Min = 13;
            public const int PanelHeight_Max = 76;

            public const int ButtonHeight_Min = 16;

            public const int CtrlShadowWeight = 1;

            /// <summary>
            /// These target and style codes hold the same numbers as the FontSettingTarget and
            /// FontStyle codes in SettingMode, so a value from one set compares equal to the
            /// matching value in the other; changing one set alone would make them disagree.
            /// </summary>
            public const int FontTarget_Panel = 0;
            public const int FontTarget_Button = 1;

            /// <summary>
            /// Style codes run 0 to 3, and BoldItalic equals Bold plus Italic (1 + 2 = 3).
            /// </summary>
            public const int FontStyle_Normal = 0;
            public const int FontStyle_Bold = 1;
            public const int FontStyle_Italic = 2;
            public const int FontStyle_BoldItalic = 3;

            public const int CustomColorMax = 4;
            /// <summary>
            /// Equals one more than the highest ColorSettingTarget code (7), so it matches the
            /// number of color targets numbered 0 to 7.
            /// </summary>
            public const int ColorTargetMax = 8;
        }

        /// <summary>
        /// Shadow kinds start at 1, so 0 is not one of these codes.
        /// </summary>
        public class Type
        {
            public const int ShadowTypeRightBottom = 1;
            public const int ShadowTypeFrame = 2;
        }

        /// <summary>
        /// Integer codes for each choice a setting can take; every group starts at 0 and counts up
        /// without gaps, except the action codes, which add -1 for no action.
        /// </summary>
        public class SettingMode
        {
            public const int PanelDisplayMode_Show1stOperand = 0;
            public const int PanelDisplayMode_ShowCurrentInput = 1;
            public const int PanelDisplayMode_ShowValueOnly = 2;

            /// <summary>
            /// Phone and calculator layouts each repeat Top, Center, Bottom in the same order, so
            /// codes 0 to 2 line up one to one with 3 to 5.
            /// </summary>
            public const int ButtonLayoutPhoneTop = 0;
            public const int ButtonLayoutPhoneCenter = 1;
            public const int ButtonLayoutPhoneBottom = 2;
            public const int ButtonLayoutCalcTop = 3;
            public const int ButtonLayoutCalcCenter = 4;
            public const int ButtonLayoutCalcBottom = 5;

            public const int PanelHeightMode_FitFont = 0;
            public const int PanelHeightMode_SameAsButtonHeight = 1;
            public const int PanelHeightMode_Fixed = 2;

            public const int FontStyle_Normal = 0;
            public const int FontStyle_Bold = 1;
            public const int FontStyle_Italic = 2;
            public const int FontStyle_BoldItalic = 3;

            public const int FontSettingTarget_Panel = 0;
            public const int FontSettingTarget_Button = 1;

            /// <summary>
            /// Eight color targets numbered 0 to 7, in the same order as the Color_ value names in
            /// Registry and the Color_ defaults.
            /// </summary>
            public const int ColorSettingTarget_ButtonFont = 0;
            public const int ColorSettingTarget_ButtonBackGround = 1;
            public const int ColorSettingTarget_ButtonShadow = 2;
            public const int ColorSettingTarget_WindowBackGround = 3;
            public const int ColorSettingTarget_PanelFont_Normal = 4;
            public const int ColorSettingTarget_PanelFont_Over = 5;
            public const int ColorSettingTarget_PanelBackGround_Normal = 6;
            public const int ColorSettingTarget_PanelBackGround_Over = 7;

            public const int ActionTrigger_Right2Left = 0;
            public const int ActionTrigger_Left2Right = 1;
            public const int ActionTrigger_TapRight = 2;
            public const int ActionTrigger_TapLeft = 3;
            public const int ActionTrigger_TapCenter = 4;
            public const int ActionTrigger_DoubleTap = 5;

            /// <summary>
            /// Kept at -1 so it stays outside the 0 to 9 range used by the real action codes.
            /// </summary>
            public const int Action_Non = -1;
            public const int Action_C = 0;
            public const int Action_CE = 1;
            public const int Action_Enter = 2;
            public const int Action_IncludeTax = 3;
            public const int Action_ExcludeTax = 4;
            public const int Action_ToggleFullScr = 5;
            public const int Action_ShowMenu = 6;
            public const int Action_Percent = 7;
            public const int Action_PlusMinus = 8;
            public const int Action_BS = 9;

        }

        public class Registry
        {
            /// <summary>
            /// Both key paths begin with a backslash and share one prefix, differing only in their
            /// last segment.
            /// </summary>
            public const string SettingsRegistryPath = "\\Software\\FENVOFEN APP\\FullScrCalc\\V1.0\\Settings";
            public const string FirstUsage = "\\Software\\FENVOFEN APP\\FullScrCalc\\V1.0\\Used";

            /// <summary>
            /// Each value name below is the same text as its field name, so the stored name changes
            /// only when a string is edited, not when a field is renamed.
            /// </summary>
            public const string LastSelectedTabIndex = "LastSelectedTabIndex";

            public const string ButtonLayoutPort = "ButtonLayoutPort";
            public const string PanelFigure = "PanelFigure";
            public const string Panel3Kamma = "Panel3Kamma";
            public const string PanelDisplayMode = "PanelDisplayMode";

            public const string PanelHeightMode = "PanelHeightMode";
            public const string PanelFixedHeight = "PanelFixedHeight";

            public const string FontSettingTarget = "FontSettingTarget";
            public const string FontSetting_Button = "FontSetting_Button";
            public const string FontSetting_Panel = "FontSetting_Panel";

            public const string FontName_Panel = "FontName_Panel";
            public const string FontSize_Panel = "FontSize_Panel";
            public const string FontStyle_Panel = "FontStyle_Panel";

            public const string FontName_Button = "FontName_Button";
            public const string FontSize_Button = "FontSize_Button";
            public const string FontStyle_Button = "FontStyle_Button";
            public const string FullScreen = "FullScreen";

            public const string ColorSettingTarget = "ColorSettingTarget";
            public const string Color_ButtonFont = "Color_ButtonFont";
            public const string Color_ButtonBackGround = "Color_ButtonBackGround";
            public const string Color_ButtonShadow = "Color_ButtonShadow";
            public const string Color_WindowBackGround = "Color_WindowBackGround";
            public const string Color_PanelFont_Normal = "Color_PanelFont_Normal";
            public const string Color_PanelFont_Over = "Color_PanelFont_Over";
            public const string Color_PanelBackGround_Normal = "Color_PanelBackGround_Normal";
            public const string Color_PanelBackGround_Over = "Color_PanelBackGround_Over";

            public const string ActionInsertBlankLineInMenu = "ActionInsertBlankLineInMenu";
            public const string ActionInsertBlankLineInPullDown = "ActionInsertBlankLineInPullDown";
            public const string ActionSpendingTaxRate = "ActionSpendingTaxRate";
            public const string ActionSettingTarget = "ActionSettingTarget";
            public const string Action_Right2Left = "Action_Right2Left";
            public const string Action_Left2Right = "Action_Left2Right";
            public const string Action_TapRight = "Action_TapRight";
            public const string Action_TapCenter = "Action_TapCenter";
            public const string Action_TapLeft = "Action_TapLeft";
            public const string Action_DoubleTap = "Action_DoubleTap";
        }

        public class Default
        {

            #region デフォルト値
            /// <summary>
            /// Settings that pick a mode take their value from SettingMode, so they remain valid
            /// codes if those codes are renumbered.
            /// </summary>
            public const int ButtonLayoutStyle = SettingMode.ButtonLayoutCalcCenter;
            public const int Figure = 20;
            public const int KammaEvery3F = 1;
            public const int PanelDisplayMode = SettingMode.PanelDisplayMode_Show1stOperand;

            public const int PanelHeightMode = SettingMode.PanelHeightMode_FitFont;
            /// <summary>
            /// Same number as Parameter.PanelHeight_Min, so the default fixed height starts at the
            /// lowest allowed panel height.
            /// </summary>
            public const int PanelFixedHeight = 13;

            public const int FontSettingTarget = SettingMode.FontSettingTarget_Panel;
            public const string FontName_Default = "Tahoma";
            public const int FontSize_Default = 24;
            public const int FontStyle_Default = SettingMode.FontStyle_Bold;

            public const string FontName_Panel = "Tahoma";
            public const int FontSize_Panel = 24;
            public const int FontStyle_Panel = SettingMode.FontStyle_Bold;

            public const string FontName_Button = "Tahoma";
            public const int FontSize_Button = 24;
            public const int FontStyle_Button = SettingMode.FontStyle_Bold;


            public const int FullScreen = 1;

            /// <summary>
            /// Colors are static fields rather than const because a Color struct cannot be a C#
            /// constant; the SystemColors entries are read when the class is first initialised, and
            /// as non-readonly fields any code can reassign them for the whole program.
            /// </summary>
            public static Color Color_ButtonFont = SystemColors.ControlText;
            public static Color Color_ButtonBackGround = SystemColors.Control;
            public static Color Color_ButtonShadow = Color.Black;
            public static Color Color_WindowBackGround = SystemColors.Window;
            public static Color Color_PanelFont_Normal = Color.Black;
            public static Color Color_PanelFont_Over = Color.Black;
            public static Color Color_PanelBackGround_Normal = Color.Silver;
            public static Color Color_PanelBackGround_Over = Color.Violet;

            public const int ColorSettingTarget = SettingMode.ColorSettingTarget_ButtonFont;

            /// <summary>
            /// The 65 variants sit beside the plain values and differ only for the menu setting, 0
            /// instead of 1.
            /// </summary>
            public const int ActionInsertBlankLineInMenu = 1;
            public const int ActionInsertBlankLineInMenu65 = 0;
            public const int ActionInsertBlankLineInPullDown = 1;
            public const int ActionInsertBlankLineInPullDown65 = 1;
            public const int ActionSpendingTaxRate = 5;
            /// <summary>
            /// Each gesture trigger maps to one action code; TapCenter and TapLeft both map to
            /// Action_Enter, so one action may serve several triggers.
            /// </summary>
            public const int Action_Right2Left = SettingMode.Action_BS;
            public const int Action_Left2Right = SettingMode.Action_C;
            public const int Action_TapRight = SettingMode.Action_ShowMenu;
            public const int Action_TapCenter = SettingMode.Action_Enter;
            public const int Action_TapLeft = SettingMode.Action_Enter;
            public const int Action_DoubleTap = SettingMode.Action_ToggleFullScr;

            #endregion
        }

        public class Status
        {

            #region 計算ステータス

            public const int Start = 0;                 // 最初　または　演算子入力直後
            public const int Input_First_Operand = 1;     // 1項目入力中
            public const int Input_Second_Operand = 2;    // 2項目入力中

            #endregion

        }

        /// <summary>
        /// Returns true when the major version is above 5, or is 5 with a minor version above 2, or
        /// is exactly 5.2 with a build of at least 21234; for example 6.0 and 5.3 give true,
        /// 5.2.21234 gives true, and 5.2.21233 or 5.1 give false.
        /// </summary>
        public static bool IsOSVerOver65() {
            int iVerMajor = System.Environment.OSVersion.Version.Major;
            int iVerMinor = System.Environment.OSVersion.Version.Minor;
            int iVerBuild = System.Environment.OSVersion.Version.Build;

            // Each check repeats the equality tests of the ones before it, so the three checks are
            // independent and their order does not change the result.
            if (5 < iVerMajor) {
                return true;
            }
            if ((5 == iVerMajor) && (2 < iVerMinor)) {
                return true;
            }
            if ((5 == iVerMajor) && (2 == iVerMinor) && (21234 <= iVerBuild)) {
                return true;
            } 

            return false;
        }
    }
}
