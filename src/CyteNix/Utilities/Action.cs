using System;
using BelveVik.WirelessDesigner.Common;

namespace CyteNix.Utilities
{
    /// <summary>
    /// Tracks done and undone state for undo and redo. It starts in NOT_INIT, where Undo and Redo
    /// both return false until Perform runs or Initialized is set.
    /// </summary>
    public abstract class Action
    {
        protected enum ActionState { NOT_INIT, DONE, UNDONE };
        ActionState m_state;
        /// <summary>
        /// This function initializes a new Generic Action to a non-type, non-performed action.
        /// </summary>
        public Action() { m_state = ActionState.NOT_INIT; }

        public delegate void NotifyActionFired();
        /// <summary>
        /// This event is called and fired when the actual state of the action changes, usually when an undetermined
        /// Action becomes undone/done.
        /// </summary>
        public event NotifyActionFired ChangeState;
        /// <summary>
        /// The event for when an action is undone, so you can do special things for a specific action type
        /// </summary>
        public event NotifyActionFired ActionUndone;
        /// <summary>
        /// The event for when PerformAction has been called, so you can expand the Actions out of this class.
        /// </summary>
        public event NotifyActionFired ActionPerformed;

        /// <summary>
        /// Performs the action type that you are declaring.  Make sure non static members initialized.  
        /// </summary>
        /// <returns>True on success, false otherwise.</returns>
        public virtual bool Perform() 
        {
            // ActionPerformed fires on every call, even when the state is already DONE;
            // ChangeState fires only on a real transition. The base version always returns true,
            // so failure can only come from an override.
            if (ActionPerformed != null)
                ActionPerformed();
            if (m_state != ActionState.DONE)
            {
                m_state = ActionState.DONE;
                if (ChangeState != null)
                    ChangeState();
            }
            return true;
        }

        /// <summary>
        /// A function to determine if an action can be redone.
        /// </summary>
        public bool CanRedo() { return m_state == ActionState.UNDONE; }
        /// <summary>
        /// Performs the action type that you are declaring.  This function will only work (return true) if CanRedo()
        /// returns true.  This state has more meaning for some actions.
        /// </summary>
        /// <returns>True on success, false otherwise.</returns>
        public virtual bool Redo() 
        {
            if (this.CanRedo())
            {
                // Handlers run while the state is still UNDONE.
                if (ActionPerformed != null)
                    ActionPerformed();
                m_state = ActionState.DONE;
                if (ChangeState != null)
                    ChangeState();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if an action can be undone.
        /// </summary>
        /// <returns>True on success, false otherwise.</returns>
        public bool CanUndo() { return m_state == ActionState.DONE; }
        /// <summary>
        /// Performs the ACTUAL undo action, while setting the appropriate states and calling the correct callbacks.
        /// </summary>
        /// <returns>True on success, false otherwise.</returns>
        public virtual bool Undo() 
        {
            if (CanUndo())
            {
                // Handlers run while the state is still DONE, so CanUndo is still true inside
                // them.
                if (ActionUndone != null)
                    ActionUndone();
                m_state = ActionState.UNDONE;
                if (ChangeState != null)
                    ChangeState();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns if the object has been constructed or not.
        /// </summary>
        public bool Initialized { get { return m_state != ActionState.NOT_INIT; } 
            protected set 
            {
                // true moves to DONE, never UNDONE; false returns to NOT_INIT. Only ChangeState
                // fires here.
                if (value)
                {
                    if (m_state != ActionState.DONE)
                    {
                        m_state = ActionState.DONE;
                        if (ChangeState != null)
                            ChangeState();
                    }
                }
                else
                {
                    if (m_state != ActionState.NOT_INIT)
                    {
                        m_state = ActionState.NOT_INIT;
                        if (ChangeState != null)
                            ChangeState();
                    }
                }
            } 
        }

    }
}
