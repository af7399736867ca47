/*
 * Builds an about dialog that fills the version, site and license labels when it loads, and opens
 * web pages from its link labels and buttons. The static LicenseKey, which other code sets before
 * the form is shown, picks the license status text and is shown as is. When it is non-empty, the
 * buy and get-key buttons are hidden. The close button is wired by the designer to btn_OK_Click
 * and ends the modal dialog with OK. The get-key button is wired to btn_donate_Click, which opens
 * a nested modal dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Menus;

namespace VideoLogoRemover
{
	public class frmAbout2 : CustomForm
	{
		private System.ComponentModel.IContainer components = null;

		public frmAbout2()
		{
			InitializeComponent();
		}

		public static string extraLabelText = "";
		/// <summary>
		/// Static, so one value is shared by every instance. It is read only in the Load handler,
		/// so a change made after the form has loaded shows only the next time the form is opened.
		/// </summary>
		public static string LicenseKey = "";

		private void frmAbout2_Load(object sender, System.EventArgs e)
		{
		  this.lbl_version.Text = Resources.Links.Version + StringTable.Get(11945);
		  this.label12.Text = Resources.Links.WWW_SITE;

		  // The key is compared by value with string.Empty, so a null key takes the else branch,
		  // the same as a real key.
		  if (VideoLogoRemover.frmAbout2.LicenseKey == string.Empty) {
		    this.lbl_version1.Text = Localizer.GetString(StringTable.Get(12093));
		  } else {
		    this.lbl_version1.Text = Localizer.GetString(StringTable.Get(12146));
		  }
		  
		  this.lbl_LT.Text = VideoLogoRemover.frmAbout2.LicenseKey;

		  if (VideoLogoRemover.frmAbout2.LicenseKey!=string.Empty)
		  {
		    this.btn_getkey.Visible = false;
		    this.btn_buykey.Visible = false;
		  }
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
		  // Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
		  // return OK.
		  DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// This handler is raised by lbl_Lab's LinkClicked, not by www's; www raises
		/// lbl_Lab_LinkClicked instead.
		/// </summary>
		private void www_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(StringTable.Get(12201));
		}

		private void lbl_Lab_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(StringTable.Get(12260));
		}

		private void btn_buykey_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process p = System.Diagnostics.Process.Start(Resources.Links.WEBSTORE_ORDER_URL);
		}

		/// <summary>
		/// Wired to btn_getkey. The nested form is disposed as soon as ShowDialog returns, because
		/// a form shown modally is not disposed when it closes.
		/// </summary>
		private void btn_donate_Click(object sender, System.EventArgs e)
		{
		  frmAdeia form = new frmAdeia();
		  DialogResult ret = form.ShowDialog();
		  form.Dispose();
			
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this null check keeps Dispose
				// from failing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout2));
			this.line7 = new VideoLogoRemover.NiceLine();
			this.line2 = new VideoLogoRemover.NiceLine();
			this.lbl_belbenexWWW = new System.Windows.Forms.Label();
			this.www = new VideoLogoRemover.URLLinkLabel();
			this.lbl_logo = new System.Windows.Forms.Label();
			this.lbl_Lab = new VideoLogoRemover.URLLinkLabel();
			this.lbl_logoimg = new System.Windows.Forms.PictureBox();
			this.btn_x = new System.Windows.Forms.Button();
			this.lbl_version = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new VideoLogoRemover.URLLinkLabel();
			this.btn_buykey = new System.Windows.Forms.Button();
			this.lbl_version1 = new System.Windows.Forms.Label();
			this.btn_getkey = new System.Windows.Forms.Button();
			this.line1 = new VideoLogoRemover.NiceLine();
			this.label3 = new System.Windows.Forms.Label();
			this.lbl_LT = new System.Windows.Forms.Label();
			this.line4 = new VideoLogoRemover.NiceLine();
			this.label5 = new System.Windows.Forms.Label();
			this.lbl_contact = new VideoLogoRemover.URLLinkLabel();
			this.lbl_center = new System.Windows.Forms.Label();
			this.lbl_translations = new VideoLogoRemover.URLLinkLabel();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lbl_help = new VideoLogoRemover.URLLinkLabel();
			this.label9 = new System.Windows.Forms.Label();
			this.lbl_affiliate = new VideoLogoRemover.URLLinkLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.line3 = new VideoLogoRemover.NiceLine();
			((System.ComponentModel.ISupportInitialize)(this.lbl_logoimg)).BeginInit();
			this.SuspendLayout();
			// 
			// line7
			// 
			this.line7.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.line7, "line7");
			this.line7.Name = "line7";
			// 
			// line2
			// 
			this.line2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.line2, "line2");
			this.line2.Name = "line2";
			// 
			// lbl_belbenexWWW
			// 
			resources.ApplyResources(this.lbl_belbenexWWW, "lbl_belbenexWWW");
			this.lbl_belbenexWWW.BackColor = System.Drawing.Color.Transparent;
			this.lbl_belbenexWWW.Name = "lbl_belbenexWWW";
			// 
			// www
			// 
			resources.ApplyResources(this.www, "www");
			this.www.BackColor = System.Drawing.Color.Transparent;
			this.www.Name = "www";
			this.www.TabStop = true;
			this.www.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_Lab_LinkClicked);
			// 
			// lbl_logo
			// 
			resources.ApplyResources(this.lbl_logo, "lbl_logo");
			this.lbl_logo.BackColor = System.Drawing.Color.Transparent;
			this.lbl_logo.Name = "lbl_logo";
			// 
			// lbl_Lab
			// 
			resources.ApplyResources(this.lbl_Lab, "lbl_Lab");
			this.lbl_Lab.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Lab.Name = "lbl_Lab";
			this.lbl_Lab.TabStop = true;
			this.lbl_Lab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.www_LinkClicked);
			// 
			// lbl_logoimg
			// 
			this.lbl_logoimg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_logoimg.Image = ((System.Drawing.Image)(Icons._belbenex_logo_official));
			resources.ApplyResources(this.lbl_logoimg, "lbl_logoimg");
			this.lbl_logoimg.Name = "lbl_logoimg";
			this.lbl_logoimg.TabStop = false;
			// 
			// btn_x
			// 
			this.btn_x.Image = ((System.Drawing.Image)(Icons.ExitIcon));
			resources.ApplyResources(this.btn_x, "btn_x");
			this.btn_x.Name = "btn_x";
			this.btn_x.UseVisualStyleBackColor = true;
			this.btn_x.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// lbl_version
			// 
			this.lbl_version.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lbl_version, "lbl_version");
			this.lbl_version.Name = "lbl_version";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Name = "label11";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Name = "label12";
			this.label12.TabStop = true;
			// 
			// btn_buykey
			// 
			this.btn_buykey.BackColor = System.Drawing.Color.Gold;
			resources.ApplyResources(this.btn_buykey, "btn_buykey");
			this.btn_buykey.ForeColor = System.Drawing.Color.DarkBlue;
			this.btn_buykey.Image = ((System.Drawing.Image)(Icons.cart_icon_b_24));
			this.btn_buykey.Name = "btn_buykey";
			this.btn_buykey.UseVisualStyleBackColor = false;
			this.btn_buykey.Click += new System.EventHandler(this.btn_buykey_Click);
			// 
			// lbl_version1
			// 
			resources.ApplyResources(this.lbl_version1, "lbl_version1");
			this.lbl_version1.BackColor = System.Drawing.Color.Transparent;
			this.lbl_version1.ForeColor = System.Drawing.Color.DarkBlue;
			this.lbl_version1.Name = "lbl_version1";
			// 
			// btn_getkey
			// 
			this.btn_getkey.Image = ((System.Drawing.Image)(Icons.key1));
			resources.ApplyResources(this.btn_getkey, "btn_getkey");
			this.btn_getkey.Name = "btn_getkey";
			this.btn_getkey.UseVisualStyleBackColor = true;
			this.btn_getkey.Click += new System.EventHandler(this.btn_donate_Click);
			// 
			// line1
			// 
			this.line1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.line1, "line1");
			this.line1.Name = "line1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.DarkBlue;
			this.label3.Name = "label3";
			// 
			// lbl_LT
			// 
			resources.ApplyResources(this.lbl_LT, "lbl_LT");
			this.lbl_LT.BackColor = System.Drawing.Color.Transparent;
			this.lbl_LT.ForeColor = System.Drawing.Color.DarkBlue;
			this.lbl_LT.Name = "lbl_LT";
			// 
			// line4
			// 
			this.line4.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.line4, "line4");
			this.line4.Name = "line4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Name = "label5";
			// 
			// lbl_contact
			// 
			resources.ApplyResources(this.lbl_contact, "lbl_contact");
			this.lbl_contact.BackColor = System.Drawing.Color.Transparent;
			this.lbl_contact.Name = "lbl_contact";
			this.lbl_contact.TabStop = true;
			// 
			// lbl_center
			// 
			resources.ApplyResources(this.lbl_center, "lbl_center");
			this.lbl_center.BackColor = System.Drawing.Color.Transparent;
			this.lbl_center.Name = "lbl_center";
			// 
			// lbl_translations
			// 
			resources.ApplyResources(this.lbl_translations, "lbl_translations");
			this.lbl_translations.BackColor = System.Drawing.Color.Transparent;
			this.lbl_translations.Name = "lbl_translations";
			this.lbl_translations.TabStop = true;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Name = "label6";
			// 
			// lbl_help
			// 
			resources.ApplyResources(this.lbl_help, "lbl_help");
			this.lbl_help.BackColor = System.Drawing.Color.Transparent;
			this.lbl_help.Name = "lbl_help";
			this.lbl_help.TabStop = true;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Name = "label9";
			// 
			// lbl_affiliate
			// 
			resources.ApplyResources(this.lbl_affiliate, "lbl_affiliate");
			this.lbl_affiliate.BackColor = System.Drawing.Color.Transparent;
			this.lbl_affiliate.Name = "lbl_affiliate";
			this.lbl_affiliate.TabStop = true;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// line3
			// 
			this.line3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.line3, "line3");
			this.line3.Name = "line3";
			// 
			// frmAbout2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.line3);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lbl_contact);
			this.Controls.Add(this.lbl_center);
			this.Controls.Add(this.lbl_translations);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lbl_help);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.lbl_affiliate);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.line4);
			this.Controls.Add(this.lbl_LT);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.line1);
			this.Controls.Add(this.btn_getkey);
			this.Controls.Add(this.lbl_version1);
			this.Controls.Add(this.btn_buykey);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.line7);
			this.Controls.Add(this.line2);
			this.Controls.Add(this.lbl_belbenexWWW);
			this.Controls.Add(this.www);
			this.Controls.Add(this.lbl_logo);
			this.Controls.Add(this.lbl_Lab);
			this.Controls.Add(this.lbl_logoimg);
			this.Controls.Add(this.btn_x);
			this.Controls.Add(this.lbl_version);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout2";
			this.Load += new System.EventHandler(this.frmAbout2_Load);
			((System.ComponentModel.ISupportInitialize)(this.lbl_logoimg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label lbl_belbenexWWW;
		private System.Windows.Forms.Button btn_x;
		private System.Windows.Forms.PictureBox lbl_logoimg;
		private VideoLogoRemover.URLLinkLabel www;
		private System.Windows.Forms.Label lbl_logo;
		private System.Windows.Forms.Label label11;
		private VideoLogoRemover.URLLinkLabel label12;
		private VideoLogoRemover.NiceLine line7;
		private VideoLogoRemover.NiceLine line2;
		private VideoLogoRemover.NiceLine line3;
		private System.Windows.Forms.Label lbl_version;
		private System.Windows.Forms.Button btn_buykey;
		private System.Windows.Forms.Button btn_getkey;
		private System.Windows.Forms.Label lbl_version1;
		private VideoLogoRemover.NiceLine line1;
		private System.Windows.Forms.Label lbl_LT;
		private System.Windows.Forms.Label label3;
		private VideoLogoRemover.NiceLine line4;
		private VideoLogoRemover.URLLinkLabel lbl_contact;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label8;
		private VideoLogoRemover.URLLinkLabel lbl_translations;
		private System.Windows.Forms.Label lbl_center;
		private System.Windows.Forms.Label label9;
		private VideoLogoRemover.URLLinkLabel lbl_affiliate;
		private System.Windows.Forms.Label label6;
		private VideoLogoRemover.URLLinkLabel lbl_help;
		private VideoLogoRemover.URLLinkLabel lbl_Lab;
		private System.Windows.Forms.Label label7;
	}
}
