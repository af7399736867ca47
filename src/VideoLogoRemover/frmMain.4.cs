/*
 * Handles the main window's events. Switching clips stores the area boxes, their maximums and the
 * two trackbar times into the clip that was selected, then loads the new clip into the same
 * controls. The time text boxes, up-down boxes and trackbars are copied into each other before
 * ApplyStartTime or ApplyEndTime runs. Menu items write options to Settings.Default or act on
 * FirstOutputFile, and a background worker runs ffmpeg and sends its progress to frmProgress.
 */
using System;
using System.Windows.Forms;
using VideoLogoRemover.Properties;

namespace VideoLogoRemover
{
    public partial class frmMain : CustomForm
    {
        private void ClipComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // While a clip is being removed, the controls' values are not written back, so the
            // entry at the old index is left as it is.
            if (!isRemovingClip)
            {
                VWRClips[selectedClipIndex].X = (int)nudX.Value;
                VWRClips[selectedClipIndex].Y = (int)nudY.Value;
                VWRClips[selectedClipIndex].Width = (int)nudWidth.Value;
                VWRClips[selectedClipIndex].Height = (int)nudHeight.Value;
                VWRClips[selectedClipIndex].StartTime = StartTrackBar.Value;
                VWRClips[selectedClipIndex].EndTime = EndTrackBar.Value;
                // The maximums are saved with the values, so each clip keeps its own limits for
                // the area boxes.
                VWRClips[selectedClipIndex].MaxX = (int)nudX.Maximum;
                VWRClips[selectedClipIndex].MaxY = (int)nudY.Maximum;
                VWRClips[selectedClipIndex].MaxWidth = (int)nudWidth.Maximum;
                VWRClips[selectedClipIndex].MaxHeight = (int)nudHeight.Maximum;
            }

            selectedClipIndex = ClipComboBox.SelectedIndex;

            VWRClip clip = VWRClips[selectedClipIndex];

            // Maximums are set before values because a NumericUpDown throws
            // ArgumentOutOfRangeException when Value is outside Minimum to Maximum.
            nudX.Maximum = clip.MaxX;
            nudY.Maximum = clip.MaxY;
            nudWidth.Maximum = clip.MaxWidth;
            nudHeight.Maximum = clip.MaxHeight;
            nudX.Value = clip.X;
            nudY.Value = clip.Y;
            nudWidth.Value = clip.Width;
            nudHeight.Value = clip.Height;
            StartTrackBar.Value = clip.StartTime;
            EndTrackBar.Value = clip.EndTime;

            // These handlers are called with null arguments only to refresh the labels and preview
            // from the trackbar values just loaded.
            OnStartTrackChanged(null, null);
            OnEndTrackChanged(null, null);
            ApplyStartTime(null, null);

            UpdatePicFromControls();
        }

        private void OnFfmpegMode1Click(object sender, EventArgs e)
        {
            ffmpegMode1MenuItem.Checked = true;
            ffmpegMode2MenuItem.Checked = false;
            // The two menu items act as a pair: FFMPEG64Bit holds 1 or 2 for the checked one.
            Settings.Default.FFMPEG64Bit = 1;
        }

        private void OnFfmpegMode2Click(object sender, EventArgs e)
        {
            ffmpegMode1MenuItem.Checked = false;
            ffmpegMode2MenuItem.Checked = true;
            Settings.Default.FFMPEG64Bit = 2;
        }

        private void OnSettingsClick(object sender, EventArgs e)
        {
            frmSettings child = new frmSettings();
            child.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            child.Dispose();
        }

        private void OnCopyExifClick(object sender, EventArgs e)
        {
            // Stores the item's checked state as it stands when the click is handled.
            Settings.Default.CopyEXIF = copyExifMenuItem.Checked;
        }

        private void OnKeepCreationDateClick(object sender, EventArgs e)
        {
            Settings.Default.KeepCreationDate = keepCreationDateMenuItem.Checked;
        }

        private void OnKeepLastModDateClick(object sender, EventArgs e)
        {
            Settings.Default.KeepLastModDate = keepLastModDateMenuItem.Checked;
        }

