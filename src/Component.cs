using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Globalization;

namespace BelveVik.WirelessDesigner {
    /// <summary>
    /// Base for devices placed in a design. Subclasses supply part details, export lines,
    /// serialization and cloning. This class owns the indexed output ports and the walks over the
    /// linked network.
    /// </summary>
    public abstract class Component : System.ICloneable {
        public delegate void ComponentOperation(Component c);
        public delegate void ConnectionOperation(Connection c);

        /// <summary>
        /// Type starts as MISC until a subclass or caller sets it. VerifyAllConnections treats
        /// ANTENNA specially.
        /// </summary>
        private HardwareComponent m_type = HardwareComponent.MISC;
        private ConnectionPort[] m_outputs;

        public abstract void GetExportDetails(List<String[]> lines);
        public abstract Part GetDetails();
        public abstract String[] Serialize(XmlNode node, NetworkDocument doc, CultureInfo docCulture);
        public abstract void Serialize(XmlWriter writer);
        public abstract object Clone();

        public Component() { }

        public virtual void Paint(Graphics g, Rectangle location) {
            Part part = GetDetails();
            // With no part details, nothing is drawn.
            if (part != null)
                part.Paint(g, location);
        }

        /// <summary>Gets/Sets the component type of this device.</summary>
        public HardwareComponent Type { get { return m_type; } set { m_type = value; } }

        /// <summary>Gets/Sets the connections (that exit) the device.</summary>
        public ConnectionPort[] Outputs { get { return m_outputs; } set { m_outputs = value; } }

        /// <summary>Gets the total number of output ports and connections this device offers.</summary>
        public int NumOutputs {
            // Counts auxiliary and non-auxiliary ports together, so it equals NumAuxOutputs +
            // NumNonAuxOutputs.
            get {
                if (m_outputs != null)
                    return m_outputs.Length;
                return 0;
            }
        }

        /// <summary>Gets the total number of auxiliary ports this device offers for connections.</summary>
        public int NumAuxOutputs {
            get {
                int result = 0;

                if (m_outputs != null)
                    foreach (ConnectionPort port in m_outputs)
                        if (port.auxiliary)
                            result++;

                return result;
            }
        }

        /// <summary>Gets the total number of non-auxiliary ports this device offers for connections.</summary>
        public int NumNonAuxOutputs {
            get {
                int result = 0;

                if (m_outputs != null)
                    foreach (ConnectionPort port in m_outputs)
                        if (!port.auxiliary)
                            result++;

                return result;
            }
        }

        /// <summary>
        /// Looks up the component's available output connections and packages
        /// them within an easy-to-access Connector array.
        /// </summary>
        /// <returns>An array of Connectors to this device's ports.</returns>
        public Connector[] GetOutputs() {
            // Returns null, not an empty array, when no outputs exist. Connector i belongs to port
            // i.
            if (m_outputs != null) {
                Connector[] connectors = new Connector[m_outputs.Length];

                for (int i = 0; i < m_outputs.Length; i++)
                    connectors[i] = m_outputs[i].connector;

                return connectors;
            }

            return null;
        }

        /// <summary>
        /// Retrieves a connection port based on the supplied index.
        /// </summary>
        /// <param name="index">The connection port to look up.</param>
        /// <exception cref="InvalidOperationException"></exception>
        /// <returns>The connection port found at the specified index.</returns>
        public ConnectionPort GetOutputPort(int index) {
            // A null output array and a bad index are both reported as InvalidOperationException,
            // so callers need not tell the two apart.
            try {
                return m_outputs[index];
            } catch (IndexOutOfRangeException) {
                throw new InvalidOperationException("Component.GetOutputPort(int): The specified output port does not exist!");
            } catch (NullReferenceException) {
                throw new InvalidOperationException("Component.GetOutputPort(int): No outputs are defined for this component!");
            }
        }

        /// <summary>
        /// Retrieves a connection port's connector, based on the supplied index.
        /// </summary>
        /// <param name="index">The connection port to look up.</param>
        /// <exception cref="InvalidOperationException"></exception>
        /// <returns>The connector belonging the port found at the specified index.</returns>
        public Connector GetOutputConnector(int index) {
            try {
                return m_outputs[index].connector;
            } catch (IndexOutOfRangeException) {
                throw new InvalidOperationException("Component.GetOutputConnector(int): The specified input port does not exist!");
            } catch (NullReferenceException) {
                throw new InvalidOperationException("Component.GetOutputConnector(int): No outputs are defined for this component!");
            }
        }

