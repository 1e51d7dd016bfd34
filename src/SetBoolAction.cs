/*
 * Applies a boolean setting through a delegate the caller supplies, with undo and redo. Only the
 * new value is stored, because the old value is its negation.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    class SetBoolAction: CyteNix.Utilities.Action
    {
        /// <summary>
        /// Callback that writes the setting wherever the caller keeps it.
        /// </summary>
        public delegate void SetBoolSetting(bool setting);

        private bool m_value;
        private SetBoolSetting m_setFunction;
        
        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public SetBoolAction() : base()
        {}

        public SetBoolAction(bool newVal, bool oldVal, 
            SetBoolSetting function)
        {
            InitAction(newVal, oldVal, function);
        }

        public void InitAction(bool newVal, bool oldVal, 
            SetBoolSetting function)
        {
            // When the values match, the delegate stays null, so Perform returns false and nothing
            // is applied.
            if(newVal != oldVal)
            {
                m_value = newVal;
                m_setFunction = function;
            
            }
        }

        public override bool Perform()
        {
            if (m_setFunction != null)
            {                
                m_setFunction(m_value);
                    return base.Perform();
            }
            return false;          
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                // Since newVal differed from oldVal, !m_value equals the old value. For example, a
                // change to true undoes to false.
                m_setFunction(!m_value);
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                m_setFunction(m_value);
                return base.Redo();
            }
            return false;
        }
 
    }
}
