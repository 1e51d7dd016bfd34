/*
 * Applies an integer setting through a delegate the caller supplies, keeping the old and new
 * values so undo and redo can write either.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    class SetIntAction: CyteNix.Utilities.Action
    {
        /// <summary>
        /// Callback the caller provides to write the setting; it receives the value to apply.
        /// </summary>
        public delegate void SetIntSetting(int setting);

        private int m_newValue;
        private int m_oldValue;
        private SetIntSetting m_setFunction;
        
        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public SetIntAction() : base()
        {}

        public SetIntAction(int newVal, int oldVal, 
            SetIntSetting function)
        {
            InitAction(newVal, oldVal, function);
        }

        public void InitAction(int newVal, int oldVal, 
            SetIntSetting function)
        {
            // Equal values leave the delegate null, which makes Perform return false so the action
            // applies nothing.
            if(newVal != oldVal)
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
                // Perform checks only that a delegate exists, not CanUndo or CanRedo.
                m_setFunction(m_newValue);
                    return base.Perform();
            }
            return false;          
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                // For a change from 4 to 7, Undo passes 4 and Redo passes 7 again.
                m_setFunction(m_oldValue);
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                m_setFunction(m_newValue);
                return base.Redo();
            }
            return false;
        }
    }
}
