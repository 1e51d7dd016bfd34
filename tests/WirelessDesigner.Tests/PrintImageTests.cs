using System.Drawing;
using CyteNix.Utilities;
using Xunit;

public class PrintImageTests
{
    /// <summary>
    /// An image in four coloured quarters: red, blue on top; green, yellow below.
    /// </summary>
    static Bitmap Quarters(int size)
    {
        Bitmap bmp = new Bitmap(size, size);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            int h = size / 2;
            g.FillRectangle(Brushes.Red, 0, 0, h, h);
            g.FillRectangle(Brushes.Blue, h, 0, size - h, h);
            g.FillRectangle(Brushes.Lime, 0, h, h, size - h);
            g.FillRectangle(Brushes.Yellow, h, h, size - h, size - h);
        }
        return bmp;
    }

    static PrintImage Image(int w, int h, double scale, bool fitOnPage, bool fitWidth, RectangleF area)
    {
        PrintImage image = new PrintImage();
        image.Contents = new Bitmap(w, h);
        image.Scale = scale;
        image.FitOnPage = fitOnPage;
        image.FitPageWidth = fitWidth;
        image.PrintArea = area;
        return image;
    }

    [Fact]
    public void FittingShrinksToOnePageOrOneWidthAndNeverEnlarges()
    {
        RectangleF area = new RectangleF(0, 0, 100, 100);

        PrintImage fit = Image(400, 200, 1.0, true, false, area);
        Assert.Equal(new SizeF(100, 50), fit.ScaledSize);
        Assert.Equal(new Size(1, 1), fit.Layout);
        Assert.Equal(1, fit.NumPages);

        // Fit wins over a scale that would need several pages; a small scale is kept.
        Assert.Equal(new SizeF(100, 50), Image(400, 200, 3.0, true, false, area).ScaledSize);
        Assert.Equal(new SizeF(40, 20), Image(400, 200, 0.1, true, false, area).ScaledSize);

        // Fit to width leaves the height to run down the pages.
        PrintImage width = Image(400, 1000, 1.0, false, true, area);
        Assert.Equal(new SizeF(100, 250), width.ScaledSize);
        Assert.Equal(new Size(1, 3), width.Layout);
        Assert.Equal(3, width.NumPages);
    }

    [Fact]
    public void ScaleBeyondThePageTilesAcrossAndDown()
    {
        RectangleF area = new RectangleF(50, 50, 100, 120);

        PrintImage big = Image(100, 100, 2.5, false, false, area);
        Assert.Equal(new SizeF(250, 250), big.ScaledSize);
        Assert.Equal(new Size(3, 3), big.Layout);
        Assert.Equal(9, big.NumPages);

        Assert.Equal(1, Image(100, 120, 1.0, false, false, area).NumPages);
        Assert.Equal(new Size(2, 1), Image(101, 120, 1.0, false, false, area).Layout);

        // FillPage moves an image to the next page when the space left under the previous one
        // does not hold it whole.
        Assert.NotEqual(1, Image(100, 100, 1.0, false, false, new RectangleF(0, 0, 100, 60)).NumPages);
        Assert.NotEqual(1, Image(100, 100, 1.0, false, false, new RectangleF(0, 0, 100, -20)).NumPages);
    }

    [Fact]
    public void PrintDrawsOnlyThePagesTileIntoThePrintArea()
    {
        PrintImage image = new PrintImage();
        image.Contents = Quarters(200);
        image.PrintArea = new RectangleF(10, 10, 100, 100);
        Assert.Equal(new Size(2, 2), image.Layout);

        Assert.Equal(Color.Blue.ToArgb(), TilePixels(image, new Size(2, 1), out RectangleF drawn)[0]);
        Assert.Equal(new RectangleF(10, 10, 100, 100), drawn);
        Assert.Equal(Color.Lime.ToArgb(), TilePixels(image, new Size(1, 2), out drawn)[0]);
        Assert.Equal(Color.Yellow.ToArgb(), TilePixels(image, new Size(2, 2), out drawn)[0]);

        // Nothing is drawn outside the print area.
        Assert.Equal(Color.White.ToArgb(), TilePixels(image, new Size(1, 1), out drawn)[1]);

        // A last tile holds only what is left of the image.
        image.Scale = 0.75;
        image.PrintArea = new RectangleF(10, 10, 100, 100);
        Assert.Equal(new Size(2, 2), image.Layout);
        int[] pixels = TilePixels(image, new Size(2, 2), out drawn);
        Assert.Equal(new RectangleF(10, 10, 50, 50), drawn);
        Assert.Equal(Color.Yellow.ToArgb(), pixels[0]);
        Assert.Equal(Color.White.ToArgb(), pixels[2]);
    }

    [Fact]
    public void OutlineFramesTheImage()
    {
        PrintImage image = new PrintImage();
        image.Contents = new Bitmap(50, 50);
        image.Outline = true;
        image.Scale = 1.0;
        image.PrintArea = new RectangleF(10, 10, 100, 100);
        using (Bitmap page = new Bitmap(120, 120))
        using (Graphics g = Graphics.FromImage(page))
        {
            g.Clear(Color.White);
            image.Print(g, new Size(1, 1));
            Assert.Equal(Color.Black.ToArgb(), page.GetPixel(10, 30).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), page.GetPixel(60, 30).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), page.GetPixel(30, 60).ToArgb());
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(80, 30).ToArgb());
        }
    }

    /// <summary>
    /// Prints a tile on a white 200 by 200 page and returns the colours at (40, 40), inside the
    /// print area's first quarter, at (150, 150), outside the print area, and at (80, 80).
    /// </summary>
    static int[] TilePixels(PrintImage image, Size tile, out RectangleF drawn)
    {
        using (Bitmap page = new Bitmap(200, 200))
        using (Graphics g = Graphics.FromImage(page))
        {
            g.Clear(Color.White);
            drawn = image.Print(g, tile);
            return new int[] { page.GetPixel(40, 40).ToArgb(), page.GetPixel(150, 150).ToArgb(), page.GetPixel(80, 80).ToArgb() };
        }
    }
}
