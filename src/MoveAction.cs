/*
 * Moves one network item by a fixed offset, with undo and redo applying that offset forward or
 * backward. Only the item and the offset are stored, never absolute positions, so each step is
 * relative to wherever the item sits at the time.
 */
using System;
using System.Drawing;
using CyteNix.Utilities;

namespace BelveVik.WirelessDesigner
{
    class MoveAction : CyteNix.Utilities.Action
    {
        private NetworkItem m_movedItem;
        private Size m_distanceMoved;

        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public MoveAction() : base()
        {}

        public MoveAction(NetworkItem item, 
            Size distance)
        {
            SetMove(item, distance);
        }

        public void SetMove(NetworkItem item, 
            Size distance)
        {
            m_movedItem = item;
            m_distanceMoved = distance;
            Initialized = true;
        }

        public override bool Perform()
        {
            // Adds the offset to the current position. For example, an item at (10, 20) moved by
            // (5, -3) ends at (15, 17).
            m_movedItem.Position = Point.Add(m_movedItem.Position, 
                m_distanceMoved);
            return base.Perform();
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                // Subtracting the same offset takes (15, 17) back to (10, 20), provided nothing
                // else moved the item in between.
                m_movedItem.Position = Point.Subtract(m_movedItem.Position, 
                    m_distanceMoved);
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                m_movedItem.Position = Point.Add(m_movedItem.Position, 
                    m_distanceMoved);
                return base.Redo();
            }
            return false;
        }
        public override string ToString()
        {
            return "moved item";
        }
    }
}
