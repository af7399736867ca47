/*
 * Part of the main form that handles language switching, saving and restoring the window, startup
 * setup, and a rectangular selection drawn over the video preview. Eight small picture boxes act
 * as handles: pic1 to pic4 are the top-left, top-right, bottom-right and bottom-left corners, and
 * pic5 to pic8 are the top, right, bottom and left edge midpoints. nudX, nudY, nudWidth and
 * nudHeight hold the selection in video pixels, and VideoScaler converts between video and picture
 * coordinates. While PauseValueChangedResponse is set, the OnNud handlers return at once, so the
 * clamping methods can write the boxes without moving the handles again. FormLoaded wires the
 * worker and runs InitializeControls, which reads the settings that SaveSettingsOnClose later
 * writes back.
 */
#region Imports

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Menus;
using VideoLogoRemover.Properties;

#endregion


namespace VideoLogoRemover
{
	public partial class frmMain : CustomForm
	{

		/// <summary>
		/// Switches the language and checks the chosen language item
		/// </summary>
		private void OnLanguageItemClick(object sender, EventArgs e)
		{
			ToolStripMenuItem SenderTSMI = (ToolStripMenuItem)sender;
			// The item's Tag, as a string, becomes the stored Language setting, so every language
			// item needs a Tag.
			string Language = SenderTSMI.Tag.ToString();
			ApplyLanguage(Language);

			// Both the language menu and its overflow copy are walked so that only the clicked
			// item ends up checked. Every drop-down item in either menu must be a
			// ToolStripMenuItem for the cast to succeed.
			for (int i = 0; i < LanguageMenu.DropDownItems.Count; i++)
			{
				ToolStripMenuItem TSMenuItem = (ToolStripMenuItem)LanguageMenu.DropDownItems[i];
				if (TSMenuItem == SenderTSMI) { TSMenuItem.Checked = true; }
				else { TSMenuItem.Checked = false; }
			}
			for (int i = 0; i < LanguageMenuOverflow.DropDownItems.Count; i++)
			{
				ToolStripMenuItem TSMenuItem = (ToolStripMenuItem)LanguageMenuOverflow.DropDownItems[i];
				if (TSMenuItem == SenderTSMI) { TSMenuItem.Checked = true; }
				else { TSMenuItem.Checked = false; }
			}
		}
		private void ApplyLanguage(string Language)
		{
			try
			{
				// IsLanguageChange stays true for the whole sequence, including Application.Exit.
				// The finally block clears it even if saving or the message throws.
				IsLanguageChange = true;
				// The setting is stored before frmLanguage.SetLanguage runs and is written to disk
				// afterwards. The user is then shown a message and the application exits.
				Settings.Default.Language = Language;
				frmLanguage.SetLanguage();
				Settings.Default.Save();
				AppFiles.ShowMessage(StringTable.Get(15926));
				Application.Exit();
			}
			finally
			{
				IsLanguageChange = false;
			}
		}
		private void SaveWindowState()
		{
			// RestoreWindowState checks this Maximized flag before it uses any of the stored
			// bounds.
			Settings.Default.Maximized = this.WindowState == FormWindowState.Maximized;
			Settings.Default.Left = Left;
			Settings.Default.Top = Top;
			Settings.Default.Width = Width;
			Settings.Default.Height = Height;
			Settings.Default.Save();
		}

