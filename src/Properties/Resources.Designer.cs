namespace FullScrCalc.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // これはクラス ライブラリ StronglyTypedResourceBuilder
    // クラスから ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   このクラスが使用するキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FullScrCalc.Properties.Resources", typeof(Resources).Assembly);

                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   このクラスを使用して、すべてのリソース検索に対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static global::System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string LabInitValue {
            get {
                return ResourceManager.GetString("LabInitValue", resourceCulture);
            }
        }

        internal static string LabMaxValue {
            get {
                return ResourceManager.GetString("LabMaxValue", resourceCulture);
            }
        }

        internal static string LabMinValue {
            get {
                return ResourceManager.GetString("LabMinValue", resourceCulture);
            }
        }
        
        internal static string LabOFF {
            get {
                return ResourceManager.GetString("LabOFF", resourceCulture);
            }
        }
        
        internal static string LabON {
            get {
                return ResourceManager.GetString("LabON", resourceCulture);
            }
        }

        internal static string LabSetActionDoubleTap {
            get {
                return ResourceManager.GetString("LabSetActionDoubleTap", resourceCulture);
            }
        }

        internal static string LabSetActionFuncBS {
            get {
                return ResourceManager.GetString("LabSetActionFuncBS", resourceCulture);
            }
        }

        internal static string LabSetActionFuncC {
            get {
                return ResourceManager.GetString("LabSetActionFuncC", resourceCulture);
            }
        }

        internal static string LabSetActionFuncCE {
            get {
                return ResourceManager.GetString("LabSetActionFuncCE", resourceCulture);
            }
        }

        internal static string LabSetActionFuncEqual {
            get {
                return ResourceManager.GetString("LabSetActionFuncEqual", resourceCulture);
            }
        }

        internal static string LabSetActionFuncExcludeTax {
            get {
                return ResourceManager.GetString("LabSetActionFuncExcludeTax", resourceCulture);
            }
        }

        internal static string LabSetActionFuncIncludeTax {
            get {
                return ResourceManager.GetString("LabSetActionFuncIncludeTax", resourceCulture);
            }
        }

        internal static string LabSetActionFuncPercent {
            get {
                return ResourceManager.GetString("LabSetActionFuncPercent", resourceCulture);
            }
        }

        internal static string LabSetActionFuncPlusMinus {
            get {
                return ResourceManager.GetString("LabSetActionFuncPlusMinus", resourceCulture);
            }
        }

        internal static string LabSetActionFuncToggleFullScreen {
            get {
                return ResourceManager.GetString("LabSetActionFuncToggleFullScreen", resourceCulture);
            }
        }

        internal static string LabSetActionLeft2Right {
            get {
                return ResourceManager.GetString("LabSetActionLeft2Right", resourceCulture);
            }
        }
        
        internal static string LabSetActionNon {
            get {
                return ResourceManager.GetString("LabSetActionNon", resourceCulture);
            }
        }

        internal static string LabSetActionRight2Left {
            get {
                return ResourceManager.GetString("LabSetActionRight2Left", resourceCulture);
            }
        }

        internal static string LabSetActionShowMenu {
            get {
                return ResourceManager.GetString("LabSetActionShowMenu", resourceCulture);
            }
        }

        internal static string LabSetActionTapCenter {
            get {
                return ResourceManager.GetString("LabSetActionTapCenter", resourceCulture);
            }
        }

        internal static string LabSetActionTapLeft {
            get {
                return ResourceManager.GetString("LabSetActionTapLeft", resourceCulture);
            }
        }

        internal static string LabSetActionTapRight {
            get {
                return ResourceManager.GetString("LabSetActionTapRight", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_ButtonBGColor {
            get {
                return ResourceManager.GetString("LabSetColorTarget_ButtonBGColor", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_ButtonFont {
            get {
                return ResourceManager.GetString("LabSetColorTarget_ButtonFont", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_ButtonShadow {
            get {
                return ResourceManager.GetString("LabSetColorTarget_ButtonShadow", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_FormBGColor {
            get {
                return ResourceManager.GetString("LabSetColorTarget_FormBGColor", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_PanelBGColor {
            get {
                return ResourceManager.GetString("LabSetColorTarget_PanelBGColor", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_PanelBGColor_OverFolw {
            get {
                return ResourceManager.GetString("LabSetColorTarget_PanelBGColor_OverFolw", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_PanelFont {
            get {
                return ResourceManager.GetString("LabSetColorTarget_PanelFont", resourceCulture);
            }
        }

        internal static string LabSetColorTarget_PanelFont_OverFolw {
            get {
                return ResourceManager.GetString("LabSetColorTarget_PanelFont_OverFolw", resourceCulture);
            }
        }

        internal static string LabSetFontStyle_Bold {
            get {
                return ResourceManager.GetString("LabSetFontStyle_Bold", resourceCulture);
            }
        }

        internal static string LabSetFontStyle_BoldItalic {
            get {
                return ResourceManager.GetString("LabSetFontStyle_BoldItalic", resourceCulture);
            }
        }

        internal static string LabSetFontStyle_Italic {
            get {
                return ResourceManager.GetString("LabSetFontStyle_Italic", resourceCulture);
            }
        }

        internal static string LabSetFontStyle_Normal {
            get {
                return ResourceManager.GetString("LabSetFontStyle_Normal", resourceCulture);
            }
        }

        internal static string LabSetFontTarget_Button {
            get {
                return ResourceManager.GetString("LabSetFontTarget_Button", resourceCulture);
            }
        }

        internal static string LabSetFontTarget_Panel {
            get {
                return ResourceManager.GetString("LabSetFontTarget_Panel", resourceCulture);
            }
        }

        internal static string LabSetPnl_DisplayModeShowCurrentInput {
            get {
                return ResourceManager.GetString("LabSetPnl_DisplayModeShowCurrentInput", resourceCulture);
            }
        }

        internal static string LabSetPnl_DisplayModeShowLastResult {
            get {
                return ResourceManager.GetString("LabSetPnl_DisplayModeShowLastResult", resourceCulture);
            }
        }

        internal static string LabSetPnl_DisplayModeShowValueOnly {
            get {
                return ResourceManager.GetString("LabSetPnl_DisplayModeShowValueOnly", resourceCulture);
            }
        }

        internal static string LabSetPnl_PanelHeightFitFont {
            get {
                return ResourceManager.GetString("LabSetPnl_PanelHeightFitFont", resourceCulture);
            }
        }

        internal static string LabSetPnl_PanelHeightFixed {
            get {
                return ResourceManager.GetString("LabSetPnl_PanelHeightFixed", resourceCulture);
            }
        }

        internal static string LabSetPnl_PanelHeightSameAsButton {
            get {
                return ResourceManager.GetString("LabSetPnl_PanelHeightSameAsButton", resourceCulture);
            }
        }

        internal static string LabSystemColorControlBackGround {
            get {
                return ResourceManager.GetString("LabSystemColorControlBackGround", resourceCulture);
            }
        }
        
        internal static string LabSystemColorControlText {
            get {
                return ResourceManager.GetString("LabSystemColorControlText", resourceCulture);
            }
        }
        
        internal static string LabSystemColorWindowBackGround {
            get {
                return ResourceManager.GetString("LabSystemColorWindowBackGround", resourceCulture);
            }
        }
    }
}
