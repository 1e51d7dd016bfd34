/*
 * A DataGridView that turns on double buffering when constructed, to reduce redraw flicker.
 */
#define FIXED
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    internal class DoubleBufferDataGridView : DataGridView
    {
        #region Constructors

        public DoubleBufferDataGridView()
        {
            DoubleBuffered = true;
        }

        #endregion
    }

  
}
