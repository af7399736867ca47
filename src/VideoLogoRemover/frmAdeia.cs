/*
 * Builds the licence-key dialog in code. On Activate it posts the trimmed key and the program's
 * version as form fields to the activation address and shows the text that comes back. The
 * service's reply, or the error text plus any body the server sent with it, becomes the message.
 * ActivateKey both shows and returns that message, so it can also be called without the button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using App.Menus;

namespace VideoLogoRemover
{
    /// <summary>
    /// The licence-key dialog: sends a typed key for activation to the licence service at the
    /// address in the ActivationUrl setting and shows its answer.
    /// </summary>
    public class frmAdeia : CustomForm
    {
        public TextBox txtKey = new TextBox();
        Button btnActivate = new Button();
        Button btnClose = new Button();

        public frmAdeia()
        {
            InitializeDialog("Licence key", 400, 90);
            txtKey.SetBounds(12, 12, 376, 24);
            btnActivate.SetBounds(196, 50, 100, 30);
            btnActivate.Text = "Activate";
            btnActivate.Image = Icons.key1;
            // The key is trimmed before it is sent, so spaces around a pasted key never reach the
            // service.
            btnActivate.Click += (s, e) => ActivateKey(txtKey.Text.Trim());
            btnClose.SetBounds(304, 50, 84, 30);
            btnClose.Text = "Close";
            btnClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { txtKey, btnActivate, btnClose });
        }

        /// <summary>
        /// Returns the message shown to the user about the key.
        /// </summary>
        public string ActivateKey(string key)
        {
            string message;
            // An empty key is answered locally, and no request is made.
            if (key == string.Empty)
            {
                message = "Please enter a licence key.";
            }
            else
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        System.Collections.Specialized.NameValueCollection form = new System.Collections.Specialized.NameValueCollection();
                        form.Add("key", key);
                        form.Add("version", AppFiles._frmVersion);
                        // UploadValues posts the fields as a URL-encoded form and returns the raw
                        // response body, which is read here as UTF-8 text.
                        message = System.Text.Encoding.UTF8.GetString(client.UploadValues(Properties.Settings.Default.ActivationUrl, form));
                    }
                }
                catch (WebException err)
                {
                    message = "The key was not activated: " + err.Message;
                    // A failure that carries an HTTP response, such as an error status, has the
                    // server's body appended; a failure with no connection has no response, so
                    // only its message is shown.
                    if (err.Response != null)
                    {
                        using (StreamReader reader = new StreamReader(err.Response.GetResponseStream()))
                        {
                            message += "\n" + reader.ReadToEnd();
                        }
                    }
                }
            }
            AppFiles.ShowMessage(message);
            return message;
        }
    }
}
