/*
 * A resizable dialog for the error text. A read-only multi-line box fills the form, an OK button
 * is docked below it, and the title and text are passed in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoLogoRemover
{
    /// <summary>
    /// Shows the errors collected while converting.
    /// </summary>
    public class frmError : CustomForm
    {
        public TextBox txtError = new TextBox();

        public frmError(string title, string text)
        {
            Text = title;
            ClientSize = new Size(500, 300);
            StartPosition = FormStartPosition.CenterParent;
            txtError.Multiline = true;
            txtError.ReadOnly = true;
            txtError.ScrollBars = ScrollBars.Both;
            txtError.Dock = DockStyle.Fill;
            // A TextBox breaks lines only at CR LF, so a bare LF separator is widened to CR LF.
            txtError.Text = text.Replace("\n", "\r\n");
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Dock = DockStyle.Bottom;
            // A DialogResult on the button closes a modal dialog with OK without any handler, and
            // AcceptButton lets Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            // The Fill box is added first, so it sits at the front of the docking order; the
            // button is then docked at the bottom first, and the box takes only the space left
            // above it.
            Controls.Add(txtError);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
