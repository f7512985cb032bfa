/*
 * A scrollable, double-buffered panel that draws one image at its top-left corner. Its scroll area
 * is set to the image's size as shown at the screen's DPI.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal class ImageBox : Panel
    {
        public ImageBox()
        {
            AutoScroll = true;
            DoubleBuffered = true;
        }

        private Image mImage;
        public Image Image
        {
            get { return mImage; }
            set
            {
                mImage = value;
                if (value == null)
                    AutoScrollMinSize = new Size(0, 0);
                else
                {
                    var sz = value.Size;
                    using (var g = CreateGraphics())
                    {
                        // Scales the pixel size by screen DPI over image resolution, so the scroll
                        // area matches the size DrawImage draws at. For example, 300 pixels at 150
                        // dpi on a 96 dpi screen gives 192.
                        sz.Width = (int)(sz.Width * g.DpiX / value.HorizontalResolution);
                        sz.Height = (int)(sz.Height * g.DpiY / value.VerticalResolution);
                    }
                    AutoScrollMinSize = sz;
                }
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // AutoScrollPosition is negative when scrolled, so this shifts drawing opposite to the
            // scrollbars.
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            if (mImage != null)
                e.Graphics.DrawImage(mImage, 0, 0);
            base.OnPaint(e);
        }
    }
}
