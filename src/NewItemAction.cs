/*
 * Adds an item to a network document as an undoable step. Perform and Redo add the same item
 * instance, and Undo deletes it again.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    class NewItemAction : CyteNix.Utilities.Action
    {
        /// <summary>
        /// Kept for the action's lifetime, so Redo re-adds the very object Undo removed rather than
        /// building a new one.
        /// </summary>
        private NetworkItem m_newItem;
        private NetworkDocument m_docAddedTo;


        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public NewItemAction() : base()
        {
        }

        public NewItemAction(NetworkItem item,
            NetworkDocument doc)
        {
            InitAction(item, doc);
        }

        public void InitAction(NetworkItem item,
            NetworkDocument doc)
        {
            m_newItem = item;
            m_docAddedTo = doc;
            Initialized = true;
        }

        /// <summary>
        /// Perform runs without the CanUndo or CanRedo check that guards the other two steps.
        /// </summary>
        public override bool Perform()
        {
            m_docAddedTo.AddItem(m_newItem);
            return base.Perform();
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                m_docAddedTo.DeleteItem(m_newItem);
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                m_docAddedTo.AddItem(m_newItem);
                return base.Redo();
            }
            return false;
        }

        public override string ToString()
        {
            return "added item";
        }
    }
}
