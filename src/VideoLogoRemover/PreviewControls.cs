using System.Drawing;
using System.Windows.Forms;

namespace VideoLogoRemover
{
    /// <summary>
    /// The preview of the video's frame with the logo's selection drawn between the handles.
    /// </summary>
    public class picLogo : PictureBox
    {
        public bool PicLogoVisible = false;
        public Image Thumbnail = null;

        /// <summary>
        /// Fits the frame into the preview, drawn from its top-left corner.
        /// </summary>
        public void UpdateImg()
        {
            VideoScaler scaler = frmMain.Instance.VideoScaler;
            if (Thumbnail == null || scaler == null || scaler.PicMaxWidth <= 0 || scaler.PicMaxHeight <= 0) return;
            Image old = Image;
            Image = new Bitmap(Thumbnail, scaler.PicMaxWidth, scaler.PicMaxHeight);
            if (old != null) old.Dispose();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            frmMain main = frmMain.Instance;
            if (!PicLogoVisible || main == null || main.VideoScaler == null) return;
            using (Pen pen = new Pen(Color.Red, 2))
            {
                pe.Graphics.DrawRectangle(pen, main.pic1.Left, main.pic1.Top, main.pic2.Left - main.pic1.Left, main.pic4.Top - main.pic1.Top);
            }
        }
    }

    /// <summary>
    /// A small square handle that drags one side or corner of the selection.
    /// </summary>
    public class PicHandle : PictureBox
    {
    }

    /// <summary>
    /// A track bar that moves through the video's time.
    /// </summary>
    public class PreviewTrackBar : TrackBar
    {
    }
}
