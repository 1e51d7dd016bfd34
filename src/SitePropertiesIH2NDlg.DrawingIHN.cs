/*
 * Gathers the connection parts between a site radio and its antennas, and draws them as a cable
 * diagram on the dialog. There are two parallel sets of fields, the second suffixed 2N, each
 * filled by its own pair of methods. The save methods first rebuild the connection list from the
 * radio's outputs. They then fill per-index arrays of antennas, lightning protectors, conversion
 * cables and extension cables, each cable with a validity flag. DrawIHN reads the first set back
 * and builds up to three branches (A, B, C) as picture boxes. A single running valid flag carries
 * through the drawing, so once a connection fails, every later piece gets its invalid image and
 * one warning is shown at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Properties;

namespace BelveVik.WirelessDesigner
{
    public partial class SitePropertiesIH2NDlg : Form
    {
        #region Helper Methods

        /// <summary>
        /// Rebuilds m_radioConns from the site radio's outputs, keeping only outputs whose
        /// connection exists and has its Input set. Because empty outputs are skipped, an array
        /// index is a position among the kept connections, not the radio output number. For
        /// example, if outputs 0 and 2 are connected and output 1 is empty, the result has two
        /// elements and index 1 holds output 2.
        /// </summary>
        private void GetRadioConnections()
        {
            var conns = new List<Connection>();
            for (var i = 0; i < m_siteRadio.NumOutputs; i++)
            {
                Connection conn = m_siteRadio.GetOutputConnection(i);
                // A connection with no input end is treated as absent; nulling it lets the single
                // null check below skip both cases.
                if (conn != null && conn.Input == null)
                    conn = null;

                if (conn != null)
                    conns.Add(conn);
            }

            m_radioConns = conns.ToArray();
        }

        /// <summary>
        /// Same filtering as GetRadioConnections, but reads m_siteRadio2N and writes
        /// m_radioConns2N; a change to one belongs in both.
        /// </summary>
        private void GetRadioConnections2N()
        {
            var conns = new List<Connection>();
            for (var i = 0; i < m_siteRadio2N.NumOutputs; i++)
            {
                Connection conn = m_siteRadio2N.GetOutputConnection(i);
                if (conn != null && conn.Input == null)
                    conn = null;

                if (conn != null)
                    conns.Add(conn);
            }

            m_radioConns2N = conns.ToArray();
        }

        /// <summary>
        /// Returns how many slots the cable arrays need. If no antennas have been gathered yet it
        /// uses the site's antenna count; an empty array gives zero. A first antenna whose type
        /// contains MIMO gives a fixed three, matching the three input ports DrawIHN reads from it.
        /// Otherwise there is one slot per gathered antenna.
        /// </summary>
        private int AntOutCount()
        {
            if (m_siteAntennas == null)
                return Site.Antennas.Count;

            if (m_siteAntennas.Length == 0)
                return 0;

            // Only the first antenna is checked, so a one-element array holding a MIMO antenna
            // yields 3, not 1.
            if (((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO"))
                return 3;

            return m_siteAntennas.Length;
        }

        /// <summary>
        /// Mirror of AntOutCount, using m_siteAntennas2N and Site.Antennas2N.
        /// </summary>
        private int AntOutCount2N()
        {
            if (m_siteAntennas2N == null)
                return Site.Antennas2N.Count;

            if (m_siteAntennas2N.Length == 0)
                return 0;

            if (((Antenna)m_siteAntennas2N[0].Details).Type.Contains("MIMO"))
                return 3;

            return m_siteAntennas2N.Length;
        }

        /// <summary>
        /// Walks the radio's live connections and records, at each index, the antenna or lightning
        /// protector reached and the cables on each leg. A direct antenna link overwrites the
        /// stored parts at that index. A protector link keeps values already present and only fills
        /// empty slots, building a connection beyond the protector when none exists. Index i is
        /// shared by m_radioConns, m_siteAntennas, m_siteLPs and the four cable arrays. m_siteLPs
        /// and m_siteAntennas (direct case) are indexed without resizing, so they must already be
        /// long enough for every kept connection.
        /// </summary>
        private void SaveIHNConnectionParts()
        {
            // The slot count is computed before GetRadioConnections runs, from whatever antennas
            // are already stored.
            var iAnt = AntOutCount();

            GetRadioConnections();
            for (var i = 0; i < m_radioConns.Length; i++)
            {
                // Grows all four cable arrays together so they keep equal lengths; Array.Resize
                // keeps existing entries and pads with null or false. After the first growth this
                // test is false for the rest of the loop.
                if (iAnt > m_siteConCables.Length)
                {
                    Array.Resize(ref m_siteConCables, iAnt);
                    Array.Resize(ref m_siteConCablesValid, iAnt);
                    Array.Resize(ref m_siteExtCables, iAnt);
                    Array.Resize(ref m_siteExtCablesValid, iAnt);
                }

                // The branch is chosen by the device at the far end of the connection; any other
                // device type leaves index i untouched.
                if (m_radioConns[i].Output.Details is Antenna)
                {
                    // ClearConnectionParts runs first, so the stores below write over whatever it
                    // leaves at index i.
                    ClearConnectionParts(i);

                    // For a MIMO antenna only index 0 is recorded, since DrawIHN reads all three
                    // MIMO legs from m_siteAntennas[0]. A non-MIMO antenna is recorded at its own
                    // index.
                    if (i == 0 || !((Antenna)m_radioConns[i].Output.Details).Type.Contains("MIMO"))
                        m_siteAntennas[i] = m_radioConns[i].Output;

                    if (m_radioConns[i].Valid)
                    {
                        // With two cables, the first is the conversion cable and the second the
                        // extension cable. Both flags copy Valid, which is true inside this block.
                        if (m_radioConns[i].NumCables == 2)
                        {
                            m_siteConCables[i] = m_radioConns[i].GetCable(0);
                            m_siteConCablesValid[i] = m_radioConns[i].Valid;
                            m_siteExtCables[i] = m_radioConns[i].GetCable(1);
                            m_siteExtCablesValid[i] = m_radioConns[i].Valid;
                        }
                        else if (m_radioConns[i].NumCables == 1)
                        {
                            // With one cable, it is stored as the extension cable and the
                            // conversion slot is cleared. DrawIHN then draws the leg as one
                            // full-length middle cable.
                            m_siteExtCables[i] = m_radioConns[i].GetCable(0);
                            m_siteExtCablesValid[i] = m_radioConns[i].Valid;
                            m_siteConCables[i] = null;
                            m_siteConCablesValid[i] = false;
                        }
                    }
                    else
                    {
                        // An invalid connection clears both cable slots, so no earlier cable stays
                        // paired with it.
                        m_siteConCables[i] = null;
                        m_siteConCablesValid[i] = false;
                        m_siteExtCables[i] = null;
                        m_siteExtCablesValid[i] = false;
                    }

                    // The antenna-mode controls are shown whenever a direct antenna or protector
                    // connection is found.
                    m_antennaModes.Show();
                    m_antennaModeLabel.Show();
                }
                else if (m_radioConns[i].Output.Details is LightningProtector)
                {
                    // Protector branch: the protector and conversion cable are set only when their
                    // slots are still empty, so values stored earlier take precedence.
                    if (m_siteLPs[i] == null)
                        m_siteLPs[i] = m_radioConns[i].Output;

                    if (m_siteConCables[i] == null)
                    {
                        // The first cable of the radio-to-protector connection, if there is one,
                        // counts as the conversion cable.
                        m_siteConCables[i] = m_radioConns[i].NumCables > 0 ? m_radioConns[i].GetCable(0) : null;
                        m_siteConCablesValid[i] = m_radioConns[i].Valid;
                    }

                    // The second leg is the protector's own output connection, which leads on
                    // toward the antenna.
                    Connection conn = m_siteLPs[i].GetOutputConnection(0);
                    // Runs when that leg is missing or no extension cable is stored yet. An
                    // existing leg that already has a stored cable is left as it is.
                    if (conn == null || m_siteExtCables[i] == null)
                    {
                        if (conn == null)
                            conn = new Connection(m_docRef);

                        // The desired length is set first. Update(1) is called only if the
                        // connection is not already Valid, and the extension cable is stored only
                        // if it is Valid afterwards.
                        conn.LengthQuantity = m_desiredDistanceLeft2N;
                        if (!conn.Valid)
                            conn.Update(1);
                        if (conn.Valid)
                        {
                            m_siteExtCables[i] = conn.NumCables > 0 ? conn.GetCable(0) : null;
                            m_siteExtCablesValid[i] = conn.Valid;
                        }
                    }

                    m_antennaModes.Show();
                    m_antennaModeLabel.Show();

                    // Records the antenna beyond the protector under the same MIMO rule as the
                    // direct case. m_siteAntennas is grown to i + 1 when needed, so index 2 on a
                    // two-element array resizes it to three. An antenna already stored at i is
                    // kept.
                    if (conn.Output != null && (i == 0 || !((Antenna)conn.Output.Details).Type.Contains("MIMO")))
                    {
                        if (m_siteAntennas.Length <= i)
                            Array.Resize(ref m_siteAntennas, i + 1);

                        if (m_siteAntennas[i] == null)
                            m_siteAntennas[i] = conn.Output;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as SaveIHNConnectionParts, applied to the 2N fields, with
        /// m_desiredDistanceRight2N as the length of a new protector leg. This version does not
        /// show the antenna-mode controls.
        /// </summary>
        private void SaveIHNConnectionParts2N()
        {
            var iAnt = AntOutCount2N();

            GetRadioConnections2N();
            for (var i = 0; i < m_radioConns2N.Length; i++)
            {
                if (iAnt > m_siteConCables2N.Length)
                {
                    Array.Resize(ref m_siteConCables2N, iAnt);
                    Array.Resize(ref m_siteConCablesValid2N, iAnt);
                    Array.Resize(ref m_siteExtCables2N, iAnt);
                    Array.Resize(ref m_siteExtCablesValid2N, iAnt);
                }

                if (m_radioConns2N[i].Output.Details is Antenna)
                {
                    ClearConnectionParts2N(i);

                    if (i == 0 || !((Antenna)m_radioConns2N[i].Output.Details).Type.Contains("MIMO"))
                        m_siteAntennas2N[i] = m_radioConns2N[i].Output;

                    if (m_radioConns2N[i].Valid)
                    {
                        if (m_radioConns2N[i].NumCables == 2)
                        {
                            m_siteConCables2N[i] = m_radioConns2N[i].GetCable(0);
                            m_siteConCablesValid2N[i] = m_radioConns2N[i].Valid;
                            m_siteExtCables2N[i] = m_radioConns2N[i].GetCable(1);
                            m_siteExtCablesValid2N[i] = m_radioConns2N[i].Valid;
                        }
                        else if (m_radioConns2N[i].NumCables == 1)
                        {
                            m_siteExtCables2N[i] = m_radioConns2N[i].GetCable(0);
                            m_siteExtCablesValid2N[i] = m_radioConns2N[i].Valid;
                            m_siteConCables2N[i] = null;
                            m_siteConCablesValid2N[i] = false;
                        }
                    }
                    else
                    {
                        m_siteConCables2N[i] = null;
                        m_siteConCablesValid2N[i] = false;
                        m_siteExtCables2N[i] = null;
                        m_siteExtCablesValid2N[i] = false;
                    }
                }
                else if (m_radioConns2N[i].Output.Details is LightningProtector)
                {
                    if (m_siteLPs2N[i] == null)
                        m_siteLPs2N[i] = m_radioConns2N[i].Output;

                    if (m_siteConCables2N[i] == null)
                    {
                        m_siteConCables2N[i] = m_radioConns2N[i].NumCables > 0 ? m_radioConns2N[i].GetCable(0) : null;
                        m_siteConCablesValid2N[i] = m_radioConns2N[i].Valid;
                    }

                    Connection conn = m_siteLPs2N[i].GetOutputConnection(0);
                    if (conn == null || m_siteExtCables2N[i] == null)
                    {
                        if (conn == null)
                            conn = new Connection(m_docRef);

                        conn.LengthQuantity = m_desiredDistanceRight2N;
                        if (!conn.Valid)
                            conn.Update(1);
                        if (conn.Valid)
                        {
                            m_siteExtCables2N[i] = conn.NumCables > 0 ? conn.GetCable(0) : null;
                            m_siteExtCablesValid2N[i] = conn.Valid;
                        }
                    }

                    if (conn.Output != null && (i == 0 || !((Antenna)conn.Output.Details).Type.Contains("MIMO")))
                    {
                        if (m_siteAntennas2N.Length <= i)
                            Array.Resize(ref m_siteAntennas2N, i + 1);

                        if (m_siteAntennas2N[i] == null)
                            m_siteAntennas2N[i] = conn.Output;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the cable diagram from m_siteAntennas and m_siteConCables. Every picture box goes
        /// into both m_pictures and the form's Controls. Branch A is always drawn; B and C are
        /// drawn for a MIMO first antenna, or when Antennas has a second or third entry. With a
        /// protector, a branch gets a protector image and split half cables. Without one, it gets a
        /// full middle cable if no conversion cable is stored, or a conversion half and an
        /// extension half otherwise. The first invalid connection met sets valid to false, and
        /// every piece drawn after it uses its invalid image.
        /// </summary>
        private void DrawIHN(bool valid)
        {
            // The first antenna alone decides MIMO mode. In MIMO mode the three legs are
            // InputPorts[0..2] of that antenna; otherwise they are m_siteAntennas[0..2].
            // m_siteAntennas must hold at least one entry whose Details is an Antenna.
            var isMimo = ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");

            var picACable1Top = new PictureBox();
            picACable1Top.Name = "CableATop";
            picACable1Top.SizeMode = PictureBoxSizeMode.AutoSize;
            picACable1Top.TabStop = false;
            picACable1Top.Location = CABLE_A_TOP_LOCATION;
            picACable1Top.Click += OnChangeExtensionCable1A;
            // Branch A's top is valid only if the incoming flag is true and the matching port's
            // connection is Valid. If this check fails, valid becomes false for everything drawn
            // afterwards.
            if (((isMimo && m_siteAntennas[0].InputPorts[0].connection.Valid) || (!isMimo && m_siteAntennas[0].InputPort.connection.Valid)) && valid)
                picACable1Top.Image = Resources.CableATop;
            else
            {
                valid = false;
                picACable1Top.Image = Resources.CableATopInvalid;
            }
            // The bottom piece reads only the running flag, so it matches the result of the top
            // piece just above.
            var picACable1Bottom = new PictureBox();
            picACable1Bottom.Name = "CableABottom";
            picACable1Bottom.SizeMode = PictureBoxSizeMode.AutoSize;
            picACable1Bottom.TabStop = false;
            picACable1Bottom.Location = CABLE_A_BOTTOM_LOCATION;
            picACable1Bottom.Click += OnChangeExtensionCable1A;
            if (valid)
                picACable1Bottom.Image = Resources.CableABottom;
            else
                picACable1Bottom.Image = Resources.CableABottomInvalid;

            // Branch B is drawn for MIMO, or when Antennas has a non-null second entry. For
            // example, a non-MIMO site whose Antennas has length 1 skips both B and C.
            if (isMimo || (Antennas.Length >= 2 && Antennas[1] != null))
            {
                var picBCable1Top = new PictureBox();
                picBCable1Top.Name = "CableBTop";
                picBCable1Top.SizeMode = PictureBoxSizeMode.AutoSize;
                picBCable1Top.TabStop = false;
                picBCable1Top.Location = CABLE_B_TOP_LOCATION;
                picBCable1Top.Click += OnChangeExtensionCable1B;

                // In MIMO mode this checks port 1 of the shared antenna; otherwise it checks the
                // second antenna's input connection.
                if (((isMimo && m_siteAntennas[0].InputPorts[1].connection.Valid) || (!isMimo && m_siteAntennas[1].InputConnection.Valid)) && valid)
                    picBCable1Top.Image = Resources.CableBTop;
                else
                {
                    valid = false;
                    picBCable1Top.Image = Resources.CableBTopInvalid;
                }
                var picBCable1Bottom = new PictureBox();
                picBCable1Bottom.Name = "CableBBottom";
                picBCable1Bottom.SizeMode = PictureBoxSizeMode.AutoSize;
                picBCable1Bottom.TabStop = false;
                picBCable1Bottom.Location = CABLE_B_BOTTOM_LOCATION;
                picBCable1Bottom.Click += OnChangeExtensionCable1B;
                if (valid)
                    picBCable1Bottom.Image = Resources.CableBBottom;
                else
                    picBCable1Bottom.Image = Resources.CableBBottomInvalid;

                // B and C also test HasLP(0), so all three branches follow the protector state at
                // index 0.
                if (HasLP(0))
                {
                    // With a protector, the bottom piece carries both the extension and the
                    // conversion click handlers.
                    picBCable1Bottom.Click += OnChangeConversionCable1B;

                    var picBLP1 = new PictureBox();
                    picBLP1.Image = Resources.LP_Jack;
                    picBLP1.Name = "LightningProtectorB1";
                    picBLP1.SizeMode = PictureBoxSizeMode.AutoSize;
                    picBLP1.TabStop = false;
                    picBLP1.Location = LIGHTNING_LOCATION_B1;
                    picBLP1.Click += OnChangeLightning1;

                    var picBCable1Left = new PictureBox();
                    picBCable1Left.Name = "cableBLeftHalf";
                    picBCable1Left.SizeMode = PictureBoxSizeMode.AutoSize;
                    picBCable1Left.TabStop = false;
                    picBCable1Left.Location = CABLE_B_LEFT_LOCATION;
                    picBCable1Left.Click += OnChangeExtensionCable1B;
                    // The left half repeats the top piece's port check, and the right half then
                    // follows the running flag.
                    if (((isMimo && m_siteAntennas[0].InputPorts[1].connection.Valid) || (!isMimo && m_siteAntennas[1].InputConnection.Valid)) && valid)
                        picBCable1Left.Image = Resources.HalfCableLeft;
                    else
                    {
                        picBCable1Left.Image = Resources.HalfCableLeftInvalid;
                        valid = false;
                    }
                    var picBCable1Right = new PictureBox();
                    picBCable1Right.Name = "cableBRightHalf";
                    picBCable1Right.SizeMode = PictureBoxSizeMode.AutoSize;
                    picBCable1Right.TabStop = false;
                    picBCable1Right.Location = CABLE_B_RIGHT_LOCATION;
                    picBCable1Right.Click += OnChangeConversionCable1B;
                    if (valid)
                        picBCable1Right.Image = Resources.HalfCableRight;
                    else
                        picBCable1Right.Image = Resources.HalfCableRightInvalid;

                    // Protector pieces are registered before B's top and bottom pieces, so they
                    // enter Controls first.
                    m_pictures.Add(picBLP1);
                    m_pictures.Add(picBCable1Left);
                    m_pictures.Add(picBCable1Right);

                    Controls.Add(picBLP1);
                    Controls.Add(picBCable1Left);
                    Controls.Add(picBCable1Right);
                }

                m_pictures.Add(picBCable1Top);
                m_pictures.Add(picBCable1Bottom);
                Controls.Add(picBCable1Top);
                Controls.Add(picBCable1Bottom);
            }

            // Branch C mirrors branch B, using port 2 of the shared antenna or the third antenna.
            if (isMimo || (Antennas.Length >= 3 && Antennas[2] != null))
            {
                var picCCable1Top = new PictureBox();
                picCCable1Top.Name = "CableCTop";
                picCCable1Top.SizeMode = PictureBoxSizeMode.AutoSize;
                picCCable1Top.TabStop = false;
                picCCable1Top.Location = CABLE_C_TOP_LOCATION;
                picCCable1Top.Click += OnChangeExtensionCable1C;
                if (((isMimo && m_siteAntennas[0].InputPorts[2].connection.Valid) || (!isMimo && m_siteAntennas[2].InputConnection.Valid)) && valid)
                    picCCable1Top.Image = Resources.CableCTop;
                else
                {
                    valid = false;
                    picCCable1Top.Image = Resources.CableCTopInvalid;
                }
                var picCCable1Bottom = new PictureBox();
                picCCable1Bottom.Name = "CableCBottom";
                picCCable1Bottom.SizeMode = PictureBoxSizeMode.AutoSize;
                picCCable1Bottom.TabStop = false;
                picCCable1Bottom.Location = CABLE_C_BOTTOM_LOCATION;
                picCCable1Bottom.Click += OnChangeExtensionCable1C;
                if (valid)
                    picCCable1Bottom.Image = Resources.CableCBottom;
                else
                    picCCable1Bottom.Image = Resources.CableCBottomInvalid;

                if (HasLP(0))
                {
                    picCCable1Bottom.Click += OnChangeConversionCable1C;

                    var picCLP1 = new PictureBox();
                    picCLP1.Image = Resources.LP_Jack;
                    picCLP1.Name = "LightningProtectorC1";
                    picCLP1.SizeMode = PictureBoxSizeMode.AutoSize;
                    picCLP1.TabStop = false;
                    picCLP1.Location = LIGHTNING_LOCATION_C1;
                    picCLP1.Click += OnChangeLightning1;

                    var picCCable1Left = new PictureBox();
                    picCCable1Left.Name = "cableCLeftHalf";
                    picCCable1Left.SizeMode = PictureBoxSizeMode.AutoSize;
                    picCCable1Left.TabStop = false;
                    picCCable1Left.Location = CABLE_C_LEFT_LOCATION;
                    picCCable1Left.Click += OnChangeExtensionCable1C;
                    if (((isMimo && m_siteAntennas[0].InputPorts[2].connection.Valid) || (!isMimo && m_siteAntennas[2].InputConnection.Valid)) && valid)
                        picCCable1Left.Image = Resources.HalfCableLeft;
                    else
                    {
                        valid = false;
                        picCCable1Left.Image = Resources.HalfCableLeftInvalid;
                    }
                    var picCCable1Right = new PictureBox();
                    picCCable1Right.Name = "cableCRightHalf";
                    picCCable1Right.SizeMode = PictureBoxSizeMode.AutoSize;
                    picCCable1Right.TabStop = false;
                    picCCable1Right.Location = CABLE_C_RIGHT_LOCATION;
                    picCCable1Right.Click += OnChangeConversionCable1C;
                    if (valid)
                        picCCable1Right.Image = Resources.HalfCableRight;
                    else
                        picCCable1Right.Image = Resources.HalfCableRightInvalid;

                    m_pictures.Add(picCLP1);
                    m_pictures.Add(picCCable1Left);
                    m_pictures.Add(picCCable1Right);

                    Controls.Add(picCLP1);
                    Controls.Add(picCCable1Left);
                    Controls.Add(picCCable1Right);
                }

                m_pictures.Add(picCCable1Top);
                m_pictures.Add(picCCable1Bottom);
                Controls.Add(picCCable1Top);
                Controls.Add(picCCable1Bottom);
            }

            // A's protector and middle pieces are drawn only after B and C. An invalid B or C leg
            // therefore also marks them invalid: a valid A with an invalid B gives A a valid top
            // and bottom but invalid half cables.
            if (HasLP(0))
            {
                picACable1Bottom.Click += OnChangeConversionCable1A;

                var picALP1 = new PictureBox();
                picALP1.Image = Resources.LP_Jack;
                picALP1.Name = "LightningProtectorA1";
                picALP1.SizeMode = PictureBoxSizeMode.AutoSize;
                picALP1.TabStop = false;
                picALP1.Location = LIGHTNING_LOCATION_A1;
                picALP1.Click += OnChangeLightning1;

                var picACable1Left = new PictureBox();
                picACable1Left.Name = "cableALeftHalf";
                picACable1Left.SizeMode = PictureBoxSizeMode.AutoSize;
                picACable1Left.TabStop = false;
                picACable1Left.Location = CABLE_A_LEFT_LOCATION;
                picACable1Left.Click += OnChangeExtensionCable1A;
                // Same port test as A's top piece, with a null check on InputPort.connection
                // before Valid is read.
                if (((isMimo && m_siteAntennas[0].InputPorts[0].connection.Valid) || (m_siteAntennas[0].InputPort.connection != null && m_siteAntennas[0].InputPort.connection.Valid)) && valid)
                    picACable1Left.Image = Resources.HalfCableLeft;
                else
                {
                    valid = false;
                    picACable1Left.Image = Resources.HalfCableLeftInvalid;
                }
                var picACable1Right = new PictureBox();
                picACable1Right.Name = "cableARightHalf";
                picACable1Right.SizeMode = PictureBoxSizeMode.AutoSize;
                picACable1Right.TabStop = false;
                picACable1Right.Location = CABLE_A_RIGHT_LOCATION;
                picACable1Right.Click += OnChangeConversionCable1A;
                if (valid)
                    picACable1Right.Image = Resources.HalfCableRight;
                else
                    picACable1Right.Image = Resources.HalfCableRightInvalid;

                m_pictures.Add(picALP1);
                m_pictures.Add(picACable1Left);
                m_pictures.Add(picACable1Right);

                Controls.Add(picALP1);
                Controls.Add(picACable1Left);
                Controls.Add(picACable1Right);
            }
            else
            {
                // Without a protector, a missing conversion cable at index 0 means the leg is one
                // extension cable, drawn as a single middle piece. An empty array counts as
                // missing.
                if (m_siteConCables.Length == 0 || m_siteConCables[0] == null)
                {
                    var picACable1Middle = new PictureBox();
                    picACable1Middle.Name = "CableAMiddle";
                    picACable1Middle.SizeMode = PictureBoxSizeMode.AutoSize;
                    picACable1Middle.TabStop = false;
                    picACable1Middle.Location = CABLE_A_MIDDLE_LOCATION;
                    picACable1Middle.Click += OnChangeExtensionCable1A;

                    if (valid)
                        picACable1Middle.Image = Resources.FullCableMiddle;
                    else
                        picACable1Middle.Image = Resources.FullCableMiddleInvalid;

                    m_pictures.Add(picACable1Middle);
                    Controls.Add(picACable1Middle);
                }
                else
                {
                    // Otherwise the leg is split into a conversion half on the right and an
                    // extension half on the left.
                    var picACable1Right = new PictureBox();
                    picACable1Right.Name = "CableARight";
                    picACable1Right.SizeMode = PictureBoxSizeMode.AutoSize;
                    picACable1Right.TabStop = false;
                    picACable1Right.Location = CABLE_A_NO_LP_RIGHT_LOCATION;
                    picACable1Right.Click += OnChangeConversionCable1A;

                    if (valid)
                        picACable1Right.Image = Resources.HalfNonLPConvRight;
                    else
                        picACable1Right.Image = Resources.HalfNonLPConvRightInvalid;

                    m_pictures.Add(picACable1Right);
                    Controls.Add(picACable1Right);

                    var picACable1Left = new PictureBox();
                    picACable1Left.Name = "CableALeft";
                    picACable1Left.SizeMode = PictureBoxSizeMode.AutoSize;
                    picACable1Left.TabStop = false;
                    picACable1Left.Location = CABLE_A_LEFT_LOCATION;
                    picACable1Left.Click += OnChangeExtensionCable1A;

                    if (valid)
                        picACable1Left.Image = Resources.HalfNonLPExtLeft;
                    else
                        picACable1Left.Image = Resources.HalfNonLPExtLeftInvalid;

                    m_pictures.Add(picACable1Left);
                    Controls.Add(picACable1Left);

                    // BringToFront puts the extension half above the conversion half in z-order
                    // wherever they overlap.
                    picACable1Left.BringToFront();
                }

                // B is drawn here when the Description of Antennas[0] contains MIMO, or when a
                // second entry exists. m_siteConCables[1] then decides between a full cable and a
                // split cable.
                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 2 && Antennas[1] != null))
                {
                    // The length test comes first, so a short array is treated as having no
                    // conversion cable instead of being indexed out of range.
                    if (m_siteConCables.Length <= 1 || m_siteConCables[1] == null)
                    {
                        var picBCable1Middle = new PictureBox();
                        picBCable1Middle.Name = "CableBMiddle";
                        picBCable1Middle.SizeMode = PictureBoxSizeMode.AutoSize;
                        picBCable1Middle.TabStop = false;
                        picBCable1Middle.Location = CABLE_B_MIDDLE_LOCATION;
                        picBCable1Middle.Click += OnChangeExtensionCable1B;

                        if (valid)
                            picBCable1Middle.Image = Resources.FullCableMiddle;
                        else
                            picBCable1Middle.Image = Resources.FullCableMiddleInvalid;

                        m_pictures.Add(picBCable1Middle);
                        Controls.Add(picBCable1Middle);
                    }
                    else
                    {
                        var picBCable1Right = new PictureBox();
                        picBCable1Right.Name = "CableBRight";
                        picBCable1Right.SizeMode = PictureBoxSizeMode.AutoSize;
                        picBCable1Right.TabStop = false;
                        picBCable1Right.Location = CABLE_B_NO_LP_RIGHT_LOCATION;
                        picBCable1Right.Click += OnChangeConversionCable1B;

                        if (valid)
                            picBCable1Right.Image = Resources.HalfNonLPConvRight;
                        else
                            picBCable1Right.Image = Resources.HalfNonLPConvRightInvalid;

                        m_pictures.Add(picBCable1Right);
                        Controls.Add(picBCable1Right);

                        var picBCable1Left = new PictureBox();
                        picBCable1Left.Name = "CableBLeft";
                        picBCable1Left.SizeMode = PictureBoxSizeMode.AutoSize;
                        picBCable1Left.TabStop = false;
                        picBCable1Left.Location = CABLE_B_LEFT_LOCATION;
                        picBCable1Left.Click += OnChangeExtensionCable1B;

                        if (valid)
                            picBCable1Left.Image = Resources.HalfNonLPExtLeft;
                        else
                            picBCable1Left.Image = Resources.HalfNonLPExtLeftInvalid;

                        m_pictures.Add(picBCable1Left);
                        Controls.Add(picBCable1Left);

                        picBCable1Left.BringToFront();
                    }
                }

                // Branch C uses index 2 the same way branch B uses index 1.
                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 3 && Antennas[2] != null))
                {
                    if (m_siteConCables.Length <= 2 || m_siteConCables[2] == null)
                    {
                        var picCCable1Middle = new PictureBox();
                        picCCable1Middle.Name = "CableCMiddle";
                        picCCable1Middle.SizeMode = PictureBoxSizeMode.AutoSize;
                        picCCable1Middle.TabStop = false;
                        picCCable1Middle.Location = CABLE_C_MIDDLE_LOCATION;
                        picCCable1Middle.Click += OnChangeExtensionCable1C;

                        if (valid)
                            picCCable1Middle.Image = Resources.FullCableMiddle;
                        else
                            picCCable1Middle.Image = Resources.FullCableMiddleInvalid;

                        m_pictures.Add(picCCable1Middle);
                        Controls.Add(picCCable1Middle);
                    }
                    else
                    {
                        var picCCable1Right = new PictureBox();
                        picCCable1Right.Name = "CableCRight";
                        picCCable1Right.SizeMode = PictureBoxSizeMode.AutoSize;
                        picCCable1Right.TabStop = false;
                        picCCable1Right.Location = CABLE_C_NO_LP_RIGHT_LOCATION;
                        picCCable1Right.Click += OnChangeConversionCable1C;

                        if (valid)
                            picCCable1Right.Image = Resources.HalfNonLPConvRight;
                        else
                            picCCable1Right.Image = Resources.HalfNonLPConvRightInvalid;

                        m_pictures.Add(picCCable1Right);
                        Controls.Add(picCCable1Right);

                        var picCCable1Left = new PictureBox();
                        picCCable1Left.Name = "CableCLeft";
                        picCCable1Left.SizeMode = PictureBoxSizeMode.AutoSize;
                        picCCable1Left.TabStop = false;
                        picCCable1Left.Location = CABLE_C_LEFT_LOCATION;
                        picCCable1Left.Click += OnChangeExtensionCable1C;

                        if (valid)
                            picCCable1Left.Image = Resources.HalfNonLPExtLeft;
                        else
                            picCCable1Left.Image = Resources.HalfNonLPExtLeftInvalid;

                        m_pictures.Add(picCCable1Left);
                        Controls.Add(picCCable1Left);

                        picCCable1Left.BringToFront();
                    }
                }
            }

            // A's top and bottom were created first but are registered last, after every other
            // piece.
            m_pictures.Add(picACable1Top);
            Controls.Add(picACable1Top);
            m_pictures.Add(picACable1Bottom);
            Controls.Add(picACable1Bottom);

            // One warning covers the whole diagram. It is shown if any check failed, or if the
            // caller passed valid as false.
            if (!valid)
            {
                MessageBox.Show(PWDStringTable.SitePropDlg_InvalidConn, PWDStringTable.SitePropDlg_InvalidConnCap,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
