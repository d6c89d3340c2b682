/*
 * End-to-end tests of OptionWnd. They pick values in its combo boxes, write its value labels,
 * close it with OK or Cancel, then check what OptionWnd's static getters return and how a newly
 * opened MainWndPort applies it. Pick and Picked work by ItemData and skip the blank padding
 * items, so a value is found whether or not the lists are padded.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FullScrCalc.Tests
{
	/// <summary>Jobs 9 and 10: the settings dialog, what it saves and what the window reads back.</summary>
	public class SettingsTests : TestHost
	{
		OptionWnd OpenDialog()
		{
			OptionWnd d = Keep( new OptionWnd() );
			d.Show();
			// DoEvents lets the messages queued by Show be handled before the test touches the
			// controls.
			Application.DoEvents();
			return d;
		}

		/// <summary>Selects the real item that carries the value, as a user's pick would.</summary>
		static void Pick( OptionWnd d, string list, int value )
		{
			ComboBox cb = Ctl<ComboBox>( d, list );
			foreach( OptionWnd.ComboBoxItem item in cb.Items )
			{
				// Blank padding items have empty Text and are skipped. When no item matches, the
				// exception names the list and the value.
				if( item.ItemData == value && item.Text != "" )
				{
					cb.SelectedItem = item;
					return;
				}
			}
			throw new ArgumentException( list + " has no " + value );
		}

		static int Picked( OptionWnd d, string list )
		{
			return ( (OptionWnd.ComboBoxItem) Ctl<ComboBox>( d, list ).SelectedItem ).ItemData;
		}

		static void Close( OptionWnd d, string menuItem )
		{
			Menu( d, menuItem );
			// The dialog was opened with Show, so it is closed here after its menu item has run.
			d.Close();
		}

		[Fact]
		public void PanelTab_OkSavesAndTheWindowApplies()
		{
			OptionWnd d = OpenDialog();
			Pick( d, "cbPanelFigure", 10 );
			Pick( d, "cbPanel3Kamma", 0 );
			Pick( d, "cbPanelDisplayMode", 2 );
			Pick( d, "cbPanelHeight", 2 );
			// what btnHeight_Click writes when InputIntegerDlg is accepted
			Ctl<Label>( d, "labPanelFixedHeightValue" ).Text = "30";
			Assert.True( d.IsPanelSettingsModified() );
			Close( d, "menuOK" );

			int mode, height;
			OptionWnd.LoadPanelSettings( out mode, out height );
			// All five panel values read back as picked: 10 figures, 3Kamma 0, display mode 2,
			// height mode 2 and height 30.
			Assert.Equal( new[] { 10, 0, 2, 2, 30 }, new[] { OptionWnd.GetPanelFigure(), OptionWnd.GetPanel3Kamma(), OptionWnd.GetDisplayMode(), mode, height } );

			MainWndPort w = OpenWindow();
			Assert.Equal( 30, Panel( w ).Height );
			// Display mode 2 shows only the current entry, and with 3Kamma 0 the sum 1234 + 5678
			// appears as 6912 with no comma.
			Press( w, "1234+5678" );
			Assert.Equal( "5678", Panel( w ).Text );
			Menu( w, "menuSoftKeyLeft" );
			Assert.Equal( "6912", Panel( w ).Text );
		}

		[Fact]
		public void FontColourActionTabs_OkSavesAndTheWindowApplies()
		{
			OptionWnd d = OpenDialog();
			Pick( d, "cbFontTarget", 0 );
			Pick( d, "cbFontSize", 16 );
			Pick( d, "cbFontStyle", (int) FontStyle.Regular );
			// cbColorTarget switches which colour cbColorBasicColor edits, so targets 6 and 2 each
			// keep their own pick.
			Pick( d, "cbColorTarget", 6 );
			Pick( d, "cbColorBasicColor", Color.White.ToArgb() );
			Pick( d, "cbColorTarget", 2 );
			Pick( d, "cbColorBasicColor", Color.Red.ToArgb() );
			Pick( d, "cbActionTrigger", 0 );
			Pick( d, "cbActionHandler", 1 );
			// what btnPTax_Click writes when InputIntegerDlg is accepted
			Ctl<Label>( d, "labActionSpendingTaxRate" ).Text = "8";
			Close( d, "menuOK" );

			Font font = OptionWnd.GetFont( 0 );
			Assert.Equal( 16, font.Size );
			Assert.Equal( FontStyle.Regular, font.Style );
			Assert.Equal( Color.White.ToArgb(), OptionWnd.GetColor( 6 ).ToArgb() );
			Assert.Equal( Color.Red.ToArgb(), OptionWnd.GetColor( 2 ).ToArgb() );
			int l2r, r2l, left, centre, right, dbl;
			OptionWnd.GetActionHandlerSettings( out l2r, out r2l, out left, out centre, out right, out dbl );
			// Trigger 0 with handler 1 comes back as the second out value, r2l.
			Assert.Equal( 1, r2l );
			Assert.Equal( 8, OptionWnd.GetSpendingTaxRate() );

			MainWndPort w = OpenWindow();
			// Colour 6 is the panel background, font 0 the panel font and colour 2 the shadow
			// labels; the 8% rate turns 100 into 108.
			Assert.Equal( Color.White.ToArgb(), Panel( w ).BackColor.ToArgb() );
			Assert.Equal( 16, Panel( w ).Font.Size );
			foreach( Label shadow in (ArrayList) Get( w, "arCtrlShadows" ) )
			{
				Assert.Equal( Color.Red.ToArgb(), shadow.BackColor.ToArgb() );
			}
			Press( w, "100" );
			Menu( w, "menuSKRTax_Include" );
			Assert.Equal( "108", Panel( w ).Text );
		}

		[Fact]
		public void NewRegistry_ButtonFontIsWhatTheDialogShowsAndOkKeepsIt()
		{
			MainWndPort w = OpenWindow();
			Font before = Ctl<Button>( w, "btn5" ).Font;
			OptionWnd d = OpenDialog();
			Pick( d, "cbFontTarget", 1 );
			// The dialog opens on the font btn5 already uses, with size and style compared as
			// whole numbers.
			Assert.Equal( before.Name, Ctl<ComboBox>( d, "cbFontName" ).Text );
			Assert.Equal( new[] { (int) before.Size, (int) before.Style }, new[] { Picked( d, "cbFontSize" ), Picked( d, "cbFontStyle" ) } );
			Close( d, "menuOK" );

			// what ctxMenu_Settings_Click reads after OK
			Call( w, "LoadFontSettings" );
			// Font equality compares family, size, style and unit, so OK with no change must leave
			// the buttons' font exactly as it was.
			Assert.Equal( before, Ctl<Button>( w, "btn5" ).Font );
		}

		[Fact]
		public void Cancel_SavesNothing()
		{
			OptionWnd d = OpenDialog();
			Pick( d, "cbPanelFigure", 10 );
			Pick( d, "cbColorTarget", 6 );
			Pick( d, "cbColorBasicColor", Color.White.ToArgb() );
			Close( d, "menuCancel" );

			// 20 figures and Silver for colour 6 are the values in place when no pick was written.
			Assert.Equal( 20, OptionWnd.GetPanelFigure() );
			Assert.Equal( Color.Silver.ToArgb(), OptionWnd.GetColor( 6 ).ToArgb() );
		}

		[Fact]
		public void BlankLinesInLists_KeepEachListsValue()
		{
			string family = FontFamily.GenericSansSerif.Name;
			Store( "PanelFigure", 12 );
			Store( "PanelDisplayMode", 1 );
			Store( "Action_Right2Left", 0 );
			Store( "FontSetting_Panel_Name", family );
			Store( "FontSetting_Panel_Size", 24 );
			Store( "FontSetting_Panel_Style", (int) FontStyle.Bold );
			OptionWnd d = OpenDialog();

			// Even though the first item is blank, the stored 12, 1, 24, Bold and font family
			// still select their own items, and OK writes them back unchanged.
			Assert.Equal( "", Ctl<ComboBox>( d, "cbPanelFigure" ).Items[ 0 ].ToString() );
			Assert.Equal( 12, Picked( d, "cbPanelFigure" ) );
			Assert.Equal( 1, Picked( d, "cbPanelDisplayMode" ) );
			Assert.Equal( 24, Picked( d, "cbFontSize" ) );
			Assert.Equal( (int) FontStyle.Bold, Picked( d, "cbFontStyle" ) );
			Assert.Equal( family, Ctl<ComboBox>( d, "cbFontName" ).Text );
			Assert.Equal( 0, Picked( d, "cbActionHandler" ) );
			Close( d, "menuOK" );

			int l2r, r2l, left, centre, right, dbl;
			OptionWnd.GetActionHandlerSettings( out l2r, out r2l, out left, out centre, out right, out dbl );
			Assert.Equal( 0, r2l );
			Assert.Equal( 12, OptionWnd.GetPanelFigure() );
			Assert.Equal( 24, OptionWnd.GetFont( 0 ).Size );
		}

		[Fact]
		public void BlankLineMenuItems_SwitchTheMenuAndPadTheLists()
		{
			Store( "ActionInsertBlankLineInMenu", 0 );
			Store( "ActionInsertBlankLineInPullDown", 0 );
			Store( "FullScreen", 0 );
			OptionWnd d = OpenDialog();
			ComboBox figure = Ctl<ComboBox>( d, "cbPanelFigure" );

			Assert.Same( Get( d, "mainMenuOption" ), d.Menu );
			// Without padding, the figure list starts with its first real value.
			Assert.Equal( "8", figure.Items[ 0 ].ToString() );
			Assert.False( d.IsActionSettingsModified() );
			Menu( d, "menuBlankLineInMenu" );
			Assert.Same( Get( d, "mainMenuOptionWithBlank" ), d.Menu );
			// Switching the menu variant counts as an action setting change.
			Assert.True( d.IsActionSettingsModified() );
			Menu( d, "menuBlankLineInPullDown_WB" );
			Assert.Equal( "", figure.Items[ 0 ].ToString() );
			// Padding inserts a blank first item and keeps 20 selected.
			Assert.Equal( 20, Picked( d, "cbPanelFigure" ) );
			Close( d, "menuOKWB" );

			Assert.True( OptionWnd.GetInsertBlankLineInPullDownSetting() );
			MainWndPort w = OpenWindow();
			// The saved blank-line setting makes the next window use the _WB main and context
			// menus.
			Assert.Same( Get( w, "mainMenuPort_WB" ), w.Menu );
			Assert.Same( Get( w, "ctxtMenuPanel_WB" ), w.ContextMenu );
		}

		[Fact]
		public void LayoutAndFullScreen_SurviveARestart()
		{
			MainWndPort w = OpenWindow();
			// A new window opens in full-screen mode, without a menu.
			Assert.Null( w.Menu );
			Menu( w, "cxtMenu_LayoutPhoneTop" );
			Menu( w, "cxtMenu_FullScreen" );
			// The exit item disposes the window, so the layout and full-screen choice must come
			// back through the next window's own start-up.
			Menu( w, "menuSKRExit_WB" );
			Assert.True( w.IsDisposed );

			w = OpenWindow();
			Assert.NotNull( w.Menu );
			Assert.Equal( "1", Ctl<Button>( w, "btnDot" ).Text );
			Call( w, "menuPopupButtonStyleSubMenu", w, EventArgs.Empty );
			Assert.True( Ctl<MenuItem>( w, "menuSKRLayout_PhoneTop" ).Checked );
		}
	}
}
