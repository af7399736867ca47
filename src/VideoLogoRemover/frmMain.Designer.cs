namespace VideoLogoRemover
{
    partial class frmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bwRemoveLogo = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.PreviewTimer = new System.Windows.Forms.Timer(this.components);
            this.RemoveClipButton = new System.Windows.Forms.Button();
            this.AddClipButton = new System.Windows.Forms.Button();
            this.ClipComboBox = new System.Windows.Forms.ComboBox();
            this.OutputLabel = new System.Windows.Forms.Label();
            this.EndTimeUpDown = new System.Windows.Forms.NumericUpDown();
            this.StartTimeUpDown = new System.Windows.Forms.NumericUpDown();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.FilePathStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.DurationStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.PositionGroup = new System.Windows.Forms.GroupBox();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.XLabel = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.YLabel = new System.Windows.Forms.Label();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.SetEndButton = new System.Windows.Forms.Button();
            this.SetStartButton = new System.Windows.Forms.Button();
            this.lblBegin = new System.Windows.Forms.Label();
            this.mskStart = new System.Windows.Forms.MaskedTextBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.mskEnd = new System.Windows.Forms.MaskedTextBox();
            this.MainToolBar = new System.Windows.Forms.ToolStrip();
            this.tsdbOpen = new System.Windows.Forms.ToolStripSplitButton();
            this.OptionsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.WebsiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SupportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PurchaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RegisterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.StartButton = new System.Windows.Forms.ToolStripButton();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whenFinishedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ffmpegMode1MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ffmpegMode2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyExifMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keepCreationDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keepLastModDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMsgOnSuccessMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preventSleepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.startConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.addFileToJobListToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFileFromJobListToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllFilesFromJobListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processOptionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageMenuOverflow = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.manualLogoCreationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.AutoSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfirmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToggleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClipGroup = new System.Windows.Forms.GroupBox();
            this.StartTrackBar = new PreviewTrackBar();
            this.TimeGroup = new System.Windows.Forms.GroupBox();
            this.EndTrackBar = new PreviewTrackBar();
            this.pic7 = new PicHandle();
            this.pic8 = new PicHandle();
            this.pic6 = new PicHandle();
            this.pic5 = new PicHandle();
            this.pic4 = new PicHandle();
            this.pic3 = new PicHandle();
            this.pic2 = new PicHandle();
            this.pic1 = new PicHandle();
            this.picMovie = new picLogo();
            this.DownloadSoftwareMenuItem = new global::App.Menus.DownloadSoftwareToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartTimeUpDown)).BeginInit();
            this.StatusBar.SuspendLayout();
            this.PositionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.MainToolBar.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.ClipGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartTrackBar)).BeginInit();
            this.TimeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMovie)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.FileName = "openFileDialog1";
            // 
            // bwRemoveLogo
            // 
            this.bwRemoveLogo.WorkerReportsProgress = true;
            this.bwRemoveLogo.WorkerSupportsCancellation = true;
            this.bwRemoveLogo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PressedBackgroundDoStart);
            this.bwRemoveLogo.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PressedBackgroundDoProgressChanged);
            this.bwRemoveLogo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PressedBackgroundDoComplete);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 40000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 30000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // PreviewTimer
            // 
            this.PreviewTimer.Interval = 1000;
            this.PreviewTimer.Tick += new System.EventHandler(this.PreviewTimer_Tick);
            // 
            // RemoveClipButton
            // 
            resources.ApplyResources(this.RemoveClipButton, "btnClearLogo");
            this.RemoveClipButton.Image = global::App.Menus.Icons.delete;
            this.RemoveClipButton.Name = "btnClearLogo";
            this.RemoveClipButton.UseVisualStyleBackColor = true;
            this.RemoveClipButton.Click += new System.EventHandler(this.RemoveClip_Click);
            // 
            // AddClipButton
            // 
            resources.ApplyResources(this.AddClipButton, "btnChangeLogo");
            this.AddClipButton.Image = global::App.Menus.Icons.add;
            this.AddClipButton.Name = "btnChangeLogo";
            this.AddClipButton.UseVisualStyleBackColor = true;
            this.AddClipButton.Click += new System.EventHandler(this.AddClip_Click);
            // 
            // ClipComboBox
            // 
            resources.ApplyResources(this.ClipComboBox, "cmbLogo");
            this.ClipComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClipComboBox.FormattingEnabled = true;
            this.ClipComboBox.Name = "cmbLogo";
            this.ClipComboBox.SelectedIndexChanged += new System.EventHandler(this.ClipComboBoxSelectedIndexChanged);
            // 
            // OutputLabel
            // 
            resources.ApplyResources(this.OutputLabel, "lblLogoSize");
            this.OutputLabel.BackColor = System.Drawing.Color.Transparent;
            this.OutputLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.OutputLabel.Name = "lblLogoSize";
            // 
            // EndTimeUpDown
            // 
            resources.ApplyResources(this.EndTimeUpDown, "nudErrorThreshold");
            this.EndTimeUpDown.Name = "nudErrorThreshold";
            this.EndTimeUpDown.ValueChanged += new System.EventHandler(this.nudErrorThreshold_ValueChanged);
            this.EndTimeUpDown.Click += new System.EventHandler(this.nudErrorThreshold_Click);
            // 
            // StartTimeUpDown
            // 
            resources.ApplyResources(this.StartTimeUpDown, "nudTransparency");
            this.StartTimeUpDown.Name = "nudTransparency";
            this.StartTimeUpDown.ValueChanged += new System.EventHandler(this.nudTransparency_ValueChanged);
            this.StartTimeUpDown.Click += new System.EventHandler(this.nudTransparency_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FilePathStatus,
            this.ProgressStatus,
            this.DurationStatus});
            resources.ApplyResources(this.StatusBar, "statusStrip1");
            this.StatusBar.Name = "statusStrip1";
            // 
            // FilePathStatus
            // 
            this.FilePathStatus.ForeColor = System.Drawing.Color.DimGray;
            this.FilePathStatus.Name = "tsslStatus";
            resources.ApplyResources(this.FilePathStatus, "tsslStatus");
            this.FilePathStatus.Spring = true;
            // 
            // ProgressStatus
            // 
            this.ProgressStatus.Name = "tsslTotalTime";
            resources.ApplyResources(this.ProgressStatus, "tsslTotalTime");
            // 
            // DurationStatus
            // 
            this.DurationStatus.Name = "tsslVideoLength";
            resources.ApplyResources(this.DurationStatus, "tsslVideoLength");
            // 
            // PositionGroup
            // 
            resources.ApplyResources(this.PositionGroup, "groupBox1");
            this.PositionGroup.BackColor = System.Drawing.Color.Transparent;
            this.PositionGroup.Controls.Add(this.nudHeight);
            this.PositionGroup.Controls.Add(this.XLabel);
            this.PositionGroup.Controls.Add(this.nudWidth);
            this.PositionGroup.Controls.Add(this.YLabel);
            this.PositionGroup.Controls.Add(this.nudY);
            this.PositionGroup.Controls.Add(this.WidthLabel);
            this.PositionGroup.Controls.Add(this.nudX);
            this.PositionGroup.Controls.Add(this.HeightLabel);
            this.PositionGroup.ForeColor = System.Drawing.Color.DarkBlue;
            this.PositionGroup.Name = "groupBox1";
            this.PositionGroup.TabStop = false;
            // 
            // nudHeight
            // 
            resources.ApplyResources(this.nudHeight, "nudHeight");
            this.nudHeight.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudHeight.ValueChanged += new System.EventHandler(this.OnNudHeightChanged);
            // 
            // XLabel
            // 
            resources.ApplyResources(this.XLabel, "lblHeight");
            this.XLabel.BackColor = System.Drawing.Color.Transparent;
            this.XLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.XLabel.Name = "lblHeight";
            // 
            // nudWidth
            // 
            resources.ApplyResources(this.nudWidth, "nudWidth");
            this.nudWidth.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudWidth.ValueChanged += new System.EventHandler(this.OnNudWidthChanged);
            // 
            // YLabel
            // 
            resources.ApplyResources(this.YLabel, "lblWidth");
            this.YLabel.BackColor = System.Drawing.Color.Transparent;
            this.YLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.YLabel.Name = "lblWidth";
            // 
            // nudY
            // 
            resources.ApplyResources(this.nudY, "nudY");
            this.nudY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudY.Name = "nudY";
            this.nudY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudY.ValueChanged += new System.EventHandler(this.OnNudYChanged);
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "lblY");
            this.WidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.WidthLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.WidthLabel.Name = "lblY";
            // 
            // nudX
            // 
            resources.ApplyResources(this.nudX, "nudX");
            this.nudX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudX.Name = "nudX";
            this.nudX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudX.ValueChanged += new System.EventHandler(this.OnNudXChanged);
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "lblX");
            this.HeightLabel.BackColor = System.Drawing.Color.Transparent;
            this.HeightLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.HeightLabel.Name = "lblX";
            // 
            // SetEndButton
            // 
            resources.ApplyResources(this.SetEndButton, "btnSetLogoManually");
            this.SetEndButton.Name = "btnSetLogoManually";
            this.SetEndButton.UseVisualStyleBackColor = true;
            this.SetEndButton.Click += new System.EventHandler(this.ApplyEndTime);
            // 
            // SetStartButton
            // 
            resources.ApplyResources(this.SetStartButton, "btnDefineLogoSel");
            this.SetStartButton.Name = "btnDefineLogoSel";
            this.SetStartButton.UseVisualStyleBackColor = true;
            this.SetStartButton.Click += new System.EventHandler(this.ApplyStartTime);
            // 
            // lblBegin
            // 
            resources.ApplyResources(this.lblBegin, "lblBegin");
            this.lblBegin.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblBegin.Name = "lblBegin";
            // 
            // mskStart
            // 
            resources.ApplyResources(this.mskStart, "mskStart");
            this.mskStart.HidePromptOnLeave = true;
            this.mskStart.Name = "mskStart";
            this.mskStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskStart_KeyPress);
            this.mskStart.Validating += new System.ComponentModel.CancelEventHandler(this.mskStart_Validating);
            // 
            // lblEnd
            // 
            resources.ApplyResources(this.lblEnd, "lblEnd");
            this.lblEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblEnd.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblEnd.Name = "lblEnd";
            // 
            // mskEnd
            // 
            resources.ApplyResources(this.mskEnd, "mskEnd");
            this.mskEnd.HidePromptOnLeave = true;
            this.mskEnd.Name = "mskEnd";
            this.mskEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskEnd_KeyPress);
            this.mskEnd.Validating += new System.ComponentModel.CancelEventHandler(this.mskEnd_Validating);
            // 
            // MainToolBar
            // 
            this.MainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsdbOpen,
            this.OptionsDropDown,
            this.ToolsMenuSeparator,
            this.StartButton});
            resources.ApplyResources(this.MainToolBar, "tsVideo");
            this.MainToolBar.Name = "tsVideo";
            // 
            // tsdbOpen
            // 
            resources.ApplyResources(this.tsdbOpen, "tsdbOpen");
            this.tsdbOpen.Image = global::App.Menus.Icons.folder1;
            this.tsdbOpen.Name = "tsdbOpen";
            this.tsdbOpen.ButtonClick += new System.EventHandler(this.OpenVideoMenuClick);
            this.tsdbOpen.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.RecentFileClick);
            // 
            // OptionsDropDown
            // 
            resources.ApplyResources(this.OptionsDropDown, "tsddbShare");
            this.OptionsDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WebsiteMenuItem,
            this.SupportMenuItem,
            this.UpdateMenuItem,
            this.PurchaseMenuItem,
            this.RegisterMenuItem});
            this.OptionsDropDown.Image = global::App.Menus.Icons.facebook_24;
            this.OptionsDropDown.Name = "tsddbShare";
            // 
            // WebsiteMenuItem
            // 
            this.WebsiteMenuItem.Image = global::App.Menus.Icons.facebook_24;
            this.WebsiteMenuItem.Name = "facebookToolStripMenuItem";
            resources.ApplyResources(this.WebsiteMenuItem, "facebookToolStripMenuItem");
            this.WebsiteMenuItem.Click += new System.EventHandler(this.RunAction1);
            // 
            // SupportMenuItem
            // 
            this.SupportMenuItem.Image = global::App.Menus.Icons.twitter_24;
            this.SupportMenuItem.Name = "twitterToolStripMenuItem";
            resources.ApplyResources(this.SupportMenuItem, "twitterToolStripMenuItem");
            this.SupportMenuItem.Click += new System.EventHandler(this.RunAction2);
            // 
            // UpdateMenuItem
            // 
            this.UpdateMenuItem.Image = global::App.Menus.Icons.googleplus_24;
            this.UpdateMenuItem.Name = "googlwPlusToolStripMenuItem";
            resources.ApplyResources(this.UpdateMenuItem, "googlwPlusToolStripMenuItem");
            this.UpdateMenuItem.Click += new System.EventHandler(this.RunAction3);
            // 
            // PurchaseMenuItem
            // 
            this.PurchaseMenuItem.Image = global::App.Menus.Icons.linkedin_24;
            this.PurchaseMenuItem.Name = "linkedInToolStripMenuItem";
            resources.ApplyResources(this.PurchaseMenuItem, "linkedInToolStripMenuItem");
            this.PurchaseMenuItem.Click += new System.EventHandler(this.RunAction4);
            // 
            // RegisterMenuItem
            // 
            this.RegisterMenuItem.Image = global::App.Menus.Icons.mail;
            this.RegisterMenuItem.Name = "emailToolStripMenuItem";
            resources.ApplyResources(this.RegisterMenuItem, "emailToolStripMenuItem");
            this.RegisterMenuItem.Click += new System.EventHandler(this.RunAction5);
            // 
            // ToolsMenuSeparator
            // 
            this.ToolsMenuSeparator.Name = "toolStripSeparator3";
            resources.ApplyResources(this.ToolsMenuSeparator, "toolStripSeparator3");
            // 
            // StartButton
            // 
            resources.ApplyResources(this.StartButton, "tsbConvert");
            this.StartButton.ForeColor = System.Drawing.Color.DarkBlue;
            this.StartButton.Image = global::App.Menus.Icons.flash1;
            this.StartButton.Name = "tsbConvert";
            this.StartButton.Click += new System.EventHandler(this.tsbConvert_Click);
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.optionsToolStripMenuItem,
            this.processToolStripMenuItem1,
            this.SaveMenuItem,
            this.SettingsMenu,
            this.DownloadSoftwareMenuItem,
            this.ExitMenuItem});
            resources.ApplyResources(this.MainMenu, "menuStrip1");
            this.MainMenu.Name = "menuStrip1";
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenMenuItem});
            this.FileMenu.Name = "fileToolStripMenuItem1";
            resources.ApplyResources(this.FileMenu, "fileToolStripMenuItem1");
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Image = global::App.Menus.Icons.ExitIcon;
            this.OpenMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.OpenMenuItem, "exitToolStripMenuItem");
            this.OpenMenuItem.Click += new System.EventHandler(this.ExitApplication);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem,
            this.whenFinishedToolStripMenuItem,
            this.toolStripSeparator4,
            this.ffmpegMode1MenuItem,
            this.ffmpegMode2MenuItem,
            this.settingsMenuItem,
            this.copyExifMenuItem,
            this.keepCreationDateMenuItem,
            this.keepLastModDateMenuItem,
            this.showMsgOnSuccessMenuItem,
            this.preventSleepMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Image = global::App.Menus.Icons.preferences;
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.OptionsMenu_Click);
            // 
            // whenFinishedToolStripMenuItem
            // 
            this.whenFinishedToolStripMenuItem.Name = "whenFinishedToolStripMenuItem";
            resources.ApplyResources(this.whenFinishedToolStripMenuItem, "whenFinishedToolStripMenuItem");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // ffmpegMode1MenuItem
            // 
            this.ffmpegMode1MenuItem.Name = "ffmpegMode1MenuItem";
            resources.ApplyResources(this.ffmpegMode1MenuItem, "ffmpegMode1MenuItem");
            this.ffmpegMode1MenuItem.Click += new System.EventHandler(this.OnFfmpegMode1Click);
            // 
            // ffmpegMode2MenuItem
            // 
            this.ffmpegMode2MenuItem.Name = "ffmpegMode2MenuItem";
            resources.ApplyResources(this.ffmpegMode2MenuItem, "ffmpegMode2MenuItem");
            this.ffmpegMode2MenuItem.Click += new System.EventHandler(this.OnFfmpegMode2Click);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = "settingsMenuItem";
            resources.ApplyResources(this.settingsMenuItem, "settingsMenuItem");
            this.settingsMenuItem.Click += new System.EventHandler(this.OnSettingsClick);
            // 
            // copyExifMenuItem
            // 
            this.copyExifMenuItem.CheckOnClick = true;
            this.copyExifMenuItem.Name = "copyExifMenuItem";
            resources.ApplyResources(this.copyExifMenuItem, "copyExifMenuItem");
            this.copyExifMenuItem.Click += new System.EventHandler(this.OnCopyExifClick);
            // 
            // keepCreationDateMenuItem
            // 
            this.keepCreationDateMenuItem.CheckOnClick = true;
            this.keepCreationDateMenuItem.Name = "keepCreationDateMenuItem";
            resources.ApplyResources(this.keepCreationDateMenuItem, "keepCreationDateMenuItem");
            this.keepCreationDateMenuItem.Click += new System.EventHandler(this.OnKeepCreationDateClick);
            // 
            // keepLastModDateMenuItem
            // 
            this.keepLastModDateMenuItem.CheckOnClick = true;
            this.keepLastModDateMenuItem.Name = "keepLastModDateMenuItem";
            resources.ApplyResources(this.keepLastModDateMenuItem, "keepLastModDateMenuItem");
            this.keepLastModDateMenuItem.Click += new System.EventHandler(this.OnKeepLastModDateClick);
            // 
            // showMsgOnSuccessMenuItem
            // 
            this.showMsgOnSuccessMenuItem.CheckOnClick = true;
            this.showMsgOnSuccessMenuItem.Name = "showMsgOnSuccessMenuItem";
            resources.ApplyResources(this.showMsgOnSuccessMenuItem, "showMsgOnSuccessMenuItem");
            // 
            // preventSleepMenuItem
            // 
            this.preventSleepMenuItem.Name = "preventSleepMenuItem";
            resources.ApplyResources(this.preventSleepMenuItem, "preventSleepMenuItem");
            this.preventSleepMenuItem.Click += new System.EventHandler(this.OnPreventSleepClick);
            // 
            // processToolStripMenuItem1
            // 
            this.processToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startConvertToolStripMenuItem,
            this.processMenuSeparator,
            this.addFileToJobListToolStripMenuItem2,
            this.removeFileFromJobListToolStripMenuItem2,
            this.removeAllFilesFromJobListToolStripMenuItem,
            this.processOptionMenuItem});
            this.processToolStripMenuItem1.Name = "processToolStripMenuItem1";
            resources.ApplyResources(this.processToolStripMenuItem1, "processToolStripMenuItem1");
            // 
            // startConvertToolStripMenuItem
            // 
            this.startConvertToolStripMenuItem.Image = global::App.Menus.Icons.flash;
            this.startConvertToolStripMenuItem.Name = "startConvertToolStripMenuItem";
            resources.ApplyResources(this.startConvertToolStripMenuItem, "startConvertToolStripMenuItem");
            this.startConvertToolStripMenuItem.Click += new System.EventHandler(this.tsbConvert_Click);
            // 
            // processMenuSeparator
            // 
            this.processMenuSeparator.Name = "processMenuSeparator";
            resources.ApplyResources(this.processMenuSeparator, "processMenuSeparator");
            // 
            // addFileToJobListToolStripMenuItem2
            // 
            this.addFileToJobListToolStripMenuItem2.Name = "addFileToJobListToolStripMenuItem2";
            this.addFileToJobListToolStripMenuItem2.Enabled = false;
            resources.ApplyResources(this.addFileToJobListToolStripMenuItem2, "addFileToJobListToolStripMenuItem2");
            this.addFileToJobListToolStripMenuItem2.Click += new System.EventHandler(this.addFileToJobListToolStripMenuItem_Click);
            // 
            // removeFileFromJobListToolStripMenuItem2
            // 
            this.removeFileFromJobListToolStripMenuItem2.Name = "removeFileFromJobListToolStripMenuItem2";
            this.removeFileFromJobListToolStripMenuItem2.Enabled = false;
            resources.ApplyResources(this.removeFileFromJobListToolStripMenuItem2, "removeFileFromJobListToolStripMenuItem2");
            this.removeFileFromJobListToolStripMenuItem2.Click += new System.EventHandler(this.removeFileFromJobListToolStripMenuItem_Click);
            // 
            // removeAllFilesFromJobListToolStripMenuItem
            // 
            this.removeAllFilesFromJobListToolStripMenuItem.Name = "removeAllFilesFromJobListToolStripMenuItem";
            this.removeAllFilesFromJobListToolStripMenuItem.Enabled = false;
            resources.ApplyResources(this.removeAllFilesFromJobListToolStripMenuItem, "removeAllFilesFromJobListToolStripMenuItem");
            this.removeAllFilesFromJobListToolStripMenuItem.Click += new System.EventHandler(this.removeAllFilesFromJobListToolStripMenuItem_Click);
            // 
            // processOptionMenuItem
            // 
            resources.ApplyResources(this.processOptionMenuItem, "processOptionMenuItem");
            this.processOptionMenuItem.Name = "processOptionMenuItem";
            this.processOptionMenuItem.Enabled = false;
            this.processOptionMenuItem.Click += new System.EventHandler(this.processOptionMenuItem_Click);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LanguageMenu,
            this.LanguageMenuOverflow});
            this.SaveMenuItem.Name = "displayToolStripMenuItem1";
            resources.ApplyResources(this.SaveMenuItem, "displayToolStripMenuItem1");
            // 
            // LanguageMenu
            // 
            this.LanguageMenu.Name = "LanguageMenu";
            resources.ApplyResources(this.LanguageMenu, "LanguageMenu");
            // 
            // LanguageMenuOverflow
            // 
            this.LanguageMenuOverflow.Name = "LanguageMenuOverflow";
            resources.ApplyResources(this.LanguageMenuOverflow, "LanguageMenuOverflow");
            // 
            // SettingsMenu
            // 
            this.SettingsMenu.BackColor = System.Drawing.SystemColors.Control;
            this.SettingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualLogoCreationToolStripMenuItem,
            this.ThemeMenuItem});
            resources.ApplyResources(this.SettingsMenu, "SettingsMenu");
            this.SettingsMenu.Name = "SettingsMenu";
            // 
            // manualLogoCreationToolStripMenuItem
            // 
            this.manualLogoCreationToolStripMenuItem.BackColor = System.Drawing.Color.Gold;
            this.manualLogoCreationToolStripMenuItem.Name = "manualLogoCreationToolStripMenuItem";
            resources.ApplyResources(this.manualLogoCreationToolStripMenuItem, "manualLogoCreationToolStripMenuItem");
            this.manualLogoCreationToolStripMenuItem.Click += new System.EventHandler(this.manualLogoCreationToolStripMenuItem_Click);
            // 
            // ThemeMenuItem
            // 
            this.ThemeMenuItem.Name = "ThemeMenuItem";
            resources.ApplyResources(this.ThemeMenuItem, "ThemeMenuItem");
            this.ThemeMenuItem.Click += new System.EventHandler(this.ThemeMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditMenu,
            this.SettingsMenuSeparator,
            this.AutoSaveMenuItem,
            this.ConfirmMenuItem,
            this.optionToggleMenuItem,
            this.RedoMenuItem,
            this.FileMenuSeparator,
            this.HelpMenu,
            this.AboutMenuItem,
            this.UndoMenuItem});
            this.ExitMenuItem.Name = "ExitMenuItem";
            resources.ApplyResources(this.ExitMenuItem, "ExitMenuItem");
            // 
            // EditMenu
            // 
            this.EditMenu.Image = global::App.Menus.Icons.help2;
            this.EditMenu.Name = "EditMenu";
            resources.ApplyResources(this.EditMenu, "EditMenu");
            this.EditMenu.Click += new System.EventHandler(this.OpenWebsite);
            // 
            // SettingsMenuSeparator
            // 
            this.SettingsMenuSeparator.Name = "SettingsMenuSeparator";
            resources.ApplyResources(this.SettingsMenuSeparator, "SettingsMenuSeparator");
            // 
            // AutoSaveMenuItem
            // 
            this.AutoSaveMenuItem.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.AutoSaveMenuItem, "AutoSaveMenuItem");
            this.AutoSaveMenuItem.Name = "AutoSaveMenuItem";
            this.AutoSaveMenuItem.Click += new System.EventHandler(this.AutoSaveMenuItem_Click);
            // 
            // ConfirmMenuItem
            // 
            resources.ApplyResources(this.ConfirmMenuItem, "ConfirmMenuItem");
            this.ConfirmMenuItem.ForeColor = System.Drawing.Color.DarkBlue;
            this.ConfirmMenuItem.Name = "ConfirmMenuItem";
            this.ConfirmMenuItem.Click += new System.EventHandler(this.ConfirmMenuItem_Click);
            // 
            // optionToggleMenuItem
            // 
            this.optionToggleMenuItem.CheckOnClick = true;
            this.optionToggleMenuItem.Name = "optionToggleMenuItem";
            resources.ApplyResources(this.optionToggleMenuItem, "optionToggleMenuItem");
            // 
            // RedoMenuItem
            // 
            this.RedoMenuItem.Image = global::App.Menus.Icons.edit;
            this.RedoMenuItem.Name = "RedoMenuItem";
            resources.ApplyResources(this.RedoMenuItem, "RedoMenuItem");
            this.RedoMenuItem.Click += new System.EventHandler(this.ReportProblem);
            // 
            // FileMenuSeparator
            // 
            this.FileMenuSeparator.Name = "FileMenuSeparator";
            resources.ApplyResources(this.FileMenuSeparator, "FileMenuSeparator");
            // 
            // HelpMenu
            // 
            this.HelpMenu.Image = global::App.Menus.Icons.twitter_24;
            this.HelpMenu.Name = "HelpMenu";
            resources.ApplyResources(this.HelpMenu, "HelpMenu");
            this.HelpMenu.Click += new System.EventHandler(this.OpenPurchasePage);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Image = global::App.Menus.Icons.earth;
            this.AboutMenuItem.Name = "AboutMenuItem";
            resources.ApplyResources(this.AboutMenuItem, "AboutMenuItem");
            this.AboutMenuItem.Click += new System.EventHandler(this.OpenSupportPage);
            // 
            // UndoMenuItem
            // 
            this.UndoMenuItem.Image = global::App.Menus.Icons.about;
            this.UndoMenuItem.Name = "UndoMenuItem";
            resources.ApplyResources(this.UndoMenuItem, "UndoMenuItem");
            this.UndoMenuItem.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // ClipGroup
            // 
            resources.ApplyResources(this.ClipGroup, "gBEditArea");
            this.ClipGroup.BackColor = System.Drawing.SystemColors.Control;
            this.ClipGroup.Controls.Add(this.StartTimeUpDown);
            this.ClipGroup.Controls.Add(this.SetStartButton);
            this.ClipGroup.Controls.Add(this.StartTrackBar);
            this.ClipGroup.Controls.Add(this.lblBegin);
            this.ClipGroup.Controls.Add(this.mskStart);
            this.ClipGroup.Name = "gBEditArea";
            this.ClipGroup.TabStop = false;
            // 
            // StartTrackBar
            // 
            resources.ApplyResources(this.StartTrackBar, "tbStartConverting");
            this.StartTrackBar.Name = "tbStartConverting";
            this.StartTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.StartTrackBar.Scroll += new System.EventHandler(this.OnStartTrackChanged);
            this.StartTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnStartLabelMouseUp);
            // 
            // TimeGroup
            // 
            resources.ApplyResources(this.TimeGroup, "gbStartOfConvertion");
            this.TimeGroup.Controls.Add(this.EndTimeUpDown);
            this.TimeGroup.Controls.Add(this.SetEndButton);
            this.TimeGroup.Controls.Add(this.EndTrackBar);
            this.TimeGroup.Controls.Add(this.lblEnd);
            this.TimeGroup.Controls.Add(this.mskEnd);
            this.TimeGroup.Name = "gbStartOfConvertion";
            this.TimeGroup.TabStop = false;
            // 
            // EndTrackBar
            // 
            resources.ApplyResources(this.EndTrackBar, "tbMotion");
            this.EndTrackBar.Name = "tbMotion";
            this.EndTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.EndTrackBar.Scroll += new System.EventHandler(this.OnEndTrackChanged);
            this.EndTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnEndLabelMouseUp);
            // 
            // pic7
            // 
            this.pic7.BackColor = System.Drawing.Color.Black;
            this.pic7.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            resources.ApplyResources(this.pic7, "pic7");
            this.pic7.Name = "pic7";
            this.pic7.TabStop = false;
            this.pic7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // pic8
            // 
            this.pic8.BackColor = System.Drawing.Color.Black;
            this.pic8.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            resources.ApplyResources(this.pic8, "pic8");
            this.pic8.Name = "pic8";
            this.pic8.TabStop = false;
            this.pic8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // pic6
            // 
            this.pic6.BackColor = System.Drawing.Color.Black;
            this.pic6.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            resources.ApplyResources(this.pic6, "pic6");
            this.pic6.Name = "pic6";
            this.pic6.TabStop = false;
            this.pic6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // pic5
            // 
            this.pic5.BackColor = System.Drawing.Color.Black;
            this.pic5.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            resources.ApplyResources(this.pic5, "pic5");
            this.pic5.Name = "pic5";
            this.pic5.TabStop = false;
            this.pic5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // pic4
            // 
            this.pic4.BackColor = System.Drawing.Color.Black;
            this.pic4.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            resources.ApplyResources(this.pic4, "pic4");
            this.pic4.Name = "pic4";
            this.pic4.TabStop = false;
            this.pic4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // pic3
            // 
            this.pic3.BackColor = System.Drawing.Color.Black;
            this.pic3.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            resources.ApplyResources(this.pic3, "pic3");
            this.pic3.Name = "pic3";
            this.pic3.TabStop = false;
            this.pic3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // pic2
            // 
            this.pic2.BackColor = System.Drawing.Color.Black;
            this.pic2.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            resources.ApplyResources(this.pic2, "pic2");
            this.pic2.Name = "pic2";
            this.pic2.TabStop = false;
            this.pic2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // pic1
            // 
            this.pic1.BackColor = System.Drawing.Color.Black;
            this.pic1.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            resources.ApplyResources(this.pic1, "pic1");
            this.pic1.Name = "pic1";
            this.pic1.TabStop = false;
            this.pic1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMouseDown);
            this.pic1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicDragMove);
            this.pic1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMouseRelease);
            // 
            // picMovie
            // 
            resources.ApplyResources(this.picMovie, "picMovie");
            this.picMovie.Name = "picMovie";
            this.picMovie.PicLogoVisible = false;
            this.picMovie.TabStop = false;
            this.picMovie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMovieMouseDown);
            this.picMovie.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicMovieMouseMove);
            this.picMovie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMovieMouseUp);
            // 
            // DownloadSoftwareMenuItem
            // 
            this.DownloadSoftwareMenuItem.Name = "downloadSoftwareToolStripMenuItem1";
            resources.ApplyResources(this.DownloadSoftwareMenuItem, "downloadSoftwareToolStripMenuItem1");
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TimeGroup);
            this.Controls.Add(this.ClipGroup);
            this.Controls.Add(this.RemoveClipButton);
            this.Controls.Add(this.AddClipButton);
            this.Controls.Add(this.ClipComboBox);
            this.Controls.Add(this.OutputLabel);
            this.Controls.Add(this.pic7);
            this.Controls.Add(this.pic8);
            this.Controls.Add(this.pic6);
            this.Controls.Add(this.pic5);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.PositionGroup);
            this.Controls.Add(this.MainToolBar);
            this.Controls.Add(this.pic4);
            this.Controls.Add(this.pic3);
            this.Controls.Add(this.pic2);
            this.Controls.Add(this.pic1);
            this.Controls.Add(this.picMovie);
            this.Controls.Add(this.MainMenu);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "frmMain";
            this.ShowInTaskbar = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveSettingsOnClose);
            this.Load += new System.EventHandler(this.FormLoaded);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.frmMain_DragOver);
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartTimeUpDown)).EndInit();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.PositionGroup.ResumeLayout(false);
            this.PositionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.MainToolBar.ResumeLayout(false);
            this.MainToolBar.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ClipGroup.ResumeLayout(false);
            this.ClipGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartTrackBar)).EndInit();
            this.TimeGroup.ResumeLayout(false);
            this.TimeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMovie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
