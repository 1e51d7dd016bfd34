/*
 * Changes the font used for sites, writing it to the document and to the application settings.
 * Undo and redo switch between the new font and the font the document had when the action was
 * prepared.
 */
using System;
using System.Drawing;

namespace BelveVik.WirelessDesigner
{
    class NewFontAction : CyteNix.Utilities.Action
    {
        private Font m_newFont;
        private Font m_oldFont;
        private NetworkDocument m_doc;

        public NewFontAction() : base()
        {
        }

        public NewFontAction(Font newFont, NetworkDocument doc)
        {
            InitAction(newFont, doc);
        }

        public void InitAction(Font newFont, NetworkDocument doc)
        {
           m_newFont = newFont; 
           // The old font is captured here, so InitAction must run before the document's font
           // changes.
           m_oldFont = doc.SiteFont;
           m_doc = doc;
           Initialized = true;
        }

        public override bool Perform()
        {
            // The settings are updated together with the document, so both hold the same font
            // after each step.
            Properties.Settings.Default.SiteFont = m_newFont;
            m_doc.SiteFont = m_newFont;
            return base.Perform();
        }

        public override bool Undo()
        {
           
                if (CanUndo())
                {
                    Properties.Settings.Default.SiteFont = m_oldFont;
                    m_doc.SiteFont = m_oldFont;
                    return base.Undo();
                }
           
                return false;
            }

        public override bool Redo()
        {
            if (CanRedo())
            {
                Properties.Settings.Default.SiteFont = m_newFont;
                m_doc.SiteFont = m_newFont;
                return base.Redo();
            }
            return false;
        }
    }
}
