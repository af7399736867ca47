/*
 * Edits the profiles XML file and reloads it from disk at each step. The constructors fill the
 * category list from every nested outputProfile element and, when editing, fill the fields from
 * the named profile. OK loads the file again, finds the profile by its old name or the typed one,
 * creates it if missing, writes the fields and saves. Child returns a named child element and
 * creates an empty one when it is absent, so reading an incomplete profile adds elements only to a
 * copy that is then thrown away.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using App.Menus;

namespace VideoLogoRemover
{
    /// <summary>
    /// Adds a profile to the profiles file, or edits one, on OK. A profile's category is the
    /// text of the outputProfile element nested in it.
    /// </summary>
    public class frmProfile : CustomForm
    {
        public TextBox txtProfileName = new TextBox();
        public ComboBox cmbCategory = new ComboBox();
        public TextBox txtLabel = new TextBox();
        public TextBox txtExtension = new TextBox();
        public TextBox txtArguments = new TextBox();
        /// <summary>
        /// The name the profile had when the dialog opened, or empty for a new profile; in that
        /// case OK looks the profile up by the typed name.
        /// </summary>
        string editedName = "";

        public frmProfile(bool isNew)
        {
            InitializeDialog("Profile", 460, 210);
            string[] captions = { "Name", "Category", "Label", "Extension", "Arguments" };
            Control[] fields = { txtProfileName, cmbCategory, txtLabel, txtExtension, txtArguments };
            // Lays out the caption/field pairs in rows 30 pixels apart: for Category (i = 2) the
            // label sits at y 74 and the field at y 72.
            for (int i = 0; i < fields.Length; i++)
            {
                Label lbl = new Label();
                lbl.SetBounds(12, 14 + i * 30, 90, 22);
                lbl.Text = captions[i];
                fields[i].SetBounds(106, 12 + i * 30, 342, 24);
                Controls.Add(lbl);
                Controls.Add(fields[i]);
            }
            AddOkCancel(btnOK_Click);

            XmlDocument doc = LoadProfiles();
            // With no readable file the category list stays empty; LoadProfiles has already shown
            // the message.
            if (doc == null) return;
            List<string> categories = new List<string>();
            // Selects outputProfile elements that sit directly inside another outputProfile
            // anywhere below supportedOutputProfiles, which is where a profile keeps its category
            // text.
            foreach (XmlNode node in doc.SelectNodes("//supportedOutputProfiles//outputProfile/outputProfile"))
            {
                // Duplicates are dropped, so a category shared by many profiles is listed once.
                if (!categories.Contains(node.InnerText)) categories.Add(node.InnerText);
            }
            categories.Sort();
            cmbCategory.Items.AddRange(categories.ToArray());
        }

        /// <summary>
        /// Chains to the new-profile constructor first, so the controls and category list exist
        /// before the profile's values are put into them.
        /// </summary>
        public frmProfile(string name)
            : this(false)
        {
            editedName = name;
            XmlDocument doc = LoadProfiles();
            XmlNode profile = doc == null ? null : Find(doc, name);
            // An unknown name leaves the fields empty, while editedName still holds it for OK.
            if (profile == null) return;
            txtProfileName.Text = name;
            cmbCategory.Text = Child(profile, "outputProfile").InnerText;
            txtLabel.Text = Child(profile, "label").InnerText;
            txtExtension.Text = Child(profile, "fileExtension").InnerText;
            txtArguments.Text = Child(profile, "arguments").InnerText;
        }

        /// <summary>
        /// Any failure to read or parse the file is reported to the user and returns null; every
        /// caller stops on null.
        /// </summary>
        static XmlDocument LoadProfiles()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(AppFiles.SupportedFormatsFilePath);
                return doc;
            }
            catch
            {
                AppFiles.ShowMessage(Localizer.GetString("Msgs.ErrorReadConfigFile") + "\n" + AppFiles.SupportedFormatsFilePath);
                return null;
            }
        }

        static XmlNode Find(XmlDocument doc, string name)
        {
            // Searches only profiles that are direct children of supportedOutputProfiles, matching
            // the name attribute exactly and case-sensitively; the first match wins.
            foreach (XmlNode node in doc.SelectNodes("//supportedOutputProfiles/outputProfile"))
            {
                if (node.Attributes["name"] != null && node.Attributes["name"].Value == name) return node;
            }
            return null;
        }

        static XmlNode Child(XmlNode profile, string name)
        {
            // A bare element name selects the first direct child of that name.
            XmlNode child = profile.SelectSingleNode(name);
            if (child == null) child = profile.AppendChild(profile.OwnerDocument.CreateElement(name));
            return child;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtProfileName.Text.Trim();
            if (name == string.Empty)
            {
                AppFiles.ShowMessage("Please enter the profile's name.");
                return;
            }
            XmlDocument doc = LoadProfiles();
            if (doc == null) return;
            // When a profile is renamed, the lookup uses the old name, so the existing element is
            // changed and no second one is added.
            XmlNode profile = Find(doc, editedName != string.Empty ? editedName : name);
            if (profile == null)
            {
                // A new profile is added at the end of the first supportedOutputProfiles element,
                // with an empty name attribute that the next line fills.
                profile = doc.SelectSingleNode("//supportedOutputProfiles").AppendChild(doc.CreateElement("outputProfile"));
                profile.Attributes.Append(doc.CreateAttribute("name"));
            }
            profile.Attributes["name"].Value = name;
            // Entries under any categories element whose text equals the old name get the new
            // name, so those lists keep pointing at the profile.
            foreach (XmlNode entry in doc.SelectNodes("//categories/*"))
            {
                if (entry.InnerText == editedName) entry.InnerText = name;
            }
            // A blank label falls back to the profile's name.
            Child(profile, "label").InnerText = txtLabel.Text.Trim() == string.Empty ? name : txtLabel.Text.Trim();
            Child(profile, "fileExtension").InnerText = txtExtension.Text.Trim();
            // Arguments are stored untrimmed, unlike the other fields, so a leading space as in "
            // -f mp4" is kept.
            Child(profile, "arguments").InnerText = txtArguments.Text;
            Child(profile, "outputProfile").InnerText = cmbCategory.Text.Trim();
            // The whole document is written back, including any elements Child added, before the
            // dialog closes with OK.
            doc.Save(AppFiles.SupportedFormatsFilePath);
            DialogResult = DialogResult.OK;
        }
    }
}
