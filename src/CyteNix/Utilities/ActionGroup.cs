using System;
using System.Collections.Generic;

namespace CyteNix.Utilities
{
    /// <summary>
    /// Describes a group of actions that can be performed as one.
    /// An action group is initialized if it contains at least one initialized action.
    /// </summary>
    public class ActionGroup : Action
    {
        #region MEMBERS----------------------------

        /// <summary>The collection of actions to perform.</summary>
        private LinkedList<Action> m_subActions = new LinkedList<Action>();

        #endregion              //MEMBERS

        #region CONSTRUCTION-----------------------

        /// <summary>
        /// Creates an empty action group.
        /// </summary>
        public ActionGroup()
        {
        }

        /// <summary>
        /// Creates an action group containing the given actions.
        /// </summary>
        /// <param name="actions">The actions to add.</param>
        public ActionGroup(List<Action> actions)
        {
            SetActions(actions);
        }

        #endregion                  //CONSTRUCTION

        /// <summary>
        /// Adds the given action to this group.
        /// </summary>
        /// <param name="a">The action to add.</param>
        public void AddAction(Action a)
        {
            // Actions that are not initialized are dropped here, so they never run, undo or redo
            // as part of this group.
            if (a.Initialized)
            {
                m_subActions.AddLast(a);
            }
            Initialized = true;
        }


        /// <summary>
        /// Removes all actions from the group.
        /// </summary>
        public void Clear()
        {
            m_subActions.Clear();
            Initialized = false;
        }


        /// <summary>
        /// Sets the actions to belong to the group.
        /// </summary>
        /// <param name="actions">The list of actions to add.</param>
        public void SetActions(List<Action> actions)
        {
            // This appends to any actions already in the group; it does not replace them.
            foreach (Action a in actions)
            {
                if (a.Initialized)
                {
                    m_subActions.AddLast(a);
                }
            }
            // The group is initialized only if at least one kept action exists, so an empty list
            // or a list of only uninitialized actions leaves it false.
            Initialized = m_subActions.Count > 0;
        }


        /// <summary>
        /// Gets the number of actions in this group.
        /// </summary>
        public int NumActions()
        {
            return m_subActions.Count;
        }

        //implementation of Action.Perform
        public override bool Perform()
        {
            bool success = true;
            // Every sub-action runs even after one fails, and the result is false if any of them
            // failed.
            foreach (Action a in m_subActions)
            {
                if (!a.Perform())
                {
                    success = false;
                }
            }

            // The group's own state is updated after its sub-actions, whether or not they all
            // succeeded.
            base.Perform();
            return success;
        }

        //implementation of Action.Undo
        public override bool Undo()
        {
            if (CanUndo())
            {
                bool success = true;
                // Undo walks the list from last to first, so later steps that build on earlier
                // ones are reversed before them.
                for (LinkedListNode<Action> i = m_subActions.Last;
                     i != null; i = i.Previous)
                {
                    if (!i.Value.Undo()) success = false;
                }

                // base.Undo() is always evaluated, even when a sub-action failed, because it is
                // the left operand.
                return base.Undo() && success;
            }
            else return false;
        }

        //implementation of Action.Redo
        public override bool Redo()
        {
            if (CanRedo())
            {
                bool success = true;
                // Redo replays the actions in their original order, the same order Perform uses.
                foreach (Action a in m_subActions)
                {
                    if (!a.Redo()) success = false;
                }

                return base.Redo() && success;
            }
            return false;
        }

        /// <summary>
        /// Gets a string description of this command.
        /// </summary>
        /// <returns>A description of this command.</returns>
        override public String ToString()
        {
            return "action group";
        }
    }
}
