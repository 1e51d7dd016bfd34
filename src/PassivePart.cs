using System;
using System.Collections.Generic;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Represents a passive device part.
	/// </summary>
	public class PassivePart : Part
	{		 
		public const string GAIN_STRING = "Gain";
		public const string INPUT_STRING = "Input";

		private Connector m_input;

		public PassivePart ()
		{

		}

		public PassivePart (UInt32 ID) : base (ID)
		{

		}

		public virtual void GetExportDetails (List<string []> lines, FrequencyRange range)
		{
			double gain = GetGain (range);
			// Zero or positive values are listed as gain. Negative ones are listed as loss with
			// the sign dropped, so -3.5 is shown as loss "3.5dB".
			if (gain >= 0)
				lines.Add (new string [] { "", PWDStringTable.SiteDtlVw_Gain, Convert.ToString (gain) + "dB" });
			else
				lines.Add (new string [] { "", PWDStringTable.SiteDtlVw_Loss, Convert.ToString (Math.Abs (gain)) + "dB" });
			lines.Add (new string [] { "", PWDStringTable.Part_Desc, this.Description });
		}

		public virtual void GetExportDetails (List<string []> lines, string categoryHeader, FrequencyRange range)
		{
			double gain = GetGain (range);
			if (gain >= 0)
				lines.Add (new string [] { "", PWDStringTable.SiteDtlVw_Gain, Convert.ToString (gain) + "dB" });
			else
				lines.Add (new string [] { "", PWDStringTable.SiteDtlVw_Loss, Convert.ToString (Math.Abs (gain)) + "dB" });
			lines.Add (new string [] { "", PWDStringTable.Part_Desc, this.Description });
		}

		public Connector Input {
			get {
				return m_input;
			}
			set {
				m_input = value;
				// The connector is also recorded as a part property under INPUT_STRING.
				this.AddProperty (INPUT_STRING, value);
			}
		}

		/// <summary>
		/// Gets this element's gain at this frequency.
		/// </summary>
		/// <param name="frequency">Frequency to use to get the gain.</param>
		/// <returns>The passivepart's gain, measured in dB.</returns>
		public virtual double GetGain (FrequencyRange frequency)
		{
			// The base part neither gains nor loses signal. Parts that change the level override
			// this.
			return 0;
		}

		/// <summary>
		/// Shows a dialog and ritual associated with selection of a new element for a specified passive device.
		/// </summary>
		/// <param name="connections">Component to pass to Selector for system level checks.</param>
		/// <param name="selector">Selector window, for recording actions for undo/redo purposes.</param>
		/// <returns>Action indicating whatever actions were taken when the method was invoked.</returns>
		public virtual CyteNix.Utilities.Action DoSelect (PassiveComponent connections, NetworkDocument selector, FrequencyRange frequency)
		{
			// No selection by default. PassiveComponent.DoSelect passes this null back to its
			// caller.
			return null;
		}

		/// <summary>
		/// In the case of an available device being selected, this method adds that device to the system.
		/// </summary>
		/// <param name="connections">Component to pass to Selector for system level checks.</param>
		/// <param name="selector">Selector window, for recording actions for undo/redo purposes.</param>
		/// <returns>Action indicating whatever actions were taken when the method was invoked.</returns>
		public virtual CyteNix.Utilities.Action DoSelect (PassiveComponent connections, NetworkDocument selector, FrequencyRange frequency, string RadioName)
		{
			return null;
		}

		/// <summary>
		/// Shows a dialog and ritual associated with selection of a new element for this one.
		/// </summary>
		/// <param name="selector">Selector window, for recording actions for undo/redo purposes.</param>
		/// <param name="frequency">Frequency to pass to selector for filtering.</param>
		/// <returns>true if selection made, false otherwise.</returns>
		public virtual bool DoSelect (NetworkDocument selector, FrequencyRange frequency, out Part newPart)
		{
			// newPart is always assigned, so callers can read it even when false is returned.
			newPart = null;
			return false;
		}

		/// <summary>
		/// Shows a dialog and ritual associated with selection of a new element for this one.
		/// </summary>
		/// <param name="selector">Selector window, for recording actions for undo/redo purposes.</param>
		/// <param name="frequency">Frequency to pass to selector for filtering.</param>
		/// <returns>true if selection made, false otherwise.</returns>
		public virtual bool DoSelect (NetworkDocument selector, FrequencyRange frequency, PassiveComponent connections, out Part newPart)
		{
			newPart = null;
			return false;
		}
	}
}
