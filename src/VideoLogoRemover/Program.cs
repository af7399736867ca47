using System;
using System.Windows.Forms;
using App.Menus;

namespace VideoLogoRemover
{
    static class Program
    {
        /// <summary>
        /// The licence check runs the main window or the purchase dialog itself; what it throws
        /// ends the program with a message.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AppFiles.StartupFiles = args;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                LicenseValidator.CheckLicense();
            }
            catch (Exception ex)
            {
                AppFiles.ShowError(AppFiles.AppTitle, ex);
            }
        }
    }
}
