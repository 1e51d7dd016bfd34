/*
 * Declares catalogue lookups for cables between connectors, keyed by type, length or an integer
 * utility; some return a single Cable, others an array of candidates.
 */
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Finds the cables of the catalogue that join two connectors.
    /// </summary>
    public interface CableSelector
    {
        Cable FindCable(Connector connector1, Connector connector2, string type, PhysicalValue length);
        Cable MatchCable(Connector connector1, Connector connector2, string type, PhysicalValue length);
        string[] FindTypes(Connector connector1, Connector connector2);
        /// <summary>
        /// Lengths come back as integers for one connector pair narrowed by a type string, while
        /// the single-cable lookups take length as a PhysicalValue.
        /// </summary>
        int[] FindLengths(Connector connector1, Connector connector2, string type);
        Cable[] FindCableByUtility(Connector connector1, Connector connector2, int utility);
        Cable MatchCableByUtility(Connector mate1, Connector mate2, int utility, PhysicalValue length);
        Cable[] MatchCables(Connector mate1, int utility);
        Cable[] MatchCables(Connector mate1, int utility, int maxLength);
        Cable MatchCableByType(Connector mate1, Connector mate2, int utility, PhysicalValue length, string type);
        Connector[] GetConnectorOptions(Connector first);
    }
}