		/// <summary>
		/// Restores the saved position and size of the form
		/// </summary>
		private void RestoreWindowState()
		{
			// Precedence runs as follows: a maximized state wins; otherwise a stored Width of -1
			// means no saved size, so the form is centred; otherwise the saved values are applied.
			// In that last case a Height of 0, or a Left or Top of -1, keeps the current value.
			if (Settings.Default.Maximized)
			{ this.WindowState = FormWindowState.Maximized; }
			else if (Settings.Default.Width == -1) this.CenterToScreen();
			else
			{
				this.Width = Settings.Default.Width;
				if (Settings.Default.Height != 0) this.Height = Settings.Default.Height;
				if (Settings.Default.Left != -1) this.Left = Settings.Default.Left;
				if (Settings.Default.Top != -1) this.Top = Settings.Default.Top;
				{
					if (this.Width < 300) this.Width = 300;
					if (this.Height < 300) this.Height = 300;
					if (Left < 0) this.Left = 0;
					if (Top < 0) this.Top = 0;
				}
			}
		}
		private void UpdateTitle()
		{
			string Type = "";
			// The full version picks between two suffixes depending on whether
			// frmAbout2.LicenseKey is empty. Trial takes priority over free if both flags are set.
			// The suffix is upper-cased and appended to AppTitle.
			if (!IsTrial && !IsFree)
			{
				if (frmAbout2.LicenseKey == string.Empty)
				{ Type = Type + StringTable.Get(15991) + Localizer.Translate(StringTable.Get(15998)); }
				else
				{ Type = Type + StringTable.Get(15991) + Localizer.Translate(StringTable.Get(16081)); }
			}
			else if (IsTrial)
			{ Type = Type + StringTable.Get(15991) + Localizer.Translate(StringTable.Get(16114)); }
			else if (IsFree)
			{ Type = Type + StringTable.Get(15991) + Localizer.Translate(StringTable.Get(16203)); }
			this.Text = AppFiles.AppTitle + Type.ToUpper();
		}

