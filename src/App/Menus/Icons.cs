/*
 * Supplies the images that the forms and menus show. Every property builds a new square bitmap
 * through Blank on each read, at 16, 24 or 48 pixels, so each caller gets and owns its own GDI+
 * object. The one icon is made from a bitmap's icon handle, not from a bitmap.
 */
using System.Drawing;

namespace App.Menus
{
    /// <summary>
    /// The images of the forms and menus. The art is not part of this source: each one is a blank
    /// placeholder of its size.
    /// </summary>
    public static class Icons
    {
        /// <summary>
        /// Bitmap(int, int) gives a size-by-size image in 32-bit ARGB whose pixels all start fully
        /// transparent, so every image here draws as nothing at its size.
        /// </summary>
        static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Each read makes a new 48-pixel bitmap and wraps the icon handle it yields, so two reads
        /// give two distinct Icon objects.
        /// </summary>
        public static Icon video_logo_remover_48 { get { return Icon.FromHandle(Blank(48).GetHicon()); } }
        public static Bitmap ExitIcon { get { return Blank(16); } }
        public static Bitmap _belbenex_logo_official { get { return Blank(16); } }
        public static Bitmap about { get { return Blank(16); } }
        public static Bitmap add { get { return Blank(16); } }
        public static Bitmap brush2 { get { return Blank(16); } }
        public static Bitmap cart_icon_b_24 { get { return Blank(24); } }
        public static Bitmap check { get { return Blank(16); } }
        public static Bitmap delete { get { return Blank(16); } }
        public static Bitmap document_new { get { return Blank(16); } }
        public static Bitmap earth { get { return Blank(16); } }
        public static Bitmap edit { get { return Blank(16); } }
        public static Bitmap facebook_24 { get { return Blank(24); } }
        /// <summary>
        /// flash and flash1 are one name at two sizes, 16 and 24 pixels, as folder and folder1 are
        /// below.
        /// </summary>
        public static Bitmap flash { get { return Blank(16); } }
        public static Bitmap flash1 { get { return Blank(24); } }
        public static Bitmap folder { get { return Blank(16); } }
        public static Bitmap folder1 { get { return Blank(24); } }
        public static Bitmap googleplus_24 { get { return Blank(24); } }
        public static Bitmap help2 { get { return Blank(16); } }
        public static Bitmap key1 { get { return Blank(16); } }
        public static Bitmap linkedin_24 { get { return Blank(24); } }
        public static Bitmap mail { get { return Blank(16); } }
        public static Bitmap media_pause { get { return Blank(24); } }
        public static Bitmap preferences { get { return Blank(16); } }
        public static Bitmap twitter_24 { get { return Blank(24); } }
    }
}
