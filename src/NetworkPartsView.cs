using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using CyteNix.Utilities;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// This class provides a view of the Network's parts list
    /// </summary>
    internal class NetworkPartsView : Panel, NetworkView
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="doc">
        /// The Network Document
        /// </param>
        public NetworkPartsView(NetworkDocument doc)
        {
            // Initialize member fields
            m_doc = doc;
           
            // Create the controls
            m_dataGrid = new DataGridView();
            m_siteDetailsGrid = new DataGridView();

            // Create DataGridViewCellStyles for the grids
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultSiteCellStyle = new DataGridViewCellStyle();

            // Create the columns
            DataGridViewTextBoxColumn idColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn partColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn quantityColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descriptionColumn = new DataGridViewTextBoxColumn();

            // Define the Id column
            idColumn.HeaderText = "";
            idColumn.Name = "idColumn";
            idColumn.ReadOnly = true;
            idColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            idColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Define the Part Number column
            partColumn.HeaderText = PWDStringTable.Part_Num;
            partColumn.Name = "partColumn";
            partColumn.ReadOnly = true;
            partColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            partColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Define the Quantity column
            quantityColumn.HeaderText = PWDStringTable.PrtLstVw_Qnty;
            quantityColumn.Name = "quantityColumn";
            quantityColumn.ReadOnly = true;
            quantityColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            quantityColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Define the Description column
            descriptionColumn.HeaderText = PWDStringTable.Part_Desc;
            descriptionColumn.Name = "descriptionColumn";
            descriptionColumn.ReadOnly = true;
            descriptionColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            alternatingCellStyle.BackColor = Color.LightGray;
            alternatingCellStyle.ForeColor = Color.Black;
            alternatingCellStyle.SelectionBackColor = Color.LightGray;

            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.White;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Site Details cell style
            defaultSiteCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultSiteCellStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultSiteCellStyle.BackColor = Color.White;
            defaultSiteCellStyle.ForeColor = Color.Black;
            defaultSiteCellStyle.SelectionBackColor = Color.White;
            defaultSiteCellStyle.SelectionForeColor = Color.Black;
            defaultSiteCellStyle.WrapMode = DataGridViewTriState.True;

            m_dataGrid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            m_dataGrid.DefaultCellStyle = defaultCellStyle;
            // This change is made before the same style object is assigned to the site details
            // grid below, so that grid gets the white selection back color.
            alternatingCellStyle.SelectionBackColor = Color.White;

            m_siteDetailsGrid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            m_siteDetailsGrid.DefaultCellStyle = defaultSiteCellStyle;
            m_siteDetailsGrid.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // Initialize data grid properties
            m_dataGrid.AllowUserToAddRows = false;
            m_dataGrid.AllowUserToDeleteRows = false;
            m_dataGrid.AllowUserToResizeColumns = false;
            m_dataGrid.AllowUserToResizeRows = false;
            m_dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            m_dataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            m_dataGrid.BackgroundColor = Color.White;
            m_dataGrid.BorderStyle = BorderStyle.Fixed3D;
            m_dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_dataGrid.ColumnHeadersVisible = true;
            // The order part, quantity, description matters: UpdateData adds three-value rows in
            // that order, and Export and LoadData read the cells by index.
            m_dataGrid.Columns.AddRange(new DataGridViewColumn[] { partColumn, quantityColumn, descriptionColumn });
            m_dataGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
            m_dataGrid.Name = "m_dataGrid";
            m_dataGrid.ReadOnly = true;
            m_dataGrid.RowHeadersVisible = false;
            m_dataGrid.ShowEditingIcon = false;
            m_dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dataGrid.Dock = DockStyle.Fill;
            m_dataGrid.TabIndex = 0;

            // Both grids report selection changes to the same handler, but CanCopy looks at
            // m_dataGrid only.
            m_dataGrid.SelectionChanged += new System.EventHandler(OnSelectionChanged);

            m_siteDetailsGrid.AllowUserToAddRows = false;
            m_siteDetailsGrid.AllowUserToDeleteRows = false;
            m_siteDetailsGrid.AllowUserToResizeColumns = false;
            m_siteDetailsGrid.AllowUserToResizeRows = false;
            m_siteDetailsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            m_siteDetailsGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            m_siteDetailsGrid.BackgroundColor = Color.White;
            m_siteDetailsGrid.BorderStyle = BorderStyle.Fixed3D;
            m_siteDetailsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_siteDetailsGrid.ColumnHeadersVisible = true;
            // A DataGridViewColumn can belong to only one DataGridView, so the site grid gets
            // clones of the parts grid columns.
            DataGridViewTextBoxColumn partColumn2 = (DataGridViewTextBoxColumn)partColumn.Clone();
            DataGridViewTextBoxColumn quantityColumn2 = (DataGridViewTextBoxColumn)quantityColumn.Clone();
            DataGridViewTextBoxColumn descriptionColumn2 = (DataGridViewTextBoxColumn)descriptionColumn.Clone();
            // Increase font size for Site Details headers
            partColumn2.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            quantityColumn2.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            descriptionColumn2.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // idColumn belongs to this grid only and holds the group label written by FillGrid.
            // Rows here carry four values.
            m_siteDetailsGrid.Columns.AddRange(new DataGridViewColumn[] { idColumn, partColumn2, quantityColumn2, descriptionColumn2 });
            m_siteDetailsGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
            m_siteDetailsGrid.Name = "m_siteDetailsGrid";
            m_siteDetailsGrid.ReadOnly = true;
            m_siteDetailsGrid.RowHeadersVisible = false;
            m_siteDetailsGrid.ShowEditingIcon = false;
            m_siteDetailsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_siteDetailsGrid.Dock = DockStyle.Fill;
            m_siteDetailsGrid.TabIndex = 0;
            // With Dock set to Fill, the grid's size is still held between these bounds.
            m_siteDetailsGrid.MinimumSize = new Size(300, 100);
            m_siteDetailsGrid.MaximumSize = new Size(600, 450);

            m_siteDetailsGrid.SelectionChanged += new System.EventHandler(OnSelectionChanged);

            // Add the controls to the panel
            Controls.Add(m_dataGrid);

            // Listen for document changes
            m_doc.EnvironmentChanged += UpdateData;
        }

        /// <summary>
        /// Indicates whether the antenna currently has lighting protection.
        /// </summary>
        /// <returns>
        /// true - at least one antenna has lighting protection
        /// false - No antenna has lighting protection
        /// </returns>
        public bool HasLP()
        {
            // Reads the Site Details field, so the result reflects the last UpdateSiteData call,
            // not UpdateData.
            if (lightningProtectors.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Indicates whether the antenna currently has lighting protection.
        /// </summary>
        /// <returns>
        /// true - at least one antenna has lighting protection
        /// false - No antenna has lighting protection
        /// </returns>
        public bool HasLP2N()
        {
            // Reads the 2N Site Details field, which only an "IH2N" site fills.
            if (lightningProtectors2N.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Gets the number of cables that are used.
        /// </summary>
        /// <returns>
        /// The number of cables.
        /// </returns>
        public int CableCount()
        {
            // Sums conversion and extension quantities: conversion {X: 2} and extension {Y: 1}
            // give 3. The total is also kept in m_cableCount.
            m_cableCount = 0;
            foreach (KeyValuePair<string, RowEntry> kvp in conversionCables)
                m_cableCount += kvp.Value.quantity;
            foreach (KeyValuePair<string, RowEntry> kvp in extensionCables)
                m_cableCount += kvp.Value.quantity;
            return m_cableCount;
        }

        /// <summary>
        /// Gets the number of cables that are used for 2N.
        /// </summary>
        /// <returns>
        /// The number of cables for 2N.
        /// </returns>
        public int CableCount2N()
        {
            // Same sum as CableCount, over the 2N dictionaries.
            m_cableCount2N = 0;
            foreach (KeyValuePair<string, RowEntry> kvp in conversionCables2N)
                m_cableCount2N += kvp.Value.quantity;
            foreach (KeyValuePair<string, RowEntry> kvp in extensionCables2N)
                m_cableCount2N += kvp.Value.quantity;
            return m_cableCount2N;
        }

        /// <summary>
        /// Gets the number of antennas that are used.
        /// </summary>
        /// <returns>
        /// The number of antennas.
        /// </returns>
        public int AntennaCount()
        {
            // Counts units, not part numbers: two entries with quantities 2 and 1 give 3.
            m_antennaCount = 0;
            foreach (KeyValuePair<string, RowEntry> kvp in antennas)
                m_antennaCount += kvp.Value.quantity;
            return m_antennaCount;
        }

        /// <summary>
        /// Gets the number of antennas that are used for 2N.
        /// </summary>
        /// <returns>
        /// The number of antennas for 2N mode.
        /// </returns>
        public int AntennaCount2N()
        {
            m_antennaCount2N = 0;
            foreach (KeyValuePair<string, RowEntry> kvp in antennas2N)
                m_antennaCount2N += kvp.Value.quantity;
            return m_antennaCount2N;
        }

        /// <summary>
        /// Indicates whether there is a MIMO Antenna used.
        /// </summary>
        /// <returns>
        /// true or false
        /// </returns>
        public bool HasMIMO()
        {
            m_hasMIMO = false;
            foreach (KeyValuePair<string, RowEntry> kvp in antennas)
            {
                // Each antenna is looked up by its part number. The "MIMO" match is
                // case-sensitive, and any single match makes the result true.
                if(m_doc.GetAntenna(kvp.Key).Type.Contains("MIMO"))
                    m_hasMIMO = true;
            }
            return m_hasMIMO;
        }

        /// <summary>
        /// Indicates whether there is a MIMO Antenna used for 2N mode.
        /// </summary>
        /// <returns>
        /// true or false
        /// </returns>
        public bool HasMIMO2N()
        {
            m_hasMIMO2N = false;
            foreach (KeyValuePair<string, RowEntry> kvp in antennas2N)
            {
                if (m_doc.GetAntenna(kvp.Key).Type.Contains("MIMO"))
                    m_hasMIMO2N = true;
            }
            return m_hasMIMO2N;
        }

        /// <summary>
        /// Creates a list of strings of the antenna types where any
        /// remaining random antennas are designated as "none".
        /// </summary>
        /// <returns>
        /// list of strings of antenna types
        /// </returns>
        public List<string> AntennaTypeList()
        {
            // The same list instance is cleared and returned on every call, so a list a caller
            // kept from an earlier call changes too.
            m_antennaTypeList.Clear();

            foreach (KeyValuePair<string, RowEntry> kvp in antennas)
            {
                // One entry per unit: a part with quantity 2 adds its type twice.
                for (int i = 0; i < kvp.Value.quantity; i++)
                    m_antennaTypeList.Add(m_doc.GetAntenna(kvp.Key).Type);
            }

            // The list is padded to at least three entries, and longer lists are kept whole.
            // Example: one antenna gives [type, "none", "none"].
            while (m_antennaTypeList.Count < 3)
                m_antennaTypeList.Add("none");

            return m_antennaTypeList;
        }

        /// <summary>
        /// Creates a list of strings of the antenna types where any
        /// remaining random antennas are designated as "none" for
        /// 2N mode.
        /// </summary>
        /// <returns>
        /// list of strings of antenna types
        /// </returns>
        public List<string> AntennaTypeList2N()
        {
            m_antennaTypeList2N.Clear();

            // Same building rule as AntennaTypeList, over the 2N antennas.
            foreach (KeyValuePair<string, RowEntry> kvp in antennas2N)
            {
                for (int i = 0; i < kvp.Value.quantity; i++)
                    m_antennaTypeList2N.Add(m_doc.GetAntenna(kvp.Key).Type);
            }

            while (m_antennaTypeList2N.Count < 3)
                m_antennaTypeList2N.Add("none");

            return m_antennaTypeList2N;
        }

        /// <summary>
        /// Gets or sets the background color of the data grid view.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
                // Keeps the grid's empty area in step with the panel's back color.
                m_dataGrid.BackgroundColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the default cells.
        /// </summary>
        public Color DefaultCells
        {
            get
            {
                return m_dataGrid.DefaultCellStyle.BackColor;
            }

            set
            {
                m_dataGrid.DefaultCellStyle.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of alttenate cells.
        /// </summary>
        public Color AlternateCells
        {
            get
            {
                return m_dataGrid.AlternatingRowsDefaultCellStyle.BackColor;
            }

            set
            {
                m_dataGrid.AlternatingRowsDefaultCellStyle.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of selected cells.
        /// </summary>
        public Color SelectedCells
        {
            get
            {
                return m_dataGrid.DefaultCellStyle.SelectionBackColor;
            }

            set
            {
                // Set on both styles so a selected row looks the same on default and alternating
                // rows.
                m_dataGrid.DefaultCellStyle.SelectionBackColor = value;
                m_dataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = value;
            }
        }

        /// <summary>
        /// Updates the data displayed in the grid.
        /// </summary>
        public void UpdateData()
        {
            // Clear the existing data
            m_dataGrid.Rows.Clear();

            // Create collections to store data
            Dictionary<string, RowEntry> antennas = new Dictionary<string, RowEntry>();
            // These locals hide the fields of the same names. UpdateData therefore leaves the Site
            // Details dictionaries untouched, along with HasLP, CableCount, AntennaCount and the
            // other accessors that read them.
            Dictionary<string, RowEntry> extensionCables = new Dictionary<string, RowEntry>();
            Dictionary<string, RowEntry> lightningProtectors = new Dictionary<string, RowEntry>();
            Dictionary<string, RowEntry> conversionCables = new Dictionary<string, RowEntry>();
            Dictionary<string, RowEntry> radios = new Dictionary<string, RowEntry>();
            Dictionary<string, RowEntry> misc = new Dictionary<string, RowEntry>();

            // Keep track of sites
            int siteCount = 0;

            // Iterate over all items in the network
            foreach (NetworkItem item in m_doc.GetItems())
            {
                // Check if it's a site
                if (item is NetworkSite)
                {
                    RowEntry rowEntry;
                    List<Component> components;
                    List<Connection> connections;

                    // Get the components and connections
                    (item as NetworkSite).GetCompAndCon(out components, out connections);

                    // Iterate over the components
                    foreach (Component component in components)
                    {
                        Part part = component.GetDetails();

                        // Determine which collection to use
                        Dictionary<string, RowEntry> collection;
                        switch (component.Type)
                        {
                            case HardwareComponent.RADIO:
                                collection = radios;
                                break;
                            case HardwareComponent.LIGHTNING_PROTECTOR:
                                collection = lightningProtectors;
                                break;
                            case HardwareComponent.ANTENNA:
                                collection = antennas;
                                break;
                            default:
                                collection = misc;
                                break;
                        }

                        // Get the part details
                        if (part != null)
                        {
                            // Check if the part number already exists
                            if (collection.TryGetValue(part.PartNumber, out rowEntry))
                            {
                                // Increment the quantity
                                rowEntry.quantity++;
                                // RowEntry is a struct, so TryGetValue hands back a copy and the
                                // incremented copy does not reach the dictionary. The old entry is
                                // removed and the copy is re-added under the same part number.
                                collection.Remove(part.PartNumber);
                            }
                            else
                            {
                                // Set the row data
                                rowEntry.partNumber = part.PartNumber;
                                rowEntry.quantity = 1;
                                rowEntry.description = part.Description;
                            }

                            // Add the entry to the list
                            collection.Add(part.PartNumber, rowEntry);
                        }
                    }

                    // Iterate over the connections
                    List<Part> conversion = new List<Part>();
                    List<Part> extension = new List<Part>();
                    List<Part> other = new List<Part>();
                    foreach (Connection connection in connections)
                    {
                        switch (connection.Type)
                        {
                            case HardwareComponent.CONVERSION_CABLE:
                                if (connection.Cables != null)
                                    conversion.AddRange(connection.Cables);
                                break;
                            case HardwareComponent.EXTENSION_CABLE:
                                if (connection.Cables != null)
                                    extension.AddRange(connection.Cables);
                                break;
                                // If the cable is a mixed Ext/Conversion connection, make sure
                                // to process it and add accordingly to conversion or extension.
                            case HardwareComponent.EXT_CON_CABLES:
                                Cable[] cables = connection.Cables;
                                if (cables != null)
                                {
                                    // GetUpperBound(0) is the last index, so a value of at least 1
                                    // means two or more cables.
                                    if (cables.GetUpperBound(0) >= 1)
                                    {
                                        // The loop visits each adjacent pair (j, j + 1); two
                                        // cables give a single pass. By default the first cable of
                                        // a pair counts as conversion and the second as extension.
                                        for (int j = 0; j < cables.GetUpperBound(0); j++)
                                        {
                                            //This is to make sure the longer mixed ext/conversion cable is indeded first
                                            if (cables[j].Length > cables[j+1].Length)
                                            {
                                                // The pair is swapped when the first cable is the
                                                // longer one and either it has equal connectors or
                                                // the second has differing ones. Equal connectors
                                                // mark an extension. Example: lengths 10 with equal
                                                // connectors, then 3 with differing connectors, give
                                                // extension 10 and conversion 3.
                                                if(cables[j].Connector1 == cables[j].Connector2 || cables[j+1].Connector1 != cables[j+1].Connector2)
                                                {
                                                    conversion.Add(cables[j + 1]);
                                                    extension.Add(cables[j]);
                                                    continue;
                                                }
                                            }

                                            conversion.Add(cables[j]);
                                            extension.Add(cables[j + 1]);
                                        }
                                    }
                                    else
                                    {
                                        // A lone cable in a mixed connection is always counted as
                                        // conversion.
                                        conversion.Add(cables[0]);
                                    }

                                }
                                break;
                            default:
                                if (connection.Cables != null)
                                    other.AddRange(connection.Cables);
                                break;
                        }
                    }

                    // Add all the conversion cables
                    foreach (Part part in conversion)
                    {
                        if (part != null)
                        {
                            // Check if the part number already exists
                            if (conversionCables.TryGetValue(part.PartNumber, out rowEntry))
                            {
                                // Increment the quantity
                                rowEntry.quantity++;
                                conversionCables.Remove(part.PartNumber);
                            }
                            else
                            {
                                // Set the row data
                                rowEntry.partNumber = part.PartNumber;
                                rowEntry.quantity = 1;
                                rowEntry.description = part.Description;
                            }

                            // Add the entry to the list
                            conversionCables.Add(part.PartNumber, rowEntry);
                        }
                    }

                    // Add all the extension cables
                    foreach (Part part in extension)
                    {
                        if (part != null)
                        {
                            // Check if the part number already exists
                            if (extensionCables.TryGetValue(part.PartNumber, out rowEntry))
                            {
                                // Increment the quantity
                                rowEntry.quantity++;
                                extensionCables.Remove(part.PartNumber);
                            }
                            else
                            {
                                // Set the row data
                                rowEntry.partNumber = part.PartNumber;
                                rowEntry.quantity = 1;
                                rowEntry.description = part.Description;
                            }

                            // Add the entry to the list
                            extensionCables.Add(part.PartNumber, rowEntry);
                        }
                    }

                    // Add other items
                    foreach (Part part in other)
                    {
                        if (part != null)
                        {
                            // Check if the part number already exists
                            if (misc.TryGetValue(part.PartNumber, out rowEntry))
                            {
                                // Increment the quantity
                                rowEntry.quantity++;
                                misc.Remove(part.PartNumber);
                            }
                            else
                            {
                                // Set the row data
                                rowEntry.partNumber = part.PartNumber;
                                rowEntry.quantity = 1;
                                rowEntry.description = part.Description;
                            }

                            // Add the entry to the list
                            misc.Add(part.PartNumber, rowEntry);
                        }
                    }

                    // Increment the site count
                    siteCount++;
                }
            }
            // Add the rows to the grid
            foreach (KeyValuePair<string, RowEntry> kvp in radios)
                m_dataGrid.Rows.Add(new string[] { kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            // Rows are grouped as radios, conversion cables, lightning protectors, extension
            // cables, antennas, then misc. Within a group they follow dictionary enumeration
            // order. Export re-sorts by part number, while the printout keeps this order.
            foreach (KeyValuePair<string, RowEntry> kvp in conversionCables)
                m_dataGrid.Rows.Add(new string[] { kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            foreach (KeyValuePair<string, RowEntry> kvp in lightningProtectors)
                m_dataGrid.Rows.Add(new string[] { kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            foreach (KeyValuePair<string, RowEntry> kvp in extensionCables)
                m_dataGrid.Rows.Add(new string[] { kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            foreach (KeyValuePair<string, RowEntry> kvp in antennas)
                m_dataGrid.Rows.Add(new string[] { kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            foreach (KeyValuePair<string, RowEntry> kvp in misc)
                m_dataGrid.Rows.Add(new string[] { kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });

            // Check if we need to add the weather proofing kit
            if (m_doc.OutdoorApplication && m_doc.LightningProtection && siteCount > 0)
            {
                // Calculate the number of kits
                siteCount = (siteCount - 1) / 10;
                // Together with the division above, this gives one kit per ten sites, rounded up:
                // 1 to 10 sites give 1, 11 give 2, 25 give 3. The siteCount > 0 test matters
                // because with 0 sites, (0 - 1) / 10 truncates to 0 and the formula would still
                // yield 1.
                siteCount++;

                // Add the row
                Part part = m_doc.DefaultWeatherProofingKit;
                // The kit row is added after all grouped rows and is not merged with any row of
                // the same part number.
                m_dataGrid.Rows.Add(new string[] { part.PartNumber, siteCount.ToString(), part.Description });
            }
        }

        /// <summary>
        /// Checks if the particular part number is one of the 2 dual antenna parts.
        /// </summary>
        /// <param name="partNum">Part Number</param>
        /// <returns>true or false</returns>
        public bool IsDualAntennaPartNum(string partNum)
        {
            // Exact, case-sensitive match against the two part numbers.
            if (partNum == "A2503S6-O" || partNum == "A2506NJ6-O")
                return true;

            return false;
        }

        /// <summary>
        /// Updates the data displayed in the Site Details section.
        /// </summary>
        public void UpdateSiteData(NetworkSite mySite)
        {
            // Clear the existing data
            m_siteDetailsGrid.Rows.Clear();

            // Keep track of sites
            int siteCount = 0;

                RowEntry rowEntry;
                List<Component> components;
                List<Connection> connections;

                List<Component> components2N = new List<Component>();
                List<Connection> connections2N = new List<Connection>();

            // Get the components and connections
            if (mySite.Radio.PartNumber.Contains("IH2N"))
            {
                mySite.GetCompAndCon(out components, out connections, mySite.Hardware);
                mySite.GetCompAndCon(out components2N, out connections2N, mySite.Hardware2N);
            }
            else
            {
                // A single hardware set: everything goes into the first set of dictionaries.
                mySite.GetCompAndCon(out components, out connections);
            }

            // Iterate over the components
            foreach (Component component in components)
            {
                // Unlike UpdateData, this method fills the field dictionaries that HasLP,
                // CableCount, AntennaCount and the other accessors read.
                Part        part = component.GetDetails();
                Dictionary<string, RowEntry>
                            collection;

                // Determine which collection to use
                switch (component.Type)
                {
                    case HardwareComponent.RADIO:
                        collection = radios;
                        break;
                    case HardwareComponent.LIGHTNING_PROTECTOR:
                        collection = lightningProtectors;
                        break;
                    case HardwareComponent.ANTENNA:
                        collection = antennas;
                        break;
                    default:
                        collection = misc;
                        break;
                }

                // Get the part details
                if (part != null)
                {
                    // Check if the part number already exists
                    if (collection.TryGetValue(part.PartNumber, out rowEntry))
                    {
                        // Increment the quantity
                        rowEntry.quantity++;
                        // Same copy-and-replace as in UpdateData, because RowEntry is a struct.
                        collection.Remove(part.PartNumber);
                    }
                    else
                    {
                        // Set the row data
                        rowEntry.partNumber = part.PartNumber;
                        rowEntry.quantity = 1;
                        rowEntry.description = part.Description;
                    }

                    // Add the entry to the list
                    collection.Add(part.PartNumber, rowEntry);
                }
            }

            // Iterate over the connections
            List<Part> conversion = new List<Part>();
            List<Part> extension = new List<Part>();
            List<Part> other = new List<Part>();
            foreach (Connection connection in connections)
            {
                switch (connection.Type)
                {
                    case HardwareComponent.CONVERSION_CABLE:
                        if (connection.Cables != null)
                            conversion.AddRange(connection.Cables);
                        break;
                    case HardwareComponent.EXTENSION_CABLE:
                        if (connection.Cables != null)
                            extension.AddRange(connection.Cables);
                        break;
                        // If the cable is a mixed Ext/Conversion connection, make sure
                        // to process it and add accordingly to conversion or extension.
                    case HardwareComponent.EXT_CON_CABLES:
                        Cable[] cables = connection.Cables;
                        if (cables != null)
                        {
                            if (cables.GetUpperBound(0) >= 1)
                            {
                                // Same pairing rule as in UpdateData.
                                for (int i = 0; i < cables.GetUpperBound(0); i++)
                                {
                                    //This is to make sure the longer mixed ext/conversion cable is indeded first
                                    if (cables[i].Length > cables[i + 1].Length)
                                    {
                                        if (cables[i].Connector1 == cables[i].Connector2 || cables[i + 1].Connector1 != cables[i + 1].Connector2)
                                        {
                                            conversion.Add(cables[i + 1]);
                                            extension.Add(cables[i]);
                                            continue;
                                        }
                                    }

                                    conversion.Add(cables[i]);
                                    extension.Add(cables[i + 1]);
                                }
                            }
                            else
                            {
                                conversion.Add(cables[0]);
                            }

                        }
                        break;
                    default:
                        if (connection.Cables != null)
                            other.AddRange(connection.Cables);
                        break;
                }
            }

            // Add all the conversion cables
            foreach (Part part in conversion)
            {
                if (part != null)
                {
                    // Check if the part number already exists
                    if (conversionCables.TryGetValue(part.PartNumber, out rowEntry))
                    {
                        // Increment the quantity
                        rowEntry.quantity++;
                        conversionCables.Remove(part.PartNumber);
                    }
                    else
                    {
                        // Set the row data
                        rowEntry.partNumber = part.PartNumber;
                        rowEntry.quantity = 1;
                        rowEntry.description = part.Description;
                    }

                    // Add the entry to the list
                    conversionCables.Add(part.PartNumber, rowEntry);
                }
            }

            // Add all the extension cables
            foreach (Part part in extension)
            {
                if (part != null)
                {
                    // Check if the part number already exists
                    if (extensionCables.TryGetValue(part.PartNumber, out rowEntry))
                    {
                        // Increment the quantity
                        rowEntry.quantity++;
                        extensionCables.Remove(part.PartNumber);
                    }
                    else
                    {
                        // Set the row data
                        rowEntry.partNumber = part.PartNumber;
                        rowEntry.quantity = 1;
                        rowEntry.description = part.Description;
                    }

                    // Add the entry to the list
                    extensionCables.Add(part.PartNumber, rowEntry);
                }
            }

            // Add other items
            foreach (Part part in other)
            {
                if (part != null)
                {
                    // Check if the part number already exists
                    if (misc.TryGetValue(part.PartNumber, out rowEntry))
                    {
                        // Increment the quantity
                        rowEntry.quantity++;
                        misc.Remove(part.PartNumber);
                    }
                    else
                    {
                        // Set the row data
                        rowEntry.partNumber = part.PartNumber;
                        rowEntry.quantity = 1;
                        rowEntry.description = part.Description;
                    }

                    // Add the entry to the list
                    misc.Add(part.PartNumber, rowEntry);
                }
            }

            // Remove from Misc and add to their respective ext/convert cable
            List<string> partsToRemove = MiscToCable(false, out extensionCables, out conversionCables, misc);
            // MiscToCable is still enumerating misc while it collects part numbers, so the removal
            // happens here, after it returns. Removing inside its loop would throw.
            foreach (string partToRemove in partsToRemove)
                misc.Remove(partToRemove);

            if (mySite.Radio.PartNumber.Contains("IH2N"))
            {
                foreach (Component component in components2N)
                {
                    // The second hardware set fills the 2N fields, kept apart from the first set.
                    Part        part = component.GetDetails();
                    Dictionary<string, RowEntry>
                                collection;

                    // Determine which collection to use
                    switch (component.Type)
                    {
                        case HardwareComponent.RADIO:
                            collection = radios2N;
                            break;
                        case HardwareComponent.LIGHTNING_PROTECTOR:
                            collection = lightningProtectors2N;
                            break;
                        case HardwareComponent.ANTENNA:
                            collection = antennas2N;
                            break;
                        default:
                            collection = misc2N;
                            break;
                    }

                    // Get the part details
                    if (part != null)
                    {
                        // Check if the part number already exists
                        if (collection.TryGetValue(part.PartNumber, out rowEntry))
                        {
                            // Increment the quantity
                            rowEntry.quantity++;
                            collection.Remove(part.PartNumber);
                        }
                        else
                        {
                            // Set the row data
                            rowEntry.partNumber = part.PartNumber;
                            rowEntry.quantity = 1;
                            rowEntry.description = part.Description;
                        }

                        // Add the entry to the list
                        collection.Add(part.PartNumber, rowEntry);
                    }
                }

                // Iterate over the connections
                conversion = new List<Part>();
                extension = new List<Part>();
                other = new List<Part>();
                foreach (Connection connection in connections2N)
                {
                    switch (connection.Type)
                    {
                        case HardwareComponent.CONVERSION_CABLE:
                            if (connection.Cables != null)
                                conversion.AddRange(connection.Cables);
                            break;
                        case HardwareComponent.EXTENSION_CABLE:
                            if (connection.Cables != null)
                                extension.AddRange(connection.Cables);
                            break;
                        // If the cable is a mixed Ext/Conversion connection, make sure
                        // to process it and add accordingly to conversion or extension.
                        case HardwareComponent.EXT_CON_CABLES:
                            Cable[] cables = connection.Cables;
                            if (cables != null)
                            {
                                if (cables.GetUpperBound(0) >= 1)
                                {
                                    // Same pairing rule as in UpdateData, feeding the 2N lists.
                                    for (int i = 0; i < cables.GetUpperBound(0); i++)
                                    {
                                        //This is to make sure the longer mixed ext/conversion cable is indeded first
                                        if (cables[i].Length > cables[i + 1].Length)
                                        {
                                            if (cables[i].Connector1 == cables[i].Connector2 || cables[i + 1].Connector1 != cables[i + 1].Connector2)
                                            {
                                                conversion.Add(cables[i + 1]);
                                                extension.Add(cables[i]);
                                                continue;
                                            }
                                        }

                                        conversion.Add(cables[i]);
                                        extension.Add(cables[i + 1]);
                                    }
                                }
                                else
                                {
                                    conversion.Add(cables[0]);
                                }

                            }
                            break;
                        default:
                            if (connection.Cables != null)
                                other.AddRange(connection.Cables);
                            break;
                    }
                }

                // Add all the conversion cables
                foreach (Part part in conversion)
                {
                    if (part != null)
                    {
                        // Check if the part number already exists
                        if (conversionCables2N.TryGetValue(part.PartNumber, out rowEntry))
                        {
                            // Increment the quantity
                            rowEntry.quantity++;
                            conversionCables2N.Remove(part.PartNumber);
                        }
                        else
                        {
                            // Set the row data
                            rowEntry.partNumber = part.PartNumber;
                            rowEntry.quantity = 1;
                            rowEntry.description = part.Description;
                        }

                        // Add the entry to the list
                        conversionCables2N.Add(part.PartNumber, rowEntry);
                    }
                }

                // Add all the extension cables
                foreach (Part part in extension)
                {
                    if (part != null)
                    {
                        // Check if the part number already exists
                        if (extensionCables2N.TryGetValue(part.PartNumber, out rowEntry))
                        {
                            // Increment the quantity
                            rowEntry.quantity++;
                            extensionCables2N.Remove(part.PartNumber);
                        }
                        else
                        {
                            // Set the row data
                            rowEntry.partNumber = part.PartNumber;
                            rowEntry.quantity = 1;
                            rowEntry.description = part.Description;
                        }

                        // Add the entry to the list
                        extensionCables2N.Add(part.PartNumber, rowEntry);
                    }
                }

                // Add other items
                foreach (Part part in other)
                {
                    if (part != null)
                    {
                        // Check if the part number already exists
                        if (misc2N.TryGetValue(part.PartNumber, out rowEntry))
                        {
                            // Increment the quantity
                            rowEntry.quantity++;
                            misc2N.Remove(part.PartNumber);
                        }
                        else
                        {
                            // Set the row data
                            rowEntry.partNumber = part.PartNumber;
                            rowEntry.quantity = 1;
                            rowEntry.description = part.Description;
                        }

                        // Add the entry to the list
                        misc2N.Add(part.PartNumber, rowEntry);
                    }
                }

                // Remove from Misc and add to their respective ext/convert cable
                List<string> partsToRemoveFromMisc = MiscToCable(true, out extensionCables2N, out conversionCables2N, misc2N);
                // Same deferred removal from misc as for the first set.
                foreach (string partToRemove in partsToRemoveFromMisc)
                    misc2N.Remove(partToRemove);

                // The combined dictionaries are rebuilt as fresh copies of the first set on each
                // call. Because RowEntry is a struct, later quantity changes in them do not reach
                // radios, antennas and the others. Radios are not merged with radios2N, so
                // allRadios holds the first set only.
                allRadios = new Dictionary<string, RowEntry>(radios);
                allConversionCables = new Dictionary<string, RowEntry>(conversionCables);
                allLightningProtectors = new Dictionary<string, RowEntry>(lightningProtectors);
                allExtensionCables = new Dictionary<string, RowEntry>(extensionCables);
                allAntennas = new Dictionary<string, RowEntry>(antennas);
                allMisc = new Dictionary<string, RowEntry>(misc);

                // LP
                foreach(KeyValuePair<string, RowEntry> kvp2N in lightningProtectors2N)
                {
                    RowEntry rowEntry2N = new RowEntry();
                    // A part number present in both sets gets its quantities summed: 1 in the
                    // first set and 1 in 2N give 2. TryGetValue overwrites the RowEntry created
                    // above. allLightningProtectors has exactly the keys of lightningProtectors at
                    // this point, so Remove and Add replace one entry and never meet a duplicate.
                    if (lightningProtectors.TryGetValue(kvp2N.Value.partNumber, out rowEntry2N))
                    {
                        rowEntry2N.quantity += kvp2N.Value.quantity;

                        allLightningProtectors.Remove(rowEntry2N.partNumber);
                        allLightningProtectors.Add(rowEntry2N.partNumber, rowEntry2N);
                    }
                    else
                    {
                        // A part number found only in the 2N set is added as it is.
                        allLightningProtectors.Add(kvp2N.Value.partNumber, kvp2N.Value);
                    }
                }

                // Cable - Conversion
                foreach (KeyValuePair<string, RowEntry> kvp2N in conversionCables2N)
                {
                    RowEntry rowEntry2N = new RowEntry();
                    // Same merge as for lightning protectors.
                    if (conversionCables.TryGetValue(kvp2N.Value.partNumber, out rowEntry2N))
                    {
                        rowEntry2N.quantity += kvp2N.Value.quantity;

                        allConversionCables.Remove(rowEntry2N.partNumber);
                        allConversionCables.Add(rowEntry2N.partNumber, rowEntry2N);
                    }
                    else
                    {
                        allConversionCables.Add(kvp2N.Value.partNumber, kvp2N.Value);
                    }
                }

                // Cable - Extension
                foreach (KeyValuePair<string, RowEntry> kvp2N in extensionCables2N)
                {
                    RowEntry rowEntry2N = new RowEntry();
                    // Same merge as for lightning protectors.
                    if (extensionCables.TryGetValue(kvp2N.Value.partNumber, out rowEntry2N))
                    {
                        rowEntry2N.quantity += kvp2N.Value.quantity;

                        allExtensionCables.Remove(rowEntry2N.partNumber);
                        allExtensionCables.Add(rowEntry2N.partNumber, rowEntry2N);
                    }
                    else
                    {
                        allExtensionCables.Add(kvp2N.Value.partNumber, kvp2N.Value);
                    }
                }

                //check if the type of antenna is dual.
                if (((Antenna)mySite.Antennas[0].Details).Type.Contains("Dual"))
                {
                    //Need to remove the single antenna from 2N. When the dual antenna income is sent to the radio connected to opt port, we don't need to 
                    //see it added to the list. We just need to see the qty of antenna for opt port radio. If it is 1 with the dual antenna type, we don't 
                    //make it 0, otherwise it just won't show up.
                    foreach(KeyValuePair<string, RowEntry> kvp2N in antennas2N)
                    {
                        // Only an entry whose part number is one of the two dual antenna parts is
                        // dropped from the second set, and it goes with its whole quantity.
                        if(IsDualAntennaPartNum(kvp2N.Value.partNumber))
                        {
                            // Removing from antennas2N while it is being enumerated invalidates
                            // the enumerator, so the loop must stop right after this removal. At
                            // most one dual antenna entry is dropped per call.
                            antennas2N.Remove(kvp2N.Value.partNumber);
                            break;
                        }
                    }
                        
                }

                // Antenna
                foreach (KeyValuePair<string, RowEntry> kvp2N in antennas2N)
                {
                    RowEntry rowEntry2N = new RowEntry();
                    // Runs after the dual antenna entry has been dropped, so that entry is not
                    // summed in.
                    if (antennas.TryGetValue(kvp2N.Value.partNumber, out rowEntry2N))
                    {
                        rowEntry2N.quantity += kvp2N.Value.quantity;

                        allAntennas.Remove(rowEntry2N.partNumber);
                        allAntennas.Add(rowEntry2N.partNumber, rowEntry2N);
                    }
                    else
                    {
                        allAntennas.Add(kvp2N.Value.partNumber, kvp2N.Value);
                    }
                }

                // Misc
                foreach (KeyValuePair<string, RowEntry> kvp2N in misc2N)
                {
                    RowEntry rowEntry2N = new RowEntry();
                    // Same merge as for lightning protectors, using misc after its cables were
                    // moved out.
                    if (misc.TryGetValue(kvp2N.Value.partNumber, out rowEntry2N))
                    {
                        rowEntry2N.quantity += kvp2N.Value.quantity;

                        allMisc.Remove(rowEntry2N.partNumber);
                        allMisc.Add(rowEntry2N.partNumber, rowEntry2N);
                    }
                    else
                    {
                        allMisc.Add(kvp2N.Value.partNumber, kvp2N.Value);
                    }
                }
            }

            // Increment the site count
            siteCount++;

            // Bind to Site Details grid
            if (mySite.Radio.PartNumber.Contains("IH2N"))
            {
                //check to see if it is M2201A
                if (((Antenna)mySite.Antennas[0].Details).Type.Contains("Dual"))
                {
                    // Dual antenna: one block built from the combined lists, with no prefix.
                    FillGrid("", allRadios, allConversionCables, allLightningProtectors, allExtensionCables, allAntennas, allMisc);
                }
                else //for M2401A, send radio A and B by itself
                {
                    // Otherwise each hardware set gets its own numbered block, prefixed A and B.
                    FillGrid("A", radios, conversionCables, lightningProtectors, extensionCables, antennas, misc);
                    radios2N.Clear(); //clear this list because the actual radio 2N is radio A in the above function
                    // With radios2N emptied, block B has no radio rows. Its numbering still starts
                    // at B2, because FillGrid moves past the radio number either way.
                    FillGrid("B", radios2N, conversionCables2N, lightningProtectors2N, extensionCables2N, antennas2N, misc2N);
                }
            }
            else
            {
                FillGrid("", radios, conversionCables, lightningProtectors, extensionCables, antennas, misc);
            }
        }

        /// <summary>
        /// Fill the grid for Site Details
        /// </summary>
        /// <param name="prefix">Prefix of the grid</param>
        /// <param name="radios">Radio list</param>
        /// <param name="conversionCables">Cable list</param>
        /// <param name="lightningProtectors">Lightning Protector list</param>
        /// <param name="extensionCables">Extension list</param>
        /// <param name="antennas">Antenna list</param>
        /// <param name="misc">Misc list</param>
        private void FillGrid(string prefix, Dictionary<string, RowEntry> radios, Dictionary<string, RowEntry> conversionCables, 
                            Dictionary<string, RowEntry> lightningProtectors, Dictionary<string, RowEntry> extensionCables, Dictionary<string, RowEntry> antennas, 
                            Dictionary<string, RowEntry> misc)
        {
            // temp numbers the groups. The radio group is always labelled 1 without the prefix,
            // and temp moves past 1 even with no radios, so the first other group is always 2.
            // Empty groups take no number. Example with prefix "A" and no lightning protectors:
            // radios "1", conversion "A2", extension "A3", antennas "A4", misc "-".
            int temp = 1;
            string tempRadio = "";
            string tempConvert = "";
            string tempLP = "";
            string tempExtension = "";
            string tempAntenna = "";

            //empty check
            if (radios.Count > 0)
            {
                tempRadio = (temp).ToString();
            }
            temp++;

            foreach (KeyValuePair<string, RowEntry> kvp in radios)
            {
                m_siteDetailsGrid.Rows.Add(new string[] { tempRadio, kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            }

            //empty check
            if (conversionCables.Count > 0)
            {
                // prefix + temp is already a string. An empty prefix gives plain numbers.
                tempConvert = (prefix + temp).ToString();
                temp++;

            }
            foreach (KeyValuePair<string, RowEntry> kvp in conversionCables)
            {
                m_siteDetailsGrid.Rows.Add(new string[] { tempConvert, kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            }

            //empty check
            if (lightningProtectors.Count > 0)
            {
                tempLP = (prefix + temp).ToString();
                temp++;
            }
            foreach (KeyValuePair<string, RowEntry> kvp in lightningProtectors)
            {
                m_siteDetailsGrid.Rows.Add(new string[] { tempLP, kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            }

            //empty check
            if (extensionCables.Count > 0)
            {
                tempExtension = (prefix + temp).ToString();
                temp++;
            }
            foreach (KeyValuePair<string, RowEntry> kvp in extensionCables)
            {
                m_siteDetailsGrid.Rows.Add(new string[] { tempExtension, kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            }

            //empty check
            if (antennas.Count > 0)
            {
                tempAntenna = (prefix + temp).ToString();
                temp++;
            }
            foreach (KeyValuePair<string, RowEntry> kvp in antennas)
            {
                m_siteDetailsGrid.Rows.Add(new string[] { tempAntenna, kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            }
            foreach (KeyValuePair<string, RowEntry> kvp in misc)
            {
                // Misc rows are never numbered and always carry "-".
                m_siteDetailsGrid.Rows.Add(new string[] { "-", kvp.Key, kvp.Value.quantity.ToString(), kvp.Value.description });
            }
        }

        /// <summary>
        /// Copy any Misc C** part to their respective Ext/Convert parts list.
        /// </summary>
        /// <param name="is2N">2N, true=2N, false=normal</param>
        /// <param name="extCables">Extension Cable collection. out as reference collection</param>
        /// <param name="convCables">Conversion Cable collection. out as reference collection</param>
        /// <param name="misc">Miscellaneous collection. In as reference collection</param>
        /// <returns></returns>
        private List<string> MiscToCable(bool is2N, out Dictionary<string, RowEntry> extCables, out Dictionary<string, RowEntry> convCables, Dictionary<string, RowEntry> misc)
        {
            List<string> partsToRemove = new List<string>();

            // The out parameters point at the field dictionaries, not at copies, so the caller's
            // targets end up as the same instances.
            if (is2N)
            {
                extCables = extensionCables2N;
                convCables = conversionCables2N;
            }
            else
            {
                extCables = extensionCables;
                convCables = conversionCables;
            }

            foreach (KeyValuePair<string, RowEntry> kvp in misc)
            {
                // Casting as Cable for two reasons...
                // 1) To access the two connectors and compare
                // 2) Anything bigger result to NullPointerException so it is just more reliable
                //    to make sure it a cable.  (Just Incase CanConvert is not properly filtered)
                Cable tempPart = new Cable();
                RowEntry tempRowEntry = new RowEntry();
                RowEntry firstRowEntry = new RowEntry();

                // Only part numbers starting with "C" are treated as cables. A cable with the same
                // connector on both ends counts as an extension and any other cable as a
                // conversion. This is the same Connector1/Connector2 test used for mixed
                // connections.
                if (kvp.Key.StartsWith("C"))
                {
                    // The misc key is the part number, so it is used directly to look up the cable
                    // in the document.
                    tempPart = m_doc.GetCable(kvp.Key);

                    // Set the row data
                    tempRowEntry.description = tempPart.Description;
                    tempRowEntry.partNumber = tempPart.PartNumber;
                    
                    if (tempPart.Connector1 == tempPart.Connector2)
                    {
                        // Check if the part number already exists
                        if (extCables.TryGetValue(tempPart.PartNumber, out firstRowEntry))
                        {
                            // Case where the cable being put in is a repeated ext cable
                            tempRowEntry.quantity = firstRowEntry.quantity + kvp.Value.quantity;
                        }
                        else
                        {
                            // Case where the cable being put in is a new ext cable
                            tempRowEntry.quantity = kvp.Value.quantity;
                        }
                        // Writing through the indexer adds or replaces the entry. Each moved misc
                        // part number adds its misc quantity to the cable quantity: an existing
                        // entry of 2 with a misc quantity of 1 becomes 3.
                        extCables[tempPart.PartNumber] = tempRowEntry;
                    }
                    else
                    {
                        // Check if the part number already exists
                        if (convCables.TryGetValue(tempPart.PartNumber, out firstRowEntry))
                        {
                            // Case where the cable being put in is a repeated ext cable
                            tempRowEntry.quantity = firstRowEntry.quantity + kvp.Value.quantity;
                        }
                        else
                        {
                            // Case where the cable being put in is a new ext cable
                            tempRowEntry.quantity = kvp.Value.quantity;
                        }
                        convCables[tempPart.PartNumber] = tempRowEntry;
                    }

                    // Part numbers are only collected here. The caller removes them from misc once
                    // this enumeration is over.
                    partsToRemove.Add(tempPart.PartNumber);
                }
            }
            return partsToRemove;
        }


        /// <summary>
        /// Exports the data.
        /// </summary>
        /// <param name="stream">
        /// The stream into which to write the data
        /// </param>
        /// <param name="type">
        /// The format to use
        /// </param>
        public void Export(Stream stream, Common.ExportTypes type)
        {
            // Disposing the StreamWriter also closes the stream, so the caller cannot use it after
            // Export.
            using (StreamWriter writer = new StreamWriter(stream))
            {
                // Update the data
                UpdateData();

                // Create a list to hold the entries
                List<RowEntry> collection = new List<RowEntry>();
                // UpdateData is run first so the export reflects the document as it is now. Cells
                // are read by position (part, quantity, description), matching the column order of
                // the parts grid. Because AllowUserToAddRows is off, there is no empty new-row
                // placeholder among the rows.
                foreach (DataGridViewRow entry in m_dataGrid.Rows)
                {
                    RowEntry temp;
                    temp.partNumber = entry.Cells[0].Value.ToString();
                    // The cells hold text, so the quantity is parsed back into a number.
                    temp.quantity = Convert.ToInt32(entry.Cells[1].Value);
                    temp.description = entry.Cells[2].Value.ToString();
                    collection.Add(temp);
                }

                // Sort the list
                collection.Sort(new RowEntryComparer());

                // Write the data
                switch (type)
                {
                    // Each field is wrapped in double quotes so that commas in a description stay
                    // within one column.
                    case Common.ExportTypes.CSV:
                        writer.WriteLine("Part #,Quantity,Description");
                        foreach (RowEntry entry in collection)
                            writer.WriteLine(string.Format("\"{0}\",\"{1}\",\"{2}\"", entry.partNumber, entry.quantity, entry.description));
                        writer.Flush();
                        break;
                    case Common.ExportTypes.TXT:
                        foreach (RowEntry entry in collection)
                            writer.WriteLine(string.Format("Part #: {0} \tQuantity: {1} \tDescription: {2}", entry.partNumber, entry.quantity, entry.description));
                        writer.Flush();
                        break;
                    case Common.ExportTypes.XML:
                        
                        // Create a writer
                        var settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        settings.OmitXmlDeclaration = false;

                        // The XmlWriter writes straight to the stream, past the StreamWriter. It
                        // is never closed, so the explicit WriteEndElement and Flush are what put
                        // the XML on the stream before the using block closes it.
                        XmlWriter xmlWriter = XmlWriter.Create(stream, settings);
                        
                        // Write the data
                        xmlWriter.WriteComment("Network Parts List:");
                        // The date is formatted in the current culture's long date format.
                        xmlWriter.WriteComment("Generated: " + DateTime.Today.ToLongDateString());
                        xmlWriter.WriteStartElement("PartsList");
                        foreach (RowEntry entry in collection)
                        {
                            xmlWriter.WriteStartElement("Part");
                            xmlWriter.WriteElementString("PartNumber", entry.partNumber);
                            xmlWriter.WriteElementString("Quantity", entry.quantity.ToString());
                            xmlWriter.WriteElementString("Description", entry.description);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                        // Without this flush the buffered XML would be lost when the stream is
                        // closed.
                        xmlWriter.Flush();
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the selection changed event of the grid
        /// </summary>
        /// <param name="sender">
        /// The grid
        /// </param>
        /// <param name="e">
        /// The event parameters
        /// </param>
        private void OnSelectionChanged(object sender, System.EventArgs e)
        {
            // EnableCopy is null when nothing has subscribed.
            if (EnableCopy != null)
                EnableCopy(CanCopy());
        }

        /// <summary>
        /// Gets the document associated with this view.
        /// </summary>
        public NetworkDocument Doc
        {
            get
            {
                return m_doc;
            }
        }

        /// <summary>
        /// Called when the printer's page color is changed.
        /// </summary>
        /// <param name="pageColor">
        /// The color of the page.
        /// </param>
        public void PrepareForPrint(Color pageColor)
        {
            // Clear the selection
            m_dataGrid.CurrentCell = null;
            // CurrentCell is set to null as well, because ClearSelection alone leaves the current
            // cell in place.
            m_dataGrid.ClearSelection();
        }

        /// <summary>
        /// Gets the images to print.
        /// </summary>
        /// <param name="printBackground">
        /// True to print the background
        /// </param>
        /// <returns>
        /// An array of images to send to the printer.
        /// </returns>
        public PrintImage[] GetPrintImages(bool printBackground)
        {
            // Create a graphics object
            Graphics graphics = CreateGraphics();

            // Create a print image
            PrintImage printImage = new PrintImage();
            printImage.FitOnPage = false;
            printImage.FitPageWidth = true;
            printImage.Outline = false;

            // Get the print options
            DataGridPrinter.DataGridPrintOptions options = SetupPrintOptions(printBackground);

            // Get the headers and data
            DataGridPrinter.CellValue[] headers = LoadHeaders();
            DataGridPrinter.CellValue[,] data = LoadData();

            // Print the network
            printImage.Contents = DataGridPrinter.Print(graphics, headers, null, data, options);
            // Disposed only after Print, which draws with it.
            graphics.Dispose();

            // Return the image
            return new PrintImage[] { printImage };
        }

        /// <summary>
        /// Sets the options used to print the data grid.
        /// </summary>
        /// <param name="fill">
        /// Indicates whether to fill the cells with the defined color
        /// </param>
        /// <returns>
        /// The object containing the print options.
        /// </returns>
        private DataGridPrinter.DataGridPrintOptions SetupPrintOptions(bool fill)
        {
            // Define the options
            DataGridPrinter.DataGridPrintOptions options = new DataGridPrinter.DataGridPrintOptions();

            // Set the default row style
            DataGridViewCellStyle gridStyle = m_dataGrid.DefaultCellStyle;
            // Printed rows use the grid's font family at 9 points, whatever size the grid shows.
            options.defaultRowStyle.contentsFont = new Font(gridStyle.Font.Name, 9);
            options.defaultRowStyle.fill = fill;
            options.defaultRowStyle.backColor = gridStyle.BackColor;
            options.defaultRowStyle.foreColor = gridStyle.ForeColor;
            options.defaultRowStyle.padding = new Padding(2, 2, 2, 2);
            options.defaultRowStyle.visible = true;

            // Set the alternating row style
            gridStyle = m_dataGrid.AlternatingRowsDefaultCellStyle;
            options.alternateRowStyle.contentsFont = options.defaultRowStyle.contentsFont;
            options.alternateRowStyle.fill = fill;
            options.alternateRowStyle.backColor = gridStyle.BackColor;
            options.alternateRowStyle.foreColor = gridStyle.ForeColor;
            options.alternateRowStyle.padding = new Padding(2, 2, 2, 2);
            options.alternateRowStyle.visible = true;

            // Set the header row style
            gridStyle = m_dataGrid.ColumnHeadersDefaultCellStyle;
            options.colHeaderStyle.contentsFont = new Font(gridStyle.Font.Name, 9, FontStyle.Bold);
            // Header cells are always filled, whether or not the background is printed.
            options.colHeaderStyle.fill = true;
            options.colHeaderStyle.backColor = gridStyle.BackColor;
            options.colHeaderStyle.foreColor = gridStyle.ForeColor;
            options.colHeaderStyle.padding = new Padding(1, 1, 1, 1);
            options.colHeaderStyle.visible = true;

            // Set the row header options
            options.rowHeaderStyle.visible = false;

            //Set the grid color
            options.gridColor = m_dataGrid.GridColor;

            return options;
        }

        /// <summary>
        /// Loads the headers
        /// </summary>
        private DataGridPrinter.CellValue[] LoadHeaders()
        {
            // Create an array of cell values
            DataGridPrinter.CellValue[] values = new DataGridPrinter.CellValue[m_dataGrid.ColumnCount];

            // Iterate over the columns
            int index = 0;
            foreach (DataGridViewColumn column in m_dataGrid.Columns)
            {
                // Add the value
                // HeaderText: Mono's header cells throw on FormattedValue (row index -1).
                DataGridPrinter.CellValue value = new DataGridPrinter.CellValue(column.HeaderText, column.HeaderCell.FormattedValueType);
                // Headers follow column order, the same order LoadData uses for the cells.
                values[index] = value;
                index++;
            }

            // Return the array
            return values;
        }

        /// <summary>
        /// Loads the data
        /// </summary>
        private DataGridPrinter.CellValue[,] LoadData()
        {
            // Create an array of cell values
            DataGridPrinter.CellValue[,] values = new DataGridPrinter.CellValue[m_dataGrid.RowCount, m_dataGrid.ColumnCount];
            
            // Iterate over the rows
            int rowIndex = 0;
            // RowCount counts only data rows because AllowUserToAddRows is off. Each row is
            // expected to have ColumnCount cells.
            foreach (DataGridViewRow row in m_dataGrid.Rows)
            {
                // Iterate over the cells
                int cellIndex = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Add the value
                    DataGridPrinter.CellValue value = new DataGridPrinter.CellValue(cell.FormattedValue, cell.FormattedValueType);
                    values[rowIndex, cellIndex] = value;
                    cellIndex++;
                }

                // Move to the next row
                rowIndex++;
            }

            // Return the array
            return values;
        }

        /// <summary>
        /// Called when prints are finished.
        /// </summary>
        public void ConcludePrint()
        {
        }

        /// <summary>
        /// Called when the view is closed.
        /// </summary>
        public void CloseView()
        {
            // Clear out the view
            m_doc = null;
            // m_doc is now null, so UpdateData, Export and the other members that read it must not
            // run after CloseView.
            m_dataGrid.Rows.Clear();
            m_dataGrid.Columns.Clear();
        }

        /// <summary>
        /// Indicates whether items can currently be cut.
        /// </summary>
        /// <returns>
        /// True if items can be cut
        /// False otherwise.
        /// </returns>
        public bool CanCut()
        {
            return false;
        }

        /// <summary>
        /// Indicates whether items can currently be copied.
        /// </summary>
        /// <returns>
        /// True if items can be copied
        /// False otherwise.
        /// </returns>
        public bool CanCopy()
        {
            // Copy depends on this check: GetClipboardContent returns null when nothing is
            // selected, and Clipboard.SetDataObject rejects null.
            return (m_dataGrid.SelectedCells.Count > 0);
        }

        /// <summary>
        /// Indicates whether items can currently be pasted.
        /// </summary>
        /// <returns>
        /// True if items can be pasted
        /// False otherwise.
        /// </returns>
        public bool CanPaste()
        {
            return false;
        }

        /// <summary>
        /// Cuts the selected items
        /// </summary>
        public void Cut()
        {
        }

        /// <summary>
        /// Copies the selected items
        /// </summary>
        public void Copy()
        {
            // Copy the selected cells
            Clipboard.SetDataObject(m_dataGrid.GetClipboardContent());
        }

        /// <summary>
        /// Pastes the items on the clipboard.
        /// </summary>
        public void Paste()
        {
        }

        /// <summary>
        /// Called when a key is pressed in the control. This is used to trap
        /// the F1 key for context sensitive help.
        /// </summary>
        /// <param name="keyData">
        /// The key that was pressed
        /// </param>
        /// <returns>
        /// True if the key was processed.
        /// </returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Check for F1
            if (keyData == Keys.F1)
            {
                // Show help
                Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100102");
                // Returning true marks F1 as handled, so it goes no further.
                return true;
            }

            // Allow the base class to process
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Invalidates the entire view.
        /// </summary>
        void NetworkView.Invalidate()
        {
            // Just pass it into the form
            Invalidate();
        }

        /// <summary>
        /// Invalidates the specified region relative to the current view.
        /// </summary>
        /// <param name="area">
        /// The rectangle which has been invalidated
        /// </param>
        void NetworkView.Invalidate(Rectangle area)
        {
            // Just pass it into the form
            Invalidate(area);
        }

        /// <summary>
        /// Invalidates the specified region relative to the current view.
        /// </summary>
        /// <param name="area">
        /// The region which has been invalidated
        /// </param>
        void NetworkView.Invalidate(Region area)
        {
            // Just pass it into the form
            Invalidate(area);
        }

        /// <summary>
        /// A specialized comparer for the grid entries.
        /// </summary>
        private class RowEntryComparer : IComparer<RowEntry>
        {
            /// <summary>
            /// Compares two entries.
            /// </summary>
            /// <param name="x">
            /// The first entry
            /// </param>
            /// <param name="y">
            /// The second entry
            /// </param>
            /// <returns>
            /// A value indicating the relation of the entries
            /// </returns>
            public int Compare(RowEntry x, RowEntry y)
            {
                // string.Compare without options compares by culture, and a null part number sorts
                // first. This comparer is used only by Export.
                return string.Compare(x.partNumber, y.partNumber);
            }
        }

        /// <summary>
        /// Defines a row entry.
        /// </summary>
        private struct RowEntry
        {
            /// <summary>
            /// The part number
            /// </summary>
            public string partNumber;

            /// <summary>
            /// The quantity
            /// </summary>
            public int quantity;

            /// <summary>
            /// The description
            /// </summary>
            public string description;
        }

        /// <summary>
        /// The parts list and site details grids.
        /// </summary>
        public DataGridView m_dataGrid;
        public DataGridView m_siteDetailsGrid;

        /// <summary>
        /// Raised when the Copy item should be enabled/disabled.
        /// </summary>
        public event EnableInterfaceItem EnableCopy;

        /// <summary>
        /// Raised when the Cut item should be enabled/disabled.
        /// </summary>
        public event EnableInterfaceItem EnableCut;

        /// <summary>
        /// Raised when the Paste item should be enabled/disabled.
        /// </summary>
        public event EnableInterfaceItem EnablePaste;

        private NetworkDocument                     m_doc;
        private int                                 m_cableCount;
        private int                                 m_antennaCount;
        private bool                                m_hasLP;
        private bool                                m_hasMIMO;
        private int                                 m_cableCount2N;
        private int                                 m_antennaCount2N;
        private bool                                m_hasLP2N;
        private bool                                m_hasMIMO2N;

        // Dictionaries used to store Site Details grid info
        private Dictionary<string, RowEntry>        antennas            = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        extensionCables     = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        lightningProtectors = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        conversionCables    = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        radios              = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        misc                = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        antennas2N          = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        extensionCables2N   = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        lightningProtectors2N=new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        conversionCables2N  = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        radios2N            = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        misc2N              = new Dictionary<string, RowEntry>();

        // Combined dictionaries
        private Dictionary<string, RowEntry>        allAntennas          = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        allExtensionCables   = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        allLightningProtectors=new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        allConversionCables  = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        allRadios            = new Dictionary<string, RowEntry>();
        private Dictionary<string, RowEntry>        allMisc              = new Dictionary<string, RowEntry>();

        private List<string>                        m_antennaTypeList    = new List<string>();
        private List<string>                        m_antennaTypeList2N  = new List<string>();
    }
}
