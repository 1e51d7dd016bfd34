/*
 * Defines the shared base for items placed on a network view: position, size, visibility, z-order,
 * physical unit, dragging and XML persistence, with painting, detail dialogs and duplication left
 * to subclasses. Positions are kept in model coordinates, and every view method converts by
 * subtracting or adding the view's origin offset. The flags for adjustable position and size gate
 * every setter that moves or resizes the item. A drag runs as PrepareToMove, then repeated
 * MoveItem or GetMoveOffset calls, then FinishMove; PrepareToMove stores the mouse and origin
 * offsets that the later calls depend on.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
	public abstract class NetworkItem
	{
		/// <summary>
		/// Draws the item on the given graphics.
		/// </summary>
		/// <param name="g">The graphics to draw onto.</param>
		/// <param name="originOffset">The position of the view's origin.</param>
		/// <param name="selected">Whether or not this object is selected.</param>
		public abstract void Paint(Graphics g, Size originOffset, bool selected);

		/// <summary>
		/// Responsible for showing details about this networking
		/// item.
		/// </summary>
		/// <returns>True if the details dialog was displayed and exited properly.</returns>
		public abstract bool DisplayDetails(NetworkDocument doc,out Rectangle refresh);

		/// <summary>
		/// Subclasses report whether their position is global; the base class never reads this
		/// value.
		/// </summary>
		public abstract bool HasGlobalPosition{get;}

		/// <summary>
		/// Checked by the Width, Height, ControlSize, Area and SetViewArea setters; when false,
		/// those setters leave the size unchanged.
		/// </summary>
		private bool m_adjustableSize = true;
		/// <summary>
		/// Checked by the X, Y, Position, Area and view-position setters; when false, those setters
		/// leave the position unchanged.
		/// </summary>
		private bool m_adjustablePosition = true;
		private bool m_groupMove = true;
		private bool m_visible = true;
		private int m_zOrder;

		/// <summary>
		/// Defaults to feet and is replaced by the unit type and level read from XML.
		/// </summary>
		protected PhysicalValue.Unit m_physicalUnit = PhysicalValue.FEET;
		protected Size m_size = new Size(0,0);
		protected Point m_position = new Point(0,0);
		/// <summary>
		/// Distance from the item's view corner to the point where the drag was grabbed, set by
		/// PrepareToMove.
		/// </summary>
		protected System.Drawing.Size m_mouseOffset;
		/// <summary>
		/// Origin offset captured when the drag began, so later move calls use the same view
		/// mapping.
		/// </summary>
		protected System.Drawing.Size m_currentOriginOffset;
		private bool m_visited = false;


		public NetworkItem()
		{
		}

		public bool Visible 
		{
			get 
			{
				return m_visible;
			}
			set 
			{
				m_visible = value;
			}
		}

		public virtual int X 
		{
			get 
			{
			return m_position.X;
			}
			set 
			{
				if(m_adjustablePosition) 
				{
					m_position.X = value;
				}
			}
		}

		public virtual int Y 
		{
			get 
			{
				return m_position.Y;
			}
			set 
			{
				if(m_adjustablePosition) 
				{
					m_position.Y = value;
				}
			}
		}

		public virtual Point Position 
		{
			get 
			{
				return m_position;
			}
			set 
			{
				if(m_adjustablePosition) 
				{
					m_position = value;
				}
			}
		}

		public bool AdjustablePosition 
		{
			get 
			{
				return m_adjustablePosition;
			}
			protected set 
			{
				m_adjustablePosition = value;
			}
		}

		public virtual int Width 
		{
			get 
			{
				return m_size.Width;
			}
			set 
			{
				if(m_adjustableSize) 
				{
					m_size.Width = value;
				}
			}
		}

		public virtual int Height 
		{
			get 
			{
				return m_size.Height;
			}
			set 
			{
				if(m_adjustableSize) 
				{
					m_size.Height = value;
				}
			}
		}

		public virtual Size ControlSize 
		{
			get 
			{
				return m_size;
			}
			set 
			{
				if(m_adjustableSize) 
				{
					m_size = value;
				}
			}
		}

		public bool AdjustableSize 
		{
			get 
			{
				return m_adjustableSize;
			}
			protected set 
			{
				m_adjustableSize = value;
			}
		}

		/// <summary>
		/// Built from Position and ControlSize, so overrides of those properties also change Area.
		/// </summary>
		public virtual Rectangle Area 
		{
			get 
			{
				return new Rectangle(Position,ControlSize);
			}
			set
			{
				// The area is applied only when both position and size may change, so a fixed item
				// is never half-updated.
				if(m_adjustablePosition && m_adjustableSize) 
				{
					Position = value.Location;
					ControlSize = value.Size;
				}
			}
		}

		public int ZOrder 
		{
			get 
			{
				return m_zOrder;
			}
			set 
			{
				m_zOrder = value;
			}
		}

        /// <summary>
        /// A view coordinate is the model coordinate minus the origin offset; for example, X=120
        /// with an origin width of 100 gives a view X of 20.
        /// </summary>
        public virtual int GetViewX(System.Drawing.Size originOffset)
        {
            return X - originOffset.Width;
        }
		/// <summary>
		/// Returns whether the item is movable, which tells the caller whether the new value took
		/// effect.
		/// </summary>
		public virtual bool SetViewX(int x,System.Drawing.Size originOffset) 
		{
			if(m_adjustablePosition) 
			{
				X = x + originOffset.Width;
			}
			return m_adjustablePosition;
		}
		public virtual int GetViewY(System.Drawing.Size originOffset) 
		{
			return Y - originOffset.Height;
		}
		public virtual bool SetViewY(int y,System.Drawing.Size originOffset)
		{
			if(m_adjustablePosition) 
			{
				Y = y + originOffset.Height;
			}
			return m_adjustablePosition;
		}
		public virtual Point GetViewPosition(System.Drawing.Size originOffset) 
		{
			return Point.Subtract(Position,originOffset);
		}
		public virtual bool SetViewPosition(Point pos,System.Drawing.Size originOffset)
		{
			if(m_adjustablePosition) 
			{
				Position = Point.Add(pos,originOffset);
			}
			return m_adjustablePosition;
		}
		public virtual Rectangle GetViewArea(System.Drawing.Size originOffset) 
		{
			Rectangle r = Area;
			r.Location = Point.Subtract(r.Location,originOffset);
			return r;
		}
		public virtual bool SetViewArea(Rectangle area,System.Drawing.Size originOffset)
		{
			if(m_adjustablePosition && m_adjustableSize) 
			{
				area.Location = Point.Add(area.Location,originOffset);
				Area = area;
			}
			return (m_adjustablePosition && m_adjustableSize);
		}

		/// <summary>
		/// Tests against the item's rectangle in view coordinates; subclasses may override this for
		/// non-rectangular shapes.
		/// </summary>
		public virtual bool HitTest(Graphics g,Point location,Size originOffset) 
		{
			return GetViewArea(originOffset).Contains(location);
		}

		public bool GroupMove 
		{ 
			get 
			{
				return m_groupMove;
			}
			protected set 
			{
				m_groupMove = value;
			}
		}

		protected virtual void MovePaint(Graphics g,Size absoluteOffset) 
		{
		}

		/// <summary>
		/// Returns how far the drag would push the item past the model origin. With
		/// m_mouseOffset=(4,4), an origin width of 100 and a location X of -110, the grid X is
		/// -114, which is clamped to -100, so Width is -14. A result of zero means no clamping was
		/// needed.
		/// </summary>
		public virtual Size GetMoveOffset(Graphics g,Point location) 
		{
			Point gridOffset = new Point(location.X - m_mouseOffset.Width,location.Y - m_mouseOffset.Height);
			Point tmp = gridOffset;
			int left = 0 - m_currentOriginOffset.Width;
			if(gridOffset.X < left) 
			{
				gridOffset.X = left;
			}
			int top = 0 - m_currentOriginOffset.Height;
			if(gridOffset.Y < top) 
			{
				gridOffset.Y = top;
			}
			Size offset = new Size();
			offset.Width = tmp.X - gridOffset.X;
			offset.Height = tmp.Y - gridOffset.Y;

			return offset;
		}

		public virtual void PrepareToMove(Graphics g,Point location,Size originOffset,Color backColor,NetworkView view) 
		{
			// Records where inside the item the mouse grabbed it, so later moves keep that point
			// under the cursor.
			m_mouseOffset = new Size(location.X - GetViewX(originOffset),location.Y - GetViewY(originOffset));
			m_currentOriginOffset = originOffset;
		}

		/// <summary>
		/// Repaints only the union of the old and new view rectangles. With the old view position
		/// at (10,20), the new one at (15,18) and a 30x40 item, the dirty area is (10,18) with size
		/// 35x42. Background pixels for that area are copied into a scratch bitmap, the item is
		/// drawn there at (5,0) by MovePaint, and the bitmap is blitted to g in one step before the
		/// new position is stored.
		/// </summary>
		public virtual void MoveItem(Graphics g,System.Drawing.Point location,Bitmap background,TextureBrush backgroundBrush,NetworkView view) 
		{
			Point gridOffset = new Point(location.X - m_mouseOffset.Width,location.Y - m_mouseOffset.Height);
			Point oldOffset = GetViewPosition(m_currentOriginOffset);
			Rectangle dirtyArea = new Rectangle();
			dirtyArea.X = Math.Min(oldOffset.X,gridOffset.X);
			dirtyArea.Y = Math.Min(oldOffset.Y,gridOffset.Y);
			dirtyArea.Width = Math.Max(oldOffset.X,gridOffset.X) - dirtyArea.X;
			dirtyArea.Height = Math.Max(oldOffset.Y,gridOffset.Y) - dirtyArea.Y;
			dirtyArea.Width += Width;
			dirtyArea.Height += Height;

			Bitmap bkgrnd = new Bitmap(dirtyArea.Width,dirtyArea.Height,g);
			Graphics dirtyG = Graphics.FromImage(bkgrnd);

			// Copies the dirty rectangle of the background so the old image of the item is erased.
			dirtyG.DrawImage(background,0,0,dirtyArea,GraphicsUnit.Pixel);
			MovePaint(dirtyG,new Size(gridOffset.X - dirtyArea.Left,gridOffset.Y - dirtyArea.Top));
			dirtyG.Flush();
			dirtyG.Dispose();

			g.DrawImage(bkgrnd,dirtyArea.Location);
			bkgrnd.Dispose();
			bkgrnd = null;
			// The position is updated only after drawing, because oldOffset above must come from
			// the previous position.
			SetViewPosition(gridOffset,m_currentOriginOffset);
		}

		public virtual void FinishMove(Graphics g,Bitmap background,TextureBrush backgroundBrush,NetworkView view) 
		{

		}

		public virtual PhysicalValue.Unit PhysicalUnit 
		{
			get 
			{
				return m_physicalUnit;
			}
			set 
			{
				m_physicalUnit = value;
			}
		}

		public bool Visited 
		{
			get 
			{
				return m_visited;
			}
			set 
			{
				m_visited = value;
			}
		}

		/// <summary>
		/// Returns null by default; subclasses can return the related items affected by a deletion.
		/// </summary>
		public virtual List<NetworkItem> Delete() 
		{
			return null;
		}

		public virtual Size MouseOffset 
		{
			get 
			{
				return m_mouseOffset;
			}
			set 
			{
				m_mouseOffset = value;
			}
		}

		public virtual bool HasParts() 
		{
			return false;
		}

		public virtual Part[] GetParts() 
		{
			return null;
		}

		/// <summary>
		/// Despite its name, this overload reads state from an element's attributes, using the same
		/// attribute names that the XmlWriter overload writes. It assigns the fields directly, so
		/// the adjustable flags do not block loading. If an attribute is missing, GetNamedItem
		/// returns null and reading Value throws; bad text makes the Parse calls throw.
		/// </summary>
		public virtual void Serialize(XmlNode node) 
		{
			XmlAttributeCollection attribs = node.Attributes;
			m_visible = bool.Parse(attribs.GetNamedItem("visible").Value);

			PhysicalValue.UnitType type = 
				(PhysicalValue.UnitType)Enum.Parse(typeof(PhysicalValue.UnitType),attribs.GetNamedItem("unit_type").Value);
			int level = int.Parse(attribs.GetNamedItem("unit_level").Value);

			m_physicalUnit = new PhysicalValue.Unit(type,level);

			m_size.Width = int.Parse(attribs.GetNamedItem("width").Value);
			m_size.Height = int.Parse(attribs.GetNamedItem("height").Value);

			m_position.X = int.Parse(attribs.GetNamedItem("x").Value);
			m_position.Y = int.Parse(attribs.GetNamedItem("y").Value);
		}

		/// <summary>
		/// Writes only attributes, so the caller must already have started the element, and
		/// subclasses that add content should call this first.
		/// </summary>
		public virtual void Serialize(XmlWriter writer) 
		{
			writer.WriteAttributeString("visible",m_visible.ToString());
			writer.WriteAttributeString("unit_type",Enum.GetName(typeof(PhysicalValue.UnitType),m_physicalUnit.unit));
			writer.WriteAttributeString("unit_level",m_physicalUnit.level.ToString());
			writer.WriteAttributeString("width",m_size.Width.ToString());
			writer.WriteAttributeString("height",m_size.Height.ToString());
			writer.WriteAttributeString("x",m_position.X.ToString());
			writer.WriteAttributeString("y",m_position.Y.ToString());

		}

		public abstract NetworkItem Duplicate();

	}
}
