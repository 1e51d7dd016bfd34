#region Using Directives

using System;
using CyteNix.Utilities;
using BelveVik.WirelessDesigner.Common;

#endregion

namespace BelveVik.WirelessDesigner
{
    class SitePosAction : CyteNix.Utilities.Action
    {


        /// <summary>
        /// Holds the position to apply on the next step. After each step it holds the position just
        /// replaced, or MinValue when the site had none.
        /// </summary>
        private GlobalPosition m_position;
        // If this is true then position sets a flag to clear
        // global positioning instead of setting it.
        private bool m_clear;
        private NetworkSite m_site;

        /// <summary>
        /// Initialization for the class
        /// Can be greated without parameters so can be used in type
        /// descovery methods.
        /// </summary>
        public SitePosAction() : base()
        { }

        public SitePosAction(NetworkSite site)
        {
            PrepClearGlobPos(site);
        }

        public SitePosAction(GlobalPosition pos, NetworkSite site)
        {
            PrepSetGlobPos(pos, site);
        }
       
        public void PrepSetGlobPos(GlobalPosition pos, NetworkSite site)
        {
            m_clear = false;
            m_position = pos;
            m_site = site;
            Initialized = true;
        }

        public void PrepClearGlobPos(NetworkSite site)
        {
            // A site without a global position has nothing to clear, so the action stays
            // uninitialized and Perform returns false.
            if (!site.IsGloballyPositioned)
            {
                Initialized = false;
                return;
            }
            m_clear = true;
            m_site = site;
            Initialized = true;
        }

        public override bool Perform()
        {
            if (Initialized)
            {
                UpdatePosition();
                return base.Perform();
            }
            return false;
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                UpdatePosition();
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                UpdatePosition();
                return base.Redo();
            }
            return false;
        }

        private void UpdatePosition()
        {
            if (m_clear)
            {
                // The current position is saved before clearing so the next step can put it back.
                // Resetting the flag makes that next step set rather than clear.
                m_position = m_site.SitePosition ;
                m_site.ClearSitePosition();
                m_clear = false;
                return;
            }

            // MinValue is stored only when m_clear is set, so it is never applied. For example,
            // setting P on an unpositioned site stores MinValue, undo clears and keeps P, and redo
            // sets P again.
            GlobalPosition tempPos = GlobalPosition.MinValue;
            // If the site isn't set up then clear the position.
            if (!m_site.IsGloballyPositioned)
            {
                m_clear = true;
            }
            else
            {
                // Store the values.
                tempPos = m_site.SitePosition;
            }
            // Set the position.
            m_site.SitePosition = m_position;
            // Switch place with the new value.
            m_position = tempPos;
        }
    }
}
