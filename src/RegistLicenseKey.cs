/*
 * Dialog where the user types a license key, edits it through a soft-key menu of cut, copy, paste,
 * undo and clear, and then registers it. Registering trims and upper-cases the text, checks it
 * with LicenseShare.IsValidSerialCode, then stores it with RegistSerialCode. The dialog closes
 * with DialogResult.Yes on success, and with Cancel on a storage failure or when the Cancel item
 * is chosen. It stays open after an invalid key so the user can correct it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FullScrCalc
{
	/// <summary>
	/// ライセンスキー登録ダイアログ
	/// </summary>
	public class RegistLicenseKey : Form
	{
		public const int ID_REGIST = 1;
		public const int ID_CANCEL = 0;

		private IContainer components = null;
		private MainMenu mainRegistDlgMenu;
		private MenuItem menuRegist;
		private MenuItem menuSoftKeyMenu;
		private MenuItem menuEditCut;
		private MenuItem menuEditCopy;
		private MenuItem menuEditPaste;
		private MenuItem menuItem6;
		private MenuItem menuEditUndo;
		private MenuItem menuEditClear;
		private MenuItem menuItem7;
		private MenuItem menuCancel;
		private Label labLicenseKey;
		private TextBox textLicenseKey;
		private PictureBox icoFullScrCalc;
		private PictureBox icoSNZero;
		private PictureBox icoMFMTimer;
		private Label labThanks;
		private Label labMsg1;
		private Label labMsg2;

		public RegistLicenseKey()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RegistLicenseKey));
			this.mainRegistDlgMenu = new MainMenu();
			this.menuRegist = new MenuItem();
			this.menuSoftKeyMenu = new MenuItem();
			this.menuEditCut = new MenuItem();
			this.menuEditCopy = new MenuItem();
			this.menuEditPaste = new MenuItem();
			this.menuItem6 = new MenuItem();
			this.menuEditUndo = new MenuItem();
			this.menuEditClear = new MenuItem();
			this.menuItem7 = new MenuItem();
			this.menuCancel = new MenuItem();
			this.labLicenseKey = new Label();
			this.textLicenseKey = new TextBox();
			this.icoFullScrCalc = new PictureBox();
			this.icoSNZero = new PictureBox();
			this.icoMFMTimer = new PictureBox();
			this.labThanks = new Label();
			this.labMsg1 = new Label();
			this.labMsg2 = new Label();
			this.SuspendLayout();
			// 
			// mainRegistDlgMenu
			// 
			this.mainRegistDlgMenu.MenuItems.Add(this.menuRegist);
			this.mainRegistDlgMenu.MenuItems.Add(this.menuSoftKeyMenu);
			// 
			// menuRegist
			// 
			this.menuRegist.Text = "登録";
			this.menuRegist.Click += new EventHandler(this.menuRegist_Click);
			// 
			// menuSoftKeyMenu
			// 
			this.menuSoftKeyMenu.MenuItems.Add(this.menuEditCut);
			this.menuSoftKeyMenu.MenuItems.Add(this.menuEditCopy);
			this.menuSoftKeyMenu.MenuItems.Add(this.menuEditPaste);
			this.menuSoftKeyMenu.MenuItems.Add(this.menuItem6);
			this.menuSoftKeyMenu.MenuItems.Add(this.menuEditUndo);
			this.menuSoftKeyMenu.MenuItems.Add(this.menuEditClear);
			this.menuSoftKeyMenu.MenuItems.Add(this.menuItem7);
			this.menuSoftKeyMenu.MenuItems.Add(this.menuCancel);
			this.menuSoftKeyMenu.Text = "メニュー";
			this.menuSoftKeyMenu.Popup += new EventHandler(this.menuSoftKeyMenu_Popup);
			// 
			// menuEditCut
			// 
			this.menuEditCut.Text = "切り取り";
			this.menuEditCut.Click += new EventHandler(this.menuEditCut_Click);
			// 
			// menuEditCopy
			// 
			this.menuEditCopy.Text = "コピー";
			this.menuEditCopy.Click += new EventHandler(this.menuEditCopy_Click);
			// 
			// menuEditPaste
			// 
			this.menuEditPaste.Text = "貼り付け";
			this.menuEditPaste.Click += new EventHandler(this.menuEditPaste_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "-";
			// 
			// menuEditUndo
			// 
			this.menuEditUndo.Text = "元に戻す";
			this.menuEditUndo.Click += new EventHandler(this.menuEditUndo_Click);
			// 
			// menuEditClear
			// 
			this.menuEditClear.Text = "クリア";
			this.menuEditClear.Click += new EventHandler(this.menuEditClear_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "-";
			// 
			// menuCancel
			// 
			this.menuCancel.Text = "キャンセル";
			this.menuCancel.Click += new EventHandler(this.menuCancel_Click);
			// 
			// labLicenseKey
			// 
			this.labLicenseKey.Location = new Point(4, 4);
			this.labLicenseKey.Name = "labLicenseKey";
			this.labLicenseKey.Size = new Size(236, 20);
			this.labLicenseKey.Text = "ライセンスキー：\u3000（半角英数字とハイフン）";
			// 
			// textLicenseKey
			// 
			this.textLicenseKey.Location = new Point(4, 28);
			this.textLicenseKey.Name = "textLicenseKey";
			this.textLicenseKey.Size = new Size(233, 21);
			this.textLicenseKey.TabIndex = 1;
			this.textLicenseKey.Text = "(ここにライセンスキーを入力してください)";
			// 
			// icoFullScrCalc
			// 
			this.icoFullScrCalc.Image = ((Image)(resources.GetObject("icoFullScrCalc.Image")));
			this.icoFullScrCalc.Location = new Point(33, 61);
			this.icoFullScrCalc.Name = "icoFullScrCalc";
			this.icoFullScrCalc.Size = new Size(35, 33);
			// 
			// icoSNZero
			// 
			this.icoSNZero.Image = ((Image)(resources.GetObject("icoSNZero.Image")));
			this.icoSNZero.Location = new Point(93, 61);
			this.icoSNZero.Name = "icoSNZero";
			this.icoSNZero.Size = new Size(42, 39);
			// 
			// icoMFMTimer
			// 
			this.icoMFMTimer.Image = ((Image)(resources.GetObject("icoMFMTimer.Image")));
			this.icoMFMTimer.Location = new Point(155, 61);
			this.icoMFMTimer.Name = "icoMFMTimer";
			this.icoMFMTimer.Size = new Size(44, 39);
			// 
			// labThanks
			// 
			this.labThanks.Location = new Point(4, 107);
			this.labThanks.Name = "labThanks";
			this.labThanks.Size = new Size(233, 35);
			this.labThanks.Text = "\u3000「サンプル工房：〇号三本パック」をご購入いただき、ありがとうございます。";
			// 
			// labMsg1
			// 
			this.labMsg1.Location = new Point(4, 146);
			this.labMsg1.Name = "labMsg1";
			this.labMsg1.Size = new Size(233, 51);
			this.labMsg1.Text = "\u3000上のテキストボックスに Vector社のシェアレジで購入したライセンスキーを入力し、下のメニューの [登録] を実行してください。";
			// 
			// labMsg2
			// 
			this.labMsg2.Location = new Point(4, 203);
			this.labMsg2.Name = "labMsg2";
			this.labMsg2.Size = new Size(233, 51);
			this.labMsg2.Text = "(ライセンスキーの大文字と小文字は区別されませんが、全角と半角は区別されますのでご注意ください。)";
			// 
			// RegistLicenseKey
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.labMsg2);
			this.Controls.Add(this.labMsg1);
			this.Controls.Add(this.labThanks);
			this.Controls.Add(this.icoMFMTimer);
			this.Controls.Add(this.icoSNZero);
			this.Controls.Add(this.icoFullScrCalc);
			this.Controls.Add(this.textLicenseKey);
			this.Controls.Add(this.labLicenseKey);
			this.Menu = this.mainRegistDlgMenu;
			this.Name = "RegistLicenseKey";
			this.Text = "ライセンスキー登録";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs each time the menu opens, so item states follow the current text, the undo buffer
		/// and the clipboard. Paste is enabled only when the clipboard holds text.
		/// </summary>
		private void menuSoftKeyMenu_Popup(object sender, EventArgs e)
		{
			if (textLicenseKey.Text.Length != 0) {
				menuEditCut.Enabled		= true;
				menuEditCopy.Enabled	= true;
				menuEditClear.Enabled	= true;
			} else {
				menuEditCut.Enabled		= false;
				menuEditCopy.Enabled	= false;
				menuEditClear.Enabled	= false;
			}

			menuEditUndo.Enabled		= textLicenseKey.CanUndo;

			IDataObject		objData		= Clipboard.GetDataObject();
			if (objData != null && objData.GetDataPresent(DataFormats.Text)) {
				menuEditPaste.Enabled	= true;
			} else {
				menuEditPaste.Enabled	= false;
			}
		}

		private void menuRegist_Click(object sender, EventArgs e)
		{
			string			strKey;
			LicenseShare	objLicense	= new LicenseShare();

			// Trimming and upper-casing let keys typed with surrounding spaces or in lower case be
			// checked like the canonical form.
			strKey			= textLicenseKey.Text.Trim();
			strKey			= strKey.ToUpper();

			if (!objLicense.IsValidSerialCode(strKey)) {
				MessageBox.Show("入力されたライセンスキーは正しくありません。\n確認の上、再入力してください。", "〇号全画面電卓",
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}

			if (!objLicense.RegistSerialCode(strKey)) {
				MessageBox.Show("ライセンスの登録で、予期せぬエラーが起こりました。", "〇号全画面電卓",
				                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				// A failed store still closes the dialog, but with Cancel, so the caller can tell
				// it apart from success.
				DialogResult	= DialogResult.Cancel;
			} else {
				MessageBox.Show("登録が完了しました。\nご購入、ありがとうございます。", "〇号全画面電卓",
				                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				DialogResult	= DialogResult.Yes;
			}
			Close();
		}

		private void menuEditCut_Click(object sender, EventArgs e)
		{
			string			strText		= textLicenseKey.SelectedText;

			// The undo history is cleared after cut, paste and clear, so Undo cannot bring back
			// text these items changed.
			textLicenseKey.SelectedText	= "";
			textLicenseKey.ClearUndo();
			Clipboard.SetDataObject(strText);
		}

		private void menuEditCopy_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(textLicenseKey.SelectedText);
		}

		private void menuEditPaste_Click(object sender, EventArgs e)
		{
			IDataObject		objData		= Clipboard.GetDataObject();
			if (objData == null) {
				return;
			}
			// Pastes over the current selection, or inserts at the caret when nothing is selected.
			string			strText		= (string)objData.GetData(DataFormats.Text);

			textLicenseKey.SelectedText	= strText;
			textLicenseKey.ClearUndo();
		}

		private void menuEditUndo_Click(object sender, EventArgs e)
		{
			textLicenseKey.Undo();
		}

		private void menuEditClear_Click(object sender, EventArgs e)
		{
			textLicenseKey.Text			= "";
			textLicenseKey.ClearUndo();
		}

		private void menuCancel_Click(object sender, EventArgs e)
		{
			DialogResult	= DialogResult.Cancel;
			Close();
		}
	}
}
