using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using VideoLogoRemover.Properties;

namespace VideoLogoRemover
{
    /// <summary>
    /// At most once a week, reads the latest version number from the address in the
    /// VersionCheckUrl setting and offers the download page when it is newer than this one.
    /// </summary>
    public static class UpdateHelper
    {
        public static void InitializeCheckVersionWeek()
        {
            DateTime last;
            if (DateTime.TryParse(Settings.Default.LastVersionCheck, CultureInfo.InvariantCulture, DateTimeStyles.None, out last)
                && (DateTime.Now - last).TotalDays < 7)
            {
                return;
            }

            string latest;
            try
            {
                using (WebClient client = new WebClient())
                {
                    latest = client.DownloadString(Settings.Default.VersionCheckUrl).Trim();
                }
            }
            catch
            {
                return;
            }

            Settings.Default.LastVersionCheck = DateTime.Now.ToString(CultureInfo.InvariantCulture);
            Settings.Default.Save();

            Version newest;
            if (Version.TryParse(latest, out newest) && newest > new Version(Resources.Links.Version))
            {
                if (AppFiles.ShowQuestion("Version " + latest + " is available. Open the download page?", AppFiles.AppTitle) == DialogResult.Yes)
                {
                    Process.Start(Resources.Links.WebsiteUrl);
                }
            }
        }
    }
}
