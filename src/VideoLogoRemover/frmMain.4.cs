using _belbenex.Localizer;
using System;
using System.Windows.Forms;
using VideoLogoRemover.Properties;

namespace VideoLogoRemover
{
    public partial class frmMain : CustomForm
    {
        private void ClipComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the current control values back into the clip being left, which
            // selectedClipIndex still names at this point; skipped while a clip is being removed.
            if (!isRemovingClip)
            {
                VWRClips[selectedClipIndex].X = (int)nudX.Value;
                VWRClips[selectedClipIndex].Y = (int)nudY.Value;
                VWRClips[selectedClipIndex].Width = (int)nudWidth.Value;
                VWRClips[selectedClipIndex].Height = (int)nudHeight.Value;
                VWRClips[selectedClipIndex].StartTime = StartTrackBar.Value;
                VWRClips[selectedClipIndex].EndTime = EndTrackBar.Value;
                VWRClips[selectedClipIndex].MaxX = (int)nudX.Maximum;
                VWRClips[selectedClipIndex].MaxY = (int)nudY.Maximum;
                VWRClips[selectedClipIndex].MaxWidth = (int)nudWidth.Maximum;
                VWRClips[selectedClipIndex].MaxHeight = (int)nudHeight.Maximum;
            }

            // Must follow the save above, or the previous clip's edits would be written into the
            // newly selected one.
            selectedClipIndex = ClipComboBox.SelectedIndex;

            VWRClip clip = VWRClips[selectedClipIndex];

            // Maximums are set before values because NumericUpDown throws when Value exceeds
            // Maximum, e.g. X 900 with the previous clip's maximum of 640.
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

            // The handlers run with null arguments to refresh the time displays for the loaded
            // values.
            OnStartTrackChanged(null, null);
            OnEndTrackChanged(null, null);
            ApplyStartTime(null, null);

            UpdatePicFromControls();
        }

        private void OnFfmpegMode1Click(object sender, EventArgs e)
        {
            ffmpegMode1MenuItem.Checked = true;
            ffmpegMode2MenuItem.Checked = false;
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
        }

        private void OnCopyExifClick(object sender, EventArgs e)
        {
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
            // The setting and the check mark are toggled separately, so they match only if they
            // matched before the click.
            Settings.Default.PreventSleep = !Settings.Default.PreventSleep;
            preventSleepMenuItem.Checked = !preventSleepMenuItem.Checked;
        }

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
    }
}
