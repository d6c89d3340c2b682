/*
 * Runs a settings dialog whose four tabs edit panel layout, fonts, colours and gesture actions,
 * all kept as named values under one registry key in the current user's hive. On Load it fills the
 * combo boxes, reads the stored values into them and into in-memory lists of font, colour and
 * action targets, and selects the matching items. The edit handlers change those lists directly
 * and set per-area modified flags, which are exposed through public accessors. On Closing the last
 * tab and target selections are always written, but the settings themselves only when the dialog
 * ended with OK. Static readers return the same stored values, with defaults, without an open
 * dialog, and an optional blank-line mode pads every combo box and swaps in a padded main menu.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FullScrCalc
{

	/// <summary>
	/// The OK and Cancel menu items set DialogResult, and OptionWnd_Closing reads it to decide
	/// whether the edited settings are written back.
	/// </summary>
	public class OptionWnd : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stored in a shadow label's Tag so MakeCtrlShadow can find that label again by the
		/// control it shades and by its shadow type.
		/// </summary>
		private class ShadowInfo
		{
			public Control	Body;
			public int		ShadowType;
			public int		ShadowWeight;
		}

		/// <summary>
		/// One editable font, stored as three registry values whose names start with EntryName;
		/// TaragetID ties it to the ItemData of cbFontTarget items. Font stays null until one of
		/// the Create overloads succeeds.
		/// </summary>
		private class FontSettingTarget
		{
			public	int				TaragetID;
			public	string			EntryName;
			public	Font			Font;

			public FontSettingTarget( int inTargetID, string inEntryName )
			{
				TaragetID	= inTargetID;
				EntryName	= inEntryName;
				Font		= null;
			}
			/// <summary>
			/// Reads EntryName plus "_Name", "_Size" and "_Style", e.g. FontSetting_Panel_Name, and
			/// builds the font only when the name is non-empty and the size non-zero; otherwise it
			/// returns false and leaves Font as it was. A null key makes it open, and afterwards
			/// close, its own read-only key, while a key passed in stays open for the caller. A
			/// missing key or a value of another type throws inside the try and also gives false.
			/// </summary>
			public bool Create( RegistryKey regSettingKey )
			{
				bool		retVal		= false;
				RegistryKey	regChildKey	= null;
				try
				{
					if( regSettingKey == null ) regSettingKey = regChildKey = OptionWnd.GetRegistrySettingKey( false );
					string		FontName	= (string) regSettingKey.GetValue( EntryName+"_Name",  "" );
					int			FontSize	= (int)    regSettingKey.GetValue( EntryName+"_Size",  0 );
					int			FontStyle	= (int)    regSettingKey.GetValue( EntryName+"_Style", 0 );
					if(	!( string.IsNullOrEmpty( FontName ) )
					&&	0 != FontSize
					)
					{
						// The stored int is cast back to FontStyle flags, the reverse of the cast
						// in Save.
						Font		= new Font( FontName, FontSize, (FontStyle) FontStyle );
						retVal		= true;
					}
				} catch( Exception ) { }
				if( regChildKey != null ) regChildKey.Close();
				return retVal;
			}
			/// <summary>
			/// Writes the three values under EntryName and needs Font to be set, since a null Font
			/// throws and the catch skips the remaining writes. Size is truncated to an int, so a
			/// 9.75-point font is stored as 9.
			/// </summary>
			public bool Save( RegistryKey regSettingKey )
			{
				bool		retVal		= false;
				RegistryKey	regChildKey	= null;
				try
				{
					if( regSettingKey == null ) regSettingKey = regChildKey = OptionWnd.GetRegistrySettingKey( true );
					regSettingKey.SetValue( EntryName+"_Name",  Font.Name );
					regSettingKey.SetValue( EntryName+"_Size",  (int) Font.Size );
					regSettingKey.SetValue( EntryName+"_Style", (int) Font.Style );
				} catch( Exception ) { }
				if( regChildKey != null ) regChildKey.Close();
				return retVal;
			}
			/// <summary>
			/// Builds the font from explicit values, used for the Consts defaults when nothing is
			/// stored; a constructor failure is caught and returns false.
			/// </summary>
			public bool Create( string FontName, int iSize, int iStyle )
			{
				bool	retVal		= false;
				try
				{
					Font		= new Font( FontName, iSize, (FontStyle) iStyle );
					retVal		= true;
				} catch( Exception ) { }
				return retVal;
			}
		}

		/// <summary>
		/// Item type for every combo box in the dialog: the list shows Text, and ItemData carries
		/// the value the code matches on, which is an id, a point size, a style or an ARGB colour.
		/// </summary>
		public class ComboBoxItem
		{
			public string	Text;
			public int		ItemData;

			public ComboBoxItem( string inText, int inData )
			{
				Text		= inText;
				ItemData	= inData;
			}

			/// <summary>
			/// Keeps the colour as its ARGB int, so colour items are matched with the same integer
			/// comparison as every other item.
			/// </summary>
			public ComboBoxItem( string inText, Color inColor )
			{
				Text		= inText;
				ItemData	= inColor.ToArgb();
			}

			/// <summary>
			/// The combo box displays ToString, and InsertBlankLineBetweenItems also reads it to
			/// tell whether a list is already padded.
			/// </summary>
			public override string ToString()
			{
				return Text;
			}

			/// <summary>
			/// A blank separator put in by InsertBlankLineBetweenItems: empty text and ItemData -1.
			/// </summary>
			public bool IsBlank()
			{
				return string.IsNullOrEmpty( Text ) && -1 == ItemData;
			}
		}

		/// <summary>
		/// Maps one gesture trigger id to the action id chosen for it; EntryName is the registry
		/// value name used both to load and to save Handler.
		/// </summary>
		private class ActionHandler
		{
			public	string	EntryName;
			public	int		Trigger;
			public	int		Handler;

			public ActionHandler( string inEntryName, int inTrigger, int inHandler )
			{
				EntryName		= inEntryName;
				Trigger			= inTrigger;
				Handler			= inHandler;

			}

		}

		/// <summary>
		/// One colour setting: TargetID matches the ItemData of cbColorTarget items, EntryName is
		/// its registry value name, and Color holds the working value, starting at its Consts
		/// default.
		/// </summary>
		private class ColorSettingTarget
		{
			public	int		TargetID;
			public	string	EntryName;
			public	Color	Color;

			public ColorSettingTarget( int inID, string inEntryName, Color inColor )
			{
				TargetID	= inID;
				EntryName	= inEntryName;
				Color		= inColor;
			}
		}

		/// <summary>
		/// Pairs a custom colour button with the colour it shows; Color.Transparent marks an empty
		/// slot, which UpdateCustomColor disables.
		/// </summary>
		private class CustomColor
		{
			public	System.Windows.Forms.Button	Button;
			public	Color						Color;
			public CustomColor( System.Windows.Forms.Button inButton, Color inColor )
			{
				Button		= inButton;
				Color		= inColor;
			}
		}
		private Color					colButtonShadow				= Color.Black;
		/// <summary>
		/// Shadow labels created by MakeCtrlShadow, searched so each control and shadow type gets a
		/// single label however often Resize runs.
		/// </summary>
		private ArrayList				arCtrlShadows				= new ArrayList();
		/// <summary>
		/// Working colours edited on the colour tab and written on OK; they are found by TargetID,
		/// never by position.
		/// </summary>
		private ArrayList				arColorSettingTargets		= new ArrayList();
		/// <summary>
		/// Copy of the colours as loaded, taken once in OptionWnd_Load and used for the
		/// before-sample of the selected target.
		/// </summary>
		private ArrayList				arColorSettingOriginals		= new ArrayList();
		/// <summary>
		/// Raised around the programmatic selection in cbActionTrigger_SelectedIndexChanged so
		/// cbActionFunction_SelectedIndexChanged ignores that change.
		/// </summary>
		private bool					bVoidActionInexChange;
		/// <summary>
		/// Four custom colour slots, leftmost first; cbColorTarget_SelectedIndexChanged shifts them
		/// right to free slot 0.
		/// </summary>
		private ArrayList				arCustomColors				= new ArrayList();
		/// <summary>
		/// Button and panel fonts, edited through the font tab and written by
		/// FontSettingTarget.Save on OK.
		/// </summary>
		private ArrayList				arFontSettingTargets		= new ArrayList();
		/// <summary>
		/// The five gesture triggers and their actions, loaded from and saved to the registry by
		/// EntryName.
		/// </summary>
		private ArrayList				arActionHandlers			= new ArrayList();

		// フラグ変数
		private bool					bPanelSettingsModified;
		/// <summary>
		/// These flags, together with bPanelSettingsModified, are only ever set to true by the edit
		/// handlers and are read through the Is...Modified methods.
		/// </summary>
		private bool					bFontSettingsModified;
		private bool					bColorSettingsModified;
		private bool					bActionSettingsModified;
		/// <summary>
		/// InitializeComponent never assigns it, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Menu without padding; ckInsertBlankLineInMenu_CheckStateChanged switches Menu between
		/// this and mainMenuOptionWithBlank.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenuOption;
		private System.Windows.Forms.TabControl tabSettings;
		private System.Windows.Forms.TabPage tabPanel;
		private System.Windows.Forms.Label labFigure;
		private System.Windows.Forms.TabPage tabFont;
		private System.Windows.Forms.Label labPanelHeight;
		private System.Windows.Forms.Label labDisplayMode;
		private System.Windows.Forms.TabPage tabColor;
		private System.Windows.Forms.Label labTargetFont;
		private System.Windows.Forms.Label labFontStyle;
		private System.Windows.Forms.Label labFontSize;
		private System.Windows.Forms.Label labFontName;
		private System.Windows.Forms.MenuItem menuOK;
		private System.Windows.Forms.MenuItem menuRight;
		private System.Windows.Forms.MenuItem menuCancel;
		private System.Windows.Forms.Label labTargetColor;
		private System.Windows.Forms.Label labColorSample_Original;
		private System.Windows.Forms.RadioButton rdbtnCustomColor;
		private System.Windows.Forms.RadioButton rdbtnBasicColor;
		private System.Windows.Forms.Button btnCustomColor4;
		private System.Windows.Forms.Button btnCustomColor3;
		private System.Windows.Forms.Button btnCustomColor2;
		private System.Windows.Forms.Button btnCustomColor1;
		private System.Windows.Forms.Button btnCustomColorAdd;
		private System.Windows.Forms.Label labPanelFixedHeightValue;
		private System.Windows.Forms.Label lab3Figure;
		private System.Windows.Forms.Label labPanelFixedHeight;
		private System.Windows.Forms.Label labGroupFigure;
		private System.Windows.Forms.Label labGroupPanelHeight;
		private System.Windows.Forms.Label labGroupDisplayMode;
		private System.Windows.Forms.Label labGroupFontBody;
		private System.Windows.Forms.Label labGroupFontTitle;
		private System.Windows.Forms.Label labGroupColorTitle;
		private System.Windows.Forms.Label labGroupColorBody;
		private ComboBoxEx cbPanelDisplayMode;
		private System.Windows.Forms.Button btnHeight;
		private ComboBoxEx cbPanelHeight;
		private ComboBoxEx cbFontTarget;
		private ComboBoxEx cbFontStyle;
		private ComboBoxEx cbFontSize;
		private ComboBoxEx cbFontName;
		private ComboBoxEx cbColorBasicColor;
		private ComboBoxEx cbColorTarget;
		private System.Windows.Forms.MenuItem menuPanel;
		private System.Windows.Forms.MenuItem menuFont;
		private System.Windows.Forms.MenuItem menuColor;
		private ComboBoxEx cbPanel3Kamma;
		private ComboBoxEx cbPanelFigure;
		private System.Windows.Forms.TabPage tabAction;
		private System.Windows.Forms.Label labActionGroupMenu;
		private System.Windows.Forms.CheckBox ckInsertBlankLineInMenu;
		private ComboBoxEx cbActionHandler;
		private ComboBoxEx cbActionTrigger;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labPanelAction;
		private System.Windows.Forms.Label labActionGroupSlide;
		private System.Windows.Forms.Label labMenuCommandLineUsage;
		private System.Windows.Forms.MenuItem menuAction;
		private System.Windows.Forms.Label labSample;
		private System.Windows.Forms.Label labColorSample_After;
		private System.Windows.Forms.Label labActionSpendingTaxRate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnSpendingTax;
		private System.Windows.Forms.Label labPullDOwnBlankLine;
		private System.Windows.Forms.CheckBox ckInsertBlankLineInPullDown;
		private System.Windows.Forms.Label labActionGroupSpendingTax;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Same commands as mainMenuOption with disabled empty items between them; SetMenuCheck and
		/// menuBlankLine_WB_Popup keep its check marks in step.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenuOptionWithBlank;
		private System.Windows.Forms.MenuItem menuOKWB;
		private System.Windows.Forms.MenuItem menuRightWB;
		private System.Windows.Forms.MenuItem menuPanelWB;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuFontWB;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuColorWB;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuActionWB;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuCancelWB;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuBlankLine;
		private System.Windows.Forms.MenuItem menuBlankLineInMenu;
		private System.Windows.Forms.MenuItem menuBlankLineInPullDown;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuBlankLine_WB;
		private System.Windows.Forms.MenuItem menuBlankLineInMenu_WB;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuBlankLineInPullDown_WB;
		private System.Windows.Forms.MenuItem menuHelp_WB;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuProductInfo;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuVersionInfo;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuProductInfo_WB;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuVersionInfo_WB;

		/// <summary>
		/// The lists are filled after InitializeComponent because the custom colour slots hold the
		/// designer's buttons, which are null before it runs. Colour and action entries start at
		/// their Consts defaults, so a value missing from the registry leaves that default in place
		/// when Load reads it.
		/// </summary>
		public OptionWnd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			arCustomColors.Add( new CustomColor( btnCustomColor1, Color.Transparent ) );
			arCustomColors.Add( new CustomColor( btnCustomColor2, Color.Transparent ) );
			arCustomColors.Add( new CustomColor( btnCustomColor3, Color.Transparent ) );
			arCustomColors.Add( new CustomColor( btnCustomColor4, Color.Transparent ) );
			// This order need not match the order of cbColorTarget's items, since every lookup
			// goes by TargetID.
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_ButtonFont, "Color_ButtonFont",			Consts.Default.Color_ButtonFont ) );
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_ButtonBackGround, "Color_ButtonBackGround",		Consts.Default.Color_ButtonBackGround ) );
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_ButtonShadow, "Color_ButtonShadow",			Consts.Default.Color_ButtonShadow ) );
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_WindowBackGround, "Color_WindowBackGround",		Consts.Default.Color_WindowBackGround ) );
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_PanelFont_Normal, "Color_PanelFont_Normal",		Consts.Default.Color_PanelFont_Normal ) );
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_PanelFont_Over, "Color_PanelFont_Over",		Consts.Default.Color_PanelFont_Over ) );
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_PanelBackGround_Normal, "Color_PanelBackGround_Normal",Consts.Default.Color_PanelBackGround_Normal ) );
			arColorSettingTargets.Add( new ColorSettingTarget( Consts.SettingMode.ColorSettingTarget_PanelBackGround_Over, "Color_PanelBackGround_Over",	Consts.Default.Color_PanelBackGround_Over ) );

			arFontSettingTargets.Add( new FontSettingTarget( Consts.SettingMode.FontSettingTarget_Button, "FontSetting_Button" ) );
			arFontSettingTargets.Add( new FontSettingTarget( Consts.SettingMode.FontSettingTarget_Panel, "FontSetting_Panel" ) );

			arActionHandlers.Add( new ActionHandler( "Action_Left2Right",		Consts.SettingMode.ActionTrigger_Left2Right,	Consts.Default.Action_Left2Right ) );
			arActionHandlers.Add( new ActionHandler( "Action_Right2Left",		Consts.SettingMode.ActionTrigger_Right2Left,	Consts.Default.Action_Right2Left ) );
			arActionHandlers.Add( new ActionHandler( "Action_TapLeft",			Consts.SettingMode.ActionTrigger_TapLeft,		Consts.Default.Action_TapLeft ) );
			arActionHandlers.Add( new ActionHandler( "Action_TapCenter",		Consts.SettingMode.ActionTrigger_TapCenter,		Consts.Default.Action_TapCenter ) );
			arActionHandlers.Add( new ActionHandler( "Action_TapRight",			Consts.SettingMode.ActionTrigger_TapRight,		Consts.Default.Action_TapRight ) );
		}
		#region オーバーライドされたメソッド

		private void OptionWnd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Delete :
					break;

				default :
					break;
			}
			switch( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Up :
				case System.Windows.Forms.Keys.Down :
					break;

				default :
					break;
			}
			switch( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Left :
				case System.Windows.Forms.Keys.Right :
					break;

				default :
					break;
			}
			switch( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Enter :
					break;

				default :
					break;
			}
			switch( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Escape :
					break;

				default :
					break;
			}

		}
		/// <summary>
		/// [OK]
		/// </summary>
		private void menuOK_Click(object sender, System.EventArgs e)
		{
			// OK ボタン
			DialogResult	= DialogResult.OK;
		}

		/// <summary>
		/// [Cancel]
		/// </summary>
		private void menuCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel ボタン
			DialogResult	= DialogResult.Cancel;
		}

		/// <summary>
		/// Draws a shadow for a control by placing a coloured Label behind it on the same tab page.
		/// The label is looked up by target control and shadow type, so later calls only move,
		/// resize and recolour it. Frame grows the target by ShadowWeight on every side: a target
		/// at (7,7) sized 226x87 with weight 1 gives (6,6) sized 228x89. Any other type offsets a
		/// same-size label down and right, so weight 3 gives (10,10) sized 226x87. A null target or
		/// page throws into the catch and nothing is drawn.
		/// </summary>
		private bool MakeCtrlShadow( TabPage tabPage, Control ctrlTarget, int ShadowType, Color colShadowColor, int ShadowWeight )
		{
			bool		retVal		= false;
			Label		labShadow	= null;

			try
			{
				if( ctrlTarget == null || tabPage == null ) throw new System.Exception();

				foreach( Control ctrBase in arCtrlShadows )
				{
					if( null != ctrBase && null != ctrBase.Tag && ctrBase.Tag is ShadowInfo )
					{
						ShadowInfo			TgtShadowInfo	= (ShadowInfo) ctrBase.Tag;
						if( TgtShadowInfo.Body == ctrlTarget && TgtShadowInfo.ShadowType == ShadowType )
						{
							labShadow	= (Label) ctrBase;
							break;
						}
					}
				}

				if( labShadow == null )
				{
					ShadowInfo		newInfo		= new ShadowInfo();

					newInfo.Body				= ctrlTarget;
					newInfo.ShadowType			= ShadowType;
					newInfo.ShadowWeight		= ShadowWeight;

					labShadow					= new Label();
					labShadow.Tag				= newInfo;
					// Kept hidden until its bounds and colour are set further down.
					labShadow.Visible			= false;

					arCtrlShadows.Add( labShadow );

					tabPage.Controls.Add( labShadow );
					// SendToBack puts the label behind every control on the page, the shaded one
					// included, so only its offset or enlarged part shows.
					labShadow.SendToBack();
				}

				Point	Loc;
				Size	Sz;
				if( ShadowType == Consts.Type.ShadowTypeFrame )
				{
					Loc	= new Point( ctrlTarget.Location.X - ShadowWeight, ctrlTarget.Location.Y - ShadowWeight );
					Sz	= new Size(  ctrlTarget.Size.Width + ShadowWeight * 2, ctrlTarget.Size.Height + ShadowWeight * 2 );
				}
				else
				{
					Loc	= new Point( ctrlTarget.Location.X + ShadowWeight, ctrlTarget.Location.Y + ShadowWeight );
					Sz	= new Size(  ctrlTarget.Size.Width, ctrlTarget.Size.Height );
				}
				labShadow.Location			= Loc;
				labShadow.Size				= Sz;
				labShadow.BackColor			= colShadowColor;
				labShadow.Visible			= true;

			} catch( Exception ) {}

			return	retVal;
		}

		/// <summary>
		/// コントロールロード
		/// </summary>
		private void OptionWnd_Load(object sender, System.EventArgs e)
		{
			// Fills every combo box first, since the selection helpers search their items, then
			// reads each settings group from one read-only key. When the key is missing it is
			// null: each loader fails inside its own catch with its values still at the defaults
			// set here, and the tab-index read throws into the outer catch. The finally block then
			// applies these locals to the controls, so a first run still shows defaults.
			int			iPanelFigure					= Consts.Default.Figure;
			int			iPanel3Kamma					= Consts.Default.KammaEvery3F;
			int			iPanelDisplayMode				= Consts.Default.PanelDisplayMode;
			int			iPanelHeightMode				= Consts.Default.PanelHeightMode;
			int			iPanelFixedHeight				= Consts.Default.PanelFixedHeight;

			// The blank-line defaults depend on Consts.IsOSVerOver65 through the two GetDefault
			// methods.
			int			iBlankLineMenu					= GetDefaultInsertBlankLineInMenuSetting();
			int			iBlankLinePullDown				= GetDefaultInsertBlankLineInPullDownSetting();
			int			iSpendingTaxRate				= Consts.Default.ActionSpendingTaxRate;

			// Target selections are kept as combo box indices, not item values, matching how
			// OptionWnd_Closing saves them.
			int			iFontTarget						= 0;

			int			iColorTarget					= 0;

			int			iActionTrigger					= 0;

			RegistryKey	regSettingKey					= null;

			// Wait cursor for the list filling and registry reads; the finally block restores the
			// previous one.
			Cursor		oldCursor						= Cursor.Current;
			Cursor.Current								= Cursors.WaitCursor;
			try
			{
				SetPanelFigureItems();
				SetPanel3CammaItems();
				SetPanelDisplayModeItems();
				SetPanelHeightItems();
				SetFontTargetItems();
				SetFontNameItems();
				SetFontSizeItems();
				SetFontStyleItems();
				SetColorTargetItems();
				SetColorBasicColorItems();
				SetActionTriggerItems();
				SetActionActionItems();

				regSettingKey	= GetRegistrySettingKey( false );
				LoadPanelSettings( regSettingKey, ref iPanelFigure, ref iPanel3Kamma, ref iPanelDisplayMode, ref iPanelHeightMode, ref iPanelFixedHeight );
				SelectComboBoxItemByValue( cbPanelFigure,				iPanelFigure,		true );
				SelectComboBoxItemByValue( cbPanel3Kamma,				iPanel3Kamma,		true );
				SelectComboBoxItemByValue( cbPanelHeight,				iPanelHeightMode,	true );
				SelectComboBoxItemByValue( cbPanelDisplayMode,			iPanelDisplayMode,	true );
				labPanelFixedHeightValue.Text							= iPanelFixedHeight.ToString();

				LoadFontSettings( regSettingKey, out iFontTarget );

				LoadColorSettings( regSettingKey, ref iColorTarget, arColorSettingTargets );
				// Copied after loading so the before-sample shows the stored colour; the copies
				// are new objects, so later edits to arColorSettingTargets do not reach them.
				foreach( ColorSettingTarget cstSrc in arColorSettingTargets )
				{
					arColorSettingOriginals.Add( new ColorSettingTarget( cstSrc.TargetID, cstSrc.EntryName, cstSrc.Color ) );
				}
				// All custom slots are still Transparent here, so their buttons come out disabled;
				// the radio buttons then decide which picker is enabled.
				UpdateCustomColor();
				UpdateColorCtrlStatus();

				LoadActionSettings( regSettingKey,	ref iBlankLineMenu, ref iBlankLinePullDown, ref iActionTrigger, arActionHandlers, ref iSpendingTaxRate );

				// The tab is restored before SetMenuCheck so the check mark follows the restored
				// page.
				tabSettings.SelectedIndex				= (int) regSettingKey.GetValue( "LastSelectedTabIndex",  0 );
				SetMenuCheck( tabSettings.SelectedIndex );

			} catch( Exception ) { }
			finally
			{
				if( regSettingKey != null ) regSettingKey.Close();

				// Repeated here so the selections hold even when the try block stopped early; each
				// falls back to the first item when the stored value is not listed, e.g. a stored
				// figure count of 30 selects 8.
				SelectComboBoxItemByValue( cbPanelFigure,				iPanelFigure,			true );
				SelectComboBoxItemByValue( cbPanel3Kamma,				iPanel3Kamma,			true );
				SelectComboBoxItemByValue( cbPanelDisplayMode,			iPanelDisplayMode,		true );
				SelectComboBoxItemByValue( cbPanelHeight,				iPanelHeightMode,		true );
				SelectComboBoxItemByValue( cbActionTrigger,				iActionTrigger,			true );

				// The fixed-height controls are enabled only in fixed mode, the same rule
				// cbPanelHeight_SelectedIndexChanged keeps later.
				if( Consts.SettingMode.PanelHeightMode_Fixed == iPanelHeightMode )
				{
					labPanelFixedHeight.Enabled							= true;
					labPanelFixedHeightValue.Enabled					= true;
					btnHeight.Enabled									= true;
				}
				else
				{
					labPanelFixedHeight.Enabled							= false;
					labPanelFixedHeightValue.Enabled					= false;
					btnHeight.Enabled									= false;
				}

				// Indices are applied before blank lines are inserted, so they refer to the
				// unpadded lists, the form in which OptionWnd_Closing saved them; SetComboBoxIndex
				// ignores an index outside the list.
				SetComboBoxIndex( cbFontTarget,				iFontTarget );
				SetComboBoxIndex( cbColorTarget,			iColorTarget );

				// When the stored value differs from the designer's checked state, setting Checked
				// raises CheckStateChanged, which marks action settings modified and switches the
				// menu or the list padding at once.
				ckInsertBlankLineInMenu.Checked							= ( 0 == iBlankLineMenu ) ? false : true;
				ckInsertBlankLineInPullDown.Checked						= ( 0 == iBlankLinePullDown ) ? false : true;

				SetComboBoxIndex( cbActionTrigger,			iActionTrigger );

				labActionSpendingTaxRate.Text							= iSpendingTaxRate.ToString();

				Cursor.Current	= oldCursor;

				// Runs after every selection is made; if the check handler already padded or
				// unpadded the lists, InsertBlankLineBetweenItems finds them in that state and
				// returns at once.
				InsertBlankLine2ComboBox( ckInsertBlankLineInPullDown.Checked );
				// Only the padded menu needs setting here, as the designer already assigns
				// mainMenuOption.
				if( ckInsertBlankLineInMenu.Checked ) Menu	= mainMenuOptionWithBlank;
			}
		}

		/// <summary>
		/// Reads the blank-line flags, the action target index, the tax rate and each handler into
		/// the ref values and arActionHandlers. Every ref keeps its incoming value as the fallback
		/// for a missing entry, except iSettingTarget, which is reset to 0 first. It returns true
		/// only when every read succeeds, and a null key makes it open and close its own while a
		/// passed key is left open.
		/// </summary>
		public bool LoadActionSettings( RegistryKey regSettingKey, ref int iBlankLineMenu, ref int iBlankLinePullDown, ref int iSettingTarget, ArrayList	ActionTriggers, ref int iSpendingTaxRate )
		{
			bool		retVal		= false;
			RegistryKey	regChildKey	= null;

			iSettingTarget	= 0;
			try
			{
				if( regSettingKey == null ) regSettingKey = regChildKey = GetRegistrySettingKey( false );
				iBlankLineMenu			= (int) regSettingKey.GetValue( "ActionInsertBlankLineInMenu",		iBlankLineMenu );
				iBlankLinePullDown		= (int) regSettingKey.GetValue( "ActionInsertBlankLineInPullDown",	iBlankLinePullDown );
				iSettingTarget			= (int) regSettingKey.GetValue( "ActionSettingTarget",				iSettingTarget );
				iSpendingTaxRate		= (int) regSettingKey.GetValue( "ActionSpendingTaxRate",			iSpendingTaxRate );
				foreach( ActionHandler ah in arActionHandlers )
				{
					// The handler's current value, its Consts default from the constructor, is the
					// fallback for a missing entry.
					ah.Handler				= (int) regSettingKey.GetValue( ah.EntryName,					ah.Handler );
				}
				retVal					= true;
			}
			catch( Exception ) { }

			if( regChildKey != null ) regChildKey.Close();
			return	retVal;
		}

		/// <summary>
		/// Reads the selected colour target index and each colour, stored as an ARGB int, into
		/// arColorSettingTargets; a missing entry keeps the colour already in the list. A failure
		/// part way leaves earlier colours updated, later ones unchanged, and returns false.
		/// </summary>
		public bool LoadColorSettings( RegistryKey regSettingKey, ref int iSettingTarget, ArrayList	ColorSettingTargets )
		{
			bool		retVal		= false;
			RegistryKey	regChildKey	= null;

			iSettingTarget	= 0;
			try
			{
				if( regSettingKey == null ) regSettingKey = regChildKey = GetRegistrySettingKey( false );
				iSettingTarget					= (int) regSettingKey.GetValue( "ColorSettingTarget",			iSettingTarget );
				int			ColorValue;
				foreach( ColorSettingTarget cst in arColorSettingTargets )
				{
					ColorValue					= (int) regSettingKey.GetValue( cst.EntryName,					cst.Color.ToArgb() );
					cst.Color					= Color.FromArgb( ColorValue );
				}
				retVal							= true;
			}
			catch( Exception ) { }

			if( regChildKey != null ) regChildKey.Close();
			return	retVal;
		}

		/// <summary>
		/// Gives each font target its stored font or, when FontSettingTarget.Create finds none, the
		/// Consts default font. The target index is set to 0 first because an out parameter must be
		/// assigned on every path. The loop itself cannot end the method early, since Create
		/// catches its own errors; only the target index read can fail here.
		/// </summary>
		public	bool LoadFontSettings( RegistryKey regSettingKey, out int iFontTarget )
		{
			bool		retVal		= false;
			RegistryKey	regChildKey	= null;

			iFontTarget	= 0;
			try
			{
				if( regSettingKey == null ) regSettingKey = regChildKey = GetRegistrySettingKey( false );
				foreach( FontSettingTarget fst in arFontSettingTargets )
				{
					if( !( fst.Create( regSettingKey ) ) )
					{
						fst.Create( Consts.Default.FontName_Default, Consts.Default.FontSize_Default, Consts.Default.FontStyle_Default );
					}
				}
				iFontTarget						= (int) regSettingKey.GetValue( "FontSettingTarget",			0 );
				retVal							= true;
			}
			catch( Exception ) { }

			if( regChildKey != null ) regChildKey.Close();
			return	retVal;
		}

		/// <summary>
		/// Overwrites each ref with its stored value, keeping the incoming value when an entry is
		/// missing; static so it can run without a dialog instance. Values are not range-checked
		/// here, and OptionWnd_Load maps unknown ones to the first combo item.
		/// </summary>
		public static bool LoadPanelSettings( RegistryKey regSettingKey, ref int iPanelFigure, ref int iPanel3Kamma, ref int iPanelDisplayMode, ref int iPanelHeight, ref int iFixedHeight )
		{
			bool		retVal		= false;
			RegistryKey	regChildKey	= null;

			try
			{
				if( regSettingKey == null ) regSettingKey = regChildKey = GetRegistrySettingKey( false );
				iPanelFigure					= (int) regSettingKey.GetValue( "PanelFigure",					iPanelFigure );
				iPanel3Kamma					= (int) regSettingKey.GetValue( "Panel3Kamma",					iPanel3Kamma );
				iPanelDisplayMode				= (int) regSettingKey.GetValue( "PanelDisplayMode",				iPanelDisplayMode );
				iPanelHeight					= (int) regSettingKey.GetValue( "PanelHeightMode",				iPanelHeight );
				iFixedHeight					= (int) regSettingKey.GetValue( "PanelFixedHeight",				iFixedHeight );
				retVal							= true;
			}
			catch( Exception ) { }

			if( regChildKey != null ) regChildKey.Close();
			return	retVal;
		}

		/// <summary>
		/// Each item's ItemData is a colour target id, the key used to find that colour in both
		/// colour lists.
		/// </summary>
		private void SetColorTargetItems()
		{
			cbColorTarget.Items.Clear();

			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_PanelFont,			Consts.SettingMode.ColorSettingTarget_PanelFont_Normal ) );
			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_PanelBGColor,			Consts.SettingMode.ColorSettingTarget_PanelBackGround_Normal ) );
			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_PanelFont_OverFolw,	Consts.SettingMode.ColorSettingTarget_PanelFont_Over ) );
			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_PanelBGColor_OverFolw,	Consts.SettingMode.ColorSettingTarget_PanelBackGround_Over ) );
			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_FormBGColor,			Consts.SettingMode.ColorSettingTarget_WindowBackGround ) );
			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_ButtonFont,			Consts.SettingMode.ColorSettingTarget_ButtonFont ) );
			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_ButtonBGColor,		Consts.SettingMode.ColorSettingTarget_ButtonBackGround ) );
			cbColorTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetColorTarget_ButtonShadow,			Consts.SettingMode.ColorSettingTarget_ButtonShadow ) );
		}
		/// <summary>
		/// System colours come first, so when a colour's ARGB equals both a system colour and a
		/// named one, SelectBasicColor picks the system entry; DarkRed appears twice and only its
		/// first entry is ever matched.
		/// </summary>
		private void SetColorBasicColorItems()
		{
			cbColorBasicColor.Items.Clear();

			cbColorBasicColor.Items.Add( new ComboBoxItem( Properties.Resources.LabSystemColorControlText,		SystemColors.ControlText.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( Properties.Resources.LabSystemColorControlBackGround,	SystemColors.Control.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( Properties.Resources.LabSystemColorWindowBackGround,		SystemColors.Window.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "AliceBlue",				Color.AliceBlue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "LightCyan",				Color.LightCyan.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "SkyBlue",				Color.SkyBlue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Cyan",					Color.Cyan.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkTurquoise",			Color.DarkTurquoise.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "LightSeaGreen",			Color.LightSeaGreen.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "RoyalBlue",				Color.RoyalBlue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Blue",					Color.Blue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkSlateBlue",			Color.DarkSlateBlue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "MidnightBlue",			Color.MidnightBlue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkBlue",				Color.DarkBlue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Aquamarine",			Color.Aquamarine.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Lime",					Color.Lime.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "GreenYellow",			Color.GreenYellow.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "SeaGreen",				Color.SeaGreen.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkCyan",				Color.DarkCyan.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Olive",					Color.Olive.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkGreen",				Color.DarkGreen.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Green",					Color.Green.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "LightYellow",			Color.LightYellow.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "PaleGoldenrod",			Color.PaleGoldenrod.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Yellow",				Color.Yellow.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Gold",					Color.Gold.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Orange",				Color.Orange.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Goldenrod",				Color.Goldenrod.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "OrangeRed",				Color.OrangeRed.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Brown",					Color.Brown.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkRed",				Color.DarkRed.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "BurlyWood",				Color.BurlyWood.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "LightPink",				Color.LightPink.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Pink",					Color.Pink.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Violet",				Color.Violet.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Salmon",				Color.Salmon.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Magenta",				Color.Magenta.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Red",					Color.Red.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkRed",				Color.DarkRed.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "MediumAquamarine",		Color.MediumAquamarine.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "MediumPurple",			Color.MediumPurple.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "SlateBlue",				Color.SlateBlue.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "BlueViolet",			Color.BlueViolet.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkViolet",			Color.DarkViolet.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Purple",				Color.Purple.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "White",					Color.White.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Linen",					Color.Linen.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "LightGray",				Color.LightGray.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Silver",				Color.Silver.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkGray",				Color.DarkGray.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DimGray",				Color.DimGray.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Gray",					Color.Gray.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "DarkSlateGray",			Color.DarkSlateGray.ToArgb() ) );
			cbColorBasicColor.Items.Add( new ComboBoxItem( "Black",					Color.Black.ToArgb() ) );
		}

		/// <summary>
		/// ItemData is the font target id, so this order, panel first, is independent of
		/// arFontSettingTargets, which lists the button first.
		/// </summary>
		private void SetFontTargetItems()
		{
			cbFontTarget.Items.Clear();

			cbFontTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetFontTarget_Panel,			Consts.SettingMode.FontSettingTarget_Panel ) );
			cbFontTarget.Items.Add( new ComboBoxItem( Properties.Resources.LabSetFontTarget_Button,		Consts.SettingMode.FontSettingTarget_Button ));
		}

		/// <summary>
		/// Font name items carry ItemData -1, which is why IsBlank also requires empty text;
		/// cbFontName_SelectedIndexChanged reads the name back from Text.
		/// </summary>
		private void SetFontNameItems()
		{
			cbFontName.Items.Clear();

			System.Drawing.Text.InstalledFontCollection	instFontCollection		= new System.Drawing.Text.InstalledFontCollection();
			foreach( System.Drawing.FontFamily family in instFontCollection.Families )
			{
				cbFontName.Items.Add( new ComboBoxItem( family.Name, -1 ) );
			}
		}
		/// <summary>
		/// Values are FontStyle flags as ints, with Bold|Italic as one item; a stored style
		/// carrying other flags, such as Underline, matches no item.
		/// </summary>
		private void SetFontStyleItems()
		{
			cbFontStyle.Items.Clear();
			cbFontStyle.Items.Add( new ComboBoxItem( Properties.Resources.LabSetFontStyle_Normal,			(int) FontStyle.Regular ) );
			cbFontStyle.Items.Add( new ComboBoxItem( Properties.Resources.LabSetFontStyle_Bold,			(int) FontStyle.Bold ) );
			cbFontStyle.Items.Add( new ComboBoxItem( Properties.Resources.LabSetFontStyle_Italic,			(int) FontStyle.Italic ) );
			cbFontStyle.Items.Add( new ComboBoxItem( Properties.Resources.LabSetFontStyle_BoldItalic,		(int) (FontStyle.Bold | FontStyle.Italic) ) );
		}
		/// <summary>
		/// Only these point sizes can be selected; SelectFontSize leaves the selection unchanged
		/// for a stored size not listed, e.g. 14.
		/// </summary>
		private void SetFontSizeItems()
		{
			cbFontSize.Items.Clear();
			cbFontSize.Items.Add( new ComboBoxItem( "8",	8 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "10",	10 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "12",	12 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "16",	16 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "18",	18 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "20",	20 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "22",	22 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "24",	24 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "28",	28 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "30",	30 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "32",	32 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "34",	34 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "36",	36 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "38",	38 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "40",	40 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "42",	42 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "44",	44 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "46",	46 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "48",	48 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "52",	52 ) );
			cbFontSize.Items.Add( new ComboBoxItem( "72",	72 ) );
		}

		/// <summary>
		/// Items 8 to 28 inclusive, 21 in all, each with its own number as ItemData.
		/// </summary>
		private void SetPanelFigureItems()
		{
			cbPanelFigure.Items.Clear();
			for( int iFigure = 8; iFigure <= 28; iFigure++ )
			{
				cbPanelFigure.Items.Add( new ComboBoxItem( iFigure.ToString(), iFigure ) );
			}
		}

		/// <summary>
		/// ItemData 1 for on and 0 for off, the int form stored under Panel3Kamma.
		/// </summary>
		private void SetPanel3CammaItems()
		{
			cbPanel3Kamma.Items.Clear();
			cbPanel3Kamma.Items.Add( new ComboBoxItem( Properties.Resources.LabON,						1 ) );
			cbPanel3Kamma.Items.Add( new ComboBoxItem( Properties.Resources.LabOFF,						0 ) );
		}

		/// <summary>
		/// 表示モード選択肢を構築
		/// </summary>
		private void SetPanelDisplayModeItems()
		{
			cbPanelDisplayMode.Items.Clear();
			cbPanelDisplayMode.Items.Add( new ComboBoxItem( Properties.Resources.LabSetPnl_DisplayModeShowLastResult,		Consts.SettingMode.PanelDisplayMode_Show1stOperand ) );
			cbPanelDisplayMode.Items.Add( new ComboBoxItem( Properties.Resources.LabSetPnl_DisplayModeShowCurrentInput,		Consts.SettingMode.PanelDisplayMode_ShowCurrentInput ) );
			cbPanelDisplayMode.Items.Add( new ComboBoxItem( Properties.Resources.LabSetPnl_DisplayModeShowValueOnly,		Consts.SettingMode.PanelDisplayMode_ShowValueOnly ) );
		}

		/// <summary>
		/// パネル高さモード選択肢を構築
		/// </summary>
		private void SetPanelHeightItems()
		{
			cbPanelHeight.Items.Clear();
			cbPanelHeight.Items.Add( new ComboBoxItem( Properties.Resources.LabSetPnl_PanelHeightFitFont,				Consts.SettingMode.PanelHeightMode_FitFont ) );
			cbPanelHeight.Items.Add( new ComboBoxItem( Properties.Resources.LabSetPnl_PanelHeightSameAsButton,			Consts.SettingMode.PanelHeightMode_SameAsButtonHeight ) );
			cbPanelHeight.Items.Add( new ComboBoxItem( Properties.Resources.LabSetPnl_PanelHeightFixed,				Consts.SettingMode.PanelHeightMode_Fixed ) );
		}
		/// <summary>
		/// The item order differs from arActionHandlers; handlers are matched by Trigger id.
		/// </summary>
		private void SetActionTriggerItems()
		{
			cbActionTrigger.Items.Clear();
			cbActionTrigger.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionRight2Left,					Consts.SettingMode.ActionTrigger_Right2Left ) );
			cbActionTrigger.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionLeft2Right,					Consts.SettingMode.ActionTrigger_Left2Right ) );
			cbActionTrigger.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionTapLeft,						Consts.SettingMode.ActionTrigger_TapLeft ) );
			cbActionTrigger.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionTapCenter,					Consts.SettingMode.ActionTrigger_TapCenter ) );
			cbActionTrigger.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionTapRight,						Consts.SettingMode.ActionTrigger_TapRight ) );
		}

		/// <summary>
		/// Each item's ItemData is the action id written into ActionHandler.Handler when chosen.
		/// </summary>
		private void SetActionActionItems()
		{
			cbActionHandler.Items.Clear();
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionNon,							Consts.SettingMode.Action_Non ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncC,						Consts.SettingMode.Action_C ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncCE,						Consts.SettingMode.Action_CE ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncBS,						Consts.SettingMode.Action_BS ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncEqual,					Consts.SettingMode.Action_Enter ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncPercent,					Consts.SettingMode.Action_Percent ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncPlusMinus,				Consts.SettingMode.Action_PlusMinus ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncIncludeTax,				Consts.SettingMode.Action_IncludeTax ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncExcludeTax,				Consts.SettingMode.Action_ExcludeTax ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionFuncToggleFullScreen,			Consts.SettingMode.Action_ToggleFullScr ) );
			cbActionHandler.Items.Add( new ComboBoxItem( Properties.Resources.LabSetActionShowMenu,						Consts.SettingMode.Action_ShowMenu ) );
		}
		#endregion
		/// <summary>
		/// リサイズ
		/// </summary>
		private void OptionWnd_Resize(object sender, System.EventArgs e)
		{
			// 設定・パネルタブ
			MakeCtrlShadow( tabPanel,	labGroupFigure,					Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			// Every group label gets a 3-pixel drop shadow and a 1-pixel frame; running on each
			// resize re-fits them to the controls' current bounds while MakeCtrlShadow reuses the
			// labels.
			MakeCtrlShadow( tabPanel,	labGroupFigure,					Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );
			MakeCtrlShadow( tabPanel,	labGroupDisplayMode,			Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabPanel,	labGroupDisplayMode,			Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );
			MakeCtrlShadow( tabPanel,	labGroupPanelHeight,			Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabPanel,	labGroupPanelHeight,			Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );

			// 設定・フォントタブ
			MakeCtrlShadow( tabFont,	labGroupFontTitle,				Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabFont,	labGroupFontTitle,				Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );
			MakeCtrlShadow( tabFont,	labGroupFontBody,				Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabFont,	labGroupFontBody,				Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );

			// 設定・カラータブ
			MakeCtrlShadow( tabColor,	labGroupColorTitle,				Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabColor,	labGroupColorTitle,				Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );
			MakeCtrlShadow( tabColor,	labGroupColorBody,				Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabColor,	labGroupColorBody,				Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );

			// 設定・アクションタブ
			MakeCtrlShadow( tabAction,	labActionGroupMenu,				Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabAction,	labActionGroupMenu,				Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );
			MakeCtrlShadow( tabAction,	labActionGroupSlide,			Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabAction,	labActionGroupSlide,			Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );
			MakeCtrlShadow( tabAction,	labActionGroupSpendingTax,		Consts.Type.ShadowTypeRightBottom,	Color.DimGray, 3 );
			MakeCtrlShadow( tabAction,	labActionGroupSpendingTax,		Consts.Type.ShadowTypeFrame,		Color.DimGray, 1 );
		}

		private void tabAction_Click(object sender, System.EventArgs e)
		{
		}

		private void label1_ParentChanged(object sender, System.EventArgs e)
		{
			bActionSettingsModified	= true;
		}

		/// <summary>
		/// Blank lines are removed first so saved indices and item values come from the unpadded
		/// lists. The last tab and the three target indices are written whatever the result, but
		/// the settings only when DialogResult is OK, so Cancel keeps the stored settings while
		/// still remembering the user's place. All writes run in order inside one try, so an
		/// exception at any step leaves later values unwritten. The key is opened writable and
		/// created if missing.
		/// </summary>
		private void OptionWnd_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RegistryKey	regSettingKey		= null;
			try
			{
				InsertBlankLine2ComboBox( false );

				regSettingKey = GetRegistrySettingKey( true );
				regSettingKey.SetValue( "LastSelectedTabIndex", tabSettings.SelectedIndex );
				regSettingKey.SetValue( "FontSettingTarget",	cbFontTarget.SelectedIndex );
				regSettingKey.SetValue( "ColorSettingTarget",	cbColorTarget.SelectedIndex );
				regSettingKey.SetValue( "ActionSettingTarget",	cbActionTrigger.SelectedIndex );

				if( DialogResult.OK == DialogResult )
				{
					// Stores the ItemData of the selected item, e.g. 12 for a 12-digit figure
					// count, not its index.
					SaveComboBoxSelectionValue( regSettingKey, "PanelFigure",			cbPanelFigure );
					SaveComboBoxSelectionValue( regSettingKey, "Panel3Kamma",			cbPanel3Kamma );
					SaveComboBoxSelectionValue( regSettingKey, "PanelDisplayMode",		cbPanelDisplayMode );
					SaveComboBoxSelectionValue( regSettingKey, "PanelHeightMode",		cbPanelHeight );
					// GetFixedHeight gives -1 when the label text is not an integer, and that -1
					// is what is stored.
					regSettingKey.SetValue( "PanelFixedHeight",		GetFixedHeight() );

					foreach( FontSettingTarget fst in arFontSettingTargets )
					{
						fst.Save( regSettingKey );
					}

					// Colours go out as ARGB ints, the form LoadColorSettings and GetColor read
					// back.
					foreach( ColorSettingTarget cst in arColorSettingTargets )
					{
						regSettingKey.SetValue( cst.EntryName,			cst.Color.ToArgb() );
					}

					regSettingKey.SetValue( "ActionInsertBlankLineInMenu",		ckInsertBlankLineInMenu.Checked ? 1 : 0 );
					regSettingKey.SetValue( "ActionInsertBlankLineInPullDown",	ckInsertBlankLineInPullDown.Checked ? 1 : 0 );
					// Read from the label text that btnPTax_Click sets.
					regSettingKey.SetValue( "ActionSpendingTaxRate",			int.Parse( labActionSpendingTaxRate.Text ) );

					foreach( ActionHandler ah in arActionHandlers )
					{
						regSettingKey.SetValue( ah.EntryName,					ah.Handler );
					}
				}
			} catch( Exception ) { }

			if( regSettingKey != null ) regSettingKey.Close();
		}

		/// <summary>
		/// Needs a selected item: it indexes Items with SelectedIndex, so an empty selection throws
		/// out to the caller's catch.
		/// </summary>
		private void SaveComboBoxSelectionValue( RegistryKey regSettingKey, string RegPaht, System.Windows.Forms.ComboBox cbTrg )
		{
			int					ItemIndex	= cbTrg.SelectedIndex;
			ComboBoxItem		cbItem		= (ComboBoxItem) cbTrg.Items[ ItemIndex ];
			regSettingKey.SetValue( RegPaht,	cbItem.ItemData );
		}

		/// <summary>
		/// Parses the trimmed label text; -1 stands for text that is not an integer.
		/// </summary>
		private int GetFixedHeight()
		{
			int		iRetVal		= -1;
			try
			{
				iRetVal		= int.Parse( labPanelFixedHeightValue.Text.Trim() );
			}catch( Exception ) { }
			return iRetVal;
		}

		/// <summary>
		/// レジストリキー開く
		/// </summary>
		public static RegistryKey GetRegistrySettingKey( bool bCreate )
		{
			RegistryKey		retVal;
			// CreateSubKey opens the key for writing and creates it when missing, while OpenSubKey
			// opens it read-only and returns null when it does not exist. The callers here use it
			// inside try blocks and own the returned key, which they must Close.
			if( bCreate )
			{
				retVal		= Registry.CurrentUser.CreateSubKey( "Software\\FENVOFEN APP\\FullScrCalc\\V1.0\\Settings" );
			}
			else
			{
				retVal		= Registry.CurrentUser.OpenSubKey( "Software\\FENVOFEN APP\\FullScrCalc\\V1.0\\Settings" );
			}
			return retVal;
		}
		/// <summary>
		/// Shows the selected target's loaded colour as the before-sample and its working colour as
		/// the after-sample, then reflects the working colour in the pickers: a matching basic
		/// colour first, then a matching custom slot, and otherwise it pushes the colour into
		/// custom slot 0. The before-sample falls back to the group background when no original has
		/// this id.
		/// </summary>
		private void cbColorTarget_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Color 				colTarget			= Color.Transparent;
			ComboBoxItem		cbItem				= (ComboBoxItem) cbColorTarget.SelectedItem;
			if( cbColorTarget.PreProcessIndexChanged() ) return;

			if( cbItem == null ) return;

			labColorSample_Original.BackColor		= labGroupColorBody.BackColor;
			foreach( ColorSettingTarget cst in arColorSettingOriginals )
			{
				if( cbItem.ItemData == cst.TargetID )
				{
					labColorSample_Original.BackColor		= cst.Color;
					break;
				}
			}

			foreach( ColorSettingTarget cst in arColorSettingTargets )
			{
				if( cbItem.ItemData == cst.TargetID )
				{
					colTarget	= cst.Color;
					break;
				}
			}
			labColorSample_After.BackColor			= colTarget;
			// colTarget stays Transparent when no working colour has the selected id.
			if( Color.Transparent == colTarget ) return;

			// まず基本色からチェック
			if( SelectBasicColor( colTarget ) )
			{
				return;
				// ここで cbColorBasicColor.SelectedItem に 基本色が選択され、rdbtnBasicColor.Checked に true で UpdateColorCtrlStatus 呼び出し
			}

			// 次にカスタムカラーからチェック
			if( SelectCustomColor( colTarget ) )
			{
				return;
				// ここで、Checked プロパティのセットされたラジオボタンの UpdateColorCtrlStatus が既に呼ばれている
			}

			// カスタムカラーにも該当する色がなかったのでカスタムカラーに無理やり追加したうえで選択
			for( int idx = arCustomColors.Count - 1; 0 < idx; idx-- )
			{
				// Shifts every slot one to the right and drops the last: with slots [A, B, C, D]
				// the loop copies C into 3, B into 2 and A into 1, and slot 0 then gets the new
				// colour, giving [new, A, B, C].
				CustomColor		cst1		= (CustomColor) arCustomColors[ idx ];
				CustomColor		cst2		= (CustomColor) arCustomColors[ idx - 1 ];
				cst1.Color					= cst2.Color;
			}

			// Guards an empty slot list, for which the loop above does nothing.
			if( 0 < arCustomColors.Count )
			{
				CustomColor		cst1		= (CustomColor) arCustomColors[ 0 ];
				cst1.Color					= colTarget;
			}

			// カスタムカラーの一番左を選択
			rdbtnBasicColor.Checked				= false;
			rdbtnCustomColor.Checked			= true; // ここで、Checked プロパティのセットされたラジオボタンの UpdateColorCtrlStatus が呼ばれる
			// Repaints the buttons with the shifted colours and re-applies the radio state;
			// btnCustomColor1 is focused because it now holds the target's colour.
			UpdateCustomColor();
			UpdateColorCtrlStatus();
			btnCustomColor1.Focus();
		}

		/// <summary>
		/// Returns true after selecting the first basic item whose ARGB equals the colour. Setting
		/// SelectedItem can raise cbColorBasicColor_SelectedIndexChanged, which writes that same
		/// colour back to the current target and marks colours modified.
		/// </summary>
		private bool SelectBasicColor( Color colSelect )
		{
			bool		retVal		= false;
			foreach( ComboBoxItem cbItem in cbColorBasicColor.Items )
			{
				// Matching is done by ARGB value, so a colour equal in value to a named entry
				// selects that entry. A blank line (-1, as White is) is passed over.
				if( colSelect.ToArgb() == cbItem.ItemData && !cbItem.IsBlank() )
				{
					cbColorBasicColor.SelectedItem				= cbItem;
					rdbtnBasicColor.Checked						= true;
					rdbtnCustomColor.Checked					= false; // ここで、Checked プロパティのセットされたラジオボタンの UpdateColorCtrlStatus が呼ばれる
					labColorSample_After.BackColor				= colSelect;
					retVal										= true;
					break;
				}
			}
			return retVal;
		}
		/// <summary>
		/// Finds the first custom slot equal to the colour and focuses its button; Color == also
		/// compares named-colour identity, unlike the ARGB match in SelectBasicColor.
		/// </summary>
		private bool SelectCustomColor( Color colSelect )
		{
			bool		retVal		= false;
			for( int idx = 0; idx < arCustomColors.Count ; idx++ )
			{
				CustomColor		cst		= (CustomColor) arCustomColors[ idx ];
				if( colSelect == cst.Color )
				{
					Button			btn		= cst.Button;
					btn.Focus();
					rdbtnBasicColor.Checked		= false;
					rdbtnCustomColor.Checked	= true; // ここで、Checked プロパティのセットされたラジオボタンの UpdateColorCtrlStatus が呼ばれる
					retVal						= true;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Paints each slot's button with its colour and enables it, or paints an empty slot with
		/// the group background and disables it so it cannot be picked.
		/// </summary>
		private void UpdateCustomColor()
		{
			foreach( CustomColor cst in arCustomColors )
			{
				if( Color.Transparent != cst.Color )
				{
					cst.Button.BackColor	= cst.Color;
					cst.Button.Enabled		= true;
				}
				else
				{
					cst.Button.BackColor	= labGroupColorBody.BackColor;
					cst.Button.Enabled		= false;
				}
			}
		}

		/// <summary>
		/// The basic list is usable only in basic mode and the add button only in custom mode; the
		/// custom buttons are refreshed on entering custom mode.
		/// </summary>
		private void UpdateColorCtrlStatus()
		{
			// どっちのカスタムラジオボタンが選択されているかにより切り換える
			cbColorBasicColor.Enabled	= rdbtnBasicColor.Checked;
			btnCustomColorAdd.Enabled	= rdbtnCustomColor.Checked;
			if( btnCustomColorAdd.Enabled ) UpdateCustomColor();

		}

		/// <summary>
		/// Acts only on the button becoming checked, as CheckedChanged also fires for the one
		/// becoming unchecked.
		/// </summary>
		private void rdbtnBasicColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rdbtnBasicColor.Checked ) 
			{
				UpdateColorCtrlStatus();
				bColorSettingsModified	= true;
			}
		}

		private void rdbtnCustomColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rdbtnCustomColor.Checked ) 
			{
				bColorSettingsModified	= true;
				UpdateColorCtrlStatus();
			}
		}

		/// <summary>
		/// Makes the chosen basic colour the working colour of the selected target and shows it as
		/// the after-sample. With no target selected, the lookup throws and the catch resets the
		/// sample to the group background, leaving every working colour unchanged.
		/// </summary>
		private void cbColorBasicColor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBoxItem		cbItem		= (ComboBoxItem) cbColorBasicColor.SelectedItem;
			if( cbColorBasicColor.PreProcessIndexChanged() ) return;

			if( cbItem == null )								return;
			try
			{
				bColorSettingsModified				= true;
				// The item's ItemData is an ARGB int, so FromArgb rebuilds the colour.
				labColorSample_After.BackColor		= Color.FromArgb( cbItem.ItemData );
				ComboBoxItem	cbItemTgt		= (ComboBoxItem) cbColorTarget.SelectedItem;
				foreach( ColorSettingTarget cst in arColorSettingTargets )
				{
					if( cbItemTgt.ItemData == cst.TargetID )
					{
						cst.Color		= labColorSample_After.BackColor;
						break;
					}
				}
			} catch( Exception )
			{
				labColorSample_After.BackColor		= labGroupColorBody.BackColor;
			}
		}

		private void menuPanel_Click(object sender, System.EventArgs e)
		{
			// Indices 0 to 3 follow the order in which InitializeComponent adds the pages: panel,
			// font, colour, action.
			tabSettings.SelectedIndex	= 0;
			SetMenuCheck( tabPanel ); 
		}

		private void menuFont_Click(object sender, System.EventArgs e)
		{
			tabSettings.SelectedIndex	= 1;
			SetMenuCheck( tabFont ); 
		}

		private void menuColor_Click(object sender, System.EventArgs e)
		{
			tabSettings.SelectedIndex	= 2;
			SetMenuCheck( tabColor ); 
		}

		private void menuAction_Click(object sender, System.EventArgs e)
		{
			tabSettings.SelectedIndex	= 3;
			SetMenuCheck( tabAction ); 
		}

		/// <summary>
		/// Checks the same page item in both main menus, so swapping Menu shows the right mark.
		/// </summary>
		private void SetMenuCheck( TabPage tabPage )
		{
			menuPanel.Checked		= ( tabPage == tabPanel );
			menuFont.Checked		= ( tabPage == tabFont );
			menuColor.Checked		= ( tabPage == tabColor );
			menuAction.Checked		= ( tabPage == tabAction );
			menuPanelWB.Checked		= ( tabPage == tabPanel );
			menuFontWB.Checked		= ( tabPage == tabFont );
			menuColorWB.Checked		= ( tabPage == tabColor );
			menuActionWB.Checked	= ( tabPage == tabAction );
		}
		/// <summary>
		/// Index form, used when the tab is restored from the registry; an index outside 0 to 3
		/// leaves every item unchecked.
		/// </summary>
		private void SetMenuCheck( int iIndex )
		{
			menuPanel.Checked		= ( 0 == iIndex );
			menuFont.Checked		= ( 1 == iIndex );
			menuColor.Checked		= ( 2 == iIndex );
			menuAction.Checked		= ( 3 == iIndex );
			menuPanelWB.Checked		= ( 0 == iIndex );
			menuFontWB.Checked		= ( 1 == iIndex );
			menuColorWB.Checked		= ( 2 == iIndex );
			menuActionWB.Checked	= ( 3 == iIndex );
		}
		/// <summary>
		/// Shows the chosen target's font in the name, size and style lists, or the Consts default
		/// when the target has no font or no target has this id. Each selection can raise that
		/// list's handler, which rebuilds the font for the newly selected target from what is
		/// shown.
		/// </summary>
		private void cbFontTarget_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbFontTarget.PreProcessIndexChanged() ) return;
			ComboBoxItem	cbItem		= (ComboBoxItem) cbFontTarget.SelectedItem;
			foreach( FontSettingTarget fst in arFontSettingTargets  )
			{
				if( cbItem.ItemData == fst.TaragetID )
				{
					if( fst.Font == null ) break;
					SelectFontName( fst.Font.Name );
					// Size is cast to int for the lookup, so a 12-point font matches the 12 item.
					SelectFontSize( (int) fst.Font.Size );
					SelectFontStyle( (int) fst.Font.Style );
					return;
				}
			}
			SelectFontName( Consts.Default.FontName_Default );
			SelectFontSize( Consts.Default.FontSize_Default );
			SelectFontStyle( Consts.Default.FontStyle_Default );
		}
		/// <summary>
		/// Case-sensitive match on the family name; a font that is not installed leaves the current
		/// selection.
		/// </summary>
		private void SelectFontName( string FontName )
		{
			foreach( ComboBoxItem cbItem in cbFontName.Items )
			{
				if( string.Compare( cbItem.Text, FontName ) == 0 )
				{
					cbFontName.SelectedItem			= cbItem;
					break;
				}
			}
		}
		private void SelectFontSize( int FontSize )
		{
			foreach( ComboBoxItem cbItem in cbFontSize.Items )
			{
				if( cbItem.ItemData == FontSize )
				{
					cbFontSize.SelectedItem			= cbItem;
					break;
				}
			}
		}
		private void SelectFontStyle( int FontStyle )
		{
			foreach( ComboBoxItem cbItem in cbFontStyle.Items )
			{
				if( cbItem.ItemData == FontStyle )
				{
					cbFontStyle.SelectedItem			= cbItem;
					break;
				}
			}
		}

		/// <summary>
		/// Uses Text rather than ItemData, since font name items carry -1 there; size and style
		/// come from the target's existing font.
		/// </summary>
		private void cbFontName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbFontName.PreProcessIndexChanged() ) return;
			FontSettingTarget	fd		= GetCurTargetFont();
			if( fd != null )
			{
				fd.Font						= new Font( cbFontName.Text, fd.Font.Size, fd.Font.Style );
				bFontSettingsModified		= true;
			}
		}

		private void cbFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbFontSize.PreProcessIndexChanged() ) return;
			FontSettingTarget	fd		= GetCurTargetFont();
			if( fd != null )
			{
				ComboBoxItem		cbItem		= (ComboBoxItem) cbFontSize.SelectedItem;
				fd.Font						= new Font( fd.Font.Name, cbItem.ItemData, fd.Font.Style );
				bFontSettingsModified		= true;
			}
		}

		private void cbFontStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbFontStyle.PreProcessIndexChanged() ) return;
			FontSettingTarget	fd		= GetCurTargetFont();
			if( fd != null )
			{
				ComboBoxItem		cbItem		= (ComboBoxItem) cbFontStyle.SelectedItem;
				fd.Font						= new Font( fd.Font.Name, fd.Font.Size, (FontStyle) cbItem.ItemData );
				bFontSettingsModified		= true;
			}
		}

		/// <summary>
		/// Maps the selected font target item to its FontSettingTarget by id; an id with no target
		/// gives null, which the three edit handlers treat as nothing to change.
		/// </summary>
		private FontSettingTarget GetCurTargetFont()
		{
			ComboBoxItem	cbItem		= (ComboBoxItem) cbFontTarget.SelectedItem;
			foreach( FontSettingTarget fst in arFontSettingTargets  )
			{
				if( cbItem.ItemData == fst.TaragetID )
				{
					return fst;
				}
			}
			return null;
		}

		/// <summary>
		/// Fixed mode enables the height label and its change button; no selection or any other
		/// mode disables them.
		/// </summary>
		private void cbPanelHeight_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbPanelHeight.PreProcessIndexChanged() ) return;

			ComboBoxItem	cbItem		= (ComboBoxItem) cbPanelHeight.SelectedItem;
			if( cbItem == null )
			{
				labPanelFixedHeight.Enabled				= false;
				labPanelFixedHeightValue.Enabled		= false;
				btnHeight.Enabled						= false;
			}
			else if( Consts.SettingMode.PanelHeightMode_Fixed == cbItem.ItemData )
			{
				labPanelFixedHeight.Enabled				= true;
				labPanelFixedHeightValue.Enabled		= true;
				btnHeight.Enabled						= true;
			}
			else
			{
				labPanelFixedHeight.Enabled				= false;
				labPanelFixedHeightValue.Enabled		= false;
				btnHeight.Enabled						= false;
			}
			bPanelSettingsModified	= true;
		}

		/// <summary>
		/// Starts the dialog at the label's value, or the Consts default when the label does not
		/// parse, and passes 0 and a quarter of the form's height, e.g. 80 for a form 320 pixels
		/// high, as its other two arguments. Only OK updates the label and the flag;
		/// OptionWnd_Closing later parses that label.
		/// </summary>
		private void btnHeight_Click(object sender, System.EventArgs e)
		{
			int					iSize;
			string				strSize;
			try
			{
				strSize			= labPanelFixedHeightValue.Text;
				strSize.Trim();
				iSize			= int.Parse( strSize );
			}
			catch( Exception )
			{
				iSize			= Consts.Default.PanelFixedHeight;
			}
			InputIntegerDlg		inputIntegerDlg		= new InputIntegerDlg( iSize, 0, Height / 4 );
			if( DialogResult.OK == inputIntegerDlg.ShowDialog() )
			{
				labPanelFixedHeightValue.Text	= inputIntegerDlg.Value.ToString();
				bPanelSettingsModified				= true;
			}
			inputIntegerDlg.Dispose();
		}

		/// <summary>
		/// Shows the stored action for the chosen trigger in cbActionHandler. The flag around the
		/// SelectedItem set stops cbActionFunction_SelectedIndexChanged from writing the value
		/// straight back and marking actions modified just from browsing triggers.
		/// </summary>
		private void cbActionTrigger_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbActionTrigger.PreProcessIndexChanged() ) return;
			ComboBoxItem	cbItem		= (ComboBoxItem) cbActionTrigger.SelectedItem;
			if( cbItem == null ) return;
			foreach( ActionHandler ah in arActionHandlers )
			{
				if( ah.Trigger == cbItem.ItemData )
				{
					foreach( ComboBoxItem cbItemHandler in cbActionHandler.Items )
					{
						// A stored handler with no matching item leaves the previous handler
						// selection on screen unchanged. A blank line (-1, as "none" is) is passed over.
						if( cbItemHandler.ItemData == ah.Handler && !cbItemHandler.IsBlank() )
						{
							bVoidActionInexChange	= true;
							cbActionHandler.SelectedItem	= cbItemHandler;
							bVoidActionInexChange	= false;
							break;
						}
					}
				}
			}
		}

		private void cbPanelFigure_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbPanelFigure.PreProcessIndexChanged() )	return;
			bPanelSettingsModified	= true;
		}

		private void cbPanel3Kamma_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbPanel3Kamma.PreProcessIndexChanged() )	return;
			bPanelSettingsModified	= true;
		}

		private void cbPanelDisplayMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbPanelDisplayMode.PreProcessIndexChanged() ) return;
			bPanelSettingsModified	= true;
		}

		private void btnCustomColorAdd_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Shared by the four custom buttons: the sender's background becomes the selected target's
		/// working colour. Colours are marked modified before the try, so even a failed lookup
		/// counts as a change.
		/// </summary>
		private void btnCustomColor_Click(object sender, System.EventArgs e)
		{
			Button		btn					= (Button) sender;
			bColorSettingsModified			= true;
			try
			{
				labColorSample_After.BackColor					= btn.BackColor;
				ComboBoxItem	cbItemTgt		= (ComboBoxItem) cbColorTarget.SelectedItem;
				foreach( ColorSettingTarget cst in arColorSettingTargets )
				{
					if( cbItemTgt.ItemData == cst.TargetID )
					{
						cst.Color		= labColorSample_After.BackColor;
						break;
					}
				}


			} catch( Exception )
			{
				labColorSample_After.BackColor		= labGroupColorBody.BackColor;
			}
		}

		/// <summary>
		/// Stores the chosen action for the trigger currently shown; it is ignored while
		/// cbActionTrigger_SelectedIndexChanged is setting the list itself.
		/// </summary>
		private void cbActionFunction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( cbActionHandler.PreProcessIndexChanged() ) return;
			if( bVoidActionInexChange ) return;
			ComboBoxItem	cbItemTrigger		= (ComboBoxItem) cbActionTrigger.SelectedItem;
			ComboBoxItem	cbItemHandler		= (ComboBoxItem) cbActionHandler.SelectedItem;
			if( cbItemTrigger == null || cbItemHandler == null ) return;
			foreach( ActionHandler ah in arActionHandlers )
			{
				if( ah.Trigger == cbItemTrigger.ItemData )
				{
					bActionSettingsModified				= true;
					ah.Handler							= cbItemHandler.ItemData;
					break;
				}
			}
		}

		/// <summary>
		/// The menu swap takes effect at once, while the checkbox value reaches the registry only
		/// on OK.
		/// </summary>
		private void ckInsertBlankLineInMenu_CheckStateChanged(object sender, System.EventArgs e)
		{
			bActionSettingsModified						= true;
			if( ckInsertBlankLineInMenu.Checked )
			{
				Menu									= mainMenuOptionWithBlank;
			}
			else
			{
				Menu									= mainMenuOption;
			}
		}

		/// <summary>
		/// Pads or unpads every combo box at once, keeping each current selection.
		/// </summary>
		private void ckInsertBlankLineInPullDown_CheckStateChanged(object sender, System.EventArgs e)
		{
			bActionSettingsModified						= true;
			InsertBlankLine2ComboBox( ckInsertBlankLineInPullDown.Checked );
		}

		/// <summary>
		/// Public accessors for the modified flags; the flags record edits made in the dialog and
		/// nothing clears them on Cancel.
		/// </summary>
		public	bool		IsPanelSettingsModified()			{ return bPanelSettingsModified; }
		public	bool		IsFontSettingsModified()			{ return bFontSettingsModified; }
		public	bool		IsColorSettingsModified()			{ return bColorSettingsModified; }
		public	bool		IsActionSettingsModified()			{ return bActionSettingsModified; }
		/// <summary>
		/// Puts a blank ComboBoxItem before, between and after the items, or removes every blank.
		/// Whether a list is padded is judged from its first item's text, so a repeated call with
		/// the same value changes nothing. Inserting walks from Count down to 0: [A, B] becomes [A,
		/// B, _], then [A, _, B, _], then [_, A, _, B, _], so n items give 2n+1. Removing walks
		/// backwards so RemoveAt does not shift items not yet checked.
		/// </summary>
		public static void InsertBlankLineBetweenItems( ComboBox cbTarget, bool bInsert )
		{
			bool	bModified;
			// An empty list counts as unpadded, so inserting into it adds a single blank.
			if( 0 >= cbTarget.Items.Count )
			{
				bModified	= false;
			}
			else
			{
				bModified	= string.IsNullOrEmpty( cbTarget.Items[ 0 ].ToString() );
			}

			if( bModified == bInsert ) return;

			// The selected item is selected again afterwards; Mono keeps the index, not the item,
			// so the selection is dropped first and no blank is handed to the list's handler.
			object	objSelected	= cbTarget.SelectedItem;
			cbTarget.SelectedIndex	= -1;
			if( bInsert )
			{
				for( int idx = cbTarget.Items.Count; 0 <= idx; idx-- )
				{
					cbTarget.Items.Insert( idx, new ComboBoxItem( "", -1 ) );
				}
			}
			else
			{
				for( int idx = cbTarget.Items.Count - 1; 0 <= idx; idx-- )
				{
					ComboBoxItem	item1	=(ComboBoxItem) cbTarget.Items[ idx ];
					if( item1.IsBlank() )
					{
						cbTarget.Items.RemoveAt( idx );
					}
				}
			}
			// IndexOf finds the same item object after the shift, e.g. B moves from index 1 to 3
			// when [A, B] is padded.
			if( objSelected != null ) cbTarget.SelectedIndex = cbTarget.Items.IndexOf( objSelected );
		}

		/// <summary>
		/// Applies an index only when it lies inside the list; -1 or an index past the end keeps
		/// the current selection.
		/// </summary>
		private static void SetComboBoxIndex( ComboBox cbTarget, int iIndex )
		{
			if( 0 > iIndex || cbTarget.Items.Count <= iIndex ) return;
			cbTarget.SelectedIndex			= iIndex;
		}

		/// <summary>
		/// Selects the first item whose ItemData equals the value; with bNeedSelect a value
		/// matching nothing selects index 0 instead. False comes back for an empty list, or when
		/// nothing matched and bNeedSelect is false.
		/// </summary>
		private static bool SelectComboBoxItemByValue( ComboBox cbTarget, int iValue, bool bNeedSelect )
		{
			bool	bSelected		= false;
			foreach( ComboBoxItem cbItem in cbTarget.Items )
			{
				if( iValue == cbItem.ItemData )
				{
					cbTarget.SelectedItem		= cbItem;
					bSelected					= true;
					break;
				}
			}

			if( bNeedSelect && !bSelected )
			{
				if( 0 != cbTarget.Items.Count )
				{
					cbTarget.SelectedIndex		= 0;
					bSelected					= true;
				}
			}
			return bSelected;
		}

		/// <summary>
		/// Covers all twelve combo boxes of the dialog so padding is the same throughout.
		/// </summary>
		private void InsertBlankLine2ComboBox( bool bInsert )
		{
			InsertBlankLineBetweenItems( cbPanelFigure, bInsert );
			InsertBlankLineBetweenItems( cbPanel3Kamma, bInsert );
			InsertBlankLineBetweenItems( cbPanelDisplayMode, bInsert );
			InsertBlankLineBetweenItems( cbPanelHeight, bInsert );
			InsertBlankLineBetweenItems( cbFontTarget, bInsert );
			InsertBlankLineBetweenItems( cbFontName, bInsert );
			InsertBlankLineBetweenItems( cbFontSize, bInsert );
			InsertBlankLineBetweenItems( cbFontStyle, bInsert );
			InsertBlankLineBetweenItems( cbColorTarget, bInsert );
			InsertBlankLineBetweenItems( cbColorBasicColor, bInsert );
			InsertBlankLineBetweenItems( cbActionTrigger, bInsert );
			InsertBlankLineBetweenItems( cbActionHandler, bInsert );
		}

		/// <summary>
		/// Chooses between two Consts defaults by the result of Consts.IsOSVerOver65; it is the
		/// fallback when no value is stored.
		/// </summary>
		public static int GetDefaultInsertBlankLineInMenuSetting()
		{
			if( Consts.IsOSVerOver65() )
			{
				return Consts.Default.ActionInsertBlankLineInMenu65;
			}
			else
			{
				return Consts.Default.ActionInsertBlankLineInMenu;
			}
		}

		/// <summary>
		/// Returns the stored flag as a bool, any nonzero int meaning true. If the key is missing
		/// or the value cannot be read as an int, the catch leaves the default from
		/// GetDefaultInsertBlankLineInMenuSetting.
		/// </summary>
		public static bool GetInsertBlankLineInMenuSetting()
		{
			bool		retVal		= ( 0 == GetDefaultInsertBlankLineInMenuSetting() ) ? false : true;
			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				int		intResult		= (int) oldKey.GetValue( "ActionInsertBlankLineInMenu", retVal );
				retVal					= ( 0 == intResult ) ? false : true;
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}

		public static int GetDefaultInsertBlankLineInPullDownSetting()
		{
			if( Consts.IsOSVerOver65() )
			{
				return Consts.Default.ActionInsertBlankLineInPullDown65;
			}
			else
			{
				return Consts.Default.ActionInsertBlankLineInPullDown;
			}
		}
		/// <summary>
		/// Same as GetInsertBlankLineInMenuSetting, for the pull-down lists' value.
		/// </summary>
		public static bool GetInsertBlankLineInPullDownSetting()
		{
			bool		retVal		= ( 0 == GetDefaultInsertBlankLineInPullDownSetting() ) ? false : true;
			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				int		intResult		= (int) oldKey.GetValue( "ActionInsertBlankLineInPullDown", retVal );
				retVal					= ( 0 == intResult ) ? false : true;
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}
		/// <summary>
		/// Starts at true and keeps it when the key cannot be opened; otherwise a missing value
		/// falls back to Consts.Default.FullScreen, and any nonzero int means true.
		/// </summary>
		public static bool		GetFullScreenModeSetting()
		{
			bool		retVal		= true;
			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				int		intResult		= (int) oldKey.GetValue( "FullScreen", Consts.Default.FullScreen );
				retVal					= ( 0 == intResult ) ? false : true;
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}

		/// <summary>
		/// Each static reader opens its own read-only key, closes it in finally and returns the
		/// Consts default on any failure; values come back as stored, without range checks.
		/// </summary>
		public static int		GetPanelFigure()
		{
			int			retVal		= Consts.Default.Figure;
			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				retVal					= (int) oldKey.GetValue( "PanelFigure",				Consts.Default.Figure );
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}
		public static int		GetPanel3Kamma()
		{
			int			retVal		= Consts.Default.KammaEvery3F;
			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				retVal					= (int) oldKey.GetValue( "Panel3Kamma",				Consts.Default.KammaEvery3F );
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}
		public static int		GetDisplayMode()
		{
			int			retVal		= Consts.Default.PanelDisplayMode;
			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				retVal					= (int) oldKey.GetValue( "PanelDisplayMode",		Consts.Default.PanelDisplayMode );
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}
		/// <summary>
		/// Returns the stored rate; btnPTax_Click limits edits to 0 to 100, but this value is not
		/// checked again here.
		/// </summary>
		public static int		GetSpendingTaxRate()
		{
			int			retVal		= Consts.Default.ActionSpendingTaxRate;
			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				retVal					= (int) oldKey.GetValue( "ActionSpendingTaxRate", Consts.Default.ActionSpendingTaxRate );
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}
		/// <summary>
		/// The outs are set to defaults before the try because they must be assigned on every path;
		/// a missing key returns false with those defaults.
		/// </summary>
		public static bool LoadPanelSettings( out int PanelHeightMode, out int PanelFixedHeight )
		{
			bool		retVal		= false;
			RegistryKey	regSettingKey	= null;

			PanelHeightMode			= Consts.Default.PanelHeightMode;
			PanelFixedHeight		= Consts.Default.PanelFixedHeight;

			try
			{
				regSettingKey					= OptionWnd.GetRegistrySettingKey( false );
				PanelHeightMode					= (int) regSettingKey.GetValue( "PanelHeightMode",				PanelHeightMode );
				PanelFixedHeight				= (int) regSettingKey.GetValue( "PanelFixedHeight",				PanelFixedHeight );
				retVal							= true;
			}
			catch( Exception ) { }

			if( regSettingKey != null ) regSettingKey.Close();
			return	retVal;
		}

		/// <summary>
		/// Maps a colour id to the registry name and default that the constructor's list uses, then
		/// reads the stored ARGB. An unknown id returns Transparent without touching the registry,
		/// and a missing key returns the default through the catch.
		/// </summary>
		public static Color GetColor( int ColorID )
		{
			Color		retVal;

			Color		targetColor;
			string		strEntryName;
			switch( ColorID )
			{
				case Consts.SettingMode.ColorSettingTarget_ButtonFont :
					strEntryName	= "Color_ButtonFont";
					targetColor		= Consts.Default.Color_ButtonFont;
					break;

				case Consts.SettingMode.ColorSettingTarget_ButtonBackGround :
					strEntryName	= "Color_ButtonBackGround";
					targetColor		= Consts.Default.Color_ButtonBackGround;
					break;

				case Consts.SettingMode.ColorSettingTarget_ButtonShadow :
					strEntryName	= "Color_ButtonShadow";
					targetColor		= Consts.Default.Color_ButtonShadow;
					break;

				case Consts.SettingMode.ColorSettingTarget_PanelFont_Normal :
					strEntryName	= "Color_PanelFont_Normal";
					targetColor		= Consts.Default.Color_PanelFont_Normal;
					break;

				case Consts.SettingMode.ColorSettingTarget_PanelFont_Over :
					strEntryName	= "Color_PanelFont_Over";
					targetColor		= Consts.Default.Color_PanelFont_Over;
					break;

				case Consts.SettingMode.ColorSettingTarget_PanelBackGround_Normal :
					strEntryName	= "Color_PanelBackGround_Normal";
					targetColor		= Consts.Default.Color_PanelBackGround_Normal;
					break;

				case Consts.SettingMode.ColorSettingTarget_PanelBackGround_Over :
					strEntryName	= "Color_PanelBackGround_Over";
					targetColor		= Consts.Default.Color_PanelBackGround_Over;
					break;

				case Consts.SettingMode.ColorSettingTarget_WindowBackGround :
					strEntryName	= "Color_WindowBackGround";
					targetColor		= Consts.Default.Color_WindowBackGround;
					break;
				default:
					return Color.Transparent;
			}

			RegistryKey	oldKey		= null;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				// A missing entry yields the default colour. Any stored ARGB value, White (-1)
				// included, is used as it is.
				int		intResult		= (int) oldKey.GetValue( strEntryName,	targetColor.ToArgb() );
				retVal					= Color.FromArgb( intResult );
			} catch ( Exception )
			{
				retVal				= targetColor;
			}
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}
		/// <summary>
		/// Builds a fresh FontSettingTarget for the id and reads its stored font. Unlike
		/// LoadFontSettings it substitutes no default: an unknown id or no stored font gives null.
		/// </summary>
		public static Font GetFont( int iTarget )
		{
			Font			retVal		= null;
			RegistryKey	oldKey		= null;
			try
			{
				FontSettingTarget	fst;

				switch( iTarget )
				{
					case Consts.SettingMode.FontSettingTarget_Panel :
						fst			= new FontSettingTarget( iTarget, "FontSetting_Panel" );
						break;

					case Consts.SettingMode.FontSettingTarget_Button :
						fst			= new FontSettingTarget( iTarget, "FontSetting_Button" );
						break;

					default:
						throw new System.Exception();
				}
				oldKey								= OptionWnd.GetRegistrySettingKey( false );
				// A false result is turned into an exception so the catch leaves null as the
				// return value.
				if( !( fst.Create( oldKey ) ) ) throw new System.Exception();

				retVal								= fst.Font;
			} catch( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
			return retVal;
		}
		/// <summary>
		/// Each out starts at its default so a missing key still yields defaults. Action_DoubleTap
		/// has no entry in arActionHandlers, so this dialog neither shows nor writes it, and its
		/// stored or default value is returned as is.
		/// </summary>
		public static void	GetActionHandlerSettings( out int iAction_Left2Right, out int iAction_Right2Left, out int iAction_TapLeft, out int iAction_TapCenter, out int iAction_TapRight, out int iAction_DoubleTap )
		{
			RegistryKey	oldKey		= null;

			iAction_Left2Right		=	Consts.Default.Action_Left2Right;
			iAction_Right2Left		=	Consts.Default.Action_Right2Left;
			iAction_TapLeft			=	Consts.Default.Action_TapLeft;
			iAction_TapCenter		=	Consts.Default.Action_TapCenter;
			iAction_TapRight		=	Consts.Default.Action_TapRight;
			iAction_DoubleTap		=	Consts.Default.Action_DoubleTap;
			try
			{
				oldKey					= OptionWnd.GetRegistrySettingKey( false );
				iAction_Left2Right		= (int) oldKey.GetValue( "Action_Left2Right",	Consts.Default.Action_Left2Right );
				iAction_Right2Left		= (int) oldKey.GetValue( "Action_Right2Left",	Consts.Default.Action_Right2Left );
				iAction_TapLeft			= (int) oldKey.GetValue( "Action_TapLeft",		Consts.Default.Action_TapLeft );
				iAction_TapCenter		= (int) oldKey.GetValue( "Action_TapCenter",	Consts.Default.Action_TapCenter );
				iAction_TapRight		= (int) oldKey.GetValue( "Action_TapRight",		Consts.Default.Action_TapRight );
				iAction_DoubleTap		= (int) oldKey.GetValue( "Action_DoubleTap",	Consts.Default.Action_DoubleTap );
			} catch ( Exception ) { }
			finally
			{
				if( oldKey != null ) oldKey.Close();
			}
		}
		/// <summary>
		/// Same pattern as btnHeight_Click with 0 and 100 passed to the dialog; the new rate lives
		/// only in the label until OptionWnd_Closing writes it on OK.
		/// </summary>
		private void btnPTax_Click(object sender, System.EventArgs e)
		{
			int					iSize;
			string				strSize;
			try
			{
				strSize			= labActionSpendingTaxRate.Text;
				strSize.Trim();
				iSize			= int.Parse( strSize );
			}
			catch( Exception )
			{
				iSize			= Consts.Default.ActionSpendingTaxRate;
			}
			InputIntegerDlg		inputIntegerDlg		= new InputIntegerDlg( iSize, 0, 100 );
			if( DialogResult.OK == inputIntegerDlg.ShowDialog() )
			{
				labActionSpendingTaxRate.Text	=inputIntegerDlg.Value.ToString();
				bActionSettingsModified				= true;
			}
			inputIntegerDlg.Dispose();
		}

		/// <summary>
		/// Toggling CheckState raises the checkbox's CheckStateChanged, so menu and checkbox share
		/// one code path; this handler serves the item in both main menus.
		/// </summary>
		private void menuBlankLineInMenu_Click(object sender, System.EventArgs e)
		{
			ckInsertBlankLineInMenu.CheckState	= ckInsertBlankLineInMenu.Checked ? CheckState.Unchecked : CheckState.Checked;
		}

		private void menuBlankLineInPullDown_Click(object sender, System.EventArgs e)
		{
			ckInsertBlankLineInPullDown.CheckState	= ckInsertBlankLineInPullDown.Checked ? CheckState.Unchecked : CheckState.Checked;
		}

		/// <summary>
		/// Check marks are copied from the checkboxes each time the submenu opens, so nothing else
		/// has to update them.
		/// </summary>
		private void menuBlankLine_WB_Popup(object sender, System.EventArgs e)
		{
			menuBlankLineInMenu_WB.Checked		= ckInsertBlankLineInMenu.Checked;
			menuBlankLineInPullDown_WB.Checked	= ckInsertBlankLineInPullDown.Checked;
		}

		private void menuBlankLine_Popup(object sender, System.EventArgs e)
		{
			menuBlankLineInMenu.Checked			= ckInsertBlankLineInMenu.Checked;
			menuBlankLineInPullDown.Checked		= ckInsertBlankLineInPullDown.Checked;
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// Builds the help page path from the directory of the executing assembly's first module
		/// and opens it with the shell's Open verb. If it cannot be started, the Win32Exception is
		/// caught and a message box reports the failure.
		/// </summary>
		private void ShowHelp()
		{
			string			strExePath	= System.IO.Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName );
			strExePath					+= "\\";
			strExePath					+= "Help\\UsageHelp.htm";

			System.Diagnostics.Process		p = new System.Diagnostics.Process();

			try
			{
				p.StartInfo.FileName	= strExePath;
				p.StartInfo.Verb		= "Open";
				p.Start();
			}
			catch( System.ComponentModel.Win32Exception )
			{
				MessageBox.Show( "ヘルプファイルのオープンに失敗しました。" );
				return;
			}
		}

		/// <summary>
		/// Shows the local product page in a TrialMessage window through a file URL when the file
		/// exists; otherwise a message box is shown instead.
		/// </summary>
		private void menuProductInfo_Click(object sender, System.EventArgs e)
		{
			TrialMessage tm				= new TrialMessage();
			string			strHelpPath	= System.IO.Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName );
			strHelpPath					+= "\\Help\\ProductInfo.htm";

			if( System.IO.File.Exists( strHelpPath ) )
			{
				strHelpPath					= "file://" + strHelpPath;
				tm.SetURL( strHelpPath );
				tm.SetTitle( "有料版のお知らせ" );
				tm.ShowDialog();
			}
			else
			{
				MessageBox.Show( "Vector(http://www.vector.co.jp) にて有償版をご購入いただけます。\n\n是非、作者への支援をお願いいたします。",
								"〇号全画面電卓",
								MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk,
								MessageBoxDefaultButton.Button1
							);
			}
		}

		private void menuVersionInfo_Click(object sender, System.EventArgs e)
		{
			VersionInfo		vi		= new VersionInfo();
			vi.ShowDialog();
		}

// Windows フォーム デザイナで生成されたコード 
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, not from the finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// 
		/// デザイナ サポートに必要なメソッドです。 
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenuOption = new System.Windows.Forms.MainMenu();
			this.menuOK = new System.Windows.Forms.MenuItem();
			this.menuRight = new System.Windows.Forms.MenuItem();
			this.menuPanel = new System.Windows.Forms.MenuItem();
			this.menuFont = new System.Windows.Forms.MenuItem();
			this.menuColor = new System.Windows.Forms.MenuItem();
			this.menuAction = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuBlankLine = new System.Windows.Forms.MenuItem();
			this.menuBlankLineInMenu = new System.Windows.Forms.MenuItem();
			this.menuBlankLineInPullDown = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuProductInfo = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuVersionInfo = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuCancel = new System.Windows.Forms.MenuItem();
			this.tabSettings = new System.Windows.Forms.TabControl();
			this.tabPanel = new System.Windows.Forms.TabPage();
			this.cbPanelDisplayMode = new ComboBoxEx();
			this.btnHeight = new System.Windows.Forms.Button();
			this.labPanelFixedHeightValue = new System.Windows.Forms.Label();
			this.cbPanel3Kamma = new ComboBoxEx();
			this.cbPanelFigure = new ComboBoxEx();
			this.cbPanelHeight = new ComboBoxEx();
			this.labDisplayMode = new System.Windows.Forms.Label();
			this.lab3Figure = new System.Windows.Forms.Label();
			this.labPanelFixedHeight = new System.Windows.Forms.Label();
			this.labPanelHeight = new System.Windows.Forms.Label();
			this.labFigure = new System.Windows.Forms.Label();
			this.labGroupFigure = new System.Windows.Forms.Label();
			this.labGroupPanelHeight = new System.Windows.Forms.Label();
			this.labGroupDisplayMode = new System.Windows.Forms.Label();
			this.tabFont = new System.Windows.Forms.TabPage();
			this.cbFontTarget = new ComboBoxEx();
			this.cbFontStyle = new ComboBoxEx();
			this.cbFontSize = new ComboBoxEx();
			this.cbFontName = new ComboBoxEx();
			this.labFontStyle = new System.Windows.Forms.Label();
			this.labFontSize = new System.Windows.Forms.Label();
			this.labFontName = new System.Windows.Forms.Label();
			this.labTargetFont = new System.Windows.Forms.Label();
			this.labGroupFontBody = new System.Windows.Forms.Label();
			this.labGroupFontTitle = new System.Windows.Forms.Label();
			this.tabColor = new System.Windows.Forms.TabPage();
			this.cbColorTarget = new ComboBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.labSample = new System.Windows.Forms.Label();
			this.btnCustomColor4 = new System.Windows.Forms.Button();
			this.btnCustomColor3 = new System.Windows.Forms.Button();
			this.btnCustomColor2 = new System.Windows.Forms.Button();
			this.btnCustomColor1 = new System.Windows.Forms.Button();
			this.btnCustomColorAdd = new System.Windows.Forms.Button();
			this.labTargetColor = new System.Windows.Forms.Label();
			this.labColorSample_After = new System.Windows.Forms.Label();
			this.labColorSample_Original = new System.Windows.Forms.Label();
			this.rdbtnCustomColor = new System.Windows.Forms.RadioButton();
			this.rdbtnBasicColor = new System.Windows.Forms.RadioButton();
			this.labGroupColorTitle = new System.Windows.Forms.Label();
			this.cbColorBasicColor = new ComboBoxEx();
			this.labGroupColorBody = new System.Windows.Forms.Label();
			this.tabAction = new System.Windows.Forms.TabPage();
			this.labActionSpendingTaxRate = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnSpendingTax = new System.Windows.Forms.Button();
			this.labPullDOwnBlankLine = new System.Windows.Forms.Label();
			this.ckInsertBlankLineInPullDown = new System.Windows.Forms.CheckBox();
			this.labMenuCommandLineUsage = new System.Windows.Forms.Label();
			this.ckInsertBlankLineInMenu = new System.Windows.Forms.CheckBox();
			this.cbActionHandler = new ComboBoxEx();
			this.cbActionTrigger = new ComboBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labPanelAction = new System.Windows.Forms.Label();
			this.labActionGroupSpendingTax = new System.Windows.Forms.Label();
			this.labActionGroupMenu = new System.Windows.Forms.Label();
			this.labActionGroupSlide = new System.Windows.Forms.Label();
			this.mainMenuOptionWithBlank = new System.Windows.Forms.MainMenu();
			this.menuOKWB = new System.Windows.Forms.MenuItem();
			this.menuRightWB = new System.Windows.Forms.MenuItem();
			this.menuPanelWB = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuFontWB = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuColorWB = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuActionWB = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuBlankLine_WB = new System.Windows.Forms.MenuItem();
			this.menuBlankLineInMenu_WB = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuBlankLineInPullDown_WB = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuHelp_WB = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuProductInfo_WB = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuVersionInfo_WB = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuCancelWB = new System.Windows.Forms.MenuItem();
			this.tabSettings.SuspendLayout();
			this.tabPanel.SuspendLayout();
			this.tabFont.SuspendLayout();
			this.tabColor.SuspendLayout();
			this.tabAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenuOption
			// 
			this.mainMenuOption.MenuItems.Add(this.menuOK);
			this.mainMenuOption.MenuItems.Add(this.menuRight);
			// 
			// menuOK
			// 
			this.menuOK.Text = "OK";
			this.menuOK.Click += new System.EventHandler(this.menuOK_Click);
			// 
			// menuRight
			// 
			this.menuRight.MenuItems.Add(this.menuPanel);
			this.menuRight.MenuItems.Add(this.menuFont);
			this.menuRight.MenuItems.Add(this.menuColor);
			this.menuRight.MenuItems.Add(this.menuAction);
			this.menuRight.MenuItems.Add(this.menuItem2);
			this.menuRight.MenuItems.Add(this.menuBlankLine);
			this.menuRight.MenuItems.Add(this.menuItem4);
			this.menuRight.MenuItems.Add(this.menuItem5);
			this.menuRight.MenuItems.Add(this.menuCancel);
			this.menuRight.Text = "メニュー";
			// 
			// menuPanel
			// 
			this.menuPanel.Text = "パネル";
			this.menuPanel.Click += new System.EventHandler(this.menuPanel_Click);
			// 
			// menuFont
			// 
			this.menuFont.Text = "フォント";
			this.menuFont.Click += new System.EventHandler(this.menuFont_Click);
			// 
			// menuColor
			// 
			this.menuColor.Text = "カラー";
			this.menuColor.Click += new System.EventHandler(this.menuColor_Click);
			// 
			// menuAction
			// 
			this.menuAction.Text = "アクション";
			this.menuAction.Click += new System.EventHandler(this.menuAction_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "-";
			// 
			// menuBlankLine
			// 
			this.menuBlankLine.MenuItems.Add(this.menuBlankLineInMenu);
			this.menuBlankLine.MenuItems.Add(this.menuBlankLineInPullDown);
			this.menuBlankLine.Text = "アイテム間のブランク";
			this.menuBlankLine.Popup += new System.EventHandler(this.menuBlankLine_Popup);
			// 
			// menuBlankLineInMenu
			// 
			this.menuBlankLineInMenu.Text = "メニュー";
			this.menuBlankLineInMenu.Click += new System.EventHandler(this.menuBlankLineInMenu_Click);
			// 
			// menuBlankLineInPullDown
			// 
			this.menuBlankLineInPullDown.Text = "プルダウンリスト";
			this.menuBlankLineInPullDown.Click += new System.EventHandler(this.menuBlankLineInPullDown_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.MenuItems.Add(this.menuHelp);
			this.menuItem4.MenuItems.Add(this.menuProductInfo);
			this.menuItem4.MenuItems.Add(this.menuItem10);
			this.menuItem4.MenuItems.Add(this.menuVersionInfo);
			this.menuItem4.Text = "ヘルプ";
			// 
			// menuHelp
			// 
			this.menuHelp.Text = "使用方法";
			this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
			// 
			// menuProductInfo
			// 
			this.menuProductInfo.Text = "有料版のお知らせ";
			this.menuProductInfo.Click += new System.EventHandler(this.menuProductInfo_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Text = "-";
			// 
			// menuVersionInfo
			// 
			this.menuVersionInfo.Text = "バージョン情報";
			this.menuVersionInfo.Click += new System.EventHandler(this.menuVersionInfo_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuCancel
			// 
			this.menuCancel.Text = "キャンセル";
			this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
			// 
			// tabSettings
			// 
			this.tabSettings.Controls.Add(this.tabPanel);
			this.tabSettings.Controls.Add(this.tabFont);
			this.tabSettings.Controls.Add(this.tabColor);
			this.tabSettings.Controls.Add(this.tabAction);
			this.tabSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tabSettings.Location = new System.Drawing.Point(0, 0);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.SelectedIndex = 0;
			this.tabSettings.Size = new System.Drawing.Size(240, 345);
			this.tabSettings.TabIndex = 0;
			// 
			// tabPanel
			// 
			this.tabPanel.AutoScroll = true;
			this.tabPanel.Controls.Add(this.cbPanelDisplayMode);
			this.tabPanel.Controls.Add(this.btnHeight);
			this.tabPanel.Controls.Add(this.labPanelFixedHeightValue);
			this.tabPanel.Controls.Add(this.cbPanel3Kamma);
			this.tabPanel.Controls.Add(this.cbPanelFigure);
			this.tabPanel.Controls.Add(this.cbPanelHeight);
			this.tabPanel.Controls.Add(this.labDisplayMode);
			this.tabPanel.Controls.Add(this.lab3Figure);
			this.tabPanel.Controls.Add(this.labPanelFixedHeight);
			this.tabPanel.Controls.Add(this.labPanelHeight);
			this.tabPanel.Controls.Add(this.labFigure);
			this.tabPanel.Controls.Add(this.labGroupFigure);
			this.tabPanel.Controls.Add(this.labGroupPanelHeight);
			this.tabPanel.Controls.Add(this.labGroupDisplayMode);
			this.tabPanel.Location = new System.Drawing.Point(0, 0);
			this.tabPanel.Name = "tabPanel";
			this.tabPanel.Size = new System.Drawing.Size(240, 320);
			this.tabPanel.Text = "パネル";
			// 
			// cbPanelDisplayMode
			// 
			this.cbPanelDisplayMode.Location = new System.Drawing.Point(28, 139);
			this.cbPanelDisplayMode.Name = "cbPanelDisplayMode";
			this.cbPanelDisplayMode.Size = new System.Drawing.Size(188, 22);
			this.cbPanelDisplayMode.TabIndex = 2;
			this.cbPanelDisplayMode.SelectedIndexChanged += new System.EventHandler(this.cbPanelDisplayMode_SelectedIndexChanged);
			// 
			// btnHeight
			// 
			this.btnHeight.Location = new System.Drawing.Point(167, 246);
			this.btnHeight.Name = "btnHeight";
			this.btnHeight.Size = new System.Drawing.Size(49, 37);
			this.btnHeight.TabIndex = 4;
			this.btnHeight.Text = "変更...";
			this.btnHeight.Click += new System.EventHandler(this.btnHeight_Click);
			// 
			// labPanelFixedHeightValue
			// 
			this.labPanelFixedHeightValue.BackColor = System.Drawing.Color.White;
			this.labPanelFixedHeightValue.Enabled = false;
			this.labPanelFixedHeightValue.Location = new System.Drawing.Point(108, 258);
			this.labPanelFixedHeightValue.Name = "labPanelFixedHeightValue";
			this.labPanelFixedHeightValue.Size = new System.Drawing.Size(50, 20);
			this.labPanelFixedHeightValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbPanel3Kamma
			// 
			this.cbPanel3Kamma.Location = new System.Drawing.Point(141, 57);
			this.cbPanel3Kamma.Name = "cbPanel3Kamma";
			this.cbPanel3Kamma.Size = new System.Drawing.Size(75, 22);
			this.cbPanel3Kamma.TabIndex = 1;
			this.cbPanel3Kamma.SelectedIndexChanged += new System.EventHandler(this.cbPanel3Kamma_SelectedIndexChanged);
			// 
			// cbPanelFigure
			// 
			this.cbPanelFigure.Location = new System.Drawing.Point(141, 14);
			this.cbPanelFigure.Name = "cbPanelFigure";
			this.cbPanelFigure.Size = new System.Drawing.Size(75, 22);
			this.cbPanelFigure.TabIndex = 0;
			this.cbPanelFigure.SelectedIndexChanged += new System.EventHandler(this.cbPanelFigure_SelectedIndexChanged);
			// 
			// cbPanelHeight
			// 
			this.cbPanelHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cbPanelHeight.Location = new System.Drawing.Point(28, 217);
			this.cbPanelHeight.Name = "cbPanelHeight";
			this.cbPanelHeight.Size = new System.Drawing.Size(188, 22);
			this.cbPanelHeight.TabIndex = 3;
			this.cbPanelHeight.SelectedIndexChanged += new System.EventHandler(this.cbPanelHeight_SelectedIndexChanged);
			// 
			// labDisplayMode
			// 
			this.labDisplayMode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labDisplayMode.Location = new System.Drawing.Point(15, 116);
			this.labDisplayMode.Name = "labDisplayMode";
			this.labDisplayMode.Size = new System.Drawing.Size(171, 20);
			this.labDisplayMode.Text = "計算経過の表示方法：";
			// 
			// lab3Figure
			// 
			this.lab3Figure.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.lab3Figure.Location = new System.Drawing.Point(13, 59);
			this.lab3Figure.Name = "lab3Figure";
			this.lab3Figure.Size = new System.Drawing.Size(122, 20);
			this.lab3Figure.Text = "3桁毎のカンマ区切り：";
			this.lab3Figure.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labPanelFixedHeight
			// 
			this.labPanelFixedHeight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labPanelFixedHeight.Enabled = false;
			this.labPanelFixedHeight.Location = new System.Drawing.Point(28, 261);
			this.labPanelFixedHeight.Name = "labPanelFixedHeight";
			this.labPanelFixedHeight.Size = new System.Drawing.Size(77, 20);
			this.labPanelFixedHeight.Text = "固定の高さ：";
			// 
			// labPanelHeight
			// 
			this.labPanelHeight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labPanelHeight.Location = new System.Drawing.Point(14, 197);
			this.labPanelHeight.Name = "labPanelHeight";
			this.labPanelHeight.Size = new System.Drawing.Size(121, 20);
			this.labPanelHeight.Text = "パネルの高さ：";
			// 
			// labFigure
			// 
			this.labFigure.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labFigure.Location = new System.Drawing.Point(55, 16);
			this.labFigure.Name = "labFigure";
			this.labFigure.Size = new System.Drawing.Size(80, 20);
			this.labFigure.Text = "表示桁数：";
			this.labFigure.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labGroupFigure
			// 
			this.labGroupFigure.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labGroupFigure.Location = new System.Drawing.Point(7, 7);
			this.labGroupFigure.Name = "labGroupFigure";
			this.labGroupFigure.Size = new System.Drawing.Size(226, 87);
			// 
			// labGroupPanelHeight
			// 
			this.labGroupPanelHeight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labGroupPanelHeight.Location = new System.Drawing.Point(7, 190);
			this.labGroupPanelHeight.Name = "labGroupPanelHeight";
			this.labGroupPanelHeight.Size = new System.Drawing.Size(226, 104);
			// 
			// labGroupDisplayMode
			// 
			this.labGroupDisplayMode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labGroupDisplayMode.Location = new System.Drawing.Point(7, 105);
			this.labGroupDisplayMode.Name = "labGroupDisplayMode";
			this.labGroupDisplayMode.Size = new System.Drawing.Size(226, 72);
			// 
			// tabFont
			// 
			this.tabFont.Controls.Add(this.cbFontTarget);
			this.tabFont.Controls.Add(this.cbFontStyle);
			this.tabFont.Controls.Add(this.cbFontSize);
			this.tabFont.Controls.Add(this.cbFontName);
			this.tabFont.Controls.Add(this.labFontStyle);
			this.tabFont.Controls.Add(this.labFontSize);
			this.tabFont.Controls.Add(this.labFontName);
			this.tabFont.Controls.Add(this.labTargetFont);
			this.tabFont.Controls.Add(this.labGroupFontBody);
			this.tabFont.Controls.Add(this.labGroupFontTitle);
			this.tabFont.Location = new System.Drawing.Point(0, 0);
			this.tabFont.Name = "tabFont";
			this.tabFont.Size = new System.Drawing.Size(240, 320);
			this.tabFont.Text = "フォント";
			// 
			// cbFontTarget
			// 
			this.cbFontTarget.Location = new System.Drawing.Point(17, 34);
			this.cbFontTarget.Name = "cbFontTarget";
			this.cbFontTarget.Size = new System.Drawing.Size(201, 22);
			this.cbFontTarget.TabIndex = 0;
			this.cbFontTarget.SelectedIndexChanged += new System.EventHandler(this.cbFontTarget_SelectedIndexChanged);
			// 
			// cbFontStyle
			// 
			this.cbFontStyle.Location = new System.Drawing.Point(87, 181);
			this.cbFontStyle.Name = "cbFontStyle";
			this.cbFontStyle.Size = new System.Drawing.Size(131, 22);
			this.cbFontStyle.TabIndex = 3;
			this.cbFontStyle.SelectedIndexChanged += new System.EventHandler(this.cbFontStyle_SelectedIndexChanged);
			// 
			// cbFontSize
			// 
			this.cbFontSize.Location = new System.Drawing.Point(87, 134);
			this.cbFontSize.Name = "cbFontSize";
			this.cbFontSize.Size = new System.Drawing.Size(131, 22);
			this.cbFontSize.TabIndex = 2;
			this.cbFontSize.SelectedIndexChanged += new System.EventHandler(this.cbFontSize_SelectedIndexChanged);
			// 
			// cbFontName
			// 
			this.cbFontName.Location = new System.Drawing.Point(87, 83);
			this.cbFontName.Name = "cbFontName";
			this.cbFontName.Size = new System.Drawing.Size(131, 22);
			this.cbFontName.TabIndex = 1;
			this.cbFontName.SelectedIndexChanged += new System.EventHandler(this.cbFontName_SelectedIndexChanged);
			// 
			// labFontStyle
			// 
			this.labFontStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labFontStyle.Location = new System.Drawing.Point(9, 184);
			this.labFontStyle.Name = "labFontStyle";
			this.labFontStyle.Size = new System.Drawing.Size(72, 20);
			this.labFontStyle.Text = "スタイル：";
			this.labFontStyle.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labFontSize
			// 
			this.labFontSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labFontSize.Location = new System.Drawing.Point(9, 137);
			this.labFontSize.Name = "labFontSize";
			this.labFontSize.Size = new System.Drawing.Size(72, 20);
			this.labFontSize.Text = "サイズ：";
			this.labFontSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labFontName
			// 
			this.labFontName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labFontName.Location = new System.Drawing.Point(9, 85);
			this.labFontName.Name = "labFontName";
			this.labFontName.Size = new System.Drawing.Size(71, 20);
			this.labFontName.Text = "フォント名：";
			this.labFontName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labTargetFont
			// 
			this.labTargetFont.BackColor = System.Drawing.Color.LightSeaGreen;
			this.labTargetFont.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labTargetFont.Location = new System.Drawing.Point(17, 18);
			this.labTargetFont.Name = "labTargetFont";
			this.labTargetFont.Size = new System.Drawing.Size(72, 20);
			this.labTargetFont.Text = "設定対象：";
			// 
			// labGroupFontBody
			// 
			this.labGroupFontBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labGroupFontBody.Location = new System.Drawing.Point(9, 66);
			this.labGroupFontBody.Name = "labGroupFontBody";
			this.labGroupFontBody.Size = new System.Drawing.Size(224, 166);
			// 
			// labGroupFontTitle
			// 
			this.labGroupFontTitle.BackColor = System.Drawing.Color.LightSeaGreen;
			this.labGroupFontTitle.Location = new System.Drawing.Point(9, 10);
			this.labGroupFontTitle.Name = "labGroupFontTitle";
			this.labGroupFontTitle.Size = new System.Drawing.Size(224, 56);
			// 
			// tabColor
			// 
			this.tabColor.Controls.Add(this.cbColorTarget);
			this.tabColor.Controls.Add(this.label1);
			this.tabColor.Controls.Add(this.labSample);
			this.tabColor.Controls.Add(this.btnCustomColor4);
			this.tabColor.Controls.Add(this.btnCustomColor3);
			this.tabColor.Controls.Add(this.btnCustomColor2);
			this.tabColor.Controls.Add(this.btnCustomColor1);
			this.tabColor.Controls.Add(this.btnCustomColorAdd);
			this.tabColor.Controls.Add(this.labTargetColor);
			this.tabColor.Controls.Add(this.labColorSample_After);
			this.tabColor.Controls.Add(this.labColorSample_Original);
			this.tabColor.Controls.Add(this.rdbtnCustomColor);
			this.tabColor.Controls.Add(this.rdbtnBasicColor);
			this.tabColor.Controls.Add(this.labGroupColorTitle);
			this.tabColor.Controls.Add(this.cbColorBasicColor);
			this.tabColor.Controls.Add(this.labGroupColorBody);
			this.tabColor.Location = new System.Drawing.Point(0, 0);
			this.tabColor.Name = "tabColor";
			this.tabColor.Size = new System.Drawing.Size(240, 320);
			this.tabColor.Text = "カラー";
			// 
			// cbColorTarget
			// 
			this.cbColorTarget.Location = new System.Drawing.Point(17, 34);
			this.cbColorTarget.Name = "cbColorTarget";
			this.cbColorTarget.Size = new System.Drawing.Size(201, 22);
			this.cbColorTarget.TabIndex = 0;
			this.cbColorTarget.SelectedIndexChanged += new System.EventHandler(this.cbColorTarget_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label1.Location = new System.Drawing.Point(23, 141);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 20);
			this.label1.Text = "基本色：";
			// 
			// labSample
			// 
			this.labSample.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labSample.Location = new System.Drawing.Point(47, 93);
			this.labSample.Name = "labSample";
			this.labSample.Size = new System.Drawing.Size(65, 20);
			this.labSample.Text = "サンプル";
			this.labSample.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnCustomColor4
			// 
			this.btnCustomColor4.Location = new System.Drawing.Point(187, 198);
			this.btnCustomColor4.Name = "btnCustomColor4";
			this.btnCustomColor4.Size = new System.Drawing.Size(32, 28);
			this.btnCustomColor4.TabIndex = 8;
			this.btnCustomColor4.Visible = false;
			this.btnCustomColor4.Click += new System.EventHandler(this.btnCustomColor_Click);
			// 
			// btnCustomColor3
			// 
			this.btnCustomColor3.Location = new System.Drawing.Point(152, 198);
			this.btnCustomColor3.Name = "btnCustomColor3";
			this.btnCustomColor3.Size = new System.Drawing.Size(32, 28);
			this.btnCustomColor3.TabIndex = 7;
			this.btnCustomColor3.Visible = false;
			this.btnCustomColor3.Click += new System.EventHandler(this.btnCustomColor_Click);
			// 
			// btnCustomColor2
			// 
			this.btnCustomColor2.Location = new System.Drawing.Point(117, 198);
			this.btnCustomColor2.Name = "btnCustomColor2";
			this.btnCustomColor2.Size = new System.Drawing.Size(32, 28);
			this.btnCustomColor2.TabIndex = 6;
			this.btnCustomColor2.Visible = false;
			this.btnCustomColor2.Click += new System.EventHandler(this.btnCustomColor_Click);
			// 
			// btnCustomColor1
			// 
			this.btnCustomColor1.Location = new System.Drawing.Point(82, 198);
			this.btnCustomColor1.Name = "btnCustomColor1";
			this.btnCustomColor1.Size = new System.Drawing.Size(32, 28);
			this.btnCustomColor1.TabIndex = 5;
			this.btnCustomColor1.Visible = false;
			this.btnCustomColor1.Click += new System.EventHandler(this.btnCustomColor_Click);
			// 
			// btnCustomColorAdd
			// 
			this.btnCustomColorAdd.Location = new System.Drawing.Point(24, 198);
			this.btnCustomColorAdd.Name = "btnCustomColorAdd";
			this.btnCustomColorAdd.Size = new System.Drawing.Size(52, 28);
			this.btnCustomColorAdd.TabIndex = 4;
			this.btnCustomColorAdd.Text = "新規...";
			this.btnCustomColorAdd.Visible = false;
			this.btnCustomColorAdd.Click += new System.EventHandler(this.btnCustomColorAdd_Click);
			// 
			// labTargetColor
			// 
			this.labTargetColor.BackColor = System.Drawing.Color.LightSeaGreen;
			this.labTargetColor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labTargetColor.Location = new System.Drawing.Point(17, 18);
			this.labTargetColor.Name = "labTargetColor";
			this.labTargetColor.Size = new System.Drawing.Size(72, 13);
			this.labTargetColor.Text = "設定対象：";
			// 
			// labColorSample_After
			// 
			this.labColorSample_After.BackColor = System.Drawing.Color.Blue;
			this.labColorSample_After.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.labColorSample_After.Location = new System.Drawing.Point(166, 76);
			this.labColorSample_After.Name = "labColorSample_After";
			this.labColorSample_After.Size = new System.Drawing.Size(48, 47);
			// 
			// labColorSample_Original
			// 
			this.labColorSample_Original.BackColor = System.Drawing.Color.Blue;
			this.labColorSample_Original.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.labColorSample_Original.Location = new System.Drawing.Point(118, 76);
			this.labColorSample_Original.Name = "labColorSample_Original";
			this.labColorSample_Original.Size = new System.Drawing.Size(49, 47);
			// 
			// rdbtnCustomColor
			// 
			this.rdbtnCustomColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.rdbtnCustomColor.Location = new System.Drawing.Point(100, 172);
			this.rdbtnCustomColor.Name = "rdbtnCustomColor";
			this.rdbtnCustomColor.Size = new System.Drawing.Size(100, 20);
			this.rdbtnCustomColor.TabIndex = 2;
			this.rdbtnCustomColor.TabStop = false;
			this.rdbtnCustomColor.Text = "カスタムカラー";
			this.rdbtnCustomColor.Visible = false;
			this.rdbtnCustomColor.CheckedChanged += new System.EventHandler(this.rdbtnCustomColor_CheckedChanged);
			// 
			// rdbtnBasicColor
			// 
			this.rdbtnBasicColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.rdbtnBasicColor.Checked = true;
			this.rdbtnBasicColor.Location = new System.Drawing.Point(17, 172);
			this.rdbtnBasicColor.Name = "rdbtnBasicColor";
			this.rdbtnBasicColor.Size = new System.Drawing.Size(77, 20);
			this.rdbtnBasicColor.TabIndex = 1;
			this.rdbtnBasicColor.Text = "基本色";
			this.rdbtnBasicColor.Visible = false;
			this.rdbtnBasicColor.CheckedChanged += new System.EventHandler(this.rdbtnBasicColor_CheckedChanged);
			// 
			// labGroupColorTitle
			// 
			this.labGroupColorTitle.BackColor = System.Drawing.Color.LightSeaGreen;
			this.labGroupColorTitle.Location = new System.Drawing.Point(9, 10);
			this.labGroupColorTitle.Name = "labGroupColorTitle";
			this.labGroupColorTitle.Size = new System.Drawing.Size(224, 56);
			// 
			// cbColorBasicColor
			// 
			this.cbColorBasicColor.Location = new System.Drawing.Point(82, 139);
			this.cbColorBasicColor.Name = "cbColorBasicColor";
			this.cbColorBasicColor.Size = new System.Drawing.Size(140, 22);
			this.cbColorBasicColor.TabIndex = 3;
			this.cbColorBasicColor.SelectedIndexChanged += new System.EventHandler(this.cbColorBasicColor_SelectedIndexChanged);
			// 
			// labGroupColorBody
			// 
			this.labGroupColorBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labGroupColorBody.Location = new System.Drawing.Point(9, 66);
			this.labGroupColorBody.Name = "labGroupColorBody";
			this.labGroupColorBody.Size = new System.Drawing.Size(224, 163);
			// 
			// tabAction
			// 
			this.tabAction.Controls.Add(this.labActionSpendingTaxRate);
			this.tabAction.Controls.Add(this.label5);
			this.tabAction.Controls.Add(this.label3);
			this.tabAction.Controls.Add(this.btnSpendingTax);
			this.tabAction.Controls.Add(this.labPullDOwnBlankLine);
			this.tabAction.Controls.Add(this.ckInsertBlankLineInPullDown);
			this.tabAction.Controls.Add(this.labMenuCommandLineUsage);
			this.tabAction.Controls.Add(this.ckInsertBlankLineInMenu);
			this.tabAction.Controls.Add(this.label4);
			this.tabAction.Controls.Add(this.label2);
			this.tabAction.Controls.Add(this.labPanelAction);
			this.tabAction.Controls.Add(this.labActionGroupSpendingTax);
			this.tabAction.Controls.Add(this.labActionGroupMenu);
			this.tabAction.Controls.Add(this.cbActionHandler);
			this.tabAction.Controls.Add(this.cbActionTrigger);
			this.tabAction.Controls.Add(this.labActionGroupSlide);
			this.tabAction.Location = new System.Drawing.Point(0, 0);
			this.tabAction.Name = "tabAction";
			this.tabAction.Size = new System.Drawing.Size(240, 320);
			this.tabAction.Text = "アクション";
			this.tabAction.Click += new System.EventHandler(this.tabAction_Click);
			// 
			// labActionSpendingTaxRate
			// 
			this.labActionSpendingTaxRate.Location = new System.Drawing.Point(91, 225);
			this.labActionSpendingTaxRate.Name = "labActionSpendingTaxRate";
			this.labActionSpendingTaxRate.Size = new System.Drawing.Size(51, 20);
			this.labActionSpendingTaxRate.Text = "5";
			this.labActionSpendingTaxRate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label5.Location = new System.Drawing.Point(12, 228);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(69, 20);
			this.label5.Text = "消費税率：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label3.Location = new System.Drawing.Point(18, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(210, 20);
			this.label3.Text = "アイテム間に空白行を挿入";
			// 
			// btnSpendingTax
			// 
			this.btnSpendingTax.Location = new System.Drawing.Point(148, 220);
			this.btnSpendingTax.Name = "btnSpendingTax";
			this.btnSpendingTax.Size = new System.Drawing.Size(57, 31);
			this.btnSpendingTax.TabIndex = 10;
			this.btnSpendingTax.Text = "変更...";
			this.btnSpendingTax.Click += new System.EventHandler(this.btnPTax_Click);
			// 
			// labPullDOwnBlankLine
			// 
			this.labPullDOwnBlankLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labPullDOwnBlankLine.Location = new System.Drawing.Point(41, 59);
			this.labPullDOwnBlankLine.Name = "labPullDOwnBlankLine";
			this.labPullDOwnBlankLine.Size = new System.Drawing.Size(181, 18);
			this.labPullDOwnBlankLine.Text = "プルダウンリスト";
			// 
			// ckInsertBlankLineInPullDown
			// 
			this.ckInsertBlankLineInPullDown.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.ckInsertBlankLineInPullDown.Checked = true;
			this.ckInsertBlankLineInPullDown.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckInsertBlankLineInPullDown.Location = new System.Drawing.Point(16, 57);
			this.ckInsertBlankLineInPullDown.Name = "ckInsertBlankLineInPullDown";
			this.ckInsertBlankLineInPullDown.Size = new System.Drawing.Size(28, 20);
			this.ckInsertBlankLineInPullDown.TabIndex = 0;
			this.ckInsertBlankLineInPullDown.CheckStateChanged += new System.EventHandler(this.ckInsertBlankLineInPullDown_CheckStateChanged);
			// 
			// labMenuCommandLineUsage
			// 
			this.labMenuCommandLineUsage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labMenuCommandLineUsage.Location = new System.Drawing.Point(41, 35);
			this.labMenuCommandLineUsage.Name = "labMenuCommandLineUsage";
			this.labMenuCommandLineUsage.Size = new System.Drawing.Size(181, 21);
			this.labMenuCommandLineUsage.Text = "メニュー";
			// 
			// ckInsertBlankLineInMenu
			// 
			this.ckInsertBlankLineInMenu.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.ckInsertBlankLineInMenu.Checked = true;
			this.ckInsertBlankLineInMenu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckInsertBlankLineInMenu.Location = new System.Drawing.Point(16, 33);
			this.ckInsertBlankLineInMenu.Name = "ckInsertBlankLineInMenu";
			this.ckInsertBlankLineInMenu.Size = new System.Drawing.Size(28, 20);
			this.ckInsertBlankLineInMenu.TabIndex = 0;
			this.ckInsertBlankLineInMenu.CheckStateChanged += new System.EventHandler(this.ckInsertBlankLineInMenu_CheckStateChanged);
			// 
			// cbActionHandler
			// 
			this.cbActionHandler.Location = new System.Drawing.Point(87, 163);
			this.cbActionHandler.Name = "cbActionHandler";
			this.cbActionHandler.Size = new System.Drawing.Size(133, 22);
			this.cbActionHandler.TabIndex = 2;
			this.cbActionHandler.SelectedIndexChanged += new System.EventHandler(this.cbActionFunction_SelectedIndexChanged);
			// 
			// cbActionTrigger
			// 
			this.cbActionTrigger.Location = new System.Drawing.Point(87, 121);
			this.cbActionTrigger.Name = "cbActionTrigger";
			this.cbActionTrigger.Size = new System.Drawing.Size(133, 22);
			this.cbActionTrigger.TabIndex = 1;
			this.cbActionTrigger.SelectedIndexChanged += new System.EventHandler(this.cbActionTrigger_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label4.Location = new System.Drawing.Point(16, 165);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 20);
			this.label4.Text = "処理：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label2.Location = new System.Drawing.Point(16, 122);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 20);
			this.label2.Text = "アクション：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labPanelAction
			// 
			this.labPanelAction.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labPanelAction.Location = new System.Drawing.Point(12, 96);
			this.labPanelAction.Name = "labPanelAction";
			this.labPanelAction.Size = new System.Drawing.Size(173, 20);
			this.labPanelAction.Text = "表示パネルの操作：";
			// 
			// labActionGroupSpendingTax
			// 
			this.labActionGroupSpendingTax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labActionGroupSpendingTax.Location = new System.Drawing.Point(7, 211);
			this.labActionGroupSpendingTax.Name = "labActionGroupSpendingTax";
			this.labActionGroupSpendingTax.Size = new System.Drawing.Size(226, 55);
			// 
			// labActionGroupMenu
			// 
			this.labActionGroupMenu.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labActionGroupMenu.Location = new System.Drawing.Point(7, 7);
			this.labActionGroupMenu.Name = "labActionGroupMenu";
			this.labActionGroupMenu.Size = new System.Drawing.Size(226, 73);
			// 
			// labActionGroupSlide
			// 
			this.labActionGroupSlide.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.labActionGroupSlide.Location = new System.Drawing.Point(7, 86);
			this.labActionGroupSlide.Name = "labActionGroupSlide";
			this.labActionGroupSlide.Size = new System.Drawing.Size(226, 119);
			// 
			// mainMenuOptionWithBlank
			// 
			this.mainMenuOptionWithBlank.MenuItems.Add(this.menuOKWB);
			this.mainMenuOptionWithBlank.MenuItems.Add(this.menuRightWB);
			// 
			// menuOKWB
			// 
			this.menuOKWB.Text = "OK";
			this.menuOKWB.Click += new System.EventHandler(this.menuOK_Click);
			// 
			// menuRightWB
			// 
			this.menuRightWB.MenuItems.Add(this.menuPanelWB);
			this.menuRightWB.MenuItems.Add(this.menuItem11);
			this.menuRightWB.MenuItems.Add(this.menuFontWB);
			this.menuRightWB.MenuItems.Add(this.menuItem12);
			this.menuRightWB.MenuItems.Add(this.menuColorWB);
			this.menuRightWB.MenuItems.Add(this.menuItem13);
			this.menuRightWB.MenuItems.Add(this.menuActionWB);
			this.menuRightWB.MenuItems.Add(this.menuItem14);
			this.menuRightWB.MenuItems.Add(this.menuItem6);
			this.menuRightWB.MenuItems.Add(this.menuBlankLine_WB);
			this.menuRightWB.MenuItems.Add(this.menuItem1);
			this.menuRightWB.MenuItems.Add(this.menuItem7);
			this.menuRightWB.MenuItems.Add(this.menuItem3);
			this.menuRightWB.MenuItems.Add(this.menuItem9);
			this.menuRightWB.MenuItems.Add(this.menuCancelWB);
			this.menuRightWB.Text = "メニュー";
			// 
			// menuPanelWB
			// 
			this.menuPanelWB.Text = "パネル";
			this.menuPanelWB.Click += new System.EventHandler(this.menuPanel_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Enabled = false;
			this.menuItem11.Text = "";
			// 
			// menuFontWB
			// 
			this.menuFontWB.Text = "フォント";
			this.menuFontWB.Click += new System.EventHandler(this.menuFont_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Enabled = false;
			this.menuItem12.Text = "";
			// 
			// menuColorWB
			// 
			this.menuColorWB.Text = "カラー";
			this.menuColorWB.Click += new System.EventHandler(this.menuColor_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Enabled = false;
			this.menuItem13.Text = "";
			// 
			// menuActionWB
			// 
			this.menuActionWB.Text = "アクション";
			this.menuActionWB.Click += new System.EventHandler(this.menuAction_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Enabled = false;
			this.menuItem14.Text = "";
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "-";
			// 
			// menuBlankLine_WB
			// 
			this.menuBlankLine_WB.MenuItems.Add(this.menuBlankLineInMenu_WB);
			this.menuBlankLine_WB.MenuItems.Add(this.menuItem16);
			this.menuBlankLine_WB.MenuItems.Add(this.menuBlankLineInPullDown_WB);
			this.menuBlankLine_WB.Text = "アイテム間のブランク";
			this.menuBlankLine_WB.Popup += new System.EventHandler(this.menuBlankLine_WB_Popup);
			// 
			// menuBlankLineInMenu_WB
			// 
			this.menuBlankLineInMenu_WB.Text = "メニュー";
			this.menuBlankLineInMenu_WB.Click += new System.EventHandler(this.menuBlankLineInMenu_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Enabled = false;
			this.menuItem16.Text = "";
			// 
			// menuBlankLineInPullDown_WB
			// 
			this.menuBlankLineInPullDown_WB.Text = "プルダウンリスト";
			this.menuBlankLineInPullDown_WB.Click += new System.EventHandler(this.menuBlankLineInPullDown_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = false;
			this.menuItem1.Text = "";
			// 
			// menuItem7
			// 
			this.menuItem7.MenuItems.Add(this.menuHelp_WB);
			this.menuItem7.MenuItems.Add(this.menuItem18);
			this.menuItem7.MenuItems.Add(this.menuProductInfo_WB);
			this.menuItem7.MenuItems.Add(this.menuItem19);
			this.menuItem7.MenuItems.Add(this.menuItem17);
			this.menuItem7.MenuItems.Add(this.menuVersionInfo_WB);
			this.menuItem7.Text = "ヘルプ";
			// 
			// menuHelp_WB
			// 
			this.menuHelp_WB.Text = "使用方法";
			this.menuHelp_WB.Click += new System.EventHandler(this.menuHelp_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Enabled = false;
			this.menuItem18.Text = "";
			// 
			// menuProductInfo_WB
			// 
			this.menuProductInfo_WB.Text = "有料版のお知らせ";
			this.menuProductInfo_WB.Click += new System.EventHandler(this.menuProductInfo_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Enabled = false;
			this.menuItem19.Text = "";
			// 
			// menuItem17
			// 
			this.menuItem17.Text = "-";
			// 
			// menuVersionInfo_WB
			// 
			this.menuVersionInfo_WB.Text = "バージョン情報";
			this.menuVersionInfo_WB.Click += new System.EventHandler(this.menuVersionInfo_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = false;
			this.menuItem3.Text = "";
			// 
			// menuItem9
			// 
			this.menuItem9.Text = "-";
			// 
			// menuCancelWB
			// 
			this.menuCancelWB.Text = "キャンセル";
			this.menuCancelWB.Click += new System.EventHandler(this.menuCancel_Click);
			// 
			// OptionWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(253, 268);
			this.Controls.Add(this.tabSettings);
			this.KeyPreview = true;
			this.Menu = this.mainMenuOption;
			this.Name = "OptionWnd";
			this.Text = "〇号全画面エディタ設定";
			this.Load += new System.EventHandler(this.OptionWnd_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OptionWnd_Closing);
			this.Resize += new System.EventHandler(this.OptionWnd_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionWnd_KeyDown);
			this.tabSettings.ResumeLayout(false);
			this.tabPanel.ResumeLayout(false);
			this.tabFont.ResumeLayout(false);
			this.tabColor.ResumeLayout(false);
			this.tabAction.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
