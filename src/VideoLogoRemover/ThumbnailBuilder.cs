/*
 * Grabs one frame of a video: ffmpeg writes it as a PNG with a GUID name in the temp folder, the
 * frame is copied into memory and the file is deleted. ThumbnailImage stays null when ffmpeg
 * writes no file.
 */
using System;
using System.Drawing;
using System.IO;
using VideoLogoRemover.UI;

namespace VideoLogoRemover
{
    /// <summary>
    /// One frame of a video at a time text, taken with ffmpeg.
    /// </summary>
    public class ThumbnailBuilder
    {
        public Image ThumbnailImage = null;

        public ThumbnailBuilder(string filepath, string time)
        {
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".png");
            // The time goes through milliseconds into seconds text, so "00:01:05.500" becomes
            // 65500 and then "65.500"; a text that is not a time seeks to 0.
            FFMpegVideoInfo.RunFFMpeg(" -hide_banner -ss " + TimeUpDownControl.MsecsToSecsString(TimeUpDownControl.StringToMsecs(time))
                + " -i \"" + filepath + "\" -frames:v 1 -y \"" + png + "\"");
            if (!File.Exists(png)) return;
            // Image.FromFile keeps the file locked while the image lives, so the Bitmap copy is
            // what lets the file be deleted afterwards.
            using (Image frame = Image.FromFile(png))
            {
                ThumbnailImage = new Bitmap(frame);
            }
            File.Delete(png);
        }
    }
}
