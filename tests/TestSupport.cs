using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VideoLogoRemover;
using Xunit;

// The program's windows and settings are shared statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test clips made with ffmpeg, so no video is kept in the tree.
/// </summary>
public static class TestSupport
{
    /// <summary>
    /// A clip of the given length: a moving test pattern with a sine tone.
    /// </summary>
    public static string Video(int seconds = 6, int width = 320, int height = 240)
    {
        string path = Path.Combine(Path.GetTempPath(), "vlr-test-" + seconds + "s-" + width + "x" + height + ".mp4");
        if (!File.Exists(path))
        {
            Ffmpeg("-f lavfi -i testsrc=duration=" + seconds + ":size=" + width + "x" + height + ":rate=25 -f lavfi -i sine=frequency=440:duration=" + seconds
                + " -c:v libx264 -pix_fmt yuv420p -c:a aac -shortest -y \"" + path + "\"");
        }
        return path;
    }

    /// <summary>
    /// Runs ffmpeg (or ffprobe) and returns what it printed on both streams.
    /// </summary>
    public static string Ffmpeg(string arguments, string program = "ffmpeg")
    {
        ProcessStartInfo psi = new ProcessStartInfo(program, "-hide_banner " + arguments);
        psi.UseShellExecute = false;
        psi.RedirectStandardError = true;
        psi.RedirectStandardOutput = true;
        using (Process ps = Process.Start(psi))
        {
            string err = ps.StandardError.ReadToEndAsync().Result;
            string output = ps.StandardOutput.ReadToEnd();
            ps.WaitForExit();
            return output + err;
        }
    }

    /// <summary>
    /// The main window, shown as the program shows it behind the licence check, with a video
    /// given on the command line.
    /// </summary>
    public static frmMain OpenMainWindow(string video)
    {
        VideoLogoRemover.Properties.Settings.Default.CheckWeek = false;
        VideoLogoRemover.Properties.Settings.Default.PreventSleep = false;
        AppFiles.StartupFiles = video == null ? new string[0] : new string[] { video };
        frmMain.WasInFormClosing = false;
        frmMain main = new frmMain();
        main.Show();
        Application.DoEvents();
        return main;
    }

    /// <summary>
    /// Calls a member the forms keep private, as their events do.
    /// </summary>
    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    /// <summary>
    /// Runs action while a timer hands each modal window it shows to answer.
    /// </summary>
    public static void Answer(Action<Form> answer, Action action)
    {
        using (Timer timer = new Timer())
        {
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form != null) answer(form);
            };
            timer.Start();
            action();
        }
    }

    /// <summary>
    /// The text of the message box action shows (under Mono a form of its own), which is closed.
    /// </summary>
    public static string MessageBoxText(Action action)
    {
        string text = null;
        Answer(box => { text = Field<string>(box, "msgbox_text"); box.Close(); }, action);
        return text;
    }
}
