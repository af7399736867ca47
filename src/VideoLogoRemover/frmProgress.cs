/*
 * A progress dialog that makes itself the shared static Instance when it is built and acts on the
 * conversion state held by frmMain. Pause passes the click to the main window's convert handler.
 * Stop, or closing the dialog during a run, sets the stop flag and kills the running ffmpeg
 * process. A one-second timer counts the elapsed time shown under the bar, and it is switched off
 * when the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Menus;

namespace VideoLogoRemover
{
    /// <summary>
    /// The conversion's progress, with its elapsed time and the pause/resume and stop buttons.
    /// </summary>
    public class frmProgress : CustomForm
    {
        public static frmProgress Instance = null;

        public ProgressBar progressBar1 = new ProgressBar();
        public Label lblOutputFile = new Label();
        public Label lblTime = new Label();
        public Button btnPause = new Button();
        public Button btnStop = new Button();
        public Timer timTime = new Timer();
        /// <summary>
        /// Counts timer ticks rather than reading the clock, so the time shown is the number of
        /// ticks seen.
        /// </summary>
        int elapsedSecs = 0;

        public frmProgress()
        {
            Instance = this;
            InitializeDialog(AppFiles.AppTitle, 420, 120);
            lblOutputFile.SetBounds(12, 10, 396, 20);
            progressBar1.SetBounds(12, 36, 396, 22);
            lblTime.SetBounds(12, 70, 150, 20);
            lblTime.Text = "00:00:00";
            btnPause.SetBounds(220, 70, 100, 32);
            btnPause.Text = Localizer.Translate(Resources.frmProgress.PauseConversion);
            btnPause.Image = Icons.media_pause;
            btnPause.TextImageRelation = TextImageRelation.ImageBeforeText;
            // The pause button does no work of its own; it calls the main window's convert handler
            // with null arguments.
            btnPause.Click += (s, e) => frmMain.Instance.tsbConvert_Click(null, null);
            btnStop.SetBounds(328, 70, 80, 32);
            btnStop.Text = "Stop";
            btnStop.Click += (s, e) => StopConversion();
            Controls.AddRange(new Control[] { lblOutputFile, progressBar1, lblTime, btnPause, btnStop });

            timTime.Interval = 1000;
            timTime.Tick += (s, e) =>
            {
                elapsedSecs++;
                // TimeSpan's default format matches the "00:00:00" start text, so 65 ticks show
                // 00:01:05; past a day a day count is shown first, as in 1.00:00:05.
                lblTime.Text = TimeSpan.FromSeconds(elapsedSecs).ToString();
            };
            FormClosing += (s, e) =>
            {
                timTime.Enabled = false;
                // Closing while a run is active or paused counts as a stop, so the window never
                // closes and leaves ffmpeg running.
                if (frmMain.Instance.ConversionStarted || frmMain.Instance.ConversionPaused) StopConversion();
            };
        }

        /// <summary>
        /// Ends ffmpeg and tells the conversion that the user stopped it.
        /// </summary>
        public void StopConversion()
        {
            frmMain main = frmMain.Instance;
            // The flags are set before the kill, so they already read stopped when the killed
            // process ends.
            main.ConversionStopped = true;
            main.ConversionPaused = false;
            try
            {
                // HasExited and Kill throw InvalidOperationException when there is no process or
                // it has already gone; there is nothing left to stop then, so the exception is
                // ignored.
                if (main.psFFMpeg != null && !main.psFFMpeg.HasExited) main.psFFMpeg.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
