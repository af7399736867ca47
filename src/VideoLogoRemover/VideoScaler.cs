using System;

namespace VideoLogoRemover
{
    /// <summary>
    /// The scale between the preview picture and the video's own pixels. The picture is drawn
    /// from the preview's top-left corner, as large as the preview allows.
    /// </summary>
    public class VideoScaler
    {
        public int Width = 0;
        public int Height = 0;
        public int PicMaxWidth = 0;
        public int PicMaxHeight = 0;
        int frameWidth = 0;
        int frameHeight = 0;
        double scale = 1;

        public VideoScaler(string filepath)
        {
            FFMpegVideoInfo info = new FFMpegVideoInfo(filepath);
            // With no frame size read, the file is no video: Width stays 0 and nothing is set.
            if (info.Width < 2 || info.Height < 2) return;
            frameWidth = info.Width;
            frameHeight = info.Height;
            // The logo's area ends a pixel inside the frame, as it starts at 1: ffmpeg's delogo
            // takes the pixels around the area.
            Width = info.Width - 1;
            Height = info.Height - 1;
            frmMain.Instance.DurationStr = info.DurationStr;
            frmMain.Instance.DurationMsecs = info.DurationMsecs;
            UpdateScale();
        }

        /// <summary>
        /// Fits the video into the preview's current size.
        /// </summary>
        public void UpdateScale()
        {
            if (frameWidth <= 0 || frameHeight <= 0) return;
            picLogo preview = frmMain.Instance.picMovie;
            scale = Math.Min((double)preview.Width / frameWidth, (double)preview.Height / frameHeight);
            PicMaxWidth = (int)(frameWidth * scale);
            PicMaxHeight = (int)(frameHeight * scale);
        }

        public int ScalePosPicToVideo(int pos)
        {
            return (int)Math.Round(pos / scale);
        }

        public int ScalePosVideoToPic(int pos)
        {
            return (int)Math.Round(pos * scale);
        }
    }
}
