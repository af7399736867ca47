/*
 * Keeps the program's addresses, titles, ffmpeg names and message texts as constants, grouped by
 * where they are used. Links.ProductTitle is also AppFiles.AppTitle and the title in the share
 * links, and Links.WebsiteUrl is the address those links share. The frmMain texts drive the
 * conversion's ffmpeg calls, its progress parsing and its messages.
 */
namespace VideoLogoRemover.Resources
{
    /// <summary>
    /// The program's addresses and titles. The addresses are neutral placeholders.
    /// </summary>
    public static class Links
    {
        public const string Version = "1.0";
        public const string ProductTitle = "Video Logo Remover";
        public const string WWW_SITE = "https://www.example.com/";
        public const string WebsiteUrl = "https://www.example.com/video-logo-remover";
        public const string WEBSTORE_ORDER_URL = "https://www.example.com/buy";
        /// <summary>
        /// A file dialog filter: label and pattern list alternate between "|", and ";" splits the
        /// patterns, giving two entries, the video types and all files.
        /// </summary>
        public const string OpenFileFilter = "Video files|*.mp4;*.avi;*.mkv;*.mov;*.wmv;*.flv;*.mpg;*.mpeg;*.webm;*.m4v;*.3gp|All files|*.*";
    }

    /// <summary>
    /// Texts and names used by the main window's conversion.
    /// </summary>
    public static class frmMain
    {
        public const string ExtMp4 = ".mp4";
        /// <summary>
        /// Both names are the same, so the FFMPEG64Bit setting starts the same program either way.
        /// </summary>
        public const string FFMpeg64 = "ffmpeg";
        public const string FFMpeg32 = "ffmpeg";
        public const string Explorer = "explorer.exe";
        /// <summary>
        /// A format string whose {0} takes the file's path inside quotes; Explorer's "/select,"
        /// opens the folder with that file highlighted.
        /// </summary>
        public const string OpenContainedDirectoryArguments = "/select,\"{0}\"";
        // ffmpeg's progress line holds "time=00:01:23.45 bitrate=".
        public const string FFMpegEncodingLineStarts = "time=";
        /// <summary>
        /// The time is the text between the start marker and this one, so "time=00:01:23.45
        /// bitrate=" gives "00:01:23.45"; the leading space keeps the space out of the time.
        /// </summary>
        public const string SpaceFFMpegEncodingLineEnds = " bitrate";
        public const string BeginOfLineError = "error";
        public const string JoinFileIsBlank = "";
        // The backup that exiftool leaves beside a file it rewrites.
        public const string OriginalFileExtension = "_original";
        public const string NoFileToConvert = "Please open a video first.";
        public const string NoVideoInFile = "The file holds no video that can be read.";
        public const string BlankOutputPath = "The output file exists and was skipped.";
        public const string OutputDirectoryNotExists = "The output folder does not exist and could not be created.";
        public const string VideoClipStartTimeLongerThanStopTime = "A clip's start time must be before its end time.";
        public const string WarningFailedToDeleteTemporaryFile = "Warning: failed to delete a temporary file";
        public const string FileDoesNotExistMessage = "";
        public const string ErrorsWhileConverting = "Errors while converting";
        public const string ConvertingFailed = "Converting failed";
        public const string ConvertingFinishedSuccessfully = "Converting finished successfully.";
        /// <summary>
        /// A selection's label puts the prefix between this word and the number, giving "Clip 1".
        /// </summary>
        public const string SelectionStart = "Clip";
        public const string SelectionNumberPrefix = " ";
    }

    public static class frmProgress
    {
        /// <summary>
        /// The two labels for the pause button, one while converting and one while paused.
        /// </summary>
        public const string PauseConversion = "Pause";
        public const string PlayConversion = "Resume";
    }
}
