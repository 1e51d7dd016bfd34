using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CyteNix.Utilities
{
    /// <summary>
    /// An image to print and how to lay it out on pages. At a Scale of 1 one pixel of Contents is
    /// one page unit (a hundredth of an inch on a printer). Assigning PrintArea works out the
    /// scaled size and the page grid from Scale, FitOnPage and FitPageWidth as they are then, so
    /// those are set first.
    /// </summary>
    public class PrintImage
    {
        private RectangleF m_printArea;
        private SizeF m_scaledSize;
        private Size m_layout;

        /// <summary>
        /// The image to print.
        /// </summary>
        public Image Contents { get; set; }

        /// <summary>
        /// Shrinks the image, keeping its proportions, until it fits on one page.
        /// </summary>
        public bool FitOnPage { get; set; }

        /// <summary>
        /// Shrinks the image, keeping its proportions, until it fits the page width. It may still
        /// run down several pages.
        /// </summary>
        public bool FitPageWidth { get; set; }

        /// <summary>
        /// Draws a line round the image.
        /// </summary>
        public bool Outline { get; set; }

        /// <summary>
        /// Size factor applied before fitting; fitting only ever shrinks it.
        /// </summary>
        public double Scale { get; set; } = 1.0;

        /// <summary>
        /// The area of a page the image is printed in, in page units.
        /// </summary>
        public RectangleF PrintArea
        {
            get { return m_printArea; }
            set
            {
                m_printArea = value;
                double scale = Scale;
                if (FitOnPage || FitPageWidth)
                {
                    scale = Math.Min(scale, value.Width / Contents.Width);
                }
                if (FitOnPage)
                {
                    scale = Math.Min(scale, value.Height / Contents.Height);
                }
                m_scaledSize = new SizeF((float)(Contents.Width * scale), (float)(Contents.Height * scale));
                m_layout.Width = (int)Math.Ceiling(m_scaledSize.Width / value.Width);
                m_layout.Height = (int)Math.Ceiling(m_scaledSize.Height / value.Height);
            }
        }

        /// <summary>
        /// The printed size of the image, in page units.
        /// </summary>
        public SizeF ScaledSize
        {
            get { return m_scaledSize; }
        }

        /// <summary>
        /// Pages across (Width) and down (Height) the image needs.
        /// </summary>
        public Size Layout
        {
            get { return m_layout; }
        }

        /// <summary>
        /// Pages the image needs. An area too small for any of it gives a number other than 1.
        /// </summary>
        public int NumPages
        {
            get { return m_layout.Width * m_layout.Height; }
        }

        /// <summary>
        /// Draws one page's tile of the image into PrintArea.
        /// </summary>
        /// <param name="g">Graphics of the page.</param>
        /// <param name="page">1-based tile: column in Width, row in Height.</param>
        /// <returns>The area drawn, at PrintArea's location.</returns>
        public RectangleF Print(Graphics g, Size page)
        {
            float left = (page.Width - 1) * m_printArea.Width;
            float top = (page.Height - 1) * m_printArea.Height;
            RectangleF drawn = new RectangleF(m_printArea.Location,
                new SizeF(Math.Min(m_printArea.Width, m_scaledSize.Width - left), Math.Min(m_printArea.Height, m_scaledSize.Height - top)));
            RectangleF image = new RectangleF(m_printArea.X - left, m_printArea.Y - top, m_scaledSize.Width, m_scaledSize.Height);

            GraphicsState state = g.Save();
            // One unit more than the tile so that the outline's right and bottom edges show.
            RectangleF clip = drawn;
            clip.Width += 1;
            clip.Height += 1;
            g.SetClip(clip);
            g.DrawImage(Contents, image);
            if (Outline)
            {
                g.DrawRectangle(Pens.Black, image.X, image.Y, image.Width, image.Height);
            }
            g.Restore(state);
            return drawn;
        }
    }
}
