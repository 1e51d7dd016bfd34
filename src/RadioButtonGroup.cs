/*
 * Lays out a list of radio buttons inside a panel, filling each column top to bottom before the
 * next. AddButton only collects buttons; UpdateButtons makes them child controls, sizes grid cells
 * from the largest button plus ButtonOffset, and resizes the panel to fit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BelveVik.WirelessDesigner
{
	class RadioButtonGroup : Panel
	{
		/// <summary>
		/// List order is the layout and SelectedIndex order; buttons added after UpdateButtons stay
		/// off the panel until it runs again.
		/// </summary>
		List<RadioButton> m_buttons = new List<RadioButton>();
		int m_col = 1;
		bool m_autoColumns = true;

		Size m_offset = new Size(5, 5);

		public RadioButtonGroup()
		{

		}
		/// <summary>
		/// Only the first button starts checked; an empty array adds nothing.
		/// </summary>
		public RadioButtonGroup(RadioButton[] radioButtons)
		{
			if (radioButtons.Length > 0)
			{
				AddButton(radioButtons[0], true);
			}
			for (int i = 1; i < radioButtons.Length; i++)
			{
				AddButton(radioButtons[i], false);
			}
		}
		public RadioButtonGroup(List<RadioButton> radioButtons)
		{
			if (radioButtons.Count > 0)
			{
				IEnumerator<RadioButton> item = radioButtons.GetEnumerator();
				item.MoveNext();
				
				AddButton(item.Current, true);
				while (item.MoveNext())
				{
					AddButton(item.Current, false);
				}
			}
		}
		public RadioButtonGroup(string[] buttonLabels)
		{
			if (buttonLabels.Length > 0)
			{
				AddButton(buttonLabels[0], true);
			}
			for (int i = 1; i < buttonLabels.Length; i++)
			{
				AddButton(buttonLabels[i], false);
			}
		}

		public bool AutoColumns
		{
			get
			{
				return m_autoColumns;
			}
			set
			{
				m_autoColumns = value;
			}
		}

		public int Columns
		{
			get
			{
				return m_col;
			}
			set
			{
				// Counts below 1 are ignored, which keeps the divisor in UpdateButtons nonzero.
				if (value > 0)
				{
					m_col = value;
				}
			}
		}

		public Size ButtonOffset
		{
			get
			{
				return m_offset;
			}
			set
			{
				m_offset = value;
			}
		}
		
		private void ApplyDefaultSettings(RadioButton button)
		{
			button.Location = new Point(0, 0);
			// A zero proposed size sets no limit, so the button takes its natural size.
			button.Size = button.GetPreferredSize(new Size(0, 0));
		}

		public void AddButton(RadioButton button, bool checkedButton)
		{
			ApplyDefaultSettings(button);
			button.Checked = checkedButton;
			m_buttons.Add(button);
		}
		public void AddButton(string label, bool checkedButton)
		{
			RadioButton button = new RadioButton();
			button.Name = label;
			button.Text = label;
			ApplyDefaultSettings(button);
			button.Checked = checkedButton;
			m_buttons.Add(button);
		}
		public void RemoveButton(string label)
		{
			RadioButton button = null;

			foreach (RadioButton btn in m_buttons)
			{
				// Only the first button whose text matches is removed.
				if (btn.Text == label)
				{
					button = btn;
					break;
				}
			}

			if (button != null)
			{
				m_buttons.Remove(button);
				this.Controls.Remove(button);
			}
		}
		/// <summary>
		/// Gets the number of radio buttons contained in the radio button group.
		/// </summary>
		public int GetNumButtons()
		{
			return m_buttons.Count;
		}

		/// <summary>
		/// Manually update the size and locations of the radio buttons.
		/// </summary>
		public void UpdateButtons()
		{
			int maxButtonWidth = 0;
			int maxButtonHeight = 0;
			
			foreach (RadioButton b in m_buttons)
			{
				if (b.Width > maxButtonWidth)
				{
					maxButtonWidth = b.Width;
				}
				if (b.Height > maxButtonHeight)
				{
					maxButtonHeight = b.Height;
				}
			}

			maxButtonWidth += m_offset.Width;
			maxButtonHeight += m_offset.Height;

			// A panel narrower than one cell gives 0, which the Columns setter ignores, keeping
			// the previous count.
			if (m_autoColumns)
			{
				Columns = this.Width / maxButtonWidth;
			}

			IEnumerator<RadioButton> button = m_buttons.GetEnumerator();

			bool stop = false;
			int i;
			int rows;
			int col = 0;

			// Rows per column, rounded up: 5 buttons in 2 columns give (4 / 2) + 1 = 3, so column
			// 0 holds buttons 0 to 2 and column 1 holds 3 and 4.
			rows = ((m_buttons.Count - 1) / m_col) + 1;
			while (!stop && rows > 0)
			{
				for (i = 0; i < rows; i++)
				{
					stop = !button.MoveNext();
					if (stop)
					{
						break;
					}
					
					button.Current.Location = new Point(col * maxButtonWidth, i * maxButtonHeight);
					this.Controls.Add(button.Current);
				}
				col++;
			}

			// For that example the panel becomes 2 cells wide and 3 cells tall.
			this.Width = m_col * maxButtonWidth;
			this.Height = rows * maxButtonHeight;
		}

		public int SelectedIndex
		{
			get
			{
				IEnumerator<RadioButton> item = m_buttons.GetEnumerator();

				int i = 0;
				while (item.MoveNext())
				{
					if (item.Current.Checked)
					{
						return i;
					}
					i++;
				}

				return -1;
			}
			set
			{
				foreach (RadioButton item in m_buttons)
				{
					item.Checked = false;
				}
				// An index outside the list throws after every button is already unchecked.
				m_buttons[value].Checked = true;
			}
		}

		/// <summary>
		/// Hands focus to the checked button, or to the first one if none is checked.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			
			int index = this.SelectedIndex;

			if (index >= 0)
			{
				m_buttons[index].Focus();
			}
			else if (m_buttons.Count > 0)
			{
				m_buttons[0].Focus();
			}
		}
	}
}
