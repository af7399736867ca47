/*
 * Copies three settings into a small object shown in a PropertyGrid, so the grid edits the copy
 * and not the settings themselves. Apply, wired to OK, writes the copy's values back and saves;
 * nothing is written unless Apply runs.
 */
using System.Drawing;
using System.Windows.Forms;
using VideoLogoRemover.Properties;

namespace VideoLogoRemover
{
    /// <summary>
    /// The settings that no other dialog or menu edits, in a property grid; saved on OK.
    /// </summary>
    public class frmSettings : CustomForm
    {
        /// <summary>
        /// PropertyGrid shows the public read/write properties of its SelectedObject, so these
        /// three properties are the rows the user sees.
        /// </summary>
        public class SettingsView
        {
            public string ExifDLL { get; set; }
            public string VersionCheckUrl { get; set; }
            public string ActivationUrl { get; set; }
        }

        public SettingsView View = new SettingsView();

        public frmSettings()
        {
            Text = "Settings";
            ClientSize = new Size(460, 260);
            StartPosition = FormStartPosition.CenterParent;
            View.ExifDLL = Settings.Default.ExifDLL;
            View.VersionCheckUrl = Settings.Default.VersionCheckUrl;
            View.ActivationUrl = Settings.Default.ActivationUrl;
            PropertyGrid grid = new PropertyGrid();
            grid.SetBounds(0, 0, 460, 220);
            // Anchored on all four sides, the grid grows and shrinks with the form.
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.SelectedObject = View;
            Controls.Add(grid);
            AddOkCancel((s, e) => Apply());
        }

        public void Apply()
        {
            Settings.Default.ExifDLL = View.ExifDLL;
            Settings.Default.VersionCheckUrl = View.VersionCheckUrl;
            Settings.Default.ActivationUrl = View.ActivationUrl;
            Settings.Default.Save();
            // Setting DialogResult also closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
