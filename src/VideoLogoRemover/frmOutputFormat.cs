/*
 * Lets the user pick an output profile from an XML profile file, set encoding options, and get
 * back the chosen file extension and argument string. Profiles are grouped into categories taken
 * from nested outputProfile nodes, and a fixed first "recent" row lists the names kept under a
 * categories element. Load builds the category list, which in turn fills the profile list, then
 * fills the option lists from a second XML file and sets their values from a passed-in
 * OutputFormatResult or from application settings. On Apply, batch-join mode writes the choice
 * into a new OutputFormatResult; otherwise it writes to settings and moves the profile to the top
 * of the recent list. The profiles field must stay index-aligned with the profile list rows,
 * because the handlers map the selected row through it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using App.Menus;

namespace VideoLogoRemover
{
    public partial class frmOutputFormat : CustomForm
    {
        #region Members

        /// <summary>
        /// Parallel to lvwProfiles: row i shows profiles[i].Label, and handlers read
        /// profiles[i].Name for the selected row, so the two are rebuilt together in
        /// loadProfilesToList.
        /// </summary>
        List<SelectedCategoryProfile> profiles = new List<SelectedCategoryProfile>();
        /// <summary>
        /// Set by Apply from the profile's fileExtension, with a leading dot added when missing.
        /// </summary>
        public string Extension = "";
        /// <summary>
        /// Set by Apply from the profile's arguments text.
        /// </summary>
        public string FFMpegParameters = "";
        /// <summary>
        /// In batch-join mode this is the input used to prefill the form and, after Apply, a new
        /// object holding the result. The parameterless path leaves it null, so Load reads
        /// application settings instead.
        /// </summary>
        public OutputFormatResult OutputFormatResult = null;
        /// <summary>
        /// Chooses where Apply stores the selection: a new OutputFormatResult when true,
        /// application settings when false.
        /// </summary>
        bool for_batch_join = false;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Controls are built before anything reads them; batch-join mode only changes the caption
        /// here, and Load and Apply decide the rest.
        /// </summary>
        public frmOutputFormat(bool for_batch_join)
        {
            InitializeComponent();
            this.for_batch_join = for_batch_join;

            if (this.for_batch_join) {
                this.Text = Localizer.GetString("frmOutputFormat.BatchJoinOutputProfile.Caption");
            }
        }

        /// <summary>
        /// Single-file mode: Apply stores the selection in application settings.
        /// </summary>
        public frmOutputFormat()
            : this(false)
        {
        }

        /// <summary>
        /// Batch-join mode prefilled from res. Apply replaces the field with a new object instead
        /// of changing res, so the caller must read OutputFormatResult from the form after OK.
        /// </summary>
        public frmOutputFormat(OutputFormatResult res)
            : this(true)
        {
            this.OutputFormatResult = res;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Opens the profile editor in new-profile mode and, on OK, rebuilds both lists so that the
        /// trimmed name and category come up selected.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmProfile frm = new frmProfile(true);

            if (frm.ShowDialog() == DialogResult.OK)
                loadCategoriesToList(frm.txtProfileName.Text.Trim(), frm.cmbCategory.Text.Trim());
        }

        /// <summary>
        /// Order matters: the category list is built first because building it selects a category
        /// and fills the profile list. The option lists are filled before values are set into them,
        /// taken from the passed result when there is one, else from settings.
        /// </summary>
        private void frmOutputFormat_Load(object sender, EventArgs e)
        {
            if (this.OutputFormatResult != null)
            {
                loadCategoriesToList(this.OutputFormatResult.selectedProfile, this.OutputFormatResult.selectedProfileCategory);
            }
            else
            {
                loadCategoriesToList(Properties.Settings.Default.SelectedProfile, Properties.Settings.Default.SelectedProfileCategory);
            }

            fillComboBoxes();

            if (this.OutputFormatResult != null)
            {
                this.loadCurrentOutputFormatResult();
            }
            else
            {
                this.loadSettings();
            }

            // Clearing both leaves Enter and Escape with no form-level default button, so the
            // buttons act only when clicked.
            this.CancelButton = null;
            this.AcceptButton = null;
        }

        /// <summary>
        /// Selecting a category reloads its profiles, and the empty profile name makes the first
        /// one selected. With no row selected the profile list is left as it is and only the edit
        /// button is disabled.
        /// </summary>
        private void lvwProfileCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwProfileCategories.SelectedIndices.Count > 0)
            {
                loadProfilesToList(lvwProfileCategories.SelectedItems[0].Text, "");

                btnEditProfileCategory.Enabled = true;
            }
            else
            {
                btnEditProfileCategory.Enabled = false;
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal form; Extension and FFMpegParameters keep whatever
        /// they held.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Needs a selected profile. Reads that profile's extension and arguments from the profile
        /// file, stores the choice, and closes with OK; if the file can't be read, the form stays
        /// open.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (lvwProfiles.SelectedIndices.Count == 0)
            {
                AppFiles.ShowMessage("Please select a profile");
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(AppFiles.SupportedFormatsFilePath);
                }
                catch
                {
                    AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatsFilePath);
                    return;
                }

                // The name comes from the profiles entry aligned with the selected row; the query
                // matches an outputProfile at any depth carrying that name attribute.
                XmlNode profile = doc.SelectSingleNode("//supportedOutputProfiles//outputProfile[@name='" + profiles[lvwProfiles.SelectedIndices[0]].Name + "']");

                this.Extension = profile.SelectSingleNode("fileExtension").InnerText;

                // Example: "mp4" becomes ".mp4", while ".mp4" is kept as is.
                if (!this.Extension.StartsWith("."))
                {
                    this.Extension = "." + this.Extension;
                }

                this.FFMpegParameters = profile.SelectSingleNode("arguments").InnerText;

                if (this.for_batch_join)
                {
                    // The object must exist before saveCurrentOutputFormatResult, which writes the
                    // option controls into it. The recent list in the file is not changed in this
                    // mode.
                    this.OutputFormatResult = new OutputFormatResult();
                    this.OutputFormatResult.selectedProfile = this.profiles[this.lvwProfiles.SelectedIndices[0]].Name;
                    // A click on the category list's empty part leaves no row selected: no category is kept.
                    if (this.lvwProfileCategories.SelectedIndices.Count == 0)
                        this.OutputFormatResult.selectedProfileCategory = "";
                    else
                        this.OutputFormatResult.selectedProfileCategory = this.lvwProfileCategories.Items[this.lvwProfileCategories.SelectedIndices[0]].Text;
                    this.OutputFormatResult.extension = this.Extension;
                    this.OutputFormatResult.ffmpegParameters = this.FFMpegParameters;

                    this.saveCurrentOutputFormatResult();
                }
                else
                {
                    Properties.Settings.Default.SelectedProfile = profiles[lvwProfiles.SelectedIndices[0]].Name;
                    if (lvwProfileCategories.SelectedIndices.Count == 0)
                        Properties.Settings.Default.SelectedProfileCategory = "";
                    else
                        Properties.Settings.Default.SelectedProfileCategory = lvwProfileCategories.Items[lvwProfileCategories.SelectedIndices[0]].Text;
                    // Moves the name to the top of the recent list in the profile file before the
                    // options are written.
                    updateCategoryPosition(profiles[lvwProfiles.SelectedIndices[0]].Name);

                    // Only assigns values into Properties.Settings.Default; nothing here calls
                    // Save on it.
                    saveSettings();
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Moves profilename to the front of the recent list and trims the list, then saves the
        /// file. With twelve entries A to L, applying C prepends a new C and removes the old one,
        /// giving C,A,B,D..L; applying a new M removes L at index 11 and prepends M, giving M,A..K.
        /// </summary>
        void updateCategoryPosition(string profilename)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(AppFiles.SupportedFormatsFilePath);
            }
            catch
            {
                AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatsFilePath);
                return;
            }

            // Each child of the categories element holds one profile name as its text.
            XmlNodeList nodes = doc.SelectNodes("//categories/*");
            bool already_exists = false;
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].InnerText == profilename)
                {
                    already_exists = true;

                    // A fresh element is prepended and the matched one removed, which is how an
                    // existing name moves to the front.
                    XmlNode newEntry = doc.CreateElement("profile");
                    newEntry.InnerText = profilename;
                    XmlNode test = nodes[i].ParentNode.PrependChild(newEntry);
                    XmlNode noo = nodes[i].ParentNode.RemoveChild(nodes[i]);
                }

                // Index 11 is the twelfth entry. It is dropped only when the name has not been
                // found, which leaves room for the name prepended after the loop; every entry past
                // it is dropped.
                if ((i == 11 && !already_exists) || i > 11)
                {
                    XmlNode noo = nodes[i].ParentNode.RemoveChild(nodes[i]);
                }
            }

            // A name that was not found is prepended to the first categories element.
            if (!already_exists)
            {
                XmlNode newEntry = doc.CreateElement("profile");
                newEntry.InnerText = profilename;
                XmlNode categories = doc.SelectSingleNode("//categories");
                categories.PrependChild(newEntry);
            }

            doc.Save(AppFiles.SupportedFormatsFilePath);
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Rebuilds the category list from the profile file and selects the given category, or the
        /// recent row. It then fills the profile list and selects the given profile. Both are
        /// matched by exact text, and empty strings mean none given.
        /// </summary>
        void loadCategoriesToList(string profile, string category)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(AppFiles.SupportedFormatsFilePath);
            }
            catch
            {
                AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatsFilePath);
                return;
            }

            // The double slash returns the nested outputProfile nodes along with the profiles
            // themselves.
            XmlNodeList list = doc.SelectNodes("//supportedOutputProfiles//outputProfile");
            List<string> categories = new List<string>();

            for (int j = 0; j < list.Count; j++)
            {
                // Only a nested outputProfile node holds a category; the profile element itself
                // is passed over.
                if (list[j].ParentNode.Name != "outputProfile")
                    continue;

                // The nested node's text is a category name, so a profile with several nested
                // nodes appears under several categories; each name is kept once.
                string categoryname = list[j].InnerText;

                if (categories.IndexOf(categoryname) < 0)
                    categories.Add(categoryname);
            }

            // Sorted with the default string comparer before the recent row and the pinned rows
            // are placed.
            categories.Sort();

            // Both lists are cleared because the profile list depends on the selected category.
            lvwProfileCategories.Items.Clear();
            lvwProfiles.Items.Clear();

            // Row 0 is always the recent-profiles row, which loadProfilesToList treats specially
            // by index.
            ListViewItem first = lvwProfileCategories.Items.Add(Localizer.GetString("frmOutputFormat.RecentProfiles"));

            for (int i = 0; i < categories.Count; i++)
            {
                ListViewItem item = lvwProfileCategories.Items.Add(categories[i]);

                // A matching row is marked selected as it is added; the list allows only one
                // selection.
                if (category != string.Empty && categories[i] == category)
                    lvwProfileCategories.Items[lvwProfileCategories.Items.Count - 1].Selected = true;
            }

            // these categories are moved right below the first entry, in this order
            string[] pinnedCategories = new string[] {
                Localizer.GetString("frmOutputFormat.Category1"),
                Localizer.GetString("frmOutputFormat.Category2"),
                Localizer.GetString("frmOutputFormat.Category3"),
                Localizer.GetString("frmOutputFormat.Category4")
            };

            // Each pinned name found is removed and reinserted at its slot, 1 to 4, in order. Rows
            // Recent,A,B,P2,C with only the second pinned name P2 present become Recent,A,P2,B,C,
            // because slots do not close up for absent names.
            for (int position = 1; position <= pinnedCategories.Length; position++)
            {
                string pinned = pinnedCategories[position - 1];

                for (int k = 0; k < lvwProfileCategories.Items.Count; k++)
                {
                    if (lvwProfileCategories.Items[k].Text == pinned)
                    {
                        lvwProfileCategories.Items.RemoveAt(k);
                        // Reinsertion creates a new row, so a selection on the old row is lost;
                        // the next lines select it again when it is the requested category.
                        ListViewItem moved = lvwProfileCategories.Items.Insert(position, pinned);

                        if (category != string.Empty && pinned == category)
                            lvwProfileCategories.Items[position].Selected = true;
                    }
                }
            }

            // A saved category that names no row here, such as the recent row's own text, counts
            // as none given, so a row is always selected.
            if (lvwProfileCategories.SelectedIndices.Count == 0) category = string.Empty;

            // Count is never zero here, since the recent row was added above.
            if (lvwProfileCategories.Items.Count > 0 && category == string.Empty)
            {
                lvwProfileCategories.Items[0].Selected = true;
                category = lvwProfileCategories.Items[0].Text;
            }

            // Argument order: the category text first, then the profile name to select.
            loadProfilesToList(category, profile);

            // Each single column is sized to its list's width less 7, so its rows span the list.
            lvwProfileCategories.Columns[0].Width = lvwProfileCategories.Width - 7;
            lvwProfiles.Columns[0].Width = lvwProfiles.Width - 7;
        }

        /// <summary>
        /// Copies the label of every node the query returns to the clipboard, one per line with
        /// CRLF endings; labels X and Y give "X\r\nY\r\n". A read failure shows a message and
        /// leaves the clipboard as it was.
        /// </summary>
        public static void ProfilesToText()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(AppFiles.SupportedFormatsFilePath);
            }
            catch
            {
                AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatsFilePath);
                return;
            }

            XmlNodeList list = doc.SelectNodes("//supportedOutputProfiles//outputProfile");
            string text = "";

            for (int j = 0; j < list.Count; j++)
            {
                string label = list[j].SelectSingleNode("label").InnerText;
                text = text + label + "\r\n";
            }

            // The Clipboard class needs the calling thread in single-threaded apartment mode, as a
            // WinForms UI thread normally is.
            Clipboard.Clear();
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Fills the eight option lists from the second XML file, each from the children of its
        /// section in file order. Items are appended without clearing, so this runs once, from
        /// Load. On a read failure every list stays empty and Load continues.
        /// </summary>
        void fillComboBoxes()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(AppFiles.SupportedFormatParamsFilePath);
            }
            catch
            {
                AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatParamsFilePath);
                return;
            }

            XmlNodeList videoSizes = doc.SelectNodes("//VideoSizes/*");
            // The leading empty entry lets a value stay unset, the same blank that btnClean
            // writes.
            int z0 = cmbVideoSize.Items.Add("");
            for (int i = 0; i < videoSizes.Count; i++)
                cmbVideoSize.Items.Add(videoSizes[i].InnerText);

            XmlNodeList videoFrameRates = doc.SelectNodes("//VideoFrameRates/*");
            int z1 = cmbVideoFrameRate.Items.Add("");
            for (int i = 0; i < videoFrameRates.Count; i++)
                z1 = cmbVideoFrameRate.Items.Add(videoFrameRates[i].InnerText);

            XmlNodeList videoBitRates = doc.SelectNodes("//VideoBitRates/*");
            int z2 = cmbVideoBitrate.Items.Add("");
            for (int i = 0; i < videoBitRates.Count; i++)
                z2 = cmbVideoBitrate.Items.Add(videoBitRates[i].InnerText);

            XmlNodeList volumes = doc.SelectNodes("//Volumes/*");
            int z3 = cmbVolume.Items.Add("");
            for (int i = 0; i < volumes.Count; i++)
                z3 = cmbVolume.Items.Add(volumes[i].InnerText);

            XmlNodeList audioBitRates = doc.SelectNodes("//AudioBitRates/*");
            int z4 = cmbAudioBitrate.Items.Add("");
            for (int i = 0; i < audioBitRates.Count; i++)
                z4 = cmbAudioBitrate.Items.Add(audioBitRates[i].InnerText);

            XmlNodeList audioChannels = doc.SelectNodes("//AudioChannels/*");
            int z5 = cmbAudioChannels.Items.Add("");
            for (int i = 0; i < audioChannels.Count; i++)
                z5 = cmbAudioChannels.Items.Add(audioChannels[i].InnerText);

            XmlNodeList sampleRates = doc.SelectNodes("//SampleRates/*");
            int z6 = cmbSampleRate.Items.Add("");
            for (int i = 0; i < sampleRates.Count; i++)
                z6 = cmbSampleRate.Items.Add(sampleRates[i].InnerText);

            XmlNodeList aspectRatios = doc.SelectNodes("//AspectRatios/*");
            int z7 = cmbAspectRatio.Items.Add("");
            for (int i = 0; i < aspectRatios.Count; i++)
                z7 = cmbAspectRatio.Items.Add(aspectRatios[i].InnerText);
        }




        /// <summary>
        /// Rebuilds profiles and the profile list for category text name, then selects the row
        /// whose profile name equals category. An empty category selects the first row, and a name
        /// not listed leaves no row selected. A category row must be selected before the call,
        /// since the selected index is read directly.
        /// </summary>
        void loadProfilesToList(string name, string category)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(AppFiles.SupportedFormatsFilePath);
            }
            catch
            {
                AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatsFilePath);
                return;
            }

            // Replaced before filling; together with the row rebuild below this keeps row i and
            // profiles[i] aligned.
            profiles = new List<SelectedCategoryProfile>(); // stores info to display in a list view

            // Row 0 is the recent row: its profiles come from the names under categories rather
            // than from category nodes.
            if (lvwProfileCategories.SelectedIndices[0] == 0)
            {

                XmlNodeList list = doc.SelectNodes("//categories/*");

                for (int j = 0; j < list.Count; j++)
                {
                    // Each recent name is looked up by its name attribute to get its label.
                    XmlNode profile = doc.SelectSingleNode("//supportedOutputProfiles//outputProfile[@name='" + list[j].InnerText + "']");
                    string label = profile.SelectSingleNode("label").InnerText;

                    SelectedCategoryProfile newprofile = new SelectedCategoryProfile();
                    newprofile.Name = list[j].InnerText;
                    newprofile.Label = label;
                    profiles.Add(newprofile);
                }
            }
            else
            {
                XmlNodeList list = doc.SelectNodes("//supportedOutputProfiles//outputProfile");

                for (int j = 0; j < list.Count; j++)
                {
                    // Only nested nodes carry a category; on a match, name and label come from the
                    // enclosing profile.
                    if (list[j].ParentNode.Name != "outputProfile")
                        continue;
                    string profilename = list[j].InnerText;

                    if (profilename == name)
                    {
                        string profilelabel = list[j].ParentNode.SelectSingleNode("label").InnerText;
                        string profilecategory = list[j].ParentNode.Attributes.GetNamedItem("name").Value;

                        bool catExists = false;

                        // A profile that lists the same category twice is added once.
                        for (int z = 0; z < profiles.Count; z++)
                        {
                            if (profiles[z].Name == profilecategory)
                                catExists = true;
                        }

                        if (!catExists)
                        {
                            SelectedCategoryProfile newprofile = new SelectedCategoryProfile();
                            newprofile.Name = list[j].ParentNode.Attributes.GetNamedItem("name").Value;
                            newprofile.Label = profilelabel;
                            profiles.Add(newprofile);
                        }
                    }
                }
            }

            // Sorted before rows are added, so row order follows profiles order.
            profiles.Sort(new SelectedCategoryComparer());

            lvwProfiles.Items.Clear();

            for (int i = 0; i < profiles.Count; i++)
            {
                ListViewItem item = lvwProfiles.Items.Add(profiles[i].Label);

                if (category != string.Empty)
                {
                    if (profiles[i].Name == category)
                        lvwProfiles.Items[lvwProfiles.Items.Count - 1].Selected = true;
                }
            }

            // With no profile requested, the first row is selected; with an empty list nothing is.
            if (category == string.Empty && lvwProfiles.Items.Count > 0)
                lvwProfiles.Items[0].Selected = true;
        }

        /// <summary>
        /// Copies the sixteen saved options from settings into the controls; the keys pair one to
        /// one with saveSettings, with OFKeepMetadata driving cbCopyMetadata.
        /// </summary>
        void loadSettings()
        {
            cmbVideoBitrate.Text = Properties.Settings.Default.OFVideoBitrate;
            cmbVideoFrameRate.Text = Properties.Settings.Default.OFFrameRate;
            cmbVideoSize.Text = Properties.Settings.Default.OFVideoSize;
            cmbVolume.Text = Properties.Settings.Default.OFVolume;
            cmbAudioBitrate.Text = Properties.Settings.Default.OFAudioBitrate;
            cmbAudioChannels.Text = Properties.Settings.Default.OFAudioChannels;
            cmbSampleRate.Text = Properties.Settings.Default.OFSampleRate;
            cmbAspectRatio.Text = Properties.Settings.Default.OFAspectRatio;
            cbTwoPass.Checked = Properties.Settings.Default.OFTwoPass;
            cbDeinterlace.Checked = Properties.Settings.Default.OFDeinterlace;
            txt1stParameters.Text = Properties.Settings.Default.OF1stPassParameters;
            txt2ndParameters.Text = Properties.Settings.Default.OF2ndPassParameters;
            txtAdditionalParameters.Text = Properties.Settings.Default.OFAdditionalParameters;
            cbNormalize.Checked = Properties.Settings.Default.OFAudioNormalize;
            cbMute.Checked = Properties.Settings.Default.OFMute;
            cbCopyMetadata.Checked = Properties.Settings.Default.OFKeepMetadata;
        }

        /// <summary>
        /// Reverse of loadSettings with the same sixteen pairs; a new option needs a line here, in
        /// loadSettings, and in both OutputFormatResult methods.
        /// </summary>
        void saveSettings()
        {
            Properties.Settings.Default.OFVideoBitrate = cmbVideoBitrate.Text;
            Properties.Settings.Default.OFFrameRate = cmbVideoFrameRate.Text;
            Properties.Settings.Default.OFVideoSize = cmbVideoSize.Text;
            Properties.Settings.Default.OFVolume = cmbVolume.Text;
            Properties.Settings.Default.OFAudioBitrate = cmbAudioBitrate.Text;
            Properties.Settings.Default.OFAudioChannels = cmbAudioChannels.Text;
            Properties.Settings.Default.OFSampleRate = cmbSampleRate.Text;
            Properties.Settings.Default.OFAspectRatio = cmbAspectRatio.Text;
            Properties.Settings.Default.OFTwoPass = cbTwoPass.Checked;
            Properties.Settings.Default.OFDeinterlace = cbDeinterlace.Checked;
            Properties.Settings.Default.OF1stPassParameters = txt1stParameters.Text;
            Properties.Settings.Default.OF2ndPassParameters = txt2ndParameters.Text;
            Properties.Settings.Default.OFAdditionalParameters = txtAdditionalParameters.Text;
            Properties.Settings.Default.OFAudioNormalize = cbNormalize.Checked;
            Properties.Settings.Default.OFMute = cbMute.Checked;
            Properties.Settings.Default.OFKeepMetadata = cbCopyMetadata.Checked;
        }

        /// <summary>
        /// Copies the controls into OutputFormatResult, which must be non-null; Apply creates it
        /// just before. Profile, category, extension and arguments are set by Apply, not here.
        /// </summary>
        void saveCurrentOutputFormatResult()
        {
            this.OutputFormatResult.videoBitRate = cmbVideoBitrate.Text;
            this.OutputFormatResult.videoFrameRate = cmbVideoFrameRate.Text;
            this.OutputFormatResult.videoSize = cmbVideoSize.Text;
            this.OutputFormatResult.audioVolume = cmbVolume.Text;
            this.OutputFormatResult.audioBitRate = cmbAudioBitrate.Text;
            this.OutputFormatResult.audioChannels = cmbAudioChannels.Text;
            this.OutputFormatResult.audioSampleRate = cmbSampleRate.Text;
            this.OutputFormatResult.videoAspectRatio = cmbAspectRatio.Text;
            this.OutputFormatResult.videoTwoPass = cbTwoPass.Checked;
            this.OutputFormatResult.videoDeinterlace = cbDeinterlace.Checked;
            this.OutputFormatResult.firstPassArgs = txt1stParameters.Text;
            this.OutputFormatResult.secondPassArgs = txt2ndParameters.Text;
            this.OutputFormatResult.additionalArgs = txtAdditionalParameters.Text;
            this.OutputFormatResult.audioNormalize = cbNormalize.Checked;
            this.OutputFormatResult.audioMute = cbMute.Checked;
            this.OutputFormatResult.copyMetadata = cbCopyMetadata.Checked;
         }

        /// <summary>
        /// Mirror of saveCurrentOutputFormatResult, used by Load when a result was passed in.
        /// </summary>
        void loadCurrentOutputFormatResult()
        {
            cmbVideoBitrate.Text = this.OutputFormatResult.videoBitRate;
            cmbVideoFrameRate.Text = this.OutputFormatResult.videoFrameRate;
            cmbVideoSize.Text = this.OutputFormatResult.videoSize;
            cmbVolume.Text = this.OutputFormatResult.audioVolume;
            cmbAudioBitrate.Text = this.OutputFormatResult.audioBitRate;
            cmbAudioChannels.Text = this.OutputFormatResult.audioChannels;
            cmbSampleRate.Text = this.OutputFormatResult.audioSampleRate;
            cmbAspectRatio.Text = this.OutputFormatResult.videoAspectRatio;
            cbTwoPass.Checked = this.OutputFormatResult.videoTwoPass;
            cbDeinterlace.Checked = this.OutputFormatResult.videoDeinterlace;
            txt1stParameters.Text = this.OutputFormatResult.firstPassArgs;
            txt2ndParameters.Text = this.OutputFormatResult.secondPassArgs;
            txtAdditionalParameters.Text = this.OutputFormatResult.additionalArgs;
            cbNormalize.Checked = this.OutputFormatResult.audioNormalize;
            cbMute.Checked = this.OutputFormatResult.audioMute;
            cbCopyMetadata.Checked = this.OutputFormatResult.copyMetadata;
        }

        /// <summary>
        /// The button is enabled by category selection, but this handler needs a profile row. It
        /// opens the editor for that profile's name and, on OK, rebuilds both lists with the edited
        /// name and category selected, each with "//" removed, so "a//b" becomes "ab".
        /// </summary>
        private void btnEditProfileCategory_Click(object sender, EventArgs e)
        {
            if (lvwProfiles.SelectedIndices.Count == 0)
            {
                AppFiles.ShowMessage("Please select a profile");
            }
            else
            {
                frmProfile frm = new frmProfile(profiles[lvwProfiles.SelectedIndices[0]].Name);

                if (frm.ShowDialog() == DialogResult.OK)
                    loadCategoriesToList(frm.txtProfileName.Text.Trim().Replace("//", ""), frm.cmbCategory.Text.Trim().Replace("//", ""));
            }
        }

        /// <summary>
        /// Resets the options to defaults: blank lists and texts, metadata copy on, the other boxes
        /// off. The profile selection and the stored values stay as they are until Apply.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            cmbAudioBitrate.Text = "";
            cmbAudioChannels.Text = "";
            cmbSampleRate.Text = "";
            cmbAspectRatio.Text = "";
            cmbVideoBitrate.Text = "";
            cmbVideoFrameRate.Text = "";
            cmbVideoSize.Text = "";
            cmbVolume.Text = "";
            cbCopyMetadata.Checked = true;
            cbDeinterlace.Checked = false;
            cbMute.Checked = false;
            cbNormalize.Checked = false;
            cbTwoPass.Checked = false;
            txt1stParameters.Text = "";
            txt2ndParameters.Text = "";
            txtAdditionalParameters.Text = "";
        }

        /// <summary>
        /// After a yes answer, deletes the selected profile and its recent-list entry from the
        /// profile file, then refreshes the lists.
        /// </summary>
        private void btnDelete_Click_1(object sender, EventArgs e)
        {
            if (lvwProfiles.SelectedIndices.Count == 0)
            {
                AppFiles.ShowMessage("Please select a profile");
                return;
            }

            if (AppFiles.ShowQuestion(Localizer.GetString("Msgs.DeleteProfileAreYouSureMsg"), Localizer.GetString("Msgs.Confirm")) == DialogResult.Yes)
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(AppFiles.SupportedFormatsFilePath);
                }
                catch
                {
                    AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatsFilePath);
                    return;
                }

                // Removes the outputProfile element with that name attribute wherever it sits.
                XmlNode profile = doc.SelectSingleNode("//supportedOutputProfiles//outputProfile[@name='" + profiles[lvwProfiles.SelectedIndices[0]].Name + "']");
                XmlNode removed = profile.ParentNode.RemoveChild(profile);
                // The recent list looks each of its names up, so the name leaves it too.
                XmlNode recent = doc.SelectSingleNode("//categories/*[.='" + profiles[lvwProfiles.SelectedIndices[0]].Name + "']");
                if (recent != null) recent.ParentNode.RemoveChild(recent);
                doc.Save(AppFiles.SupportedFormatsFilePath);

                // Reloads the current category's profiles with the first one selected.
                lvwProfileCategories_SelectedIndexChanged(null, null);
                // With no category row selected the handler loads nothing, so both lists are
                // built anew, the recent-profiles row selected.
                if (lvwProfileCategories.SelectedIndices.Count == 0) loadCategoriesToList("", "");
            }
        }

        #endregion Methods
    }
}
