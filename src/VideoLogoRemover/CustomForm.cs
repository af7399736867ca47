using System;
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

        /// <summary>
        /// Adds the OK button, which runs ok, and the Cancel button at the dialog's bottom right.
        /// </summary>
        protected void AddOkCancel(EventHandler ok)
        {
            Button btnOK = new Button();
            btnOK.SetBounds(ClientSize.Width - 182, ClientSize.Height - 38, 80, 28);
            btnOK.Text = "OK";
            btnOK.Click += ok;
            Button btnCancel = new Button();
            btnCancel.SetBounds(ClientSize.Width - 92, ClientSize.Height - 38, 80, 28);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }
    }
}
