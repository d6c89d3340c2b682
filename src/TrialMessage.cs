/*
 * Shows a web page in a full-window browser with a single menu item that closes the form. The
 * caller passes the page address and window title through SetURL and SetTitle, and the Load
 * handler applies both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FullScrCalc
{
	/// <summary>
	/// TrialMessage の概要の説明です。
	/// </summary>
	public class TrialMessage : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
        private WebBrowser webBrowser;
        private MenuItem menuLeftSoftKey;

        private string strURL;
        private string strTitle;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuLeftSoftKey = new System.Windows.Forms.MenuItem();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuLeftSoftKey);
			this.menuLeftSoftKey.Text = "閉じる";
			this.menuLeftSoftKey.Click += new System.EventHandler(this.menuLeftSoftKey_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(240, 268);
			// 
			// TrialMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.webBrowser);
			this.Menu = this.mainMenu1;
			this.Name = "TrialMessage";
			this.Text = "TrialMessage";
			this.Load += new System.EventHandler(this.TrialMessage_Load);
			this.ResumeLayout(false);

		}

		public TrialMessage()
		{
			//
			// デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        public void SetURL(string NewURL)
        {
            strURL = NewURL;
        }

        public void SetTitle(string NewTitle)
        {
            strTitle = NewTitle;
        }

        /// <summary>
        /// Load reads the title and address once, so SetURL and SetTitle must be called before the
        /// form is shown; a null address makes the Uri constructor throw.
        /// </summary>
        private void TrialMessage_Load(object sender, System.EventArgs e)
        {
            this.Text = strTitle;
            webBrowser.Navigate(new Uri(strURL));
        }

		private void menuLeftSoftKey_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
