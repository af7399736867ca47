/*
 * Keeps the program's options per user between runs on top of ApplicationSettingsBase. One shared
 * instance, Default, is read across the program: Localizer takes Language from it when it first
 * loads, and RunFFMpeg reads FFMPEG64Bit. Each property reads and writes the base indexer under a
 * key string that has to equal the property's name, and its default comes from the attribute's
 * text converted to the property's type. Save writes every value, including those that still equal
 * their default.
 */
using System.Configuration;

namespace VideoLogoRemover.Properties
{
    /// <summary>
    /// The program's settings, kept per user between runs.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes through its indexer are locked,
        /// which lets other threads use Default.
        /// </summary>
        public static Settings Default = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono saves a setting that still holds its default as empty, so each one is set first.
        /// </summary>
        public override void Save()
        {
            // Assigning each value to itself marks it as set, so base.Save writes it out even when
            // it still holds the default text.
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CheckWeek { get { return (bool)this["CheckWeek"]; } set { this["CheckWeek"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CopyEXIF { get { return (bool)this["CopyEXIF"]; } set { this["CopyEXIF"] = value; } }

        [UserScopedSetting, DefaultSettingValue("exiftool")]
        public string ExifDLL { get { return (string)this["ExifDLL"]; } set { this["ExifDLL"] = value; } }

        /// <summary>
        /// An int rather than a bool: RunFFMpeg tests for exactly 1, and the default 0 picks the
        /// 32-bit executable name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int FFMPEG64Bit { get { return (int)this["FFMPEG64Bit"]; } set { this["FFMPEG64Bit"] = value; } }

        /// <summary>
        /// Left, Top and Width default to -1, while Height defaults to 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-1")]
        public int Left { get { return (int)this["Left"]; } set { this["Left"] = value; } }

        [UserScopedSetting, DefaultSettingValue("-1")]
        public int Top { get { return (int)this["Top"]; } set { this["Top"] = value; } }

        [UserScopedSetting, DefaultSettingValue("-1")]
        public int Width { get { return (int)this["Width"]; } set { this["Width"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Height { get { return (int)this["Height"]; } set { this["Height"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Maximized { get { return (bool)this["Maximized"]; } set { this["Maximized"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool KeepCreationDate { get { return (bool)this["KeepCreationDate"]; } set { this["KeepCreationDate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool KeepLastModDate { get { return (bool)this["KeepLastModDate"]; } set { this["KeepLastModDate"] = value; } }

        /// <summary>
        /// Localizer reads this once, in its static field initializer, to load the resource
        /// "VideoLogoRemover.Lang." + code + ".txt"; a later change takes effect only through
        /// Localizer.SetLanguage.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("en")]
        public string Language { get { return (string)this["Language"]; } set { this["Language"] = value; } }

        /// <summary>
        /// The OF settings hold the same output-format choices that OutputFormatResult carries when
        /// they are not kept here; these two default to the ffmpeg arguments of the first and
        /// second pass.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-pass 1 -f mp4")]
        public string OF1stPassParameters { get { return (string)this["OF1stPassParameters"]; } set { this["OF1stPassParameters"] = value; } }

        [UserScopedSetting, DefaultSettingValue("-pass 2")]
        public string OF2ndPassParameters { get { return (string)this["OF2ndPassParameters"]; } set { this["OF2ndPassParameters"] = value; } }

        /// <summary>
        /// The string options below default to empty text, and the bool ones to False except for
        /// OFKeepMetadata.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string OFAdditionalParameters { get { return (string)this["OFAdditionalParameters"]; } set { this["OFAdditionalParameters"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFAspectRatio { get { return (string)this["OFAspectRatio"]; } set { this["OFAspectRatio"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFAudioBitrate { get { return (string)this["OFAudioBitrate"]; } set { this["OFAudioBitrate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFAudioChannels { get { return (string)this["OFAudioChannels"]; } set { this["OFAudioChannels"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool OFAudioNormalize { get { return (bool)this["OFAudioNormalize"]; } set { this["OFAudioNormalize"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool OFDeinterlace { get { return (bool)this["OFDeinterlace"]; } set { this["OFDeinterlace"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFFrameRate { get { return (string)this["OFFrameRate"]; } set { this["OFFrameRate"] = value; } }

        /// <summary>
        /// True by default, as copyMetadata starts as true in OutputFormatResult.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool OFKeepMetadata { get { return (bool)this["OFKeepMetadata"]; } set { this["OFKeepMetadata"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool OFMute { get { return (bool)this["OFMute"]; } set { this["OFMute"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFSampleRate { get { return (string)this["OFSampleRate"]; } set { this["OFSampleRate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool OFTwoPass { get { return (bool)this["OFTwoPass"]; } set { this["OFTwoPass"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFVideoBitrate { get { return (string)this["OFVideoBitrate"]; } set { this["OFVideoBitrate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFVideoSize { get { return (string)this["OFVideoSize"]; } set { this["OFVideoSize"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OFVolume { get { return (string)this["OFVolume"]; } set { this["OFVolume"] = value; } }

        /// <summary>
        /// The default holds the keyword Definitions.OUTPUT_FILENAME_KEYWORD, "%filename%",
        /// followed by a fixed ending.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("%filename%_nologo")]
        public string OutputFilenamePattern { get { return (string)this["OutputFilenamePattern"]; } set { this["OutputFilenamePattern"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string OutputFolder { get { return (string)this["OutputFolder"]; } set { this["OutputFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int OutputFolderIndex { get { return (int)this["OutputFolderIndex"]; } set { this["OutputFolderIndex"] = value; } }

        /// <summary>
        /// Prefix and suffix each carry the "[number]" token, on opposite sides of the separator.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("[number]_")]
        public string OutputPrefix { get { return (string)this["OutputPrefix"]; } set { this["OutputPrefix"] = value; } }

        [UserScopedSetting, DefaultSettingValue("_[number]")]
        public string OutputSuffix { get { return (string)this["OutputSuffix"]; } set { this["OutputSuffix"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int OutputWhenExists { get { return (int)this["OutputWhenExists"]; } set { this["OutputWhenExists"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PreventSleep { get { return (bool)this["PreventSleep"]; } set { this["PreventSleep"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Price { get { return (string)this["Price"]; } set { this["Price"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentOutputFolders { get { return (string)this["RecentOutputFolders"]; } set { this["RecentOutputFolders"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentFiles { get { return (string)this["RecentFiles"]; } set { this["RecentFiles"] = value; } }

        /// <summary>
        /// A profile and its category are stored as two strings, as OutputFormatResult keeps them
        /// in selectedProfile and selectedProfileCategory.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SelectedProfile { get { return (string)this["SelectedProfile"]; } set { this["SelectedProfile"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SelectedProfileCategory { get { return (string)this["SelectedProfileCategory"]; } set { this["SelectedProfileCategory"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMsgOnSuccess { get { return (bool)this["ShowMsgOnSuccess"]; } set { this["ShowMsgOnSuccess"] = value; } }

        /// <summary>
        /// An index setting like OutputFolderIndex, but with a default of -1 rather than 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-1")]
        public int WhenFinishedIndex { get { return (int)this["WhenFinishedIndex"]; } set { this["WhenFinishedIndex"] = value; } }

        /// <summary>
        /// Both network settings default to addresses on the local machine, on two different ports,
        /// and are user-scoped, so each user may change them.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("http://localhost:8790/version.txt")]
        public string VersionCheckUrl { get { return (string)this["VersionCheckUrl"]; } set { this["VersionCheckUrl"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastVersionCheck { get { return (string)this["LastVersionCheck"]; } set { this["LastVersionCheck"] = value; } }

        [UserScopedSetting, DefaultSettingValue("http://localhost:8791/activate")]
        public string ActivationUrl { get { return (string)this["ActivationUrl"]; } set { this["ActivationUrl"] = value; } }
    }
}
