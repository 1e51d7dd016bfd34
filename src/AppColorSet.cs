/*
 * Holds the colours of the views: one background for the diagram, and for the details and parts
 * views a background plus default, alternate and selected cell colours.
 */
using System.Drawing;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// The colours of the application's views.
    /// </summary>
    public struct AppColorSet
    {
        public Color diagramBackground;
        public Color detailsBackground;
        public Color detailsDefaultCell;
        public Color detailsAlternateCell;
        public Color detailsSelectedCell;
        public Color partsBackground;
        public Color partsDefaultCell;
        public Color partsAlternateCell;
        public Color partsSelectedCell;
    }
}
