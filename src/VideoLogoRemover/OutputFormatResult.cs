using System.Collections.Generic;
using System.Xml;

namespace VideoLogoRemover
{
    /// <summary>
    /// The choices of the output-format dialog when they are not kept in the settings.
    /// </summary>
    public class OutputFormatResult
    {
        public string selectedProfile = "";
        public string selectedProfileCategory = "";
        public string extension = "";
        public string ffmpegParameters = "";
        public string videoBitRate = "";
        public string videoFrameRate = "";
        public string videoSize = "";
        public string videoAspectRatio = "";
        public bool videoTwoPass = false;
        public bool videoDeinterlace = false;
        public string audioVolume = "";
        public string audioBitRate = "";
        public string audioChannels = "";
        public string audioSampleRate = "";
        public bool audioNormalize = false;
        public bool audioMute = false;
        public bool copyMetadata = true;
        public string firstPassArgs = "";
        public string secondPassArgs = "";
        public string additionalArgs = "";
    }

    /// <summary>
    /// A row of the profile list: the profile's name attribute and the label shown.
    /// </summary>
    public class SelectedCategoryProfile
    {
        public string Name = "";
        public string Label = "";
    }

    /// <summary>
    /// Orders the profile list: the recently used profiles first, in the order the profiles
    /// file keeps them (last used first), then the others by label.
    /// </summary>
    public class SelectedCategoryComparer : IComparer<SelectedCategoryProfile>
    {
        List<string> recent = new List<string>();

        public SelectedCategoryComparer()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(AppFiles.SupportedFormatsFilePath);
            foreach (XmlNode node in doc.SelectNodes("//categories/*"))
            {
                recent.Add(node.InnerText);
            }
        }

        public int Compare(SelectedCategoryProfile x, SelectedCategoryProfile y)
        {
            int ix = recent.IndexOf(x.Name) < 0 ? int.MaxValue : recent.IndexOf(x.Name);
            int iy = recent.IndexOf(y.Name) < 0 ? int.MaxValue : recent.IndexOf(y.Name);
            if (ix != iy) return ix.CompareTo(iy);
            return string.Compare(x.Label, y.Label, System.StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
