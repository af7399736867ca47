using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoLogoRemover.Properties;

namespace VideoLogoRemover
{
    /// <summary>
    /// The recent files shown in the open button's drop-down, kept newest first in a setting.
    /// </summary>
    public static class Startup
    {
        const int MaxRecentFiles = 10;

        public static void Initialize()
        {
            ToolStripSplitButton open = frmMain.Instance.tsdbOpen;
            open.DropDownItems.Clear();
            foreach (string file in RecentFiles())
            {
                open.DropDownItems.Add(file);
            }
        }

        public static void SetLastFile(string path)
        {
            List<string> files = RecentFiles();
            files.Remove(path);
            files.Insert(0, path);
            if (files.Count > MaxRecentFiles) files.RemoveRange(MaxRecentFiles, files.Count - MaxRecentFiles);
            Settings.Default.RecentFiles = string.Join("\n", files);
            Settings.Default.Save();
            Initialize();
        }

        static List<string> RecentFiles()
        {
            return new List<string>(Settings.Default.RecentFiles.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }

    /// <summary>
    /// Set once the licence check has accepted the licence in this run.
    /// </summary>
    public static class SettingsHelper
    {
        public static bool RenMove = false;
    }
}
