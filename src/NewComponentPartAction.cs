using CyteNix.Utilities;
using System;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// This action alters a component's part between what it was before to some other part
    /// </summary>
    class NewComponentPartAction : CyteNix.Utilities.Action
    {
        private Part m_part;
        private Component m_component;
        private bool m_activePart;

        /// <summary>
        /// Construct a default action. This should only be used for dummy actions, 
        /// and should never be performed in reality. The InitAction method should be
        /// called before ever calling Perform.
        /// </summary>
        /// <seealso cref="InitAction"/>
        public NewComponentPartAction()
        {
        }

        /// <summary>
        /// Construct a action to swap parts in a component
        /// </summary>
        /// <param name="p">The new part for the component</param>
        /// <param name="c">The component</param>
        public NewComponentPartAction(Part p, Component c)
        {
            InitAction(p, c);
        }

        /// <summary>
        /// Initialize the action. This method is made public so custom
        /// actions can be made using the default constructor.
        /// </summary>
        /// <param name="p">The new part for the component</param>
        /// <param name="c">The component</param>
        public void InitAction(Part p, Component c)
        {
            // The kind of part is fixed from the new part here and used by every later swap, in
            // both directions.
            m_activePart = p is ActivePart;
            // Choosing the part already fitted leaves the action uninitialized, so Perform returns
            // false and nothing changes.
            if (p == c.GetDetails())
            {
                Initialized = false;
                return;
            }
            m_part = p;
            m_component = c;
            Initialized = true;
        }

        /// <summary>
        /// Execute the action. Calls SwapParts.
        /// </summary>
        /// <returns>True on success</returns>
        public override bool Perform()
        {
            // Uninitialized actions, including one made with the default constructor, return false
            // without swapping.
            if (Initialized)
            {
                SwapParts();
                return base.Perform();
            }
            else
                return false;
        }

        /// <summary>
        /// Reverse executing the action.
        /// </summary>
        /// <returns>True upon success</returns>
        public override bool Undo()
        {
            // Undo and Redo call the same swap; the base class decides whether the step is
            // allowed.
            if (CanUndo())
            {
                SwapParts();
                return base.Undo();
            }
            else
                return false;
        }

        /// <summary>
        /// Redo the action after it has been undone/reversed
        /// </summary>
        /// <returns>True on success</returns>
        public override bool Redo()
        {
            if(CanRedo())
            {
                SwapParts();
                return base.Redo();
            }
            return false;
        }

        /// <summary>
        /// Replace the parts. Only one reversible action should ever call this method!
        /// </summary>
        public void SwapParts()
        {
            // The current part is saved first; after loading it becomes m_part, so a second call
            // restores the original. Perform, Undo and Redo all rely on this exchange.
            Part temp = m_component.GetDetails();
            if(m_activePart)
            {
                // A component of the wrong kind throws rather than loading nothing.
                ActiveComponent ac = m_component as ActiveComponent;
                if(ac != null)
                {
                    ac.LoadPart(m_part as ActivePart);
                }
                else
                {
                    throw new InvalidOperationException("The component selected for NewComponentPartAction is neither an active component or a passive component!");
                }
            }
            else
            {
                PassiveComponent pc = m_component as PassiveComponent;
                if (pc != null)
                {
                    pc.LoadPart(m_part as PassivePart);
                }
                else
                {
                    throw new InvalidOperationException("The component selected for NewComponentPartAction is neither an active component or a passive component!");
                }
            }
            m_part = temp;
        }

        public override string ToString()
        {
            return "change part";
        }
    }
}
