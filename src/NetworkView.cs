using System.Drawing;
using System.Windows.Forms;
using CyteNix.Utilities;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Turns a menu or toolbar item of the application on or off.
    /// </summary>
    public delegate void EnableInterfaceItem(bool enable);

    /// <summary>
    /// A view of the network document, shown on one tab of the application.
    /// </summary>
    public interface NetworkView
    {
        Cursor Cursor { get; set; }

        void Invalidate();
        void Invalidate(Rectangle area);
        void Invalidate(Region area);

        void Cut();
        void Copy();
        void Paste();

        void PrepareForPrint(Color pageColor);
        PrintImage[] GetPrintImages(bool printBackground);
        void ConcludePrint();
    }
}
