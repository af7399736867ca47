/*
 * Opens the share pages of several networks and an e-mail draft through Process.Start, which hands
 * each address to the system's default handler. The product title and site address go in as query
 * values, escaped first.
 */
using System;
using System.Diagnostics;
using VideoLogoRemover.Resources;

namespace VideoLogoRemover
{
    /// <summary>
    /// The share drop-down's items: each opens a network's share address for the program's page.
    /// </summary>
    public static class MenuActions
    {
        /// <summary>
        /// EscapeDataString also escapes ":" and "/", so the address survives as one query value.
        /// </summary>
        static string Url { get { return Uri.EscapeDataString(Links.WebsiteUrl); } }
        static string Title { get { return Uri.EscapeDataString(Links.ProductTitle); } }

        public static void Action1()
        {
            Process.Start("https://www.facebook.com/sharer/sharer.php?u=" + Url);
        }

        public static void Action2()
        {
            Process.Start("https://twitter.com/intent/tweet?text=" + Title + "&url=" + Url);
        }

        public static void Action3()
        {
            Process.Start("https://plus.google.com/share?url=" + Url);
        }

        public static void Action4()
        {
            Process.Start("https://www.linkedin.com/shareArticle?mini=true&url=" + Url + "&title=" + Title);
        }

        public static void Action5()
        {
            // The recipient is left empty, so the mail program opens a draft with the title as
            // subject and the site address as body.
            Process.Start("mailto:?subject=" + Title + "&body=" + Url);
        }
    }
}
