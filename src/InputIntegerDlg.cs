/*
 * Modal dialog that asks for one whole number. The constructor shows the initial, minimum and
 * maximum values as labels and bounds a NumericUpDown to that range. OK or Cancel on the menu sets
 * DialogResult to close it, and the caller then reads Value.
 */
using System;
using System.Windows.Forms;

namespace FullScrCalc
{
	/// <summary>
	/// 整数入力ダイアログ
	/// Value is the entered integer, always within the min..max given to the constructor.
	/// </summary>
	public class InputIntegerDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuOK;
		private System.Windows.Forms.MenuItem menuCancel;
		private System.Windows.Forms.Label labInitValue;
		private System.Windows.Forms.Label labMinValue;
		private System.Windows.Forms.Label labMaxValue;
		private System.Windows.Forms.NumericUpDown numValue;

		public InputIntegerDlg( int iValue, int iMin, int iMax )
		{
			InitializeComponent();

			labInitValue.Text	= Properties.Resources.LabInitValue + iValue.ToString();
			labMinValue.Text	= Properties.Resources.LabMinValue + iMin.ToString();
			labMaxValue.Text	= Properties.Resources.LabMaxValue + iMax.ToString();

			// Minimum and Maximum are set before Value because NumericUpDown rejects a Value
			// outside its range. With 0..100 and an initial 150, the line below stores 100.
			numValue.Minimum	= iMin;
			numValue.Maximum	= iMax;
			//	範囲外の初期値は範囲内に収める
			numValue.Value		= Math.Max( iMin, Math.Min( iMax, iValue ) );
		}

		public int Value
		{
			get { return (int) numValue.Value; }
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuOK = new System.Windows.Forms.MenuItem();
			this.menuCancel = new System.Windows.Forms.MenuItem();
			this.labInitValue = new System.Windows.Forms.Label();
			this.labMinValue = new System.Windows.Forms.Label();
			this.labMaxValue = new System.Windows.Forms.Label();
			this.numValue = new System.Windows.Forms.NumericUpDown();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuOK);
			this.mainMenu1.MenuItems.Add(this.menuCancel);
			this.menuOK.Text = "OK";
			this.menuOK.Click += new System.EventHandler(this.menuOK_Click);
			this.menuCancel.Text = "キャンセル";
			this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
			// 
			// labInitValue, labMinValue, labMaxValue
			// 
			this.labInitValue.Location = new System.Drawing.Point(8, 8);
			this.labInitValue.Size = new System.Drawing.Size(224, 20);
			this.labMinValue.Location = new System.Drawing.Point(8, 32);
			this.labMinValue.Size = new System.Drawing.Size(224, 20);
			this.labMaxValue.Location = new System.Drawing.Point(8, 56);
			this.labMaxValue.Size = new System.Drawing.Size(224, 20);
			// 
			// numValue
			// 
			this.numValue.Location = new System.Drawing.Point(8, 88);
			this.numValue.Size = new System.Drawing.Size(100, 22);
			// 
			// InputIntegerDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.numValue);
			this.Controls.Add(this.labMaxValue);
			this.Controls.Add(this.labMinValue);
			this.Controls.Add(this.labInitValue);
			this.Menu = this.mainMenu1;
			this.Text = "数値の入力";
			this.ResumeLayout(false);
		}

		private void menuOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a form shown with ShowDialog ends the dialog with that
			// result.
			DialogResult	= DialogResult.OK;
		}

		private void menuCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult	= DialogResult.Cancel;
		}
	}
}
