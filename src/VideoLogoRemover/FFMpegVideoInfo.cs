/*
 * Learns a video's length and frame size by running ffmpeg with an input and no output, then
 * matching the description ffmpeg prints on its error stream. The constructor blocks in RunFFMpeg
 * until ffmpeg exits, then fills the fields, which keep their zero or empty start values when a
 * pattern does not match. TimeMsecsToString turns the duration into the program's time text.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace VideoLogoRemover
{
    /// <summary>
    /// A video's frame size and duration, read from what ffmpeg prints about its input.
    /// </summary>
    public class FFMpegVideoInfo
    {
        public int Width = 0;
        public int Height = 0;
        public int DurationMsecs = 0;
        public string DurationStr = "";

        public FFMpegVideoInfo(string filepath)
        {
            string output = RunFFMpeg(" -hide_banner -i \"" + filepath + "\"");

            // The fraction is read as a decimal part, so "Duration: 00:01:05.50" gives groups 0,
            // 1, 5 and "50", then 0.50 × 1000 = 500 ms and 65500 ms in all; "Duration: N/A" does
            // not match, leaving 0 and "00:00:00.000".
            Match duration = Regex.Match(output, @"Duration: (\d+):(\d\d):(\d\d)\.(\d+)");
            if (duration.Success)
            {
                DurationMsecs = (int)new TimeSpan(0, int.Parse(duration.Groups[1].Value), int.Parse(duration.Groups[2].Value),
                    int.Parse(duration.Groups[3].Value), (int)(double.Parse("0." + duration.Groups[4].Value, System.Globalization.CultureInfo.InvariantCulture) * 1000)).TotalMilliseconds;
            }
            DurationStr = TimeMsecsToString(DurationMsecs);

            // The lazy .*? stops at the first ", WxH" with 2 to 5 digits each on the stream line,
            // so "Video: h264 (High), yuv420p, 1920x1080" gives 1920 and 1080; "." does not cross
            // line ends.
            Match size = Regex.Match(output, @"Stream #.*Video: .*?, (\d{2,5})x(\d{2,5})");
            if (size.Success)
            {
                Width = int.Parse(size.Groups[1].Value);
                Height = int.Parse(size.Groups[2].Value);
            }
        }

        /// <summary>
        /// Runs ffmpeg with the given arguments and returns what it printed on its error stream.
        /// </summary>
        public static string RunFFMpeg(string arguments)
        {
            Process ps = new Process();
            // A setting of 1 picks the 64-bit name and any other value the 32-bit one; both
            // constants hold "ffmpeg", which the operating system looks up.
            ps.StartInfo.FileName = Properties.Settings.Default.FFMPEG64Bit == 1 ? Resources.frmMain.FFMpeg64 : Resources.frmMain.FFMpeg32;
            ps.StartInfo.Arguments = arguments;
            ps.StartInfo.UseShellExecute = false;
            ps.StartInfo.CreateNoWindow = true;
            ps.StartInfo.RedirectStandardError = true;
            ps.Start();
            // Reading the whole error stream before WaitForExit keeps ffmpeg from stalling on a
            // full pipe; standard output is not redirected.
            string output = ps.StandardError.ReadToEnd();
            ps.WaitForExit();
            return output;
        }

        /// <summary>
        /// The time text used everywhere in the program: 65500 gives "00:01:05.500".
        /// </summary>
        public static string TimeMsecsToString(int msecs)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(msecs);
            // TotalHours is cast so that lengths past a day keep counting hours: 90000000 ms gives
            // "25:00:00.000", not a wrapped "01".
            return string.Format("{0:00}:{1:00}:{2:00}.{3:000}", (int)ts.TotalHours, ts.Minutes, ts.Seconds, ts.Milliseconds);
        }
    }
}
