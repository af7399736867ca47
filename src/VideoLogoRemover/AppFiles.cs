using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VideoLogoRemover
{
    public static class AppFiles
    {
        public static string AppTitle = Resources.Links.ProductTitle;
        /// <summary>
        /// The program's version number, as the licence's version field is compared with it.
        /// </summary>
        public static string _frmVersion = "1";
        public static bool Is64Bit = Environment.Is64BitOperatingSystem;
        public static string[] StartupFiles = null;
        public static string DirectorySeparator = Path.DirectorySeparatorChar.ToString();

        public static string SupportedFormatsFilePath
        {
            get { return DataFile("supportedOutputProfiles.xml"); }
        }

        public static string SupportedFormatParamsFilePath
        {
            get { return DataFile("supportedOutputParams.xml"); }
        }

        /// <summary>
        /// The data files ship beside the program (its own folder, also when a test host runs
        /// it); the first use copies them to the user's application data folder, where the
        /// program may write them.
        /// </summary>
        static string DataFile(string name)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
            string path = Path.Combine(dir, name);
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(dir);
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(AppFiles).Assembly.Location), "Data", name), path);
            }
            return path;
        }

        public static void ShowMessage(string text)
        {
            MessageBox.Show(text, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Msgbox(string text)
        {
            ShowMessage(text);
        }

        public static void ShowError(string text, Exception err)
        {
            MessageBox.Show(text + "\n\n" + err.Message, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowQuestion(string text, string title)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// A colour in ffmpeg's syntax, e.g. 0xA9A9A9 for dark gray.
        /// </summary>
        public static string ColorToLavfi(Color color)
        {
            return string.Format("0x{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        public static void CopyFile(string from, string to)
        {
            File.Copy(from, to, true);
        }
    }

    public static class Definitions
    {
        public const string OUTPUT_FILENAME_KEYWORD = "%filename%";
    }
}
