/*
 * Applies an array of doubles through a delegate the caller supplies, keeping the old and new
 * arrays so undo and redo can pass either back.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    class SetDoubleArrayAction: CyteNix.Utilities.Action
    {
        public delegate void SetDoubleArraySetting(double[] setting);

        /// <summary>
        /// The arrays are held by reference, so any change made to them elsewhere after
        /// construction shows up when they are applied again.
        /// </summary>
        private double[] m_newValue;
        private double[] m_oldValue;
        private SetDoubleArraySetting m_setFunction;
        
        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public SetDoubleArrayAction() : base()
        {}

        public SetDoubleArrayAction(double[] newVal, double[] oldVal, 
            SetDoubleArraySetting function)
        {
            InitAction(newVal, oldVal, function);
        }

        public void InitAction(double[] newVal,
            double[] oldVal, 
            SetDoubleArraySetting function)
        {
            // Array != compares references, not contents. Two separate arrays with equal elements
            // still count as a change, and only passing the same instance twice leaves the
            // delegate null.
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
                // With a null delegate, Perform returns false and applies nothing.
                m_setFunction(m_newValue);
                    return base.Perform();
            }
            return false;          
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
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