        /// <summary>
        /// Retrieves the connection attached to a port at the specified index.
        /// </summary>
        /// <param name="index">The output port index.</param>
        /// <returns>Returns the connection attached to the port.  Returns null if the port doesn't exist.</returns>
        /// <exception cref="InvalidOperationException"></exception>
        public Connection GetOutputConnection(int index) {
            // Unlike the other index accessors, an out-of-range index here, including a negative
            // one, yields null instead of throwing. Callers that loop over ports rely on this.
            try {
                return m_outputs[index].connection;
            } catch (IndexOutOfRangeException) {
                return null;
            } catch (NullReferenceException) {
                throw new InvalidOperationException("Component.GetOutputConnection(int): No outputs are defined for this component!");
            }
        }

        /// <summary>
        /// Adjusts the components's available output ports and connections based on
        /// the up-to-date part specifications.  We'll attempt to preserve what outputs
        /// are still compatible with the new part, and attempt a smooth transition.
        /// </summary>
        /// <param name="part">The part previously mapped to this component.</param>
        protected void AdjustOutputs(Part part) {
            // Connections are kept by index, not by kind. For example, with 3 old ports and a new
            // part having 2 outputs and 2 auxiliary outputs, ports 0 and 1 keep their connections,
            // port 2 keeps its connection but becomes auxiliary, and port 3 starts empty.
            int numOutput = (part.Outputs == null) ? 0 : part.Outputs.Length;
            int numAuxOutput = (part.AuxiliaryOutputs == null) ? 0 : part.AuxiliaryOutputs.Length;
            ConnectionPort[] oldOutputs = m_outputs;
            Connector[] newOutputs = part.Outputs;
            // ConnectionPort fields are written straight into the fresh array without constructing
            // each element, which relies on ConnectionPort being a value type. Ports returned by
            // GetOutputPort and foreach are therefore copies.
            m_outputs = new ConnectionPort[numOutput + numAuxOutput];

            int k = 0;
            int m = 0;

            // j and k advance together here, so oldOutputs[j] is the same slot as oldOutputs[k].
            // The rebuilt layout is always all non-auxiliary ports first, then all auxiliary
            // ports.
            for (int j = 0; j < numOutput; j++, k++) {
                if (oldOutputs != null && k < oldOutputs.Length) {
                    // We know the port exists, just copy it.
                    m_outputs[j].connection = oldOutputs[j].connection;
                    m_outputs[j].connector = newOutputs[j];
                    m_outputs[j].auxiliary = false;
                } else {
                    // We know the port does NOT exist - create a new one.
                    m_outputs[j].connection = null;
                    m_outputs[j].connector = newOutputs[j];
                    m_outputs[j].auxiliary = false;
                }
            }

            newOutputs = part.AuxiliaryOutputs;

            // k carries on from the last non-auxiliary slot, so auxiliary ports take indices
            // numOutput to numOutput + numAuxOutput - 1. m indexes only the part's auxiliary
            // array.
            for (; m < numAuxOutput; m++, k++) {
                if (oldOutputs != null && k < oldOutputs.Length) {
                    // We know the port exists, just copy it.
                    m_outputs[k].connection = oldOutputs[k].connection;
                    m_outputs[k].connector = newOutputs[m];
                    m_outputs[k].auxiliary = true;
                } else {
                    // We know the port does NOT exist - create a new one.
                    m_outputs[k].connection = null;
                    m_outputs[k].connector = newOutputs[m];
                    m_outputs[k].auxiliary = true;
                }
            }

            // This runs only after the whole array is rebuilt, so each connection updates against
            // the final port layout.
            for (int i = 0; i < m_outputs.Length; i++)
                if (m_outputs[i].connection != null)
                    m_outputs[i].connection.Update();
        }

        /// <summary>
        /// Adjusts the component's available output ports and connections based on the
        /// supplied component.  We'll assume what we gave is good and valid.
        /// </summary>
        /// <param name="other">The component to use as the basis for our reset.</param>
        protected void AdjustOutputs(Component other) {
            // When other is this, the new array would replace the source before the copy, and
            // every port would be lost. That is why self-adjustment is skipped.
            if (!object.ReferenceEquals(other, this)) {
                // other must have outputs defined. Connection references are shared, not copied,
                // and their input is not re-pointed to this component.
                this.m_outputs = new ConnectionPort[other.m_outputs.Length];

                for (int i = 0; i < other.m_outputs.Length; i++) {
                    this.m_outputs[i].auxiliary = other.m_outputs[i].auxiliary;
                    this.m_outputs[i].connection = other.m_outputs[i].connection;
                    this.m_outputs[i].connector = other.m_outputs[i].connector;
                }
            }
        }