        private void OnPreventSleepClick(object sender, EventArgs e)
        {
            // The setting and the menu check are each flipped on their own, so they agree after
            // the click only if they agreed before it.
            Settings.Default.PreventSleep = !Settings.Default.PreventSleep;
            preventSleepMenuItem.Checked = !preventSleepMenuItem.Checked;
        }

        // Set while code writes the area boxes, so their handlers do not move the handles back.
        private bool PauseValueChangedResponse = false;
        private bool IsLanguageChange = false;
        private bool IsFree = false;

        // Running as a trial.
        private bool IsTrial
        {
            get { return frmPurchase.RenMove; }
        }

        // The buy item whose text gets the price.
        private ToolStripMenuItem cmdAdd
        {
            get { return manualLogoCreationToolStripMenuItem; }
        }

        /// <summary>
        /// Keeps the preview, its scale and the selection handles consistent with the window's
        /// size.
        /// </summary>
        private void ResizeControls()
        {
            // Until VideoScaler exists, only a repaint is requested.
            if (VideoScaler != null)
            {
                VideoScaler.UpdateScale();
                picMovie.UpdateImg();
                UpdatePicFromControls();
            }
            picMovie.Invalidate();
        }

        // Move End Time to This Location
        private void OnEndLabelMouseUp(object sender, MouseEventArgs e)
        {
            // Callers that pass null arguments get no change.
            if (e == null) return;
            // The text box and up-down box take the bar's time before it is applied, so all three
            // show the same end time.
            mskEnd.Text = FFMpegVideoInfo.TimeMsecsToString(EndTrackBar.Value);
            EndTimeUpDown.Value = EndTrackBar.Value;
            ApplyEndTime(null, null);
        }

        private void nudTransparency_ValueChanged(object sender, EventArgs e)
        {
            // Copies the start up-down's time into the start bar and the start text box; it is
            // applied only on a click.
            StartTrackBar.Value = (int)StartTimeUpDown.Value;
            mskStart.Text = FFMpegVideoInfo.TimeMsecsToString(StartTrackBar.Value);
        }

        private void nudTransparency_Click(object sender, EventArgs e)
        {
            ApplyStartTime(null, null);
        }

