/*
 * A dialog for editing output settings: the output folder, the file name template, and what to do
 * when the output file already exists. frmOptions_Load reads these values from Settings.Default
 * into the controls, and btnApply_Click writes them back. The folder combo always starts with two
 * fixed entries, followed by recently used folders stored as one CRLF-joined setting. Apply finds
 * the two fixed entries by index 0 and 1, so their order must stay as Load adds them. The template
 * preview reads the file path currently open in frmMain.Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text;
using App.Menus;
using VideoLogoRemover.Properties;

namespace VideoLogoRemover
{
    /// <summary>
    /// Global Options
    /// </summary>
    public class frmOptions : CustomForm
    {
        private Label lblSaveTemplate;
        private TextBox txtSaveTemplate;
        private Label lblSaveTemplateInfo;
        private Label lblSaveTemplatePreview;
        private TextBox lblSaveTemplateHelp;
        private Label lblWhenExists;
        private Label lblWhenExistsInfo;
        private RadioButton radMakeUnique;
        private RadioButton radOverwriteExisting;
        private RadioButton radSkipIfExists;
        private RadioButton radAutoRenamePrefix;
        private TextBox txtSuffix;
        private TextBox txtPrefix;
        private RadioButton radAutoRenameSuffix;
        private Label lblPrefix;
        private Label lblSuffix;
        private Button btnOutputExplorer;
        private Button btnOutputFolderBrowse;
        public ComboBox cmbOutputFolder;
        private Label lblOutputFolder;
        private Button btnCancel;
        private Button btnApply;
        private FolderBrowserDialog outputFolderDialog;
        private ToolTip toolTip1;
        /// <summary>
        /// Holds the tooltip, so Dispose releases it together with the form.
        /// </summary>
        private IContainer components = null;

        public frmOptions()
        {
            InitializeComponent();
        }

        private void btnOutputExplorer_Click(object sender, EventArgs e)
        {
            // Set to the open file's folder when the combo shows the same-as-original entry,
            // otherwise to the combo text.
            string path = "";

            if (cmbOutputFolder.Text == Properties.Resources.same_as_original)
            {
                // With no source file open there is no folder to derive, so the user is told and
                // Explorer is not started.
                if (frmMain.Instance.Filepath == string.Empty)
                {
                    AppFiles.Msgbox(Properties.Resources.source_not_defined);
                    return;
                }

                path = Path.GetDirectoryName(frmMain.Instance.Filepath);
            }
            else
            {
                if (cmbOutputFolder.Text.Trim() == string.Empty)
                {
                    AppFiles.Msgbox(Properties.Resources.path_empty);
                    return;
                }

                path = cmbOutputFolder.Text;
            }

            try
            {
                // The folder is created on demand so Explorer has something to open. If creation
                // fails (bad characters, no access), a message is shown and nothing is launched.
                if (!Directory.Exists(path))
                {
                    DirectoryInfo di = Directory.CreateDirectory(path);
                }
            }
            catch
            {
                AppFiles.Msgbox(Properties.Resources.error_out_dir);
                return;
            }

            // Quoted so that a path containing spaces reaches explorer.exe as a single argument.
            string param = string.Format("\"{0}\"", path);

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "explorer.exe";
            psi.UseShellExecute = true;
            psi.Arguments = param;
            Process.Start(psi);
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // Index 0 is the same-as-original entry and index 1 is Documents\output\. Recent
            // folders follow from index 2, and btnApply_Click depends on this order.
            cmbOutputFolder.Items.Add(Properties.Resources.same_as_original);
            cmbOutputFolder.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + AppFiles.DirectorySeparator + "output" + AppFiles.DirectorySeparator);

            // A stored index of 0 or 1 selects that fixed entry. A value of -1 means a custom
            // folder, which is reselected below by exact match against the recent list. Any other
            // value, or no match, leaves index 0 selected.
            cmbOutputFolder.SelectedIndex = 0;
            if (Settings.Default.OutputFolderIndex == 0 || Settings.Default.OutputFolderIndex == 1)
            {
                cmbOutputFolder.SelectedIndex = Settings.Default.OutputFolderIndex;
            }

            // A trailing CRLF produces an empty last element, which the Trim check below skips.
            string[] recent = Settings.Default.RecentOutputFolders.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < recent.Length; i++)
            {
                if (recent[i].Trim() != string.Empty)
                {
                    cmbOutputFolder.Items.Add(recent[i]);
                    if (Settings.Default.OutputFolderIndex == -1 && Settings.Default.OutputFolder == recent[i])
                    {
                        cmbOutputFolder.SelectedIndex = cmbOutputFolder.Items.Count - 1;
                    }
                }
            }

            txtSaveTemplate.Text = Settings.Default.OutputFilenamePattern;

            // Maps stored values 0–4 onto the radio buttons, using the reverse of the mapping in
            // btnApply_Click. Any other value keeps radMakeUnique, which the designer checks by
            // default.
            if (Settings.Default.OutputWhenExists == 0)
                radMakeUnique.Checked = true;
            else if (Settings.Default.OutputWhenExists == 1)
                radOverwriteExisting.Checked = true;
            else if (Settings.Default.OutputWhenExists == 2)
                radSkipIfExists.Checked = true;
            else if (Settings.Default.OutputWhenExists == 3)
                radAutoRenamePrefix.Checked = true;
            else if (Settings.Default.OutputWhenExists == 4)
                radAutoRenameSuffix.Checked = true;

            txtPrefix.Text = Settings.Default.OutputPrefix;
            txtSuffix.Text = Settings.Default.OutputSuffix;

            // Called directly because assigning the same text to txtSaveTemplate raises no
            // TextChanged, and the preview would otherwise stay blank.
            FillOutputSaveTemplateHelp(null, null);
        }

        /// <summary>
        /// Fills the output save template help.
        /// </summary>
        private void FillOutputSaveTemplateHelp(object sender, EventArgs e)
        {
            string filename = "";
            if (frmMain.Instance.Filepath != string.Empty)
            {
                filename = Path.GetFileNameWithoutExtension(frmMain.Instance.Filepath);
            }

            // Each keyword occurrence is replaced with the open file's name without extension. For
            // example, the keyword plus "_out" with C:\v\clip.mp4 open previews as "clip_out".
            // With no file open, the keyword is simply removed.
            lblSaveTemplateHelp.Text = txtSaveTemplate.Text.Replace(Definitions.OUTPUT_FILENAME_KEYWORD, filename);
        }

        private void btnOutputFolderBrowse_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current folder only if that folder exists.
            if (cmbOutputFolder.Text.Trim() != string.Empty &&
                Directory.Exists(cmbOutputFolder.Text))
            {
                outputFolderDialog.SelectedPath = cmbOutputFolder.Text;
            }

            if (outputFolderDialog.ShowDialog() == DialogResult.OK)
            {
                bool alreadyExists = false;
                // An exact string match means choosing a folder already listed selects that entry
                // instead of adding a duplicate.
                for (int i = 0; i < cmbOutputFolder.Items.Count; i++)
                {
                    if (cmbOutputFolder.Items[i].ToString() == outputFolderDialog.SelectedPath)
                    {
                        alreadyExists = true;
                        cmbOutputFolder.SelectedIndex = i;
                        break;
                    }
                }

                if (!alreadyExists)
                {
                    int index = cmbOutputFolder.Items.Add(
                        outputFolderDialog.SelectedPath);
                    cmbOutputFolder.SelectedIndex = cmbOutputFolder.Items.Count - 1;
                }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The folder is created before any setting is written. A failure returns early,
            // leaving every setting unchanged and the dialog open.
            if (cmbOutputFolder.Text != Properties.Resources.same_as_original)
            {
                // create folder
                try
                {
                    if (!Directory.Exists(cmbOutputFolder.Text))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(cmbOutputFolder.Text);
                    }
                }
                catch
                {
                    AppFiles.Msgbox(Properties.Resources.error_out_dir);
                    return;
                }
            }

            // Only custom folders are recorded in the recent list.
            if (cmbOutputFolder.Text != cmbOutputFolder.Items[0].ToString() &&
                cmbOutputFolder.Text != cmbOutputFolder.Items[1].ToString())
            {
                string path = cmbOutputFolder.Text;
                string[] recent = Settings.Default.RecentOutputFolders.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                List<string> recentl = new List<string>(recent);
                // Moves the path to the front: it is inserted at 0, then later copies are removed,
                // and i-- rechecks the element that shifted down. Example: "A\r\nB\r\n" splits to
                // [A,B,""]; choosing B gives [B,A,B,""], then [B,A,""].
                recentl.Insert(0, path);
                for (int i = 1; i < recentl.Count; i++)
                {
                    if (recentl[i] == path)
                    {
                        recentl.RemoveAt(i);
                        i--;
                    }
                }

                string recentString = "";
                // At most 11 elements are kept, counting any empty ones from the split. Each
                // element is written with a CRLF, so the example above is stored as
                // "B\r\nA\r\n\r\n".
                for (int i = 0; i < recentl.Count && i < 11; i++)
                {
                    recentString += recentl[i] + "\r\n";
                }

                Settings.Default.RecentOutputFolders = recentString;
            }

            Settings.Default.OutputFilenamePattern = txtSaveTemplate.Text;

            if (radMakeUnique.Checked) Settings.Default.OutputWhenExists = 0;
            else if (radOverwriteExisting.Checked) Settings.Default.OutputWhenExists = 1;
            else if (radSkipIfExists.Checked) Settings.Default.OutputWhenExists = 2;
            else if (radAutoRenamePrefix.Checked) Settings.Default.OutputWhenExists = 3;
            else if (radAutoRenameSuffix.Checked) Settings.Default.OutputWhenExists = 4;

            Settings.Default.OutputPrefix = txtPrefix.Text;
            Settings.Default.OutputSuffix = txtSuffix.Text;


            // Records 0 or 1 for the fixed entries and -1 for a custom folder. Load pairs -1 with
            // OutputFolder to reselect the entry.
            Settings.Default.OutputFolderIndex =
                cmbOutputFolder.Text == cmbOutputFolder.Items[0].ToString() ? 0 :
                cmbOutputFolder.Text == cmbOutputFolder.Items[1].ToString() ? 1 : -1;

            Settings.Default.OutputFolder = cmbOutputFolder.Text;

            // Assigning DialogResult closes a dialog shown with ShowDialog and reports OK to the
            // caller only after all settings are assigned.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching any setting.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the components container, which holds the tooltip, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from resources. It wires TextChanged to the template preview, the
        /// buttons to their handlers, and Load to frmOptions_Load. radMakeUnique starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOptions));
            this.lblSaveTemplate = new Label();
            this.txtSaveTemplate = new TextBox();
            this.lblSaveTemplateInfo = new Label();
            this.lblSaveTemplatePreview = new Label();
            this.lblSaveTemplateHelp = new TextBox();
            this.lblWhenExists = new Label();
            this.lblWhenExistsInfo = new Label();
            this.radMakeUnique = new RadioButton();
            this.radOverwriteExisting = new RadioButton();
            this.radSkipIfExists = new RadioButton();
            this.radAutoRenamePrefix = new RadioButton();
            this.txtSuffix = new TextBox();
            this.txtPrefix = new TextBox();
            this.radAutoRenameSuffix = new RadioButton();
            this.lblPrefix = new Label();
            this.lblSuffix = new Label();
            this.btnOutputExplorer = new Button();
            this.btnOutputFolderBrowse = new Button();
            this.cmbOutputFolder = new ComboBox();
            this.lblOutputFolder = new Label();
            this.btnCancel = new Button();
            this.btnApply = new Button();
            this.outputFolderDialog = new FolderBrowserDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblSaveTemplate
            // 
            resources.ApplyResources(this.lblSaveTemplate, "lblSaveTemplate");
            this.lblSaveTemplate.BackColor = Color.Transparent;
            this.lblSaveTemplate.ForeColor = Color.DarkBlue;
            this.lblSaveTemplate.Name = "lblSaveTemplate";
            // 
            // txtSaveTemplate
            // 
            resources.ApplyResources(this.txtSaveTemplate, "txtSaveTemplate");
            this.txtSaveTemplate.Name = "txtSaveTemplate";
            this.txtSaveTemplate.TextChanged += new EventHandler(this.FillOutputSaveTemplateHelp);
            // 
            // lblSaveTemplateInfo
            // 
            resources.ApplyResources(this.lblSaveTemplateInfo, "lblSaveTemplateInfo");
            this.lblSaveTemplateInfo.BackColor = Color.Transparent;
            this.lblSaveTemplateInfo.Name = "lblSaveTemplateInfo";
            // 
            // lblSaveTemplatePreview
            // 
            resources.ApplyResources(this.lblSaveTemplatePreview, "lblSaveTemplatePreview");
            this.lblSaveTemplatePreview.BackColor = Color.Transparent;
            this.lblSaveTemplatePreview.Name = "lblSaveTemplatePreview";
            // 
            // lblSaveTemplateHelp
            // 
            resources.ApplyResources(this.lblSaveTemplateHelp, "lblSaveTemplateHelp");
            this.lblSaveTemplateHelp.Name = "lblSaveTemplateHelp";
            this.lblSaveTemplateHelp.ReadOnly = true;
            // 
            // lblWhenExists
            // 
            resources.ApplyResources(this.lblWhenExists, "lblWhenExists");
            this.lblWhenExists.BackColor = Color.Transparent;
            this.lblWhenExists.ForeColor = Color.DarkBlue;
            this.lblWhenExists.Name = "lblWhenExists";
            // 
            // lblWhenExistsInfo
            // 
            resources.ApplyResources(this.lblWhenExistsInfo, "lblWhenExistsInfo");
            this.lblWhenExistsInfo.BackColor = Color.Transparent;
            this.lblWhenExistsInfo.ForeColor = Color.DarkBlue;
            this.lblWhenExistsInfo.Name = "lblWhenExistsInfo";
            // 
            // radMakeUnique
            // 
            resources.ApplyResources(this.radMakeUnique, "radMakeUnique");
            this.radMakeUnique.BackColor = Color.Transparent;
            this.radMakeUnique.Checked = true;
            this.radMakeUnique.Name = "radMakeUnique";
            this.radMakeUnique.TabStop = true;
            this.radMakeUnique.UseVisualStyleBackColor = false;
            // 
            // radOverwriteExisting
            // 
            resources.ApplyResources(this.radOverwriteExisting, "radOverwriteExisting");
            this.radOverwriteExisting.BackColor = Color.Transparent;
            this.radOverwriteExisting.Name = "radOverwriteExisting";
            this.radOverwriteExisting.UseVisualStyleBackColor = false;
            // 
            // radSkipIfExists
            // 
            resources.ApplyResources(this.radSkipIfExists, "radSkipIfExists");
            this.radSkipIfExists.BackColor = Color.Transparent;
            this.radSkipIfExists.Name = "radSkipIfExists";
            this.radSkipIfExists.UseVisualStyleBackColor = false;
            // 
            // radAutoRenamePrefix
            // 
            resources.ApplyResources(this.radAutoRenamePrefix, "radAutoRenamePrefix");
            this.radAutoRenamePrefix.BackColor = Color.Transparent;
            this.radAutoRenamePrefix.Name = "radAutoRenamePrefix";
            this.radAutoRenamePrefix.UseVisualStyleBackColor = false;
            // 
            // txtSuffix
            // 
            resources.ApplyResources(this.txtSuffix, "txtSuffix");
            this.txtSuffix.Name = "txtSuffix";
            // 
            // txtPrefix
            // 
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            // 
            // radAutoRenameSuffix
            // 
            resources.ApplyResources(this.radAutoRenameSuffix, "radAutoRenameSuffix");
            this.radAutoRenameSuffix.BackColor = Color.Transparent;
            this.radAutoRenameSuffix.Name = "radAutoRenameSuffix";
            this.radAutoRenameSuffix.UseVisualStyleBackColor = false;
            // 
            // lblPrefix
            // 
            resources.ApplyResources(this.lblPrefix, "lblPrefix");
            this.lblPrefix.BackColor = Color.Transparent;
            this.lblPrefix.Name = "lblPrefix";
            // 
            // lblSuffix
            // 
            resources.ApplyResources(this.lblSuffix, "lblSuffix");
            this.lblSuffix.BackColor = Color.Transparent;
            this.lblSuffix.Name = "lblSuffix";
            // 
            // btnOutputExplorer
            // 
            resources.ApplyResources(this.btnOutputExplorer, "btnOutputExplorer");
            this.btnOutputExplorer.Image = Icons.folder;
            this.btnOutputExplorer.Name = "btnOutputExplorer";
            this.toolTip1.SetToolTip(this.btnOutputExplorer, resources.GetString("btnOutputExplorer.ToolTip"));
            this.btnOutputExplorer.UseVisualStyleBackColor = true;
            this.btnOutputExplorer.Click += new EventHandler(this.btnOutputExplorer_Click);
            // 
            // btnOutputFolderBrowse
            // 
            resources.ApplyResources(this.btnOutputFolderBrowse, "btnOutputFolderBrowse");
            this.btnOutputFolderBrowse.Name = "btnOutputFolderBrowse";
            this.toolTip1.SetToolTip(this.btnOutputFolderBrowse, resources.GetString("btnOutputFolderBrowse.ToolTip"));
            this.btnOutputFolderBrowse.UseVisualStyleBackColor = true;
            this.btnOutputFolderBrowse.Click += new EventHandler(this.btnOutputFolderBrowse_Click);
            // 
            // cmbOutputFolder
            // 
            resources.ApplyResources(this.cmbOutputFolder, "cmbOutputFolder");
            this.cmbOutputFolder.BackColor = SystemColors.Control;
            this.cmbOutputFolder.FormattingEnabled = true;
            this.cmbOutputFolder.Name = "cmbOutputFolder";
            // 
            // lblOutputFolder
            // 
            resources.ApplyResources(this.lblOutputFolder, "lblOutputFolder");
            this.lblOutputFolder.BackColor = Color.Transparent;
            this.lblOutputFolder.ForeColor = Color.DarkBlue;
            this.lblOutputFolder.Name = "lblOutputFolder";
            // 
            // btnCancel
            // 
            this.btnCancel.Image = Icons.ExitIcon;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Image = Icons.check;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // frmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOutputExplorer);
            this.Controls.Add(this.btnOutputFolderBrowse);
            this.Controls.Add(this.cmbOutputFolder);
            this.Controls.Add(this.lblOutputFolder);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.radAutoRenameSuffix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.radAutoRenamePrefix);
            this.Controls.Add(this.radSkipIfExists);
            this.Controls.Add(this.radOverwriteExisting);
            this.Controls.Add(this.radMakeUnique);
            this.Controls.Add(this.lblWhenExistsInfo);
            this.Controls.Add(this.lblWhenExists);
            this.Controls.Add(this.lblSaveTemplateHelp);
            this.Controls.Add(this.lblSaveTemplatePreview);
            this.Controls.Add(this.lblSaveTemplateInfo);
            this.Controls.Add(this.txtSaveTemplate);
            this.Controls.Add(this.lblSaveTemplate);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.Load += new EventHandler(this.frmOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
