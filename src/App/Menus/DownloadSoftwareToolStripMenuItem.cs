using System.Windows.Forms;

namespace App.Menus
{
    /// <summary>
    /// The menu whose drop-down lists the maker's other programs by category.
    /// </summary>
    public class DownloadSoftwareToolStripMenuItem : ToolStripMenuItem
    {
        public DownloadSoftwareToolStripMenuItem()
        {
            new PageMenuBuilder().BuildMenu(this);
        }
    }
}
