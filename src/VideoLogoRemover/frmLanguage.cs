using System.Collections.Generic;
using System.Drawing;
using App.Menus;
using VideoLogoRemover.Properties;

namespace VideoLogoRemover
{
    /// <summary>
    /// The languages the program ships texts for, from which the language menu is built.
    /// </summary>
    public static class frmLanguage
    {
        public static List<string> LangCodes = new List<string> { "en" };
        public static List<string> LangDesc = new List<string> { "English" };
        public static List<Image> LangImg = new List<Image> { new Bitmap(16, 16) };

        public static void SetLanguage()
        {
            Localizer.SetLanguage(Settings.Default.Language);
        }
    }
}