        private void nudErrorThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Copies the end up-down's time into the end bar and the end text box; it is applied
            // only on a click.
            EndTrackBar.Value = (int)EndTimeUpDown.Value;
            mskEnd.Text = FFMpegVideoInfo.TimeMsecsToString(EndTrackBar.Value);
        }

        private void nudErrorThreshold_Click(object sender, EventArgs e)
        {
            ApplyEndTime(null, null);
        }

        private void mskStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same check as leaving the box, with a new CancelEventArgs whose
            // Cancel is not read afterwards.
            if (e.KeyChar == (char)Keys.Enter) mskStart_Validating(sender, new System.ComponentModel.CancelEventArgs());
        }

        private void mskEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) mskEnd_Validating(sender, new System.ComponentModel.CancelEventArgs());
        }

        private void mskStart_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (VideoScaler == null) return;
            int msecs = UI.TimeUpDownControl.StringToMsecs(mskStart.Text);
            // For example, with DurationMsecs 60000 and a typed 65000 ms, the time is refused and
            // the box shows the start bar's time again.
            if (!TimeFits(msecs, mskStart, StartTrackBar.Value)) return;
            // Setting the up-down first means ApplyStartTime reads the typed time.
            StartTimeUpDown.Value = msecs;
            ApplyStartTime(null, null);
        }

        private void mskEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (VideoScaler == null) return;
            int msecs = UI.TimeUpDownControl.StringToMsecs(mskEnd.Text);
            if (!TimeFits(msecs, mskEnd, EndTrackBar.Value)) return;
            EndTimeUpDown.Value = msecs;
            ApplyEndTime(null, null);
        }

        /// <summary>
        /// A time past the video's end is refused; its box shows its bar's time again,
        /// so another time can be typed and the focus can leave the box.
        /// </summary>
        private bool TimeFits(int msecs, MaskedTextBox box, int barMsecs)
        {
            // A time equal to DurationMsecs is still accepted.
            if (msecs <= DurationMsecs) return true;
            AppFiles.ShowMessage("The time is past the end of the video (" + DurationStr + ").");
            box.Text = FFMpegVideoInfo.TimeMsecsToString(barMsecs);
            return false;
        }

        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; other data keeps the default None, so it cannot
            // be dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void frmMain_DragOver(object sender, DragEventArgs e)
        {
            // Repeating the check while dragging keeps the effect set as the cursor moves.
            frmMain_DragEnter(sender, e);
        }

        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first of several dropped files is loaded.
            if (files != null && files.Length > 0) LoadVideo(files[0]);
        }

        /// <summary>
        /// Brings the window to the state the licence check left: the check starts this timer
        /// with 1000 ms on an accepted licence and with 1 ms when it failed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the tick runs once.
            timer1.Enabled = false;
            // An interval of 1000 gives true, and any other interval, such as 1, gives false.
            SettingsHelper.RenMove = timer1.Interval == 1000;
            UpdateTitle();
            ThemeMenuItem.Visible = frmPurchase.RenMove;
            SettingsMenu.Visible = frmPurchase.RenMove;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        private void manualLogoCreationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens WEBSTORE_ORDER_URL with the shell's default handler.
            System.Diagnostics.Process.Start(Resources.Links.WEBSTORE_ORDER_URL);
        }

        private void AutoSaveMenuItem_Click(object sender, EventArgs e)
        {
            manualLogoCreationToolStripMenuItem_Click(sender, e);
        }

        private void ThemeMenuItem_Click(object sender, EventArgs e)
        {
            new frmAdeia().ShowDialog(this);
        }

        private void ConfirmMenuItem_Click(object sender, EventArgs e)
        {
            ThemeMenuItem_Click(sender, e);
        }

        // Loads the output into the window as the new input.
        private void addFileToJobListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadVideo(FirstOutputFile);
        }

        // Opens the output file.
        private void removeFileFromJobListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(FirstOutputFile);
        }

        // Opens the output's folder.
        private void removeAllFilesFromJobListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenOutputFolder();
        }

        // Copies the output's path to the clipboard.
        private void processOptionMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(FirstOutputFile);
        }

        /// <summary>
        /// Runs one ffmpeg pass and waits for it; its error stream reports the progress.
        /// </summary>
        private void PressedBackgroundDoStart(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // CompletedSecs is kept as completedSecsBase before this pass starts, and the output
            // text is emptied for it.
            completedSecsBase = CompletedSecs;
            LastFFMpegOutput = "";
            isBusy = false;
            psFFMpeg.Start();
            // Asynchronous reads may only begin after Start, and ffmpeg writes its progress to the
            // error stream.
            psFFMpeg.BeginErrorReadLine();
            psFFMpeg.BeginOutputReadLine();
            // Blocks the worker thread, not the window, until ffmpeg exits.
            psFFMpeg.WaitForExit();
        }

        private void PressedBackgroundDoProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The progress window may already be closed.
            if (frmProgress.Instance == null) return;
            ProgressBar bar = frmProgress.Instance.progressBar1;
            // UserState must be a boxed int; it is clamped to the bar's range, so with Maximum 100
            // a value of 130 shows 100 and -5 shows Minimum.
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, (int)e.UserState));
        }

        private void PressedBackgroundDoComplete(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Each error message is added to errstr on its own line.
            if (e.Error != null) errstr += e.Error.Message + "\n";
        }

        // Counts the seconds of the conversion and shows them in the status bar.
        private void PreviewTimer_Tick(object sender, EventArgs e)
        {
            ConversionProgressTime++;
            // Each tick counts as one second, so 75 ticks show as 00:01:15.
            ProgressStatus.Text = TimeSpan.FromSeconds(ConversionProgressTime).ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer's components, such as the timers, and is disposed only
            // when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
