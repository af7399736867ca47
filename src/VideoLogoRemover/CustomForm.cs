using System.Drawing;
using System.Windows.Forms;

namespace VideoLogoRemover
{
    /// <summary>
    /// The base class of every form of the program.
    /// </summary>
    public class CustomForm : Form
    {
        /// <summary>
        /// Lays the form out as a fixed dialog of the given client size, for the dialogs that
        /// build their controls in code.
        /// </summary>
        protected void InitializeDialog(string title, int width, int height)
        {
            Text = title;
            ClientSize = new Size(width, height);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }
}
