/*
 * Replaces a document part through a setter delegate the caller supplies, keeping both the new and
 * the old part so undo and redo can apply either. The action never reads the current part itself,
 * so the caller must pass the part being replaced.
 */
using System;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    public class NewDocPartAction : CyteNix.Utilities.Action
    {
        /// <summary>
        /// Callback that installs the given part wherever the caller's document keeps it.
        /// </summary>
        public delegate void SetPart(Part newPart);

        private Part m_newPart;
        private Part m_oldPart;

        private SetPart m_setFunction;

        public NewDocPartAction() : base()
        {
        }

        public NewDocPartAction(Part newPart, Part oldPart,
            SetPart function)
        {
            InitAction(newPart, oldPart, function);
        }

        public void InitAction(Part newPart, Part oldPart,
            SetPart function)
        {
            m_oldPart = oldPart;
            m_newPart = newPart;
            
            m_setFunction = function;
            Initialized = true;
        }

        public override bool Perform()
        {
           
         m_setFunction(m_newPart);
        return base.Perform();
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                // Restores the part passed as oldPart at construction, not whatever was current
                // when Perform ran.
                m_setFunction(m_oldPart);
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                m_setFunction(m_newPart);
                return base.Redo();
            }
            return false;
        }
    }
}
