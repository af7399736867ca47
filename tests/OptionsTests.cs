/*
 * Tests the options dialog by setting its private controls through reflection, running its Apply
 * handler, then opening a fresh dialog through its Load handler to check that the settings came
 * back. Get and Run are the reflection helpers; Loaded gives a dialog filled from
 * Settings.Default. Both tests create a frmMain first; the first one also sets its Filepath, which
 * the save-template help text is built from.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VideoLogoRemover;
using VideoLogoRemover.Properties;
using Xunit;

public class OptionsTests
{
    static Control Get(frmOptions form, string name)
    {
        // Both public and non-public fields are searched, so a control is found whichever way it
        // is declared.
        return (Control)typeof(frmOptions).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    static void Run(frmOptions form, string handler)
    {
        // Handlers are called with a null sender and empty event arguments.
        typeof(frmOptions).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    /// <summary>
    /// The dialog as its Load handler fills it from the settings.
    /// </summary>
    static frmOptions Loaded()
    {
        frmOptions form = new frmOptions();
        Run(form, "frmOptions_Load");
        return form;
    }

    [Fact]
    public void ApplyThenLoadKeepsEverySetting()
    {
        // The help label below expects "clip_" plus the code: the template's %filename% is
        // replaced by this path's file name without its extension.
        new frmMain().Filepath = "/videos/clip.mp4";
        string folder = Path.Combine(Path.GetTempPath(), "vlr-options");
        // Emptied so the recent folders come only from this test's applies.
        Settings.Default.RecentOutputFolders = "";
        // In the order of the codes GetJoinFile reads: 0 overwrite, 1 skip, 2 ask, 3 suffix, 4 prefix.
        string[] radios = { "radMakeUnique", "radOverwriteExisting", "radSkipIfExists", "radAutoRenamePrefix", "radAutoRenameSuffix" };
        // Each pass picks a different radio button, and its index is the code Apply stores in
        // OutputWhenExists.
        for (int code = 0; code < radios.Length; code++)
        {
            // Even codes use a real folder and odd codes the same-as-original entry, so both kinds
            // of choice are checked.
            string chosen = code % 2 == 0 ? folder : Resources.same_as_original;
            frmOptions form = Loaded();
            Get(form, "cmbOutputFolder").Text = chosen;
            Get(form, "txtSaveTemplate").Text = "%filename%_" + code;
            ((RadioButton)Get(form, radios[code])).Checked = true;
            Get(form, "txtPrefix").Text = code + "[number]_";
            Get(form, "txtSuffix").Text = "_[number]" + code;
            Run(form, "btnApply_Click");
            Assert.Equal(code, Settings.Default.OutputWhenExists);

            form = Loaded();
            Assert.Equal(chosen, Get(form, "cmbOutputFolder").Text);
            Assert.Equal("%filename%_" + code, Get(form, "txtSaveTemplate").Text);
            Assert.Equal("clip_" + code, Get(form, "lblSaveTemplateHelp").Text);
            Assert.True(((RadioButton)Get(form, radios[code])).Checked, radios[code]);
            Assert.Equal(code + "[number]_", Get(form, "txtPrefix").Text);
            Assert.Equal("_[number]" + code, Get(form, "txtSuffix").Text);
        }
    }

    [Fact]
    public void RecentFoldersPutTheReusedOneFirstAndKeepEleven()
    {
        new frmMain();
        string[] dirs = new string[12];
        for (int i = 0; i < dirs.Length; i++)
        {
            dirs[i] = Path.Combine(Path.GetTempPath(), "vlr-recent", "d" + i);
        }
        // Eleven recent folders, d0 to d10, joined by line breaks with one after the last.
        Settings.Default.OutputFolderIndex = 0;
        Settings.Default.RecentOutputFolders = string.Join("\r\n", dirs, 0, 11) + "\r\n";

        frmOptions form = Loaded();
        // Reusing d5 moves it to the front of the list.
        Get(form, "cmbOutputFolder").Text = dirs[5];
        Run(form, "btnApply_Click");
        form = Loaded();
        // A new folder, d11, makes twelve, so the last one, d10, drops off to keep eleven.
        Get(form, "cmbOutputFolder").Text = dirs[11];
        Run(form, "btnApply_Click");

        // The reloaded box shows the last applied folder as its text.
        ComboBox shown = (ComboBox)Get(Loaded(), "cmbOutputFolder");
        Assert.Equal(dirs[11], shown.Text);
        // After the two fixed entries, newest first; dirs[10] dropped out.
        Assert.Equal(new object[] { dirs[11], dirs[5], dirs[0], dirs[1], dirs[2], dirs[3], dirs[4], dirs[6], dirs[7], dirs[8], dirs[9] },
            shown.Items.Cast<object>().Skip(2));
    }
}
