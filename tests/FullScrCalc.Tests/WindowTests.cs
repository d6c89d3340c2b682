/*
 * Integration tests for MainWndPort. Buttons, menu items and popups are driven through the
 * window's own handlers. Keys and taps or swipes on the panel are faked through the X server with
 * XTest and delivered by a real message loop, so the window's input handling runs as for a user.
 * Results are read from the panel's text, colour and font.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace FullScrCalc.Tests
{
	/// <summary>Jobs 1 and 4–8, 15: the main window as MainWndPort joins its parts.</summary>
	public class WindowTests : TestHost
	{
		[Fact]
		public void Start_BuildsTheWindowFromItsResources()
		{
			MainWndPort w = Keep( new MainWndPort() );

			// The title and several captions are checked as loaded: a "-" caption makes a
			// separator and an empty one a blank item.
			Assert.Equal( "〇号全画面電卓", w.Text );
			Assert.Equal( "＝", Ctl<MenuItem>( w, "menuSoftKeyLeft_WB" ).Text );
			Assert.Equal( "設定...", Ctl<MenuItem>( w, "menuSKROption" ).Text );
			Assert.Equal( "-", Ctl<MenuItem>( w, "menuItem57" ).Text );
			Assert.Equal( "", Ctl<MenuItem>( w, "menuItem29" ).Text );
			Assert.Equal( "*", Ctl<Button>( w, "btnMulti" ).Text );
		}

		[Fact]
		public void Buttons_ComputeLeftToRight()
		{
			MainWndPort w = OpenWindow();

			Press( w, "12+34" );
			Assert.Equal( "12 + 34", Panel( w ).Text );
			Menu( w, "menuSoftKeyLeft_WB" );
			Assert.Equal( "46", Panel( w ).Text );

			// Operators apply left to right as each is pressed, so 2 + 3 * 4 gives (2 + 3) * 4 =
			// 20, not 14.
			foreach( string[] sum in new[] { new[] { "1.5*4", "6" }, new[] { "10/4", "2.5" }, new[] { "2+3*4", "20" } } )
			{
				Press( w, sum[ 0 ] );
				Menu( w, "menuSoftKeyLeft" );
				Assert.Equal( sum[ 1 ], Panel( w ).Text );
			}
		}

		[DllImport( "libX11.so.6" )] static extern IntPtr XOpenDisplay( IntPtr name );
		[DllImport( "libX11.so.6" )] static extern int XFlush( IntPtr display );
		[DllImport( "libXtst.so.6" )] static extern int XTestFakeMotionEvent( IntPtr display, int screen, int x, int y, ulong delay );
		[DllImport( "libXtst.so.6" )] static extern int XTestFakeButtonEvent( IntPtr display, uint button, bool press, ulong delay );
		/// <summary>
		/// A null name opens the display given by the DISPLAY environment variable; this one
		/// connection serves every test in the class.
		/// </summary>
		static readonly IntPtr display = XOpenDisplay( IntPtr.Zero );

		/// <summary>
		/// Presses at one point of the panel and lets go at another, through the X server, so the
		/// press reaches the window as a user's would.
		/// </summary>
		static void Drag( MainWndPort w, double from, double to )
		{
			Label panel = Panel( w );
			string before = panel.Text;
			// The start point is at fraction from of the panel's width, halfway down. For a
			// 200-pixel panel, from 0.8 to 0.4 starts 160 pixels in and moves 80 pixels left.
			Point start = w.PointToScreen( new Point( panel.Left + (int) ( panel.Width * from ), panel.Top + panel.Height / 2 ) );
			XTestFakeMotionEvent( display, -1, start.X, start.Y, 0 );
			XTestFakeButtonEvent( display, 1, true, 0 );
			XTestFakeMotionEvent( display, -1, start.X + (int) ( panel.Width * ( to - from ) ), start.Y, 20 );
			XTestFakeButtonEvent( display, 1, false, 20 );
			// Waits for any change of the panel text, so a gesture that changes nothing runs the
			// full one-second wait.
			Deliver( w, text => text != before );
		}

		/// <summary>
		/// Sends the faked input and runs a message loop as Application.Run does (DoEvents skips
		/// the dialog-key handling) until the panel text fits, 1 s at most.
		/// </summary>
		static void Deliver( MainWndPort w, Func<string, bool> done )
		{
			// XFlush sends the queued fake events to the server before the loop starts.
			XFlush( display );
			ApplicationContext loop = new ApplicationContext();
			int ticks = 0;
			using( Timer timer = new Timer() )
			{
				timer.Interval = 10;
				// The timer ticks about every 10 ms on the UI thread. The loop ends when the text
				// fits or after 101 ticks, roughly a second, and callers then assert on whatever
				// is shown.
				timer.Tick += delegate { if( done( Panel( w ).Text ) || 100 < ++ticks ) loop.ExitThread(); };
				timer.Start();
				Application.Run( loop );
			}
		}

		static void Tap( MainWndPort w, double at )
		{
			Drag( w, at, at );
		}

		[DllImport( "libX11.so.6" )] static extern ulong XStringToKeysym( string name );
		[DllImport( "libX11.so.6" )] static extern byte XKeysymToKeycode( IntPtr display, ulong keysym );
		[DllImport( "libXtst.so.6" )] static extern int XTestFakeKeyEvent( IntPtr display, uint keycode, bool press, ulong delay );

		/// <summary>Types X key names on the keyboard and waits for the panel to show the text.</summary>
		static void Type( MainWndPort w, string shown, params string[] keys )
		{
			foreach( string key in keys )
			{
				// Key names are X keysym names, mapped to a keycode of the current keyboard; each
				// key is pressed and released at once.
				uint code = XKeysymToKeycode( display, XStringToKeysym( key ) );
				XTestFakeKeyEvent( display, code, true, 0 );
				XTestFakeKeyEvent( display, code, false, 0 );
			}
			Deliver( w, text => text == shown );
			Assert.Equal( shown, Panel( w ).Text );
		}

		[Fact]
		public void Keys_DigitsByCaptionAndSpecialKeys()
		{
			MainWndPort w = OpenWindow();
			w.Location = new Point( 40, 30 );
			Application.DoEvents();
			// A tap on the button that shows 7 gives it the focus, as a user's tap would.
			Button seven = Ctl<Button>( w, "btn1" );
			// Centre of btn1, which carries 7 in the layout the window opens with.
			Point inside = seven.PointToScreen( new Point( seven.Width / 2, seven.Height / 2 ) );
			XTestFakeMotionEvent( display, -1, inside.X, inside.Y, 0 );
			XTestFakeButtonEvent( display, 1, true, 0 );
			XTestFakeButtonEvent( display, 1, false, 20 );
			Deliver( w, text => text == "7" );

			// The texts trace the key mapping. Down is +, so 7.5 + 2; BackSpace drops the 2 and
			// Return gives 7.5 + 3 = 10.5. Left is *, Right / and Up -, so 10.5 * 2 / 3 = 7 -.
			// Delete clears all, so 4 - 1 = 3, and Delete after 0 leaves 0.
			Type( w, "7.5 + 2", "period", "5", "Down", "2" );
			Type( w, "10.5", "BackSpace", "3", "Return" );
			Type( w, "7 -", "Left", "2", "Right", "3", "Up" );
			Type( w, "3", "Delete", "4", "minus", "1", "Return" );
			Type( w, "0", "Delete" );
		}

		[Fact]
		public void PanelTapsAndSwipes_RunTheConfiguredActions()
		{
			Store( "Action_TapLeft", 0 );
			Store( "Action_TapCenter", 2 );
			Store( "Action_TapRight", 8 );
			Store( "Action_DoubleTap", 0 );
			MainWndPort w = OpenWindow();
			w.Location = new Point( 40, 30 );
			Application.DoEvents();

			Press( w, "5+3" );
			// At 0.9 of the width the right action turns 5 + 3 into 5 + -3; the centre tap then
			// gives 2 and the left tap 0.
			Tap( w, 0.9 );
			Assert.Equal( "5 + -3", Panel( w ).Text );
			Tap( w, 0.5 );
			Assert.Equal( "2", Panel( w ).Text );
			Tap( w, 0.1 );
			Assert.Equal( "0", Panel( w ).Text );

			Press( w, "123" );
			// A swipe of 20% of the width leaves 123 alone, 40% to the left removes the last
			// digit, and a swipe to the right clears.
			Drag( w, 0.8, 0.6 );
			Assert.Equal( "123", Panel( w ).Text );
			Drag( w, 0.8, 0.4 );
			Assert.Equal( "12", Panel( w ).Text );
			Drag( w, 0.1, 0.5 );
			Assert.Equal( "0", Panel( w ).Text );

			// With no centre action the panel is split in halves.
			Store( "Action_TapCenter", -1 );
			// Re-reads the actions so the changed centre action applies without a new window.
			Call( w, "LoadActionHandlerSettings" );
			Press( w, "4" );
			Tap( w, 0.6 );
			Assert.Equal( "-4", Panel( w ).Text );
			Tap( w, 0.4 );
			Assert.Equal( "0", Panel( w ).Text );

			// A second tap at the same point is a double tap: it runs its own action, and the window stays.
			Press( w, "8" );
			// The first tap negates 8; the second, at the same point, is a double tap and the
			// panel ends at 0.
			Tap( w, 0.6 );
			Tap( w, 0.6 );
			Assert.Equal( "0", Panel( w ).Text );
			Assert.False( w.IsDisposed );
		}

		[Fact]
		public void MenuItems_RunTheirActions()
		{
			Store( "ActionSpendingTaxRate", 8 );
			MainWndPort w = OpenWindow();

			// Percent gives 200 * 15 / 100 = 30.
			Press( w, "200*15" );
			Menu( w, "menuSKRPercent_WB" );
			Assert.Equal( "30", Panel( w ).Text );
			Menu( w, "ctxMenu_Reverse" );
			Assert.Equal( "-30", Panel( w ).Text );

			// A new number after a result starts afresh; at 8% 100 becomes 108 and back to 100,
			// and the plain and _WB items do the same work.
			Press( w, "100" );
			Menu( w, "menuSKRTax_Include" );
			Assert.Equal( "108", Panel( w ).Text );
			Menu( w, "cxtMenu_Tax_Exclude_WB" );
			Assert.Equal( "100", Panel( w ).Text );
			Menu( w, "ctxMenu_Clear_WB" );
			Press( w, "100" );
			Menu( w, "ctxMenu_Tax_Include" );
			Assert.Equal( "108", Panel( w ).Text );

			Press( w, "9+45" );
			// BS removes the 5 of 45, CE then the 4, and Enter completes 9 + 1 = 10.
			Menu( w, "menuSKRBackSpace" );
			Assert.Equal( "9 + 4", Panel( w ).Text );
			Menu( w, "ctxMenu_ClearEntry" );
			Assert.Equal( "9 +", Panel( w ).Text );
			Press( w, "1" );
			Menu( w, "cxtMenu_Enter_WB" );
			Assert.Equal( "10", Panel( w ).Text );
		}

		[Fact]
		public void MenuPopups_FollowTheLiveState()
		{
			MainWndPort w = OpenWindow();
			MenuItem percent = Ctl<MenuItem>( w, "menuSKRPercent" );
			MenuItem enter = Ctl<MenuItem>( w, "cxtMenu_Enter_WB" );

			// With an operator pending and no second operand, Percent and Enter are disabled; one
			// digit enables them.
			Press( w, "5+" );
			Call( w, "menuSKRSubMenu_Popup", w, EventArgs.Empty );
			Call( w, "menuSubMenu_WB_Popup", w, EventArgs.Empty );
			Assert.False( percent.Enabled );
			Assert.False( enter.Enabled );
			Press( w, "2" );
			Call( w, "menuSKRSubMenu_Popup", w, EventArgs.Empty );
			Call( w, "menuSubMenu_WB_Popup", w, EventArgs.Empty );
			Assert.True( percent.Enabled );
			Assert.True( enter.Enabled );
		}

		[Fact]
		public void LayoutMenu_ChangesCaptionsAndChecksTheStyle()
		{
			MainWndPort w = OpenWindow();
			Button btnDot = Ctl<Button>( w, "btnDot" );

			Assert.Equal( ".", btnDot.Text );
			Menu( w, "menuSKRLayout_PhoneTop" );
			// The layout items rewrite both Text and Tag: btnDot shows 1 with PhoneTop and 7 with
			// CalcTop, and btn1 shows 0 with CalcBottom.
			Assert.Equal( "1", btnDot.Text );
			Assert.Equal( "1", (string) btnDot.Tag );
			Menu( w, "cxtMenu_LayoutCalcTop_WB" );
			Assert.Equal( "7", btnDot.Text );
			Menu( w, "menuSKRLayout_CalcBottom" );
			Assert.Equal( "0", Ctl<Button>( w, "btn1" ).Text );
			Press( w, "7*3" );
			Menu( w, "menuSoftKeyLeft" );
			Assert.Equal( "21", Panel( w ).Text );

			// The popup checks the current style in both menu variants and unchecks the rest.
			Call( w, "menuPopupButtonStyleSubMenu", w, EventArgs.Empty );
			Assert.True( Ctl<MenuItem>( w, "menuSKRLayout_CalcBottom" ).Checked );
			Assert.True( Ctl<MenuItem>( w, "cxtMenu_LayoutCalcBottom_WB" ).Checked );
			Assert.False( Ctl<MenuItem>( w, "cxtMenu_LayoutCalcTop" ).Checked );
		}

		[Fact]
		public void FullScreen_TogglesTheMenu()
		{
			Store( "ActionInsertBlankLineInMenu", 1 );
			MainWndPort w = OpenWindow();

			// The checked full-screen item brings back the _WB menu, and menuSKRFullScr_WB removes
			// it again.
			Assert.Null( w.Menu );
			Call( w, "ctxtMenuPanel_WB_Popup", w, EventArgs.Empty );
			Assert.True( Ctl<MenuItem>( w, "cxtMenu_FullScreen_WB" ).Checked );
			Menu( w, "cxtMenu_FullScreen_WB" );
			Assert.Same( Get( w, "mainMenuPort_WB" ), w.Menu );
			Menu( w, "menuSKRFullScr_WB" );
			Assert.Null( w.Menu );
		}

		[Fact]
		public void OrientationMenu_SetsAndChecksTheAngle()
		{
			MainWndPort w = OpenWindow();

			Menu( w, "menuSKRScrOrient_Angle90" );
			// The item sets the system screen orientation, which the popup then shows as the only
			// checked angle.
			Assert.Equal( Microsoft.WindowsCE.Forms.ScreenOrientation.Angle90, SystemSettings.ScreenOrientation );
			Call( w, "menuSoftKeyRight_Click", w, EventArgs.Empty );
			Assert.True( Ctl<MenuItem>( w, "menuSKRScrOrient_Angle90" ).Checked );
			Assert.False( Ctl<MenuItem>( w, "menuSKRScrOrient_Angle0" ).Checked );

			Menu( w, "ctxScrOrg_Angle270_WB" );
			Call( w, "ctxtMenuPanel_WB_Popup", w, EventArgs.Empty );
			Assert.True( Ctl<MenuItem>( w, "ctxScrOrg_Angle270_WB" ).Checked );
			Assert.False( Ctl<MenuItem>( w, "ctxScrOrg_Angle90_WB" ).Checked );
			// Leaves the orientation at Angle0 when the test ends.
			Menu( w, "ctxScrOrg_Angle0" );
		}

		[Fact]
		public void TaxRate_SurvivesClear()
		{
			Store( "ActionSpendingTaxRate", 8 );
			MainWndPort w = OpenWindow();

			Press( w, "100" );
			Menu( w, "menuSKRTax_Include_WB" );
			// At 8%, 100 gives 108; neither Clear nor ClearEntry resets the rate, so 50 then gives
			// 54.
			Assert.Equal( "108", Panel( w ).Text );
			Menu( w, "menuSKRClear" );
			Press( w, "100" );
			Menu( w, "menuSKRTax_Include_WB" );
			Assert.Equal( "108", Panel( w ).Text );
			Menu( w, "menuSKRClearEntry_WB" );
			Press( w, "50" );
			Menu( w, "menuSKRTax_Include_WB" );
			Assert.Equal( "54", Panel( w ).Text );
		}

		[Fact]
		public void Display_CommasModesAndOverflowColours()
		{
			Store( "PanelFigure", 8 );
			MainWndPort w = OpenWindow();
			Label panel = Panel( w );

			Press( w, "1234567" );
			// With 8 figures, 1234567 fits and shows commas on Silver. 1234567 * 100 = 123456700
			// needs nine figures and turns the panel Violet, as does the divide-by-zero error.
			Assert.Equal( "1,234,567", panel.Text );
			Assert.Equal( Color.Silver.ToArgb(), panel.BackColor.ToArgb() );
			Press( w, "*100" );
			Menu( w, "menuSoftKeyLeft" );
			Assert.Equal( Color.Violet.ToArgb(), panel.BackColor.ToArgb() );
			Menu( w, "menuSKRClear" );
			Assert.Equal( Color.Silver.ToArgb(), panel.BackColor.ToArgb() );
			Press( w, "1/." );
			Menu( w, "menuSoftKeyLeft" );
			Assert.Equal( "Error!", panel.Text );
			Assert.Equal( Color.Violet.ToArgb(), panel.BackColor.ToArgb() );
			Menu( w, "menuSKRClear" );

			object calc = Get( w, "calcLogic" );
			Call( calc, "SetDisplayMode", 1 );
			Press( w, "12+3" );
			// Display mode 1 shows the operator and the entry; mode 2 shows only the entry.
			Assert.Equal( "+ 3", panel.Text );
			Call( calc, "SetDisplayMode", 2 );
			Press( w, "4" );
			Assert.Equal( "34", panel.Text );
		}

		[Fact]
		public void Display_ShrinksTheFontToFit()
		{
			MainWndPort w = OpenWindow();
			Label panel = Panel( w );
			float size = panel.Font.Size;

			// Seventeen digits are too wide at the normal size, so the font shrinks until the text
			// measures narrower than the panel; Clear restores the size.
			Press( w, "12345678901234567" );
			Assert.True( panel.Font.Size < size );
			using( Graphics g = panel.CreateGraphics() )
			{
				Assert.True( g.MeasureString( panel.Text, panel.Font ).Width < panel.Width );
			}
			Menu( w, "menuSKRClear" );
			Assert.Equal( size, panel.Font.Size );
		}

		[Fact]
		public void Panel_APartialRepaintDrawsTheTextAtItsCorner()
		{
			SingleLineLabel label = new SingleLineLabel();
			label.Size = new Size( 232, 40 );
			label.Font = new Font( FontFamily.GenericSansSerif, 24 );
			label.Text = "8";
			using( Bitmap bmp = new Bitmap( 232, 40 ) )
			using( Graphics g = Graphics.FromImage( bmp ) )
			{
				g.Clear( Color.White );
				// First a repaint of only the strip from x 150 to the edge, then a full one. The
				// test does not clip g, so text placed at the strip's corner would mark pixels at
				// x ≥ 100, which the counts below forbid.
				Call( label, "OnPaint", new PaintEventArgs( g, new Rectangle( 150, 0, 82, 40 ) ) );
				Call( label, "OnPaint", new PaintEventArgs( g, new Rectangle( 0, 0, 232, 40 ) ) );
				int left = 0, right = 0;
				for( int x = 0; x < 232; x++ )
				{
					for( int y = 0; y < 40; y++ )
					{
						if( bmp.GetPixel( x, y ).ToArgb() != Color.White.ToArgb() )
						{
							if( x < 100 ) left++; else right++;
						}
					}
				}
				Assert.True( left > 0 );
				Assert.Equal( 0, right );
			}
		}
	}
}
