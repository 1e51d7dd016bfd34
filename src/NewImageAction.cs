/*
 * Changes the site image name in the document and in the application settings. The previous name
 * is recorded at initialization so undo and redo can switch between the two.
 */
using System;
using CyteNix.Utilities;

namespace BelveVik.WirelessDesigner
{
    class NewImageAction : CyteNix.Utilities.Action
    {
        private string m_newImage;
        private string m_oldImage;
        private NetworkDocument m_doc;

        public NewImageAction() : base()
        {
        }

        public NewImageAction(string newImage, NetworkDocument doc)
        {
            InitAction(newImage, doc);
        }

        public void InitAction(string newImage, NetworkDocument doc)
        {
            m_newImage = newImage;
            // Captured before any change, so InitAction must run before the document moves to the
            // new image.
            m_oldImage = doc.SiteImage;
            m_doc = doc;
            Initialized = true;
        }

        public override bool Perform()
        {
            Properties.Settings.Default.SiteImage = m_newImage;
            m_doc.SiteImage = m_newImage;
            return base.Perform();
        }

        public override bool Undo()
        {
            if (CanUndo())
            {
                Properties.Settings.Default.SiteImage = m_oldImage;
                m_doc.SiteImage = m_oldImage;
                // Undo and Redo also recompute the icon size from the image and then call
                // ReloadAllIcons. Perform only sets the image name in the settings and the
                // document.
                m_doc.IconSize = m_doc.GetIconSize(m_oldImage);
                m_doc.ReloadAllIcons();
                return base.Undo();
            }
            return false;
        }

        public override bool Redo()
        {
            if (CanRedo())
            {
                Properties.Settings.Default.SiteImage = m_newImage;
                m_doc.SiteImage = m_newImage;
                m_doc.IconSize = m_doc.GetIconSize(m_newImage);
                m_doc.ReloadAllIcons();
                return base.Redo();
            }
            return false;
        }
    }
}