        /// <summary>
        /// Swaps output connections between two connections points.  Used to reorder
        /// the output connections in a logical fashion.
        /// </summary>
        /// <param name="first">A valid component output port.</param>
        /// <param name="second">A valid component output port.</param>
        /// <exception cref="InvalidOperationException"></exception>
        public void SwapOutputs(int first, int second) {
            // Only the connections trade places. Connectors and auxiliary flags stay with their
            // index, so a connection can move between an auxiliary and a non-auxiliary port.
            try {
                Connection temp = m_outputs[first].connection;
                m_outputs[first].connection = m_outputs[second].connection;
                m_outputs[second].connection = temp;

                // Each connection records the port index it leaves from, so both must be
                // re-pointed after the swap. Updating is cleared only for the SetInput call and
                // then restored to its earlier value.
                Connection connect = m_outputs[first].connection;

                if (connect != null) {
                    bool updating = connect.Updating;
                    connect.Updating = false;
                    connect.SetInput(this, first);
                    connect.Updating = updating;
                }

                connect = m_outputs[second].connection;

                if (connect != null) {
                    bool updating = connect.Updating;
                    connect.Updating = false;
                    connect.SetInput(this, second);
                    connect.Updating = updating;
                }
            } catch (IndexOutOfRangeException) {
                throw new InvalidOperationException("Component.SwapOutputs(int): The specified output port does not exist!");
            } catch (NullReferenceException) {
                throw new InvalidOperationException("Component.SwapOutputs(int): No outputs are defined for this component!");
            }
        }

        /// <summary>
        /// Determines whether the specified output port exists and is an auxiliary port.
        /// </summary>
        /// <param name="index">The output port index.</param>
        /// <returns>True if the port exists and is auxiliary.</returns>
        /// <exception cref="InvalidOperationException"></exception>
        public bool AuxiliaryPort(int index) {
            try {
                return m_outputs[index].auxiliary;
            } catch (IndexOutOfRangeException) {
                throw new InvalidOperationException("Component.AuxiliaryPort(int): The specified output port does not exist!");
            } catch (NullReferenceException) {
                throw new InvalidOperationException("Component.AuxiliaryPort(int): No outputs are defined for this component!");
            }
        }

        /// <summary>
        /// Attaches a connection to the specified output port.  This will always
        /// tell the connection to adopt us as it's input as well.  Note, the old
        /// connection is left dangling, and will need to be handled elsewhere.
        /// </summary>
        /// <param name="index">The output port index.</param>
        /// <param name="c">The connection to attach to the port.</param>
        /// <exception cref="InvalidOperationException"></exception>
        public void JoinOutput(int index, Connection c) {
            try {
                c.SetInput(this, index);
                m_outputs[index].connection = c;
            } catch (IndexOutOfRangeException) {
                throw new InvalidOperationException("Component.JoinOutput(int,Connection): The specified output port does not exist!");
            } catch (NullReferenceException) {
                throw new InvalidOperationException("Component.JoinOutput(int, Connection): No outputs are defined for this component!");
            }
        }

        /// <summary>
        /// Removes any connections present on an output port.
        /// </summary>
        /// <param name="index">The output port index.</param>
        /// <exception cref="InvalidOperationException"></exception>
        public void DetachOutput(int index) {
            try {
                // A port is cleared only when its connection still names this component as input.
                // Otherwise the port keeps its reference.
                if (m_outputs[index].connection != null && object.ReferenceEquals(m_outputs[index].connection.Input, this)) {
                    m_outputs[index].connection.ClearInput();
                    m_outputs[index].connection = null;
                }
            } catch (IndexOutOfRangeException) {
                throw new InvalidOperationException("Component.DetachOutput(int): The specified output port does not exist!");
            } catch (NullReferenceException) {
                throw new InvalidOperationException("Component.DetachOutput(int): No outputs are defined for this component!");
            }
        }

