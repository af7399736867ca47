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
        double scale = 1;

        public VideoScaler(string filepath)
        {
            FFMpegVideoInfo info = new FFMpegVideoInfo(filepath);
            Width = info.Width;
            Height = info.Height;
            frmMain.Instance.DurationStr = info.DurationStr;
            frmMain.Instance.DurationMsecs = info.DurationMsecs;
            UpdateScale();
        }

        /// <summary>
        /// Fits the video into the preview's current size.
        /// </summary>
        public void UpdateScale()
        {
            if (Width <= 0 || Height <= 0) return;
            picLogo preview = frmMain.Instance.picMovie;
            scale = Math.Min((double)preview.Width / Width, (double)preview.Height / Height);
            PicMaxWidth = (int)(Width * scale);
            PicMaxHeight = (int)(Height * scale);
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
