using System;
using System.Globalization;

namespace VideoLogoRemover.UI
{
    /// <summary>
    /// Converts the time texts the program shows ("HH:MM:SS.mmm") to milliseconds and back.
    /// </summary>
    public static class TimeUpDownControl
    {
        /// <summary>
        /// Milliseconds of a time text such as "00:01:05.500"; a text that is not a time reads
        /// as 0.
        /// </summary>
        public static int StringToMsecs(string text)
        {
            TimeSpan ts;
            if (text == null || !TimeSpan.TryParseExact(text.Trim(), @"h\:mm\:ss\.FFF", CultureInfo.InvariantCulture, out ts))
            {
                return 0;
            }
            return (int)ts.TotalMilliseconds;
        }

        /// <summary>
        /// Seconds with three decimals, as ffmpeg reads a time: 65500 gives "65.500".
        /// </summary>
        public static string MsecsToSecsString(int msecs)
        {
            return (msecs / 1000m).ToString("0.000", CultureInfo.InvariantCulture);
        }
    }
}
