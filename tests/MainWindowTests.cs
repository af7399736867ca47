/*
 * Drives the main window as the program shows it, opened through TestSupport.OpenMainWindow with
 * clips made by ffmpeg. It covers reading a video's size and length, mapping positions between the
 * preview and the video, values kept per clip, bounds kept across closing, refusal of a file with
 * no video, and refusal of an end time past the video. Private members are reached through
 * TestSupport.Call and Field. Each test closes its window in finally, because the windows and
 * settings are shared statics and the tests run one at a time.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VideoLogoRemover;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void OpeningAVideoReadsItsSizeDurationAndFirstClip()
    {
        // A six-second clip of 640x360.
        frmMain main = TestSupport.OpenMainWindow(TestSupport.Video(6, 640, 360));
        try
        {
            // The logo's area keeps a pixel of the 640x360 frame around it.
            Assert.Equal(639, main.VideoScaler.Width);
            Assert.Equal(359, main.VideoScaler.Height);
            // A window of 100 ms either side is allowed, since the encoded length need not be
            // exactly 6000 ms.
            Assert.InRange(main.DurationMsecs, 5900, 6100);
            // The end box shows the duration in the program's own time format.
            Assert.Equal(FFMpegVideoInfo.TimeMsecsToString(main.DurationMsecs), main.mskEnd.Text);
            // A freshly opened video holds one clip spanning the whole video, from 0 to the
            // duration.
            Assert.Single(main.VWRClips);
            Assert.Equal(0, main.VWRClips[0].StartTime);
            Assert.Equal(main.DurationMsecs, main.VWRClips[0].EndTime);
            Assert.NotNull(main.picMovie.Thumbnail);
        }
        finally
        {
            main.Close();
        }
    }

    [Fact]
    public void PreviewAndVideoPositionsRoundTrip()
    {
        frmMain main = TestSupport.OpenMainWindow(TestSupport.Video(6, 640, 360));
        try
        {
            VideoScaler scaler = main.VideoScaler;
            // The preview takes the picture box's full width; scaling that width back gives the
            // video width give or take a pixel of rounding.
            Assert.Equal(main.picMovie.Width, scaler.PicMaxWidth);
            Assert.InRange(scaler.ScalePosPicToVideo(scaler.PicMaxWidth), 639, 641);
            // The preview height keeps the video's aspect: for example, a 480-pixel-wide box gives
            // 480 * 360 / 640 = 270.
            Assert.Equal(main.picMovie.Width * 360 / 640, scaler.PicMaxHeight);
            // A round trip from video to preview and back loses at most a pixel.
            Assert.InRange(scaler.ScalePosPicToVideo(scaler.ScalePosVideoToPic(400)), 399, 401);

            main.nudX.Value = 100;
            main.nudWidth.Value = 120;
            // pic1 marks the logo's left edge and pic2 its right edge; the right edge is the
            // scaled X plus the separately scaled width, so for X 100 and width 120 each value is
            // scaled on its own.
            Assert.Equal(scaler.ScalePosVideoToPic(100), main.pic1.Left);
            Assert.Equal(scaler.ScalePosVideoToPic(100) + scaler.ScalePosVideoToPic(120), main.pic2.Left);
        }
        finally
        {
            main.Close();
        }
    }

    [Fact]
    public void SwitchingClipsKeepsEachClipsValues()
    {
        frmMain main = TestSupport.OpenMainWindow(TestSupport.Video(6, 640, 360));
        try
        {
            // The clip combo box is a private field.
            ComboBox clips = TestSupport.Field<ComboBox>(main, "ClipComboBox");
            main.nudX.Value = 10;
            // Adding a clip selects it, so the values set next belong to the second clip.
            TestSupport.Call(main, "AddClip_Click", null, null);
            main.nudX.Value = 200;
            main.nudY.Value = 30;

            // Selecting a clip loads its own values back into the boxes.
            clips.SelectedIndex = 0;
            Assert.Equal(10, main.nudX.Value);
            clips.SelectedIndex = 1;
            Assert.Equal(200, main.nudX.Value);
            Assert.Equal(30, main.nudY.Value);
            Assert.Equal(2, main.VWRClips.Count);
        }
        finally
        {
            main.Close();
        }
    }

    [Fact]
    public void AClosedWindowOpensAgainWhereItWas()
    {
        // No video is given, so the window opens empty.
        frmMain main = TestSupport.OpenMainWindow(null);
        // Bounds set before closing must come back on the next open, so they are stored on close
        // and read on open.
        main.SetBounds(50, 60, 1000, 700);
        main.Close();
        main = TestSupport.OpenMainWindow(null);
        try
        {
            Assert.Equal(new Rectangle(50, 60, 1000, 700), main.Bounds);
        }
        finally
        {
            main.Close();
        }
    }

    [Fact]
    public void AFileThatIsNoVideoLeavesTheOpenVideo()
    {
        string video = TestSupport.Video();
        // A text file with a video extension, so only its content shows that it holds no video.
        string text = Path.Combine(Path.GetTempPath(), "vlr-no-video.mp4");
        File.WriteAllText(text, "no video");
        frmMain main = TestSupport.OpenMainWindow(video);
        try
        {
            int width = main.VideoScaler.Width, duration = main.DurationMsecs;
            // LoadVideo is called directly and must show the no-video message.
            Assert.Equal(VideoLogoRemover.Resources.frmMain.NoVideoInFile, TestSupport.MessageBoxText(() => TestSupport.Call(main, "LoadVideo", text)));
            // File path, size and duration all stay those of the video already open.
            Assert.Equal(video, main.Filepath);
            Assert.Equal(width, main.VideoScaler.Width);
            Assert.Equal(duration, main.DurationMsecs);
            main.nudX.Value = 10;
            // The logo handles still follow the boxes through the old video's scaler.
            Assert.Equal(main.VideoScaler.ScalePosVideoToPic(10), main.pic1.Left);
        }
        finally
        {
            main.Close();
        }
    }

    [Fact]
    public void ATimePastTheEndIsRefusedAndItsBoxShowsItsBarsTimeAgain()
    {
        frmMain main = TestSupport.OpenMainWindow(TestSupport.Video());
        try
        {
            string end = main.mskEnd.Text;
            // Nine seconds is past the end of the default six-second clip.
            main.mskEnd.Text = "00:00:09.000";
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            // The Validating handler is called directly with a fresh CancelEventArgs.
            string shown = TestSupport.MessageBoxText(() => TestSupport.Call(main, "mskEnd_Validating", main.mskEnd, e));
            Assert.Equal("The time is past the end of the video (" + main.DurationStr + ").", shown);
            // Cancel stays false, so the refusal does not hold the focus in the box.
            Assert.False(e.Cancel);
            // The box shows its earlier time again and the clip's end is unchanged.
            Assert.Equal(end, main.mskEnd.Text);
            Assert.Equal(main.DurationMsecs, main.VWRClips[0].EndTime);
        }
        finally
        {
            // Were the time kept, closing would show the message again and wait on it.
            TestSupport.Answer(form => form.Close(), main.Close);
        }
    }
}
