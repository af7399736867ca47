using System.Drawing;
using System.Windows.Forms;

namespace VideoLogoRemover
{
    /// <summary>
    /// A thin horizontal separator line.
    /// </summary>
    public class NiceLine : Control
    {
        // The About window gives its lines a transparent background.
        public NiceLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
        }
    }

    /// <summary>
    /// A link label that opens its own text as an address when clicked, unless a handler is
    /// wired to its LinkClicked event.
    /// </summary>
    public class URLLinkLabel : LinkLabel
    {
        public new event LinkLabelLinkClickedEventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            if (LinkClicked != null)
            {
                LinkClicked(this, e);
            }
            else
            {
                System.Diagnostics.Process.Start(Text);
            }
        }
    }
}
