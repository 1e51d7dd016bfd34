/*
 * Wraps a boolean setter as an undoable action. Perform calls the setter with the new value while
 * the document records any further actions the setter triggers, and keeps them as a nested group.
 * Undo reverses that group first, then calls the setter with the negated value. Redo repeats
 * Perform's recording.
 */
using System;

using CyteNix.Utilities;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
   class ComplexSetBoolAction : CyteNix.Utilities.Action
   {
      public delegate void SetBoolSetting(bool setting);

      private bool m_value;
      private NetworkDocument m_doc;
      private SetBoolSetting m_setFunction;
      private ActionGroup m_nestedActions;

      public ComplexSetBoolAction()
      {}

      public ComplexSetBoolAction(bool newVal, bool oldVal, NetworkDocument doc, 
                                  SetBoolSetting function)
      {
         InitAction(newVal, oldVal, doc, function);
      }

      public void InitAction(bool newVal, bool oldVal, NetworkDocument doc, 
                             SetBoolSetting function)
      {
         // When both values match, the setter is cleared, so Perform returns false and the action
         // does nothing.
         if (newVal == oldVal)
            m_setFunction = null;
         else
         {
            m_value = newVal;
            m_doc = doc;
            m_setFunction = function;
         }
         Initialized = false;
      }

      public override bool Perform()
      {
         if (m_setFunction != null)
         {
             m_doc.StartRecordingActions();
             m_setFunction(m_value);
             m_nestedActions = m_doc.GetRecordedGroup();
             m_doc.StopRecordingActions();

             return base.Perform();
         }
         return false;
      }

      public override bool Undo()
      {
         if (CanUndo())
         {
             // The nested group is undone before the flag is reset, which reverses the order
             // Perform applied them in.
             if (m_nestedActions != null)
               m_nestedActions.Undo();
             // !m_value equals the old value, since InitAction only stores a setter when the two
             // values differ.
             m_setFunction(!m_value);
            return base.Undo();
         }
         return false;
      }

      public override bool Redo()
      {
         if (CanRedo())
         {
             m_doc.StartRecordingActions();
             m_setFunction(m_value);
             m_nestedActions = m_doc.GetRecordedGroup();
             m_doc.StopRecordingActions();

             return base.Redo();
         }
         return false;
      }
   }
}
