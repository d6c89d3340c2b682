using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FullScrCalc.Tests
{
	/// <summary>The settings dialog's parts, version info (job 12) and usage help (job 13).</summary>
	public class DialogTests : TestHost
	{
		[Fact]
		public void ComboBoxEx_NeverHandsABlankToAHandler()
		{
			Form form = Keep( new Form() );
			ComboBoxEx list = new ComboBoxEx();
			form.Controls.Add( list );
			form.Show();
			List<object> seen = new List<object>();
			list.SelectedIndexChanged += delegate
			{
				if( !list.PreProcessIndexChanged() ) seen.Add( list.SelectedItem );
			};
			OptionWnd.ComboBoxItem a = new OptionWnd.ComboBoxItem( "A", 1 );
			OptionWnd.ComboBoxItem b = new OptionWnd.ComboBoxItem( "B", 2 );
			list.Items.Add( a );
			list.Items.Add( b );
			OptionWnd.InsertBlankLineBetweenItems( list, true );

			Assert.Equal( ComboBoxStyle.DropDownList, list.DropDownStyle );
			// "", A, "", B, "": a blank is passed over in the direction of the move (Down, Up),
			// and at either end the selection stays where it was
			list.SelectedItem = a;
			list.SelectedIndex = 2;
			Assert.Same( b, list.SelectedItem );
			list.SelectedIndex = 4;
			list.SelectedIndex = 2;
			Assert.Same( a, list.SelectedItem );
			list.SelectedIndex = 0;
			list.SelectedIndex = -1;
			Assert.Equal( new object[] { a, b, b, a, a }, seen.ToArray() );
		}

		[Fact]
		public void InputIntegerDlg_KeepsTheValueWithinItsRange()
		{
			InputIntegerDlg dialog = Keep( new InputIntegerDlg( 30, 0, 80 ) );
			Assert.Equal( 30, dialog.Value );
			Assert.Equal( Properties.Resources.LabMaxValue + "80", Ctl<Label>( dialog, "labMaxValue" ).Text );
			Assert.Equal( 100, Keep( new InputIntegerDlg( 120, 0, 100 ) ).Value );
			Assert.Equal( 0, Keep( new InputIntegerDlg( -5, 0, 100 ) ).Value );

			dialog.Show();
			Ctl<NumericUpDown>( dialog, "numValue" ).Text = "500";
			Assert.Equal( 80, dialog.Value );
			Menu( dialog, "menuOK" );
			Assert.Equal( DialogResult.OK, dialog.DialogResult );
		}

		[Fact]
		public void VersionInfo_ShowsNameAndVersionAndClosesByItsMenu()
		{
			VersionInfo dialog = Keep( new VersionInfo() );
			Assert.Equal( "〇号全画面電卓", Ctl<Label>( dialog, "labProduct" ).Text );
			Assert.Equal( "Version " + typeof(MainWndPort).Assembly.GetName().Version, Ctl<Label>( dialog, "labVersion" ).Text );

			dialog.Show();
			Menu( dialog, "menuLeftSoftKey" );
			Assert.True( dialog.IsDisposed );
		}

		[Fact]
		public void UsageHelp_StandsBesideTheProgram()
		{
			// the path menuSKRHelp_Click builds, with this host's separator; the test runner runs a
			// shadow copy of the program, so its own folder comes from CodeBase
			string program = new System.Uri( typeof(MainWndPort).Assembly.CodeBase ).LocalPath;
			string help = Path.Combine( Path.GetDirectoryName( program ), "Help", "UsageHelp.htm" );
			Assert.Contains( "使用方法", File.ReadAllText( help ) );
		}
	}
}
