/*
 * Swaps a network site's hardware with a stored alternative as an undoable action; each call to
 * SwapHardware exchanges the two, so the same call serves Perform, Undo and Redo.
 */
using System;
using CyteNix.Utilities;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// An undoable action to change hardware of a site to a preconfigured hardware that exists in a device config.
    /// </summary>
    public class NewSiteConfigAction: CyteNix.Utilities.Action
    {
        /// <summary>
        /// Holds whichever hardware is not on the site: the new configuration before Perform, the
        /// replaced one after.
        /// </summary>
        ActiveComponent m_otherConfig;
        NetworkSite m_site;

        public NewSiteConfigAction()
            :base()
        {
        }

        public NewSiteConfigAction(ActiveComponent newConfiguration, NetworkSite site)
            : this()
        {
            InitAction(newConfiguration, site);
        }

        /// <summary>
        /// Must run before Perform when the parameterless constructor is used, since the overrides
        /// read both fields.
        /// </summary>
        public void InitAction(ActiveComponent newConfiguration, NetworkSite site)
        {
            m_otherConfig = newConfiguration;
            m_site = site;
            Initialized = true;
        }

        public override bool Perform()
        {
            SwapHardware();
            return base.Perform();
        }

        public override bool Undo()
        {
            // If undo is not allowed, the hardware stays unchanged and false is returned.
            if (CanUndo())
            {
                SwapHardware();
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                SwapHardware();
                return base.Redo();
            }
            return false;
        }
        public void SwapHardware()
        {
            ActiveComponent ac = m_site.Hardware;
            m_site.Hardware = m_otherConfig;
            m_otherConfig = ac;
            // Runs after every exchange.
            m_site.UpdateLinks();
        }
    }
}
