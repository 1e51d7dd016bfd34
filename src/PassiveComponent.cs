using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using BelveVik.WirelessDesigner.Common;


namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Represents a passive device or element of a model.
	/// </summary>
	public class PassiveComponent : Component
	{
		/// <summary>
		/// The additional gain of the part.
		/// </summary>
		private double m_additionalGain;

		/// <summary>
		/// The passive part associated with this component.
		/// </summary>
		PassivePart m_part;

		/// <summary>
		/// Ports for inputs or outputs.
		/// </summary>
		ConnectionPort m_input;
		/// <summary>
		/// Fixed at three slots. The InputPorts setter copies into this array instead of replacing
		/// it, so its length stays 3 in the code here.
		/// </summary>
		ConnectionPort[] m_inputs = new ConnectionPort[3];

		public PassiveComponent ()
		{

		}

		public PassiveComponent (PassivePart details)
		{
			LoadPart (details);
		}

		/// <summary>
		/// Reports the slot count, so 3, whether or not any port is connected.
		/// </summary>
		public int NumInputs {
			get {
				return (m_inputs != null) ? m_inputs.Length : 0;
			}
		}

		public Connection InputConnection {
			get {
				return m_input.connection;
			}
			set {
				m_input.connection = value;
			}
		}

		public Connector InputConnector {
			get {
				return m_input.connector;
			}
			protected set {
				m_input.connector = value;
			}
		}

		public ConnectionPort InputPort {
			get {
				return m_input;
			}
			protected set {
				m_input = value;
			}
		}

		public override Part GetDetails ()
		{
			return Details;
		}

		public PassivePart Details {
			get {
				return m_part;
			}
			set {
				m_part = value;
			}
		}

		public double AdditionalGain {
			get {
				return m_additionalGain;
			}
			set {
				m_additionalGain = value;
			}
		}

		public ConnectionPort[] InputPorts {
			get {
				return m_inputs;
			}
			set {
				// A source longer than three makes CopyTo throw; a shorter one leaves the
				// remaining slots unchanged.
				value.CopyTo (m_inputs, 0);
			}
		}

		public ConnectionPort GetInputs (int port)
		{
			return m_inputs [port];
		}

		public void SetInputConnections (int index, Connection conn)
		{
			m_inputs [index].connection = conn;
		}

		public Connector [] GetInputs ()
		{
			if (m_inputs != null) {
				Connector [] conns = new Connector [m_inputs.Length];
				for (int cnt = 0; cnt < m_inputs.Length; cnt++) {
					conns [cnt] = m_inputs [cnt].connector;
				}
				return conns;
			} else
				return null;
		}

		public Connector GetInputConnector (int index)
		{
			try {
				return m_inputs [index].connector;
			} catch (IndexOutOfRangeException) {
				throw new InvalidOperationException ("Component.GetInputConnector(int): The specified input port does not exist!");
			} catch (NullReferenceException) {
				throw new InvalidOperationException ("Component.GetInputConnector(int): No inputs are defined for this component!");
			}
		}

		public Connection GetInputConnection (int index)
		{
			try {
				return m_inputs [index].connection;
			} catch (IndexOutOfRangeException) {
				// Unlike the other port accessors, an index past the last port yields null rather
				// than an exception.
				return null;
			} catch (NullReferenceException) {
				throw new InvalidOperationException ("Component.GetInputConnection(int): No inputs are defined for this component!");
			}
		}

		public ConnectionPort GetInputPort (int index)
		{
			try {
				return m_inputs [index];
			} catch (IndexOutOfRangeException) {
				throw new InvalidOperationException ("Component.GetInputPort(int): The specified input port does not exist!");
			} catch (NullReferenceException) {
				throw new InvalidOperationException ("Component.GetInputPort(int): No inputs are defined for this component!");
			}
		}

		public override Object Clone ()
		{
			PassiveComponent ret = new PassiveComponent ();
			// The clone shares the same PassivePart instance with this component.
			ret.m_part = m_part;
			ret.InputPorts = InputPorts;
			ret.InputConnector = m_part.Input;

			ret.AdjustOutputs (this);
			ret.Type = Type;
			ret.m_additionalGain = m_additionalGain;

			return ret;
		}

		/// <summary>
		/// Duplicate the PassiveComponent. This will first clone the PassiveComponent, then, if the component has outputs, it will duplicate the component connected to each.
		/// </summary>
		/// <returns>The duplicated PassiveComponent.</returns>
		public PassiveComponent Duplicate ()
		{
			// Each connected output is cloned and the component it feeds is duplicated
			// recursively, so the whole downstream tree is copied.
			PassiveComponent ret = Clone () as PassiveComponent;

			//Handle outputs. If there is an object attached, duplicate it. Attach.
			for (int cnt = 0; cnt < NumOutputs; cnt++) {
				Connection c = GetOutputConnection (cnt);
				if (c != null) {
					Connection newC = c.Clone () as Connection;
					// Updating stays off while the copy is attached, so joining both ends triggers
					// no recalculation on a half-built link; the prior state is restored
					// afterwards.
					bool oldSuspendState = newC.Updating;
					newC.Updating = false;
					if (c.Output != null)
						c.Output.Duplicate ().JoinInput (newC);
					// The copy is joined on the same output index the original connection used.
					ret.JoinOutput (c.InputNumber, newC);
					newC.Updating = oldSuspendState;
				}
			}

			// The duplicate gets this component's input ports and its input connection, not copies
			// of them.
			ret.InputPorts = InputPorts;
			ret.InputConnection = InputConnection;

			return ret;
		}

		public void JoinInput (int index, Connection c)
		{
			try {
				Connection oldC = m_inputs [index].connection;
				c.SetOutput (this);
				m_inputs [index].connection = c;
			} catch (IndexOutOfRangeException) {
				throw new InvalidOperationException ("Component.JoinInput(int,Connection): The specified input port does not exist!");
			} catch (NullReferenceException) {
				throw new InvalidOperationException ("Component.JoinInput(int, Connection): No inputs are defined for this component!");
			}
		}

		public void DetachInput (int index)
		{
			try {
				if (m_inputs [index].connection != null) {
					m_inputs [index].connection.ClearOutput ();
					m_inputs [index].connection = null;
				}
			} catch (IndexOutOfRangeException) {
				throw new InvalidOperationException ("Component.DetachInput(int): The specified input port does not exist!");
			} catch (NullReferenceException) {
				throw new InvalidOperationException ("Component.DetachInput(int): No inputs are defined for this component!");
			}
		}

		/// <summary>
		/// Assigns a PassivePart to this component.
		/// </summary>
		/// <param name="associatedPart">PassivePart to assign.</param>
		public void LoadPart (PassivePart associatedPart)
		{
			// A null part is rejected before any state changes, so a failed call leaves the old
			// part in place.
			if (associatedPart == null)
				throw new InvalidOperationException ("Attempted to set component to null part!");

			m_part = associatedPart;
			InputConnector = associatedPart.Input;
			AdjustOutputs ((Part)associatedPart);
		}

		/// <summary>
		/// Get the details of the associated Part, in list of strings format.
		/// </summary>
		/// <param name="lines">The List of string[] to add the results to.</param>
		public override void GetExportDetails (List<string []> lines)
		{
			FrequencyRange range = CalculateFrequency ();
			Details.GetExportDetails (lines, range);
		}

		/// <summary>
		/// Get the details of the associated Part, in list of strings format.
		/// </summary>
		/// <param name="categoryHead">Category header of the system component</param>
		/// <param name="lines">The List of string[] to add the results to.</param>
		public void GetExportDetails (string categoryHead, List<string []> lines)
		{
			FrequencyRange range = CalculateFrequency ();
			Details.GetExportDetails (lines, categoryHead, range);
		}

		/// <summary>
		/// Attaches a Connection to the input of the Component.
		/// </summary>
		/// <param name="c"></param>
		public void JoinInput (Connection c)
		{
			c.SetOutput (this);
			m_input.connection = c;
		}

		/// <summary>
		/// Detatches any Connection attached to the input of the Component.
		/// </summary>
		public void DetachInput ()
		{
			// The link is cleared only while it still points at this component, so a connection
			// that now feeds another component is left alone.
			if ((m_input.connection != null) && (m_input.connection.Output == this)) {
				m_input.connection.ClearOutput ();
				m_input.connection = null;
			}
		}

		/// <summary>
		/// Returns the gain of this device at it's RF input, in dB.
		/// </summary>
		/// <returns>The gain of the device connected to this in dB.</returns>
		public double GetGain ()
		{
			// Result is in dB. For example, a part gain of -3 dB and an additional gain of 1.5 dB
			// give -1.5 dB. Throws ActiveCompMissException when no driving ActiveComponent is
			// found upstream.
			return m_part.GetGain (CalculateFrequency ()) + m_additionalGain;
		}

		/// <summary>
		/// Returns the gain of this device at it's input given a specified frequency, in dB.
		/// </summary>
		/// <param name="frequency">The frequency to use when calculating gain.</param>
		/// <returns>The gain of the device connected to this in dB.</returns>
		public double GetGain (FrequencyRange frequency)
		{
			return m_part.GetGain (frequency) + m_additionalGain;
		}

		/// <summary>
		/// When called, initiates a selection dialog that allows the user to assign a new PassivePart to this component.
		/// </summary>
		/// <param name="selector">The selector window that was invoked.</param>
		/// <returns>Action indicating whatever actions were taken, for Undo/Redo purposes.</returns>
		public CyteNix.Utilities.Action DoSelect (NetworkDocument selector, FrequencyRange frequency)
		{
			if (m_part != null)
				return m_part.DoSelect (this, selector, frequency);

			return null;
		}

		/// <summary>
		/// When called, initiates a selection dialog that allows the user to assign a new PassivePart to this component.
		/// </summary>
		/// <param name="selector">The selector window that was invoked.</param>
		/// <returns>Action indicating whatever actions were taken, for Undo/Redo purposes.</returns>
		public CyteNix.Utilities.Action DoSelect (NetworkDocument selector, string radioName, FrequencyRange frequency)
		{
			if (m_part != null)
				return m_part.DoSelect (this, selector, frequency, radioName);

			return null;
		}

		/// <summary>
		/// Updates the immediate connections.
		/// </summary>
		public override void UpdateImmediateConnections ()
		{
			base.UpdateImmediateConnections ();

			if (m_input.connection != null)
				m_input.connection.Update ();
		}

		/// <summary>
		/// Verifies the immediate connections of this element.
		/// </summary>
		/// <returns>Returns this true if all immediate connections are valid; otherwise false</returns>
		public override bool VerifyImmediateConnections ()
		{
			if (!base.VerifyImmediateConnections ())
				return false;

			if ((m_input.connection != null) && !m_input.connection.Valid)
				return false;

			return true;
		}

		/// <summary>
		/// Verify all connections of this device.
		/// </summary>
		/// <returns>Returns true if all connections are valid; otherwise false.</returns>
		public override bool VerifyAllConnections ()
		{
			if (!base.VerifyAllConnections ())
				return false;

			return VerifyInput ();
		}

		public bool VerifyInput ()
		{
			if (m_input.connection != null) {
				if (!m_input.connection.Valid)
					return false;

				PassiveComponent pInput = m_input.connection.Input as PassiveComponent;
				if (pInput != null)
					return pInput.VerifyInput ();
			}

			return true;
		}

		public bool IsAuxiliary ()
		{
			// With no upstream component on the single input, a component fed through the
			// multi-input ports reports false without walking further.
			if (m_input.Equals (null) || (m_input.connection == null) || (m_input.connection.Input == null))
				if ((m_inputs != null) && (m_inputs [0].Equals (null) == false))
					return false;

			if ((m_input.connection == null) || (m_input.connection.Input == null))
				throw new ActiveCompMissException ("No ActiveComponent exists!");

			Component compN = m_input.connection.Input;

			// True when the component upstream marks the port feeding this chain as auxiliary;
			// otherwise the check continues through passive parts only.
			if (compN.AuxiliaryPort (m_input.connection.InputNumber)) {
				return true;
			}

			return ((compN is PassiveComponent) && (compN as PassiveComponent).IsAuxiliary ());
		}

		/// <summary>
		/// Calculates the frequency this component should be running at, based on the frequency allowed by its connected device(s).
		/// </summary>
		/// <returns>The frequency this component should be operated at.</returns>
		public FrequencyRange CalculateFrequency ()
		{
			//find active driver for this device. Should be top of stack.
			PassiveComponent current = null;
			// Walks upstream through passive parts until it reaches one whose source is not a
			// PassiveComponent. The walk ends only there. At each step the single input is used
			// first. When it has no source, the multi-input ports are scanned from 0, stopping at
			// the first empty port or the first passive source.
			PassiveComponent previous = this;

			while (previous != null) {
				current = previous as PassiveComponent;
				if ((current.m_input.connection == null) || (current.m_input.connection.Input == null)) {
					if (current.m_inputs [0].connection == null)
						throw new ActiveCompMissException ("No ActiveComponent exists!");
					else {
						for (int inputN = 0; inputN < m_inputs.Length; inputN++) {
							if (current.m_inputs [inputN].connection == null)
								break;

							previous = current.m_inputs [inputN].connection.Input as PassiveComponent;

							if (previous != null)
								break;
						}
					}
				} else
					previous = current.m_input.connection.Input as PassiveComponent;
			}

			ActiveComponent driver = null;

			// The driver is taken from the same input the walk left by. For example, with radio,
			// cable, splitter and this component in a chain, the walk stops at the cable and the
			// radio's range is returned.
			if (((current.m_input.connection == null) || (current.m_input.connection.Input == null)) && (current.m_inputs [0].connection != null)) {
				for (int i = 0; i < m_inputs.Length; i++) {
					driver = current.m_inputs [i].connection.Input as ActiveComponent;

					if (driver != null)
						break;
				}
			} else
				driver = current.m_input.connection.Input as ActiveComponent;

			//Make sure last device found was an active device.
			if (driver == null) {
				throw new ActiveCompMissException ("Unexpected type encountered where active component should be!");
			}

			return driver.GetFrequencyRange ();
		}

		public override String ToString ()
		{
			return m_part.PartNumber;
		}

		/// <summary>
		/// Calculates the signal output from this component.
		/// </summary>
		/// <returns>The estimated signal level output from this component.</returns>
		public double GetSignalOutput ()
		{
			return RecursiveGetSignal (CalculateFrequency (), true);
		}

		public double GetSignalOutput (int index)
		{
			return RecursiveGetSignal (CalculateFrequency (), true, index);
		}

		/// <summary>
		/// Calculates the net gain of this component.
		/// </summary>
		/// <returns></returns>
		/// <param name="index">Index.</param>
		public double GetNetGain (int index)
		{
			return RecursiveGetSignal (CalculateFrequency (), false, index);
		}

		/// <summary>
		/// Calculates the net gain of this component.
		/// </summary>
		/// <returns>The net gain of this component.</returns>
		public double GetNetGain ()
		{
			return RecursiveGetSignal (CalculateFrequency (), false);
		}

		/// <summary>
		/// Calculates the estimated signal output of this component, based on a specified frequency.
		/// </summary>
		/// <param name="frequency">Frequency to use during calculation.</param>
		/// <returns>The estimated signal level output from this component.</returns>
		public double GetSignalOutput (FrequencyRange frequency)
		{
			return (RecursiveGetSignal (frequency, true));
		}

		/// <summary>
		/// Calculates the net gain of this component, based on a specified frequency.
		/// </summary>
		/// <param name="frequency">Frequency to use during calculation.</param>
		/// <returns>The net gain of this component.</returns>
		public double GetNetGain (FrequencyRange frequency)
		{
			return (RecursiveGetSignal (frequency, false));
		}
		
		/// <summary>
		/// Traverses down the hierarchy of connections and components to calculate the signal level output of this component.
		/// </summary>
		/// <param name="frequency">The frequency used to calculate the signal output.</param>
		/// <param name="addOutput">Indicates function should add the output of the active component to the loss caused by the passive device.</param>
		/// <returns>The output of the connected active component, minus any losses caused by the current passive device.</returns>
		private double RecursiveGetSignal (FrequencyRange frequency, bool addOutput, int index)
		{
			//get gain for this component...
			double ret = GetGain (frequency);

			//get connected component...
			Component connComp = null;

			// Only the port at index is checked for a connection. The loss and the upstream
			// component then come from the first port, counting from index, whose connection has
			// an upstream component.
			if (m_inputs [index].connection == null)
				throw new ActiveCompMissException ("No ActiveComponent exists!");
			else {
				for (int inputN = index; inputN < m_inputs.Length; inputN++) {
					if (m_inputs [inputN].connection == null)
						continue;

					connComp = m_inputs [inputN].connection.Input;

					index = inputN;

					if (connComp != null)
						break;
				}
			}

			// Result is gain minus link loss plus whatever lies upstream. For example, a gain of
			// -3 dB, a 2 dB loss and a 30 dBm radio give 25 dBm. Without addOutput the result is
			// the -5 dB net gain.
			ret -= m_inputs [index].connection.GetLoss (frequency);

			if (connComp is PassiveComponent) {
				PassiveComponent pert = connComp as PassiveComponent;
				return (ret + pert.RecursiveGetSignal (frequency, addOutput));
			} else if (connComp is ActiveComponent) {
				// A radio reached through an auxiliary port adds no output level, only the losses
				// along the way.
				if (addOutput && (m_inputs [index].connection.InputAuxiliary () == false)) {
					ActiveComponent active = connComp as ActiveComponent;
					return (ret + active.GetSignalOutput ());
				} else {
					return ret;
				}
			} else {
				throw new ActiveCompMissException ("Unexpected type encountered during signal calculation traversal!");
			}
		}

		/// <summary>
		/// Traverses down the hierarchy of connections and components to calculate the signal level output of this component.
		/// </summary>
		/// <param name="frequency">The frequency used to calculate the signal output.</param>
		/// <param name="addOutput">Inicates function should add the output of the active component to the loss caused by the passive device.</param>
		/// <returns>The output of the connected active component, minus any losses caused by the current passive device.</returns>
		private double RecursiveGetSignal (FrequencyRange frequency, bool addOutput)
		{
			// A component with no source on its single input falls back to the multi-input ports,
			// starting from port 0.
			if (m_input.Equals (null) || (m_input.connection == null) || (m_input.connection.Input == null))
				return RecursiveGetSignal (frequency, addOutput, 0);
			else {
				double ret = GetGain (frequency);

				if (m_input.connection == null)
					throw new ActiveCompMissException ("No ActiveComponent exists!");

				ret -= m_input.connection.GetLoss (frequency);

				Component connInput = m_input.connection.Input;

				if (connInput is PassiveComponent) {
					return (ret + (connInput as PassiveComponent).RecursiveGetSignal (frequency, addOutput));
				} else if (connInput is ActiveComponent) {
					if (addOutput && (m_input.connection.InputAuxiliary () == false)) {
						return (ret + (connInput as ActiveComponent).GetSignalOutput ());
					} else {
						return ret;
					}
				} else {
					throw new ActiveCompMissException ("Unexpected type encountered during signal calculation traversal!");
				}
			}
		}

		/// <summary>
		/// Deserializes this Component from an XML file.
		/// </summary>
		/// <param name="node"></param>
		public override string [] Serialize (XmlNode node, NetworkDocument doc, CultureInfo docCulture)
		{
			List<string> result = new List<string> ();

			XmlAttributeCollection atts = node.Attributes;

			// The part is looked up by the "id" attribute. A missing or non-numeric id throws
			// here, before any other state is read.
			LoadPart (doc.CompletePartList.FindPart (UInt32.Parse (atts.GetNamedItem ("id").Value, docCulture.NumberFormat)) as PassivePart);
			// Parts whose Utility is zero or less are reported back to the caller as "TypeName:
			// PartNumber".
			if (m_part.Utility <= 0) {
				result.Add (String.Format ("{0}: {1}",
				                           m_part.GetType ().Name,
				                           m_part.PartNumber));
			}

			XmlNode extraGain = atts.GetNamedItem ("extra_gain");
			// A missing or unparseable extra_gain loads as 0 dB instead of failing the load.
			try {
				m_additionalGain = Double.Parse (extraGain.Value, docCulture.NumberFormat);
			} catch (NullReferenceException) {
				m_additionalGain = 0;
			} catch (FormatException) {
				m_additionalGain = 0;
			}

			foreach (XmlNode n in node.SelectNodes ("child::Port")) {
				int num = int.Parse (n.Attributes.GetNamedItem ("number").Value, docCulture.NumberFormat);
				Connection conn = new Connection (doc);
				// Updates stay suspended while the connection is read and joined, then resume
				// without a recalculation, so loading does not compute signals on a partly built
				// network.
				conn.SuspendUpdates ();

				string [] corrections = conn.Serialize (n.SelectSingleNode ("child::Connection"),
				                                        doc, docCulture);
				if ((corrections != null) && (corrections.Length > 0))
					result.AddRange (corrections);

				JoinOutput (num, conn);
				conn.ResumeWithNoUpdate ();
			}
			if (result.Count > 0)
				return result.ToArray ();

			// Returns null, not an empty array, when there is nothing to report.
			return null;
		}

		public override void Serialize (XmlWriter writer)
		{
			writer.WriteStartElement ("Component");
			writer.WriteAttributeString ("part_number", m_part.PartNumber);
			writer.WriteAttributeString ("id", m_part.ID.ToString ());
			writer.WriteAttributeString ("extra_gain", m_additionalGain.ToString ());

			// Only outputs are written. A connection is stored under the component that feeds it,
			// keyed by its output index, which the reader passes back to JoinOutput.
			for (int cnt = 0; cnt < NumOutputs; cnt++) {
				Connection c = GetOutputConnection (cnt);
				if (c != null) {
					writer.WriteStartElement ("Port");

					writer.WriteAttributeString ("number", cnt.ToString ());
					c.Serialize (writer);

					writer.WriteEndElement ();
				}
			}

			writer.WriteEndElement ();
		}
	}
}
