using System.Collections.Generic;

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
    /// Orders the profile list by label.
    /// </summary>
    public class SelectedCategoryComparer : IComparer<SelectedCategoryProfile>
    {
        public int Compare(SelectedCategoryProfile x, SelectedCategoryProfile y)
        {
            return string.Compare(x.Label, y.Label, System.StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
