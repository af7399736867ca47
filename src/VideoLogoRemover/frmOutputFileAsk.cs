using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VideoLogoRemover
{
    /// <summary>
    /// Asks what to do when the output file exists: overwrite it, skip the file or write a
    /// numbered name; the choice can be repeated for the files that follow.
    /// </summary>
    public class frmOutputFileAsk : CustomForm
    {
        public enum OutputFileAction { Overwrite, Skip, Rename }

        /// <summary>
        /// The last choice, applied again while frmMain.OutputFileActionRepeat is set.
        /// </summary>
        public static OutputFileAction Action = OutputFileAction.Overwrite;

        public RadioButton rdOverwrite = new RadioButton();
        public RadioButton rdSkip = new RadioButton();
        public RadioButton rdRename = new RadioButton();
        public CheckBox chkRepeat = new CheckBox();

        public frmOutputFileAsk(string inputFile, string outputFolder, string outputFile)
        {
            InitializeDialog(AppFiles.AppTitle, 440, 200);
            Label lbl = new Label();
            lbl.SetBounds(12, 10, 416, 40);
            lbl.Text = "The output file exists:\n" + outputFile;
            rdOverwrite.SetBounds(12, 55, 416, 22);
            rdOverwrite.Text = "Overwrite it";
            rdOverwrite.Checked = true;
            rdSkip.SetBounds(12, 78, 416, 22);
            rdSkip.Text = "Skip this file";
            rdRename.SetBounds(12, 101, 416, 22);
            rdRename.Text = "Write a new, numbered file";
            chkRepeat.SetBounds(12, 130, 416, 22);
            chkRepeat.Text = "Do the same for the files that follow";
            Controls.AddRange(new Control[] { lbl, rdOverwrite, rdSkip, rdRename, chkRepeat });
            AddOkCancel(btnOK_Click);
        }

        void btnOK_Click(object sender, System.EventArgs e)
        {
            Action = rdSkip.Checked ? OutputFileAction.Skip : rdRename.Checked ? OutputFileAction.Rename : OutputFileAction.Overwrite;
            frmMain.Instance.OutputFileActionRepeat = chkRepeat.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The output path for the chosen action: the existing name, "" to skip, or the first
        /// free name with the numbered suffix of the options.
        /// </summary>
        public static string CalculateOutputFileRepeatAction(string inputFile, string outputFile, string outputFolder)
        {
            if (Action == OutputFileAction.Skip) return "";
            if (Action == OutputFileAction.Overwrite) return outputFile;
            return new JoinArgsHelper().GetJoinFileSuffix(inputFile, Path.GetExtension(outputFile), Properties.Settings.Default.OutputSuffix);
        }
    }
}
