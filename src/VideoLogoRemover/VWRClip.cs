namespace VideoLogoRemover
{
    /// <summary>
    /// One clip: the logo's area in video pixels, its time range in milliseconds and the
    /// maxima of the area boxes while it was edited.
    /// </summary>
    public class VWRClip
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public int StartTime;
        public int EndTime;
        public int MaxX;
        public int MaxY;
        public int MaxWidth;
        public int MaxHeight;
    }
}
