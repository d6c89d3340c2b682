/*
 * Licence tests. With no key stored, the start check fails and no candidate key registers. The key
 * dialog's edit menu enables its items and edits the text box in step with the text and the
 * clipboard.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace FullScrCalc.Tests
{
	/// <summary>Jobs 2 and 3: the start is refused without a key; the key dialog's edit menu.</summary>
	public class LicenceTests : TestHost
	{
		[Fact]
		public void EmptyRegistry_RefusesTheStartAndEveryWrongKey()
		{
			LicenseShare licence = new LicenseShare();
			Assert.Equal( LicenseShare.RC_ERROR_NO_LICENSE, licence.BootOK() );

			RegistLicenseKey dialog = Keep( new RegistLicenseKey() );
			string typed = Ctl<TextBox>( dialog, "textLicenseKey" ).Text;
			// Three candidates: the text the dialog opens with, an empty string, and a key of
			// dashed four-letter groups.
			foreach( string key in new[] { typed, "", "ABCD-EFGH-JKLM-NPQR" } )
			{
				// the dialog's own check, on the key as menuRegist_Click passes it
				Assert.False( licence.IsValidSerialCode( key.Trim().ToUpper() ) );
				Assert.False( licence.RegistSerialCode( key.Trim().ToUpper() ) );
			}
			// Failed registrations leave no registry key behind, so the start check below still
			// fails.
			Assert.Null( Registry.LocalMachine.OpenSubKey( @"Software\FENVOFEN APP" ) );
			Assert.Equal( LicenseShare.RC_ERROR_NO_LICENSE, licence.BootOK() );
		}

		[Fact]
		public void EditMenu_FollowsTheTextAndTheClipboard()
		{
			RegistLicenseKey dialog = Keep( new RegistLicenseKey() );
			dialog.Show();
			TextBox text = Ctl<TextBox>( dialog, "textLicenseKey" );
			MenuItem paste = Ctl<MenuItem>( dialog, "menuEditPaste" );
			MenuItem cut = Ctl<MenuItem>( dialog, "menuEditCut" );

			// With the clipboard cleared, the popup disables Paste, yet the item is still run
			// below.
			Clipboard.Clear();
			Call( dialog, "menuSoftKeyMenu_Popup", dialog, System.EventArgs.Empty );
			Assert.False( paste.Enabled );
			Assert.True( cut.Enabled );
			Menu( dialog, "menuEditPaste" );

			Menu( dialog, "menuEditClear" );
			Assert.Equal( "", text.Text );
			Call( dialog, "menuSoftKeyMenu_Popup", dialog, System.EventArgs.Empty );
			// Cut stays enabled while the box holds text and turns off once Clear has emptied it.
			Assert.False( cut.Enabled );

			text.Text = "ABCD-1234";
			text.SelectAll();
			Menu( dialog, "menuEditCut" );
			Assert.Equal( "", text.Text );
			Call( dialog, "menuSoftKeyMenu_Popup", dialog, System.EventArgs.Empty );
			Assert.True( paste.Enabled );
			Menu( dialog, "menuEditPaste" );
			Menu( dialog, "menuEditPaste" );
			// Cut put the text on the clipboard, and each paste inserts it at the caret, giving
			// two copies.
			Assert.Equal( "ABCD-1234ABCD-1234", text.Text );

			text.Select( 0, 4 );
			Menu( dialog, "menuEditCopy" );
			Assert.Equal( "ABCD", Clipboard.GetDataObject().GetData( DataFormats.Text ) );

			// the menu's own cut, paste and clear leave nothing to undo, as on .NET Framework
			text.Select( 9, 9 );
			// Select(9, 9) covers the second copy. Cut leaves "ABCD-1234", Paste puts the cut text
			// back at the caret, and Clear empties the box, each with Undo disabled and without
			// effect.
			foreach( string item in new[] { "menuEditCut", "menuEditPaste", "menuEditClear" } )
			{
				Menu( dialog, item );
				string after = text.Text;
				Call( dialog, "menuSoftKeyMenu_Popup", dialog, System.EventArgs.Empty );
				Assert.False( Ctl<MenuItem>( dialog, "menuEditUndo" ).Enabled );
				Menu( dialog, "menuEditUndo" );
				Assert.Equal( after, text.Text );
			}
		}
	}
}