	  /// <summary>
    /// Initialisation code for the main form
	  /// </summary>
		private void InitializeControls()
		{
			// Making picMovie the parent puts each handle's Left and Top in picMovie's
			// coordinates, which the scaling calls below convert to video pixels.
			pic1.Parent = picMovie;
			pic2.Parent = picMovie;
			pic3.Parent = picMovie;
			pic4.Parent = picMovie;
			pic5.Parent = picMovie;
			pic6.Parent = picMovie;
			pic7.Parent = picMovie;
			pic8.Parent = picMovie;
			// The edge-midpoint handles get resize cursors: vertical for the top and bottom
			// handles, horizontal for the right and left handles.
			pic5.Cursor = Cursors.SizeNS;
			pic6.Cursor = Cursors.SizeWE;
			pic7.Cursor = Cursors.SizeNS;
			pic8.Cursor = Cursors.SizeWE;

			// The form icon
			this.Icon = Icons.video_logo_remover_48;

			// The title
			this.Text = AppFiles.AppTitle;

			// Adds a version to the title
			UpdateTitle();

			BuildLanguageMenu();

			// Restores the last position and size of the form
			RestoreWindowState();

			// Updates the selection from the controls
			UpdatePicFromControls();

			Startup.Initialize();

			ThemeMenuItem.Visible = frmPurchase.RenMove;
			SettingsMenu.Visible = frmPurchase.RenMove;

			SetActionsEnabled(false);

			// Nine items are added in a fixed order, and the saved WhenFinishedIndex refers to
			// positions in this list. Reordering the items would change what a stored index
			// selects.
			ToolStripItem tsmiQuitComputer = whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16312)));
			ToolStripItem tsmiStandby = whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16329)));
			ToolStripItem tsmiHibernate = whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16340)));
			ToolStripItem tsmiShutdown = whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16359)));
			ToolStripItem tsmiLogOff = whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16372)));
			ToolStripItem tsmiProgExit = whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16405)));
			whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16420)));
			whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16453)));
			ToolStripItem tsmiHibernateProcess = whenFinishedToolStripMenuItem.DropDownItems.Add(Localizer.Translate(StringTable.Get(16494)));

			// Every item gets the same click handler, including the two that are not kept in
			// variables.
			foreach (ToolStripMenuItem tsmiToolStripMenuItem in whenFinishedToolStripMenuItem.DropDownItems)
				tsmiToolStripMenuItem.Click += WhenFinishedItem_Click;

			// A stored index of -1 means no item is checked. An index at or past the item count
			// would throw here.
			if (Settings.Default.WhenFinishedIndex != -1)
			{
				ToolStripMenuItem tsmiActiveItem = (ToolStripMenuItem)whenFinishedToolStripMenuItem.DropDownItems[Settings.Default.WhenFinishedIndex];
				tsmiActiveItem.Checked = true;
			}

			// The EndsWith test keeps the price from being appended a second time if the button
			// text already ends with it.
			if (Settings.Default.Price != String.Empty &&
			!cmdAdd.Text.EndsWith(Settings.Default.Price))
			{
				cmdAdd.Text += StringTable.Get(11675) + Settings.Default.Price;
			}

			//Use double-buffering
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// 64-Bit select
			if (Settings.Default.FFMPEG64Bit == 0)
			{
				// FFMPEG64Bit 0 means choose by AppFiles.Is64Bit, 1 forces mode 1 and 2 forces
				// mode 2. Any other value selects neither mode. The handlers are called with null
				// arguments, so they must not use sender or e.
				if (AppFiles.Is64Bit)
				{ OnFfmpegMode1Click(null, null); }
				else
				{ OnFfmpegMode2Click(null, null); }
			}
			else if (Settings.Default.FFMPEG64Bit == 1)
			{ OnFfmpegMode1Click(null, null); }
			else if (Settings.Default.FFMPEG64Bit == 2)
			{ OnFfmpegMode2Click(null, null); }

			// EXIF
			copyExifMenuItem.Checked = Settings.Default.CopyEXIF;
			keepCreationDateMenuItem.Checked = Settings.Default.KeepCreationDate;
			keepLastModDateMenuItem.Checked = Settings.Default.KeepLastModDate;

			// Releasing the mouse over ClipGroup applies the start position; releasing it over
			// TimeGroup is handled by OnEndLabelMouseUp.
			ClipGroup.MouseUp += OnStartLabelMouseUp;
			TimeGroup.MouseUp += OnEndLabelMouseUp;

			// Updates
			optionToggleMenuItem.Checked = Settings.Default.CheckWeek;
			showMsgOnSuccessMenuItem.Checked = Settings.Default.ShowMsgOnSuccess;

			preventSleepMenuItem.Checked = Settings.Default.PreventSleep;
			if (Settings.Default.PreventSleep) { SleepPreventer.PreventSleep(); }
		}

		/// <summary>
		/// Executes when the main form is loaded
		/// </summary>
		private void FormLoaded(object sender, EventArgs e)
		{
			// The worker's handlers and its progress and cancellation flags are set before
			// anything can start a conversion.
			ConversionWorker.DoWork += PressedBackgroundDoStart;
			ConversionWorker.RunWorkerCompleted += PressedBackgroundDoComplete;
			ConversionWorker.ProgressChanged += PressedBackgroundDoProgressChanged;
			ConversionWorker.WorkerReportsProgress = true;
			ConversionWorker.WorkerSupportsCancellation = true;

			InitializeControls();
			if (Settings.Default.CheckWeek) { UpdateHelper.InitializeCheckVersionWeek(); }
			// Loaded over a file
			if (AppFiles.StartupFiles != null && AppFiles.StartupFiles.Length > 0)
			{
				// Only the first startup file is used, and only if it exists on disk.
				if (File.Exists(AppFiles.StartupFiles[0]))
				{ LoadVideo(AppFiles.StartupFiles[0]); }
			}

			ResizeControls();
		}

		/// <summary>
		/// Enables or grays all controls of the form
		/// </summary>
		private void SetControlsEnabled(bool grayy)
		{
			// True enables and false grays out. Only the form's direct child controls are touched,
			// and WinForms shows their children disabled along with them.
			foreach (Control ctl in this.Controls) { ctl.Enabled = grayy; }
		}

		/// <summary>
		/// Sets the positions of the pictureboxes from the values of the boxes underneath the picturebox
		/// </summary>
		public void UpdatePicFromControls()
		{
			if (VideoScaler == null) { return; }
			// The order matters. The X and Y handlers move the whole rectangle while keeping its
			// current picture size, and then the width and height handlers resize it from the new
			// pic1 position.
			OnNudXChanged(null, null);
			OnNudYChanged(null, null);
			OnNudWidthChanged(null, null);
			OnNudHeightChanged(null, null);
		}

		/// <summary>
		/// Sets the values of the boxes underneath the picturebox from the pictureboxes, keeping them inside the video
		/// </summary>
		private void ClampSelectionToVideo()
		{
			try
			{
				// The flag is raised before the null check, so the finally block clears it on the
				// early return as well.
				PauseValueChangedResponse = true;
				if (VideoScaler == null) { return; }
				// The old values are restored if a new value falls outside a box's Minimum–Maximum
				// range, because the NumericUpDown.Value setter throws in that case.
				int OldX = (int)nudX.Value;
				int OldY = (int)nudY.Value;
				int OldHeight = (int)nudHeight.Value;
				int OldWidth = (int)nudWidth.Value;

				int CurrentWidth = VideoScaler.ScalePosPicToVideo(pic2.Left - pic1.Left);
				int CurrentHeight = VideoScaler.ScalePosPicToVideo(pic4.Top - pic1.Top);

				// Checks to see if they've moved outside the image
				// If so then snaps them to the edge of the image
				pic1.Left = Math.Max(1, Math.Min(pic1.Left, VideoScaler.PicMaxWidth));
				// Each corner is clamped to the range 1..PicMaxWidth. Math.Max is applied last, so
				// the result is 1 even if the maximum is below 1. Example: Left 700 with
				// PicMaxWidth 640 becomes 640.
				pic2.Left = Math.Max(1, Math.Min(pic2.Left, VideoScaler.PicMaxWidth));
				pic3.Left = Math.Max(1, Math.Min(pic3.Left, VideoScaler.PicMaxWidth));
				pic4.Left = Math.Max(1, Math.Min(pic4.Left, VideoScaler.PicMaxWidth));
				pic1.Top = Math.Max(1, Math.Min(pic1.Top, VideoScaler.PicMaxHeight));
				pic2.Top = Math.Max(1, Math.Min(pic2.Top, VideoScaler.PicMaxHeight));
				pic3.Top = Math.Max(1, Math.Min(pic3.Top, VideoScaler.PicMaxHeight));
				pic4.Top = Math.Max(1, Math.Min(pic4.Top, VideoScaler.PicMaxHeight));

				// The selection size in video pixels is measured from the corner spacing after
				// clamping.
				CurrentWidth = VideoScaler.ScalePosPicToVideo(pic2.Left - pic1.Left);
				CurrentHeight = VideoScaler.ScalePosPicToVideo(pic4.Top - pic1.Top);

				// The maxmimum values represented by the picture
				nudX.Minimum = 1;
				// The ranges keep the selection inside the video. Example: a 1920-wide video with
				// a current width of 200 gives an X maximum of 1720.
				nudX.Maximum = VideoScaler.Width - CurrentWidth;

				nudY.Minimum = 1;
				nudY.Maximum = VideoScaler.Height - CurrentHeight;

				nudWidth.Minimum = 1;
				nudWidth.Maximum = VideoScaler.Width - VideoScaler.ScalePosPicToVideo(pic1.Left);

				nudHeight.Minimum = 1;
				nudHeight.Maximum = VideoScaler.Height - VideoScaler.ScalePosPicToVideo(pic1.Top);

				// Tries to see if the values in the boxes will fit onto the picture and adujsts if not
				int NewX = 0;
				try
				{
					// The left edge in video pixels is limited to 0..Width−CurrentWidth and then
					// to nudX.Maximum. Example: 1800 with width 200 on a 1920 video becomes 1720.
					NewX = VideoScaler.ScalePosPicToVideo(pic1.Left);
					if (NewX < 0)
					{ NewX = 0; }
					else if (NewX > VideoScaler.Width - CurrentWidth)
					{ NewX = VideoScaler.Width - CurrentWidth; }
					else if (NewX > nudX.Maximum)
					{ NewX = (int)nudX.Maximum; }
					nudX.Value = NewX;
				}
				catch { nudX.Value = OldX; }
				int NewY = 0;
				try
				{
					NewY = VideoScaler.ScalePosPicToVideo(pic1.Top);
					if (NewY < 0)
					{ NewY = 0; }
					else if (NewY > VideoScaler.Height - CurrentHeight)
					{ NewY = VideoScaler.Height - CurrentHeight; }
					else if (NewY > nudY.Maximum)
					{ NewY = (int)nudY.Maximum; }
					nudY.Value = NewY;
				}
				catch { nudY.Value = OldY; }
				try
				{
					// The width is at least 1 and must end inside the video. Example: NewX 1800
					// and width 200 on a 1920 video give 120.
					int NewCurrentWidth = VideoScaler.ScalePosPicToVideo(pic2.Left - pic1.Left);
					if (NewCurrentWidth < 1)
					{ NewCurrentWidth = 1; }
					else if (NewCurrentWidth + NewX > VideoScaler.Width)
					{ NewCurrentWidth = VideoScaler.Width - NewX; }
					else if (NewCurrentWidth > nudWidth.Maximum)
					{ NewCurrentWidth = (int)nudWidth.Maximum; }
					nudWidth.Value = NewCurrentWidth;
				}
				catch { nudWidth.Value = OldWidth; }
				try
				{
					int NewCurrentHeight = VideoScaler.ScalePosPicToVideo(pic4.Top - pic1.Top);
					if (NewCurrentHeight < 1)
					{ NewCurrentHeight = 1; }
					else if (NewCurrentHeight + NewY > VideoScaler.Height)
					{ NewCurrentHeight = VideoScaler.Height - NewY; }
					else if (NewCurrentHeight > nudHeight.Maximum)
					{ NewCurrentHeight = (int)nudHeight.Maximum; }
					nudHeight.Value = NewCurrentHeight;
				}
				catch { nudHeight.Value = OldHeight; }
			}
			finally
			{
				PauseValueChangedResponse = false;
			}
		}


		/// <summary>
		/// Like ClampSelectionToVideo, but it only recomputes X and Y from the current handles. It
		/// does not move the handles, change any ranges, or touch width or height.
		/// </summary>
		private void ClampSelectionPosition()
		{
			try
			{
				PauseValueChangedResponse = true;
				if (VideoScaler == null) { return; }

				int OldX = (int)nudX.Value;
				int OldY = (int)nudY.Value;
				int OldHeight = (int)nudHeight.Value;
				int OldWidth = (int)nudWidth.Value;

				int CurrentWidth = VideoScaler.ScalePosPicToVideo(pic2.Left - pic1.Left);
				int CurrentHeight = VideoScaler.ScalePosPicToVideo(pic4.Top - pic1.Top);

				int NewX = 0;
				try
				{
					NewX = VideoScaler.ScalePosPicToVideo(pic1.Left);
					if (NewX < 0)
					{ NewX = 0; }
					else if (NewX > VideoScaler.Width - CurrentWidth)
					{ NewX = VideoScaler.Width - CurrentWidth; }
					else if (NewX > nudX.Maximum)
					{ NewX = (int)nudX.Maximum; }
					nudX.Value = NewX;
				}
				catch { nudX.Value = OldX; }
				int NewY = 0;
				try
				{
					NewY = VideoScaler.ScalePosPicToVideo(pic1.Top);
					if (NewY < 0)
					{ NewY = 0; }
					else if (NewY > VideoScaler.Height - CurrentHeight)
					{ NewY = VideoScaler.Height - CurrentHeight; }
					else if (NewY > nudY.Maximum)
					{ NewY = (int)nudY.Maximum; }
					nudY.Value = NewY;
				}
				catch { nudY.Value = OldY; }

			}
			finally
			{
				PauseValueChangedResponse = false;
			}
		}
		
		/// <summary>
		/// When the X value is changed
		/// </summary>
		private void OnNudXChanged(object sender, EventArgs e)
		{
			// With no video open there is no scaler and nothing to move.
			if (PauseValueChangedResponse || VideoScaler == null) { return; }
			// WidSoFar keeps the current picture width so the whole rectangle shifts. Example: Pos
			// 100 and WidSoFar 50 put the left handles at 100, the midpoints at 125 and the right
			// handles at 150.
			int Pos = VideoScaler.ScalePosVideoToPic((int)nudX.Value);
			int WidSoFar = pic2.Left - pic1.Left;

			pic1.Left = Pos;
			pic4.Left = Pos;
			pic5.Left = Pos + WidSoFar / 2;
			pic6.Left = Pos + WidSoFar;
			pic7.Left = Pos + WidSoFar / 2;
			pic8.Left = Pos;
			pic2.Left = Pos + WidSoFar;
			pic3.Left = Pos + WidSoFar;

			// The width range is narrowed so that the selection still fits to the right of the new
			// X.
			nudWidth.Maximum = VideoScaler.Width - (int)nudX.Value;
			nudWidth.Minimum = 1;

			picMovie.Invalidate();
		}

		/// <summary>
		/// When the Y value is changed
		/// </summary>
		private void OnNudYChanged(object sender, EventArgs e)
		{
			if (PauseValueChangedResponse || VideoScaler == null) { return; }
			// This mirrors the X handler vertically: the top row goes to Pos, the bottom row to
			// Pos+HeiSoFar, and the side midpoints halfway between.
			int Pos = VideoScaler.ScalePosVideoToPic((int)nudY.Value);
			int HeiSoFar = pic4.Top - pic1.Top;

			pic1.Top = Pos;
			pic2.Top = Pos;
			pic3.Top = Pos + HeiSoFar;
			pic4.Top = Pos + HeiSoFar;
			pic5.Top = Pos;
			pic6.Top = Pos + HeiSoFar / 2;
			pic7.Top = Pos + HeiSoFar;
			pic8.Top = Pos + HeiSoFar / 2;

			nudHeight.Maximum = VideoScaler.Height - (int)nudY.Value;
			nudHeight.Minimum = 1;

			picMovie.Invalidate();
		}

		/// <summary>
		/// When the width value is changeds
		/// </summary>
		private void OnNudWidthChanged(object sender, EventArgs e)
		{
			if (PauseValueChangedResponse || VideoScaler == null) { return; }
			// The left edge stays fixed while the right-side handles move. The top and bottom
			// midpoints are recentred using integer division.
			int Pos = VideoScaler.ScalePosVideoToPic((int)nudWidth.Value);

			pic2.Left = pic1.Left + Pos;
			pic3.Left = pic1.Left + Pos;
			pic5.Left = pic1.Left + (pic2.Left - pic1.Left) / 2;
			pic6.Left = pic1.Left + Pos;
			pic7.Left = pic1.Left + (pic2.Left - pic1.Left) / 2;

			// The X range is narrowed so that the new width still fits inside the video.
			nudX.Maximum = VideoScaler.Width - (int)nudWidth.Value;
			nudX.Minimum = 1;

			picMovie.Invalidate();
		}

		/// <summary>
		/// When the Height value is changed
		/// </summary>
		private void OnNudHeightChanged(object sender, EventArgs e)
		{
			if (PauseValueChangedResponse || VideoScaler == null) { return; }
			int Pos = VideoScaler.ScalePosVideoToPic((int)nudHeight.Value);

			pic3.Top = pic1.Top + Pos;
			pic4.Top = pic1.Top + Pos;
			// The bottom row moves while the top stays fixed. The side midpoints sit at half the
			// new picture height.
			pic6.Top = pic1.Top + Pos / 2;
			pic7.Top = pic1.Top + Pos;
			pic8.Top = pic1.Top + Pos / 2;

			nudY.Maximum = VideoScaler.Height - (int)nudHeight.Value;
			nudY.Minimum = 1;

			picMovie.Invalidate();
		}

		#region FormClosing

		/// <summary>
		/// Executes when the form is closing
		/// </summary>
		private void SaveSettingsOnClose(object sender, FormClosingEventArgs e)
		{
			// The guard makes the save run only once per form. Nothing here resets
			// WasInFormClosing.
			if (WasInFormClosing) { return; }
			WasInFormClosing = true;

			int foundItemIndex = -1;

			// The first checked item is stored, or -1 if no item is checked, matching how
			// InitializeControls reads the index back.
			for (int intLoopCounter = 0; intLoopCounter < whenFinishedToolStripMenuItem.DropDownItems.Count; intLoopCounter++)
			{
				ToolStripMenuItem tsmiChild = (ToolStripMenuItem)whenFinishedToolStripMenuItem.DropDownItems[intLoopCounter];

				if (tsmiChild.Checked == true)
				{
					foundItemIndex = intLoopCounter;
					break;
				}
			}

			Settings.Default.WhenFinishedIndex = foundItemIndex;

			Settings.Default.CheckWeek = optionToggleMenuItem.Checked;
			Settings.Default.ShowMsgOnSuccess = showMsgOnSuccessMenuItem.Checked;
			Settings.Default.PreventSleep = preventSleepMenuItem.Checked;

			// SaveWindowState calls Settings.Default.Save, which also writes the values assigned
			// above to disk.
			SaveWindowState();
		}
		#endregion

		private void ApplyStartTime(object sender, EventArgs e)
		{
			try
			{
				// If LoadThumbnail throws, the colours stay as they were and an error is shown
				// instead.
				LoadThumbnail(mskStart.Text);
				// The start group is highlighted and the end group reset, marking which time is
				// shown in the preview.
				ClipGroup.BackColor = System.Drawing.Color.FromArgb(251, 251, 66); // Yellow
				TimeGroup.BackColor = System.Drawing.SystemColors.Control;
			}
			catch (Exception err)
			{
				AppFiles.ShowError(StringTable.Get(16515), err);
			}
		}

		private void ApplyEndTime(object sender, EventArgs e)
		{
			try
			{
				// This mirrors ApplyStartTime for the end time and swaps which group is
				// highlighted.
				LoadThumbnail(mskEnd.Text);
				TimeGroup.BackColor = System.Drawing.Color.FromArgb(251, 251, 66);  // Yellow
				ClipGroup.BackColor = System.Drawing.SystemColors.Control;
			}
			catch (Exception err)
			{
				AppFiles.ShowError(StringTable.Get(16515), err);
			}	
		}


		private void OnStartTrackChanged(object sender, EventArgs e)
		{
			// The slider value is formatted into mskStart and mirrored into StartTimeUpDown. That
			// box's range must include the slider value, or the assignment throws.
			mskStart.Text = FFMpegVideoInfo.TimeMsecsToString(StartTrackBar.Value);
			StartTimeUpDown.Value = StartTrackBar.Value;
		}


		private void OnEndTrackChanged(object sender, EventArgs e)
		{
			mskEnd.Text = FFMpegVideoInfo.TimeMsecsToString(EndTrackBar.Value);
			EndTimeUpDown.Value = EndTrackBar.Value;
		}

		// Move Start Time to This Location
		private void OnStartLabelMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A null argument ends the handler. Otherwise it syncs the text and the up-down box
			// from the slider as the track handler does, then refreshes the thumbnail through
			// ApplyStartTime.
			if (e == null) return;
			mskStart.Text = FFMpegVideoInfo.TimeMsecsToString(StartTrackBar.Value);
			StartTimeUpDown.Value = StartTrackBar.Value;
			ApplyStartTime(null, null);
		}		
	}
}
