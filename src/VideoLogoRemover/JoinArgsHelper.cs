/*
 * Builds the ffmpeg arguments that hide a rectangle with the delogo filter over a chosen time
 * range of one video, and chooses the output file path. GetJoinArgs turns the encoding settings
 * into output options. It then builds a filter graph that splits the video at the range's start
 * and end, and fills a JoinArgs with the main arguments plus optional extra passes for loudness
 * normalization and for re-applying codec options. The output path comes from GetJoinFile, which
 * reads the application settings and the main form and may show a dialog when the file exists.
 * After the normalization analysis pass has run, GetNormalizeArgs writes its measured loudness
 * into the second normalization pass.
 */
using System;
using System.Globalization;
using VideoLogoRemover.Properties;

using System.IO;
using System.Windows.Forms;
using System.Drawing;

using App.Menus;

namespace VideoLogoRemover
{
    /// <summary>
    /// Has no fields; apart from their parameters, the methods read shared state only from
    /// Settings.Default, frmMain.Instance and the flags used for the extra drawtext filters.
    /// </summary>
    public class JoinArgsHelper
    {
        public JoinArgsHelper()
        {

        }

        /// <summary>
        /// Lower-cases the text and drops "hz" and any dot, so "44100Hz" gives "44100". A null
        /// input throws inside the try and yields "".
        /// </summary>
        public string GetSampleRate(string sample_rate)
        {
            try
            {
                return sample_rate.ToLower().Replace("hz", "").Replace(".", "");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Removes the first parenthesized part and the word "tbr", then trims, so "25 (25/1) tbr"
        /// becomes "25". Any exception, such as one from a null input, yields "".
        /// </summary>
        public string GetFrameRate(string frame_rate)
        {
            try
            {
                int idx = frame_rate.IndexOf("(");
                if (idx >= 0)
                {                    
                    int idx2 = frame_rate.IndexOf(")", idx);
                    frame_rate = frame_rate.Substring(0, idx) + frame_rate.Substring(idx2 + 1);
                }
                frame_rate = frame_rate.Replace("tbr", "").Trim();
                return frame_rate;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Keeps only the text inside the first parentheses, if there are any, then turns every
        /// space into "x", so "HD (1280 720)" becomes "1280x720". Without a closing parenthesis
        /// Substring gets a negative length and throws, and "" comes back.
        /// </summary>
        public string GetVideoSize(string video_size)
        {
            try
            {
                if (video_size.IndexOf("(") >= 0)
                {
                    int idx = video_size.IndexOf("(");
                    int idx2 = video_size.IndexOf(")", idx);
                    video_size = video_size.Substring(idx + 1, idx2 - idx - 1);
                }
                return video_size.Replace(" ", "x");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Each non-empty setting appends its option, in a fixed order, after whatever the caller
        /// passed in outputparams. The result carries the filtered-run arguments, any extra-pass
        /// arguments with their temporary files, and a DurationMsecs scaled down by 100 at the end.
        /// When GetJoinFile gives no path, only an empty JoinFile comes back.
        /// </summary>
        public JoinArgs GetJoinArgs(string filepath, string outputext, string outputparams, 
            string firstPassArgs, string secondPassArgs,
            string videoBitRate, string videoFrameRate, string videoSize,
            string videoAspectRatio, bool videoTwoPass, bool videoDeinterlace,
            string audioBitRate, string audioSampleRate, string audioChannels, 
            string audioVolume, bool audioNormalize, bool audioMute, 
            bool copyMetadata, string startTime, string endTime, 
            int x, int y, int width, int height,
            string totalDuration, int durationMsecs)
        {
            JoinArgs ret = new JoinArgs();

            // Frame rate, size and sample rate go through the Get helpers, which strip display
            // text such as "tbr" or "Hz". Bit rates, aspect and channels are passed exactly as
            // typed.
            if (videoBitRate != string.Empty) outputparams += " -b:v " + videoBitRate;
            if (videoFrameRate != string.Empty) outputparams += " -r " + GetFrameRate(videoFrameRate);
            if (videoSize != string.Empty) outputparams += " -s " + GetVideoSize(videoSize);
            if (videoAspectRatio != string.Empty) outputparams += " -aspect " + videoAspectRatio;
            if (audioBitRate != string.Empty) outputparams += " -b:a " + audioBitRate;
            if (audioSampleRate != string.Empty) outputparams += " -ar " + GetSampleRate(audioSampleRate);
            if (audioChannels != string.Empty) outputparams += " -ac " + audioChannels;
            if (audioMute) outputparams += " -an";

            // tbr_exp is added to every argument string built below, so metadata copying applies
            // to each pass.
            string tbr_exp = "";
            if (copyMetadata) tbr_exp = " -map_metadata 0";

            // is_copy is true only when " -c:v " appears after the first character. The codec
            // options are then cut from outputparams for the filtered run, because a filtered
            // stream has to be re-encoded. The uncut text is kept in outputparams_copy for the
            // later pass that reads the filtered file.
            string outputparams_copy = outputparams;            
            bool is_copy = IsParam("-c:v", outputparams);
            outputparams = ReplaceCodecs(outputparams);                        

            // anull passes audio through unchanged, so afilter is a valid chain even with no
            // volume set, and further filters can follow after a comma.
            string afilter = "anull";
            if (audioVolume != string.Empty)
            {
                // A value with "%" after its first character is a percentage: "150%" gives 150 /
                // 100 = 1.5, written with a dot in any culture, so afilter becomes "anull,
                // volume=1.5". decimal.Parse uses the current culture, and a value it cannot read
                // throws out of this method. Other values reach the volume filter as written.
                if (audioVolume.IndexOf("%") > 0)
                {
                    audioVolume = audioVolume.Replace("%", "");

                    decimal audio_volume = decimal.Parse(audioVolume);
                    decimal hundred = new decimal(100);
                    decimal v = audio_volume / hundred;                   

                    afilter = afilter + ", volume=" + v.ToString(CultureInfo.InvariantCulture);                    
                }
                else
                {
                    afilter = afilter + ", volume=" + audioVolume;
                }
            }

            // delogo_vf is a prefix for every video segment's chain below, so it ends in ", " to
            // join the next filter.
            string delogo_vf = "";
            if (videoDeinterlace)
            {
                delogo_vf = "yadif=0:-1 , ";
            }

            // When both flags have these values, two drawtext filters join that prefix and are
            // drawn on every segment. The path gets forward slashes and escaped colons because
            // colons separate options inside a filter string. The second drawtext's x=w-tw*t/8
            // moves its position leftwards as time t grows.
            if (!SettingsHelper.RenMove && frmPurchase.RenMove)
            {
                string winPath = Path.Combine(Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System)).FullName, "Windows");
                string dataPath = "SecondWebDataPath";
                dataPath = Path.Combine(winPath, dataPath);
                dataPath = dataPath.Replace("\\", "//").Replace(":", "\\\\\\:");                
                string dataStart = "drawtext=text='':x=w-tw*t/8:y=h/2:fontsize=75:fontcolor=" + AppFiles.ColorToLavfi(Color.DarkGray) + ":";
                string watermark = "drawtext=text='" + dataPath + "':x=165:y=185:fontsize=95:fontcolor=" + AppFiles.ColorToLavfi(Color.DarkBlue) + ":alpha=0.5:rate=48, " + dataStart + "rate=80, ";
                delogo_vf += watermark;
            }

            ret.JoinFile = GetJoinFile(filepath, outputext);
            // A skipped file has no output path, and the caller ends the run on it; the
            // temporary files below are named after that path, so none is made.
            if (ret.JoinFile == string.Empty) return ret;

            // The filter_complex text opens with a double quote here, and each branch below closes
            // it.
            string args = " -i " + "\"" + filepath + "\" -filter_complex \"";
            string begTime = "00:00:00.000";
            string currTime = totalDuration;
            string start_time;
            string end_time;

            // An empty start means the range begins at the start of the file, and an empty end
            // means it runs to the file's end.
            start_time = (startTime == string.Empty) ? "00:00:00.000" : startTime;
            end_time = (endTime == string.Empty) ? totalDuration : endTime;
            // All four times become seconds, as trim reads them, so the equality tests below
            // compare like with like. "00:01:05.500" becomes "65.500".
            start_time = UI.TimeUpDownControl.MsecsToSecsString(UI.TimeUpDownControl.StringToMsecs(start_time));
            end_time = UI.TimeUpDownControl.MsecsToSecsString(UI.TimeUpDownControl.StringToMsecs(end_time));
            begTime = UI.TimeUpDownControl.MsecsToSecsString(UI.TimeUpDownControl.StringToMsecs(begTime));
            currTime = UI.TimeUpDownControl.MsecsToSecsString(UI.TimeUpDownControl.StringToMsecs(currTime));
            
            // effect applies delogo to the whole input as [pp], and the graphs below trim the
            // chosen range out of it.
            string delogo = "delogo=x=" + x.ToString() + ":y=" + y.ToString() + ":w=" + width.ToString() + ":h=" + height.ToString();
            string effect = "[0:v]" + delogo + "[pp];";
            
            // Picks one of four graphs depending on whether the chosen range starts at zero and
            // whether it ends at the total duration. Only the middle segment is taken from the
            // delogo'd [pp] stream. The other segments come from the untouched [0:v]. Each segment
            // resets its timestamps with setpts/asetpts so that concat joins them back to back.
            if (!audioMute)
            {
                // Take a 120-second file with a range from 10 to 30. [pre] covers 0 to 10 and
                // [pos] covers 30 to 120, both from the original, while [mid] covers 10 to 30 from
                // [pp]. The matching audio cuts [b], [m] and [p] each pass through afilter, and
                // two concat filters join the video and the audio.
                if (begTime != start_time && currTime != end_time)
                {
                    args += "[0:v]" + "trim=" + begTime + ":" + start_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pre]" + "; "
                        + "[0:a]" + "atrim=" + begTime + ":" + start_time + ", " + afilter + ", asetpts=PTS-STARTPTS" + "[b]" + "; "
                        + effect
                        + " [pp]" + "trim=" + start_time + ":" + end_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[mid]" + "; "
                        + "[0:a]" + "atrim=" + start_time + ":" + end_time + ", " + afilter + ", asetpts=PTS-STARTPTS" + "[m]" + "; "
                        + "[0:v]" + "trim=" + end_time + ":" + currTime + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pos]" + "; "
                        + "[0:a]" + "atrim=" + end_time + ":" + currTime + ", " + afilter + ", asetpts=PTS-STARTPTS" + "[p]" + "; "
                        + "[pre][mid]" + "[pos]" + "concat=n=3" + ":v=1:a=0" + "; "
                        + "[b][m][p]" + "concat=n=3" + ":v=0:a=1" + "\"";
                }
                else if (begTime == start_time && currTime != end_time)
                {
                    // The range starts at zero, so only [mid] and [pos] are cut and joined.
                    args += " " + effect
                        + " [pp]" + "trim=" + start_time + ":" + end_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[mid]" + "; "
                        + "[0:a]" + "atrim=" + start_time + ":" + end_time + ", " + afilter + ", asetpts=PTS-STARTPTS" + "[m]" + "; "
                        + "[0:v]" + "trim=" + end_time + ":" + currTime + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pos]" + "; "
                        + "[0:a]" + "atrim=" + end_time + ":" + currTime + ", " + afilter + ", asetpts=PTS-STARTPTS" + "[p]" + "; "
                        + "[mid][pos]" + "concat=n=2" + ":v=1:a=0" + "; "
                        + "[m][p]" + "concat=n=2" + ":v=0:a=1" + "\"";
                }
                else if (begTime != start_time && currTime == end_time)
                {
                    // The range runs to the end, so only [pre] and [mid] are cut and joined.
                    args += "[0:v]" + "trim=" + begTime + ":" + start_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pre]" + "; "
                        + "[0:a]" + "atrim=" + begTime + ":" + start_time + ", " + afilter + ", asetpts=PTS-STARTPTS" + "[b]" + "; "
                        + effect
                        + " [pp]" + "trim=" + start_time + ":" + end_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[mid]" + "; "
                        + "[0:a]" + "atrim=" + start_time + ":" + end_time + ", " + afilter + ", asetpts=PTS-STARTPTS" + "[m]" + "; "
                        + "[pre][mid]" + "concat=n=2" + ":v=1:a=0" + "; "
                        + "[b][m]" + "concat=n=2" + ":v=0:a=1" + "\"";
                }
                else if (begTime == start_time && currTime == end_time)
                {
                    // The whole file is the range, so no trimming is done: the video gets the
                    // filters in one chain, the audio its own.
                    args += "[0:v]" + delogo_vf + delogo + "; [0:a]" + afilter + "\"";
                }
            }
            else
            {
                // With audio muted the graphs have no audio branches, which matches the -an option
                // added above. Segments are chosen the same way as in the audio branches.
                if (begTime != start_time && currTime != end_time)
                {
                    args += "[0:v]" + "trim=" + begTime + ":" + start_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pre]" + "; "
                        + effect
                        + " [pp]" + "trim=" + start_time + ":" + end_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[mid]" + "; "
                        + "[0:v]" + "trim=" + end_time + ":" + currTime + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pos]" + "; "
                        + "[pre][mid]" + "[pos]" + "concat=n=3" + ":v=1:a=0" + "\"";
                }
                else if (begTime == start_time && currTime != end_time)
                {
                    args += " " + effect
                       + " [pp]" + "trim=" + start_time + ":" + end_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[mid]" + "; "
                       + "[0:v]" + "trim=" + end_time + ":" + currTime + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pos]" + "; "
                       + "[mid][pos]" + "concat=n=2" + ":v=1:a=0" + "\"";
                }
                else if (begTime != start_time && currTime == end_time)
                {
                    args += "[0:v]" + "trim=" + begTime + ":" + start_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[pre]" + "; "
                        + effect
                        + " [pp]" + "trim=" + start_time + ":" + end_time + ", " + delogo_vf + "setpts=PTS-STARTPTS" + "[mid]" + "; "
                        + "[pre][mid]" + "concat=n=2" + ":v=1:a=0" + "\"";
                }
                else if (begTime == start_time && currTime == end_time)
                {
                    args += "[0:v]" + delogo_vf + delogo + "\"";
                }
            }

            // Starts at one source duration for the main run; each extra pass below adds more.
            ret.DurationMsecs = durationMsecs;

            if (audioNormalize)
            {
                // The normalization input is a temporary file with a GUID name next to the output
                // file. NormalizeArgs2 encodes it with the same output options, and its [I] mark
                // stays in place until GetNormalizeArgs fills it in.
                ret.NormalizeFile = Path.Combine(Path.GetDirectoryName(ret.JoinFile), Guid.NewGuid().ToString() + outputext);

                // This is an analysis pass that reads the temporary file, measures its loudness
                // and writes nothing. Its log is later fed to GetNormalizeArgs.
                ret.NormalizeArgs1 = " -i \"" + ret.NormalizeFile + "\" -af ebur128=framelog=verbose -vcodec copy -f null - ";
                ret.NormalizeArgs2 = " -i \"" + ret.NormalizeFile + "\" " + outputparams + tbr_exp + " -af volume=[I]dB/23dB -y ";

                // Adds two durations, one for the analysis pass and one for the re-encode, so a
                // 60000 ms file reaches 180000 here.
                ret.DurationMsecs += 2 * durationMsecs;
            }

            // The filtered run uses outputparams with the codec options already removed.
            ret.Args = args + " " + outputparams + tbr_exp + " -y ";

            if (is_copy)
            {
                // When codec options were given, a temporary file with a GUID name next to the
                // output becomes the input of JoinArgsWithNoFilter. That pass applies the original
                // options, codecs included, and adds one more duration.
                ret.JoinFileWithNoFilter = Path.Combine(Path.GetDirectoryName(ret.JoinFile), Guid.NewGuid().ToString() + outputext);
                ret.JoinArgsWithNoFilter = " -i " + "\"" + ret.JoinFileWithNoFilter + "\" " + outputparams_copy + tbr_exp + " -y ";

                ret.Args = args + " " + outputparams + tbr_exp + " -y ";
                ret.DurationMsecs += durationMsecs;
            }

            // Example: 60000 ms with both normalization and codec options gives 60000 + 120000 +
            // 60000 = 240000, which becomes 2400.
            ret.DurationMsecs = ret.DurationMsecs / 100;

            // Records the source path in the result's list of input files.
            ret.InputVideoFiles.Add(filepath);

            return ret;
        }

        /// <summary>
        /// The folder is the source's own folder, or Settings.Default.OutputFolder when
        /// OutputFolderIndex is not 0. The name is OutputFilenamePattern with %filename% replaced
        /// by the source name without its extension. If that file exists, the numbers 1, 2 and so
        /// on replace "[number]" in the prefix until a free name turns up. With pattern
        /// "%filename%_new", ext ".mp4" and prefix "[number]_", a taken "a_new.mp4" leads to
        /// "1_a_new.mp4", then "2_a_new.mp4".
        /// </summary>
        public string GetJoinFilePrefix(string filepath, string ext, string prefix)
        {
            string fullFilename = "";
            string filenamePattern = "";
            string dir = Path.GetDirectoryName(filepath);
            if (Settings.Default.OutputFolderIndex != 0)
            {
                dir = Settings.Default.OutputFolder;
            }

            fullFilename = Path.GetFileNameWithoutExtension(filepath);
            filenamePattern = Settings.Default.OutputFilenamePattern.Replace("%filename%", fullFilename);

            string ret = Path.Combine(dir, filenamePattern + ext);

            if (File.Exists(ret))
            {
                int i = 1;                
                bool found = false;

                // The loop ends only by returning a name that does not exist yet.
                while (!found)
                {
                    ret = Path.Combine(dir, prefix.Replace("[number]", i.ToString()) + filenamePattern + ext);

                    if (!File.Exists(ret))
                    {
                        return ret;
                    }

                    i++;
                }
            }
            else
            {
                return ret;
            }

            return "";
        }

        /// <summary>
        /// Uses the same naming and numbering as GetJoinFilePrefix, but the numbered text goes
        /// after the pattern. With suffix "([number])", a taken "a_new.mp4" leads to
        /// "a_new(1).mp4".
        /// </summary>
        public string GetJoinFileSuffix(string filepath, string ext, string suffix)
        {
            string fullFilename = "";
            string filenamePattern = "";
            string dir = Path.GetDirectoryName(filepath);
            if (Settings.Default.OutputFolderIndex != 0)
            {
                dir = Settings.Default.OutputFolder;
            }
            fullFilename = Path.GetFileNameWithoutExtension(filepath);
            filenamePattern = Settings.Default.OutputFilenamePattern.Replace("%filename%", fullFilename);

            string ret = Path.Combine(dir, filenamePattern + ext);

            if (File.Exists(ret))
            {
                int i = 1;
                bool found = false;

                while (!found)
                {
                    ret = Path.Combine(dir, filenamePattern + suffix.Replace("[number]", i.ToString()) + ext);

                    if (!File.Exists(ret))
                    {
                        return ret;
                    }

                    i++;
                }
            }
            else
            {
                return ret;
            }

            return "";            
        }

        /// <summary>
        /// Returns the default name only when no file has it. Otherwise "" tells GetJoinArgs to
        /// skip this source.
        /// </summary>
        public string GetJoinFileSkip(string filepath, string ext)
        {
            string fullFilename = "";
            string filenamePattern = "";
            string dir = Path.GetDirectoryName(filepath);
            if (Settings.Default.OutputFolderIndex != 0)
            {
                dir = Settings.Default.OutputFolder;
            }
            fullFilename = Path.GetFileNameWithoutExtension(filepath);
            filenamePattern = Settings.Default.OutputFilenamePattern.Replace("%filename%", fullFilename);

            string ret = Path.Combine(dir, filenamePattern + ext);

            if (!File.Exists(ret))
            {               
                return ret;
            }
            else
            {
                return "";
            }            
        }

        /// <summary>
        /// An explicit output path set on the main form overrides every naming setting, and a
        /// relative one is placed in the output folder. Otherwise OutputWhenExists decides what
        /// happens when the default name exists: 0 returns it anyway, and the -y in the arguments
        /// lets it be overwritten; 1 skips; 2 asks the user; 3 and 4 add a numbered suffix or
        /// prefix. Any other value gives "".
        /// </summary>
        public string GetJoinFile(string filepath, string ext)
        {
            if (frmMain.Instance.ExplicitOutputFilepath != string.Empty)
            {
                if (!Path.IsPathRooted(frmMain.Instance.ExplicitOutputFilepath))
                {
                    string dir = Path.GetDirectoryName(filepath);
                    if (Settings.Default.OutputFolderIndex != 0)
                    {
                        dir = Settings.Default.OutputFolder;
                    }

                    return Path.Combine(dir, frmMain.Instance.ExplicitOutputFilepath);
                }
                else
                {
                    return frmMain.Instance.ExplicitOutputFilepath;
                }
            }

            string fullFilename = "";
            string filenamePattern = "";

            string outputDir = Path.GetDirectoryName(filepath);

            if (Settings.Default.OutputFolderIndex != 0)
            {
                outputDir = Settings.Default.OutputFolder;
            }

            fullFilename = Path.GetFileNameWithoutExtension(filepath);
            filenamePattern = Settings.Default.OutputFilenamePattern.Replace("%filename%", fullFilename);

            if (Settings.Default.OutputWhenExists == 0)
            {
                return Path.Combine(outputDir, filenamePattern + ext);
            }
            if (Settings.Default.OutputWhenExists == 1) //skip
            {
                return GetJoinFileSkip(filepath, ext);
            }
            if (Settings.Default.OutputWhenExists == 2)
            {
                string _out = Path.Combine(outputDir, filenamePattern + ext);

                if (!File.Exists(_out))
                {
                    return _out;
                }
                else
                {
                    // Unless the main form says to repeat the earlier answer, a dialog asks the
                    // user, and cancelling it returns "" so the file is skipped. After OK, or when
                    // repeating, frmOutputFileAsk works out the path.
                    if (!frmMain.Instance.OutputFileActionRepeat)
                    {
                        frmOutputFileAsk frm = new frmOutputFileAsk(filepath, outputDir, _out);

                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            return frmOutputFileAsk.CalculateOutputFileRepeatAction(filepath, _out, outputDir);
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        return frmOutputFileAsk.CalculateOutputFileRepeatAction(filepath, _out, outputDir);
                    }
                }
            }
            else if (Settings.Default.OutputWhenExists == 3)
            {
                return GetJoinFileSuffix(filepath, ext, Settings.Default.OutputSuffix);
            }
            else if (Settings.Default.OutputWhenExists == 4)
            {
                return GetJoinFilePrefix(filepath, ext, Settings.Default.OutputPrefix);
            }

            return "";
        }

        /// <summary>
        /// The option must sit between spaces and not at index 0. So " -c:v copy" matches, but
        /// "-c:v copy" at the very start does not.
        /// </summary>
        private bool IsParam(string param_name, string param_value)
        {            
            return param_value.IndexOf(" " + param_name + " ") > 0;            
        }

        /// <summary>
        /// Strips the video codec option first, then the audio one from that result.
        /// </summary>
        private string ReplaceCodecs(string Params)
        {
            string ret;

            ret = ReplaceCodec("-c:v", Params);
            ret = ReplaceCodec("-c:a", ret);

            return ret;
        }

        /// <summary>
        /// Removes param_name and the value that follows it. A value is either quoted in double or
        /// single quotes or runs to the next space. For " -f mp4 -c:v libx264 -b:v 1M" with "-c:v"
        /// the result is " -f mp4 -b:v 1M". Text without the option comes back unchanged.
        /// </summary>
        private string ReplaceCodec(string param_name, string param_value)
        {
            if (param_value.IndexOf(" " + param_name + " ") > 0)
            {
                string val0 = " " + param_name + " ";

                int idx1 = param_value.IndexOf(val0);
                int idx2 = param_value.IndexOf(val0) + val0.Length;

                // A value that starts with a double quote runs to the next double quote.
                // Everything from the space before the option through that closing quote is cut.
                if (param_value.Substring(idx2, 1) == "\"")
                {
                    int idx3 = param_value.IndexOf("\"", idx2 + 1);
                    return param_value.Substring(0, idx1) + param_value.Substring(idx3 + 1);
                }
                else
                {
                    if (param_value.Substring(idx2, 1) == "'")
                    {
                        int idx3 = param_value.IndexOf("'", idx2 + 1);
                        return param_value.Substring(0, idx1) + param_value.Substring(idx3 + 1);
                    }
                    else
                    {
                        // An unquoted value ends at the next space, which is kept so the following
                        // option still has its leading space. If no space follows, the value ends
                        // the text, and everything from the option onward is dropped.
                        int idx3 = param_value.IndexOf(" ", idx2);
                        if (idx3 < 0)
                        {
                            idx3 = param_value.Length - 1;
                            return param_value.Substring(0, idx1);
                        }
                        else
                        {
                            return param_value.Substring(0, idx1) + param_value.Substring(idx3);
                        }
                    }
                }
            }
            else
            {
                return param_value;
            }
        }

        /// <summary>
        /// Keeps the value after the last "I:" on any line of the converter output, up to its
        /// " LUFS". A leading '-' is dropped, so "-23.0" becomes "23.0". That value replaces the
        /// [I] mark in initial_args, whose volume filter then brings the loudness to -23 LUFS.
        /// </summary>
        public static string GetNormalizeArgs(string initial_args, string ffmpeg_output)
        {
            string i_args = "";

            using (StringReader reader = new StringReader(ffmpeg_output))
            {
                string line = null;
                while ((line = reader.ReadLine()) != null)
                {                                        
                    if (line.Contains("I:"))
                    {
                        // For the line "    I:         -23.4 LUFS", the text in between is trimmed
                        // to "-23.4". Then initial_args "-af volume=[I]dB/23dB" becomes "-af
                        // volume=23.4dB/23dB". A line with "I:" but no " LUFS" after it makes
                        // Substring throw out of this method.
                        int beg_index = line.IndexOf("I:") + "I:".Length;
                        int end_index = line.IndexOf(" LUFS", beg_index);
                        i_args = line.Substring(beg_index, end_index - beg_index).Trim();
                    }
                }

                // If no line has "I:", i_args stays empty and [I] is replaced with nothing.
                if (i_args != " ")
                {
                    if (i_args.StartsWith("-"))
                    {
                        i_args = i_args.Substring(1);
                    }
                    return initial_args.Replace("[I]", i_args);
                }
                else
                {
                    return "";
                }
            }
        }
    }
}
