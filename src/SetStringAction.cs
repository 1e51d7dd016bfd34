/*
 * Applies a string setting through a delegate the caller supplies, storing the old and new values
 * so undo and redo can write either one back.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    class SetStringAction : CyteNix.Utilities.Action
    {
        public delegate void SetStringSetting(string setting);

        private string m_newValue;
        private string m_oldValue;
        private SetStringSetting m_setFunction;

        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public SetStringAction()
            : base()
        { }

        public SetStringAction(string newVal, string oldVal,
            SetStringSetting function)
        {
            InitAction(newVal, oldVal, function);
        }

        public void InitAction(string newVal, string oldVal,
            SetStringSetting function)
        {
            // String != compares contents, so an equal string in a different instance records no
            // change and Perform returns false. Two nulls also compare equal.
            if (newVal != oldVal)
            {
                m_newValue = newVal;
                m_oldValue = oldVal;
                m_setFunction = function;
            }
        }

        public override bool Perform()
        {
            if (m_setFunction != null)
            {
                m_setFunction(m_newValue);
                return base.Perform();
            }
            return false;
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                // Writes back oldVal, which is null if the caller passed null.
                m_setFunction(m_oldValue);
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                // Redo repeats Perform's write, gated by the base class's CanRedo.
                m_setFunction(m_newValue);
                return base.Redo();
            }
            return false;
        }
    }
}
