using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Bar that fills from LowestQuantity towards HighestQuantity as far as CurrentQuantity.
    /// Each point of the fill takes the colour of its quantity, blended between LowColor at the
    /// lowest quantity, the colours placed with SetColorPosition and HighColor at the highest.
    /// </summary>
    public class QuantityBar : Control
    {
        /// <summary>
        /// The side the bar fills from.
        /// </summary>
        public enum Orientation
        {
            Left_to_Right,
            Right_to_Left,
            Top_to_Bottom,
            Bottom_to_Top
        }

        #region Fields

        private Orientation m_orientation = Orientation.Left_to_Right;
        private int m_highest = 100;
        private int m_lowest = 0;
        private int m_current = 0;
        private Pen m_outline = Pens.Black;
        private bool m_fill = false;
        private Color m_lowColor = Color.Red;
        private Color m_highColor = Color.Green;

        /// <summary>
        /// Quantity of each colour placed with SetColorPosition; placing a colour again moves it.
        /// </summary>
        private Dictionary<Color, int> m_colorPositions = new Dictionary<Color, int>();

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public QuantityBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #region Properties

        public Orientation DrawingOrientation
        {
            get { return m_orientation; }
            set { m_orientation = value; Invalidate(); }
        }

        public int HighestQuantity
        {
            get { return m_highest; }
            set { m_highest = value; Invalidate(); }
        }

        public int LowestQuantity
        {
            get { return m_lowest; }
            set { m_lowest = value; Invalidate(); }
        }

        /// <summary>
        /// Drawn clamped to the range between LowestQuantity and HighestQuantity.
        /// </summary>
        public int CurrentQuantity
        {
            get { return m_current; }
            set { m_current = value; Invalidate(); }
        }

        /// <summary>
        /// Pen of the frame around the bar; null draws no frame.
        /// </summary>
        public Pen Outline
        {
            get { return m_outline; }
            set { m_outline = value; Invalidate(); }
        }

        /// <summary>
        /// Without fill only the frame is drawn.
        /// </summary>
        public bool Fill
        {
            get { return m_fill; }
            set { m_fill = value; Invalidate(); }
        }

        public Color LowColor
        {
            get { return m_lowColor; }
            set { m_lowColor = value; Invalidate(); }
        }

        public Color HighColor
        {
            get { return m_highColor; }
            set { m_highColor = value; Invalidate(); }
        }

        #endregion

        /// <summary>
        /// Places a colour at a quantity between the lowest and the highest one.
        /// </summary>
        public void SetColorPosition(Color color, int position)
        {
            m_colorPositions[color] = position;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool horizontal = m_orientation == Orientation.Left_to_Right
                || m_orientation == Orientation.Right_to_Left;
            int length = horizontal ? Width : Height;
            int range = m_highest - m_lowest;
            if (m_fill && range > 0 && length > 0)
            {
                // The colour stops in quantity order, from LowColor to HighColor.
                List<KeyValuePair<int, Color>> stops = new List<KeyValuePair<int, Color>>();
                foreach (KeyValuePair<Color, int> pos in m_colorPositions)
                {
                    if (pos.Value > m_lowest && pos.Value < m_highest)
                        stops.Add(new KeyValuePair<int, Color>(pos.Value, pos.Key));
                }
                stops.Sort((a, b) => a.Key.CompareTo(b.Key));
                stops.Insert(0, new KeyValuePair<int, Color>(m_lowest, m_lowColor));
                stops.Add(new KeyValuePair<int, Color>(m_highest, m_highColor));

                int current = Math.Max(m_lowest, Math.Min(m_highest, m_current));
                int filled = (int)((long)(current - m_lowest) * length / range);
                for (int i = 0; i < filled; i++)
                {
                    using (SolidBrush brush = new SolidBrush(ColorAt(stops, m_lowest + (double)i * range / length)))
                    {
                        switch (m_orientation)
                        {
                            case Orientation.Left_to_Right:
                                e.Graphics.FillRectangle(brush, i, 0, 1, Height);
                                break;
                            case Orientation.Right_to_Left:
                                e.Graphics.FillRectangle(brush, Width - 1 - i, 0, 1, Height);
                                break;
                            case Orientation.Top_to_Bottom:
                                e.Graphics.FillRectangle(brush, 0, i, Width, 1);
                                break;
                            default:
                                e.Graphics.FillRectangle(brush, 0, Height - 1 - i, Width, 1);
                                break;
                        }
                    }
                }
            }
            if (m_outline != null)
            {
                e.Graphics.DrawRectangle(m_outline, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>
        /// Blends the colours of the two stops around the quantity.
        /// </summary>
        private static Color ColorAt(List<KeyValuePair<int, Color>> stops, double quantity)
        {
            int i = 1;
            while (i < stops.Count - 1 && stops[i].Key <= quantity)
            {
                i++;
            }
            KeyValuePair<int, Color> low = stops[i - 1];
            KeyValuePair<int, Color> high = stops[i];
            double t = (quantity - low.Key) / (high.Key - low.Key);
            return Color.FromArgb(
                (int)(low.Value.R + (high.Value.R - low.Value.R) * t),
                (int)(low.Value.G + (high.Value.G - low.Value.G) * t),
                (int)(low.Value.B + (high.Value.B - low.Value.B) * t));
        }
    }
}
