using System.Collections.Generic;

namespace VideoLogoRemover
{
    /// <summary>
    /// The ffmpeg passes of one clip, as JoinArgsHelper builds them. The optional passes stay
    /// empty when they do not apply.
    /// </summary>
    public class JoinArgs
    {
        public string JoinFile = "";
        public string Args = "";
        public int DurationMsecs = 0;
        public List<string> InputVideoFiles = new List<string>();
        public string NormalizeFile = "";
        public string NormalizeArgs1 = "";
        public string NormalizeArgs2 = "";
        public string JoinFileWithNoFilter = "";
        public string JoinArgsWithNoFilter = "";
    }
}
