/*
 * Sets whether a site lists its primary antenna first, as an undoable step. One field holds the
 * ordering to apply next, and each step exchanges it with the site's current ordering. Undo also
 * asks the site to update its links.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    public  class ReverseAntAction:CyteNix.Utilities.Action
    {
        private bool m_curOrdering;
        private NetworkSite m_site; 

        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public ReverseAntAction()
            : base()
        {
        }

        public ReverseAntAction(bool newOrdering, NetworkSite site)
        {
            InitAction(newOrdering, site);
        }

        public void InitAction(bool newOrdering,
            NetworkSite site)
        {
            // Asking for the ordering the site already has leaves the action uninitialized, so
            // Perform returns false and nothing changes.
            if(site.PrimaryAntennaFirst == newOrdering)
            {
                Initialized = false;
                return;
            }
            m_curOrdering = newOrdering;
            m_site = site;
            Initialized = true;
        }

        public override bool Perform()
        {
            if(Initialized)
            {
                SwapOrderings();
                return base.Perform();
            }
            return false;
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                SwapOrderings();
                m_site.UpdateLinks();
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                SwapOrderings();
                return base.Redo();
            }
            return false;
        }

        public void SwapOrderings()
        {
            // Example: the site is true and the action was built with false. A swap sets the site
            // to false and stores true, so the next swap puts it back.
            bool temp = m_site.PrimaryAntennaFirst;
            m_site.PrimaryAntennaFirst = m_curOrdering;
            m_curOrdering = temp;
        }
    }
}
