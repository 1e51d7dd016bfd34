/*
 * Applies a double setting through a delegate the caller supplies, storing both the old and the
 * new value so undo and redo can write either back.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    class SetDoubleAction: CyteNix.Utilities.Action
    {
        public delegate void SetDoubleSetting(double setting);

        private double m_newValue;
        private double m_oldValue;
        private SetDoubleSetting m_setFunction;
        
        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public SetDoubleAction() : base()
        {}

        public SetDoubleAction(double newVal, double oldVal, 
            SetDoubleSetting function)
        {
            InitAction(newVal, oldVal, function);
        }

        public void InitAction(double newVal, double oldVal, 
            SetDoubleSetting function)
        {
            // The comparison is exact. Any difference, however small, records a change, while
            // equal values leave the delegate null so Perform returns false.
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
                // Perform is not gated by CanUndo or CanRedo; the null check on the delegate is
                // its only guard.
                m_setFunction(m_newValue);
                    return base.Perform();
            }
            return false;          
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                // Writes the value passed as oldVal at construction. For example, a change from
                // 2.5 to 3.0 undoes to 2.5.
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
