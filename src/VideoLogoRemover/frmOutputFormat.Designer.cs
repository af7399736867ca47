using System.Windows.Forms;

namespace VideoLogoRemover
{
    partial class frmOutputFormat : CustomForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutputFormat));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEditProfileCategory = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabVideoParams = new System.Windows.Forms.TabPage();
            this.cbCopyMetadata = new System.Windows.Forms.CheckBox();
            this.cbDeinterlace = new System.Windows.Forms.CheckBox();
            this.cbTwoPass = new System.Windows.Forms.CheckBox();
            this.cmbAspectRatio = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbVideoSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVideoFrameRate = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbVideoBitrate = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabAudioParams = new System.Windows.Forms.TabPage();
            this.cbMute = new System.Windows.Forms.CheckBox();
            this.cbNormalize = new System.Windows.Forms.CheckBox();
            this.cmbVolume = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbAudioChannels = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbSampleRate = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbAudioBitrate = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tabAdditionalParams = new System.Windows.Forms.TabPage();
            this.txt2ndParameters = new System.Windows.Forms.RichTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt1stParameters = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAdditionalParameters = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lvwProfileCategories = new System.Windows.Forms.ListView();
            this.colProfileCategoryNames = new System.Windows.Forms.ColumnHeader();
            this.lvwProfiles = new System.Windows.Forms.ListView();
            this.colProfileNames = new System.Windows.Forms.ColumnHeader();
            this.btnClean = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabVideoParams.SuspendLayout();
            this.tabAudioParams.SuspendLayout();
            this.tabAdditionalParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Image = global::App.Menus.Icons.delete;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click_1);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Image = global::App.Menus.Icons.ExitIcon;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Image = global::App.Menus.Icons.check;
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.ForeColor = System.Drawing.Color.DarkBlue;
            this.label45.Name = "label45";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Image = global::App.Menus.Icons.document_new;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEditProfileCategory
            // 
            resources.ApplyResources(this.btnEditProfileCategory, "btnEditProfileCategory");
            this.btnEditProfileCategory.Image = global::App.Menus.Icons.edit;
            this.btnEditProfileCategory.Name = "btnEditProfileCategory";
            this.btnEditProfileCategory.UseVisualStyleBackColor = true;
            this.btnEditProfileCategory.Click += new System.EventHandler(this.btnEditProfileCategory_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabVideoParams);
            this.tabControl1.Controls.Add(this.tabAudioParams);
            this.tabControl1.Controls.Add(this.tabAdditionalParams);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabVideoParams
            // 
            this.tabVideoParams.Controls.Add(this.cbCopyMetadata);
            this.tabVideoParams.Controls.Add(this.cbDeinterlace);
            this.tabVideoParams.Controls.Add(this.cbTwoPass);
            this.tabVideoParams.Controls.Add(this.cmbAspectRatio);
            this.tabVideoParams.Controls.Add(this.label9);
            this.tabVideoParams.Controls.Add(this.cmbVideoSize);
            this.tabVideoParams.Controls.Add(this.label1);
            this.tabVideoParams.Controls.Add(this.cmbVideoFrameRate);
            this.tabVideoParams.Controls.Add(this.label5);
            this.tabVideoParams.Controls.Add(this.cmbVideoBitrate);
            this.tabVideoParams.Controls.Add(this.label8);
            resources.ApplyResources(this.tabVideoParams, "tabVideoParams");
            this.tabVideoParams.Name = "tabVideoParams";
            this.tabVideoParams.UseVisualStyleBackColor = true;
            // 
            // cbCopyMetadata
            // 
            resources.ApplyResources(this.cbCopyMetadata, "cbCopyMetadata");
            this.cbCopyMetadata.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbCopyMetadata.Name = "cbCopyMetadata";
            this.cbCopyMetadata.UseVisualStyleBackColor = true;
            // 
            // cbDeinterlace
            // 
            resources.ApplyResources(this.cbDeinterlace, "cbDeinterlace");
            this.cbDeinterlace.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbDeinterlace.Name = "cbDeinterlace";
            this.cbDeinterlace.UseVisualStyleBackColor = true;
            // 
            // cbTwoPass
            // 
            resources.ApplyResources(this.cbTwoPass, "cbTwoPass");
            this.cbTwoPass.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbTwoPass.Name = "cbTwoPass";
            this.cbTwoPass.UseVisualStyleBackColor = true;
            // 
            // cmbAspectRatio
            // 
            this.cmbAspectRatio.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAspectRatio, "cmbAspectRatio");
            this.cmbAspectRatio.Name = "cmbAspectRatio";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.DarkBlue;
            this.label9.Name = "label9";
            // 
            // cmbVideoSize
            // 
            this.cmbVideoSize.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVideoSize, "cmbVideoSize");
            this.cmbVideoSize.Name = "cmbVideoSize";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Name = "label1";
            // 
            // cmbVideoFrameRate
            // 
            this.cmbVideoFrameRate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVideoFrameRate, "cmbVideoFrameRate");
            this.cmbVideoFrameRate.Name = "cmbVideoFrameRate";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            this.label5.Name = "label5";
            // 
            // cmbVideoBitrate
            // 
            this.cmbVideoBitrate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVideoBitrate, "cmbVideoBitrate");
            this.cmbVideoBitrate.Name = "cmbVideoBitrate";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.DarkBlue;
            this.label8.Name = "label8";
            // 
            // tabAudioParams
            // 
            this.tabAudioParams.Controls.Add(this.cbMute);
            this.tabAudioParams.Controls.Add(this.cbNormalize);
            this.tabAudioParams.Controls.Add(this.cmbVolume);
            this.tabAudioParams.Controls.Add(this.label11);
            this.tabAudioParams.Controls.Add(this.cmbAudioChannels);
            this.tabAudioParams.Controls.Add(this.label13);
            this.tabAudioParams.Controls.Add(this.cmbSampleRate);
            this.tabAudioParams.Controls.Add(this.label14);
            this.tabAudioParams.Controls.Add(this.cmbAudioBitrate);
            this.tabAudioParams.Controls.Add(this.label16);
            resources.ApplyResources(this.tabAudioParams, "tabAudioParams");
            this.tabAudioParams.Name = "tabAudioParams";
            this.tabAudioParams.UseVisualStyleBackColor = true;
            // 
            // cbMute
            // 
            resources.ApplyResources(this.cbMute, "cbMute");
            this.cbMute.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbMute.Name = "cbMute";
            this.cbMute.UseVisualStyleBackColor = true;
            // 
            // cbNormalize
            // 
            resources.ApplyResources(this.cbNormalize, "cbNormalize");
            this.cbNormalize.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbNormalize.Name = "cbNormalize";
            this.cbNormalize.UseVisualStyleBackColor = true;
            // 
            // cmbVolume
            // 
            this.cmbVolume.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVolume, "cmbVolume");
            this.cmbVolume.Name = "cmbVolume";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.DarkBlue;
            this.label11.Name = "label11";
            // 
            // cmbAudioChannels
            // 
            this.cmbAudioChannels.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAudioChannels, "cmbAudioChannels");
            this.cmbAudioChannels.Name = "cmbAudioChannels";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.DarkBlue;
            this.label13.Name = "label13";
            // 
            // cmbSampleRate
            // 
            this.cmbSampleRate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSampleRate, "cmbSampleRate");
            this.cmbSampleRate.Name = "cmbSampleRate";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.DarkBlue;
            this.label14.Name = "label14";
            // 
            // cmbAudioBitrate
            // 
            this.cmbAudioBitrate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAudioBitrate, "cmbAudioBitrate");
            this.cmbAudioBitrate.Name = "cmbAudioBitrate";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.DarkBlue;
            this.label16.Name = "label16";
            // 
            // tabAdditionalParams
            // 
            this.tabAdditionalParams.Controls.Add(this.txt2ndParameters);
            this.tabAdditionalParams.Controls.Add(this.label7);
            this.tabAdditionalParams.Controls.Add(this.txt1stParameters);
            this.tabAdditionalParams.Controls.Add(this.label3);
            this.tabAdditionalParams.Controls.Add(this.txtAdditionalParameters);
            this.tabAdditionalParams.Controls.Add(this.label6);
            resources.ApplyResources(this.tabAdditionalParams, "tabAdditionalParams");
            this.tabAdditionalParams.Name = "tabAdditionalParams";
            this.tabAdditionalParams.UseVisualStyleBackColor = true;
            // 
            // txt2ndParameters
            // 
            resources.ApplyResources(this.txt2ndParameters, "txt2ndParameters");
            this.txt2ndParameters.Name = "txt2ndParameters";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.DarkBlue;
            this.label7.Name = "label7";
            // 
            // txt1stParameters
            // 
            resources.ApplyResources(this.txt1stParameters, "txt1stParameters");
            this.txt1stParameters.Name = "txt1stParameters";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.DarkBlue;
            this.label3.Name = "label3";
            // 
            // txtAdditionalParameters
            // 
            resources.ApplyResources(this.txtAdditionalParameters, "txtAdditionalParameters");
            this.txtAdditionalParameters.Name = "txtAdditionalParameters";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Name = "label6";
            // 
            // lvwProfileCategories
            // 
            resources.ApplyResources(this.lvwProfileCategories, "lvwProfileCategories");
            this.lvwProfileCategories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProfileCategoryNames});
            this.lvwProfileCategories.FullRowSelect = true;
            this.lvwProfileCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwProfileCategories.HideSelection = false;
            this.lvwProfileCategories.MultiSelect = false;
            this.lvwProfileCategories.Name = "lvwProfileCategories";
            this.lvwProfileCategories.ShowGroups = false;
            this.lvwProfileCategories.UseCompatibleStateImageBehavior = false;
            this.lvwProfileCategories.View = System.Windows.Forms.View.Details;
            this.lvwProfileCategories.SelectedIndexChanged += new System.EventHandler(this.lvwProfileCategories_SelectedIndexChanged);
            // 
            // colProfileCategoryNames
            // 
            resources.ApplyResources(this.colProfileCategoryNames, "colProfileCategoryNames");
            // 
            // lvwProfiles
            // 
            resources.ApplyResources(this.lvwProfiles, "lvwProfiles");
            this.lvwProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProfileNames});
            this.lvwProfiles.FullRowSelect = true;
            this.lvwProfiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwProfiles.HideSelection = false;
            this.lvwProfiles.MultiSelect = false;
            this.lvwProfiles.Name = "lvwProfiles";
            this.lvwProfiles.ShowGroups = false;
            this.lvwProfiles.UseCompatibleStateImageBehavior = false;
            this.lvwProfiles.View = System.Windows.Forms.View.Details;
            // 
            // colProfileNames
            // 
            resources.ApplyResources(this.colProfileNames, "colProfileNames");
            // 
            // btnClean
            // 
            resources.ApplyResources(this.btnClean, "btnClean");
            this.btnClean.Image = global::App.Menus.Icons.brush2;
            this.btnClean.Name = "btnClean";
            this.btnClean.UseVisualStyleBackColor = true;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // frmOutputFormat
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnClean);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEditProfileCategory);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lvwProfiles);
            this.Controls.Add(this.lvwProfileCategories);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmOutputFormat";
            this.Load += new System.EventHandler(this.frmOutputFormat_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabVideoParams.ResumeLayout(false);
            this.tabVideoParams.PerformLayout();
            this.tabAudioParams.ResumeLayout(false);
            this.tabAudioParams.PerformLayout();
            this.tabAdditionalParams.ResumeLayout(false);
            this.tabAdditionalParams.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private OpenFileDialog openFileDialog1;
        private ColorDialog colorDialog1;
        private Button btnDelete;
        private Button btnCancel;
        private Button btnApply;
        private Label label45;
        private Button btnAdd;
        private Button btnEditProfileCategory;
        private ListView lvwProfileCategories;
        private ColumnHeader colProfileCategoryNames;
        private ListView lvwProfiles;
        private TabControl tabControl1;
        private TabPage tabVideoParams;
        private TabPage tabAudioParams;
        private TabPage tabAdditionalParams;
        private ColumnHeader colProfileNames;
        private CheckBox cbCopyMetadata;
        private CheckBox cbDeinterlace;
        private CheckBox cbTwoPass;
        private ComboBox cmbAspectRatio;
        private Label label9;
        private ComboBox cmbVideoSize;
        private Label label1;
        private ComboBox cmbVideoFrameRate;
        private Label label5;
        private ComboBox cmbVideoBitrate;
        private Label label8;
        private Label label6;
        private RichTextBox txtAdditionalParameters;
        private RichTextBox txt2ndParameters;
        private Label label7;
        private RichTextBox txt1stParameters;
        private Label label3;
        private CheckBox cbMute;
        private CheckBox cbNormalize;
        private ComboBox cmbVolume;
        private Label label11;
        private ComboBox cmbAudioChannels;
        private Label label13;
        private ComboBox cmbSampleRate;
        private Label label14;
        private ComboBox cmbAudioBitrate;
        private Label label16;
        private Button btnClean;
    }
}
