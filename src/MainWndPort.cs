/*
 * Runs the portrait main window of a full-screen calculator: fifteen keys in a five-by-three grid
 * under a one-line display panel, with taps, swipes, hardware keys and menu commands passed to a
 * CalculatorLogic instance and the panel redrawn after each step. Load gathers the keys into
 * arPanelLayout, whose order fixes each key's grid cell, reads settings through OptionWnd, checks
 * the license and shows a first-run hint. SetButtonLayoutStyle rewrites each key's Tag and Text,
 * and the click and key handlers act on the Tag, so a layout change moves digits without moving
 * controls. Two parallel menu families, with and without blank spacer items, are swapped by
 * bInsertBlankLine, and a null Menu marks full-screen mode. Resize events arm a 250 ms timer whose
 * tick lays out the grid, after which RefreshDisplayPanel fits the value by shrinking the font or
 * dropping leading characters.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;				// Process
using System.Runtime.InteropServices;	// DllImport
using System.IO;						// File
using Microsoft.Win32;					// Registry
using Microsoft.WindowsCE.Forms;		// SystemSettings

namespace FullScrCalc
{
	/// <summary>
	///		ポートレートレイアウト時のメインフォーム
	/// </summary>
	public class MainWndPort : System.Windows.Forms.Form
	{
		/// <summary>
		///		Showウインドウ調整 Minimize
		///		(PocketPC2003以降推奨Win32API)
		/// </summary>
		private const int SW_MINIMIZE = 6;

		/// <summary>
		/// Declares the Windows CE ShowWindow entry point from coredll.dll; nCmdShow takes values
		/// such as SW_MINIMIZE above.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
		private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

		#region 初期化処理

		//	計算ロジック部
		private CalculatorLogic	 calcLogic = new CalculatorLogic();

		/// <summary>
		///		必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Two parallel menu families exist: fields ending in _WB belong to the set that includes
		/// blank spacer items, the others to the compact set; bInsertBlankLine chooses which
		/// MainMenu and ContextMenu are attached, and each command is wired to the same handler in
		/// both families.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenuPort_WB;
		private System.Windows.Forms.Button btn1;
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn3;
		private System.Windows.Forms.Button btn4;
		private System.Windows.Forms.Button btn5;
		private System.Windows.Forms.Button btn6;
		private System.Windows.Forms.Button btn7;
		private System.Windows.Forms.Button btn8;
		private System.Windows.Forms.Button btn9;
		private System.Windows.Forms.Button btn0;
		private System.Windows.Forms.Button btnMulti;
		private System.Windows.Forms.Button btnDevide;
		private System.Windows.Forms.Button btnPlus;
		private System.Windows.Forms.Button btnMinus;
		private System.Windows.Forms.Button btnDot;
		/// <summary>
		/// Context menu for the _WB family; InitializeComponent attaches it as the form's
		/// ContextMenu until Load reads the blank-line setting.
		/// </summary>
		private System.Windows.Forms.ContextMenu ctxtMenuPanel_WB;
		private System.Windows.Forms.MenuItem ctxMenu_Clear_WB;
		private System.Windows.Forms.MenuItem ctxMenu_Exit_WB;
		private System.Windows.Forms.MenuItem menuItemBlank3;
		private System.Windows.Forms.MenuItem ctxMenu_Settings_WB;
		private System.Windows.Forms.MenuItem menuItemBlank5;
		/// <summary>
		/// The panel is disabled in InitializeComponent, so presses on it reach the form's mouse
		/// and click handlers, which hit-test against its bounds.
		/// </summary>
		private FullScrCalc.SingleLineLabel labDisplayPanel;
		private System.Windows.Forms.MenuItem ctxMenu_ClearEntry_WB;
		private System.Windows.Forms.MenuItem menuItemBlank2;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.ContextMenu ctxtMenuPanel;
		private System.Windows.Forms.MenuItem cxtMenu_SubMenu;
		private System.Windows.Forms.MenuItem ctxMenu_Settings;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem ctxMenu_Exit;
		private System.Windows.Forms.MenuItem menuSoftKeyLeft_WB;
		private System.Windows.Forms.MenuItem menuSoftKeyRight_WB;
		private System.Windows.Forms.MenuItem menuSKRClear_WB;
		private System.Windows.Forms.MenuItem menuSKRClearEntry_WB;
		private System.Windows.Forms.MenuItem menuSKROption_WB;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuSKRExit_WB;
		private System.Windows.Forms.MenuItem menuItemBlank4;
		private System.Windows.Forms.MenuItem menuSubMenu_WB;
		private System.Windows.Forms.MenuItem cxtMenu_Reverse_WB;
		private System.Windows.Forms.MenuItem menuSKRSubMenu_WB;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuSKRReverse_WB;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem cxtMenu_Enter_WB;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem cxtMenu_Enter;
		private System.Windows.Forms.MenuItem ctxMenu_Clear;
		private System.Windows.Forms.MenuItem ctxMenu_ClearEntry;
		private System.Windows.Forms.MenuItem ctxMenu_Reverse;
		private System.Windows.Forms.MainMenu mainMenuPort;
		private System.Windows.Forms.MenuItem menuSoftKeyLeft;
		private System.Windows.Forms.MenuItem menuSoftKeyRight;
		private System.Windows.Forms.MenuItem menuSKRSubMenu;
		private System.Windows.Forms.MenuItem menuSKRClear;
		private System.Windows.Forms.MenuItem menuSKRClearEntry;
		private System.Windows.Forms.MenuItem menuSKRReverse;
		private System.Windows.Forms.MenuItem menuSKROption;
		private System.Windows.Forms.MenuItem menuItem57;
		private System.Windows.Forms.MenuItem menuSKRExit;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuSKRPercent_WB;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuSKRFullScr_WB;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle0_WB;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle90_WB;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle180_WB;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle270_WB;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuSKRLayout_WB;
		private System.Windows.Forms.MenuItem menuSKRLayout_CalcTop_WB;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuSKRLayout_CalcCenter_WB;
		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuSKRLayout_CalcBottom_WB;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuSKRLayout_PhoneTop_WB;
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menuSKRLayout_PhoneCenter_WB;
		private System.Windows.Forms.MenuItem menuItem32;
		private System.Windows.Forms.MenuItem menuSKRLayout_PhoneBottom_WB;
		private System.Windows.Forms.MenuItem menuItem69;
		private System.Windows.Forms.MenuItem cxtMenu_Percent_WB;
		private System.Windows.Forms.MenuItem menuItem43;
		private System.Windows.Forms.MenuItem cxtMenu_FullScreen_WB;
		private System.Windows.Forms.MenuItem menuItemBlank21;
		private System.Windows.Forms.MenuItem menuItem53;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle0_WB;
		private System.Windows.Forms.MenuItem menuItem60;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle90_WB;
		private System.Windows.Forms.MenuItem menuItem62;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle180_WB;
		private System.Windows.Forms.MenuItem menuItem63;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle270_WB;
		private System.Windows.Forms.MenuItem menuItem52;
		private System.Windows.Forms.MenuItem menuItem68;
		private System.Windows.Forms.MenuItem ctxMenu_Layout_WB;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutCalcTop_WB;
		private System.Windows.Forms.MenuItem menuItemBlank11;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutCalcCenter_WB;
		private System.Windows.Forms.MenuItem menuItemBlank12;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutCalcBottom_WB;
		private System.Windows.Forms.MenuItem menuItemBlank13;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutPhoneTop_WB;
		private System.Windows.Forms.MenuItem menuItemBlank14;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutPhoneCenter_WB;
		private System.Windows.Forms.MenuItem menuItemBlank15;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutPhoneBottom_WB;
		private System.Windows.Forms.MenuItem ctxMenu_Percent;
		private System.Windows.Forms.MenuItem menuItem65;
		private System.Windows.Forms.MenuItem cxtMenu_FullScreen;
		private System.Windows.Forms.MenuItem menuItem40;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle0;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle90;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle180;
		private System.Windows.Forms.MenuItem ctxScrOrg_Angle270;
		private System.Windows.Forms.MenuItem menuItem66;
		private System.Windows.Forms.MenuItem ctxMenu_Layout;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutCalcTop;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutCalcCenter;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutCalcBottom;
		private System.Windows.Forms.MenuItem menuItem45;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutPhoneTop;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutPhoneCenter;
		private System.Windows.Forms.MenuItem cxtMenu_LayoutPhoneBottom;
		private System.Windows.Forms.MenuItem menuSKRPercent;
		private System.Windows.Forms.MenuItem menuItem33;
		private System.Windows.Forms.MenuItem menuSKRFullScr;
		private System.Windows.Forms.MenuItem menuItem35;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle0;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle90;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle180;
		private System.Windows.Forms.MenuItem menuSKRScrOrient_Angle270;
		private System.Windows.Forms.MenuItem menuItem76;
		private System.Windows.Forms.MenuItem menuSKRLayout;
		private System.Windows.Forms.MenuItem menuSKRLayout_CalcTop;
		private System.Windows.Forms.MenuItem menuSKRLayout_CalcCenter;
		private System.Windows.Forms.MenuItem menuSKRLayout_CalcBottom;
		private System.Windows.Forms.MenuItem menuItem46;
		private System.Windows.Forms.MenuItem menuSKRLayout_PhoneTop;
		private System.Windows.Forms.MenuItem menuSKRLayout_PhoneCenter;
		private System.Windows.Forms.MenuItem menuSKRLayout_PhoneBottom;
		private System.Windows.Forms.MenuItem menuItem36;
		private System.Windows.Forms.MenuItem menuItem37;
		private System.Windows.Forms.MenuItem menuItem38;
		private System.Windows.Forms.MenuItem menuSKRTax_Include_WB;
		private System.Windows.Forms.MenuItem menuSKRTax_Exclude_WB;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuSKRTax_Include;
		private System.Windows.Forms.MenuItem menuSKRTax_Exclude;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem cxtMenu_Tax_Exclude_WB;
		private System.Windows.Forms.MenuItem menuItemBlank;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem ctxMenu_Tax_Include_WB;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem ctxMenu_Tax_Exclude;
		private System.Windows.Forms.MenuItem ctxMenu_Tax_Include;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem24;
		/// <summary>
		/// Interval 600000 ms, ten minutes; MainWndPort_Activated starts it only when the License
		/// check fails and no countdown or timeout message is active.
		/// </summary>
		private System.Windows.Forms.Timer timerTrialTimeOver;
		private System.Windows.Forms.MenuItem menuSKRHelp_WB;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem ctxMenu_Help_WB;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem ctxMenu_Help;
		private System.Windows.Forms.MenuItem menuSKRHelp;
		private System.Windows.Forms.MenuItem menuSKRHelpMain_WB;
		private System.Windows.Forms.MenuItem menuSKRHelp_ProductInfo_WB;
		private System.Windows.Forms.MenuItem menuItem44;
		private System.Windows.Forms.MenuItem menuItem42;
		private System.Windows.Forms.MenuItem menuItem41;
		private System.Windows.Forms.MenuItem menuSKRHelp_VersionInfo_WB;
		private System.Windows.Forms.MenuItem ctxMenu_HelpMain_WB;
		private System.Windows.Forms.MenuItem menuItem59;
		private System.Windows.Forms.MenuItem ctxMenu_Help_ProductInfo_WB;
		private System.Windows.Forms.MenuItem menuItem61;
		private System.Windows.Forms.MenuItem menuItem64;
		private System.Windows.Forms.MenuItem ctxMenu_Help_VersionInfo_WB;
		private System.Windows.Forms.MenuItem ctxMenu_HelpMain;
		private System.Windows.Forms.MenuItem ctxMenu_Help_ProductInfo;
		private System.Windows.Forms.MenuItem menuItem55;
		private System.Windows.Forms.MenuItem ctxMenu_Help_VersionInfo;
		private System.Windows.Forms.MenuItem menuSKRHelpMain;
		private System.Windows.Forms.MenuItem menuSKRHelp_ProductInfo;
		private System.Windows.Forms.MenuItem menuItem50;
		private System.Windows.Forms.MenuItem menuSKRHelp_VersionInfo;
		/// <summary>
		/// Interval 60000 ms, one minute; its Enabled state is the flag that makes the settings,
		/// version and product-info handlers return early and greys those items when a menu opens.
		/// </summary>
		private System.Windows.Forms.Timer timerLosTime;
		private System.Windows.Forms.MenuItem ctxMenu_BackSpace;
		private System.Windows.Forms.MenuItem menuItem34;
		private System.Windows.Forms.MenuItem menuSKRBackSpace_WB;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem ctxMenu_BackSpace_WB;
		private System.Windows.Forms.MenuItem menuSKRBackSpace;

		//	体験版のタイムアウトメッセージ表示中か
		private bool bTimeOutMsgPopup;
		//	表示幅固定(桁を切り詰める)か、フォント縮小か
		private bool DisplayWidthFixed;
		//	フルスクリーン切り替え用に保存したメニュー
		private System.Windows.Forms.MainMenu SoftMenu;
		/// <summary>
		/// Set by any MouseMove and cleared on MouseDown, MouseUp and each ExecuteCommand;
		/// IsSlaided reads it to tell a swipe from a tap.
		/// </summary>
		private bool bMouseMoved;
		/// <summary>
		/// Action code for a left-to-right swipe; it has no initializer and gets its value from
		/// LoadActionHandlerSettings.
		/// </summary>
		private int iAction_Left2Right;

		/// <summary>
		///		使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the designer components; the finalizer path skips
			// managed objects.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class then releases the form and its child controls.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		///		デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///		コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWndPort));
			this.mainMenuPort_WB = new System.Windows.Forms.MainMenu();
			this.menuSoftKeyLeft_WB = new System.Windows.Forms.MenuItem();
			this.menuSoftKeyRight_WB = new System.Windows.Forms.MenuItem();
			this.menuSKRSubMenu_WB = new System.Windows.Forms.MenuItem();
			this.menuSKRPercent_WB = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuSKRReverse_WB = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuSKRTax_Exclude_WB = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuSKRClear_WB = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuSKRClearEntry_WB = new System.Windows.Forms.MenuItem();
			this.menuItem34 = new System.Windows.Forms.MenuItem();
			this.menuSKRBackSpace_WB = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuSKRTax_Include_WB = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuSKRFullScr_WB = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle0_WB = new System.Windows.Forms.MenuItem();
			this.menuItem36 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle90_WB = new System.Windows.Forms.MenuItem();
			this.menuItem37 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle180_WB = new System.Windows.Forms.MenuItem();
			this.menuItem38 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle270_WB = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_WB = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_CalcTop_WB = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_CalcCenter_WB = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_CalcBottom_WB = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_PhoneTop_WB = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_PhoneCenter_WB = new System.Windows.Forms.MenuItem();
			this.menuItem32 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_PhoneBottom_WB = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuSKROption_WB = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuSKRHelpMain_WB = new System.Windows.Forms.MenuItem();
			this.menuSKRHelp_WB = new System.Windows.Forms.MenuItem();
			this.menuItem44 = new System.Windows.Forms.MenuItem();
			this.menuSKRHelp_ProductInfo_WB = new System.Windows.Forms.MenuItem();
			this.menuItem42 = new System.Windows.Forms.MenuItem();
			this.menuItem41 = new System.Windows.Forms.MenuItem();
			this.menuSKRHelp_VersionInfo_WB = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuSKRExit_WB = new System.Windows.Forms.MenuItem();
			this.btn1 = new System.Windows.Forms.Button();
			this.btn2 = new System.Windows.Forms.Button();
			this.btn3 = new System.Windows.Forms.Button();
			this.btn4 = new System.Windows.Forms.Button();
			this.btn5 = new System.Windows.Forms.Button();
			this.btn6 = new System.Windows.Forms.Button();
			this.btn7 = new System.Windows.Forms.Button();
			this.btn8 = new System.Windows.Forms.Button();
			this.btn9 = new System.Windows.Forms.Button();
			this.btn0 = new System.Windows.Forms.Button();
			this.btnMulti = new System.Windows.Forms.Button();
			this.btnDevide = new System.Windows.Forms.Button();
			this.btnPlus = new System.Windows.Forms.Button();
			this.btnMinus = new System.Windows.Forms.Button();
			this.btnDot = new System.Windows.Forms.Button();
			this.ctxtMenuPanel_WB = new System.Windows.Forms.ContextMenu();
			this.menuSubMenu_WB = new System.Windows.Forms.MenuItem();
			this.cxtMenu_Percent_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank3 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_Reverse_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank2 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_Tax_Exclude_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank = new System.Windows.Forms.MenuItem();
			this.cxtMenu_Enter_WB = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Clear_WB = new System.Windows.Forms.MenuItem();
			this.menuItem69 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_ClearEntry_WB = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_BackSpace_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank4 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Tax_Include_WB = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem43 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_FullScreen_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank21 = new System.Windows.Forms.MenuItem();
			this.menuItem53 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle0_WB = new System.Windows.Forms.MenuItem();
			this.menuItem60 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle90_WB = new System.Windows.Forms.MenuItem();
			this.menuItem62 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle180_WB = new System.Windows.Forms.MenuItem();
			this.menuItem63 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle270_WB = new System.Windows.Forms.MenuItem();
			this.menuItem52 = new System.Windows.Forms.MenuItem();
			this.menuItem68 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Layout_WB = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutCalcTop_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank11 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutCalcCenter_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank12 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutCalcBottom_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank13 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutPhoneTop_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank14 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutPhoneCenter_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank15 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutPhoneBottom_WB = new System.Windows.Forms.MenuItem();
			this.menuItemBlank5 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Settings_WB = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_HelpMain_WB = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Help_WB = new System.Windows.Forms.MenuItem();
			this.menuItem59 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Help_ProductInfo_WB = new System.Windows.Forms.MenuItem();
			this.menuItem61 = new System.Windows.Forms.MenuItem();
			this.menuItem64 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Help_VersionInfo_WB = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Exit_WB = new System.Windows.Forms.MenuItem();
			this.ctxtMenuPanel = new System.Windows.Forms.ContextMenu();
			this.cxtMenu_SubMenu = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Percent = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Reverse = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Tax_Exclude = new System.Windows.Forms.MenuItem();
			this.cxtMenu_Enter = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Clear = new System.Windows.Forms.MenuItem();
			this.ctxMenu_ClearEntry = new System.Windows.Forms.MenuItem();
			this.ctxMenu_BackSpace = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Tax_Include = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem65 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_FullScreen = new System.Windows.Forms.MenuItem();
			this.menuItem40 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle0 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle90 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle180 = new System.Windows.Forms.MenuItem();
			this.ctxScrOrg_Angle270 = new System.Windows.Forms.MenuItem();
			this.menuItem66 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Layout = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutCalcTop = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutCalcCenter = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutCalcBottom = new System.Windows.Forms.MenuItem();
			this.menuItem45 = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutPhoneTop = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutPhoneCenter = new System.Windows.Forms.MenuItem();
			this.cxtMenu_LayoutPhoneBottom = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Settings = new System.Windows.Forms.MenuItem();
			this.ctxMenu_HelpMain = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Help = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Help_ProductInfo = new System.Windows.Forms.MenuItem();
			this.menuItem55 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Help_VersionInfo = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.ctxMenu_Exit = new System.Windows.Forms.MenuItem();
			this.mainMenuPort = new System.Windows.Forms.MainMenu();
			this.menuSoftKeyLeft = new System.Windows.Forms.MenuItem();
			this.menuSoftKeyRight = new System.Windows.Forms.MenuItem();
			this.menuSKRSubMenu = new System.Windows.Forms.MenuItem();
			this.menuSKRPercent = new System.Windows.Forms.MenuItem();
			this.menuSKRReverse = new System.Windows.Forms.MenuItem();
			this.menuSKRTax_Exclude = new System.Windows.Forms.MenuItem();
			this.menuSKRClear = new System.Windows.Forms.MenuItem();
			this.menuSKRClearEntry = new System.Windows.Forms.MenuItem();
			this.menuSKRBackSpace = new System.Windows.Forms.MenuItem();
			this.menuSKRTax_Include = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem33 = new System.Windows.Forms.MenuItem();
			this.menuSKRFullScr = new System.Windows.Forms.MenuItem();
			this.menuItem35 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle0 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle90 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle180 = new System.Windows.Forms.MenuItem();
			this.menuSKRScrOrient_Angle270 = new System.Windows.Forms.MenuItem();
			this.menuItem76 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_CalcTop = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_CalcCenter = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_CalcBottom = new System.Windows.Forms.MenuItem();
			this.menuItem46 = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_PhoneTop = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_PhoneCenter = new System.Windows.Forms.MenuItem();
			this.menuSKRLayout_PhoneBottom = new System.Windows.Forms.MenuItem();
			this.menuSKROption = new System.Windows.Forms.MenuItem();
			this.menuSKRHelpMain = new System.Windows.Forms.MenuItem();
			this.menuSKRHelp = new System.Windows.Forms.MenuItem();
			this.menuSKRHelp_ProductInfo = new System.Windows.Forms.MenuItem();
			this.menuItem50 = new System.Windows.Forms.MenuItem();
			this.menuSKRHelp_VersionInfo = new System.Windows.Forms.MenuItem();
			this.menuItem57 = new System.Windows.Forms.MenuItem();
			this.menuSKRExit = new System.Windows.Forms.MenuItem();
			this.timerTrialTimeOver = new System.Windows.Forms.Timer();
			this.timerLosTime = new System.Windows.Forms.Timer();
			this.labDisplayPanel = new FullScrCalc.SingleLineLabel();
			this.timerResize = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// mainMenuPort_WB
			// 
			this.mainMenuPort_WB.MenuItems.Add(this.menuSoftKeyLeft_WB);
			this.mainMenuPort_WB.MenuItems.Add(this.menuSoftKeyRight_WB);
			resources.ApplyResources(this.menuSoftKeyLeft_WB, "menuSoftKeyLeft_WB");
			this.menuSoftKeyLeft_WB.Click += new System.EventHandler(this.ctxMenu_Enter);
			// 
			// menuSoftKeyRight_WB
			// 
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuSKRSubMenu_WB);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem4);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuSKRTax_Include_WB);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem10);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem22);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem5);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem6);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuSKROption_WB);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem11);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuSKRHelpMain_WB);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem29);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuItem15);
			this.menuSoftKeyRight_WB.MenuItems.Add(this.menuSKRExit_WB);
			resources.ApplyResources(this.menuSoftKeyRight_WB, "menuSoftKeyRight_WB");
			this.menuSoftKeyRight_WB.Popup += new System.EventHandler(this.menuSoftKeyRight_WB_Click);
			// 
			// menuSKRSubMenu_WB
			// 
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuSKRPercent_WB);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuItem17);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuSKRReverse_WB);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuItem18);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuSKRTax_Exclude_WB);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuItem16);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuSKRClear_WB);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuItem8);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuSKRClearEntry_WB);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuItem34);
			this.menuSKRSubMenu_WB.MenuItems.Add(this.menuSKRBackSpace_WB);
			resources.ApplyResources(this.menuSKRSubMenu_WB, "menuSKRSubMenu_WB");
			this.menuSKRSubMenu_WB.Popup += new System.EventHandler(this.menuSKRSubMenu_WB_Popup);
			// 
			// menuSKRPercent_WB
			// 
			resources.ApplyResources(this.menuSKRPercent_WB, "menuSKRPercent_WB");
			this.menuSKRPercent_WB.Click += new System.EventHandler(this.cxtMenu_Percent_Click);
			// 
			// menuItem17
			// 
			resources.ApplyResources(this.menuItem17, "menuItem17");
			// 
			// menuSKRReverse_WB
			// 
			resources.ApplyResources(this.menuSKRReverse_WB, "menuSKRReverse_WB");
			this.menuSKRReverse_WB.Click += new System.EventHandler(this.menuSubReverse_Click);
			// 
			// menuItem18
			// 
			resources.ApplyResources(this.menuItem18, "menuItem18");
			// 
			// menuSKRTax_Exclude_WB
			// 
			resources.ApplyResources(this.menuSKRTax_Exclude_WB, "menuSKRTax_Exclude_WB");
			this.menuSKRTax_Exclude_WB.Click += new System.EventHandler(this.menuSKRTax_Exclude_Click);
			// 
			// menuItem16
			// 
			resources.ApplyResources(this.menuItem16, "menuItem16");
			// 
			// menuSKRClear_WB
			// 
			resources.ApplyResources(this.menuSKRClear_WB, "menuSKRClear_WB");
			this.menuSKRClear_WB.Click += new System.EventHandler(this.ctxMenu_Clear_Click);
			// 
			// menuItem8
			// 
			resources.ApplyResources(this.menuItem8, "menuItem8");
			// 
			// menuSKRClearEntry_WB
			// 
			resources.ApplyResources(this.menuSKRClearEntry_WB, "menuSKRClearEntry_WB");
			this.menuSKRClearEntry_WB.Click += new System.EventHandler(this.ctxMenu_ClearEntry_Click);
			// 
			// menuItem34
			// 
			resources.ApplyResources(this.menuItem34, "menuItem34");
			// 
			// menuSKRBackSpace_WB
			// 
			resources.ApplyResources(this.menuSKRBackSpace_WB, "menuSKRBackSpace_WB");
			this.menuSKRBackSpace_WB.Click += new System.EventHandler(this.ctxMenu_BackSpace_Click);
			// 
			// menuItem4
			// 
			resources.ApplyResources(this.menuItem4, "menuItem4");
			// 
			// menuSKRTax_Include_WB
			// 
			resources.ApplyResources(this.menuSKRTax_Include_WB, "menuSKRTax_Include_WB");
			this.menuSKRTax_Include_WB.Click += new System.EventHandler(this.menuSKRTax_Include_Click);
			// 
			// menuItem10
			// 
			resources.ApplyResources(this.menuItem10, "menuItem10");
			// 
			// menuItem22
			// 
			resources.ApplyResources(this.menuItem22, "menuItem22");
			// 
			// menuItem5
			// 
			this.menuItem5.MenuItems.Add(this.menuSKRFullScr_WB);
			this.menuItem5.MenuItems.Add(this.menuItem20);
			this.menuItem5.MenuItems.Add(this.menuItem21);
			this.menuItem5.MenuItems.Add(this.menuItem12);
			this.menuItem5.MenuItems.Add(this.menuSKRLayout_WB);
			resources.ApplyResources(this.menuItem5, "menuItem5");
			// 
			// menuSKRFullScr_WB
			// 
			resources.ApplyResources(this.menuSKRFullScr_WB, "menuSKRFullScr_WB");
			this.menuSKRFullScr_WB.Click += new System.EventHandler(this.ctxMenu_ToggleFullScr);
			// 
			// menuItem20
			// 
			resources.ApplyResources(this.menuItem20, "menuItem20");
			// 
			// menuItem21
			// 
			this.menuItem21.MenuItems.Add(this.menuSKRScrOrient_Angle0_WB);
			this.menuItem21.MenuItems.Add(this.menuItem36);
			this.menuItem21.MenuItems.Add(this.menuSKRScrOrient_Angle90_WB);
			this.menuItem21.MenuItems.Add(this.menuItem37);
			this.menuItem21.MenuItems.Add(this.menuSKRScrOrient_Angle180_WB);
			this.menuItem21.MenuItems.Add(this.menuItem38);
			this.menuItem21.MenuItems.Add(this.menuSKRScrOrient_Angle270_WB);
			resources.ApplyResources(this.menuItem21, "menuItem21");
			// 
			// menuSKRScrOrient_Angle0_WB
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle0_WB, "menuSKRScrOrient_Angle0_WB");
			this.menuSKRScrOrient_Angle0_WB.Click += new System.EventHandler(this.menuScrOrg_Angle0_Click);
			// 
			// menuItem36
			// 
			resources.ApplyResources(this.menuItem36, "menuItem36");
			// 
			// menuSKRScrOrient_Angle90_WB
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle90_WB, "menuSKRScrOrient_Angle90_WB");
			this.menuSKRScrOrient_Angle90_WB.Click += new System.EventHandler(this.menuScrOrg_Angle90_Click);
			// 
			// menuItem37
			// 
			resources.ApplyResources(this.menuItem37, "menuItem37");
			// 
			// menuSKRScrOrient_Angle180_WB
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle180_WB, "menuSKRScrOrient_Angle180_WB");
			this.menuSKRScrOrient_Angle180_WB.Click += new System.EventHandler(this.menuScrOrg_Angle180_Click);
			// 
			// menuItem38
			// 
			resources.ApplyResources(this.menuItem38, "menuItem38");
			// 
			// menuSKRScrOrient_Angle270_WB
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle270_WB, "menuSKRScrOrient_Angle270_WB");
			this.menuSKRScrOrient_Angle270_WB.Click += new System.EventHandler(this.menuScrOrg_Angle270_Click);
			// 
			// menuItem12
			// 
			resources.ApplyResources(this.menuItem12, "menuItem12");
			// 
			// menuSKRLayout_WB
			// 
			this.menuSKRLayout_WB.MenuItems.Add(this.menuSKRLayout_CalcTop_WB);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuItem23);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuSKRLayout_CalcCenter_WB);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuItem25);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuSKRLayout_CalcBottom_WB);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuItem27);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuItem28);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuSKRLayout_PhoneTop_WB);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuItem30);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuSKRLayout_PhoneCenter_WB);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuItem32);
			this.menuSKRLayout_WB.MenuItems.Add(this.menuSKRLayout_PhoneBottom_WB);
			resources.ApplyResources(this.menuSKRLayout_WB, "menuSKRLayout_WB");
			this.menuSKRLayout_WB.Popup += new System.EventHandler(this.menuPopupButtonStyleSubMenu);
			// 
			// menuSKRLayout_CalcTop_WB
			// 
			resources.ApplyResources(this.menuSKRLayout_CalcTop_WB, "menuSKRLayout_CalcTop_WB");
			this.menuSKRLayout_CalcTop_WB.Click += new System.EventHandler(this.menuLayoutCalcTop_Click);
			// 
			// menuItem23
			// 
			resources.ApplyResources(this.menuItem23, "menuItem23");
			// 
			// menuSKRLayout_CalcCenter_WB
			// 
			resources.ApplyResources(this.menuSKRLayout_CalcCenter_WB, "menuSKRLayout_CalcCenter_WB");
			this.menuSKRLayout_CalcCenter_WB.Click += new System.EventHandler(this.menuLayoutCalcCenter_Click);
			// 
			// menuItem25
			// 
			resources.ApplyResources(this.menuItem25, "menuItem25");
			// 
			// menuSKRLayout_CalcBottom_WB
			// 
			resources.ApplyResources(this.menuSKRLayout_CalcBottom_WB, "menuSKRLayout_CalcBottom_WB");
			this.menuSKRLayout_CalcBottom_WB.Click += new System.EventHandler(this.menuLayoutCalcBottom_Click);
			// 
			// menuItem27
			// 
			resources.ApplyResources(this.menuItem27, "menuItem27");
			// 
			// menuItem28
			// 
			resources.ApplyResources(this.menuItem28, "menuItem28");
			// 
			// menuSKRLayout_PhoneTop_WB
			// 
			resources.ApplyResources(this.menuSKRLayout_PhoneTop_WB, "menuSKRLayout_PhoneTop_WB");
			this.menuSKRLayout_PhoneTop_WB.Click += new System.EventHandler(this.menuLayoutPhoneTop_Click);
			// 
			// menuItem30
			// 
			resources.ApplyResources(this.menuItem30, "menuItem30");
			// 
			// menuSKRLayout_PhoneCenter_WB
			// 
			resources.ApplyResources(this.menuSKRLayout_PhoneCenter_WB, "menuSKRLayout_PhoneCenter_WB");
			this.menuSKRLayout_PhoneCenter_WB.Click += new System.EventHandler(this.menuLayoutPhoneCenter_Click);
			// 
			// menuItem32
			// 
			resources.ApplyResources(this.menuItem32, "menuItem32");
			// 
			// menuSKRLayout_PhoneBottom_WB
			// 
			resources.ApplyResources(this.menuSKRLayout_PhoneBottom_WB, "menuSKRLayout_PhoneBottom_WB");
			this.menuSKRLayout_PhoneBottom_WB.Click += new System.EventHandler(this.menuLayoutPhoneBottom_Click);
			// 
			// menuItem6
			// 
			resources.ApplyResources(this.menuItem6, "menuItem6");
			// 
			// menuSKROption_WB
			// 
			resources.ApplyResources(this.menuSKROption_WB, "menuSKROption_WB");
			this.menuSKROption_WB.Click += new System.EventHandler(this.ctxMenu_Settings_Click);
			// 
			// menuItem11
			// 
			resources.ApplyResources(this.menuItem11, "menuItem11");
			// 
			// menuSKRHelpMain_WB
			// 
			this.menuSKRHelpMain_WB.MenuItems.Add(this.menuSKRHelp_WB);
			this.menuSKRHelpMain_WB.MenuItems.Add(this.menuItem44);
			this.menuSKRHelpMain_WB.MenuItems.Add(this.menuSKRHelp_ProductInfo_WB);
			this.menuSKRHelpMain_WB.MenuItems.Add(this.menuItem42);
			this.menuSKRHelpMain_WB.MenuItems.Add(this.menuItem41);
			this.menuSKRHelpMain_WB.MenuItems.Add(this.menuSKRHelp_VersionInfo_WB);
			resources.ApplyResources(this.menuSKRHelpMain_WB, "menuSKRHelpMain_WB");
			// 
			// menuSKRHelp_WB
			// 
			resources.ApplyResources(this.menuSKRHelp_WB, "menuSKRHelp_WB");
			this.menuSKRHelp_WB.Click += new System.EventHandler(this.menuSKRHelp_Click);
			// 
			// menuItem44
			// 
			resources.ApplyResources(this.menuItem44, "menuItem44");
			// 
			// menuSKRHelp_ProductInfo_WB
			// 
			resources.ApplyResources(this.menuSKRHelp_ProductInfo_WB, "menuSKRHelp_ProductInfo_WB");
			this.menuSKRHelp_ProductInfo_WB.Click += new System.EventHandler(this.ctxMenu_Help_ProductInfo_Click);
			// 
			// menuItem42
			// 
			resources.ApplyResources(this.menuItem42, "menuItem42");
			// 
			// menuItem41
			// 
			resources.ApplyResources(this.menuItem41, "menuItem41");
			// 
			// menuSKRHelp_VersionInfo_WB
			// 
			resources.ApplyResources(this.menuSKRHelp_VersionInfo_WB, "menuSKRHelp_VersionInfo_WB");
			this.menuSKRHelp_VersionInfo_WB.Click += new System.EventHandler(this.menuSKRHelp_VersionInfo_Click);
			// 
			// menuItem29
			// 
			resources.ApplyResources(this.menuItem29, "menuItem29");
			// 
			// menuItem15
			// 
			resources.ApplyResources(this.menuItem15, "menuItem15");
			// 
			// menuSKRExit_WB
			// 
			resources.ApplyResources(this.menuSKRExit_WB, "menuSKRExit_WB");
			this.menuSKRExit_WB.Click += new System.EventHandler(this.menuSKRExit_Click);
			// 
			// btn1
			// 
			resources.ApplyResources(this.btn1, "btn1");
			this.btn1.Name = "btn1";
			this.btn1.Tag = "1";
			this.btn1.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn2
			// 
			resources.ApplyResources(this.btn2, "btn2");
			this.btn2.Name = "btn2";
			this.btn2.Tag = "2";
			this.btn2.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn3
			// 
			resources.ApplyResources(this.btn3, "btn3");
			this.btn3.Name = "btn3";
			this.btn3.Tag = "3";
			this.btn3.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn4
			// 
			resources.ApplyResources(this.btn4, "btn4");
			this.btn4.Name = "btn4";
			this.btn4.Tag = "4";
			this.btn4.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn5
			// 
			resources.ApplyResources(this.btn5, "btn5");
			this.btn5.Name = "btn5";
			this.btn5.Tag = "5";
			this.btn5.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn6
			// 
			resources.ApplyResources(this.btn6, "btn6");
			this.btn6.Name = "btn6";
			this.btn6.Tag = "6";
			this.btn6.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn7
			// 
			resources.ApplyResources(this.btn7, "btn7");
			this.btn7.Name = "btn7";
			this.btn7.Tag = "7";
			this.btn7.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn8
			// 
			resources.ApplyResources(this.btn8, "btn8");
			this.btn8.Name = "btn8";
			this.btn8.Tag = "8";
			this.btn8.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn9
			// 
			resources.ApplyResources(this.btn9, "btn9");
			this.btn9.Name = "btn9";
			this.btn9.Tag = "9";
			this.btn9.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btn0
			// 
			resources.ApplyResources(this.btn0, "btn0");
			this.btn0.Name = "btn0";
			this.btn0.Tag = "0";
			this.btn0.Click += new System.EventHandler(this.NumberButton_Click);
			this.btn0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btnMulti
			// 
			resources.ApplyResources(this.btnMulti, "btnMulti");
			this.btnMulti.Name = "btnMulti";
			this.btnMulti.Tag = "*";
			this.btnMulti.Click += new System.EventHandler(this.OperatorButton_Click);
			this.btnMulti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btnDevide
			// 
			resources.ApplyResources(this.btnDevide, "btnDevide");
			this.btnDevide.Name = "btnDevide";
			this.btnDevide.Tag = "/";
			this.btnDevide.Click += new System.EventHandler(this.OperatorButton_Click);
			this.btnDevide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btnPlus
			// 
			resources.ApplyResources(this.btnPlus, "btnPlus");
			this.btnPlus.Name = "btnPlus";
			this.btnPlus.Tag = "+";
			this.btnPlus.Click += new System.EventHandler(this.OperatorButton_Click);
			this.btnPlus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btnMinus
			// 
			resources.ApplyResources(this.btnMinus, "btnMinus");
			this.btnMinus.Name = "btnMinus";
			this.btnMinus.Tag = "-";
			this.btnMinus.Click += new System.EventHandler(this.OperatorButton_Click);
			this.btnMinus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// btnDot
			// 
			resources.ApplyResources(this.btnDot, "btnDot");
			this.btnDot.Name = "btnDot";
			this.btnDot.Tag = ".";
			this.btnDot.Click += new System.EventHandler(this.NumberButton_Click);
			this.btnDot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumberButton_KeyPress);
			// 
			// ctxtMenuPanel_WB
			// 
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuSubMenu_WB);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItemBlank4);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.ctxMenu_Tax_Include_WB);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItem19);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItem3);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItem43);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItemBlank5);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.ctxMenu_Settings_WB);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItem2);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.ctxMenu_HelpMain_WB);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItem26);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.menuItem9);
			this.ctxtMenuPanel_WB.MenuItems.Add(this.ctxMenu_Exit_WB);
			this.ctxtMenuPanel_WB.Popup += new System.EventHandler(this.ctxtMenuPanel_WB_Popup);
			// 
			// menuSubMenu_WB
			// 
			this.menuSubMenu_WB.MenuItems.Add(this.cxtMenu_Percent_WB);
			this.menuSubMenu_WB.MenuItems.Add(this.menuItemBlank3);
			this.menuSubMenu_WB.MenuItems.Add(this.cxtMenu_Reverse_WB);
			this.menuSubMenu_WB.MenuItems.Add(this.menuItemBlank2);
			this.menuSubMenu_WB.MenuItems.Add(this.cxtMenu_Tax_Exclude_WB);
			this.menuSubMenu_WB.MenuItems.Add(this.menuItemBlank);
			this.menuSubMenu_WB.MenuItems.Add(this.cxtMenu_Enter_WB);
			this.menuSubMenu_WB.MenuItems.Add(this.menuItem13);
			this.menuSubMenu_WB.MenuItems.Add(this.ctxMenu_Clear_WB);
			this.menuSubMenu_WB.MenuItems.Add(this.menuItem69);
			this.menuSubMenu_WB.MenuItems.Add(this.ctxMenu_ClearEntry_WB);
			this.menuSubMenu_WB.MenuItems.Add(this.menuItem31);
			this.menuSubMenu_WB.MenuItems.Add(this.ctxMenu_BackSpace_WB);
			resources.ApplyResources(this.menuSubMenu_WB, "menuSubMenu_WB");
			this.menuSubMenu_WB.Popup += new System.EventHandler(this.menuSubMenu_WB_Popup);
			// 
			// cxtMenu_Percent_WB
			// 
			resources.ApplyResources(this.cxtMenu_Percent_WB, "cxtMenu_Percent_WB");
			this.cxtMenu_Percent_WB.Click += new System.EventHandler(this.cxtMenu_Percent_Click);
			// 
			// menuItemBlank3
			// 
			resources.ApplyResources(this.menuItemBlank3, "menuItemBlank3");
			// 
			// cxtMenu_Reverse_WB
			// 
			resources.ApplyResources(this.cxtMenu_Reverse_WB, "cxtMenu_Reverse_WB");
			this.cxtMenu_Reverse_WB.Click += new System.EventHandler(this.menuSubReverse_Click);
			// 
			// menuItemBlank2
			// 
			resources.ApplyResources(this.menuItemBlank2, "menuItemBlank2");
			// 
			// cxtMenu_Tax_Exclude_WB
			// 
			resources.ApplyResources(this.cxtMenu_Tax_Exclude_WB, "cxtMenu_Tax_Exclude_WB");
			this.cxtMenu_Tax_Exclude_WB.Click += new System.EventHandler(this.menuSKRTax_Exclude_Click);
			// 
			// menuItemBlank
			// 
			resources.ApplyResources(this.menuItemBlank, "menuItemBlank");
			// 
			// cxtMenu_Enter_WB
			// 
			resources.ApplyResources(this.cxtMenu_Enter_WB, "cxtMenu_Enter_WB");
			this.cxtMenu_Enter_WB.Click += new System.EventHandler(this.ctxMenu_Enter);
			// 
			// menuItem13
			// 
			resources.ApplyResources(this.menuItem13, "menuItem13");
			// 
			// ctxMenu_Clear_WB
			// 
			resources.ApplyResources(this.ctxMenu_Clear_WB, "ctxMenu_Clear_WB");
			this.ctxMenu_Clear_WB.Click += new System.EventHandler(this.ctxMenu_Clear_Click);
			// 
			// menuItem69
			// 
			resources.ApplyResources(this.menuItem69, "menuItem69");
			// 
			// ctxMenu_ClearEntry_WB
			// 
			resources.ApplyResources(this.ctxMenu_ClearEntry_WB, "ctxMenu_ClearEntry_WB");
			this.ctxMenu_ClearEntry_WB.Click += new System.EventHandler(this.ctxMenu_ClearEntry_Click);
			// 
			// menuItem31
			// 
			resources.ApplyResources(this.menuItem31, "menuItem31");
			// 
			// ctxMenu_BackSpace_WB
			// 
			resources.ApplyResources(this.ctxMenu_BackSpace_WB, "ctxMenu_BackSpace_WB");
			this.ctxMenu_BackSpace_WB.Click += new System.EventHandler(this.ctxMenu_BackSpace_Click);
			// 
			// menuItemBlank4
			// 
			resources.ApplyResources(this.menuItemBlank4, "menuItemBlank4");
			// 
			// ctxMenu_Tax_Include_WB
			// 
			resources.ApplyResources(this.ctxMenu_Tax_Include_WB, "ctxMenu_Tax_Include_WB");
			this.ctxMenu_Tax_Include_WB.Click += new System.EventHandler(this.menuSKRTax_Include_Click);
			// 
			// menuItem19
			// 
			resources.ApplyResources(this.menuItem19, "menuItem19");
			// 
			// menuItem3
			// 
			resources.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// menuItem43
			// 
			this.menuItem43.MenuItems.Add(this.cxtMenu_FullScreen_WB);
			this.menuItem43.MenuItems.Add(this.menuItemBlank21);
			this.menuItem43.MenuItems.Add(this.menuItem53);
			this.menuItem43.MenuItems.Add(this.menuItem52);
			this.menuItem43.MenuItems.Add(this.menuItem68);
			this.menuItem43.MenuItems.Add(this.ctxMenu_Layout_WB);
			resources.ApplyResources(this.menuItem43, "menuItem43");
			// 
			// cxtMenu_FullScreen_WB
			// 
			resources.ApplyResources(this.cxtMenu_FullScreen_WB, "cxtMenu_FullScreen_WB");
			this.cxtMenu_FullScreen_WB.Click += new System.EventHandler(this.ctxMenu_ToggleFullScr);
			// 
			// menuItemBlank21
			// 
			resources.ApplyResources(this.menuItemBlank21, "menuItemBlank21");
			// 
			// menuItem53
			// 
			this.menuItem53.MenuItems.Add(this.ctxScrOrg_Angle0_WB);
			this.menuItem53.MenuItems.Add(this.menuItem60);
			this.menuItem53.MenuItems.Add(this.ctxScrOrg_Angle90_WB);
			this.menuItem53.MenuItems.Add(this.menuItem62);
			this.menuItem53.MenuItems.Add(this.ctxScrOrg_Angle180_WB);
			this.menuItem53.MenuItems.Add(this.menuItem63);
			this.menuItem53.MenuItems.Add(this.ctxScrOrg_Angle270_WB);
			resources.ApplyResources(this.menuItem53, "menuItem53");
			// 
			// ctxScrOrg_Angle0_WB
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle0_WB, "ctxScrOrg_Angle0_WB");
			this.ctxScrOrg_Angle0_WB.Click += new System.EventHandler(this.menuScrOrg_Angle0_Click);
			// 
			// menuItem60
			// 
			resources.ApplyResources(this.menuItem60, "menuItem60");
			// 
			// ctxScrOrg_Angle90_WB
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle90_WB, "ctxScrOrg_Angle90_WB");
			this.ctxScrOrg_Angle90_WB.Click += new System.EventHandler(this.menuScrOrg_Angle90_Click);
			// 
			// menuItem62
			// 
			resources.ApplyResources(this.menuItem62, "menuItem62");
			// 
			// ctxScrOrg_Angle180_WB
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle180_WB, "ctxScrOrg_Angle180_WB");
			this.ctxScrOrg_Angle180_WB.Click += new System.EventHandler(this.menuScrOrg_Angle180_Click);
			// 
			// menuItem63
			// 
			resources.ApplyResources(this.menuItem63, "menuItem63");
			// 
			// ctxScrOrg_Angle270_WB
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle270_WB, "ctxScrOrg_Angle270_WB");
			this.ctxScrOrg_Angle270_WB.Click += new System.EventHandler(this.menuScrOrg_Angle270_Click);
			// 
			// menuItem52
			// 
			resources.ApplyResources(this.menuItem52, "menuItem52");
			// 
			// menuItem68
			// 
			resources.ApplyResources(this.menuItem68, "menuItem68");
			// 
			// ctxMenu_Layout_WB
			// 
			this.ctxMenu_Layout_WB.MenuItems.Add(this.cxtMenu_LayoutCalcTop_WB);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.menuItemBlank11);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.cxtMenu_LayoutCalcCenter_WB);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.menuItemBlank12);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.cxtMenu_LayoutCalcBottom_WB);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.menuItemBlank13);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.menuItem1);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.cxtMenu_LayoutPhoneTop_WB);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.menuItemBlank14);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.cxtMenu_LayoutPhoneCenter_WB);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.menuItemBlank15);
			this.ctxMenu_Layout_WB.MenuItems.Add(this.cxtMenu_LayoutPhoneBottom_WB);
			resources.ApplyResources(this.ctxMenu_Layout_WB, "ctxMenu_Layout_WB");
			this.ctxMenu_Layout_WB.Popup += new System.EventHandler(this.menuPopupButtonStyleSubMenu);
			// 
			// cxtMenu_LayoutCalcTop_WB
			// 
			resources.ApplyResources(this.cxtMenu_LayoutCalcTop_WB, "cxtMenu_LayoutCalcTop_WB");
			this.cxtMenu_LayoutCalcTop_WB.Click += new System.EventHandler(this.menuLayoutCalcTop_Click);
			// 
			// menuItemBlank11
			// 
			resources.ApplyResources(this.menuItemBlank11, "menuItemBlank11");
			// 
			// cxtMenu_LayoutCalcCenter_WB
			// 
			resources.ApplyResources(this.cxtMenu_LayoutCalcCenter_WB, "cxtMenu_LayoutCalcCenter_WB");
			this.cxtMenu_LayoutCalcCenter_WB.Click += new System.EventHandler(this.menuLayoutCalcCenter_Click);
			// 
			// menuItemBlank12
			// 
			resources.ApplyResources(this.menuItemBlank12, "menuItemBlank12");
			// 
			// cxtMenu_LayoutCalcBottom_WB
			// 
			resources.ApplyResources(this.cxtMenu_LayoutCalcBottom_WB, "cxtMenu_LayoutCalcBottom_WB");
			this.cxtMenu_LayoutCalcBottom_WB.Click += new System.EventHandler(this.menuLayoutCalcBottom_Click);
			// 
			// menuItemBlank13
			// 
			resources.ApplyResources(this.menuItemBlank13, "menuItemBlank13");
			// 
			// menuItem1
			// 
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// cxtMenu_LayoutPhoneTop_WB
			// 
			resources.ApplyResources(this.cxtMenu_LayoutPhoneTop_WB, "cxtMenu_LayoutPhoneTop_WB");
			this.cxtMenu_LayoutPhoneTop_WB.Click += new System.EventHandler(this.menuLayoutPhoneTop_Click);
			// 
			// menuItemBlank14
			// 
			resources.ApplyResources(this.menuItemBlank14, "menuItemBlank14");
			// 
			// cxtMenu_LayoutPhoneCenter_WB
			// 
			resources.ApplyResources(this.cxtMenu_LayoutPhoneCenter_WB, "cxtMenu_LayoutPhoneCenter_WB");
			this.cxtMenu_LayoutPhoneCenter_WB.Click += new System.EventHandler(this.menuLayoutPhoneCenter_Click);
			// 
			// menuItemBlank15
			// 
			resources.ApplyResources(this.menuItemBlank15, "menuItemBlank15");
			// 
			// cxtMenu_LayoutPhoneBottom_WB
			// 
			resources.ApplyResources(this.cxtMenu_LayoutPhoneBottom_WB, "cxtMenu_LayoutPhoneBottom_WB");
			this.cxtMenu_LayoutPhoneBottom_WB.Click += new System.EventHandler(this.menuLayoutPhoneBottom_Click);
			// 
			// menuItemBlank5
			// 
			resources.ApplyResources(this.menuItemBlank5, "menuItemBlank5");
			// 
			// ctxMenu_Settings_WB
			// 
			resources.ApplyResources(this.ctxMenu_Settings_WB, "ctxMenu_Settings_WB");
			this.ctxMenu_Settings_WB.Click += new System.EventHandler(this.ctxMenu_Settings_Click);
			// 
			// menuItem2
			// 
			resources.ApplyResources(this.menuItem2, "menuItem2");
			// 
			// ctxMenu_HelpMain_WB
			// 
			this.ctxMenu_HelpMain_WB.MenuItems.Add(this.ctxMenu_Help_WB);
			this.ctxMenu_HelpMain_WB.MenuItems.Add(this.menuItem59);
			this.ctxMenu_HelpMain_WB.MenuItems.Add(this.ctxMenu_Help_ProductInfo_WB);
			this.ctxMenu_HelpMain_WB.MenuItems.Add(this.menuItem61);
			this.ctxMenu_HelpMain_WB.MenuItems.Add(this.menuItem64);
			this.ctxMenu_HelpMain_WB.MenuItems.Add(this.ctxMenu_Help_VersionInfo_WB);
			resources.ApplyResources(this.ctxMenu_HelpMain_WB, "ctxMenu_HelpMain_WB");
			// 
			// ctxMenu_Help_WB
			// 
			resources.ApplyResources(this.ctxMenu_Help_WB, "ctxMenu_Help_WB");
			this.ctxMenu_Help_WB.Click += new System.EventHandler(this.menuSKRHelp_Click);
			// 
			// menuItem59
			// 
			resources.ApplyResources(this.menuItem59, "menuItem59");
			// 
			// ctxMenu_Help_ProductInfo_WB
			// 
			resources.ApplyResources(this.ctxMenu_Help_ProductInfo_WB, "ctxMenu_Help_ProductInfo_WB");
			this.ctxMenu_Help_ProductInfo_WB.Click += new System.EventHandler(this.ctxMenu_Help_ProductInfo_Click);
			// 
			// menuItem61
			// 
			resources.ApplyResources(this.menuItem61, "menuItem61");
			// 
			// menuItem64
			// 
			resources.ApplyResources(this.menuItem64, "menuItem64");
			// 
			// ctxMenu_Help_VersionInfo_WB
			// 
			resources.ApplyResources(this.ctxMenu_Help_VersionInfo_WB, "ctxMenu_Help_VersionInfo_WB");
			this.ctxMenu_Help_VersionInfo_WB.Click += new System.EventHandler(this.menuSKRHelp_VersionInfo_Click);
			// 
			// menuItem26
			// 
			resources.ApplyResources(this.menuItem26, "menuItem26");
			// 
			// menuItem9
			// 
			resources.ApplyResources(this.menuItem9, "menuItem9");
			// 
			// ctxMenu_Exit_WB
			// 
			resources.ApplyResources(this.ctxMenu_Exit_WB, "ctxMenu_Exit_WB");
			this.ctxMenu_Exit_WB.Click += new System.EventHandler(this.ctxMenu_Exit_Click);
			// 
			// ctxtMenuPanel
			// 
			this.ctxtMenuPanel.MenuItems.Add(this.cxtMenu_SubMenu);
			this.ctxtMenuPanel.MenuItems.Add(this.ctxMenu_Tax_Include);
			this.ctxtMenuPanel.MenuItems.Add(this.menuItem14);
			this.ctxtMenuPanel.MenuItems.Add(this.menuItem65);
			this.ctxtMenuPanel.MenuItems.Add(this.ctxMenu_Settings);
			this.ctxtMenuPanel.MenuItems.Add(this.ctxMenu_HelpMain);
			this.ctxtMenuPanel.MenuItems.Add(this.menuItem7);
			this.ctxtMenuPanel.MenuItems.Add(this.ctxMenu_Exit);
			this.ctxtMenuPanel.Popup += new System.EventHandler(this.ctxtMenuPanel_Popup);
			// 
			// cxtMenu_SubMenu
			// 
			this.cxtMenu_SubMenu.MenuItems.Add(this.ctxMenu_Percent);
			this.cxtMenu_SubMenu.MenuItems.Add(this.ctxMenu_Reverse);
			this.cxtMenu_SubMenu.MenuItems.Add(this.ctxMenu_Tax_Exclude);
			this.cxtMenu_SubMenu.MenuItems.Add(this.cxtMenu_Enter);
			this.cxtMenu_SubMenu.MenuItems.Add(this.ctxMenu_Clear);
			this.cxtMenu_SubMenu.MenuItems.Add(this.ctxMenu_ClearEntry);
			this.cxtMenu_SubMenu.MenuItems.Add(this.ctxMenu_BackSpace);
			resources.ApplyResources(this.cxtMenu_SubMenu, "cxtMenu_SubMenu");
			this.cxtMenu_SubMenu.Popup += new System.EventHandler(this.cxtMenu_SubMenu_Popup);
			// 
			// ctxMenu_Percent
			// 
			resources.ApplyResources(this.ctxMenu_Percent, "ctxMenu_Percent");
			this.ctxMenu_Percent.Click += new System.EventHandler(this.cxtMenu_Percent_Click);
			// 
			// ctxMenu_Reverse
			// 
			resources.ApplyResources(this.ctxMenu_Reverse, "ctxMenu_Reverse");
			this.ctxMenu_Reverse.Click += new System.EventHandler(this.menuSubReverse_Click);
			// 
			// ctxMenu_Tax_Exclude
			// 
			resources.ApplyResources(this.ctxMenu_Tax_Exclude, "ctxMenu_Tax_Exclude");
			this.ctxMenu_Tax_Exclude.Click += new System.EventHandler(this.menuSKRTax_Exclude_Click);
			// 
			// cxtMenu_Enter
			// 
			resources.ApplyResources(this.cxtMenu_Enter, "cxtMenu_Enter");
			this.cxtMenu_Enter.Click += new System.EventHandler(this.ctxMenu_Enter);
			// 
			// ctxMenu_Clear
			// 
			resources.ApplyResources(this.ctxMenu_Clear, "ctxMenu_Clear");
			this.ctxMenu_Clear.Click += new System.EventHandler(this.ctxMenu_Clear_Click);
			// 
			// ctxMenu_ClearEntry
			// 
			resources.ApplyResources(this.ctxMenu_ClearEntry, "ctxMenu_ClearEntry");
			this.ctxMenu_ClearEntry.Click += new System.EventHandler(this.ctxMenu_ClearEntry_Click);
			// 
			// ctxMenu_BackSpace
			// 
			resources.ApplyResources(this.ctxMenu_BackSpace, "ctxMenu_BackSpace");
			this.ctxMenu_BackSpace.Click += new System.EventHandler(this.ctxMenu_BackSpace_Click);
			// 
			// ctxMenu_Tax_Include
			// 
			resources.ApplyResources(this.ctxMenu_Tax_Include, "ctxMenu_Tax_Include");
			this.ctxMenu_Tax_Include.Click += new System.EventHandler(this.menuSKRTax_Include_Click);
			// 
			// menuItem14
			// 
			resources.ApplyResources(this.menuItem14, "menuItem14");
			// 
			// menuItem65
			// 
			this.menuItem65.MenuItems.Add(this.cxtMenu_FullScreen);
			this.menuItem65.MenuItems.Add(this.menuItem40);
			this.menuItem65.MenuItems.Add(this.menuItem66);
			this.menuItem65.MenuItems.Add(this.ctxMenu_Layout);
			resources.ApplyResources(this.menuItem65, "menuItem65");
			// 
			// cxtMenu_FullScreen
			// 
			resources.ApplyResources(this.cxtMenu_FullScreen, "cxtMenu_FullScreen");
			this.cxtMenu_FullScreen.Click += new System.EventHandler(this.ctxMenu_ToggleFullScr);
			// 
			// menuItem40
			// 
			this.menuItem40.MenuItems.Add(this.ctxScrOrg_Angle0);
			this.menuItem40.MenuItems.Add(this.ctxScrOrg_Angle90);
			this.menuItem40.MenuItems.Add(this.ctxScrOrg_Angle180);
			this.menuItem40.MenuItems.Add(this.ctxScrOrg_Angle270);
			resources.ApplyResources(this.menuItem40, "menuItem40");
			// 
			// ctxScrOrg_Angle0
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle0, "ctxScrOrg_Angle0");
			this.ctxScrOrg_Angle0.Click += new System.EventHandler(this.menuScrOrg_Angle0_Click);
			// 
			// ctxScrOrg_Angle90
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle90, "ctxScrOrg_Angle90");
			this.ctxScrOrg_Angle90.Click += new System.EventHandler(this.menuScrOrg_Angle90_Click);
			// 
			// ctxScrOrg_Angle180
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle180, "ctxScrOrg_Angle180");
			this.ctxScrOrg_Angle180.Click += new System.EventHandler(this.menuScrOrg_Angle180_Click);
			// 
			// ctxScrOrg_Angle270
			// 
			resources.ApplyResources(this.ctxScrOrg_Angle270, "ctxScrOrg_Angle270");
			this.ctxScrOrg_Angle270.Click += new System.EventHandler(this.menuScrOrg_Angle270_Click);
			// 
			// menuItem66
			// 
			resources.ApplyResources(this.menuItem66, "menuItem66");
			// 
			// ctxMenu_Layout
			// 
			this.ctxMenu_Layout.MenuItems.Add(this.cxtMenu_LayoutCalcTop);
			this.ctxMenu_Layout.MenuItems.Add(this.cxtMenu_LayoutCalcCenter);
			this.ctxMenu_Layout.MenuItems.Add(this.cxtMenu_LayoutCalcBottom);
			this.ctxMenu_Layout.MenuItems.Add(this.menuItem45);
			this.ctxMenu_Layout.MenuItems.Add(this.cxtMenu_LayoutPhoneTop);
			this.ctxMenu_Layout.MenuItems.Add(this.cxtMenu_LayoutPhoneCenter);
			this.ctxMenu_Layout.MenuItems.Add(this.cxtMenu_LayoutPhoneBottom);
			resources.ApplyResources(this.ctxMenu_Layout, "ctxMenu_Layout");
			this.ctxMenu_Layout.Popup += new System.EventHandler(this.menuPopupButtonStyleSubMenu);
			// 
			// cxtMenu_LayoutCalcTop
			// 
			resources.ApplyResources(this.cxtMenu_LayoutCalcTop, "cxtMenu_LayoutCalcTop");
			this.cxtMenu_LayoutCalcTop.Click += new System.EventHandler(this.menuLayoutCalcTop_Click);
			// 
			// cxtMenu_LayoutCalcCenter
			// 
			resources.ApplyResources(this.cxtMenu_LayoutCalcCenter, "cxtMenu_LayoutCalcCenter");
			this.cxtMenu_LayoutCalcCenter.Click += new System.EventHandler(this.menuLayoutCalcCenter_Click);
			// 
			// cxtMenu_LayoutCalcBottom
			// 
			resources.ApplyResources(this.cxtMenu_LayoutCalcBottom, "cxtMenu_LayoutCalcBottom");
			this.cxtMenu_LayoutCalcBottom.Click += new System.EventHandler(this.menuLayoutCalcBottom_Click);
			// 
			// menuItem45
			// 
			resources.ApplyResources(this.menuItem45, "menuItem45");
			// 
			// cxtMenu_LayoutPhoneTop
			// 
			resources.ApplyResources(this.cxtMenu_LayoutPhoneTop, "cxtMenu_LayoutPhoneTop");
			this.cxtMenu_LayoutPhoneTop.Click += new System.EventHandler(this.menuLayoutPhoneTop_Click);
			// 
			// cxtMenu_LayoutPhoneCenter
			// 
			resources.ApplyResources(this.cxtMenu_LayoutPhoneCenter, "cxtMenu_LayoutPhoneCenter");
			this.cxtMenu_LayoutPhoneCenter.Click += new System.EventHandler(this.menuLayoutPhoneCenter_Click);
			// 
			// cxtMenu_LayoutPhoneBottom
			// 
			resources.ApplyResources(this.cxtMenu_LayoutPhoneBottom, "cxtMenu_LayoutPhoneBottom");
			this.cxtMenu_LayoutPhoneBottom.Click += new System.EventHandler(this.menuLayoutPhoneBottom_Click);
			// 
			// ctxMenu_Settings
			// 
			resources.ApplyResources(this.ctxMenu_Settings, "ctxMenu_Settings");
			this.ctxMenu_Settings.Click += new System.EventHandler(this.ctxMenu_Settings_Click);
			// 
			// ctxMenu_HelpMain
			// 
			this.ctxMenu_HelpMain.MenuItems.Add(this.ctxMenu_Help);
			this.ctxMenu_HelpMain.MenuItems.Add(this.ctxMenu_Help_ProductInfo);
			this.ctxMenu_HelpMain.MenuItems.Add(this.menuItem55);
			this.ctxMenu_HelpMain.MenuItems.Add(this.ctxMenu_Help_VersionInfo);
			resources.ApplyResources(this.ctxMenu_HelpMain, "ctxMenu_HelpMain");
			// 
			// ctxMenu_Help
			// 
			resources.ApplyResources(this.ctxMenu_Help, "ctxMenu_Help");
			this.ctxMenu_Help.Click += new System.EventHandler(this.menuSKRHelp_Click);
			// 
			// ctxMenu_Help_ProductInfo
			// 
			resources.ApplyResources(this.ctxMenu_Help_ProductInfo, "ctxMenu_Help_ProductInfo");
			this.ctxMenu_Help_ProductInfo.Click += new System.EventHandler(this.ctxMenu_Help_ProductInfo_Click);
			// 
			// menuItem55
			// 
			resources.ApplyResources(this.menuItem55, "menuItem55");
			// 
			// ctxMenu_Help_VersionInfo
			// 
			resources.ApplyResources(this.ctxMenu_Help_VersionInfo, "ctxMenu_Help_VersionInfo");
			this.ctxMenu_Help_VersionInfo.Click += new System.EventHandler(this.menuSKRHelp_VersionInfo_Click);
			// 
			// menuItem7
			// 
			resources.ApplyResources(this.menuItem7, "menuItem7");
			// 
			// ctxMenu_Exit
			// 
			resources.ApplyResources(this.ctxMenu_Exit, "ctxMenu_Exit");
			this.ctxMenu_Exit.Click += new System.EventHandler(this.ctxMenu_Exit_Click);
			// 
			// mainMenuPort
			// 
			this.mainMenuPort.MenuItems.Add(this.menuSoftKeyLeft);
			this.mainMenuPort.MenuItems.Add(this.menuSoftKeyRight);
			resources.ApplyResources(this.menuSoftKeyLeft, "menuSoftKeyLeft");
			this.menuSoftKeyLeft.Click += new System.EventHandler(this.ctxMenu_Enter);
			// 
			// menuSoftKeyRight
			// 
			this.menuSoftKeyRight.MenuItems.Add(this.menuSKRSubMenu);
			this.menuSoftKeyRight.MenuItems.Add(this.menuSKRTax_Include);
			this.menuSoftKeyRight.MenuItems.Add(this.menuItem24);
			this.menuSoftKeyRight.MenuItems.Add(this.menuItem33);
			this.menuSoftKeyRight.MenuItems.Add(this.menuSKROption);
			this.menuSoftKeyRight.MenuItems.Add(this.menuSKRHelpMain);
			this.menuSoftKeyRight.MenuItems.Add(this.menuItem57);
			this.menuSoftKeyRight.MenuItems.Add(this.menuSKRExit);
			resources.ApplyResources(this.menuSoftKeyRight, "menuSoftKeyRight");
			this.menuSoftKeyRight.Popup += new System.EventHandler(this.menuSoftKeyRight_Click);
			// 
			// menuSKRSubMenu
			// 
			this.menuSKRSubMenu.MenuItems.Add(this.menuSKRPercent);
			this.menuSKRSubMenu.MenuItems.Add(this.menuSKRReverse);
			this.menuSKRSubMenu.MenuItems.Add(this.menuSKRTax_Exclude);
			this.menuSKRSubMenu.MenuItems.Add(this.menuSKRClear);
			this.menuSKRSubMenu.MenuItems.Add(this.menuSKRClearEntry);
			this.menuSKRSubMenu.MenuItems.Add(this.menuSKRBackSpace);
			resources.ApplyResources(this.menuSKRSubMenu, "menuSKRSubMenu");
			this.menuSKRSubMenu.Popup += new System.EventHandler(this.menuSKRSubMenu_Popup);
			// 
			// menuSKRPercent
			// 
			resources.ApplyResources(this.menuSKRPercent, "menuSKRPercent");
			this.menuSKRPercent.Click += new System.EventHandler(this.cxtMenu_Percent_Click);
			// 
			// menuSKRReverse
			// 
			resources.ApplyResources(this.menuSKRReverse, "menuSKRReverse");
			this.menuSKRReverse.Click += new System.EventHandler(this.menuSubReverse_Click);
			// 
			// menuSKRTax_Exclude
			// 
			resources.ApplyResources(this.menuSKRTax_Exclude, "menuSKRTax_Exclude");
			this.menuSKRTax_Exclude.Click += new System.EventHandler(this.menuSKRTax_Exclude_Click);
			// 
			// menuSKRClear
			// 
			resources.ApplyResources(this.menuSKRClear, "menuSKRClear");
			this.menuSKRClear.Click += new System.EventHandler(this.ctxMenu_Clear_Click);
			// 
			// menuSKRClearEntry
			// 
			resources.ApplyResources(this.menuSKRClearEntry, "menuSKRClearEntry");
			this.menuSKRClearEntry.Click += new System.EventHandler(this.ctxMenu_ClearEntry_Click);
			// 
			// menuSKRBackSpace
			// 
			resources.ApplyResources(this.menuSKRBackSpace, "menuSKRBackSpace");
			this.menuSKRBackSpace.Click += new System.EventHandler(this.ctxMenu_BackSpace_Click);
			// 
			// menuSKRTax_Include
			// 
			resources.ApplyResources(this.menuSKRTax_Include, "menuSKRTax_Include");
			this.menuSKRTax_Include.Click += new System.EventHandler(this.menuSKRTax_Include_Click);
			// 
			// menuItem24
			// 
			resources.ApplyResources(this.menuItem24, "menuItem24");
			// 
			// menuItem33
			// 
			this.menuItem33.MenuItems.Add(this.menuSKRFullScr);
			this.menuItem33.MenuItems.Add(this.menuItem35);
			this.menuItem33.MenuItems.Add(this.menuItem76);
			this.menuItem33.MenuItems.Add(this.menuSKRLayout);
			resources.ApplyResources(this.menuItem33, "menuItem33");
			// 
			// menuSKRFullScr
			// 
			resources.ApplyResources(this.menuSKRFullScr, "menuSKRFullScr");
			this.menuSKRFullScr.Click += new System.EventHandler(this.ctxMenu_ToggleFullScr);
			// 
			// menuItem35
			// 
			this.menuItem35.MenuItems.Add(this.menuSKRScrOrient_Angle0);
			this.menuItem35.MenuItems.Add(this.menuSKRScrOrient_Angle90);
			this.menuItem35.MenuItems.Add(this.menuSKRScrOrient_Angle180);
			this.menuItem35.MenuItems.Add(this.menuSKRScrOrient_Angle270);
			resources.ApplyResources(this.menuItem35, "menuItem35");
			// 
			// menuSKRScrOrient_Angle0
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle0, "menuSKRScrOrient_Angle0");
			this.menuSKRScrOrient_Angle0.Click += new System.EventHandler(this.menuScrOrg_Angle0_Click);
			// 
			// menuSKRScrOrient_Angle90
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle90, "menuSKRScrOrient_Angle90");
			this.menuSKRScrOrient_Angle90.Click += new System.EventHandler(this.menuScrOrg_Angle90_Click);
			// 
			// menuSKRScrOrient_Angle180
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle180, "menuSKRScrOrient_Angle180");
			this.menuSKRScrOrient_Angle180.Click += new System.EventHandler(this.menuScrOrg_Angle180_Click);
			// 
			// menuSKRScrOrient_Angle270
			// 
			resources.ApplyResources(this.menuSKRScrOrient_Angle270, "menuSKRScrOrient_Angle270");
			this.menuSKRScrOrient_Angle270.Click += new System.EventHandler(this.menuScrOrg_Angle270_Click);
			// 
			// menuItem76
			// 
			resources.ApplyResources(this.menuItem76, "menuItem76");
			// 
			// menuSKRLayout
			// 
			this.menuSKRLayout.MenuItems.Add(this.menuSKRLayout_CalcTop);
			this.menuSKRLayout.MenuItems.Add(this.menuSKRLayout_CalcCenter);
			this.menuSKRLayout.MenuItems.Add(this.menuSKRLayout_CalcBottom);
			this.menuSKRLayout.MenuItems.Add(this.menuItem46);
			this.menuSKRLayout.MenuItems.Add(this.menuSKRLayout_PhoneTop);
			this.menuSKRLayout.MenuItems.Add(this.menuSKRLayout_PhoneCenter);
			this.menuSKRLayout.MenuItems.Add(this.menuSKRLayout_PhoneBottom);
			resources.ApplyResources(this.menuSKRLayout, "menuSKRLayout");
			this.menuSKRLayout.Popup += new System.EventHandler(this.menuPopupButtonStyleSubMenu);
			// 
			// menuSKRLayout_CalcTop
			// 
			resources.ApplyResources(this.menuSKRLayout_CalcTop, "menuSKRLayout_CalcTop");
			this.menuSKRLayout_CalcTop.Click += new System.EventHandler(this.menuLayoutCalcTop_Click);
			// 
			// menuSKRLayout_CalcCenter
			// 
			resources.ApplyResources(this.menuSKRLayout_CalcCenter, "menuSKRLayout_CalcCenter");
			this.menuSKRLayout_CalcCenter.Click += new System.EventHandler(this.menuLayoutCalcCenter_Click);
			// 
			// menuSKRLayout_CalcBottom
			// 
			resources.ApplyResources(this.menuSKRLayout_CalcBottom, "menuSKRLayout_CalcBottom");
			this.menuSKRLayout_CalcBottom.Click += new System.EventHandler(this.menuLayoutCalcBottom_Click);
			// 
			// menuItem46
			// 
			resources.ApplyResources(this.menuItem46, "menuItem46");
			// 
			// menuSKRLayout_PhoneTop
			// 
			resources.ApplyResources(this.menuSKRLayout_PhoneTop, "menuSKRLayout_PhoneTop");
			this.menuSKRLayout_PhoneTop.Click += new System.EventHandler(this.menuLayoutPhoneTop_Click);
			// 
			// menuSKRLayout_PhoneCenter
			// 
			resources.ApplyResources(this.menuSKRLayout_PhoneCenter, "menuSKRLayout_PhoneCenter");
			this.menuSKRLayout_PhoneCenter.Click += new System.EventHandler(this.menuLayoutPhoneCenter_Click);
			// 
			// menuSKRLayout_PhoneBottom
			// 
			resources.ApplyResources(this.menuSKRLayout_PhoneBottom, "menuSKRLayout_PhoneBottom");
			this.menuSKRLayout_PhoneBottom.Click += new System.EventHandler(this.menuLayoutPhoneBottom_Click);
			// 
			// menuSKROption
			// 
			resources.ApplyResources(this.menuSKROption, "menuSKROption");
			this.menuSKROption.Click += new System.EventHandler(this.ctxMenu_Settings_Click);
			// 
			// menuSKRHelpMain
			// 
			this.menuSKRHelpMain.MenuItems.Add(this.menuSKRHelp);
			this.menuSKRHelpMain.MenuItems.Add(this.menuSKRHelp_ProductInfo);
			this.menuSKRHelpMain.MenuItems.Add(this.menuItem50);
			this.menuSKRHelpMain.MenuItems.Add(this.menuSKRHelp_VersionInfo);
			resources.ApplyResources(this.menuSKRHelpMain, "menuSKRHelpMain");
			// 
			// menuSKRHelp
			// 
			resources.ApplyResources(this.menuSKRHelp, "menuSKRHelp");
			this.menuSKRHelp.Click += new System.EventHandler(this.menuSKRHelp_Click);
			// 
			// menuSKRHelp_ProductInfo
			// 
			resources.ApplyResources(this.menuSKRHelp_ProductInfo, "menuSKRHelp_ProductInfo");
			this.menuSKRHelp_ProductInfo.Click += new System.EventHandler(this.ctxMenu_Help_ProductInfo_Click);
			// 
			// menuItem50
			// 
			resources.ApplyResources(this.menuItem50, "menuItem50");
			// 
			// menuSKRHelp_VersionInfo
			// 
			resources.ApplyResources(this.menuSKRHelp_VersionInfo, "menuSKRHelp_VersionInfo");
			this.menuSKRHelp_VersionInfo.Click += new System.EventHandler(this.menuSKRHelp_VersionInfo_Click);
			// 
			// menuItem57
			// 
			resources.ApplyResources(this.menuItem57, "menuItem57");
			// 
			// menuSKRExit
			// 
			resources.ApplyResources(this.menuSKRExit, "menuSKRExit");
			this.menuSKRExit.Click += new System.EventHandler(this.menuSKRExit_Click);
			// 
			// timerTrialTimeOver
			// 
			this.timerTrialTimeOver.Interval = 600000;
			this.timerTrialTimeOver.Tick += new System.EventHandler(this.timerTrialTimeOver_Tick);
			// 
			// timerLosTime
			// 
			this.timerLosTime.Interval = 60000;
			this.timerLosTime.Tick += new System.EventHandler(this.timerLosTime_Tick);
			// 
			// labDisplayPanel
			// 
			this.labDisplayPanel.BackColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.labDisplayPanel, "labDisplayPanel");
			// Taps and swipes on the panel go to the form under it, as on the device.
			this.labDisplayPanel.Enabled = false;
			this.labDisplayPanel.ForeColor = System.Drawing.Color.Blue;
			this.labDisplayPanel.Name = "labDisplayPanel";
			// 
			// timerResize
			// 
			this.timerResize.Interval = 250;
			this.timerResize.Tick += new System.EventHandler(this.timerResize_Tick);
			// 
			// MainWndPort
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.ContextMenu = this.ctxtMenuPanel_WB;
			this.Controls.Add(this.btnMinus);
			this.Controls.Add(this.btnDevide);
			this.Controls.Add(this.btn9);
			this.Controls.Add(this.btnMulti);
			this.Controls.Add(this.btn8);
			this.Controls.Add(this.btn6);
			this.Controls.Add(this.btnDot);
			this.Controls.Add(this.btnPlus);
			this.Controls.Add(this.btn5);
			this.Controls.Add(this.btn0);
			this.Controls.Add(this.btn7);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.btn4);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btn1);
			this.Controls.Add(this.labDisplayPanel);
			this.KeyPreview = true;
			this.Menu = this.mainMenuPort_WB;
			this.Name = "MainWndPort";
			this.Load += new System.EventHandler(this.MainWndPort_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainWndPort_MouseUp);
			this.DoubleClick += new System.EventHandler(this.MainWndPort_DoubleClick);
			this.Activated += new System.EventHandler(this.MainWndPort_Activated);
			this.Click += new System.EventHandler(this.MainWndPort_Click);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainWndPort_MouseDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainWndPort_Closing);
			this.Resize += new System.EventHandler(this.MainWndPort_Resize);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWndPort_MouseMove);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainWndPort_HelpRequested);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWndPort_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only builds the controls and wires events; settings, layout, license and first-run
		/// checks all happen in MainWndPort_Load.
		/// </summary>
		public MainWndPort()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		#endregion

		///////////////////////////////////////////////////////////////

		#region ロード時の初期化

		const	  int	PanelFixedHeihgt_Default	 = Consts.Default.PanelFixedHeight;
		/// <summary>
		/// Panel height in pixels used when PanelHeightMode is the fixed mode; LoadPanelSettings
		/// overwrites it at load and after the settings dialog.
		/// </summary>
		private   int	PanelFixedHeihgt			 = PanelFixedHeihgt_Default;

		/// <summary>
		/// True selects the _WB menus; the default matches the _WB menus that InitializeComponent
		/// attaches.
		/// </summary>
		private  bool	bInsertBlankLine			 = true;
		/// <summary>
		/// Size and mode from the last layout pass; the -1 start values make the first unforced
		/// pass see a change and lay out.
		/// </summary>
		private  int   	PrevWidht 					 = -1;
		private  int	PrevHeight 					 = -1;
		private  int	PrevPanelHeight 			 = -1;
		private  int	PrevPanelHeightMode			 = -1;

		/// <summary>
		/// Smallest font size in points that RefreshDisplayPanel shrinks to; at this size the value
		/// is shown even if it still overflows.
		/// </summary>
		private float 	DispFontSizeMin 			 = 11;

		/// <summary>
		/// Form client coordinates of the press and of the latest move; an X of -1 in
		/// MouseLastDownPoint means no press on the panel is being tracked.
		/// </summary>
		private Point
						MouseLastDownPoint 			 = new Point(-1, -1)
		,				MouseLastMovePoint 			 = new Point(-1, -1);

		/// <summary>
		/// Colour given to every key's shadow label on each layout pass; LoadColorSettings replaces
		/// it.
		/// </summary>
		private  Color 	colButtonShadow				 = Color.Black;	

		//	ボタンレイアウトスタイル
		//		0:上詰め時の電話ボタンレイアウト(クラシック電卓での並びとは異なります)
		//		1:中央詰め時の電話ボタンレイアウト
		//		2:下詰め時の電話ボタンレイアウト
		//		3:上詰め時の電卓ボタンレイアウト
		//		4:中央詰め時の電卓ボタンレイアウト
		//		5:下詰め時の電卓ボタンレイアウト
		private const int  	ButtonLayoutStyle_Default	 = Consts.Default.ButtonLayoutStyle;
		/// <summary>
		/// Current key layout code; read from the registry value ButtonLayoutPort at load, changed
		/// by the layout menu items and written back in MainWndPort_Closing.
		/// </summary>
		private   int  	ButtonLayoutStyle			 = ButtonLayoutStyle_Default;

		/// <summary>
		/// arPanelLayout order is the grid order, index row*PanelRowCount+column, so the first
		/// three entries form the top row; arCtrlShadows holds one shadow label per key, found
		/// again through the label's Tag.
		/// </summary>
		private System.Collections.ArrayList
						//	画面上から下・左から右の順番で並んだないぶボタン
						//	配置を調整するためにここに入ってないといけない
						arPanelLayout				 = new System.Collections.ArrayList()
		,				//	ダイアログ上においての表示部影のコントロール
						arCtrlShadows				 = new System.Collections.ArrayList();

		//	アクションハンドラ識別子(クラシック電卓と異なります)
		//		0:パネルクリア要求
		//		1:ワンエントリークリア要求
		//		2:計算／設定要求
		//		3:消費税加算計算要求
		//		4:消費税外数計算要求
		//		5:フルスクリーンモード切り替え
		//		6:OpretionWindowの表示
		//		7:%要求
		//		8:＋／−切り替え要求
		//		9:後退要求
		private	int		iAction_Right2Left			 =  Consts.Default.Action_Right2Left
		,				iAction_TapLeft				 =  Consts.Default.Action_TapLeft
		,				iAction_TapCenter			 =  Consts.Default.Action_TapCenter
		,				iAction_TapRight			 =  Consts.Default.Action_TapRight
		,				iAction_DoubleTap			 =  Consts.Default.Action_DoubleTap;

		//	色の初期化
		private Color
						colPanelFont_Normal			 = Consts.Default.Color_PanelFont_Normal
		,				colPanelFont_Over			 = Consts.Default.Color_PanelFont_Over
		,				colPanelBackGround_Normal	 = Consts.Default.Color_PanelBackGround_Normal
		,				colPanelBackGround_Over		 = Consts.Default.Color_PanelBackGround_Over;

		/// <summary>
		/// Startup sequence: the key list must be filled before colours, fonts and layout, which
		/// iterate it. Settings load inside one try whose failures are swallowed, so an exception
		/// skips the remaining setting steps but the window still opens and the license and
		/// first-run checks still run.
		/// </summary>
		private void MainWndPort_Load(object sender, System.EventArgs e)
		{

			//	表示パネル上のコントロール群をコレクションに集める
			//	(これで配置できなくなるわけではないので注意すること)
			arPanelLayout.Clear();

			// Row-major order: btnDot, btnPlus and btnMinus fill the top row, btn1 to btn3 the
			// second, and so on down to btn0, btnMulti and btnDevide on the fifth.
			arPanelLayout.Add(this.btnDot);
			arPanelLayout.Add(this.btnPlus);
			arPanelLayout.Add(this.btnMinus);
			arPanelLayout.Add(this.btn1);
			arPanelLayout.Add(this.btn2);
			arPanelLayout.Add(this.btn3);
			arPanelLayout.Add(this.btn4);
			arPanelLayout.Add(this.btn5);
			arPanelLayout.Add(this.btn6);
			arPanelLayout.Add(this.btn7);
			arPanelLayout.Add(this.btn8);
			arPanelLayout.Add(this.btn9);
			arPanelLayout.Add(this.btn0);
			arPanelLayout.Add(this.btnMulti);
			arPanelLayout.Add(this.btnDevide);

			//	フルスクリーン切り替え用にメニューを保存しておく
			SoftMenu	 = this.Menu;

			try
			{
				//	フルスクリーン設定の反映
				if (OptionWnd.GetFullScreenModeSetting())
				{
					// Entering full screen sets Menu to null, which the menu choice below tests so
					// that full screen stays in place.
					FullScreenMode(true);
				}
				// The stored layout code is read before it is applied; a missing value leaves the
				// default code.
				LoadBottonLayout();
				// Rewrites key Tags and captions only; control positions come later from
				// MainWndPort_Resize_Sub.
				SetButtonLayoutStyle(ButtonLayoutStyle);

				//	予め起動後メニューの設定（インサート空行有無）を読み込んで
				//	起動時に見ているメニューを確定しておく
				bInsertBlankLine = OptionWnd.GetInsertBlankLineInMenuSetting();
				// ContextMenu is always swapped, but MainMenu only when one is attached, since a
				// null Menu means full screen.
				if (bInsertBlankLine)
				{
					this.ContextMenu = this.ctxtMenuPanel_WB;
					if (this.Menu != null)
					{
						this.Menu		 = this.mainMenuPort_WB;
					}
				}
				else
				{
					this.ContextMenu = this.ctxtMenuPanel;
					if (this.Menu != null)
					{
						this.Menu		 = this.mainMenuPort;
					}
				}

				// Digit count, thousands separator and display mode go to the calculator before
				// the first refresh draws a value.
				calcLogic.SetFigure( OptionWnd.GetPanelFigure() );
				calcLogic.Set3Kamma( 0 != OptionWnd.GetPanel3Kamma() );
                calcLogic.SetDisplayMode(OptionWnd.GetDisplayMode());
				OptionWnd.LoadPanelSettings(
					out PanelHeightMode, out PanelFixedHeihgt);

				//	色、フォント、パネル倍率の読み込み
				LoadColorSettings();
				// Runs after LoadColorSettings; both walk arPanelLayout, filled above.
				LoadFontSettings();

				//	起動時のダイアログは一度も表示されていない可能性が高いので
				//	ロードしておく
				LoadActionHandlerSettings();
				// The tax rate is set here and again after the settings dialog reports action
				// changes.
				calcLogic.SetSepndingTaxRate( OptionWnd.GetSpendingTaxRate() );

				// Forced so the panel-height mode and fonts just loaded take effect whatever size
				// was stored; it also draws the first value and the key shadows.
				MainWndPort_Resize_Sub(true);
			}
			catch (System.Exception)
			{
			}

			//	ライセンスキーの確認
			LicenseShare	licShare = new LicenseShare();

			//	有効なキーがなければキー登録を促す
			if (0 != licShare.BootOK())
			{
				//	有効なキーが登録されていないので
				//	キー登録ダイアログを表示してキーを入力させる

				RegistLicenseKey registKey = new RegistLicenseKey();
				// BootOK returns nonzero when no valid key is found. Any answer other than Yes in
				// the key dialog shows a message and ends the program.
				if (DialogResult.Yes != registKey.ShowDialog())
				{
					MessageBox.Show("起動を中止します。",
						"〇号全画面電卓",
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1);
					//	起動キャンセルの場合は強制終了
					// The window is never shown. The key dialog is disposed first, so no finalizer
					// of it runs while the program exits.
					registKey.Dispose();
					// Environment.Exit ends the process at once, so nothing later in Load runs.
					Environment.Exit(0);
				}
			}

			//	初回起動時には操作方法を提示する
			Microsoft.Win32.RegistryKey regKey = null;
			// Set only when the usage key was missing; the hint is shown in finally, so it still
			// appears if creating the key throws.
			bool bNewUser = false;

			try
			{
				//	ユーザーキーの存在チェック
				regKey = Microsoft.Win32.Registry.CurrentUser
					.OpenSubKey("Software\\FENVOFEN APP\\FullScrCalc\\V1.0\\Used", true);
				// OpenSubKey returns null when the key is absent, which is the first-run test; the
				// key is then created so later starts find it.
				if (null == regKey)
				{
					bNewUser = true;
					//	存在しなければ新規に作る
					regKey = Microsoft.Win32.Registry.CurrentUser
						.CreateSubKey("Software\\FENVOFEN APP\\FullScrCalc\\V1.0\\Used");
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if ( bNewUser )
				{
					string strText;
					strText = "ご試用ありがとうございます。\n";
					strText += "本電卓には[＝]ボタンがありません。\n";
					strText += "\n";
					strText += "計算終了時にはパネル(最上部の数字が表示される部分)中央をタッチしてください。";
					strText += "これが[＝]ボタンを押す操作の代わりです。";
					MessageBox.Show(strText,
						"〇号全画面電卓",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk,
						MessageBoxDefaultButton.Button1);
				}
				// The key is closed whether it was opened, created or neither.
				if (regKey != null)
				{
					regKey.Close();
				}
			}

			//	試用版はメニューをアクセスできない
			DeleteTrialMenu();
		}
		/// <summary>
		/// Removes the product-info item from each help submenu in both families and, in the _WB
		/// family, the spacer after it, so no menu leads to that command.
		/// </summary>
		private void DeleteTrialMenu()
		{
			//	試用版では見えなくする
			this.menuSKRHelpMain_WB.MenuItems.Remove(this.menuSKRHelp_ProductInfo_WB);
			this.menuSKRHelpMain_WB.MenuItems.Remove(this.menuItem42);
			this.menuSKRHelpMain.MenuItems.Remove(this.menuSKRHelp_ProductInfo);
			this.ctxMenu_HelpMain_WB.MenuItems.Remove(this.ctxMenu_Help_ProductInfo_WB);
			this.ctxMenu_HelpMain_WB.MenuItems.Remove(this.menuItem61);
			this.ctxMenu_HelpMain.MenuItems.Remove(this.ctxMenu_Help_ProductInfo);
		}

		/// <summary>
		/// The six out parameters overwrite every action field, including iAction_Left2Right, which
		/// has no other source.
		/// </summary>
		private void LoadActionHandlerSettings()
		{
			OptionWnd.GetActionHandlerSettings(
				out iAction_Left2Right,
				out iAction_Right2Left,
				out iAction_TapLeft,
				out iAction_TapCenter,
				out iAction_TapRight,
				out iAction_DoubleTap);
		}
		/// <summary>
		/// Panel colours go to the fields, which RefreshDisplayPanel uses to switch between normal
		/// and overflow looks, and to the label itself; key colours are applied to each button in
		/// arPanelLayout, so the list must be filled first.
		/// </summary>
		private void LoadColorSettings()
		{
			colPanelFont_Normal			 = OptionWnd.GetColor( Consts.SettingMode.ColorSettingTarget_PanelFont_Normal );
			colPanelFont_Over			 = OptionWnd.GetColor( Consts.SettingMode.ColorSettingTarget_PanelFont_Over );
			colPanelBackGround_Normal	 = OptionWnd.GetColor( Consts.SettingMode.ColorSettingTarget_PanelBackGround_Normal );
			colPanelBackGround_Over		 = OptionWnd.GetColor( Consts.SettingMode.ColorSettingTarget_PanelBackGround_Over );

			labDisplayPanel.ForeColor	 = colPanelFont_Normal;
			labDisplayPanel.BackColor	 = colPanelBackGround_Normal;

			// The form background shows between keys and behind the shadow labels.
			this.BackColor				 = OptionWnd.GetColor(Consts.SettingMode.ColorSettingTarget_WindowBackGround);
			colButtonShadow				 = OptionWnd.GetColor(Consts.SettingMode.ColorSettingTarget_ButtonShadow);

			Color	colButtonNumFore	 = OptionWnd.GetColor(Consts.SettingMode.ColorSettingTarget_ButtonFont);
			Color	colButtonNumBack	 = OptionWnd.GetColor(Consts.SettingMode.ColorSettingTarget_ButtonBackGround);

			foreach ( Button btn in arPanelLayout )
			{
				btn.ForeColor			 = colButtonNumFore;
				btn.BackColor			 = colButtonNumBack;
			}
		}
		/// <summary>
		/// A null panel font keeps the current font and the stored defaults; otherwise the defaults
		/// are updated so ResetDisplayPanelFont restores this font after RefreshDisplayPanel has
		/// shrunk it.
		/// </summary>
		private void LoadFontSettings()
		{
			Font fnt		 = OptionWnd.GetFont(Consts.SettingMode.FontSettingTarget_Panel);
			if ( null != fnt )
			{

				labDisplayPanel.Font	 = fnt;

				this.PanelFontSizeDefault	 = fnt.Size;
				this.PanelFontStyleDefault	 = (int)fnt.Style;
				this.PanelFontNameDefault	 = fnt.Name;
			}

			foreach ( Button btn in arPanelLayout )
			{
				// Fetched once per key; a null result leaves that key's font unchanged.
				fnt				 = OptionWnd.GetFont(Consts.SettingMode.FontSettingTarget_Button);
				if ( null != fnt )
				{
					btn.Font	 = fnt;
				}
			}
		}
		private void LoadBottonLayout()
		{
			Microsoft.Win32.RegistryKey regKey	 = null;

			try
			{
				regKey = OptionWnd.GetRegistrySettingKey( false );
				// If the key is null or the value is missing, the call or the cast to int throws
				// and the catch keeps the current ButtonLayoutStyle.
				ButtonLayoutStyle	 = (int)regKey.GetValue(
					"ButtonLayoutPort" );
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (regKey != null)
				{
					regKey.Close();
				}
			}
		}

		//	表示部の高さをフォントサイズに合わせる
		private void AdjustPanelHeight()
		{
			// Height is the font size in points plus 8 pixels; a 20-point font gives 28.
			labDisplayPanel.Height	 = (int)labDisplayPanel.Font.Size + 8;
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////

		#region リサイズイベント

		const	  int	PanelHeightMode_Default		 = Consts.SettingMode.PanelHeightMode_FitFont;
        /// <summary>
        /// The ratio mode has no case in the height switch; MainWndPort_Resize_Sub handles it after
        /// placing the panel, giving the panel the same height as one key row.
        /// </summary>
        const int PanelHeightMode_Ratio = Consts.SettingMode.PanelHeightMode_SameAsButtonHeight;
		const	  int	PanelHeightMode_Fixed		 = Consts.SettingMode.PanelHeightMode_Fixed;

		private   int	PanelHeightMode				 = PanelHeightMode_Default;
		private   int	PanelFontStyleDefault		 = Consts.Default.FontStyle_Panel;
		/// <summary>
		/// Defaults that ResetDisplayPanelFont restores; LoadFontSettings replaces them with the
		/// configured panel font.
		/// </summary>
		private   float	PanelFontSizeDefault		 = Consts.Default.FontSize_Panel;

		private   string	PanelFontNameDefault	 = Consts.Default.FontName_Panel;

        /// <summary>
        ///		サイズ調整は時間がかかると分かったので
        ///		イベントを待機して遅延実行することにする
        /// </summary>
        private System.Windows.Forms.Timer   timerResize;

        /// <summary>
        /// Only arms timerResize; the layout pass runs in its tick, so a burst of Resize events
        /// before the 250 ms tick leads to one pass.
        /// </summary>
        private void MainWndPort_Resize(object sender, System.EventArgs e)
        {
            //	以下の処理があまりに長いため制御を急ぐ必要が出た
            timerResize.Enabled = true;
		}

        /// <summary>
        ///		リサイズ
        ///		非同期処理 ( timerResizeによるタイマー処理 )
        ///		※各コントロールの移動・拡大縮小処理で重複動作となるのを
        ///		制御するため移動・拡大縮小のイベントを利用せずに最適化したタイマー処理で行う
        /// </summary>
		private void MainWndPort_Resize_Sub(bool bForce)
		{
			//	ウインドウの位置だけが移動した時にはサイズ変更処理は省く
			if ( ! bForce
				&& this.Width == PrevWidht
				&& this.Height == PrevHeight
				&& this.PanelHeightMode == PrevPanelHeightMode )
			{
				// A move without a resize changes none of the three values, so no layout is done;
				// bForce skips this check at load and after the settings dialog.
				return;
			}


			// Input to the form is blocked while keys are resized and moved, until the end of the
			// pass.
			Cursor.Current = Cursors.WaitCursor;
			this.Enabled		 = false;

			int iW, iH;

			//	表示部の高さ
			switch ( PanelHeightMode )
			{
			case (PanelHeightMode_Default):
				// Fits the panel to the panel font: the height of a measured "M" plus 8 pixels;
				// without a configured font, a font with the label's name and style at the default
				// size is measured instead.
				Font fnt	 = OptionWnd.GetFont(Consts.SettingMode.FontSettingTarget_Panel);
				Graphics gra = null;
				try
				{
					gra		 = this.CreateGraphics();
					if ( null == fnt )
					{
						fnt			 = new Font(
							this.labDisplayPanel.Font.Name,
							Consts.Default.FontSize_Panel,
							this.labDisplayPanel.Font.Style);
					}

					//	表示用フォントが入っていようといまいと
					//	高さはパネルフォントに依存することにした
					//	(フォント交換の運用を軽くするため)
					SizeF	siz			 = gra.MeasureString("M", fnt);
					this.labDisplayPanel.Height
						= (int)siz.Height + 8;
				}
				finally
				{
					if (gra != null)
					{
						gra.Dispose();
					}
					if (fnt != null)
					{
						fnt.Dispose();
					}
				}
				break;
			// Fixed mode uses the stored pixel height as is.
			case (PanelHeightMode_Fixed):
				this.labDisplayPanel.Height
					= this.PanelFixedHeihgt;
				break;
			}

			//	パネルの調整
			labDisplayPanel.Location
				= new Point(Consts.Parameter.Pad_EdgCtrl_X, Consts.Parameter.Pad_EdgCtrl_Y);
			// The panel spans the form width less the edge padding on both sides.
			labDisplayPanel.Width
				= this.Width - (Consts.Parameter.Pad_EdgCtrl_X*2);

			// Ratio mode: the space below the panel's top, less 18 for the menu and 4 for margin,
			// is split into six rows, one for the panel and five for keys; with Height 320 and Top
			// 4, (320-4-18-4)/6 = 49.
			if ( PanelHeightMode_Ratio == PanelHeightMode )
			{
				//	ボタン高：メニュー高１８、余白４を引いて６分割
			    iH	 = this.Height;
			    iH  -= this.labDisplayPanel.Top;
				iH	-= 18;
			    iH  -= 4;
			    iH  /= 6;
			    if (iH < Consts.Parameter.ButtonHeight_Min)
			    {
			        //	ボタン高が小さすぎる
			        iH  = Consts.Parameter.ButtonHeight_Min;
					//	※入らないかもしれないが入るように調整するしかない
			    }

				// The panel takes the row height, and the keys below use the same iH.
				this.labDisplayPanel.Height		 = iH;
			}
			else
			{
				//	ボタン高：メニュー高１５、余白４を引いて５分割
			    iH	 = this.Height;
			    // Other modes: keys share what remains below the panel, less 15 and 4, in five
			    // rows; with Height 320 and panel Bottom 40, (320-40-15-4)/5 = 52.
			    iH  -= this.labDisplayPanel.Bottom;
			    iH  -= 15;
			    iH  -= 4;
			    iH  /= 5;
			    // The minimum wins even when five rows of it then run past the bottom of the form.
			    if (iH < Consts.Parameter.ButtonHeight_Min)
			    {
			        //	ボタン高が小さすぎる
			        iH  = Consts.Parameter.ButtonHeight_Min;
					//	※入らないかもしれないが入るように調整するしかない
			    }
			}

			//	ボタン幅：左右余白を引いて３分割
			iW   = this.Width;
			// 8 and 6 pixels of margin come off before splitting into three columns; Width 240
			// gives (240-8-6)/3 = 75 pixels.
			iW  -= 8;
			iW	-= 6;
			iW  /= 3;


			//	ボタンの調整(５行３列)
			for (	int iArrayLocation = 0;
					iArrayLocation < Consts.Parameter.PanelLineCount;
					iArrayLocation ++)
			{
				for (	int	iCounter = 0;
						iCounter < Consts.Parameter.PanelRowCount;
						iCounter ++ )
				{
					// Grid cell index in row-major order; with three columns, row 2 column 1 is
					// index 7, which is btn5 in arPanelLayout.
					int		iIndex = iArrayLocation*Consts.Parameter.PanelRowCount
						+ iCounter;
					// Cells past the end of the list stay empty, so a shorter list leaves gaps
					// rather than failing.
					if ( iIndex < arPanelLayout.Count )
					{
						Control ctrl= (Control)arPanelLayout[iIndex];
						if (	null != ctrl
							&&	ctrl is Button)
						{
							//	サイズを変える
							ctrl.Width	 = iW;
							// Each key is placed at column*(iW+Pad_CtrlCtrl_X)+Pad_EdgCtrl_X
							// across and, down from the panel bottom, at
							// row*(iH+Pad_CtrlCtrl_Y)+Pad_CtrlCtrl_Y, so a gap also sits above the
							// first row.
							ctrl.Height	 = iH;

							//	表示部の高さを使う
							int iStartY	 = labDisplayPanel.Bottom;

							//	配置を変える
							ctrl.Location	= new Point(
								iCounter * (iW + Consts.Parameter.Pad_CtrlCtrl_X)
									+ Consts.Parameter.Pad_EdgCtrl_X,
								iArrayLocation * (iH + Consts.Parameter.Pad_CtrlCtrl_Y)
									+ Consts.Parameter.Pad_CtrlCtrl_Y
									+ iStartY
								);
						}
					}	
				}
			}

			// Stored after the pass so the next unforced tick can tell a pure move from a resize.
			PrevWidht			 = this.Width;
			PrevHeight			 = this.Height;
			PrevPanelHeight		 = labDisplayPanel.Height;
            PrevPanelHeightMode  = PanelHeightMode;

			//	Fontの高さに依存するところなのでここで呼んでおく
			ResetDisplayPanelFont();
			// The panel width may have changed, so the value is fitted again: the font is restored
			// first, then shrunk or trimmed for the new width.
			RefreshDisplayPanel(false);

			// Shadows follow key positions, so they are redone after every layout; each call
			// reuses the key's existing shadow label.
			MakeCtrlShadow(btn0, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn1, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn2, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn3, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn4, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn5, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn6, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn7, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn8, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btn9, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btnDot, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btnPlus, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btnMinus, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btnMulti, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);
			MakeCtrlShadow(btnDevide, Consts.Type.ShadowTypeRightBottom, colButtonShadow, Consts.Parameter.CtrlShadowWeight);

			this.Enabled		 = true;
			Cursor.Current		 = Cursors.Default;
		}

		/// <summary>
		/// Returns fixed sizes by identity: 154x75 for btnPlus, 74x75 for btnMinus, and 74x60 for
		/// any other control, including null.
		/// </summary>
		private Size GetDefaultSize(Control dlgItem)
		{
			Size	origSize;
			if ( btnPlus == dlgItem )
			{
				origSize	 = new Size(154,75);
			}
			else if ( btnMinus == dlgItem )
			{
				origSize	 = new Size(74,75);
			}
			else
			{
				origSize	 = new Size(74,60);
			}
			return origSize;
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////
		#region 動作系
		
		private void MainWndPort_Click(object sender, System.EventArgs e)
		{
			// A swipe that travelled a third of the panel width does not also fire a tap action.
			if ( IsSlaided() )
			{
				return;
			}
			// The hit test is done in the form's client coordinates (the tap point against the
			// panel bounds), wherever the window stands. Setting iAction_TapCenter to -1 splits the
			// panel into a left and a right half instead of thirds. With Width 240, the thirds
			// change at x 80 and 160.
			Point	ptTap	 = this.PointToClient(Cursor.Position);
			// Inclusive bounds: a tap on the panel's right or bottom edge pixel counts as inside.
			if (	labDisplayPanel.Left <= ptTap.X
				&&	labDisplayPanel.Top <= ptTap.Y
				&&	labDisplayPanel.Right >= ptTap.X
				&&	labDisplayPanel.Bottom >= ptTap.Y )
			{
				//	有効アクションハンドラを企画毎に処理する
				//	アクションハンドラ失敗処理は正しく処理できるものだと考えて
				//	無視する
				if (	Consts.SettingMode.Action_Non == iAction_TapCenter )
				{
					//	左右分割
					if ( ptTap.X < this.Width/2 )
					{
						ExecuteCommand(iAction_TapLeft);
					}
					else
					{
						ExecuteCommand(iAction_TapRight);
					}
				}
				else
				{
					//	３分割
					if ( ptTap.X < this.Width/3 )
					{
						ExecuteCommand(iAction_TapLeft);
					}
					else if (ptTap.X < this.Width * 2/3 )
					{
						ExecuteCommand(iAction_TapCenter);
					}
					else
					{
						ExecuteCommand(iAction_TapRight);
					}
				}
			}
		}

		/// <summary>
		/// Maps an action code to a calculator command and redraws; returns true when the code was
		/// handled, and false for the full-screen toggle and for unknown codes, which do nothing.
		/// bAllzero becomes the formatting flag passed to RefreshDisplayPanel.
		/// </summary>
		private bool ExecuteCommand(int iActionHandler)
		{
			bool	bProcessed	 = false;
			bool	bDispUpdate	 = false;
			bool	bAllzero	 = true;
			// Clears swipe state after any action, so IsSlaided sees no movement until the next
			// MouseMove.
			bMouseMoved		 = false;


			switch ( iActionHandler )
			{
				// Evaluates and shows the result with its decimal part formatted.
				case Consts.SettingMode.Action_Enter:		//	計算
					calcLogic.PressButton("=");

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = true;
					break;
				case Consts.SettingMode.Action_C:		//	クリア
					calcLogic.PressButton("C");

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = true;
					break;
				case Consts.SettingMode.Action_CE:		//	クリアエントリー
					calcLogic.PressButton("CE");

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = false;
					break;
				case Consts.SettingMode.Action_BS:		//	後退
					calcLogic.PressButton("BS");
					// Back-space flashes the panel in inverted colours before the redraw below.
					FlushPanel();

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = false;
					break;
				case Consts.SettingMode.Action_Percent:		//	%
					calcLogic.PressButton("%");

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = true;
					break;
				case Consts.SettingMode.Action_PlusMinus:		//	＋／−
					calcLogic.ReverseValue();

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = false;
					break;
				case Consts.SettingMode.Action_ShowMenu:		//	メニュー
					// The menu opens at the tap point, converted to client coordinates, from the
					// family that bInsertBlankLine selects.
					Point posA	 = this.PointToClient(Cursor.Position);

					if ( bInsertBlankLine )
					{
						this.ctxtMenuPanel_WB.Show(this, posA);
					}
					else
					{
						this.ctxtMenuPanel.Show(this, posA);
					}
					bProcessed = true;
					break;
				case Consts.SettingMode.Action_ExcludeTax:		//	消費税外数
					calcLogic.PressButton("TaxEx");

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = true;
					break;
				case Consts.SettingMode.Action_IncludeTax:		//	消費税加算
					calcLogic.PressButton("TaxIn");

					bProcessed = true;
					bDispUpdate = true;
					bAllzero	 = true;
					break;
				case Consts.SettingMode.Action_ToggleFullScr:		//	フルスクリーン
					//	FullScreenに切り替え
					FullScreenMode( null != this.Menu );
					// The mode changed but the value did not, so no redraw is requested and false
					// is returned.
					bProcessed = false;
					bDispUpdate = false;
					bAllzero	 = false;
					break;
			}

			if ( bDispUpdate )
			{
				// Hidden while font and text change so the label is repainted once when shown
				// again.
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(bAllzero);
				labDisplayPanel.Visible = true;
			}

			return bProcessed;
		}
		/// <summary>
		/// Menu is the mode flag: null means full screen, and every toggle passes null != Menu, so
		/// windowed goes full and full goes windowed; restoring picks the main menu that matches
		/// bInsertBlankLine.
		/// </summary>
		private void FullScreenMode(bool bFullScreen)
		{
			Cursor.Current	 = Cursors.WaitCursor;

			try
			{
				if ( bFullScreen )
				{
					this.WindowState = FormWindowState.Maximized;
					this.FormBorderStyle = FormBorderStyle.None;
					this.ControlBox = false;
					this.Menu = null;
				}
				else
				{
					this.WindowState = FormWindowState.Normal;
					this.FormBorderStyle = FormBorderStyle.FixedSingle;
					this.ControlBox = true;
					this.Menu = ( bInsertBlankLine ? this.mainMenuPort_WB : this.mainMenuPort );
				}
			}
			finally
			{
				Cursor.Current	 = Cursors.Default;
			}
		}

		/// <summary>
		/// A double tap anywhere on the form runs its action, with no panel hit test.
		/// </summary>
		private void MainWndPort_DoubleClick(object sender, System.EventArgs e)
		{
			ExecuteCommand(iAction_DoubleTap);
		}

		/// <summary>
		/// Enter and the arrows are dialog keys here: they would press or leave the focused button
		/// before KeyDown is raised, so they are handed to MainWndPort_KeyDown first.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			KeyEventArgs	e	 = new KeyEventArgs(keyData);
			MainWndPort_KeyDown(this, e);
			// When KeyDown handled the key, base processing is skipped so the focused key is not
			// pressed or left; other keys are processed as normal.
			return e.Handled || base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Hardware keys: Enter evaluates, Delete clears, Back deletes a digit, and the arrows feed
		/// operators; other keys are left unhandled here. Only Enter redraws with the decimal part
		/// formatted.
		/// </summary>
		private void MainWndPort_KeyDown(object sender,
			System.Windows.Forms.KeyEventArgs e)
		{
			//	特殊キー
			if ( e.KeyCode == Keys.Return )
			{
				calcLogic.PressButton("=");
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(true);
				labDisplayPanel.Visible = true;
				e.Handled = true;
				return;
			}
			if ( e.KeyCode == Keys.Delete )
			{
				calcLogic.PressButton("C");
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(false);
				labDisplayPanel.Visible = true;
				e.Handled = true;
				return;
			}
			else if ( e.KeyCode == Keys.Back )
			{
				calcLogic.PressButton("BS");
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(false);
				labDisplayPanel.Visible = true;
				e.Handled = true;
				return;
			}
			else if ( e.KeyCode == Keys.Up )
			{
				// Up, Down, Left and Right feed -, +, * and / in that order; formatting stays off
				// so the value shows as entered.
				calcLogic.PressButton("-");
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(false);
				labDisplayPanel.Visible = true;
				e.Handled = true;
				return;
			}
			else if ( e.KeyCode == Keys.Down )
			{
				calcLogic.PressButton("+");
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(false);
				labDisplayPanel.Visible = true;
				e.Handled = true;
				return;
			}
			else if ( e.KeyCode == Keys.Left )
			{
				calcLogic.PressButton("*");
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(false);
				labDisplayPanel.Visible = true;
				e.Handled = true;
				return;
			}
			else if ( e.KeyCode == Keys.Right )
			{
				calcLogic.PressButton("/");
				labDisplayPanel.Visible = false;
				ResetDisplayPanelFont();
				RefreshDisplayPanel(false);
				labDisplayPanel.Visible = true;
				e.Handled = true;
				return;
			}
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////
		#region クリックイベント

		private void NumberButton_Click(object sender, System.EventArgs e)
		{
			// The status is read before the press, so the font can be reset when input starts from
			// the initial state.
			int	iStatus;

			//	タッチされた数値ボタンの処理
			Control		cntr		 = (Control)sender;
			// The Tag, not the caption, drives input; SetButtonLayoutStyle rewrites it, so any key
			// handled here may carry a digit, the dot or an operator.
			string		strCaption	 = (string)cntr.Tag;

			iStatus = calcLogic.GetCurrentStatus();
			calcLogic.PressButton(strCaption);
			labDisplayPanel.Visible = false;

			// Operator and clear tags restore the font since the value shown is about to be
			// replaced; a digit or dot does so only when the calculator was in its initial state.
			switch ( strCaption )
			{
				//	現在の数値がクリアされそうなのでここでフォントを元に戻す
				case "C":
					ResetDisplayPanelFont();
					break;
				case "CE":
					ResetDisplayPanelFont();
					break;
				case "=":
					ResetDisplayPanelFont();
					break;
				case "+":
					ResetDisplayPanelFont();
					break;
				case "-":
					ResetDisplayPanelFont();
					break;
				case "*":
					ResetDisplayPanelFont();
					break;
				case "/":
					ResetDisplayPanelFont();
					break;
				//	%、＋／−は効果なし
				default:
					if ( CalculatorLogic.Status.Initial == iStatus )
					{
						ResetDisplayPanelFont();
					}
					break;
			}
			// Decimal formatting only for "="; during entry the raw digits are shown.
			RefreshDisplayPanel("=" == strCaption);
			labDisplayPanel.Visible = true;
		}


		/// <summary>
		/// Same steps as NumberButton_Click; after a layout change btnMulti or btnDevide may carry
		/// a digit, and the identical logic handles that.
		/// </summary>
		private void OperatorButton_Click(object sender, System.EventArgs e)
		{
			int	iStatus;
			//	タッチされた演算子ボタンの処理
			Control		cntr		 = (Control)sender;
			string		strCaption	 = (string)cntr.Tag;

			iStatus = calcLogic.GetCurrentStatus();
			calcLogic.PressButton(strCaption);
			labDisplayPanel.Visible = false;

			//	完了する演算子なら表示部のフォントを元に戻す
			switch ( strCaption )
			{
				//	現在の数値がクリアされそうなのでここでフォントを元に戻す
				case "C":
					ResetDisplayPanelFont();
					break;
				case "CE":
					ResetDisplayPanelFont();
					break;
				case "=":
					ResetDisplayPanelFont();
					break;
				case "+":
					ResetDisplayPanelFont();
					break;
				case "-":
					ResetDisplayPanelFont();
					break;
				case "*":
					ResetDisplayPanelFont();
					break;
				case "/":
					ResetDisplayPanelFont();
					break;
				//	%、＋／−は効果なし
				default:
					if ( CalculatorLogic.Status.Initial == iStatus )
					{
						ResetDisplayPanelFont();
					}
					break;
			}
			RefreshDisplayPanel("=" == strCaption);
			labDisplayPanel.Visible = true;
		}
		/// <summary>
		/// Full reset through calcLogic.Reset, not the "C" path used by ExecuteCommand and the
		/// Delete key.
		/// </summary>
		private void ctxMenu_Clear_Click(object sender, System.EventArgs e)
		{
			calcLogic.Reset();
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(false);
			labDisplayPanel.Visible = true;
		}

		/// <summary>
		/// Close raises Closing, where the layout and full-screen state are saved.
		/// </summary>
		private void ctxMenu_Exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// While timerLosTime runs the dialog does not open. After OK only the changed groups are
		/// reloaded, then a forced layout pass applies any panel, font or height change; the dialog
		/// is disposed whether OK was chosen or not.
		/// </summary>
		private void ctxMenu_Settings_Click(object sender, System.EventArgs e)
		{
			//	体験版時間切れチェック
			if ( timerLosTime.Enabled )
			{
				//	確認を強制終了させるポップアップが表示中なのでメニューは動作しない
				return ;
			}

			OptionWnd dialog = new OptionWnd();
			if (DialogResult.OK == dialog.ShowDialog())
			{
				//	変更された設定だけを読み直す
				if ( dialog.IsColorSettingsModified() )
				{
					LoadColorSettings();
				}
				if ( dialog.IsFontSettingsModified() )
				{
					LoadFontSettings();
				}
				if ( dialog.IsActionSettingsModified() )
				{
					// Action changes also cover the menu style and the tax rate.
					this.bInsertBlankLine
						= OptionWnd.GetInsertBlankLineInMenuSetting();
					if ( bInsertBlankLine )
					{
						this.ContextMenu = this.ctxtMenuPanel_WB;
						//	フルスクリーンでなければメニュー反映
						if (this.Menu != null)
						{
							this.Menu		 = this.mainMenuPort_WB;
						}
					}
					else
					{
						this.ContextMenu = this.ctxtMenuPanel;
						//	フルスクリーンでなければメニュー反映
						if (this.Menu != null)
						{
							this.Menu		 = this.mainMenuPort;
						}
					}

					LoadActionHandlerSettings();
					calcLogic.SetSepndingTaxRate( OptionWnd.GetSpendingTaxRate() );
				}
				//	表示部に関係するものが更新されたら表示部を更新する
				if ( dialog.IsPanelSettingsModified() )
				{
					calcLogic.SetFigure( OptionWnd.GetPanelFigure() );
					calcLogic.Set3Kamma( 0 != OptionWnd.GetPanel3Kamma() );
                    calcLogic.SetDisplayMode(OptionWnd.GetDisplayMode());

					OptionWnd.LoadPanelSettings(
						out PanelHeightMode, out PanelFixedHeihgt);
				}
				labDisplayPanel.Visible = false;

				// Forced even when nothing was modified, which also redraws the value.
				MainWndPort_Resize_Sub(true);

				labDisplayPanel.Visible = true;
			}
			dialog.Dispose();
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////

		#region パネルの表示系

		private void ResetDisplayPanelFont()
		{
			//	あえて比較演算はfloatではなくdoubleにする
			if ( 0.01
				< Math.Abs( PanelFontSizeDefault
					- labDisplayPanel.Font.Size ) )
			{
				//	初期フォント設定に戻す
				labDisplayPanel.Font	 = new Font
					(PanelFontNameDefault
					,PanelFontSizeDefault
					,(FontStyle)PanelFontStyleDefault);
			}
		}

		/// <summary>
		/// Fits the calculator's current string into the panel, with a trailing space added for the
		/// width test as slack. When too wide, with DisplayWidthFixed the leading character is
		/// dropped until it fits; otherwise the font shrinks 1 point at a time and DispFontSizeMin
		/// is used without measuring. A 20-point font that first fits at 16 tries 19, 18, 17 and
		/// 16.
		/// </summary>
		private void RefreshDisplayPanel(bool bFormatDecimalPointPart)
		{
			//	パネル横幅へのオーバー表示をごまかすため
			//	半角の空白を入れる
			string	strDisp			 = calcLogic.GetCurrentValueString(bFormatDecimalPointPart);
			string	strDisp2		 = strDisp + " ";

			Graphics grp	 = null;

			try
			{
				//	文字列の横幅を取得できる式を使ってフォント・表示文字列の調整
				grp  = this.CreateGraphics();

				if (	grp.MeasureString(strDisp2, labDisplayPanel.Font).Width
					>=  labDisplayPanel.Width )
				{

					if ( DisplayWidthFixed )
					{
						//	表示文字を現物に合わせる
						while ( 0 < strDisp.Length )
						{
							// Dropping from the front keeps the last digits; an empty string ends
							// the loop and shows nothing.
							strDisp			 = strDisp.Substring(1);

							strDisp2		 = strDisp + " ";
							if (	grp.MeasureString(strDisp2, labDisplayPanel.Font).Width
								<   labDisplayPanel.Width )
							{
								break;
							}
						}
					}
					else
					{
						//	表示フォントを現物に合わせる
						float	flCurrentSize	 = labDisplayPanel.Font.Size;
						while ( DispFontSizeMin < flCurrentSize )
						{
							flCurrentSize	 --;
							//	強制的に最小サイズにして表示（下に抜ける）
							if ( flCurrentSize <= DispFontSizeMin )
							{
								// Reached when the next step is at or below the minimum; from 12
								// the loop goes to 11 and sets 11 directly.
								Font	fntMin	 = new Font(
									labDisplayPanel.Font.Name
									,DispFontSizeMin
									,labDisplayPanel.Font.Style);
								//	表示更新
								labDisplayPanel.Font	 = fntMin;
								break;
							}

							//	把握したサイズで横幅に入るか判定
							Font	fnt			 = new Font(
								labDisplayPanel.Font.Name
								,flCurrentSize
								,labDisplayPanel.Font.Style);
							if (	grp.MeasureString(strDisp2, fnt).Width
								<   labDisplayPanel.Width )
							{
								//	表示更新
								labDisplayPanel.Font	 = fnt;
								break;
							}
							// Fonts that did not fit are disposed; the fitted one stays on the
							// label.
							fnt.Dispose();
						}
					}
				}

				// The label gets the string without the padding space.
				labDisplayPanel.Text	 = strDisp;

			}
			catch (System.Exception except)
			{
				// Any failure is reported in a message box, and the label may keep its previous
				// text.
				MessageBox.Show(except.ToString());
			}
			finally
			{
				if (grp != null)
				{
					grp.Dispose();
				}
			}

			// An overflow or error state switches to the Over colours; the Normal colours return
			// on the next refresh outside that state.
			if (	calcLogic.IsOverFlow()
				||	calcLogic.IsError() )
			{
				labDisplayPanel.ForeColor	 = colPanelFont_Over;
				labDisplayPanel.BackColor	 = colPanelBackGround_Over;

			}
			else
			{
				//	他要素の影響を受けて無いのに不要な書き込みはしない
				if ( labDisplayPanel.ForeColor != colPanelFont_Normal )
				{
					labDisplayPanel.ForeColor	 = colPanelFont_Normal;
				}
				if (labDisplayPanel.BackColor != colPanelBackGround_Normal )
				{
					labDisplayPanel.BackColor	 = colPanelBackGround_Normal;
				}
			}

		}
		#endregion

		/////////////////////////////////////////////////////////////////////////

		private void ctxMenu_ClearEntry_Click(object sender, System.EventArgs e)
		{
			// Same redraw steps as the other editing commands, without decimal formatting.
			calcLogic.PressButton("CE");
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(false);
			labDisplayPanel.Visible = true;

		}

		#region 移動系

		/// <summary>
		/// Tracking starts only when the press lands on the panel, edges included; elsewhere the
		/// points are set to -1 so MouseUp fires no swipe.
		/// </summary>
		private void MainWndPort_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//	表示数値欄内かをチェック
			if (	labDisplayPanel.Top <= e.Y
				&&	e.Y <= labDisplayPanel.Bottom
				&&	labDisplayPanel.Left <= e.X
				&&	e.X <= labDisplayPanel.Right )
			{
				MouseLastDownPoint.X	 = e.X;
				MouseLastDownPoint.Y	 = e.Y;
				MouseLastMovePoint.X	 = e.X;
				MouseLastMovePoint.Y	 = e.Y;
			}
			else
			{
				//	数値欄外のときは無効にする
				MouseLastDownPoint.X	 = -1;
				MouseLastDownPoint.Y	 = -1;
				MouseLastMovePoint.X	 = -1;
				MouseLastMovePoint.Y	 = -1;
			}
			bMouseMoved		 = false;
		}

		private void MainWndPort_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any movement, even one pixel, marks the gesture as moved; the distance test comes
			// later.
			bMouseMoved	 = true;
			MouseLastMovePoint.X	 = e.X;
			MouseLastMovePoint.Y	 = e.Y;

		}

		private void MainWndPort_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A swipe needs movement and a start on the panel; direction comes from the release X
			// and the length must reach a third of the panel width: with width 232, 78 pixels
			// qualify and 77 do not.
			if (	bMouseMoved
				&&	-1 != MouseLastDownPoint.X )
			{
				if ( e.X < MouseLastDownPoint.X )
				{
					//	右から左に３分の１動いて（３倍離れて）いれば
					if ( (MouseLastDownPoint.X - e.X) *3 >= labDisplayPanel.Width )
					{
						ExecuteCommand(iAction_Right2Left);
					}
				}
				else
				{
					//	左から右に３分の１動いて（３倍離れて）いれば
					if ( (e.X - MouseLastDownPoint.X) *3 >= labDisplayPanel.Width )
					{
						ExecuteCommand(iAction_Left2Right);
					}
				}
			}

			// Tracking is reset after every release, swipe or not.
			MouseLastDownPoint.X	 = -1;
			MouseLastDownPoint.Y	 = -1;
			MouseLastMovePoint.X	 = -1;
			MouseLastMovePoint.Y	 = -1;
			bMouseMoved		 = false;
		}


		/// <summary>
		///		表示部イベントの直前に移動処理をしたかの判定
		///		※表示部イベントの後には移動判定がリセットされるため
		///		アクションハンドラの発行判定ができない
		/// </summary>
		/// <returns></returns>
		private bool IsSlaided()
		{
			// Starts true and is cleared unless movement happened and the last move point lies at
			// least a third of the panel width from the press in either direction; an equal X
			// falls to the leftward branch with distance 0.
			bool	bSlaiding = true;

			if ( ! bMouseMoved )
			{
				bSlaiding = false;
			}
			else if ( MouseLastDownPoint.X < MouseLastMovePoint.X )
			{
				//	右に３分の１動いて（３倍離れて）いなければ
				if ( (MouseLastMovePoint.X - MouseLastDownPoint.X) *3
					< labDisplayPanel.Width )
				{
					bSlaiding = false;
				}
			}
			else
			{
				//	左に３分の１動いて（３倍離れて）いなければ
				if ( (MouseLastDownPoint.X - MouseLastMovePoint.X) *3
					< labDisplayPanel.Width )
				{
					bSlaiding = false;
				}
			}

			return bSlaiding;
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////

		#region ボタン立体化処理

		private bool MakeCtrlShadow(Control ctrlTarget,
			int ShadowType, Color colShadowColor, int ShadowWeight)
		{
			// Each target gets one shadow label, found in arCtrlShadows by its Tag; a new one is
			// added to the form and sent to the back so it draws behind the key. A null target
			// throws into the catch, which ignores it.
			bool		bProcessResult	 = false;
			Label		lblShadow		 = null;

			try
			{
				//	目標がなければ帰る
				if ( null == ctrlTarget )
				{
					throw new System.Exception("nullが渡されました。");
				}

				//	まず検索
				foreach ( object obj in arCtrlShadows )
				{
					if (	null != obj
						&&	null != ((Control)obj).Tag
						&&	((Control)obj).Tag is Control )
					{
						Control ctrl	 = (Control)((Control)obj).Tag;
						if ( ctrlTarget == ctrl )
						{
							lblShadow	 = (Label)obj;
							break ;
						}
					}
				}
				if ( null == lblShadow )
				{
					lblShadow	 = new Label();
					lblShadow.Tag			 = ctrlTarget;
					lblShadow.Visible		 = false;
					arCtrlShadows.Add(lblShadow);
					this.Controls.Add(lblShadow);

					//	描画時の重なりでボタンの後ろにする
					lblShadow.SendToBack();
				}

				Point		ptShadowPos;
				Size		sizeShadowSize;
				//	ここからがスタイル毎の描画変化を出力する
				//	・影は太らせる＝外側にサイズ変更をする
				if ( Consts.Type.ShadowTypeFrame == ShadowType )
				{
					//	影の位置はボタン位置から外側にずらす
					ptShadowPos		 = new Point(
						ctrlTarget.Location.X-ShadowWeight
						,ctrlTarget.Location.Y-ShadowWeight);
					//	影の大きさはボタンより厚みの分外側に
					sizeShadowSize	 = new Size(
						ctrlTarget.Size.Width	+ ShadowWeight*2
						,ctrlTarget.Size.Height	+ ShadowWeight*2);
				}
				//	・影は太らせない＝外側にサイズ変更をしない
				else
				{
					//	影の位置はボタン位置から厚みの分外側にする
					ptShadowPos		 = new Point(
						ctrlTarget.Location.X+ShadowWeight
						,ctrlTarget.Location.Y+ShadowWeight);
					//	影の大きさはボタンと同じ
					sizeShadowSize	 = new Size(
						ctrlTarget.Size.Width
						,ctrlTarget.Size.Height);
				}

				// Frame shadows grow outward by ShadowWeight on every side; other types shift
				// right and down by it at the key's size. A 75x50 key at (4,40) with weight 2
				// gives (2,38) at 79x54, or (6,42) at 75x50.
				lblShadow.Location		 = ptShadowPos;
				lblShadow.Size			 = sizeShadowSize;

				//	影の色
				lblShadow.BackColor		 = colShadowColor;

				// Shown only after position and size are set, so a new label never appears at its
				// default place.
				lblShadow.Visible		 = true;

			}
			catch (Exception)
			{
			}

			return bProcessResult;
		}
		#endregion

		#region メニュー操作のイベント

		/// <summary>
		/// Shared by the left soft key and every Enter menu item: evaluates and redraws with
		/// decimal formatting.
		/// </summary>
		private void ctxMenu_Enter(object sender, System.EventArgs e)
		{
			calcLogic.PressButton("=");
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(true);
			labDisplayPanel.Visible = true;
		}

		/// <summary>
		/// The same toggle as the full-screen action in ExecuteCommand.
		/// </summary>
		private void ctxMenu_ToggleFullScr(object sender, System.EventArgs e)
		{
			//	フルスクリーンに切り替え
			FullScreenMode( null != this.Menu );
		}

		/// <summary>
		/// Assigns each key's Tag and caption for a layout code, read in arPanelLayout grid order;
		/// an unknown code falls to the calculator-bottom layout. The Checked set on one _WB item
		/// is redone anyway when a layout submenu opens.
		/// </summary>
		private void SetButtonLayoutStyle(int iStyle)
		{
			if (Consts.SettingMode.ButtonLayoutPhoneCenter == iStyle)
			{
				//	オプションの表示に反映させる
				this.cxtMenu_LayoutPhoneCenter_WB.Checked	 = true;

				// Phone centre, rows top to bottom: ". + -", "1 2 3", "4 5 6", "7 8 9", "0 * /".
				btnDot.Tag		 = btnDot.Text			 = ".";
				btnPlus.Tag		 = btnPlus.Text			 = "+";
				btnMinus.Tag	 = btnMinus.Text		 = "-";

				btn1.Tag		 = btn1.Text			 = "1";
				btn2.Tag		 = btn2.Text			 = "2";
				btn3.Tag		 = btn3.Text			 = "3";
				btn4.Tag		 = btn4.Text			 = "4";
				btn5.Tag		 = btn5.Text			 = "5";
				btn6.Tag		 = btn6.Text			 = "6";
				btn7.Tag		 = btn7.Text			 = "7";
				btn8.Tag		 = btn8.Text			 = "8";
				btn9.Tag		 = btn9.Text			 = "9";
				btn0.Tag		 = btn0.Text			 = "0";

				btnMulti.Tag	 = btnMulti.Text		 = "*";
				btnDevide.Tag	 = btnDevide.Text		 = "/";
			}
			else if ( Consts.SettingMode.ButtonLayoutCalcCenter == iStyle )
			{
				//	オプションの表示に反映させる
				this.cxtMenu_LayoutCalcCenter_WB.Checked	 = true;

				btnDot.Tag		 = btnDot.Text			 = ".";
				btnPlus.Tag		 = btnPlus.Text			 = "+";
				btnMinus.Tag	 = btnMinus.Text		 = "-";

				// Calculator centre, rows: ". + -", "7 8 9", "4 5 6", "1 2 3", "0 * /".
				btn1.Tag		 = btn1.Text			 = "7";
				btn2.Tag		 = btn2.Text			 = "8";
				btn3.Tag		 = btn3.Text			 = "9";
				btn4.Tag		 = btn4.Text			 = "4";
				btn5.Tag		 = btn5.Text			 = "5";
				btn6.Tag		 = btn6.Text			 = "6";
				btn7.Tag		 = btn7.Text			 = "1";
				btn8.Tag		 = btn8.Text			 = "2";
				btn9.Tag		 = btn9.Text			 = "3";
				btn0.Tag		 = btn0.Text			 = "0";

				btnMulti.Tag	 = btnMulti.Text		 = "*";
				btnDevide.Tag	 = btnDevide.Text		 = "/";
			}
			else if ( Consts.SettingMode.ButtonLayoutPhoneTop == iStyle )
			{
				//	オプションの表示に反映させる
				this.cxtMenu_LayoutPhoneTop_WB.Checked	 = true;

				// Phone top, rows: "1 2 3", "4 5 6", "7 8 9", "0 - +", ". / *".
				btnDot.Tag		 = btnDot.Text		 = "1";
				btnPlus.Tag		 = btnPlus.Text		 = "2";
				btnMinus.Tag		 = btnMinus.Text		 = "3";

				btn1.Tag		 = btn1.Text		 = "4";
				btn2.Tag		 = btn2.Text		 = "5";
				btn3.Tag		 = btn3.Text		 = "6";
				btn4.Tag		 = btn4.Text		 = "7";
				btn5.Tag		 = btn5.Text		 = "8";
				btn6.Tag		 = btn6.Text		 = "9";
				btn7.Tag		 = btn7.Text		 = "0";
				btn8.Tag		 = btn8.Text		 = "-";
				btn9.Tag		 = btn9.Text		 = "+";
				btn0.Tag		 = btn0.Text		 = ".";

				btnMulti.Tag		 = btnMulti.Text		 = "/";
				btnDevide.Tag		 = btnDevide.Text		 = "*";
			}
			else if ( Consts.SettingMode.ButtonLayoutCalcTop == iStyle )
			{
				//	オプションの表示に反映させる
				this.cxtMenu_LayoutCalcTop_WB.Checked	 = true;

				// Calculator top, rows: "7 8 9", "4 5 6", "1 2 3", "0 - +", ". / *".
				btnDot.Tag		 = btnDot.Text		 = "7";
				btnPlus.Tag		 = btnPlus.Text		 = "8";
				btnMinus.Tag		 = btnMinus.Text		 = "9";

				btn1.Tag		 = btn1.Text		 = "4";
				btn2.Tag		 = btn2.Text		 = "5";
				btn3.Tag		 = btn3.Text		 = "6";
				btn4.Tag		 = btn4.Text		 = "1";
				btn5.Tag		 = btn5.Text		 = "2";
				btn6.Tag		 = btn6.Text		 = "3";
				btn7.Tag		 = btn7.Text		 = "0";
				btn8.Tag		 = btn8.Text		 = "-";
				btn9.Tag		 = btn9.Text		 = "+";
				btn0.Tag		 = btn0.Text		 = ".";

				btnMulti.Tag		 = btnMulti.Text		 = "/";
				btnDevide.Tag		 = btnDevide.Text		 = "*";
			}
			else if ( Consts.SettingMode.ButtonLayoutPhoneBottom == iStyle )
			{
				//	オプションの表示に反映させる
				this.cxtMenu_LayoutPhoneBottom_WB.Checked	 = true;

				// Phone bottom, rows: ". - +", "0 / *", "1 2 3", "4 5 6", "7 8 9".
				btnDot.Tag		 = btnDot.Text		 = ".";
				btnPlus.Tag		 = btnPlus.Text		 = "-";
				btnMinus.Tag		 = btnMinus.Text		 = "+";

				btn1.Tag		 = btn1.Text		 = "0";
				btn2.Tag		 = btn2.Text		 = "/";
				btn3.Tag		 = btn3.Text		 = "*";
				btn4.Tag		 = btn4.Text		 = "1";
				btn5.Tag		 = btn5.Text		 = "2";
				btn6.Tag		 = btn6.Text		 = "3";
				btn7.Tag		 = btn7.Text		 = "4";
				btn8.Tag		 = btn8.Text		 = "5";
				btn9.Tag		 = btn9.Text		 = "6";
				btn0.Tag		 = btn0.Text		 = "7";

				btnMulti.Tag		 = btnMulti.Text		 = "8";
				btnDevide.Tag		 = btnDevide.Text		 = "9";
			}
			else
			{
				//	オプションの表示に反映させる
				this.cxtMenu_LayoutCalcBottom_WB.Checked	 = true;

				// Calculator bottom and any other code, rows: ". - +", "0 / *", "7 8 9", "4 5 6",
				// "1 2 3".
				btnDot.Tag		 = btnDot.Text		 = ".";
				btnPlus.Tag		 = btnPlus.Text		 = "-";
				btnMinus.Tag	 = btnMinus.Text		 = "+";

				btn1.Tag		 = btn1.Text		 = "0";
				btn2.Tag		 = btn2.Text		 = "/";
				btn3.Tag		 = btn3.Text		 = "*";
				btn4.Tag		 = btn4.Text		 = "7";
				btn5.Tag		 = btn5.Text		 = "8";
				btn6.Tag		 = btn6.Text		 = "9";
				btn7.Tag		 = btn7.Text		 = "4";
				btn8.Tag		 = btn8.Text		 = "5";
				btn9.Tag		 = btn9.Text		 = "6";
				btn0.Tag		 = btn0.Text		 = "1";

				btnMulti.Tag	 = btnMulti.Text		 = "2";
				btnDevide.Tag	 = btnDevide.Text		 = "3";
			}
		}
		/// <summary>
		/// Layout handlers change only Tags and captions; the choice is persisted in
		/// MainWndPort_Closing, not here.
		/// </summary>
		private void menuLayoutPhoneTop_Click(object sender, System.EventArgs e)
		{
			ButtonLayoutStyle		 = Consts.SettingMode.ButtonLayoutPhoneTop;
			SetButtonLayoutStyle(ButtonLayoutStyle);
		}

		private void menuLayoutPhoneCenter_Click(object sender, System.EventArgs e)
		{
			ButtonLayoutStyle		 = Consts.SettingMode.ButtonLayoutPhoneCenter;
			SetButtonLayoutStyle(ButtonLayoutStyle);
		}

		private void menuLayoutPhoneBottom_Click(object sender, System.EventArgs e)
		{
			ButtonLayoutStyle		 = Consts.SettingMode.ButtonLayoutPhoneBottom;
			SetButtonLayoutStyle(ButtonLayoutStyle);
		}

		private void menuLayoutCalcTop_Click(object sender, System.EventArgs e)
		{
			ButtonLayoutStyle		 = Consts.SettingMode.ButtonLayoutCalcTop;
			SetButtonLayoutStyle(ButtonLayoutStyle);
		}

		private void menuLayoutCalcCenter_Click(object sender, System.EventArgs e)
		{
			ButtonLayoutStyle		 = Consts.SettingMode.ButtonLayoutCalcCenter;
			SetButtonLayoutStyle(ButtonLayoutStyle);
		}

		private void menuLayoutCalcBottom_Click(object sender, System.EventArgs e)
		{
			ButtonLayoutStyle		 = Consts.SettingMode.ButtonLayoutCalcBottom;
			SetButtonLayoutStyle(ButtonLayoutStyle);
		}

		#region Tray収納系

		/// <summary>
		///		終了時にボタンレイアウトとフルスクリーン状態を
		///		レジストリに保存する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainWndPort_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stores ButtonLayoutPort, and FullScreen as 1 when Menu is null or 0 otherwise;
			// failures are ignored and closing goes on, since e.Cancel is not set.
			Microsoft.Win32.RegistryKey regWin = null;

			try
			{
				regWin = OptionWnd.GetRegistrySettingKey( true );
				regWin.SetValue(
					"ButtonLayoutPort",
					ButtonLayoutStyle);
				regWin.SetValue(
					"FullScreen",
					(this.Menu != null ? 0 : 1));
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (regWin != null)
				{
					regWin.Close();
				}
			}
		}
		#endregion

		/// <summary>
		/// Same toggle as ctxMenu_ToggleFullScr.
		/// </summary>
		private void menuSubFullScreen_Click(object sender, System.EventArgs e)
		{
			FullScreenMode( null != this.Menu );
		}

		/// <summary>
		/// A sign change redraws with decimal formatting, as "=" does.
		/// </summary>
		private void menuSubReverse_Click(object sender, System.EventArgs e)
		{
			calcLogic.ReverseValue();
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(true);
			labDisplayPanel.Visible = true;
		}
		/// <summary>
		/// Typed characters are matched against key Tags, not captions or positions, so "7" presses
		/// whichever key the layout gave "7". Digits and the dot redraw unformatted; any other
		/// matched character, such as "+", redraws with formatting, and a character with no
		/// matching Tag is ignored.
		/// </summary>
		private void NumberButton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool	bFormatDecimalPointPart = false;

			//	押下されたキーを数値ボタンに投げる
			string	strKeyPressed;
			strKeyPressed	 = e.KeyChar.ToString();
			switch (e.KeyChar)
			{
				case '0':
					bFormatDecimalPointPart = true;
					break;
				case '1':
					bFormatDecimalPointPart = true;
					break;
				case '2':
					bFormatDecimalPointPart = true;
					break;
				case '3':
					bFormatDecimalPointPart = true;
					break;
				case '4':
					bFormatDecimalPointPart = true;
					break;
				case '5':
					bFormatDecimalPointPart = true;
					break;
				case '6':
					bFormatDecimalPointPart = true;
					break;
				case '7':
					bFormatDecimalPointPart = true;
					break;
				case '8':
					bFormatDecimalPointPart = true;
					break;
				case '9':
					bFormatDecimalPointPart = true;
					break;
				case '.':
					bFormatDecimalPointPart = true;
					break;
			}

			foreach ( Button btn in arPanelLayout )
			{
				string	strCaption	 = (string)btn.Tag;
				if ( strCaption == strKeyPressed )
				{
					//	ボタンにフォーカスする
					btn.Focus();

					calcLogic.PressButton(strCaption);
					labDisplayPanel.Visible = false;

					ResetDisplayPanelFont();
					RefreshDisplayPanel( ! bFormatDecimalPointPart );

					labDisplayPanel.Visible = true;
					break;
				}
			}
		}

		/// <summary>
		/// Percent redraws with decimal formatting.
		/// </summary>
		private void cxtMenu_Percent_Click(object sender, System.EventArgs e)
		{
			calcLogic.PressButton("%");
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(true);
			labDisplayPanel.Visible = true;
		}

		/// <summary>
		/// Any exception from setting the orientation is ignored.
		/// </summary>
		private void menuScrOrg_Angle0_Click(object sender, System.EventArgs e)
		{
			try
			{
				Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation
					 = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0;
			}
			catch (Exception)
			{
			}
		}

		private void menuScrOrg_Angle90_Click(object sender, System.EventArgs e)
		{
			try
			{
				Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation
					 = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle90;
			}
			catch (Exception)
			{
			}
		}

		private void menuScrOrg_Angle180_Click(object sender, System.EventArgs e)
		{
			try
			{
				Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation
					 = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle180;
			}
			catch (Exception)
			{
			}
		}

		private void menuScrOrg_Angle270_Click(object sender, System.EventArgs e)
		{
			try
			{
				Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation
					 = Microsoft.WindowsCE.Forms.ScreenOrientation.Angle270;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Refreshes state on each opening: the full-screen check from a null Menu, exactly one
		/// orientation check for the current angle, and the tax-inclusive item from the calculator.
		/// While timerLosTime runs, the settings and help items are disabled.
		/// </summary>
		private void ctxtMenuPanel_WB_Popup(object sender, System.EventArgs e)
		{
			cxtMenu_FullScreen_WB.Checked	 = ( null == this.Menu );

			ctxScrOrg_Angle0_WB.Checked		 = false;
			ctxScrOrg_Angle90_WB.Checked		 = false;
			ctxScrOrg_Angle180_WB.Checked		 = false;
			ctxScrOrg_Angle270_WB.Checked		 = false;
			switch ( Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation )
			{
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0:
					ctxScrOrg_Angle0_WB.Checked			 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle90:
					ctxScrOrg_Angle90_WB.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle180:
					ctxScrOrg_Angle180_WB.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle270:
					ctxScrOrg_Angle270_WB.Checked		 = true;
					break;
			}
			// Enabled only when the calculator can compute tax at this moment.
			ctxMenu_Tax_Include_WB.Enabled				 =
				calcLogic.CanCalcurateSpendingTax();
			//	体験版時間切れの停止チェック
			if ( timerLosTime.Enabled )
			{
				//	確認を急かすポップアップが表示中なので
				//	以下のメニュー処理を行わせない
				ctxMenu_Settings_WB.Enabled	 = false;
				ctxMenu_HelpMain_WB.Enabled	 = false;
				ctxMenu_Help_WB.Enabled		 = false;
				ctxMenu_Help_ProductInfo_WB.Enabled		 = false;
				ctxMenu_Help_VersionInfo_WB.Enabled		 = false;
			}
		}	

		/// <summary>
		/// Same refresh as ctxtMenuPanel_WB_Popup, for the compact context menu.
		/// </summary>
		private void ctxtMenuPanel_Popup(object sender, System.EventArgs e)
		{
			cxtMenu_FullScreen.Checked	 = ( null == this.Menu );

			ctxScrOrg_Angle0.Checked		 = false;
			ctxScrOrg_Angle90.Checked		 = false;
			ctxScrOrg_Angle180.Checked		 = false;
			ctxScrOrg_Angle270.Checked		 = false;
			switch ( Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation )
			{
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0:
					ctxScrOrg_Angle0.Checked			 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle90:
					ctxScrOrg_Angle90.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle180:
					ctxScrOrg_Angle180.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle270:
					ctxScrOrg_Angle270.Checked		 = true;
					break;
			}
			ctxMenu_Tax_Include.Enabled				 =
				calcLogic.CanCalcurateSpendingTax();
			//	体験版時間切れの停止チェック
			if ( timerLosTime.Enabled )
			{
				//	確認を急かすポップアップが表示中なので
				//	以下のメニュー処理を行わせない
				ctxMenu_Settings.Enabled	 = false;
				this.ctxMenu_HelpMain.Enabled		 = false;
				ctxMenu_Help.Enabled		 = false;
				ctxMenu_Help_ProductInfo.Enabled		 = false;
				ctxMenu_Help_VersionInfo.Enabled		 = false;
			}
		}	

		/// <summary>
		/// Popup of the compact right soft key, refreshed the same way as the context menus.
		/// </summary>
		private void menuSoftKeyRight_Click(object sender, System.EventArgs e)
		{
			menuSKRFullScr.Checked	 = ( null == this.Menu );

			menuSKRScrOrient_Angle0.Checked		 = false;
			menuSKRScrOrient_Angle90.Checked		 = false;
			menuSKRScrOrient_Angle180.Checked		 = false;
			menuSKRScrOrient_Angle270.Checked		 = false;
			switch ( Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation )
			{
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0:
					menuSKRScrOrient_Angle0.Checked			 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle90:
					menuSKRScrOrient_Angle90.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle180:
					menuSKRScrOrient_Angle180.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle270:
					menuSKRScrOrient_Angle270.Checked		 = true;
					break;
			}
			menuSKRTax_Include.Enabled				 =
				calcLogic.CanCalcurateSpendingTax();

			//	体験版時間切れの停止チェック
			if ( timerLosTime.Enabled )
			{
				//	確認を急かすポップアップが表示中なので
				//	以下のメニュー処理を行わせない
				menuSKROption.Enabled			 = false;
				menuSKRHelpMain.Enabled			 = false;
				menuSKRHelp_WB.Enabled				 = false;
				menuSKRHelp_ProductInfo.Enabled		 = false;
				menuSKRHelp_VersionInfo.Enabled		 = false;
			}
		}	
		/// <summary>
		/// Popup of the _WB right soft key, refreshed the same way.
		/// </summary>
		private void menuSoftKeyRight_WB_Click(object sender, System.EventArgs e)
		{
			menuSKRFullScr_WB.Checked	 = ( null == this.Menu );

			menuSKRScrOrient_Angle0_WB.Checked		 = false;
			menuSKRScrOrient_Angle90_WB.Checked		 = false;
			menuSKRScrOrient_Angle180_WB.Checked		 = false;
			menuSKRScrOrient_Angle270_WB.Checked		 = false;
			switch ( Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation )
			{
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle0:
					menuSKRScrOrient_Angle0_WB.Checked			 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle90:
					menuSKRScrOrient_Angle90_WB.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle180:
					menuSKRScrOrient_Angle180_WB.Checked		 = true;
					break;
				case Microsoft.WindowsCE.Forms.ScreenOrientation.Angle270:
					menuSKRScrOrient_Angle270_WB.Checked		 = true;
					break;
			}

			menuSKRTax_Include_WB.Enabled				 =
				calcLogic.CanCalcurateSpendingTax();

			//	体験版時間切れの停止チェック
			if ( timerLosTime.Enabled )
			{
				//	確認を急かすポップアップが表示中なので
				//	以下のメニュー処理を行わせない
				menuSKROption_WB.Enabled			 = false;
				menuSKRHelpMain_WB.Enabled			 = false;
				menuSKRHelp_WB.Enabled				 = false;
				this.menuSKRHelp_ProductInfo_WB.Enabled		 = false;
				this.menuSKRHelp_VersionInfo_WB.Enabled		 = false;
			}
		}

		/// <summary>
		/// Shared by the four layout submenus: clears all 24 layout checks in both families, then
		/// checks the four that match ButtonLayoutStyle, with an unknown code shown as calculator
		/// bottom.
		/// </summary>
		private void menuPopupButtonStyleSubMenu(object sender, System.EventArgs e)
		{
			this.cxtMenu_LayoutCalcTop_WB.Checked	 = false;
			this.cxtMenu_LayoutCalcCenter_WB.Checked	 = false;
			this.cxtMenu_LayoutCalcBottom_WB.Checked	 = false;
			this.cxtMenu_LayoutPhoneTop_WB.Checked	 = false;
			this.cxtMenu_LayoutPhoneCenter_WB.Checked	 = false;
			this.cxtMenu_LayoutPhoneBottom_WB.Checked	 = false;

			this.cxtMenu_LayoutCalcTop.Checked		 = false;
			this.cxtMenu_LayoutCalcCenter.Checked	 = false;
			this.cxtMenu_LayoutCalcBottom.Checked	 = false;
			this.cxtMenu_LayoutPhoneTop.Checked		 = false;
			this.cxtMenu_LayoutPhoneCenter.Checked	 = false;
			this.cxtMenu_LayoutPhoneBottom.Checked	 = false;

			this.menuSKRLayout_CalcTop_WB.Checked	 = false;
			this.menuSKRLayout_CalcCenter_WB.Checked	 = false;
			this.menuSKRLayout_CalcBottom_WB.Checked	 = false;
			this.menuSKRLayout_PhoneTop_WB.Checked	 = false;
			this.menuSKRLayout_PhoneCenter_WB.Checked	 = false;
			this.menuSKRLayout_PhoneBottom_WB.Checked	 = false;

			this.menuSKRLayout_CalcTop.Checked		 = false;
			this.menuSKRLayout_CalcCenter.Checked	 = false;
			this.menuSKRLayout_CalcBottom.Checked	 = false;
			this.menuSKRLayout_PhoneTop.Checked		 = false;
			this.menuSKRLayout_PhoneCenter.Checked	 = false;
			this.menuSKRLayout_PhoneBottom.Checked	 = false;
			switch ( this.ButtonLayoutStyle )
			{
				case Consts.SettingMode.ButtonLayoutPhoneCenter:
					this.cxtMenu_LayoutPhoneCenter_WB.Checked	 = true;
					this.cxtMenu_LayoutPhoneCenter.Checked	 = true;
					this.menuSKRLayout_PhoneCenter_WB.Checked	 = true;
					this.menuSKRLayout_PhoneCenter.Checked	 = true;
					break;
				case Consts.SettingMode.ButtonLayoutCalcCenter:
					this.cxtMenu_LayoutCalcCenter_WB.Checked	 = true;
					this.cxtMenu_LayoutCalcCenter.Checked	 = true;
					this.menuSKRLayout_CalcCenter_WB.Checked	 = true;
					this.menuSKRLayout_CalcCenter.Checked	 = true;
					break;
				case Consts.SettingMode.ButtonLayoutPhoneTop:
					this.cxtMenu_LayoutPhoneTop_WB.Checked	 = true;
					this.cxtMenu_LayoutPhoneTop.Checked	 = true;
					this.menuSKRLayout_PhoneTop_WB.Checked	 = true;
					this.menuSKRLayout_PhoneTop.Checked	 = true;
					break;
				case Consts.SettingMode.ButtonLayoutCalcTop:
					this.cxtMenu_LayoutCalcTop_WB.Checked	 = true;
					this.cxtMenu_LayoutCalcTop.Checked		 = true;
					this.menuSKRLayout_CalcTop_WB.Checked	 = true;
					this.menuSKRLayout_CalcTop.Checked	 = true;
					break;
				case Consts.SettingMode.ButtonLayoutPhoneBottom:
					this.cxtMenu_LayoutPhoneBottom_WB.Checked	 = true;
					this.cxtMenu_LayoutPhoneBottom.Checked	 = true;
					this.menuSKRLayout_PhoneBottom_WB.Checked	 = true;
					this.menuSKRLayout_PhoneBottom.Checked	 = true;
					break;
				default:
					this.cxtMenu_LayoutCalcBottom_WB.Checked	 = true;
					this.cxtMenu_LayoutCalcBottom.Checked	 = true;
					this.menuSKRLayout_CalcBottom_WB.Checked	 = true;
					this.menuSKRLayout_CalcBottom.Checked	 = true;
					break;
			}
		}

		/// <summary>
		/// Tax-inclusive calculation, redrawn with decimal formatting.
		/// </summary>
		private void menuSKRTax_Include_Click(object sender, System.EventArgs e)
		{
			calcLogic.PressButton("TaxIn");
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(true);
			labDisplayPanel.Visible = true;
		}

		/// <summary>
		/// Tax-exclusive calculation, redrawn with decimal formatting.
		/// </summary>
		private void menuSKRTax_Exclude_Click(object sender, System.EventArgs e)
		{
			calcLogic.PressButton("TaxEx");
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(true);
			labDisplayPanel.Visible = true;
		}

		/// <summary>
		/// Each editing command is enabled only when the calculator reports it applies now.
		/// </summary>
		private void cxtMenu_SubMenu_Popup(object sender, System.EventArgs e)
		{
			ctxMenu_Percent.Enabled			= calcLogic.CanCalcuratePercent();
			ctxMenu_Reverse.Enabled			= calcLogic.CanCalcurateReverseSign();
			ctxMenu_Tax_Exclude.Enabled		= calcLogic.CanCalcurateSpendingTax();
			cxtMenu_Enter.Enabled			= calcLogic.CanCalcurateEnter();

		}

		private void menuSubMenu_WB_Popup(object sender, System.EventArgs e)
		{
			cxtMenu_Percent_WB.Enabled			= calcLogic.CanCalcuratePercent();
			cxtMenu_Reverse_WB.Enabled			= calcLogic.CanCalcurateReverseSign();
			cxtMenu_Tax_Exclude_WB.Enabled		= calcLogic.CanCalcurateSpendingTax();
			cxtMenu_Enter_WB.Enabled			= calcLogic.CanCalcurateEnter();

		}	

		/// <summary>
		/// The soft-key submenus have no Enter item to refresh.
		/// </summary>
		private void menuSKRSubMenu_WB_Popup(object sender, System.EventArgs e)
		{
			menuSKRPercent_WB.Enabled			= calcLogic.CanCalcuratePercent();
			menuSKRReverse_WB.Enabled			= calcLogic.CanCalcurateReverseSign();
			this.menuSKRTax_Exclude_WB.Enabled		= calcLogic.CanCalcurateSpendingTax();
		}	

		private void menuSKRSubMenu_Popup(object sender, System.EventArgs e)
		{
			menuSKRPercent.Enabled			= calcLogic.CanCalcuratePercent();
			menuSKRReverse.Enabled			= calcLogic.CanCalcurateReverseSign();
			menuSKRTax_Exclude.Enabled		= calcLogic.CanCalcurateSpendingTax();
		}	

		/// <summary>
		/// Routes through ctxMenu_Exit_Click, so every exit closes and saves by one path.
		/// </summary>
		private void menuSKRExit_Click(object sender, System.EventArgs e)
		{
			ctxMenu_Exit_Click(sender, e);
		}
		#endregion

		private void MainWndPort_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
		}

		/// <summary>
		/// Shows a TrialMessage window without waiting for it to close.
		/// </summary>
		private void timerComartial_Tick(object sender, System.EventArgs e)
		{
			TrialMessage	trialMessageDlg = new TrialMessage();
			trialMessageDlg.Show();
		}

		/// <summary>
		/// The help path is the executing module's folder plus Help\UsageHelp.htm, opened through
		/// the shell with the Open verb. Only a Win32Exception from the launch becomes a message;
		/// the Process object is disposed afterwards while the started program keeps running.
		/// </summary>
		private void menuSKRHelp_Click(object sender, System.EventArgs e)
		{
			string	strDir		 = "";

			//	ユーザーヘルプの起動

			//	本体のディレクトリを確認
			strDir	 = System.IO.Path.GetDirectoryName(
				System.Reflection.Assembly.GetExecutingAssembly()
				.GetModules()[0].FullyQualifiedName);
			//	ディレクトリの後ろに"\"をつける
			strDir	+= "\\";

			//	自分自身のディレクトリからヘルプディレクトリを決めて
			//	ヘルプファイルのパス文字列を作る
			strDir	+= "Help\\UsageHelp.htm";

			//	ブラウザのプロセス作成
			System.Diagnostics.Process p = new Process();

			try
			{
				//	ヘルプファイルを関連付けられたブラウザで開く
				p.StartInfo.FileName = strDir;
				p.StartInfo.Verb = "Open";
				p.Start();
			}
			catch (System.ComponentModel.Win32Exception)
			{
				MessageBox.Show("ヘルプファイルのオープンに失敗しました。");
			}
			p.Dispose();
		}

		/// <summary>
		/// Blocked while timerLosTime runs; otherwise the version dialog is shown modally.
		/// </summary>
		private void menuSKRHelp_VersionInfo_Click(object sender, System.EventArgs e)
		{
			//	体験版時間切れチェック
			if ( timerLosTime.Enabled )
			{
				//	確認を強制終了させるポップアップが表示中なのでメニューは動作しない
				return ;
			}
			VersionInfo		versionInfoDlg = new VersionInfo();
			versionInfoDlg.ShowDialog();
		}

		private void ctxMenu_Help_ProductInfo_Click(object sender, System.EventArgs e)
		{
			//	体験版時間切れチェック
			if ( timerLosTime.Enabled )
			{
				//	確認を強制終了させるポップアップが表示中なのでメニューは動作しない
				return ;
			}

			TrialMessage	trialMessage = new TrialMessage();
			string		strDir		 = "";

			//	製品情報の起動

			//	本体のディレクトリを確認
			strDir	 = System.IO.Path.GetDirectoryName(
				System.Reflection.Assembly.GetExecutingAssembly()
				.GetModules()[0].FullyQualifiedName);
			//	ディレクトリの後ろに"\"をつける
			strDir	+= "\\";

			//	自分自身のディレクトリからヘルプディレクトリを決めて
			//	製品情報ファイルのパス文字列を作る
			strDir	+= "Help\\ProductInfo.htm";

			if (File.Exists(strDir))
			{
				strDir = "file://" + strDir;
				trialMessage.SetURL(strDir);
				trialMessage.SetTitle("有料版のお知らせ");
				trialMessage.ShowDialog();
			}
			else
			{
				MessageBox.Show("Vector(http://www.vector.co.jp) にて有償版をご購入いただけます。\n\n是非、作者への支援をお願いいたします。",
					"〇号全画面電卓",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button1);
			}
		}

		#region 起動後一定時間経過を監視して自動停止させる処理

		private void timerTrialTimeOver_Tick(object sender, System.EventArgs e)
		{
		}

		private void timerLosTime_Tick(object sender, System.EventArgs e)
		{
		}

		private void MainWndPort_Activated(object sender, System.EventArgs e)
		{
			// Runs on every activation; the ten-minute timer starts only if the License check
			// fails for the current time and neither timer nor the timeout message is active, so
			// reactivation does not restart a running countdown.
			License		trialCheck = new License();
			if (	! trialCheck.BootOK( DateTime.Now )
				&&	!	this.timerTrialTimeOver.Enabled
				&&	!	this.timerLosTime.Enabled
				&&  !	bTimeOutMsgPopup )
			{
				//	体験版の経過時間監視を開始する
				this.timerTrialTimeOver.Enabled = true;
			}
			return;
		}
		/// <summary>
		/// Reports whether the one-minute timer is running.
		/// </summary>
		private bool CountingDownCloseing()
		{
			return this.timerLosTime.Enabled;
		}
		#endregion

		#region ボタン入力風味力
		/// <summary>
		/// Inverts each colour channel for 30 ms and then restores it; Silver (192,192,192) flashes
		/// as (63,63,63). Update forces a repaint before Thread.Sleep, which blocks the UI thread
		/// for that time.
		/// </summary>
		private void FlushPanel()
		{
			//	表示部を一瞬色反転させて操作を受け付けたことを示す
			int	iDurationTime	 = 30;
			// With a single flash, the pause after restoring is skipped.
			int	iNumberOfFlushing = 1;
			byte	bRed, bGreen, bBlue;

			//	いまの背景色を取る
			Color	colTmp		 = labDisplayPanel.BackColor;
			bRed		 = colTmp.R;
			bGreen		 = colTmp.G;
			bBlue		 = colTmp.B;

			//	各色成分をビット反転した色を作る
			Color	colTmp2		 = Color.FromArgb(
				(byte)~bRed,
				(byte)~bGreen,
				(byte)~bBlue);

			for ( int iCounter = 0; iCounter < iNumberOfFlushing; iCounter ++ )
			{
				//	反転処理
				labDisplayPanel.BackColor	 = colTmp2;
				labDisplayPanel.Update();
				Thread.Sleep(iDurationTime);

				//	表示を戻す
				labDisplayPanel.BackColor	 = colTmp;
				labDisplayPanel.Update();

				//	ループ最後の時には何もせず帰る
				if ( iCounter+1 < iNumberOfFlushing )
				{
					Thread.Sleep(iDurationTime);
				}
			}
		}
		#endregion

		/// <summary>
		/// Unlike the back-space action in ExecuteCommand, this path does not flash the panel.
		/// </summary>
		private void ctxMenu_BackSpace_Click(object sender, System.EventArgs e)
		{
			calcLogic.PressButton("BS");
			labDisplayPanel.Visible = false;
			ResetDisplayPanelFont();
			RefreshDisplayPanel(false);
			labDisplayPanel.Visible = true;
		}


		/// <summary>
		/// Disabling first makes the timer one-shot; the next Resize arms it again.
		/// </summary>
		private void timerResize_Tick(object sender, System.EventArgs e)
		{
			timerResize.Enabled = false;
			MainWndPort_Resize_Sub( false );
		}
	}
}
