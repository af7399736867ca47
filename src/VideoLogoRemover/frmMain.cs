/*
 * Main window of a video logo-removal tool. It loads a video, shows its thumbnail in picMovie and
 * lets the user mark a rectangular region on it. The region can be resized with eight handle
 * PictureBoxes or moved as a whole by dragging inside it, and moves are written back to the
 * nudX/nudY controls. Each loaded video starts a list of clips, each holding a region and a start
 * and end time, which is kept in step with ClipComboBox. The mouse handlers share the
 * isDraggingPic/isMovingLogo flags and read VideoScaler, so LoadVideo must succeed before they can
 * do anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Web;
using App.Menus;
using VideoLogoRemover.Resources;

namespace VideoLogoRemover
{
	public partial class frmMain : CustomForm
	{
        /// <summary>
        /// Corner handles. By the positions PicDragMove keeps in step, pic1 shares its Top with
        /// pic2 and its Left with pic4, pic2 shares its Left with pic3, and pic3 shares its Top
        /// with pic4.
        /// </summary>
        public PicHandle pic1;
        public PicHandle pic2;
        public PicHandle pic3;
        public PicHandle pic4;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStrip MainToolBar;
        private System.Windows.Forms.ToolStripButton StartButton;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenu;
        private System.Windows.Forms.ToolStripMenuItem UndoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RedoMenuItem;
        private System.Windows.Forms.ToolStripSeparator FileMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton OptionsDropDown;
        private System.Windows.Forms.ToolStripMenuItem WebsiteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SupportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UpdateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PurchaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RegisterMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolsMenuSeparator;
        public System.Windows.Forms.ToolStripSplitButton tsdbOpen;
        private System.Windows.Forms.Label StartLabel;
        public System.Windows.Forms.MaskedTextBox mskStart;
        private System.Windows.Forms.Label EndLabel;
        public System.Windows.Forms.MaskedTextBox mskEnd;
        private PreviewTrackBar StartTrackBar;
        private PreviewTrackBar EndTrackBar;
        private System.Windows.Forms.Button SetStartButton;
        private System.Windows.Forms.Button SetEndButton;
        private System.Windows.Forms.GroupBox PositionGroup;
        private System.Windows.Forms.Label XLabel;
        private System.Windows.Forms.Label YLabel;
        private System.Windows.Forms.Label WidthLabel;
        private System.Windows.Forms.Label HeightLabel;
        public picLogo picMovie;
        public System.Windows.Forms.NumericUpDown nudHeight;
        public System.Windows.Forms.NumericUpDown nudWidth;
        public System.Windows.Forms.NumericUpDown nudY;
        public System.Windows.Forms.NumericUpDown nudX;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel FilePathStatus;
        private System.Windows.Forms.ToolStripStatusLabel ProgressStatus;
        private System.Windows.Forms.NumericUpDown StartTimeUpDown;
        private System.Windows.Forms.NumericUpDown EndTimeUpDown;
        public System.ComponentModel.BackgroundWorker bwRemoveLogo;
        private System.Windows.Forms.ToolStripMenuItem LanguageMenu;
        private System.Windows.Forms.ToolStripMenuItem LanguageMenuOverflow;
        private System.Windows.Forms.ToolStripMenuItem SettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem SettingsSubMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ThemeMenuItem;
        private System.Windows.Forms.ToolStripSeparator SettingsMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem AutoSaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ConfirmMenuItem;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ToolStripMenuItem ActionsMenu;
        private System.Windows.Forms.ToolStripMenuItem StartMenuItem;
        private System.Windows.Forms.ToolStripSeparator ActionsMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem OutputMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem OutputMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem OutputMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem OutputMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem ExtraMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ExtraMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem whenFinishedToolStripMenuItem;
        private System.Windows.Forms.Timer PreviewTimer;
        /// <summary>
        /// Edge handles that sit on the region's sides: pic5 between pic1 and pic2, pic6 between
        /// pic2 and pic3, pic7 between pic4 and pic3, and pic8 between pic1 and pic4.
        /// </summary>
        public PicHandle pic5;
        public PicHandle pic6;
        public PicHandle pic8;
        public PicHandle pic7;
        private System.Windows.Forms.ToolStripStatusLabel DurationStatus;
        private System.Windows.Forms.Label OutputLabel;
        private System.Windows.Forms.ComboBox ClipComboBox;
        private System.Windows.Forms.Button AddClipButton;
        private System.Windows.Forms.Button RemoveClipButton;
        private System.Windows.Forms.GroupBox ClipGroup;
        private System.Windows.Forms.GroupBox TimeGroup;
        private System.Windows.Forms.ToolStripSeparator OptionsMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem ffmpegMode1MenuItem;
        private System.Windows.Forms.ToolStripMenuItem ffmpegMode2MenuItem;
        private System.Windows.Forms.ToolStripMenuItem AdvancedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyExifMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keepCreationDateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keepLastModDateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AfterConversionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showMsgOnSuccessMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preventSleepMenuItem;
        private DownloadSoftwareToolStripMenuItem DownloadSoftwareMenuItem;
        private System.Windows.Forms.Label lblBegin;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem processToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem startConvertToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator processMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem addFileToJobListToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem removeFileFromJobListToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem removeAllFilesFromJobListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processOptionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualLogoCreationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToggleMenuItem;

        // variables set by other objects
        public VideoScaler VideoScaler = null;
        public string DurationStr = "";
        /// <summary>
        /// Used as the Maximum of both track bars and both time spinners when a video loads, so the
        /// time selection is in milliseconds.
        /// </summary>
        public int DurationMsecs = 0;
        public string errstr = "";
        public System.Diagnostics.Process psFFMpeg = null;
        private BackgroundWorker ConversionWorker = new BackgroundWorker ();

        public bool ConversionStopped = false;
        public bool ConversionStarted = false;
        public bool ConversionPaused = false;
        public int ConversionProgressTime = 0;

        public int CompletedSecs = -1;
        public string LastFFMpegOutput = "";
        private int completedSecsBase = 0;
        private bool isBusy = false;
        private string lastFFMpegLine = "";

        public string ExplicitOutputFilepath = "";
        public bool OutputFileActionRepeat = false;

        private string firstOutputFile = "";
        public string Filepath = "";

        /// <summary>
        /// One entry per ClipComboBox item, in the same order; LoadVideo clears and refills both
        /// together.
        /// </summary>
        public List<VWRClip> VWRClips = new List<VWRClip>();

        // Selected pic to drag
        private PictureBox draggedPic = null;

        // is dragging
        private bool isDraggingPic = false;

        /// <summary>
        /// Last mouse position, already passed through ScalePosPicToVideo, while the whole region
        /// is being moved; each move adds only the change since this point.
        /// </summary>
        private int lastPicX = 0;
        private int lastPicY = 0;
        /// <summary>
        /// Set by PicMovieMouseDown only when isOverLogo was set by the previous mouse move, and
        /// cleared on mouse up.
        /// </summary>
        private bool isMovingLogo = false;
        private bool isOverLogo = false;
        private bool stateFlag1 = false;
        private bool stateFlag2 = false;
        private bool stateFlag3 = false;
        private bool stateFlag4 = false;
        private bool stateFlag5 = true;
        private bool isRemovingClip = false;
        private int selectedClipIndex = 0;
        private System.ComponentModel.IContainer components = null;

        public frmMain ()
        { 
            InitializeComponent (); 
            // Points the static Instance at the most recently constructed main form.
            Instance = this;
        }
        public static frmMain Instance = null;
        public static bool WasInFormClosing = false;

        public string FirstOutputFile
        {
            get { return firstOutputFile; }
            set 
            {
                // An empty value is ignored, so the previous file stays and the job-list menu
                // items keep their current state.
                if (value == string.Empty) return;

                // A first output file is what enables the job-list and process-option menu items.
                addFileToJobListToolStripMenuItem2.Enabled = true;
                removeFileFromJobListToolStripMenuItem2.Enabled = true;
                removeAllFilesFromJobListToolStripMenuItem.Enabled = true;
                processOptionMenuItem.Enabled = true;
                
                firstOutputFile = value;
            }
        }

        #region SelectPicWithMouse
		private void PicMouseIdle(object sender, MouseEventArgs e)
		{

        }

        /// <summary>
        /// Remembers which handle received the press; PicDragMove moves only this handle and its
        /// linked neighbours.
        /// </summary>
        private void PicMouseDown(object sender, MouseEventArgs e)
        {
            // which picturebox has been left-clicked to be dragged?
            draggedPic = (PictureBox)sender;

            isDraggingPic = true;
        }

        private void PicMovieMouseMove(object sender, MouseEventArgs e)
        {
            // While no move is in progress, the mouse only decides the cursor and whether a
            // following press starts a move.
            if (!isMovingLogo)
            {
                // The region rectangle is built from the handles. For example, pic1 at (10,20),
                // pic2.Left = 110 and pic3.Top = 80 give a 100×60 rectangle at (10,20), so a point
                // at (50,50) is inside it.
                Rectangle r = new Rectangle(pic1.Left,pic1.Top,pic2.Left-pic1.Left,pic3.Top-pic2.Top);
                Point p = new Point(e.X,e.Y);
                if (r.Contains(p))
                {
                    picMovie.Cursor = Cursors.SizeAll;
                    isOverLogo = true;
                }
                else
                {
                    picMovie.Cursor = null;
                    isOverLogo = false;
                }            
            }
            else
            {             
                // Adds the change in the scaled mouse position to the current value, clamped to
                // the control's own range. For example, lastPicX 50 and a new scaled X of 53 raise
                // nudX by 3, unless that passes nudX.Maximum.
                nudX.Value = Math.Min (nudX.Maximum, Math.Max (nudX.Minimum, nudX.Value + this.VideoScaler.ScalePosPicToVideo(e.X) - lastPicX));
                nudY.Value = Math.Min (nudY.Maximum, Math.Max (nudY.Minimum, nudY.Value + this.VideoScaler.ScalePosPicToVideo(e.Y) - lastPicY));

                // Stores the new position so the next move event adds only its own change and does
                // not count the earlier distance again.
                lastPicX = this.VideoScaler.ScalePosPicToVideo(e.X);
                lastPicY = this.VideoScaler.ScalePosPicToVideo(e.Y);
                      
            }
        }

        private void RefreshPreview()
        {
            picMovie.Invalidate();
        }
        // Stop dragging ( like MouseUp)
        private void PicMovieMouseUp(object sender, MouseEventArgs e)
        {
            isDraggingPic = false;
            picMovie.Cursor = null;
            // Ends both drag modes at once, whichever was active.
            isMovingLogo = false;
            // Calls the X and Y change handlers directly with null sender and arguments, so those
            // handlers must not use either one.
            OnNudXChanged(null, null);
            OnNudYChanged(null, null);
            picMovie.Invalidate();
        }
         
        private void PicMouseRelease(object sender, MouseEventArgs e)
        {
            // Clearing the flag makes later PicDragMove events for this handle return at once.
            isDraggingPic = false;
            UpdatePicFromControls();
        }

        private void EmptyMouseHandler(object sender, MouseEventArgs e)
        {
        }

        // drag imgbox to resize logo area
        private void PicDragMove(object sender, MouseEventArgs e)
        {
            // check if still dragging
            if (!isDraggingPic)
                return;
                        
            // e.X and e.Y are relative to the handle, so adding them moves the handle to the
            // mouse. A move whose new position would pass the maximum is dropped completely; low
            // values are clamped further down.
            if (draggedPic.Left + e.X > this.VideoScaler.PicMaxWidth ) return;
            if (draggedPic.Top + e.Y > this.VideoScaler.PicMaxHeight) return;


            // move pic
            draggedPic.Left += e.X;
            draggedPic.Top += e.Y;

            // check all borders to maintain overlap
            if (draggedPic == pic1)
            {
                // A corner moves the two corners that share its edges and the edge handles on
                // those sides, so the four corners still form a rectangle.
                pic2.Top = pic1.Top;
                pic5.Top = pic1.Top;
                pic4.Left = pic1.Left;
                pic8.Left = pic1.Left;

            }
            else if (draggedPic == pic2)
            {
                pic1.Top = pic2.Top;
                pic5.Top = pic2.Top;
                pic3.Left = pic2.Left;
                pic6.Left = pic2.Left;
            }
            else if (draggedPic == pic3)
            {
                pic4.Top = pic3.Top;
                pic2.Left = pic3.Left;
                pic6.Left = pic3.Left;
                pic7.Top = pic3.Top;
            }
            else if (draggedPic == pic4)
            {
                pic1.Left = pic4.Left;
                pic3.Top = pic4.Top;
                pic8.Left = pic4.Left;
                pic7.Top = pic4.Top;
            }
            else if (draggedPic == pic5)
            {
                // An edge handle moves only the two corners of its own side, so the opposite side
                // stays where it was.
                pic1.Top = pic5.Top;
                pic2.Top = pic5.Top;
            }
            else if (draggedPic == pic6)
            {
                pic2.Left = pic6.Left;
                pic3.Left = pic6.Left;
            }
            else if (draggedPic == pic7)
            {
                pic3.Top = pic7.Top;
                pic4.Top = pic7.Top;
            }
            else if (draggedPic == pic8)
            {
                pic1.Left = pic8.Left;
                pic4.Left = pic8.Left;
            }

            // center horizontal pics
            pic5.Left = pic1.Left + (pic2.Left - pic1.Left) / 2;
            pic7.Left = pic4.Left + (pic3.Left - pic4.Left) / 2;

            // center vertical pics 
            pic6.Top = pic2.Top + (pic3.Top - pic2.Top) / 2;
            pic8.Top = pic1.Top + (pic4.Top - pic1.Top) / 2;

            // Ensure no pix is beyond valid range
            pic1.Left = Math.Max(1, Math.Min(pic1.Left, this.VideoScaler.PicMaxWidth));
            pic2.Left = Math.Max(1, Math.Min(pic2.Left, this.VideoScaler.PicMaxWidth));
            pic3.Left = Math.Max(1, Math.Min(pic3.Left, this.VideoScaler.PicMaxWidth));
            pic4.Left = Math.Max(1, Math.Min(pic4.Left, this.VideoScaler.PicMaxWidth));

            pic1.Top = Math.Max(1, Math.Min(pic1.Top, this.VideoScaler.PicMaxHeight));
            pic2.Top = Math.Max(1, Math.Min(pic2.Top, this.VideoScaler.PicMaxHeight));
            pic3.Top = Math.Max(1, Math.Min(pic3.Top, this.VideoScaler.PicMaxHeight));
            pic4.Top = Math.Max(1, Math.Min(pic4.Top, this.VideoScaler.PicMaxHeight));

            // Redraws the preview first, then calls ClampSelectionToVideo.
            RefreshPreview();
            ClampSelectionToVideo();
        }

        private void PicMovieMouseDown(object sender, MouseEventArgs e)
        {
            // A press starts a move only if the last mouse move found the pointer inside the
            // region. The start point is stored in the same scaled units that PicMovieMouseMove
            // compares against.
            if (isOverLogo == true)
            {
                isMovingLogo = true;
                lastPicX = this.VideoScaler.ScalePosPicToVideo(e.X);
                lastPicY = this.VideoScaler.ScalePosPicToVideo(e.Y);
            }
        }
        #endregion

        /// <summary>
        /// Each RunAction handler only forwards its click to the matching MenuActions method.
        /// </summary>
        private void RunAction1(object sender, EventArgs e)
        {
            MenuActions.Action1();
        }

        private void RunAction2(object sender, EventArgs e)
        {
            MenuActions.Action2();
        }

        private void RunAction3(object sender, EventArgs e)
        {
            MenuActions.Action3();
        }

        private void RunAction4(object sender, EventArgs e)
        {
            MenuActions.Action4();
        }

        private void RunAction5(object sender, EventArgs e)
        {
            MenuActions.Action5();
        }

		private void ExitApplication (object sender, EventArgs e)
		{
            // When SettingsHelper.RenMove is false and frmPurchase.RenMove is true, only this form
            // is closed; in every other case the whole application exits.
            if (!SettingsHelper.RenMove && frmPurchase.RenMove)            
                this.Close();
            else
                Application.Exit();
		}

        /// <summary>
        /// Keeps the toolbar start button and the start menu item in the same enabled state;
        /// LoadVideo turns both on after a file loads.
        /// </summary>
        private void SetActionsEnabled(bool newState)
        {
            StartButton.Enabled = newState;
            startConvertToolStripMenuItem.Enabled = newState;
        }

		#region Opening
        private void OpenVideoMenuClick(object sender, EventArgs e)
        {
            OpenFileDialog.Filter = Links.OpenFileFilter;
            OpenFileDialog.Multiselect = false;
            // Clears the previous name so the dialog does not suggest the last chosen file; only
            // one file can be picked.
            OpenFileDialog.FileName = "";
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                LoadVideo(OpenFileDialog.FileName);
        }

        // Common routine after selecting input file
        private void LoadVideo(string strfile)
        {
            VideoScaler scaler = new VideoScaler(strfile);
            // A file that is no video leaves the window as it was.
            if (scaler.Width == 0) { AppFiles.ShowMessage(Resources.frmMain.NoVideoInFile); return; }
            // Must be set before LoadThumbnail, which returns without doing anything while the
            // logo picture is hidden.
            this.picMovie.PicLogoVisible = true;
            // Assigned before LoadThumbnail because that method calls VideoScaler.UpdateScale; the
            // mouse handlers also depend on it from here on.
            this.VideoScaler = scaler;
            
            Filepath = strfile;

            LoadThumbnail(StringTable.GetString(15699));

            Startup.SetLastFile(strfile);
            FilePathStatus.Text = strfile;

            // Values go to 0 before the Maximum changes, and the end values are set only once the
            // new Maximum is in place. TrackBar and NumericUpDown throw when a Value is outside
            // their range, so the order matters.
            StartTrackBar.Value = 0;
            EndTrackBar.Value = 0;
            StartTrackBar.Maximum = DurationMsecs;
            EndTrackBar.Maximum = DurationMsecs;
            
            StartTimeUpDown.Value = 0;
            EndTimeUpDown.Value = 0;
            StartTimeUpDown.Maximum = DurationMsecs;
            EndTimeUpDown.Maximum = DurationMsecs;
            // The end of the selection starts at the full length; for a 90000 ms video the
            // selection is 0 to 90000.
            EndTimeUpDown.Value = DurationMsecs;
            EndTrackBar.Value = DurationMsecs;

            mskStart.Text = StringTable.GetString(15699);
            mskEnd.Text = DurationStr;
            DurationStatus.Text = DurationStr;

            ClipComboBox.Items.Clear();
            VWRClips.Clear();

            // The first clip copies the region currently shown in the numeric controls and the
            // full time range just set on the track bars.
            VWRClip vc = new VWRClip();
            vc.X = (int)nudX.Value;
            vc.Y = (int)nudY.Value;
            vc.Width = (int)nudWidth.Value;
            vc.Height = (int)nudHeight.Value;
            vc.StartTime = StartTrackBar.Value;
            vc.EndTime = EndTrackBar.Value;
            VWRClips.Add(vc);

            selectedClipIndex = 0; 
            // The label's number is Count + 1; the list was just cleared, so the first clip is
            // numbered 1.
            ClipComboBox.Items.Add(Localizer.Translate(StringTable.GetString(15722)) + StringTable.GetString(15731) + (ClipComboBox.Items.Count + 1).ToString());
            ClipComboBox.SelectedIndex = 0;
            SetActionsEnabled(true);
        }

		private void LoadThumbnail (string fromsecs) 
		{
			// Without a loaded video there is nothing to draw, so the call does nothing.
			if (!this.picMovie.PicLogoVisible) return;

			// Builds a thumbnail of Filepath at the given position, then updates the scale and the
			// preview image.
			ThumbnailBuilder ffh = new ThumbnailBuilder(Filepath, fromsecs);
			this.picMovie.Thumbnail = ffh.ThumbnailImage;

			this.VideoScaler.UpdateScale();
			this.picMovie.UpdateImg();
			this.picMovie.Invalidate();
		}

		private void RecentFileClick(object sender, ToolStripItemClickedEventArgs e)
		{
			// The item's text is used as the file path, so recent-file entries must hold full
			// paths.
			this.LoadVideo(e.ClickedItem.Text);
		}

		#endregion

		#region HelpMenu

        private void OpenWebsite(object sender, EventArgs e)
        {
            Process ps = Process.Start(Links.WebsiteUrl);
        }

		private void ReportProblem(object sender, EventArgs e)
		{
			// The product title is URL-encoded before it is appended, so spaces and symbols in it
			// cannot break the address.
			Process.Start (StringTable.GetString(15736) + HttpUtility.UrlEncode (Links.ProductTitle));
		}

		private void ShowAboutDialog(object sender, EventArgs e)
		{
			frmAbout2 ab = new frmAbout2();
			DialogResult dr = ab.ShowDialog();
		}

		private void OpenPurchasePage (object sender, EventArgs e)
		{
			Process ps = Process.Start (StringTable.GetString(15853));
		}

		private void OpenSupportPage(object sender, EventArgs e)
		{
            Process ps = Process.Start(StringTable.GetString(12201));
		}

		#endregion

		#region Languages

        private void BuildLanguageMenu()
        {
            // Adds one item per language code. LangDesc and LangImg are read with the same index,
            // so they must be at least as long as LangCodes.
            for (int i = 0; i < frmLanguage.LangCodes.Count; i++)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem();
                mi.Text = frmLanguage.LangDesc[i];
                // The code in Tag is what OnLanguageItemClick gets from the clicked item.
                mi.Tag = frmLanguage.LangCodes[i];
                mi.Image = frmLanguage.LangImg[i];
                // Only the item matching the saved Language setting starts checked.
                if (VideoLogoRemover.Properties.Settings.Default.Language == frmLanguage.LangCodes[i])
                    mi.Checked = true;                
                mi.Click += new EventHandler(this.OnLanguageItemClick);

                // Indices 0 to 24 go in the main menu and the rest in the overflow menu; for 30
                // languages that is 25 and 5.
                if (i < 25)
                    this.LanguageMenu.DropDownItems.Add(mi);
                else
                    this.LanguageMenuOverflow.DropDownItems.Add(mi);          
            }
        }        
		#endregion
	}
}
