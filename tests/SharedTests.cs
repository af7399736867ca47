/*
 * Tests shared pieces: the download menu PageMenuBuilder builds against its private productNames
 * and productUrls lists, the Localizer's lookups under a chosen language, and the recent-files
 * list shown in the main window's open drop-down. The language test sets "en" again in finally,
 * because the setting and the loaded texts are shared by every test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Menus;
using VideoLogoRemover;
using VideoLogoRemover.Properties;
using Xunit;

public class SharedTests
{
    static List<string> List(PageMenuBuilder builder, string name)
    {
        // Both lists are private fields, read by reflection.
        return (List<string>)typeof(PageMenuBuilder).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(builder);
    }

    [Fact]
    public void DownloadMenuHoldsEachProductGroupUnderItsCategory()
    {
        ToolStripMenuItem menu = new ToolStripMenuItem();
        PageMenuBuilder builder = new PageMenuBuilder();
        builder.BuildMenu(menu);
        List<string> names = List(builder, "productNames");
        List<string> urls = List(builder, "productUrls");
        // This string marks the end of each product group in both lists.
        string separator = StringTable.Get(3772);

        Assert.Equal(10, menu.DropDownItems.Count);
        int position = 0;
        // The lists are walked in step with position: each product's text and Tag must match the
        // name and URL at that index.
        foreach (ToolStripMenuItem category in menu.DropDownItems)
        {
            foreach (ToolStripItem product in category.DropDownItems)
            {
                Assert.Equal(names[position], product.Text);
                Assert.Equal(urls[position], product.Tag);
                position++;
            }
            // A group ends at a separator in both lists, the last one at their end.
            Assert.True(position == names.Count || (names[position] == separator && urls[position] == separator));
            // Steps over the separator, or past the end after the last group.
            position++;
        }
        // The last group has no separator, yet position is still stepped once after it, so it ends
        // one past the count: for three names in one group, position reaches 3 and then 4.
        Assert.Equal(names.Count + 1, position);
    }

    [Fact]
    public void TextsComeFromTheLanguageFileOrStayAsTheyAre()
    {
        try
        {
            Settings.Default.Language = "en";
            // SetLanguage loads the texts for the language named in the settings.
            frmLanguage.SetLanguage();
            Assert.Equal("Recently used", Localizer.GetString("frmOutputFormat.RecentProfiles"));
            Assert.Equal("Confirm", Localizer.Translate("Msgs.Confirm"));
            // A key with no text comes back unchanged.
            Assert.Equal("Unknown key", Localizer.GetString("Unknown key"));

            // A language the program ships no texts for leaves every text as it is.
            Settings.Default.Language = "xx";
            frmLanguage.SetLanguage();
            Assert.Equal("Msgs.Confirm", Localizer.Translate("Msgs.Confirm"));
        }
        finally
        {
            Settings.Default.Language = "en";
            frmLanguage.SetLanguage();
        }
    }

    [Fact]
    public void RecentFilesShowTheNewestFirstOnce()
    {
        using (frmMain main = new frmMain())
        {
            Settings.Default.RecentFiles = "";
            Startup.SetLastFile("/videos/a.mp4");
            Startup.SetLastFile("/videos/b.mp4");
            // Opening a.mp4 again moves it to the front rather than adding it twice.
            Startup.SetLastFile("/videos/a.mp4");
            // The open main window's drop-down follows the list, newest first.
            Assert.Equal(new[] { "/videos/a.mp4", "/videos/b.mp4" }, main.tsdbOpen.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
        }
    }
}
