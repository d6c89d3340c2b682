/*
 * Window that reads the product name and version from the running assembly's metadata and shows
 * them in two labels; its one menu item closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace FullScrCalc
{
	/// <summary>
	/// バージョン情報
	/// Shows the product name and version written in the program's assembly.
	/// </summary>
	public class VersionInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuLeftSoftKey;
		private System.Windows.Forms.Label labProduct;
		private System.Windows.Forms.Label labVersion;

		public VersionInfo()
		{
			InitializeComponent();

			Assembly	asm		= Assembly.GetExecutingAssembly();
			// GetExecutingAssembly is the assembly holding this code, so the text comes from its
			// AssemblyProduct attribute and AssemblyName.Version.
			labProduct.Text		= ((AssemblyProductAttribute) Attribute.GetCustomAttribute( asm, typeof(AssemblyProductAttribute) )).Product;
			labVersion.Text		= "Version " + asm.GetName().Version.ToString();
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuLeftSoftKey = new System.Windows.Forms.MenuItem();
			this.labProduct = new System.Windows.Forms.Label();
			this.labVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuLeftSoftKey);
			this.menuLeftSoftKey.Text = "閉じる";
			this.menuLeftSoftKey.Click += new System.EventHandler(this.menuLeftSoftKey_Click);
			// 
			// labProduct, labVersion
			// 
			this.labProduct.Location = new System.Drawing.Point(8, 16);
			this.labProduct.Size = new System.Drawing.Size(224, 24);
			this.labVersion.Location = new System.Drawing.Point(8, 48);
			this.labVersion.Size = new System.Drawing.Size(224, 24);
			// 
			// VersionInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.labVersion);
			this.Controls.Add(this.labProduct);
			this.Menu = this.mainMenu1;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);
		}

		private void menuLeftSoftKey_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
