/*
 * Models one signal link from a numbered output port of an upstream component to the input of a
 * passive component, and picks the chain of cables that joins the two connectors. Update drives
 * the selection. For each utility cutoff in turn, it asks the CableSelector for one cable; if none
 * is found, it asks FitCables to search connector by connector for chains of two up to
 * DesiredMaxCableCount cables. Each chosen cable is stored with an orientation flag, so its
 * connectors can be read in signal order; TestValidity walks that order from end to end. Setting
 * the input, output, length or maximum count re-runs Update unless SuspendUpdates was called, so
 * batch edits should suspend first and end with ResumeUpdates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using BelveVik.WirelessDesigner.Common;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Clone gives a new connection that shares the selector, input and output objects with this
    /// one but has its own length and cable list.
    /// </summary>
    public class Connection : ICloneable
    {
        /// <summary>
        /// Upstream component; m_inputNumber picks which of its output connectors this link starts
        /// from, through GetOutputConnector.
        /// </summary>
        private Component m_input;
        private int m_inputNumber;
        /// <summary>
        /// Downstream end; its InputConnector is the connector the last cable in the chain must
        /// fit.
        /// </summary>
        private PassiveComponent m_output;
        /// <summary>
        /// Read by both GetExportDetails overloads to choose the label for each exported cable row;
        /// nothing in this class sets it except the Type property.
        /// </summary>
        private HardwareComponent m_type;

        /// <summary>
        /// Utility thresholds passed to the selector; m_cutoffs tries them in the order 10, 5, 2,
        /// and the first value that yields a match wins.
        /// </summary>
        private const int PREFERED_CUTOFF = 10;
        private const int STANDARD_CUTOFF = 5;
        private const int UNDESIRABLE_CUTOFF = 2;
        
        /// <summary>
        /// The cable chain in signal order, from the input connector to the output connector; the
        /// orientation flag in each entry tells which cable end faces the input.
        /// </summary>
        private List<OrientedCable> m_cables = new List<OrientedCable>();
        /// <summary>
        /// Required run distance in the connection's display units; cable lengths are converted
        /// into these units from Cable.DEFAULT_CABLE_UNITS each time they are summed.
        /// </summary>
        private PhysicalValue m_length;
        private int[] m_cutoffs;
        /// <summary>
        /// Largest chain length Update will try; AddCable also refuses to grow the chain past it.
        /// </summary>
        private int m_maxCount = 2;
        /// <summary>
        /// When false, the setters store their value but skip Update.
        /// </summary>
        private bool m_update = true;
        private CableSelector m_selector;
        /// <summary>
        /// Update clears this when the length is zero and the input connector lists the output
        /// connector among its matches; it then stays false until the CableNeeded setter sets it
        /// again, and while it is false Update leaves the chain empty.
        /// </summary>
        private bool m_cableNeeded = true;

        /// <summary>
        /// Starts with a zero length in meters and the default cutoff order; input, output and
        /// cables are filled in later.
        /// </summary>
        public Connection(CableSelector selector)
        {
            // The selector is required by every Update overload and by DoSelect.
            m_selector = selector;
            m_length = new PhysicalValue(0, PhysicalValue.METERS);
            m_cutoffs = new int[] { PREFERED_CUTOFF, STANDARD_CUTOFF, UNDESIRABLE_CUTOFF };
        }

        /// <summary>
        /// Appends export rows for each cable through Cable.GetExportDetails, using this
        /// connection's frequency and length units. The label depends on m_type: every cable gets
        /// the conversion label or every cable gets the extension label, and for any other type all
        /// cables but the last get the conversion label and the last one gets the extension label.
        /// Example: three cables and a default type give rows labelled conversion, conversion,
        /// extension. An empty chain writes nothing.
        /// </summary>
        public virtual void GetExportDetails(string categoryHead, List<string[]> lines)
        {
            int i;
            FrequencyRange freq = Frequency;
            switch (m_type)
            {
                case HardwareComponent.CONVERSION_CABLE:
                    for (i = 0; i < m_cables.Count; i++)
                        m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ConCabDtl, freq, m_length.UnitGroup);
                    break;
                case HardwareComponent.EXTENSION_CABLE:
                    for (i = 0; i < m_cables.Count; i++)
                        m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ExtCabDtl, freq, m_length.UnitGroup);
                    break;
                default:
                    // After this loop i equals Count - 1 whenever the chain is non-empty, so the
                    // check below selects the last cable; with an empty chain i stays 0 and the
                    // check fails.
                    for (i = 0; i < m_cables.Count - 1; i++)
                        m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ConCabDtl, freq, m_length.UnitGroup);
                    if (i < m_cables.Count)
                        m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ExtCabDtl, freq, m_length.UnitGroup);
                    break;
            }
        }

        /// <summary>
        /// Writes rows for this chain followed by output2's chain, with the same labelling as the
        /// single-connection overload, but only when both connections have the same Type; otherwise
        /// nothing is written. This connection's frequency and units are used for both chains. For
        /// the default type the order is: conversion rows for all but the last cable of each chain,
        /// then this chain's last cable, then output2's last cable.
        /// </summary>
        public virtual void GetExportDetails(string categoryHead, List<string[]> lines, Connection output2)
        {
            int i;
            FrequencyRange freq = Frequency;
            if (m_type == output2.Type)
            {
                switch (m_type)
                {
                    case HardwareComponent.CONVERSION_CABLE:
                        for (i = 0; i < m_cables.Count; i++)
                            m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ConCabDtl, freq, m_length.UnitGroup);
                        for (i = 0; i < output2.m_cables.Count; i++)
                            output2.m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ConCabDtl, freq, m_length.UnitGroup);
                        break;
                    case HardwareComponent.EXTENSION_CABLE:
                        for (i = 0; i < m_cables.Count; i++)
                            m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ExtCabDtl, freq, m_length.UnitGroup);
                        for (i = 0; i < output2.m_cables.Count; i++)
                            output2.m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ExtCabDtl, freq, m_length.UnitGroup);
                        break;
                    default:
                        for (i = 0; i < m_cables.Count - 1; i++)
                            m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ConCabDtl, freq, m_length.UnitGroup);
                        for (i = 0; i < output2.m_cables.Count - 1; i++)
                            output2.m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ConCabDtl, freq, m_length.UnitGroup);
                        if (m_cables.Count > 0)
                            m_cables[m_cables.Count - 1].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ExtCabDtl, freq, m_length.UnitGroup);
                        // i is left by the loop above at output2's last index, or at 0 when
                        // output2 has no cables, in which case this check fails.
                        if (i < output2.m_cables.Count)
                            output2.m_cables[i].cable.GetExportDetails(lines, categoryHead + " " + PWDStringTable.SiteDtlVw_ExtCabDtl, freq, m_length.UnitGroup);
                        break;
                }
            }
        }


        public CableSelector Selector
        {
            get { return m_selector; }
            // A null value is ignored, so once a selector is set it cannot be cleared through this
            // property.
            set
            {
                if (value != null)
                {
                    m_selector = value;
                }
            }
        }

        public bool CableNeeded
        {
            get
            {
                return m_cableNeeded;
            }
            set
            {
                m_cableNeeded = value;
            }

        }

        public HardwareComponent Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public Component Input
        {
            get { return m_input; }
        }

        public int InputNumber
        {
            get { return m_inputNumber; }
        }

        /// <summary>
        /// The output connector of the input component at m_inputNumber, or null when no input is
        /// set; Update, OrientNewCable and TestValidity treat it as the start of the chain.
        /// </summary>
        public Connector InputConnectorMatch
        {
            get
            {
                if (m_input != null)
                {
                    return m_input.GetOutputConnector(m_inputNumber);
                }
                return null;
            }
        }

        /// <summary>
        /// Both values are stored before Update runs, because Update reads them through
        /// InputConnectorMatch.
        /// </summary>
        public void SetInput(Component input, int inputNumber)
        {
            m_input = input;
            m_inputNumber = inputNumber;
            if (m_update)
            {
                Update();
            }
        }

        /// <summary>
        /// Asks the input component whether the port at m_inputNumber is auxiliary; throws when no
        /// input is set instead of returning false.
        /// </summary>
        public bool InputAuxiliary()
        {
            if (m_input != null)
            {
                return m_input.AuxiliaryPort(m_inputNumber);
            }

            throw new Exception("Input does not exist!");
        }

        /// <summary>
        /// Only drops the reference: the cable chain is left as it is and Update is not called.
        /// </summary>
        public void ClearInput()
        {
            m_input = null;
        }

        public PassiveComponent Output
        {
            get { return m_output; }
        }

        /// <summary>
        /// The output component's input connector, or null without an output; it is the end the
        /// last cable, or a direct connection, must fit.
        /// </summary>
        public Connector OutputConnectorMatch
        {
            get
            {
                if (m_output != null)
                {
                    return m_output.InputConnector;
                }
                return null;
            }
        }

        /// <summary>
        /// Like SetInput, this reselects the chain at once unless updates are suspended.
        /// </summary>
        public void SetOutput(PassiveComponent output)
        {
            m_output = output;
            if (m_update)
            {
                Update();
            }
        }

        /// <summary>
        /// Like ClearInput, this leaves the chain in place and does not call Update.
        /// </summary>
        public void ClearOutput()
        {
            m_output = null;
        }

        /// <summary>
        /// The array is returned and stored by reference, so changes to its elements change the
        /// search order of later Update calls.
        /// </summary>
        public int[] UtilityCutoffs
        {
            get { return m_cutoffs; }
            set { m_cutoffs = value; }
        }

        /// <summary>
        /// Changing the maximum reselects the chain, so lowering it can replace a longer chain with
        /// a shorter one or with none.
        /// </summary>
        public int DesiredMaxCableCount
        {
            get { return m_maxCount; }
            set
            {
                m_maxCount = value;
                if (m_update)
                {
                    Update();
                }
            }
        }

        /// <summary>
        /// The getter returns a fresh PhysicalValue, so changing the returned object does not
        /// change the connection.
        /// </summary>
        public PhysicalValue Length
        {
            get { return new PhysicalValue(m_length.Value, m_length.UnitDetails); }
            set
            {
                // A null value is ignored. Otherwise the value is converted by Get into this
                // connection's unit group and base level, so the stored units never change through
                // this setter.
                if (value != null)
                {
                    m_length.Value = value.Get(m_length.UnitGroup, m_length.BaseUnitLevel);
                    if (m_update)
                    {
                        Update();
                    }
                }
            }
        }

        /// <summary>
        /// Only converts the stored length with Convert; Update is not called, because a change of
        /// units alone does not ask for a new chain.
        /// </summary>
        public PhysicalValue.UnitType LengthUnits
        {
            get { return m_length.UnitGroup; }
            set
            {
                if (value != m_length.UnitGroup)
                {
                    m_length.Convert(value);
                }
            }
        }

        /// <summary>
        /// The raw number in the current units; Update runs only when the number actually changes.
        /// </summary>
        public double LengthQuantity
        {
            get { return m_length.Value; }
            set
            {
                if (value != m_length.Value)
                {
                    m_length.Value = value;
                    if (m_update)
                    {
                        Update();
                    }
                }



            }
        }


        /// <summary>
        /// Gets the transmission frequency of the network being connected together
        /// </summary>
        public FrequencyRange Frequency
        {
            // An active input supplies its own frequency range; any other input is treated as a
            // passive component and asked to calculate one.
            get
            {
                if (Input is ActiveComponent)
                {
                    return (Input as ActiveComponent).GetFrequencyRange();
                }
                return (Input as PassiveComponent).CalculateFrequency();
            }
        }

        /// <summary>
        /// Also resets the length to zero, so a later Update takes the zero-length path and may
        /// find that no cable is needed.
        /// </summary>
        public void ClearCables()
        {
            m_cables.Clear();
            m_length.Value = 0;
        }

        /// <summary>
        /// The getter copies the cables out in chain order and returns null, not an empty array,
        /// when the chain is empty. DoSelect and Update(int) depend on that null check.
        /// </summary>
        public Cable[] Cables
        {
            get
            {
                if (m_cables.Count > 0)
                {
                    Cable[] buffer = new Cable[m_cables.Count];
                    IEnumerator<OrientedCable> iter = m_cables.GetEnumerator();
                    int i = 0;
                    while (iter.MoveNext())
                    {
                        buffer[i] = iter.Current.cable;
                        i++;
                    }
                    return buffer;
                }
                return null;
            }
            // Replaces the chain, orients the new cables with OrientCables, and sets the length to
            // the sum of the cable lengths converted into this connection's units. A null value
            // clears the chain but leaves the length unchanged. Update is not called.
            set
            {
                m_cables.Clear();
                if (value != null)
                {
                    m_cables.AddRange(OrientCables(value));
                    double newDist = 0;
                    foreach (Cable next in value)
                    {
                        newDist += PhysicalValue.GetDistance(next.Length, Cable.DEFAULT_CABLE_UNITS, m_length.UnitDetails);
                    }
                    m_length.Value = newDist;
                }
            }
        }

        public int NumCables
        {
            get { return m_cables.Count; }
        }

        /// <summary>
        /// Returns null rather than throwing when the index is outside the chain.
        /// </summary>
        public Cable GetCable(int index)
        {
            if (index >= 0 && index < m_cables.Count)
            {
                return m_cables[index].cable;
            }
            return null;
        }

        /// <summary>
        /// The old cable is removed first so that OrientNewCable, walking to the same index, sees
        /// the following cable as the output neighbour and not the cable being replaced. The length
        /// is then recomputed from the whole chain.
        /// </summary>
        public void SetCable(Cable newCable, int index)
        {
            m_cables.RemoveAt(index);
            m_cables.Insert(index, OrientNewCable(index, newCable));
            m_length.Value = TotalDistance();
        }

        /// <summary>
        /// Appends at the end, oriented between the last cable's output and the output connector.
        /// Returns false without change once the chain holds DesiredMaxCableCount cables. The
        /// length is increased by the new cable's converted length rather than summed again.
        /// </summary>
        public bool AddCable(Cable newCable)
        {
            if (NumCables >= this.DesiredMaxCableCount)
            {
                return false;
            }
            m_cables.Add(OrientNewCable(m_cables.Count, newCable));
            m_length.Value += PhysicalValue.GetDistance(newCable.Length, Cable.DEFAULT_CABLE_UNITS, m_length.UnitDetails);
            return true;
        }

        /// <summary>
        /// Sums every cable's length after converting it from Cable.DEFAULT_CABLE_UNITS into this
        /// connection's units; an empty chain gives 0.
        /// </summary>
        public double TotalDistance()
        {
            double dist = 0;
            foreach (OrientedCable nextCable in m_cables)
            {
                dist += PhysicalValue.GetDistance(nextCable.cable.Length, Cable.DEFAULT_CABLE_UNITS, m_length.UnitDetails);
            }
            return dist;
        }

        /// <summary>
        /// Pair this with ResumeUpdates or ResumeWithNoUpdate; until then, setters change values
        /// without reselecting cables.
        /// </summary>
        public void SuspendUpdates()
        {
            m_update = false;
        }

        /// <summary>
        /// Setting this to true does not run Update, unlike ResumeUpdates.
        /// </summary>
        public bool Updating
        {
            get { return m_update; }
            set { m_update = value; }
        }

        /// <summary>
        /// Rebuilds the chain from nothing. With both ends set, it tries each cutoff in m_cutoffs
        /// order. At each cutoff it first asks for one cable spanning the length, then for chains
        /// of 2 up to m_maxCount cables through FitCables, and stops at the first success. Example:
        /// with m_maxCount 2 the order is single at 10, pair at 10, single at 5, pair at 5, single
        /// at 2, pair at 2. If nothing matches, the chain stays empty.
        /// </summary>
        public void Update()
        {
            // Cleared before the end checks, so a connection missing either end always ends up
            // with no cables.
            m_cables.Clear();
            if (m_input == null || m_output == null)
            {
                return;
            }

            Connector input = this.InputConnectorMatch;
            Connector output = this.OutputConnectorMatch;
            // With zero length, the output connector is looked for among the input connector's
            // matches; if it is there the ends plug together directly and no cable is chosen.
            if (m_length.Value == 0)
            {
                for (int j = 0; j < InputConnectorMatch.NumMatches; j++)
                {
                    if (InputConnectorMatch.GetMatch(j) == OutputConnectorMatch)
                    {
                        this.CableNeeded = false;

                    }

                }
            }

            // A negative length, or a cable that is not needed, skips the search and leaves the
            // chain empty.
            if (m_length.Value >= 0 && this.CableNeeded)
            {
                foreach (int i in m_cutoffs)
                {
                    Cable option = m_selector.MatchCableByUtility(input, output, i, m_length);
                    if (option != null)
                    {
                        m_cables.Add(OrientNewCable(input, output, option));
                        return;
                    }
                    else
                    {

                        // j counts the whole chain; FitCables is given j - 1 because its last step
                        // adds one more cable to close the chain to the output.
                        for (int j = 2; j <= m_maxCount; j++)
                        {
                            Cable[] cableArray = m_selector.MatchCables(input, i);
                            List<OrientedCable> cables = FitCables(j - 1, cableArray, i, input, output, m_length);
                            if (cables != null)
                            {
                                m_cables.AddRange(cables);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                m_cables.Clear();
            }
        }

        /// <summary>
        /// The same search as Update(), but each cable matched to the output goes through
        /// MatchCableByType, and the first-leg candidates are filtered by FilterExtCableOptions, so
        /// only cables of cableType are used where the two ends share a connector.
        /// </summary>
        public void Update(string cableType)
        {
            m_cables.Clear();
            if (m_input == null || m_output == null)
            {
                return;
            }

            Connector input = this.InputConnectorMatch;
            Connector output = this.OutputConnectorMatch;
            if (m_length.Value == 0)
            {
                for (int j = 0; j < InputConnectorMatch.NumMatches; j++)
                {
                    if (InputConnectorMatch.GetMatch(j) == OutputConnectorMatch)
                    {
                        this.CableNeeded = false;

                    }

                }
            }

            if (m_length.Value >= 0 && this.CableNeeded)
            {
                foreach (int i in m_cutoffs)
                {
                    Cable option = m_selector.MatchCableByType(input, output, i, m_length, cableType);
                    if (option != null)
                    {
                        m_cables.Add(OrientNewCable(input, output, option));
                        return;
                    }
                    else
                    {

                        for (int j = 2; j <= m_maxCount; j++)
                        {
                            Cable[] cableArray = m_selector.MatchCables(input, i);
                            cableArray = FilterExtCableOptions(cableArray, cableType);
                            List<OrientedCable> cables = FitCables(j - 1, cableArray, i, input, output, m_length, cableType);
                            if (cables != null)
                            {
                                m_cables.AddRange(cables);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                m_cables.Clear();
            }
        }

        /// <summary>
        /// Keeps every cable whose two ends have different connectors, plus any cable whose Type
        /// equals cableType. Kept cables are packed at the front of a buffer, which is then cut at
        /// the first empty slot. Example: with candidates A (different ends), B (same ends, other
        /// type) and C (same ends, matching type), the buffer holds A, C, null and is resized to
        /// two entries. When every candidate is kept there is no null, and the array keeps its full
        /// size.
        /// </summary>
        private Cable[] FilterExtCableOptions(Cable[] options, string cableType)
        {
            Cable[] bufferArray = new Cable[options.Length];
            int count = 0;
            for (int i = 0; i < options.Length; i++)
            {
                if (options[i].Connector1 != options[i].Connector2 ||
                    options[i].Type == cableType)
                {
                    bufferArray[count] = options[i];
                    count++;
                }
            }

            int temp = Array.IndexOf<Cable>(bufferArray, null);
            if (temp != -1)
            {
                Array.Resize<Cable>(ref bufferArray, temp);
            }

            return bufferArray;
        }

        /// <summary>
        /// Rebuilds the chain with exactly numCables cables and returns whether it succeeded. On
        /// failure the previous chain is left untouched. Zero or a negative count clears the chain
        /// and the length and counts as success. A count of one tries only the first cutoff and
        /// returns false if it misses. Larger counts try each cutoff with FitCables. The stored
        /// length is not recomputed after a successful rebuild.
        /// </summary>
        public bool Update(int numCables)
        {
            if (m_input == null || m_output == null)
            {
                return false;
            }

            if (numCables <= 0)
            {
                m_cables.Clear();
                m_length.Value = 0;
                return true;
            }

            Connector input = this.InputConnectorMatch;
            Connector output = this.OutputConnectorMatch;
            List<OrientedCable> newCables = null;
            foreach (int i in m_cutoffs)
            {
                if (numCables == 1)
                {
                    Cable one = new Cable();
                    one = m_selector.MatchCableByUtility(input, output, i, m_length);

                    if (one != null)
                    {
                        newCables = new List<OrientedCable>();
                        newCables.Add(OrientNewCable(input, output, one));
                        break;
                    }

                    return false;
                }

                Cable[] cableArray;
                int length;

                // The length hint for MatchCables is the current second cable's length when the
                // chain already has two or more cables; otherwise it is the connection length
                // truncated to an integer, so 12.7 becomes 12.
                if (Cables != null && Cables.Length >= 2)
                {
                    length = m_cables[1].cable.Length;
                }
                else
                {
                    length = (int)this.LengthQuantity;
                }

                cableArray = m_selector.MatchCables(input, i, length);
                newCables = FitCables(numCables - 1, cableArray, i, input, output, m_length);
                if (newCables != null)
                {
                    break;
                }
            }
            if (newCables == null)
            {
                return false;
            }
            m_cables = newCables;

            return true;
        }

        /// <summary>
        /// Installs the given cables instead of searching for them, recomputes the length, and
        /// returns Valid. The new chain is kept even when it does not connect end to end. No cables
        /// clears the chain and the length. A single cable is oriented by OrientNewCable at index
        /// 0. With two or more, only the first two are used: the first runs from the input to the
        /// second cable's Connector1, and the second from the first cable's Connector2 to the
        /// output.
        /// </summary>
        public bool Update(params Cable[] currCables)
        {
            if (m_input == null || m_output == null)
            {
                return false;
            }

            if (currCables.Length == 0)
            {
                m_cables.Clear();
                m_length.Value = 0;
                return true;
            }

            Connector input = this.InputConnectorMatch;
            Connector output = this.OutputConnectorMatch;
            List<OrientedCable> newCables = null;

            newCables = new List<OrientedCable>();

            if (currCables.Length == 1)
            {
                newCables.Add(OrientNewCable(0, currCables[0]));
            }
            else
            {
                m_cables.Clear();

                m_cables.Add(OrientNewCable(input, currCables[1].Connector1, currCables[0]));
                m_cables.Add(OrientNewCable(currCables[0].Connector2, output, currCables[1]));

                newCables.Add(OrientNewCable(input, currCables[1].Connector1, currCables[0]));
                newCables.Add(OrientNewCable(currCables[0].Connector2, output, currCables[1]));

                m_cables = newCables;
            }



            if (newCables == null)
            {
                return false;
            }
            m_cables = newCables;
            // The length is recomputed only after the final list is in place, so it matches the
            // installed cables.
            m_length.Value = TotalDistance();

            if (!this.Valid)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Depth-first search for a chain from input to output using exactly remainingCables + 1
        /// cables. The options are sorted with Array.Sort. A candidate fits forwards when its
        /// Connector1 fits input, or backwards when its ends differ and its Connector2 fits. On the
        /// last step the selector is asked by type for a closing cable from the candidate's free
        /// end to output, covering the distance left. Earlier steps fetch and filter candidates for
        /// the free end and recurse. The first candidate that reaches recursion returns that
        /// result, even if it is null. Returns null when no candidate works.
        /// </summary>
        private List<OrientedCable> FitCables(int remainingCables, Cable[] options, int utility, Connector input, Connector output, PhysicalValue length, string cableType)
        {
            Array.Sort(options);
            foreach (Cable nextCable in options)
            {
                if (input.Fit(nextCable.Connector1))
                {
                    if (remainingCables <= 1)
                    {
                        PhysicalValue remainingDist = new PhysicalValue();
                        remainingDist.CopyUnitDetails(length);
                        // Distance left for the rest of the chain. Example: a 20 m run with a
                        // candidate converted to 15 m leaves 5 m.
                        remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                        // When a candidate covers the whole run exactly but the connection has a
                        // positive length, 1 unit is asked for instead of 0. Example: a 10 m run
                        // and a 10 m candidate give 0, which becomes 1. The check reads this
                        // connection's total length, not the length passed in.
                        if (remainingDist.Value == 0 && this.Length.Value > 0)
                        {
                            remainingDist.Value = 1;
                        }



                        Cable last = m_selector.MatchCableByType(nextCable.Connector2, output, utility, remainingDist,cableType);
                        if (last != null)
                        {
                            List<OrientedCable> retval = new List<OrientedCable>();
                            // Forward orientation, because Connector1 is the end that fit the
                            // input.
                            retval.Add(new OrientedCable(nextCable, true));
                            retval.Add(OrientNewCable(nextCable.Connector2, output, last));
                            return retval;
                        }
                    }
                    else
                    {
                        Cable[] buffer = m_selector.MatchCables(nextCable.Connector2, utility);
                        buffer = FilterExtCableOptions(buffer, cableType);

                        if (buffer != null)
                        {
                            PhysicalValue remainingDist = new PhysicalValue();
                            remainingDist.CopyUnitDetails(length);
                            remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                            List<OrientedCable> fitCables = FitCables(remainingCables - 1, buffer, utility, nextCable.Connector2, output, remainingDist);
                            if (fitCables != null)
                            {
                                fitCables.Insert(0, new OrientedCable(nextCable, true));
                            }
                            return fitCables;
                        }
                    }
                }
                // Skipped when both ends are the same connector, because the forward check above
                // has already tried that end.
                if (nextCable.Connector1 != nextCable.Connector2 && input.Fit(nextCable.Connector2))
                {
                    if (remainingCables <= 1)
                    {
                        PhysicalValue remainingDist = new PhysicalValue();
                        remainingDist.CopyUnitDetails(length);
                        remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                        if (remainingDist.Value == 0 && this.Length.Value > 0)
                        {
                            remainingDist.Value = 1;
                        }
                        Cable last = m_selector.MatchCableByType(nextCable.Connector1, output, utility, remainingDist, cableType);
                        if (last != null)
                        {
                            List<OrientedCable> retval = new List<OrientedCable>();
                            retval.Add(new OrientedCable(nextCable, false));
                            retval.Add(OrientNewCable(nextCable.Connector1, output, last));
                            return retval;
                        }
                    }
                    else
                    {
                        Cable[] buffer = m_selector.MatchCables(nextCable.Connector1, utility);
                        buffer = FilterExtCableOptions(buffer, cableType);

                        if (buffer != null)
                        {
                            PhysicalValue remainingDist = new PhysicalValue();
                            remainingDist.CopyUnitDetails(length);
                            remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                            List<OrientedCable> fitCables = FitCables(remainingCables - 1, buffer, utility, nextCable.Connector1, output, remainingDist);
                            if (fitCables != null)
                            {
                                fitCables.Insert(0, new OrientedCable(nextCable, false));
                            }
                            return fitCables;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// The same depth-first search as the overload that takes cableType, but candidates are
        /// kept in the order given, nothing is filtered, and closing cables come from
        /// MatchCableByUtility. A branch that reaches recursion still ends the search at that level
        /// with the recursion's result.
        /// </summary>
        private List<OrientedCable> FitCables(int remainingCables, Cable[] options, int utility, Connector input, Connector output, PhysicalValue length)
        {
            foreach (Cable nextCable in options)
            {
                if (input.Fit(nextCable.Connector1))
                {
                    if (remainingCables <= 1)
                    {
                        PhysicalValue remainingDist = new PhysicalValue();
                        remainingDist.CopyUnitDetails(length);
                        remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                        if (remainingDist.Value == 0 && this.Length.Value > 0)
                        {
                            remainingDist.Value = 1;
                        }
                        Cable last = m_selector.MatchCableByUtility(nextCable.Connector2, output, utility, remainingDist);
                        if (last != null)
                        {
                            List<OrientedCable> retval = new List<OrientedCable>();
                            retval.Add(new OrientedCable(nextCable, true));
                            retval.Add(OrientNewCable(nextCable.Connector2, output, last));
                            return retval;
                        }
                    }
                    else
                    {
                        Cable[] buffer = m_selector.MatchCables(nextCable.Connector2, utility);
                        if (buffer != null)
                        {
                            PhysicalValue remainingDist = new PhysicalValue();
                            remainingDist.CopyUnitDetails(length);
                            remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                            List<OrientedCable> fitCables = FitCables(remainingCables - 1, buffer, utility, nextCable.Connector2, output, remainingDist);
                            if (fitCables != null)
                            {
                                fitCables.Insert(0, new OrientedCable(nextCable, true));
                            }
                            return fitCables;
                        }
                    }
                }
                if (nextCable.Connector1 != nextCable.Connector2 && input.Fit(nextCable.Connector2))
                {
                    if (remainingCables <= 1)
                    {
                        PhysicalValue remainingDist = new PhysicalValue();
                        remainingDist.CopyUnitDetails(length);
                        remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                        if (remainingDist.Value == 0 && this.Length.Value > 0)
                        {
                            remainingDist.Value = 1;
                        }
                        Cable last = m_selector.MatchCableByUtility(nextCable.Connector1, output, utility, remainingDist);
                        if (last != null)
                        {
                            List<OrientedCable> retval = new List<OrientedCable>();
                            retval.Add(new OrientedCable(nextCable, false));
                            retval.Add(OrientNewCable(nextCable.Connector1, output, last));
                            return retval;
                        }
                    }
                    else
                    {
                        Cable[] buffer = m_selector.MatchCables(nextCable.Connector1, utility);
                        if (buffer != null)
                        {
                            PhysicalValue remainingDist = new PhysicalValue();
                            remainingDist.CopyUnitDetails(length);
                            remainingDist.Value = length.Value - PhysicalValue.GetDistance(nextCable.Length, Cable.DEFAULT_CABLE_UNITS, remainingDist.UnitDetails);
                            List<OrientedCable> fitCables = FitCables(remainingCables - 1, buffer, utility, nextCable.Connector1, output, remainingDist);
                            if (fitCables != null)
                            {
                                fitCables.Insert(0, new OrientedCable(nextCable, false));
                            }
                            return fitCables;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A cable paired with the direction it is used in; forwardOrientation true means
        /// Connector1 faces the input side and Connector2 faces the output side.
        /// </summary>
        private struct OrientedCable
        {
            public Cable cable;
            public bool forwardOrientation;

            public OrientedCable(Cable c, bool forward)
            {
                cable = c;
                forwardOrientation = forward;
            }

            public Connector GetInput()
            {
                if (forwardOrientation)
                {
                    return cable.Connector1;
                }
                return cable.Connector2;
            }

            public Connector GetOutput()
            {
                if (forwardOrientation)
                {
                    return cable.Connector2;
                }
                return cable.Connector1;
            }
        }

        /// <summary>
        /// Works out orientations for a whole cable array in the given order. The input connector
        /// seeds the set of possible upstream ends. The result is returned only if the recursive
        /// pass traces back to InputConnectorMatch; otherwise, and for an empty array, the result
        /// is null.
        /// </summary>
        private List<OrientedCable> OrientCables(Cable[] cables)
        {
            IEnumerator<Cable> iter = ((IEnumerable<Cable>)cables).GetEnumerator();
            List<Connector> inputs = new List<Connector>();
            List<OrientedCable> orientedCables = new List<OrientedCable>();

            inputs.Add(InputConnectorMatch);
            if (iter.MoveNext() && OrientCable(inputs, iter, orientedCables) == InputConnectorMatch)
            {
                return orientedCables;
            }
            return null;
        }

        /// <summary>
        /// Recursive step for the current cable. The ends that can face downstream are those whose
        /// opposite end fits one of the upstream connectors, and these are passed on as the next
        /// cable's possible inputs. The deeper call returns the connector it attached to, which is
        /// one of this cable's ends. Comparing codes then decides the orientation, and the matching
        /// upstream connector is returned. Entries are inserted at the front while unwinding, so
        /// the list ends up in chain order.
        /// </summary>
        private Connector OrientCable(List<Connector> inputs, IEnumerator<Cable> iter, List<OrientedCable> orientedCables)
        {
            List<Connector> outputs = new List<Connector>();
            Cable currCable = iter.Current;
            if (iter.MoveNext())
            {
                foreach (Connector nextCable in inputs)
                {
                    if (nextCable.Fit(currCable.Connector1))
                    {
                        outputs.Add(currCable.Connector2);
                    }
                    if (nextCable.Fit(currCable.Connector2))
                    {
                        outputs.Add(currCable.Connector1);
                    }
                }
                Connector retval = OrientCable(outputs, iter, orientedCables);
                if (retval == null)
                {
                    return null;
                }
                // The deeper cable attached to Connector1, so Connector1 is the downstream end and
                // the cable is stored reversed; an upstream connector must then fit Connector2.
                if (retval.Code == currCable.Connector1.Code)
                {
                    foreach (Connector nextCable in inputs)
                    {
                        if (nextCable.Fit(currCable.Connector2))
                        {
                            orientedCables.Insert(0, new OrientedCable(currCable, false));
                            return nextCable;
                        }
                    }
                    return null;
                }
                else
                {
                    foreach (Connector nextCable in inputs)
                    {
                        if (nextCable.Fit(currCable.Connector1))
                        {
                            orientedCables.Insert(0, new OrientedCable(currCable, true));
                            return nextCable;
                        }
                    }
                    return null;
                }
            }


            // Last cable: whichever end fits the output connector becomes the downstream end, and
            // the other end must fit one of the candidate upstream connectors.
            Connector lastCable = OutputConnectorMatch;
            if (lastCable.Fit(currCable.Connector1))
            {
                foreach (Connector nextCable in inputs)
                {
                    if (nextCable.Fit(currCable.Connector2))
                    {
                        orientedCables.Insert(0, new OrientedCable(currCable, false));
                        return nextCable;
                    }
                }
            }
            else if (lastCable.Fit(currCable.Connector2))
            {
                foreach (Connector nextCable in inputs)
                {
                    if (nextCable.Fit(currCable.Connector1))
                    {
                        orientedCables.Insert(0, new OrientedCable(currCable, true));
                        return nextCable;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Orients a cable that will sit at index in the chain. Its upstream neighbour is the
        /// output of cable index - 1, or the input connector at index 0. Its downstream neighbour
        /// is the input of the cable now at index, or the output connector when index equals the
        /// count. An index equal to Count is allowed and appends.
        /// </summary>
        private OrientedCable OrientNewCable(int index, Cable cable)
        {
            if (index < 0 || index > m_cables.Count)
            {
                throw new IndexOutOfRangeException("OrientCable(int, Cable) cable with invalid index!");
            }

            Connector inputMatch = InputConnectorMatch;
            Connector outputMatch = OutputConnectorMatch;
            int i;
            IEnumerator<OrientedCable> iter = m_cables.GetEnumerator();
            bool hasCable = iter.MoveNext();
            for (i = 0; i < index; i++)
            {
                inputMatch = iter.Current.GetOutput();
                hasCable = iter.MoveNext();
            }
            if (hasCable)
            {
                outputMatch = iter.Current.GetInput();
            }

            // The cable is reversed only when Connector1 fits downstream and Connector2 fits
            // upstream; every other case, including no fit at all, is stored forward.
            if (outputMatch.Fit(cable.Connector1) && inputMatch.Fit(cable.Connector2))
            {
                return new OrientedCable(cable, false);
            }
            return new OrientedCable(cable, true);
        }

        /// <summary>
        /// The same rule as the indexed overload, with both neighbouring connectors given directly.
        /// </summary>
        private OrientedCable OrientNewCable(Connector input, Connector output, Cable cable)
        {
            if (output.Fit(cable.Connector1) && input.Fit(cable.Connector2))
            {
                return new OrientedCable(cable, false);
            }
            return new OrientedCable(cable, true);
        }

        /// <summary>
        /// Clears and reselects the whole chain, discarding cables set while updates were
        /// suspended.
        /// </summary>
        public void ResumeUpdates()
        {
            m_update = true;
            Update();
        }

        /// <summary>
        /// Same as ResumeUpdates(), but the reselection goes through Update(cableType).
        /// </summary>
        public void ResumeUpdates(string cableType)
        {
            m_update = true;
            Update(cableType);
        }

        /// <summary>
        /// Resumes all updates, but does not update the connection.
        /// </summary>
        public void ResumeWithNoUpdate()
        {
            m_update = true;
        }

        /// <summary>
        /// Opens a cable dialog for the cable at the given index and applies the choice, returning
        /// true on OK and false on cancel. Before opening, it collects adapter options for each
        /// side: the input connector for the first cable, or the options for the previous cable's
        /// input connector. The far side uses the next cable's output connector options, or the
        /// output connector for the last cable. selectionA and selectionB are the positions of the
        /// current neighbour ends in those lists, and equal the list length when not found.
        /// </summary>
        public bool DoSelect(int cable)
        {
            if (cable < 0 || cable >= m_cables.Count) { throw new IndexOutOfRangeException("DoSelect(int) called with an index that was out of bounds!"); }

            //find adapter options
            Connector[] inputOptions = null;
            int selectionA = 0, selectionB = 0;
            Connector[] outputOptions = null;

            IEnumerator<OrientedCable> iter = m_cables.GetEnumerator();
            iter.MoveNext();

            if (cable == 0)
            {
                inputOptions = new Connector[] { InputConnectorMatch };
            }
            else
            {
                // Leaves the enumerator on cable - 1, the previous cable; the MoveNext after the
                // loop then moves it onto the selected cable.
                for (int i = 0; i < cable - 1; i++)
                {
                    iter.MoveNext();
                }
                //SelectionA will only use output options, since inputConnector is fixed and ExtCables can be attached to component
                inputOptions = m_selector.GetConnectorOptions(iter.Current.GetInput());
                for (selectionA = 0; selectionA < inputOptions.Length; selectionA++)
                {
                    if (inputOptions[selectionA] == iter.Current.GetOutput())
                    {
                        break;
                    }
                }
                iter.MoveNext();
            }

            OrientedCable currCable = iter.Current;
            if (iter.MoveNext())
            {//selectionB uses input options
                outputOptions = m_selector.GetConnectorOptions(iter.Current.GetOutput());
                for (selectionB = 0; selectionB < outputOptions.Length; selectionB++)
                {
                    if (outputOptions[selectionB] == iter.Current.GetInput())
                    {
                        break;
                    }
                }
            }
            else
            {
                outputOptions = new Connector[] { OutputConnectorMatch };
            }

            bool positions = true;
            // A splitter input turns off the dialog's positions option.
            if (Input.Type == HardwareComponent.SPLITTER)
            {
                positions = false;
            }

            CableSelectorDlg selector = new CableSelectorDlg(m_selector, selectionA, inputOptions, selectionB, outputOptions, positions);
            selector.Units = this.LengthUnits;
            selector.Frequency = Frequency.GetAverageFrequency();
            selector.SelectedCable = currCable.cable;
            if (selector.ShowDialog() == DialogResult.OK)
            {
                Cable selectedCable = selector.SelectedCable;

                if (selectedCable == null)
                {  //No cables defined.
                    // The dialog returned no cable, so a chain one cable shorter is tried first;
                    // example: with three cables, a two-cable chain is searched. If that fails,
                    // only the selected cable is removed and the length is summed again.
                    if (!this.Update(m_cables.Count - 1))
                    { //When this is called, if we get here, we have already failed to 
                        //    make more combinations, so update(m_cables.Count) will not work.
                        m_cables.RemoveAt(cable);
                        if (m_cables.Count > 0)
                        {
                            m_length.Value = TotalDistance();
                        }
                        else
                        {
                            m_length.Value = 0;
                        }
                    }
                }
                else
                {
                    this.SetCable(selectedCable, cable);

                    // Replaces the previous cable, which must exist at cable - 1, so it reaches
                    // the new cable. For each cutoff, and each connector matching the new cable's
                    // input, the selector is asked for cables from the previous cable's input to
                    // that match. The first non-null list wins, and the replacement is the entry
                    // FindCutoff locates against the old previous cable by length, or the list's
                    // last entry when FindCutoff returns a negative index.
                    if (selector.Adjust1stCable)
                    {
                        OrientedCable previous = m_cables[cable - 1];
                        Connector prevInput = previous.GetInput();
                        Connector currInput = m_cables[cable].GetInput();
                        bool adjusted = false;
                        foreach (int i in m_cutoffs)
                        {
                            for (int j = 0; j < currInput.NumMatches && !adjusted; j++)
                            {
                                Connector match = currInput.GetMatch(j);
                                Cable[] matchingCables = m_selector.FindCableByUtility(prevInput, match, i);
                                if (matchingCables != null)
                                {
                                    Part[] partArray = matchingCables;
                                    int partIndex = BinarySearch.FindCutoff<Part>(partArray, (Part)previous.cable, true, new CableLengthComparer());
                                    if (partIndex >= 0)
                                    {
                                        this.SetCable(matchingCables[partIndex], cable - 1);
                                    }
                                    else
                                    {
                                        this.SetCable(matchingCables[matchingCables.GetUpperBound(0)], cable - 1);
                                    }

                                    adjusted = true;
                                }
                            }
                            if (adjusted)
                            {
                                break;
                            }
                        }
                    }

                    // The mirror of the step above for the next cable, which must exist at cable +
                    // 1: candidates run from a connector matching the new cable's output to the
                    // next cable's output, chosen by the same cutoff and length rule.
                    if (selector.Adjust2ndCable)
                    {
                        OrientedCable next = m_cables[cable + 1];
                        Connector nextOutput = next.GetOutput();
                        Connector currOutput = m_cables[cable].GetOutput();
                        bool adjusted = false;
                        foreach (int i in m_cutoffs)
                        {
                            for (int j = 0; j < currOutput.NumMatches && !adjusted; j++)
                            {
                                Connector match = currOutput.GetMatch(j);
                                Cable[] matchingCables = m_selector.FindCableByUtility(match, nextOutput, i);
                                if (matchingCables != null)
                                {
                                    Part[] partArray = matchingCables;
                                    int partIndex = BinarySearch.FindCutoff<Part>(partArray, (Part)next.cable, true, new CableLengthComparer());
                                    if (partIndex >= 0)
                                    {
                                        this.SetCable(matchingCables[partIndex], cable + 1);
                                    }
                                    else
                                    {
                                        this.SetCable(matchingCables[matchingCables.GetUpperBound(0)], cable + 1);
                                    }

                                    adjusted = true;
                                }
                            }
                            if (adjusted)
                            {
                                break;
                            }
                        }
                    }
                }

                return true;
            }
            return false;
        }

        public bool Valid
        {
            get { return TestValidity(); }
        }

        /// <summary>
        /// Loss at this connection's own frequency; see the overload below.
        /// </summary>
        public double GetLoss()
        {
            return GetLoss(this.Frequency);
        }

        /// <summary>
        /// Adds up each cable's GetCableLoss at the average frequency of the range; an empty chain
        /// gives 0.
        /// </summary>
        public double GetLoss(FrequencyRange range)
        {
            if (m_cables.Count > 0)
            {
                double loss = 0;
                foreach (OrientedCable nextCable in m_cables)
                {
                    loss += nextCable.cable.GetCableLoss(range.GetAverageFrequency(), false, 0);
                }
                return loss;
            }
            return 0;
        }

        /// <summary>
        /// False unless both ends are set. It is also false when the length is positive but no
        /// cable was chosen. Otherwise each cable's input end must fit the connector before it,
        /// starting from the input connector, and the last output must fit the output connector. An
        /// empty zero-length chain is therefore valid only when the two ends fit directly.
        /// </summary>
        private bool TestValidity()
        {
            if (m_input != null && m_output != null)
            {
                if (m_length.Value > 0 && m_cables.Count <= 0)
                {
                    return false;
                }
                IEnumerator<OrientedCable> iter = m_cables.GetEnumerator();

                Connector testConnector = InputConnectorMatch;

                while (iter.MoveNext())
                {
                    if (!testConnector.Fit(iter.Current.GetInput()))
                    {
                        return false;
                    }
                    testConnector = iter.Current.GetOutput();
                }


                return testConnector.Fit(OutputConnectorMatch);
            }
            return false;

        }

        /// <summary>
        /// Returns the number re-formatted in the document culture, so the caller can parse it back
        /// with that culture. Any parse failure with the document culture is retried with en-US,
        /// and a failure there propagates to the caller.
        /// </summary>
        public string VerifyNumberFormat(string numericString, CultureInfo docCulture)
        {

            double no;
            try
            {
                no = Double.Parse(numericString, docCulture.NumberFormat);
            }
            catch
            {
                // Opening a file which is saved on a system with a different locale
                // than the local, usually containing a different decimal delimiter.
                NumberFormatInfo usLocaleInfo = new CultureInfo("en-US").NumberFormat;
                no = Double.Parse(numericString, usLocaleInfo);
            }

            return no.ToString(docCulture.NumberFormat);
        }

        /// <summary>
        /// Loads the connection from XML: the max_cables attribute, then the Length element's unit
        /// and text, then each Cables child looked up by its id attribute. Fields are assigned
        /// directly rather than through the setters that call Update. An id with no matching part
        /// throws InvalidOperationException. Cables with Utility of zero or below add a "TypeName:
        /// PartNumber" warning. The Component child becomes a new PassiveComponent joined to this
        /// connection. Returns all warnings, or null when there are none.
        /// </summary>
        public string[] Serialize(XmlNode node, NetworkDocument doc, CultureInfo docCulture)
        {
            List<string> partWarnings = new List<string>();

            XmlAttributeCollection attribs = node.Attributes;
            m_maxCount = int.Parse(attribs.GetNamedItem("max_cables").Value, docCulture.NumberFormat);
            XmlNode length = node.SelectSingleNode("child::Length");
            PhysicalValue.UnitType unitType = (PhysicalValue.UnitType)Enum.Parse(typeof(PhysicalValue.UnitType), length.Attributes.GetNamedItem("unit").Value);
            string temp = VerifyNumberFormat(length.InnerText, docCulture);
            // The text is normalised by VerifyNumberFormat before parsing; the unit type comes
            // from the attribute, with the base level taken from METERS.
            m_length = new PhysicalValue(double.Parse(temp, docCulture.NumberFormat),
                new PhysicalValue.Unit(unitType, PhysicalValue.METERS.level));
            m_cables.Clear();
            foreach (XmlNode node2 in node.SelectSingleNode("child::Cables").ChildNodes)
            {
                attribs = node2.Attributes;
                OrientedCable newCable;
                // Only the id attribute is used to find the part; part_number is written but not
                // read back.
                newCable.cable = doc.CompletePartList.FindPart(uint.Parse(attribs.GetNamedItem("id").Value, docCulture.NumberFormat)) as Cable;
                if (newCable.cable ==null)
                {
                    throw new InvalidOperationException("Saved connection cable does not exist!") ; 
                }
                if (newCable.cable.Utility <= 0)
                {
                    partWarnings.Add(string.Format("{0}: {1}", newCable.cable.GetType().Name, newCable.cable.PartNumber));
                }
                newCable.forwardOrientation = bool.Parse(attribs.GetNamedItem("forward_orientation").Value);
                m_cables.Add(newCable);
            }
            PassiveComponent component = new PassiveComponent();
            string[] warnings = component.Serialize(node.SelectSingleNode("child::Component"), doc, docCulture);
            if (warnings != null && warnings.Length != 0)
            {
                partWarnings.AddRange(warnings);
            }
            component.JoinInput(this);
            if (partWarnings.Count > 0)
                return partWarnings.ToArray();
            return null;
        }

        /// <summary>
        /// Writes the Connection element read by the other Serialize overload, with the length text
        /// in the current culture. Each cable is written with its part number, orientation and id,
        /// and the output component writes its own element inside. m_output must be set. The input
        /// is not written.
        /// </summary>
        public void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement("Connection");
            writer.WriteAttributeString("max_cables", m_maxCount.ToString());
            writer.WriteStartElement("Length");
            writer.WriteAttributeString("unit", Enum.GetName(typeof(PhysicalValue.UnitType), m_length.UnitGroup));
            writer.WriteValue(m_length.Value.ToString(CultureInfo.CurrentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement("Cables");
            foreach (OrientedCable cable in m_cables)
            {
                writer.WriteStartElement("Cable");
                writer.WriteAttributeString("part_number", cable.cable.PartNumber);
                writer.WriteAttributeString("forward_orientation", cable.forwardOrientation.ToString());
                writer.WriteAttributeString("id", cable.cable.ID.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            m_output.Serialize(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// SetInput and SetOutput run Update on the new object when updates are on, but the copied
        /// length and cable list then overwrite whatever that selected. The list copy holds copies
        /// of the OrientedCable structs that refer to the same Cable objects. Cutoffs start from
        /// the defaults set by the constructor.
        /// </summary>
        public object Clone()
        {
            Connection retval = new Connection(m_selector);
            retval.SetInput(m_input, m_inputNumber);
            retval.SetOutput(m_output);
            retval.m_length = new PhysicalValue(this.m_length.Value, this.m_length.UnitDetails);
            retval.m_maxCount = m_maxCount;
            retval.Type = Type;
            retval.m_cables = new List<OrientedCable>(m_cables);
            retval.m_update = this.m_update;
            return retval;
        }

        /// <summary>
        /// Shows both ends as "input -&gt; output", printing "null" for a missing end.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} -> {1}",
                    m_input != null ? m_input.ToString() : "null",
                    m_output != null ? m_output.ToString() : "null");
        }
    }
}
