using System;
using System.Collections.Generic;
using System.Linq;
using BelveVik.WirelessDesigner.Common;
using System.Drawing;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Undoable deletion of an item. Undo rebuilds everything that the deletion removed.
    /// </summary>
    class DeleteItemAction : CyteNix.Utilities.Action
    {
        /// <summary>
        /// Z-order value that marks a deleted item as a link when it is restored. Items with any
        /// other value go back through AddItem.
        /// </summary>
        public const int LINK_ZORDER = 6;

        private NetworkItem m_item;
        private List<NetworkDocument.DeletedItem> m_deletedItems;
        private NetworkDocument m_sourceDoc;


        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public DeleteItemAction() : base()
        {
        }

        public DeleteItemAction(NetworkItem item,
            NetworkDocument doc)
        {
            InitAction(item, doc);
        }

        public void InitAction(NetworkItem item,
            NetworkDocument doc)
        {
            m_item = item;
            m_sourceDoc = doc;
            Initialized = true;
        }

        public override bool Perform()
        {
            // The list that DeleteItem returns is kept because one delete may remove more than the
            // chosen item. Undo restores from this list, and redo replaces it.
            m_deletedItems = m_sourceDoc.DeleteItem(m_item); 
            return base.Perform();
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                foreach (NetworkDocument.DeletedItem item in m_deletedItems)
                {
                    if (item.item.ZOrder != LINK_ZORDER)
                    {
                        m_sourceDoc.AddItem(item.item);
                        continue;
                    }

                    // The link will be added next, so there is no
                    // chance of it double generating the item. 
                    NetworkLink link = (NetworkLink)item.item;
                    Rectangle rect;
                    NetworkSite first = link.First;
                    NetworkSite second = link.Second;

                    // Add the one with the most links first.
                    // This makes it easier to figure out the
                    // correct edge to connect the line to.
                    // The side with the lower links doesn't have
                    // to be precise.
                    if (second.Links.Count > first.Links.Count)
                    {
                        NetworkSite tempSite = first;
                        first = second;
                        second = tempSite;
                    }

                    // By default the link leaves the first site's right edge and enters the second
                    // site's left edge. For example, with first.X 200 and second.X 100 the edges
                    // swap to left and right.
                    int firstEdge = (int)Edges.Right;
                    int secondEdge = (int)Edges.Left;

                    if (first.X > second.X)
                    {
                        // Switch positions.
                        // Positions are relative to the sites.
                        // This prevents paint glitches from slightly
                        // different locations for the link.
                        firstEdge = (int)Edges.Left;
                        secondEdge = (int)Edges.Right;
                    }

                    // Painting is held off while the link is added and turned back on right after.
                    m_sourceDoc.AllowPaint = false;
                    m_sourceDoc.AddLink(first, firstEdge,
                        second, secondEdge, out rect);
                    m_sourceDoc.AllowPaint = true;
                }
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                m_deletedItems = m_sourceDoc.DeleteItem(m_item); 
                return base.Redo();
            }
            return false;
        }

        public override string ToString()
        {
            return "deleted item";
        }
    }
}
