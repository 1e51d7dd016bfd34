/*
 * Changes the document's default conversion length, with undo and redo. One field holds whichever
 * value is not currently in the document, and every step swaps it with the document's value, so
 * Perform, Undo and Redo all run the same exchange.
 */
using System;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    public class NewConLengthAction : CyteNix.Utilities.Action
    {
        /// <summary>
        /// Before Perform this holds the new length; after each swap it holds the length to restore
        /// next.
        /// </summary>
        private PhysicalValue m_value;
        private NetworkDocument m_doc;

        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public NewConLengthAction() : base()
        {}

        public NewConLengthAction(PhysicalValue newLength,
            NetworkDocument doc)
        {
            InitAction(newLength, doc);
        }

        public void InitAction(PhysicalValue newLength,
            NetworkDocument doc)
        {
            m_value = newLength;
            m_doc = doc;
            Initialized = true;
        }

        public override bool Perform()
        {
            // With the document at A and the action built with B, Perform leaves the document at B
            // and m_value at A. Undo then puts A back and keeps B for Redo.
            PhysicalValue temp = m_doc.DefaultConversionLength;
            m_doc.DefaultConversionLength = m_value;
            m_value = temp;
            return base.Perform();
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                PhysicalValue temp = m_doc.DefaultConversionLength;
                m_doc.DefaultConversionLength = m_value;
                m_value = temp;
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                PhysicalValue temp = m_doc.DefaultConversionLength;
                m_doc.DefaultConversionLength = m_value;
                m_value = temp;
                return base.Redo();
            }
            return false;
        }

    }
}
