using System;
using System.Collections.Generic;
using System.IO;

namespace App.Menus
{
    /// <summary>
    /// The program's texts in the current language, read from the language files that ship
    /// inside the program (Lang/CODE.txt, one "key=text" a line).
    /// </summary>
    public static class Localizer
    {
        static Dictionary<string, string> texts = Load(VideoLogoRemover.Properties.Settings.Default.Language);

        static Dictionary<string, string> Load(string code)
        {
            Dictionary<string, string> table = new Dictionary<string, string>();
            Stream stream = typeof(Localizer).Assembly.GetManifestResourceStream("VideoLogoRemover.Lang." + code + ".txt");
            if (stream == null) return table;
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int idx = line.IndexOf('=');
                    if (idx > 0) table[line.Substring(0, idx)] = line.Substring(idx + 1);
                }
            }
            return table;
        }

        public static void SetLanguage(string code)
        {
            texts = Load(code);
        }

        /// <summary>
        /// The text in the current language, or the text itself when there is none.
        /// </summary>
        public static string Translate(string text)
        {
            string translated;
            return text != null && texts.TryGetValue(text, out translated) ? translated : text;
        }

        /// <summary>
        /// The string for a key, or the key itself when it is unknown.
        /// </summary>
        public static string GetString(string key)
        {
            return Translate(key);
        }

        /// <summary>
        /// The hidden string table is not part of this source: nothing is decoded here, and the
        /// text comes back as it is.
        /// </summary>
        public static string Decode(string text)
        {
            return text;
        }
    }
}
