/*
 * Integration tests that run the real ffmpeg and ffprobe on the test video and drive the forms
 * directly, checking the built arguments by the files they produce. Each test writes into its own
 * temp folder, and tests that change shared settings or the profiles file restore them in finally
 * blocks. The logo area throughout is 80x60 at 100,80. Removal is judged by PSNR of that area
 * between output and input: a low value means the area changed and a high one means it was left
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using App.Menus;
using VideoLogoRemover;
using VideoLogoRemover.Properties;
using Xunit;

public class ConversionTests
{
    /// <summary>
    /// Gives each call a new folder named with a hyphen-free GUID, so cases never share output
    /// files.
    /// </summary>
    static string Dir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "vlr-conversion-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Average PSNR of the area 100,80 80x60 between two videos from second `from` to `to`.
    /// </summary>
    static double AreaPsnr(string a, string b, double from, double to)
    {
        // crop takes width:height:x:y, so this is the same 80x60 area at 100,80 that the tests
        // pass to GetJoinArgs.
        string crop = "crop=80:60:100:80";
        string range = "trim=" + from.ToString(CultureInfo.InvariantCulture) + ":" + to.ToString(CultureInfo.InvariantCulture) + ",";
        // Both inputs are trimmed to the same seconds and cropped the same way before psnr
        // compares them; "-f null -" decodes without writing a file, and the result is read from
        // ffmpeg's log.
        string log = TestSupport.Ffmpeg("-i \"" + a + "\" -i \"" + b + "\" -lavfi \"[0:v]" + range + crop + "[a];[1:v]" + range + crop + "[b];[a][b]psnr\" -f null -");
        // The psnr summary holds "average:" and a number, or "inf" for identical frames; inf is
        // read as 99 so it parses and counts as unchanged.
        return double.Parse(Regex.Match(log, @"average:(\S+)").Groups[1].Value.Replace("inf", "99"), CultureInfo.InvariantCulture);
    }

    static double Seconds(string file)
    {
        // The second argument runs ffprobe instead, and csv=p=0 prints the bare duration in
        // seconds.
        return double.Parse(TestSupport.Ffmpeg("-v error -show_entries format=duration -of csv=p=0 \"" + file + "\"", "ffprobe").Trim(), CultureInfo.InvariantCulture);
    }

    [Fact]
    public void EveryRangeBranchRemovesTheLogoOnlyInItsRange()
    {
        string video = TestSupport.Video();
        new frmMain();
        // start, end (ms), mute, deinterlace and volume, normalize, profile arguments
        object[][] cases =
        {
            new object[] { 0, 6000, false, false, false, " -f mp4 -vcodec libx264 -acodec aac" },
            new object[] { 0, 3000, false, true, false, " -f mp4 -c:v libx264 -c:a aac" },
            new object[] { 2000, 4000, false, false, true, " -f mp4 -vcodec libx264 -acodec aac" },
            new object[] { 3000, 6000, false, true, false, " -f mp4 -vcodec libx264" },
            new object[] { 0, 6000, true, true, false, " -f mp4 -vcodec libx264" },
            new object[] { 2000, 4000, true, false, false, " -f mp4 -vcodec libx264" },
        };
        // A comma decimal separator must not reach the filter graph (volume=1.5).
        CultureInfo culture = CultureInfo.CurrentCulture;
        // Set before any arguments are built, so every number GetJoinArgs formats goes through the
        // German culture; the finally block restores the old culture even when an assertion fails.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            foreach (object[] c in cases)
            {
                // Clip bounds in milliseconds, within the 6000 ms test video.
                int start = (int)c[0], end = (int)c[1];
                frmMain.Instance.ExplicitOutputFilepath = Path.Combine(Dir(), "out.mp4");
                // c[3] turns on both deinterlacing and a 150% volume, c[4] turns on normalize and
                // c[2] turns on mute; the area 100,80,80,60 and the 6000 ms duration match
                // AreaPsnr and the video.
                JoinArgs ja = new JoinArgsHelper().GetJoinArgs(video, ".mp4", (string)c[5], "", "", "", "", "", "", false, (bool)c[3],
                    "", "", "", (bool)c[3] ? "150%" : "", (bool)c[4], (bool)c[2], true,
                    FFMpegVideoInfo.TimeMsecsToString(start), FFMpegVideoInfo.TimeMsecsToString(end), 100, 80, 80, 60, "00:00:06.000", 6000);
                // The output file is appended after the built arguments.
                string log = TestSupport.Ffmpeg(ja.Args + " \"" + ja.JoinFile + "\"");
                Assert.True(File.Exists(ja.JoinFile), ja.Args + "\n" + log);
                // Every range keeps the full length: only the logo is removed within the range,
                // and the video is not cut.
                Assert.InRange(Seconds(ja.JoinFile), 5.9, 6.1);
                // Mute must drop the audio stream entirely, so ffmpeg's stream listing has no
                // "Audio:" line.
                Assert.Equal((bool)c[2], !TestSupport.Ffmpeg("-i \"" + ja.JoinFile + "\"").Contains("Audio:"));
                // Inside the clip, trimmed by 0.1 s at each end to stay clear of boundary frames,
                // the area must differ from the input, with a PSNR of 30 or less.
                Assert.InRange(AreaPsnr(ja.JoinFile, video, start / 1000.0 + 0.1, end / 1000.0 - 0.1), 0, 30);
                // Before and after the clip, the area must match the input closely, with a PSNR of
                // 35 or more.
                if (start > 0) Assert.InRange(AreaPsnr(ja.JoinFile, video, 0, start / 1000.0 - 0.1), 35, 100);
                if (end < 6000) Assert.InRange(AreaPsnr(ja.JoinFile, video, end / 1000.0 + 0.1, 6), 35, 100);
                // A -c:v profile: the filtered pass ran without the codec options, the last pass applies them.
                Assert.Equal(((string)c[5]).Contains("-c:v"), ja.JoinArgsWithNoFilter.Contains(" -c:v libx264 -c:a aac"));
                // Normalize runs as extra passes: a measuring pass on a copy, then a pass that
                // applies the computed volume to JoinFile.
                if ((bool)c[4])
                {
                    string before = TestSupport.Ffmpeg("-i \"" + ja.JoinFile + "\" -af ebur128=framelog=verbose -f null -");
                    // The measuring pass reads the copy at NormalizeFile, so the file must exist
                    // there first.
                    File.Copy(ja.JoinFile, ja.NormalizeFile);
                    // GetNormalizeArgs turns the measuring pass's log into the volume command.
                    string volume = JoinArgsHelper.GetNormalizeArgs(ja.NormalizeArgs2, TestSupport.Ffmpeg(ja.NormalizeArgs1));
                    TestSupport.Ffmpeg(volume + " \"" + ja.JoinFile + "\"");
                    string after = TestSupport.Ffmpeg("-i \"" + ja.JoinFile + "\" -af ebur128=framelog=verbose -f null -");
                    // An integrated loudness of -23.0 LUFS must appear only after the volume pass,
                    // which proves that pass changed the level.
                    Assert.DoesNotContain("I:         -23.0 LUFS", before);
                    Assert.Contains("I:         -23.0 LUFS", after);
                }
            }
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void StartConvertsTheOpenVideoAgainAndAgain()
    {
        string dir = Dir();
        // A plain file named like a folder, so no path under it can ever be created.
        string blocked = Path.Combine(dir, "a file");
        File.WriteAllText(blocked, "");
        // The success message is on and no when-finished entry is selected, so each run shows one
        // message and the machine is left running.
        Settings.Default.ShowMsgOnSuccess = true;
        Settings.Default.WhenFinishedIndex = -1;
        frmMain main = TestSupport.OpenMainWindow(TestSupport.Video());
        // The first run has two clips; the second clip reads a temporary copy.
        TestSupport.Call(main, "AddClip_Click", null, null);
        // Temp files whose names are bare GUIDs; the set must be the same after all runs, so every
        // temporary copy has to be deleted.
        Func<string[]> temporary = () => Directory.GetFiles(Path.GetTempPath()).Where(f => Guid.TryParse(Path.GetFileNameWithoutExtension(f), out Guid g)).ToArray();
        string[] before = temporary();
        try
        {
            // The second Start opens the profile dialog with the category the first OK saved;
            // the third names a folder that can't be made, so the second run's output stays;
            // the fourth skips that existing output while normalize is on.
            string second = Path.Combine(dir, "second.mp4");
            // Four runs: two writable paths, a path under the blocked file, and an empty path
            // whose name comes from the settings.
            foreach (string output in new[] { Path.Combine(dir, "first.mp4"), second, Path.Combine(blocked, "third.mp4"), "" })
            {
                main.ExplicitOutputFilepath = output;
                // When-exists mode 1 with the pattern "second" in this folder names the second
                // run's existing output, which mode 1 skips.
                if (output == "")
                {
                    Settings.Default.OutputWhenExists = 1;
                    Settings.Default.OutputFolderIndex = 1;
                    Settings.Default.OutputFolder = dir;
                    Settings.Default.OutputFilenamePattern = "second";
                    Settings.Default.OFAudioNormalize = true;
                }
                string shown = "";
                // Answer handles each window shown during the call: the profile dialog is applied,
                // and any other form's text is collected before it is closed.
                TestSupport.Answer(form =>
                {
                    if (form is frmOutputFormat) TestSupport.Field<Button>(form, "btnApply").PerformClick();
                    else { shown += form is frmError ? ((frmError)form).txtError.Text : TestSupport.Field<string>(form, "msgbox_text"); form.Close(); }
                }, () => main.tsbConvert_Click(null, EventArgs.Empty));
                // A failed run must show its one message and leave FirstOutputFile at the second
                // run's file.
                if (output == "" || output.StartsWith(blocked))
                {
                    Assert.Equal(output == "" ? VideoLogoRemover.Resources.frmMain.BlankOutputPath : VideoLogoRemover.Resources.frmMain.OutputDirectoryNotExists, shown);
                    Assert.Equal(second, main.FirstOutputFile);
                    continue;
                }
                Assert.Equal(VideoLogoRemover.Resources.frmMain.ConvertingFinishedSuccessfully, shown);
                Assert.Equal(output, main.FirstOutputFile);
                // ffprobe confirms the output holds an H.264 video stream.
                Assert.Contains("Video: h264", TestSupport.Ffmpeg("\"" + output + "\"", "ffprobe"));
            }
            Assert.Equal(before, temporary());
        }
        finally
        {
            // Shared settings go back to the values other tests expect, and the main window is
            // closed even when an assertion fails.
            Settings.Default.OFAudioNormalize = false;
            Settings.Default.OutputWhenExists = 0;
            main.Close();
        }
    }

    [Fact]
    public void ProfileDialogListsExactlyTheFilesCategories()
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(AppFiles.SupportedFormatsFilePath);
        // The file's categories, each once, read from nested outputProfile elements directly under
        // supportedOutputProfiles' profiles.
        List<string> categories = doc.SelectNodes("//supportedOutputProfiles/outputProfile/outputProfile").Cast<XmlNode>().Select(n => n.InnerText).Distinct().ToList();
        using (frmOutputFormat frm = new frmOutputFormat())
        {
            frm.Show();
            ListView list = TestSupport.Field<ListView>(frm, "lvwProfileCategories");
            List<string> rows = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
            // Row 0 is the recent-profiles entry; the remaining rows are exactly the file's
            // categories, led by the four localized fixed categories.
            Assert.Equal(Localizer.GetString("frmOutputFormat.RecentProfiles"), rows[0]);
            Assert.Equal(categories.OrderBy(s => s), rows.Skip(1).OrderBy(s => s));
            Assert.Equal(new[] { "Category1", "Category2", "Category3", "Category4" }.Select(k => Localizer.GetString("frmOutputFormat." + k)), rows.Skip(1).Take(4));

            // A category row lists its profiles; a deleted profile leaves the recent row too.
            ListView profiles = TestSupport.Field<ListView>(frm, "lvwProfiles");
            Func<List<string>> shown = () => profiles.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToList();
            // Selecting the "Video" row must list the labels of all profiles whose category is
            // Video.
            list.Items[rows.IndexOf("Video")].Selected = true;
            Assert.Equal(doc.SelectNodes("//outputProfile[outputProfile='Video']/label").Cast<XmlNode>().Select(n => n.InnerText).OrderBy(s => s), shown());
            string mp4 = doc.SelectSingleNode("//outputProfile[@name='mp4']/label").InnerText;
            // The file text is kept so finally can write it back, because the deletes change the
            // file on disk.
            string saved = File.ReadAllText(AppFiles.SupportedFormatsFilePath);
            try
            {
                // Answer clicks Yes in the confirmation box, so each delete goes through.
                Action delete = () => TestSupport.Answer(box => box.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick(),
                    () => TestSupport.Call(frm, "btnDelete_Click_1", null, EventArgs.Empty));
                profiles.Items.Cast<ListViewItem>().First(i => i.Text == mp4).Selected = true;
                delete();
                // Row 0 lists recent profiles; the deleted profile must be gone from it too.
                list.Items[0].Selected = true;
                Assert.NotEmpty(shown());
                Assert.DoesNotContain(mp4, shown());

                // A click on the category list's empty part selects no row; a deleted profile
                // still leaves the list, and OK still takes a profile.
                list.SelectedItems.Clear();
                // Reading SelectedItems[0] relies on the dialog having selected another profile
                // after the first delete; that profile is deleted next.
                string next = profiles.SelectedItems[0].Text;
                delete();
                Assert.DoesNotContain(next, shown());
                list.SelectedItems.Clear();
                // With no category row selected, OK must still close the dialog with OK.
                TestSupport.Field<Button>(frm, "btnApply").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            finally
            {
                File.WriteAllText(AppFiles.SupportedFormatsFilePath, saved);
                // The profile selection that OK saved is cleared again.
                Settings.Default.SelectedProfile = "";
            }
            frm.Close();
        }
    }

    [Fact]
    public void OutputNameFollowsTheWhenExistsMode()
    {
        string dir = Dir();
        string input = Path.Combine(dir, "a.mp4");
        // a_nologo and a_nologo_1 already exist, so the numbering modes must reach 2.
        File.WriteAllText(Path.Combine(dir, "a_nologo.mp4"), "");
        File.WriteAllText(Path.Combine(dir, "a_nologo_1.mp4"), "");
        Settings s = Settings.Default;
        s.OutputFilenamePattern = "%filename%_nologo";
        // Index 0 writes beside the input, which the expected results below rely on.
        s.OutputFolderIndex = 0;
        s.OutputSuffix = "_[number]";
        s.OutputPrefix = "[number]_";
        frmMain main = new frmMain();
        main.ExplicitOutputFilepath = "";
        // With the repeat flag set no dialog opens, and modes that would ask reuse
        // frmOutputFileAsk.Action.
        main.OutputFileActionRepeat = true;
        JoinArgsHelper jah = new JoinArgsHelper();
        Func<int, string> name = mode => { s.OutputWhenExists = mode; return Path.GetFileName(jah.GetJoinFile(input, ".mp4")); };
        // Mode 0 overwrites, so the existing name is returned; mode 1 skips with an empty path.
        Assert.Equal("a_nologo.mp4", name(0));
        Assert.Equal("", name(1));
        frmOutputFileAsk.Action = frmOutputFileAsk.OutputFileAction.Rename;
        // Mode 2 follows the stored action: Rename gives the first free suffix, _2, and Skip gives
        // an empty path.
        Assert.Equal("a_nologo_2.mp4", name(2));
        frmOutputFileAsk.Action = frmOutputFileAsk.OutputFileAction.Skip;
        Assert.Equal("", name(2));
        // Mode 3 numbers with the suffix; mode 4 numbers with the prefix, and 1_a_nologo is free.
        Assert.Equal("a_nologo_2.mp4", name(3));
        Assert.Equal("1_a_nologo.mp4", name(4));
        main.ExplicitOutputFilepath = "sub/x.mkv";
        // A relative explicit path is placed under the input's folder, while an absolute one is
        // used as given.
        Assert.Equal(Path.Combine(dir, "sub/x.mkv"), jah.GetJoinFile(input, ".mp4"));
        main.ExplicitOutputFilepath = "/tmp/y.mkv";
        Assert.Equal("/tmp/y.mkv", jah.GetJoinFile(input, ".mp4"));
        // Cleared so that later tests build names from the settings again.
        main.ExplicitOutputFilepath = "";
    }
}