        /// <summary>
        /// Traverses the component's connections and outputting the connected
        /// components.
        /// </summary>
        /// <param name="op">A ComponentOperation delegate that accepts a Component as its only argument.</param>
        public virtual void TraverseComponents(ComponentOperation op) {
            // Depth-first and pre-order, with no visited set. A component reached by two paths is
            // visited twice, and the linked network must contain no cycle for this to end.
            op(this);

            if (m_outputs != null)
                foreach (ConnectionPort port in m_outputs)
                    if (port.connection != null && port.connection.Output != null)
                        port.connection.Output.TraverseComponents(op);
        }

        /// <summary>
        /// Traverses the component's output connections, forwarding them to
        /// the ConnectionOperation defined.
        /// </summary>
        /// <param name="op">A ConnectionOperation delegate that accepts a Connection as its only argument.</param>
        public virtual void TraverseConnections(ConnectionOperation op) {
            // The operation is not applied to this component, only to each outgoing connection
            // before its downstream subtree.
            if (m_outputs != null) {
                foreach (ConnectionPort port in m_outputs) {
                    if (port.connection != null) {
                        op(port.connection);

                        if (port.connection.Output != null)
                            port.connection.Output.TraverseConnections(op);
                    }
                }
            }
        }

        /// <summary>Takes a couple operations and applies them recursively, to each
        /// component and each connection.</summary>
        public virtual void TraverseAll(ComponentOperation componentOp, ConnectionOperation connectionOp) {
            // Order is this component, then for each port its connection followed by that
            // connection's whole subtree.
            componentOp(this);

            if (m_outputs != null) {
                foreach (ConnectionPort port in m_outputs) {
                    if (port.connection != null) {
                        connectionOp(port.connection);

                        if (port.connection.Output != null)
                            port.connection.Output.TraverseAll(componentOp, connectionOp);
                    }
                }
            }
        }

        public virtual void UpdateImmediateConnections() {
            if (m_outputs != null)
                foreach (ConnectionPort port in m_outputs)
                    if (port.connection != null)
                        port.connection.Update();
        }

        /// <summary>
        /// Checks only direct connections. A component with no outputs counts as valid.
        /// </summary>
        public virtual bool VerifyImmediateConnections() {
            if (m_outputs == null)
                return true;

            foreach (ConnectionPort port in m_outputs) {
                if (port.connection != null && !port.connection.Valid)
                    return false;
            }

            return true;
        }

        public virtual bool VerifyAllConnections() {
            // Antennas end the check, so nothing linked from an antenna's outputs is verified. The
            // first invalid connection found returns false.
            if (m_outputs != null && this.Type != HardwareComponent.ANTENNA)
                for (int i = 0; i < this.m_outputs.Length; i++) {
                    Connection c = this.GetOutputConnection(i);

                    if (c != null) {
                        if (!c.Valid)
                            return false;

                        if (!c.Output.VerifyAllConnections())
                            return false;
                    }
                }

            return true;
        }

        /// <summary>
        /// Order is each downstream subtree, then that connection's cables, then this device last.
        /// Duplicates are kept, so each occurrence counts once toward a bill of material.
        /// </summary>
        public virtual List<String> GetPartNumbers() {
            List<String> part_numbers = new List<String>();
            if (m_outputs != null) {
                for (int i = 0; i < m_outputs.Length; i++) {
                    Connection c = GetOutputConnection(i);

                    if (c == null)
                        continue;

                    if (c.Output != null)
                        part_numbers.AddRange(c.Output.GetPartNumbers());

                    Cable[] cables = c.Cables;

                    if (cables != null)
                        foreach (Cable cable in cables)
                            part_numbers.Add(cable.PartNumber);
                }
            }
            // Relies on GetDetails returning a part, although Paint tolerates null.
            part_numbers.Add(this.GetDetails().PartNumber);
            return part_numbers;
        }

        /// <summary>
        /// Same order and duplicate rule as GetPartNumbers. Cables are added as parts themselves.
        /// </summary>
        public virtual List<Part> GetParts() {
            List<Part> parts = new List<Part>();

            if (m_outputs != null) {
                for (int i = 0; i < m_outputs.Length; i++) {
                    Connection c = GetOutputConnection(i);

                    if (c != null) {
                        if (c.Output != null) {
                            parts.AddRange(c.Output.GetParts());
                        }

                        Cable[] cables = c.Cables;

                        if (cables != null)
                            foreach (Cable cable in cables)
                                parts.Add(cable);
                    }
                }
            }

            parts.Add(this.GetDetails());

            return parts;
        }
    }
}
