/*
 * Runs the main form's logo-removal conversion by calling an external ffmpeg executable once per
 * clip, and manages the list of clips and the finishing actions around it. Each clip's region and
 * time range is turned into an argument string up front. The runs are then chained: the first clip
 * reads the source video, and each later clip reads a temp copy of the shared output file and
 * writes back over it. Optional normalize, join and metadata passes follow. Pause, resume and stop
 * share the psFFMpeg, ConversionStarted, ConversionPaused and ConversionStopped fields with the
 * progress window and the background worker. Each ffmpeg run is built fresh by
 * CreateFFMpegProcess, and its stderr lines feed progress and error text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using App.Menus;
using VideoLogoRemover.UI;
using VideoLogoRemover.Util;

namespace VideoLogoRemover
{       
    public partial class frmMain : CustomForm
    {
        #region Event Handlers

        /// <summary>
        /// A single button handler with three roles: it pauses a running conversion, resumes a
        /// paused one, or starts a new one. During a conversion the DoEvents loops below let this
        /// handler run again, so a second click lands in the pause branch.
        /// </summary>
        public void tsbConvert_Click(object sender, EventArgs e)
        {
            // The success-message choice is saved to settings before anything else, so the finally
            // block reads the menu's current state.
            Properties.Settings.Default.ShowMsgOnSuccess = showMsgOnSuccessMenuItem.Checked;

            string extension = Resources.frmMain.ExtMp4; 
            string additionalFFMpegParameters = " ";            
            JoinArgs ja = null;
            List<string> lstDeleteFiles = new List<string>();

            // Pausing suspends the live ffmpeg process by its id and stops the preview and
            // progress timers. If the process has already exited, the click does nothing.
            if (ConversionStarted)
            {
                if (psFFMpeg.HasExited == false)
                {
                    ProcessControl.PauseProcess(psFFMpeg.Id);
                    this.ConversionPaused = true;
                    this.ConversionStarted = false;
                    PreviewTimer.Enabled = false;
                    if (frmProgress.Instance != null)
                    {
                        frmProgress.Instance.btnPause.Image = Icons.flash1;
                        frmProgress.Instance.btnPause.Text = Localizer.Translate(Resources.frmProgress.PlayConversion);
                        frmProgress.Instance.timTime.Enabled = false;
                    }
                }
            }
            else if(this.ConversionPaused)
            {
                // Resuming restores the flags and timers before the process is resumed, and it
                // acts on whichever ffmpeg process psFFMpeg currently holds.
                this.ConversionStarted = true;
                this.ConversionPaused = false;
                PreviewTimer.Enabled = true;
                ProcessControl.ResumeProcess(psFFMpeg.Id);
                if (frmProgress.Instance != null)
                {
                    frmProgress.Instance.btnPause.Image = Icons.media_pause;
                    frmProgress.Instance.btnPause.Text = Localizer.Translate(Resources.frmProgress.PauseConversion);
                    frmProgress.Instance.timTime.Enabled = true;
                }
            }
            else //allow converion to proceed
            {

                // Every return inside this try passes through the finally. A return made before ja
                // is assigned therefore skips cleanup and all result messages.
                try
                {

                    // Reset per-run state: errstr collects ffmpeg error lines and cleanup
                    // warnings, and CompletedSecs is the progress counter fed by the stderr
                    // handler.
                    ConversionStopped = false;                    
                    ConversionStarted = true;
                    errstr = "";
                    CompletedSecs = 0;

                    if (Instance.Filepath == string.Empty)
                    {
                        AppFiles.ShowMessage(Resources.frmMain.NoFileToConvert);
                        return;
                    }

                    // Copies the controls into the currently selected clip first, so edits not yet
                    // stored in the list are included in the validation and arguments below.
                    UpdateSelectedClip();

                    // A clip whose end is not after its start stops the run, and that clip is
                    // selected in the combo box so it can be corrected.
                    for (int i = 0; i < VWRClips.Count; i++)
                    {
                        if (VWRClips[i].EndTime <= VWRClips[i].StartTime)
                        {
                            AppFiles.ShowMessage(Resources.frmMain.VideoClipStartTimeLongerThanStopTime);
                            ClipComboBox.SelectedIndex = i;
                            return;
                        }
                    }

                    // Cancelling the output-format dialog ends the click with nothing started.
                    // Otherwise its extension and ffmpeg parameters are used for every clip.
                    frmOutputFormat frm = new frmOutputFormat();
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }

                    extension = frm.Extension;
                    additionalFFMpegParameters = frm.FFMpegParameters + " " + Properties.Settings.Default.OFAdditionalParameters;

                    List<string> lstJoinArgs = new List<string>();
                    List<string> lstJoinFiles = new List<string>();
                    string FirstJoinFile = "";
                    JoinArgs clipArgs = null;

                    for (int i = 0; i < VWRClips.Count; i++)
                    {
                        // The times go through a string round trip, so the millisecond values used
                        // for the duration match the text passed to ffmpeg. For example, a 5000 to
                        // 12000 range gives durationTime 7000.
                        string strStartTime = FFMpegVideoInfo.TimeMsecsToString(VWRClips[i].StartTime);
                        int startTime = TimeUpDownControl.StringToMsecs(strStartTime);
                        int endTime = TimeUpDownControl.StringToMsecs(FFMpegVideoInfo.TimeMsecsToString(VWRClips[i].EndTime));
                        string strEndTime = FFMpegVideoInfo.TimeMsecsToString(VWRClips[i].EndTime);
                        int durationTime = endTime - startTime;
                        string strDurationTime = TimeUpDownControl.MsecsToSecsString(durationTime);
                        int X = VWRClips[i].X;
                        int Y = VWRClips[i].Y;
                        int Width = VWRClips[i].Width;
                        int Height = VWRClips[i].Height;

                        JoinArgsHelper jah = new JoinArgsHelper();
                        string strFileToJoin = "";

                        // Only the first clip reads the source video. Each later clip gets a fresh
                        // temp path with the output extension; before its run, that path is filled
                        // with a copy of the output the previous clip produced.
                        if ((i + 1) == 1)
                        {
                            strFileToJoin = Filepath;
                        }
                        else
                        {
                            // Temp paths are recorded when they are chosen, so the finally block
                            // can delete them. The files themselves are created only later by the
                            // copy step.
                            string tempfile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + extension);
                            lstDeleteFiles.Add(tempfile);
                            strFileToJoin = tempfile;
                        }
                        lstJoinFiles.Add(strFileToJoin);

                        // Builds this clip's ffmpeg arguments from the output settings plus its
                        // own time range and rectangle. DurationStr and DurationMsecs are the same
                        // for every clip.
                        clipArgs = jah.GetJoinArgs(
                            strFileToJoin,
                            extension,
                            additionalFFMpegParameters,
                            Properties.Settings.Default.OF1stPassParameters,
                            Properties.Settings.Default.OF2ndPassParameters,
                            Properties.Settings.Default.OFVideoBitrate,
                            Properties.Settings.Default.OFFrameRate,
                            Properties.Settings.Default.OFVideoSize,
                            Properties.Settings.Default.OFAspectRatio,
                            Properties.Settings.Default.OFTwoPass,
                            Properties.Settings.Default.OFDeinterlace,
                            Properties.Settings.Default.OFAudioBitrate,
                            Properties.Settings.Default.OFSampleRate,
                            Properties.Settings.Default.OFAudioChannels,
                            Properties.Settings.Default.OFVolume,
                            Properties.Settings.Default.OFAudioNormalize,
                            Properties.Settings.Default.OFMute,
                            Properties.Settings.Default.OFKeepMetadata,
                            strStartTime,
                            strEndTime,
                            X,
                            Y,
                            Width,
                            Height,
                            DurationStr, DurationMsecs);

                        // Only the first clip's result is kept in ja. Its JoinFile becomes the
                        // single output path that every clip, and the normalize and join passes,
                        // write to.
                        if ((i + 1) == 1)
                        {
                            ja = clipArgs;
                            FirstJoinFile = ja.JoinFile;
                            // A JoinFile equal to the blank marker means no output path could be
                            // formed. Setting ja to null makes the finally block skip cleanup and
                            // messages.
                            if (ja.JoinFile == Resources.frmMain.JoinFileIsBlank)
                            {
                                AppFiles.ShowMessage(Resources.frmMain.BlankOutputPath);
                                ja = null;
                                return;
                            }
                        }

                        // The check always uses the first clip's output path. If the folder cannot
                        // be created, the run stops with ja cleared.
                        if (!Directory.Exists(Path.GetDirectoryName(ja.JoinFile)))
                        {
                            try
                            {
                                DirectoryInfo DI = Directory.CreateDirectory(Path.GetDirectoryName(ja.JoinFile));
                            }
                            catch
                            {
                                AppFiles.ShowMessage(Resources.frmMain.OutputDirectoryNotExists);
                                ja = null;
                                return;
                            }
                        }

                        // This run's output replaces the last run's from here on; a run that
                        // ends before this keeps the last output for the output items.
                        if ((i + 1) == 1) firstOutputFile = "";

                        Console.WriteLine("args:");
                        Console.WriteLine(ja.Args);

                        // On the first clip FirstOutputFile has just been emptied, so it takes the
                        // output path, and any existing file there is deleted before ffmpeg
                        // writes.
                        if ((FirstOutputFile == string.Empty))
                        {
                            FirstOutputFile = ja.JoinFile;

                            if (File.Exists(FirstOutputFile))
                            {
                                File.Delete(FirstOutputFile);
                            }
                        }
                        lstJoinArgs.Add(clipArgs.Args);
                    }

                    // From here the preview timer runs and the form's controls are disabled until
                    // the finally block restores them.
                    PreviewTimer.Enabled = true;

                    this.SetControlsEnabled(false);

                    frmProgress frmProgress = new frmProgress();
                    frmProgress.Show(this);
                    frmProgress.timTime.Enabled = true;
                    // The bar's range covers all clips, each counted at the full source duration.
                    frmProgress.progressBar1.Maximum = ja.DurationMsecs * VWRClips.Count;
                    frmProgress.progressBar1.Value = 0;
                    frmProgress.lblOutputFile.Text = Path.GetFileName(ja.JoinFile);

                    // A stop requested while the progress window was opening ends the run before
                    // any ffmpeg process starts.
                    if (ConversionStopped) return;

                    for (int i = 0; i < VWRClips.Count; i++)
                    {
                        // Chains the clips: the output written by the previous clip is copied to
                        // this clip's input path. If that output is missing, the previous run
                        // produced nothing, and the loop stops.
                        if (i > 0)
                        {
                            if (!File.Exists(FirstJoinFile)) break;
                            AppFiles.CopyFile(FirstJoinFile, lstJoinFiles[i]);
                        }

                        // Each branch builds a new process, sets its arguments, and starts the
                        // background worker. The DoEvents loop then pumps UI messages until the
                        // worker finishes, which keeps the pause and stop controls working.
                        if (Properties.Settings.Default.OFTwoPass)
                        {
                            //FIRST PASS OF TWO PASS CONVERSION
                            CreateFFMpegProcess();
                            // The first pass sends its output to the NUL device, so only the
                            // second pass writes the output file.
                            psFFMpeg.StartInfo.Arguments = lstJoinArgs[i] + " " + Properties.Settings.Default.OF1stPassParameters + " NUL";
                            ConversionWorker.RunWorkerAsync();
                            while (ConversionWorker.IsBusy)
                            {
                                Application.DoEvents();
                            }

                            if (ConversionStopped) return;

                            //SECOND PASS OF TWO PASS CONVERSION
                            CreateFFMpegProcess();
                            psFFMpeg.StartInfo.Arguments = lstJoinArgs[i] + " " + Properties.Settings.Default.OF2ndPassParameters + " \"" + FirstJoinFile + "\"";
                            ConversionWorker.RunWorkerAsync();
                            while (ConversionWorker.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }
                        else //ONE PASS CONVERSION
                        {
                            if (ConversionStopped) return;
                            CreateFFMpegProcess();
                            // In one-pass mode the clip's arguments are followed by the quoted
                            // output path, so each clip overwrites the shared output file.
                            psFFMpeg.StartInfo.Arguments = lstJoinArgs[i] + " \"" + FirstJoinFile + "\"";
                            ConversionWorker.RunWorkerAsync();
                            while (ConversionWorker.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }

                        // A stop during any clip's run ends the loop and skips the normalize, join
                        // and metadata steps.
                        if (ConversionStopped) return;
                    }

                    // An empty NormalizeArgs1 means no normalization was set up. Otherwise the
                    // finished output is first copied to NormalizeFile, and the normalize run
                    // works from that copy.
                    if (ja.NormalizeArgs1 != string.Empty)
                    {
                        AppFiles.CopyFile(FirstJoinFile, ja.NormalizeFile);

                        //NORMALIZE PASS OF CONVERSION
                        CreateFFMpegProcess();
                        psFFMpeg.StartInfo.Arguments = ja.NormalizeArgs1;
                        ConversionWorker.RunWorkerAsync();                        
                        while (ConversionWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }

                        // The volume arguments are derived from the text captured by the last
                        // normalize run, so LastFFMpegOutput must hold that run's stderr at this
                        // point.
                        ja.NormalizeArgs2 = JoinArgsHelper.GetNormalizeArgs(ja.NormalizeArgs2, LastFFMpegOutput);

                        // With volume arguments, a further run writes the output file. With none,
                        // the untouched copy replaces the output, and NormalizeFile is cleared so
                        // the finally block does not try to delete it.
                        if (ja.NormalizeArgs2 != string.Empty)
                        {
                            if (ConversionStopped) return;
                            //VOLUME PASS OF CONVERSION                            
                            CreateFFMpegProcess();
                            psFFMpeg.StartInfo.Arguments = ja.NormalizeArgs2 + " \"" + FirstJoinFile + "\"";
                            ConversionWorker.RunWorkerAsync();
                            while (ConversionWorker.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            if (ConversionStopped) return;
                            File.Delete(FirstJoinFile);
                            File.Move(ja.NormalizeFile, FirstJoinFile);
                            ja.NormalizeFile = "";
                        }
                    }

                    // For the join pass, the output is copied to JoinFileWithNoFilter, and the run
                    // writes its result back to the output path. ja.JoinFile and FirstJoinFile are
                    // the same path.
                    if (ja.JoinFileWithNoFilter != string.Empty)
                    {
                        if (ConversionStopped) return;                        
                        AppFiles.CopyFile(ja.JoinFile, ja.JoinFileWithNoFilter);

                        //JOIN PASS OF CONVERSION
                        CreateFFMpegProcess();
                        psFFMpeg.StartInfo.Arguments = ja.JoinArgsWithNoFilter + " \"" + FirstJoinFile + "\"";
                        ConversionWorker.RunWorkerAsync();
                        while (ConversionWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }

                    //COPY METADATA TO OUTPUT VIDEO
                    if (File.Exists(FirstJoinFile))
                    {
                        // The external tool named in settings copies all tags from the first input
                        // video onto the output in place. Its backup file, named by appending the
                        // original-file extension, is deleted afterwards, and any failure to
                        // delete it is ignored.
                        if (Properties.Settings.Default.CopyEXIF == true)
                        {
                            Process ps = new Process();
                            ps.StartInfo.FileName = Path.Combine(Application.StartupPath, Properties.Settings.Default.ExifDLL);
                            ps.StartInfo.Arguments = "-TagsFromFile \"" + ja.InputVideoFiles[0] + "\" -all:all -overwrite_original \"" + FirstJoinFile + "\"";
                            ps.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            ps.StartInfo.UseShellExecute = true;
                            ps.Start();
                            // Waits for the tool with a DoEvents loop, as for the ffmpeg runs, so
                            // the form stays responsive.
                            while (ps.HasExited == false)
                            {
                                Application.DoEvents();
                            }

                            if (File.Exists(FirstJoinFile + Resources.frmMain.OriginalFileExtension))
                            {
                                try
                                {
                                    File.Delete(FirstJoinFile + Resources.frmMain.OriginalFileExtension);
                                }
                                catch
                                {
                                }
                            }

                            ps.Dispose();
                            ps = null;
                        }

                        // The creation and last-write times are copied from the first input video,
                        // in both local and UTC form, each under its own setting.
                        if (Properties.Settings.Default.KeepCreationDate)
                        {
                            FileInfo fiSource = new FileInfo(ja.InputVideoFiles[0]);
                            FileInfo fiDestination = new FileInfo(FirstJoinFile);

                            fiDestination.CreationTime = fiSource.CreationTime;
                            fiDestination.CreationTimeUtc = fiSource.CreationTimeUtc;
                        }

                        if (Properties.Settings.Default.KeepLastModDate)
                        {
                            FileInfo fiSource = new FileInfo(ja.InputVideoFiles[0]);
                            FileInfo fiDestination = new FileInfo(FirstJoinFile);

                            fiDestination.LastWriteTime = fiSource.LastWriteTime;
                            fiDestination.LastWriteTimeUtc = fiSource.LastWriteTimeUtc;
                        }
                    }

                }
                finally
                {
                    // Runs after every exit from the try, including stops and early returns. It
                    // resets the conversion state, closes any open progress window and re-enables
                    // the controls.
                    PreviewTimer.Enabled = false;
                    this.ConversionProgressTime = 0;
                    this.ConversionStarted = false;
                    if (frmProgress.Instance != null)
                    {
                        if (frmProgress.Instance.Visible)
                        {
                            frmProgress.Instance.Close();
                        }
                    }
                    this.SetControlsEnabled(true);
                    // Cleanup and reporting happen only once ja is set. A failed delete does not
                    // stop the run; it adds a warning naming the file to errstr.
                    if (ja != null)
                    {
                        if (ja.NormalizeFile != string.Empty)
                        {
                            try
                            {
                                if (File.Exists(ja.NormalizeFile))
                                {
                                    File.Delete(ja.NormalizeFile);
                                }
                            }
                            catch
                            {
                                this.errstr += Localizer.Translate(Resources.frmMain.WarningFailedToDeleteTemporaryFile) + "\n\n" + ja.NormalizeFile + Resources.frmMain.FileDoesNotExistMessage;                                
                            }
                        }
                         
                        if (ja.JoinFileWithNoFilter != string.Empty)
                        {
                            try
                            {
                                if (File.Exists(ja.JoinFileWithNoFilter))
                                {
                                    File.Delete(ja.JoinFileWithNoFilter);
                                }
                            }
                            catch
                            {                                
                                this.errstr += Localizer.Translate(Resources.frmMain.WarningFailedToDeleteTemporaryFile) + "\n\n" + ja.JoinFileWithNoFilter + Resources.frmMain.FileDoesNotExistMessage;                                
                            }
                        }

                        // The copies read by the second and later clips.
                        foreach (string tempfile in lstDeleteFiles)
                        {
                            try
                            {
                                File.Delete(tempfile);
                            }
                            catch
                            {
                                this.errstr += Localizer.Translate(Resources.frmMain.WarningFailedToDeleteTemporaryFile) + "\n\n" + tempfile + Resources.frmMain.FileDoesNotExistMessage;
                            }
                        }
                    
                        // After a stop, no message or finishing action follows. Otherwise errstr
                        // decides the message: with errors, the title says the output has errors
                        // if the output file exists, and says conversion failed if it does not.
                        if (ConversionStopped == false)
                        {
                            if (errstr != string.Empty)
                            {
                                if (File.Exists(this.FirstOutputFile))
                                {
                                    frmError frmError = new frmError(Localizer.Translate(Resources.frmMain.ErrorsWhileConverting), errstr);
                                    frmError.ShowDialog(this);
                                }
                                else
                                {
                                    frmError frmError = new frmError(Localizer.Translate(Resources.frmMain.ConvertingFailed), errstr);
                                    frmError.ShowDialog(this);
                                }
                            }
                            else
                            {
                                if (Properties.Settings.Default.ShowMsgOnSuccess)
                                {
                                    AppFiles.ShowMessage(Resources.frmMain.ConvertingFinishedSuccessfully);
                                }
                            }

                            // Actions such as shutdown or restart run only when no errors were
                            // collected. They come after the message: a message box shown after
                            // Application.Exit takes its quit message and the program stays open.
                            if (errstr == string.Empty)
                            {
                                ApplyWhenFinishedAction();
                            }
                        }
                    }
                }

            }
        }
        
        /// <summary>
        /// Maps the first checked entry of the When Finished menu to an action by its position. For
        /// example, a check on the third entry gives index 2 and hibernates.
        /// </summary>
        private void ApplyWhenFinishedAction()
        {
            int selectedIndex = -1;
            // The loop stops one short of the last menu entry, so that entry, or no check at all,
            // leaves selectedIndex at -1 and nothing happens.
            for (int i = 0; i < whenFinishedToolStripMenuItem.DropDownItems.Count - 1; i++)
            {
                ToolStripMenuItem task = (ToolStripMenuItem)whenFinishedToolStripMenuItem.DropDownItems[i];
                if (task.Checked)
                {
                    selectedIndex = i;
                    break;
                }
            }

            if (selectedIndex == 0)
            {
                ShutdownHelper.Shutdown();
            }
            else if (selectedIndex == 1)
            {
                ShutdownHelper.Sleep();
            }
            else if (selectedIndex == 2)
            {
                ShutdownHelper.Hibernate();
            }               
            else if (selectedIndex == 3)
            {
                ShutdownHelper.Logoff();
            }               
            else if (selectedIndex == 4)
            {
                ShutdownHelper.Lock();
            }               
            else if (selectedIndex == 5)
            {
                ShutdownHelper.Restart();
            }
            else if (selectedIndex == 6)
            {
                // Index 6 closes the application, which is why the caller shows its message before
                // calling here.
                Application.Exit();
            }               
            else if (selectedIndex == 7)
            {
                OpenOutputFolder();
            }
        }

        /// <summary>
        /// Shows the output file's folder in the file manager.
        /// </summary>
        private void OpenOutputFolder()
        {
            // The output path is inserted into the argument template from resources, and the file
            // manager named in resources is started through the shell.
            string arguments = string.Format(Resources.frmMain.OpenContainedDirectoryArguments, FirstOutputFile);
            ProcessStartInfo PSI = new ProcessStartInfo();                
            PSI.FileName = Resources.frmMain.Explorer;
            PSI.UseShellExecute = true;
            PSI.Arguments = arguments;
            Process.Start(PSI);
        }

        /// <summary>
        /// An event handler that does nothing when raised.
        /// </summary>
        private void OnNoOpEvent(object sender, EventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// Builds a new ffmpeg process without starting it: the caller sets Arguments and the
        /// background worker runs it. Each call replaces psFFMpeg, so pause and resume act on the
        /// latest run.
        /// </summary>
        public void CreateFFMpegProcess()
        {
            // Two 300 ms sleeps delay every new ffmpeg run by 600 ms in total.
            Thread.Sleep(300);

            Thread.Sleep(300);
            psFFMpeg = new Process();

            // The setting value 1 selects the 64-bit executable. Any other value selects the
            // 32-bit one.
            if (Properties.Settings.Default.FFMPEG64Bit == 1)
            {
                psFFMpeg.StartInfo.FileName = Resources.frmMain.FFMpeg64;
            }
            else
            {
                psFFMpeg.StartInfo.FileName = Resources.frmMain.FFMpeg32;
            }

            psFFMpeg.StartInfo.CreateNoWindow = true;
            // Shell execute must be off for the standard output and error streams to be
            // redirected.
            psFFMpeg.StartInfo.UseShellExecute = false;
            psFFMpeg.StartInfo.RedirectStandardError = true;
            psFFMpeg.StartInfo.RedirectStandardOutput = true;

            // ffmpeg writes its progress and errors to stderr. The stdout handler is empty.
            psFFMpeg.OutputDataReceived += new DataReceivedEventHandler(FFMpegOutputDataReceived);
            psFFMpeg.ErrorDataReceived += new DataReceivedEventHandler(FFMpegErrorDataReceived);


            psFFMpeg.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

        }

        /// <summary>
        /// Handles one stderr line per call. A null line marks the end of the stream and still
        /// appends a newline.
        /// </summary>
        void FFMpegErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            string data = e.Data;
            Console.WriteLine(data);
            if (data != null)
            {
                lastFFMpegLine = data;
            }
            // LastFFMpegOutput accumulates every line, and the volume step later parses it.
            this.LastFFMpegOutput += data + "\n";

            Application.DoEvents();
            if (data != null)
            {
                // A progress line marks the run as busy. After that, lines with the error prefix
                // are no longer added to errstr.
                if (data.Contains(Resources.frmMain.FFMpegEncodingLineStarts))
                {
                    isBusy = true;

                    try
                    {
                        // The time text starts after the last progress marker and runs up to and
                        // including the character at the index where the end marker was found.
                        int startIndex = data.LastIndexOf(Resources.frmMain.FFMpegEncodingLineStarts) + Resources.frmMain.FFMpegEncodingLineStarts.Length;
                        int endIndex = data.IndexOf(Resources.frmMain.SpaceFFMpegEncodingLineEnds, startIndex);

                        string strDur = data.Substring(startIndex, endIndex - startIndex + 1);

                        // The positions assume an hh:mm:ss.t layout: hours at 0, minutes at 3,
                        // seconds at 6 and tenths at 9.
                        TimeSpan TS = new TimeSpan(int.Parse(strDur.Substring(0, 2)), int.Parse(strDur.Substring(3, 2)), int.Parse(strDur.Substring(6, 2)));

                        int tempSecs = (int)TS.TotalSeconds;

                        int tenths = int.Parse(strDur.Substring(9, 1));

                        // Progress is counted in tenths of a second on top of completedSecsBase.
                        // For example, 00:01:05.4 gives 65 seconds and 4 tenths, which adds 654.
                        // Lines that fail to parse are ignored.
                        CompletedSecs = completedSecsBase + ((tempSecs * 10) + tenths);

                        ConversionWorker.ReportProgress(0, CompletedSecs);
                    }
                    catch                    
                    {
                    }
                }
                else if (data.ToLower().StartsWith(Resources.frmMain.BeginOfLineError)) //check for errors
                {
                    if (isBusy == false)
                    {
                        errstr += data;
                    }
                }
            }
        }

        void FFMpegOutputDataReceived(object sender, DataReceivedEventArgs e)
        {

        }

        /// <summary>
        /// Makes the When Finished entries act like radio buttons: all are unchecked, then the
        /// clicked one is checked.
        /// </summary>
        private void WhenFinishedItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem task in whenFinishedToolStripMenuItem.DropDownItems)
            {
                task.Checked = false;
            }
            ToolStripMenuItem tsm = (ToolStripMenuItem)sender;
            tsm.Checked = true;
        }

        private void OptionsMenu_Click(object sender, EventArgs e)
        {            
            frmOptions frm = new frmOptions();
            frm.ShowDialog();
            frm.Dispose();
        }
        
        
        /// <summary>
        /// Adds a clip built from the current region, trackbar times and control maximums, labels
        /// it with the next number, and selects it.
        /// </summary>
        private void AddClip_Click(object sender, EventArgs e)
        {            
            VWRClip C = new VWRClip();
            C.X = (int)nudX.Value;
            C.Y = (int)nudY.Value;
            C.Width = (int)nudWidth.Value;
            C.Height = (int)nudHeight.Value;
            C.StartTime = StartTrackBar.Value;
            C.EndTime = EndTrackBar.Value;
            C.MaxX = (int)nudX.Maximum;
            C.MaxY = (int)nudY.Maximum;
            C.MaxWidth=(int)nudWidth.Maximum;
            C.MaxHeight = (int)nudHeight.Maximum;
            VWRClips.Add(C);

            ClipComboBox.Items.Add(Localizer.Translate(Resources.frmMain.SelectionStart) + Resources.frmMain.SelectionNumberPrefix + (ClipComboBox.Items.Count + 1).ToString());
            ClipComboBox.SelectedIndex = ClipComboBox.Items.Count - 1;
        }

        /// <summary>
        /// Removes the selected clip but always keeps at least one. isRemovingClip stays set while
        /// the combo box is rebuilt and reselected, and the finally block clears it even on the
        /// early return.
        /// </summary>
        private void RemoveClip_Click(object sender, EventArgs e)
        {
            try
            {
                isRemovingClip = true;
                
                if (VWRClips.Count < 2)
                {
                    return;
                }

                int selectedIndex = ClipComboBox.SelectedIndex;
                VWRClips.RemoveAt(selectedIndex);
                ClipComboBox.Items.Clear();

                // Labels are rebuilt from 1, so numbering stays contiguous. For example, removing
                // clip 2 of 3 leaves clips labelled 1 and 2.
                for (int i = 0; i < VWRClips.Count; i++)
                {
                    ClipComboBox.Items.Add(Localizer.Translate(Resources.frmMain.SelectionStart) + Resources.frmMain.SelectionNumberPrefix + (ClipComboBox.Items.Count + 1).ToString());
                }

                // The same index stays selected when a clip now sits there; otherwise the previous
                // one is selected. Removing index 2 of 3 leaves a count of 2, so index 1 is
                // selected.
                if (VWRClips.Count > selectedIndex)
                {
                    ClipComboBox.SelectedIndex = selectedIndex;
                }
                else
                {
                    ClipComboBox.SelectedIndex = selectedIndex - 1;
                }
            }
            finally
            {
                isRemovingClip = false;
            }
        }

        /// <summary>
        /// Writes the current region, times and control maximums back into the clip at
        /// selectedClipIndex. Any edits are lost if the selection changes before this runs.
        /// </summary>
        private void UpdateSelectedClip()
        {
            VWRClips[selectedClipIndex].X = (int)nudX.Value;
            VWRClips[selectedClipIndex].Y = (int)nudY.Value;
            VWRClips[selectedClipIndex].Width = (int)nudWidth.Value;
            VWRClips[selectedClipIndex].Height = (int)nudHeight.Value;
            VWRClips[selectedClipIndex].StartTime = StartTrackBar.Value;
            VWRClips[selectedClipIndex].EndTime = EndTrackBar.Value;
            VWRClips[selectedClipIndex].MaxX = (int)nudX.Maximum;
            VWRClips[selectedClipIndex].MaxY = (int)nudY.Maximum;
            VWRClips[selectedClipIndex].MaxWidth = (int)nudWidth.Maximum;
            VWRClips[selectedClipIndex].MaxHeight = (int)nudHeight.Maximum;
        }
    }

}
