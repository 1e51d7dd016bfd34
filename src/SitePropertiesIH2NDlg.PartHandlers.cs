/*
 * Handles the part-selection, distance, location and OK/close events of a site dialog that edits
 * two radio bands side by side: the plain fields hold one band and the fields suffixed 2N hold the
 * other. Each change handler works on a duplicate or on the port's connection, lets the user pick
 * a part and checks band rules such as MIMO placement, dual-band frequency pairs and VXL cables at
 * a low frequency of 5000 or more. It then stores the result in the per-port arrays and calls the
 * matching RefreshIHNConnections and RefreshDialog. Both bands share the dual-antenna picture and
 * label, so a dual MIMO pick on one band resizes the other band's antenna array. Saving runs
 * OnOKWarningCheckResult and then OnOKSave, and the m_saved flag keeps the closing handler from
 * running them a second time.
 */
namespace BelveVik.WirelessDesigner
{
	using System;
	using System.Windows.Forms;

	public partial class SitePropertiesIH2NDlg : System.Windows.Forms.Form
	{
        /// <summary>
        /// Lets the user pick the extension cable for left-band port index, offering to add a first
        /// cable when the connection has none. The chosen cable and the resulting distance are kept
        /// in m_siteExtCables and m_desiredDistanceLeft2N.
        /// </summary>
        private void OnChangeExtensionCable(int index)
        {
            bool boolFlag = false;
            Connection conn = new Connection(m_docRef);
            // Only the antenna in slot 0 decides MIMO. With a MIMO antenna each index is a port of
            // that one antenna; otherwise each index is a separate antenna.
            bool MIMO = ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");
            if (!MIMO)
            {
                conn = m_siteAntennas[index].InputConnection;
            }
            else
            {
                conn = m_siteAntennas[0].InputPorts[index].connection;
            }

            // An empty connection gets a cable first, sized to m_originalDistanceLeft, so the
            // selection below has a cable to work on.
            if (conn.NumCables <= 0)
            {
                if (!Properties.Settings.Default.DisableWarnings)
                {
                    if (MessageBox.Show(this, PWDStringTable.SitePropDlg_AddExtCabMsg, PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }

                conn.LengthQuantity = m_originalDistanceLeft;

                // Update(1) is tried first, and Update(2) runs only when it returns false; the
                // handler stops when both fail.
                if (!conn.Update(1) && !conn.Update(2))
                {
                    MessageBox.Show(this, PWDStringTable.SitePropDlg_AddExtCabFailMsg, PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Marks that a cable was added here, so the stored state is refreshed below even
                // if the selection itself reports no change.
                boolFlag = true;
            }

            // The count before selection is kept so the code can tell whether the selection
            // removed a cable.
            int oldConnNum = conn.NumCables;
            // Opens the selection on the last cable in the chain; with one cable that is index 0.
            bool selectResult = conn.DoSelect((conn.NumCables - 1));



            // Any VXL cable in the chain is refused when the band's low frequency is 5000 or more,
            // and the handler returns before the stored arrays or the distance change.
            for (int j = 0; j < conn.NumCables; j++)
            {
                if (conn.Cables[j].Type.Contains("VXL") && Frequency.Low >= 5000d)
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_CVX5GHz, PWDStringTable.SitePropDlg_CVX5GHzCap, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // If the selection leaves fewer cables, the connector cable stored for this port is
            // cleared.
            if (oldConnNum > conn.NumCables)
            {
                m_siteConCables[index] = null;
            }

            if (selectResult || boolFlag)
            {
                // The last cable in the chain becomes the port's extension cable, and the
                // connection length becomes the desired distance. An invalid or empty connection
                // sets the distance to 0.
                if (conn.Valid && conn.NumCables > 0)
                {
                    m_desiredDistanceLeft2N = conn.LengthQuantity;
                    m_siteExtCables[index] = conn.Cables[conn.NumCables - 1];
                }
                else
                    m_desiredDistanceLeft2N = 0;
                
                if (conn.NumCables == 0)
                {
                    m_siteExtCables[index] = null;
                }


                // Caps the desired distance at the shortest stored extension cable across all
                // ports and enables the apply button whenever the cap lowers it. For example, a
                // length of 30 with cables of 25 and 40 ends at 25.
                for (int j = 0; j < m_siteExtCables.Length; j++)
                {
                    if (m_siteExtCables[j] != null)
                    {
                        if (m_desiredDistanceLeft2N > m_siteExtCables[j].Length)
                        {
                            m_desiredDistanceLeft2N = m_siteExtCables[j].Length;
                            m_applyDistance1.Enabled = true;
                        }
                    }
                }

                // For a MIMO antenna, every port with no extension cable takes the cable just
                // chosen, so all ports of the one antenna share it.
                if (MIMO)
                {
                    for (int j = 0; j < m_siteExtCables.Length; j++)
                    {
                        if (m_siteExtCables[j] == null)
                        {
                            m_siteExtCables[j] = m_siteExtCables[index];
                        }
                    }
                }
                RefreshIHNConnections();
                RefreshDialog(0);
            }
        }
        
        /// <summary>
        /// Right-band copy of OnChangeExtensionCable, using the 2N arrays, Frequency2N and
        /// m_originalDistanceRight.
        /// </summary>
        private void OnChangeExtensionCable2N(int index)
        {
            bool boolFlag = false;
            Connection conn = new Connection(m_docRef);
            bool MIMO = HasMIMO2N();
            if (!MIMO)
            {
                // When index is past the end of m_siteAntennas2N, the connection of slot 0 is used
                // instead. With one antenna, index 1 therefore edits that antenna's cable, while
                // the arrays below are still written at the original index.
                try
                {
                    conn = m_siteAntennas2N[index].InputConnection;
                }
                catch (IndexOutOfRangeException)
                {
                    conn = m_siteAntennas2N[0].InputConnection; 
                }
            }
            else
            {
                conn = m_siteAntennas2N[0].InputPorts[index].connection;
            }

            if (conn.NumCables <= 0)
            {
                if (!Properties.Settings.Default.DisableWarnings)
                {
                    if (MessageBox.Show(this, PWDStringTable.SitePropDlg_AddExtCabMsg, PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }

                conn.LengthQuantity = m_originalDistanceRight;
                
                if (!conn.Update(1) && !conn.Update(2))
                {
                    MessageBox.Show(this, PWDStringTable.SitePropDlg_AddExtCabFailMsg, PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                boolFlag = true;
            }

            int oldConnNum = conn.NumCables;
            bool selectResult = conn.DoSelect((conn.NumCables - 1));

            for (int j = 0; j < conn.NumCables; j++)
            {
                if (conn.Cables[j].Type.Contains("VXL") && Frequency2N.Low >= 5000d)
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_CVX5GHz, PWDStringTable.SitePropDlg_CVX5GHzCap, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            if (oldConnNum > conn.NumCables)
            {
                m_siteConCables2N[index] = null;
            }

            if (selectResult || boolFlag)
            {
                if (conn.Valid && conn.NumCables > 0)
                {
                    m_desiredDistanceRight2N = conn.LengthQuantity;
                    m_siteExtCables2N[index] = conn.Cables[conn.NumCables - 1];
                }
                else
                    m_desiredDistanceRight2N = 0;

                if (conn.NumCables == 0)
                {
                    m_siteExtCables2N[index] = null;
                }


                // Same cap as the left band: the desired right distance ends at the shortest
                // stored right-band extension cable.
                for (int j = 0; j < m_siteExtCables2N.Length; j++)
                {
                    if (m_siteExtCables2N[j] != null)
                    {
                        if (m_desiredDistanceRight2N > m_siteExtCables2N[j].Length)
                        {
                            m_desiredDistanceRight2N = m_siteExtCables2N[j].Length;
                            m_applyDistance2.Enabled = true;
                        }
                    }
                }

                if (MIMO)
                {
                    for (int j = 0; j < m_siteExtCables2N.Length; j++)
                    {
                        if (m_siteExtCables2N[j] == null)
                        {
                            m_siteExtCables2N[j] = m_siteExtCables2N[index];
                        }
                    }
                }

                RefreshIHNConnections2N();
                RefreshDialog(0);
            }
        }

        /// <summary>
        /// The A buttons go to the main antenna handlers for slot 0, which may switch to MIMO or
        /// dual antennas. The B and C buttons go to the secondary handlers for slots 1 and 2.
        /// </summary>
        private void OnChangeIH2NAntenna1A(object sender, System.EventArgs e)
		{
			OnChangeAntenna(0);
		}

		private void OnChangeIH2NAntenna2A(object sender, System.EventArgs e)
		{
			OnChangeAntenna2N(0);
		}

		private void OnChangeIH2NAntenna1B(object sender, System.EventArgs e)
		{
			OnChangeIH2NAntenna(1);
		}

		private void OnChangeIH2NAntenna1C(object sender, System.EventArgs e)
		{
			OnChangeIH2NAntenna(2);
		}

		private void OnChangeIH2NAntenna2B(object sender, System.EventArgs e)
		{
			OnChangeIH2NAntenna2N(1);
		}


		private void OnChangeIH2NAntenna2C(object sender, System.EventArgs e)
		{
			OnChangeIH2NAntenna2N(2);
		}

		/// <summary>
		/// Changes the left-band antenna at index. The work is done on a duplicate, so the stored
		/// antenna is replaced only after a successful pick, which DoSelect signals with a non-null
		/// result.
		/// </summary>
		private void OnChangeAntenna(int index)
		{

			PassiveComponent comp = new PassiveComponent();
			comp = m_siteAntennas[index].Duplicate();

			
			if (comp.DoSelect(m_docRef, m_siteRadio.Details.PartNumber, Frequency) != null)
			{
				if ((index == 0) && ((Antenna)comp.Details).Type.Contains("MIMO"))
				{
					// The length-3 test comes before the length-2 test, so if closing C leaves two
					// slots, B is closed as well.
					if (m_siteAntennas.Length == 3)
						OnAntC1Close();
					if (m_siteAntennas.Length == 2)
						OnAntB1Close();

					if (((Antenna)comp.Details).Type.Contains("Dual"))
					{
						// A dual MIMO antenna needs one band at 2500 or below and the other at
						// 5000 or above. For example, 2400 with 5150 passes, while 2400 with 2450
						// fails both tests and is refused.
						if ((!((Frequency.Low <= 2500d) && (Frequency2N.Low >= 5000d)))
							&& (!((Frequency.Low >= 5000d) && (Frequency2N.Low <= 2500d))))
						{
							MessageBox.Show(PWDStringTable.SitePropDlg_DualMIMO, PWDStringTable.SitePropDlg_DualMIMOCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}

						// On confirmation, the right band is cut to one slot holding a new
						// component built from the same details, and the shared picture gives way
						// to the dual label. Declining returns without storing the pick.
						if (DialogResult.Yes == MessageBox.Show(PWDStringTable.SitePropDlg_ConfirmDual, PWDStringTable.SitePropDlg_ConfirmDualCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							if (m_siteAntennas2N.Length == 3)
								OnAnt2CClose();
							if (m_siteAntennas2N.Length == 2)
								OnAnt2BClose();
							Array.Resize(ref m_siteAntennas2N, 1);
							m_siteAntennas2N[0] = new PassiveComponent(comp.Details);
							m_antennaPictureBox2A.Hide();
							m_dualAntLabel.Show();

							RefreshIHNConnections2N();
						}
						else
						{
							m_antennaPictureBox2A.Show();
							m_dualAntLabel.Hide();
							return;
						}

					}
					else
					{
						// A MIMO pick that is not dual shows the right-band picture again and
						// hides any dual label left from an earlier pick.
						m_antennaPictureBox2A.Show();
						m_dualAntLabel.Hide();
					}
				}
				else if (index > 0 && ((Antenna)comp.Details).Type.Contains("MIMO"))
				{
					// MIMO antennas are allowed only in slot 0, so a MIMO pick for a later slot is
					// refused and nothing is stored.
					MessageBox.Show(PWDStringTable.SitePropDlg_NonMimoReq, PWDStringTable.SitePropDlg_NonMimoCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// Moving from a dual antenna to a non-dual one also writes the new antenna into
				// the right band's slot at the same index, so the right band does not keep the
				// dual part.
				if (((Antenna)m_siteAntennas[index].Details).Type.Contains("Dual") &&
					!((Antenna)comp.Details).Type.Contains("Dual"))
				{
					m_siteAntennas2N[index] = new PassiveComponent(comp.Details);
					RefreshIHNConnections2N();
					m_antennaPictureBox2A.Show();
					m_dualAntLabel.Hide();
				}

				// Commits the duplicate and rebuilds the left band's connections before the dialog
				// is redrawn for this slot.
				m_siteAntennas[index] = comp;

				RefreshIHNConnections();
				RefreshDialog(index);	
			}
		}

		/// <summary>
		/// Right-band counterpart of OnChangeAntenna. The frequency pair test is the same, but a
		/// confirmed dual pick collapses the left band to one slot instead.
		/// </summary>
		private void OnChangeAntenna2N(int index)
		{
			PassiveComponent comp = new PassiveComponent();
			comp = m_siteAntennas2N[index].Duplicate();

			if (comp.DoSelect(m_docRef, m_siteRadio2N.Details.PartNumber, Frequency2N) != null)
			{
				if (index == 0 && ((Antenna)comp.Details).Type.Contains("MIMO"))
				{
					if (m_siteAntennas2N.Length == 3)
						OnAnt2CClose();
					if (m_siteAntennas2N.Length == 2)
						OnAnt2BClose();

					if (((Antenna)comp.Details).Type.Contains("Dual"))
					{
						if ((!((Frequency.Low <= 2500d) && (Frequency2N.Low >= 5000d)))
							&& (!((Frequency.Low >= 5000d) && (Frequency2N.Low <= 2500d))))
						{
							MessageBox.Show(PWDStringTable.SitePropDlg_DualMIMO, PWDStringTable.SitePropDlg_DualMIMOCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}

						if (DialogResult.Yes == MessageBox.Show(PWDStringTable.SitePropDlg_ConfirmDual, PWDStringTable.SitePropDlg_ConfirmDualCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							if (m_siteAntennas.Length == 3)
								OnAntC1Close();
							if (m_siteAntennas.Length == 2)
								OnAntB1Close();
							Array.Resize(ref m_siteAntennas, 1);
							m_siteAntennas[0] = new PassiveComponent(comp.Details);
							m_antennaPictureBox2A.Hide();
							m_dualAntLabel.Show();
							RefreshIHNConnections();
						}
						else
						{
							m_antennaPictureBox2A.Show();
							m_dualAntLabel.Hide();
							return;
						}

					}
					else
					{
						m_antennaPictureBox2A.Show();
						m_dualAntLabel.Hide();
					}

				}
				else if (index > 0 && ((Antenna)comp.Details).Type.Contains("MIMO"))
				{
					MessageBox.Show(PWDStringTable.SitePropDlg_NonMimoReq, PWDStringTable.SitePropDlg_NonMimoCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				if (((Antenna)m_siteAntennas2N[index].Details).Type.Contains("Dual") &&
					!((Antenna)comp.Details).Type.Contains("Dual"))
				{
					m_siteAntennas[index] = new PassiveComponent(comp.Details);
					RefreshIHNConnections();
					m_antennaPictureBox2A.Show();
					m_dualAntLabel.Hide();
				}

				m_siteAntennas2N[index] = comp;

				// Both bands are rebuilt because the branches above may have replaced a left-band
				// antenna.
				RefreshIHNConnections();
				RefreshIHNConnections2N();
				RefreshDialog(index);	
			}
		}

		/// <summary>
		/// Changes a left-band antenna at a secondary slot.
		/// </summary>
		private void OnChangeIH2NAntenna(int index)
		{

			PassiveComponent comp = new PassiveComponent();
			comp = m_siteAntennas[index].Duplicate();

			if (comp.DoSelect(m_docRef, m_siteRadio.Details.PartNumber, Frequency) != null)
			{
				// In MIMO mode with two or more antennas, a pick whose part number differs from
				// any existing antenna prompts the user. OK switches the band to independent mode
				// and ends the check; Cancel abandons the change. Slot index still holds the old
				// part at this point, so any different pick triggers the prompt.
				if (((AntennaMode == NetworkSite.SiteMode.MIMO) && (m_siteAntennas.Length >= 2)))
				{
					for (int i = 0; i < m_siteAntennas.Length; i++)
					{
						if (comp.Details.PartNumber != m_siteAntennas[i].Details.PartNumber)
						{
							if (MessageBox.Show(PWDStringTable.SitePropDlg_MimoAntMatch + "\r\n\r\n" +
								PWDStringTable.SitePropDlg_MimoAntMatch2 + "\r\n" +
								PWDStringTable.SitePropDlg_MimoAntMatch3,
								PWDStringTable.SitePropDlg_MimoAntMatchCap, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
							{
								SetAntennaMode = NetworkSite.SiteMode.INDEPENDENT;
								break;
							}
							else
								return;
						}
					}
				}

				// This test runs after the mode check, so a mode switched to independent above
				// stays switched when the pick is refused here.
				if (((Antenna)comp.Details).Type.Contains("MIMO") && index > 0)
				{// MIMO is not allowed in indexes > 0
					MessageBox.Show(PWDStringTable.SitePropDlg_NonMimoReq, PWDStringTable.SitePropDlg_NonMimoCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				m_siteAntennas[index] = comp;

				RefreshIHNConnections();
				RefreshDialog(0);
				
			}
		}

		/// <summary>
		/// Right-band copy of OnChangeIH2NAntenna, checking AntennaMode2N and writing the 2N
		/// arrays.
		/// </summary>
		private void OnChangeIH2NAntenna2N(int index)
		{
			PassiveComponent comp = new PassiveComponent();
			comp = m_siteAntennas2N[index].Duplicate();

			if (comp.DoSelect(m_docRef, m_siteRadio2N.Details.PartNumber, Frequency2N) != null)
			{
				if (((AntennaMode2N == NetworkSite.SiteMode.MIMO) && (m_siteAntennas2N.Length >= 2)))
				{
					for (int i = 0; i < m_siteAntennas2N.Length; i++)
					{
						if (comp.Details.PartNumber != m_siteAntennas2N[i].Details.PartNumber)
						{
							if (MessageBox.Show(PWDStringTable.SitePropDlg_MimoAntMatch + "\r\n\r\n" +
								PWDStringTable.SitePropDlg_MimoAntMatch2 + "\r\n" +
								PWDStringTable.SitePropDlg_MimoAntMatch3,
								PWDStringTable.SitePropDlg_MimoAntMatchCap, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
							{
								SetAntennaMode2N = NetworkSite.SiteMode.INDEPENDENT;
								break;
							}
							else
								return;
						}
					}
				}

				if (((Antenna)comp.Details).Type.Contains("MIMO") && index > 0)
				{// MIMO is not allowed in indexes > 0
					MessageBox.Show(PWDStringTable.SitePropDlg_NonMimoReq, PWDStringTable.SitePropDlg_NonMimoCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				m_siteAntennas2N[index] = comp;

				RefreshIHNConnections2N();
				RefreshDialog(0);
				
			}
		}

		private void OnApplyDistance1(object sender, EventArgs e)
		{
			OnApplyDistanceLeft();
		}

		private void OnApplyDistance2(object sender, EventArgs e)
		{
			OnApplyDistanceRight();
		}

		/// <summary>
		/// Applies the distance typed for the left band. The apply button is disabled first; a key
		/// press or a cable change that caps the distance enables it again.
		/// </summary>
		private void OnApplyDistanceLeft()
		{
			TextBox dist = m_distance;
			m_applyDistance1.Enabled = false;

			// TryParse writes straight into m_desiredDistanceLeft2N and sets it to 0 on failure.
			// For text such as abc, Cancel puts 0 back into the box, while Retry leaves the text
			// selected for editing.
			if (!double.TryParse(dist.Text, out m_desiredDistanceLeft2N))
			{
				if (MessageBox.Show(PWDStringTable.Invalid_Dist_Msg, PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					dist.Text = m_desiredDistanceLeft2N.ToString();
				}
				dist.Select();
				dist.SelectAll();
				return;
			}

			//reset all of the cables
			Array.Clear(m_siteExtCables, 0, m_siteExtCables.Length);
			// Clearing the valid flags as well as the cables leaves no port marked as having a
			// cable before the refresh.
			Array.Clear(m_siteExtCablesValid, 0, m_siteExtCablesValid.Length);

			Array.Clear(m_siteConCables, 0, m_siteConCables.Length);
			Array.Clear(m_siteConCablesValid, 0, m_siteConCablesValid.Length);

			RefreshIHNConnections();
			RefreshDialog(0);
		}

		/// <summary>
		/// Right-band copy of OnApplyDistanceLeft, reading m_distance2 and clearing the 2N cable
		/// arrays.
		/// </summary>
		private void OnApplyDistanceRight()
		{
			TextBox dist = m_distance2;
			m_applyDistance2.Enabled = false;

			if (!double.TryParse(dist.Text, out m_desiredDistanceRight2N))
			{
				if (MessageBox.Show(PWDStringTable.Invalid_Dist_Msg, PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					dist.Text = m_desiredDistanceRight2N.ToString();
				}
				dist.Select();
				dist.SelectAll();
				return;
			}

			//reset all of the cables
			Array.Clear(m_siteExtCables2N, 0, m_siteExtCables2N.Length);
			Array.Clear(m_siteExtCablesValid2N, 0, m_siteExtCablesValid2N.Length);

			Array.Clear(m_siteConCables2N, 0, m_siteConCables2N.Length);
			Array.Clear(m_siteConCablesValid2N, 0, m_siteConCablesValid2N.Length);

			RefreshIHNConnections2N();
			RefreshDialog(0);
		}

		/// <summary>
		/// Any key press in the distance box enables the apply button, whether or not the text
		/// changed.
		/// </summary>
		private void OnDistanceChanged1(object sender, KeyPressEventArgs e)
		{
			m_applyDistance1.Enabled = true;
		}

		private void OnDistanceChanged2(object sender, KeyPressEventArgs e)
		{
			m_applyDistance2.Enabled = true;
		}

		/// <summary>
		/// Runs the warnings shown before saving and returns false as soon as the user declines
		/// one. With warnings disabled in settings, it returns true without any check, including
		/// the name check.
		/// </summary>
		private bool OnOKWarningCheckResult()
		{
			if (!Properties.Settings.Default.DisableWarnings)
			{
				NetworkSite site = new NetworkSite();

				// A name clash counts only when the name was changed, so the site does not clash
				// with its own entry.
				for (int j = 0; j < m_docRef.GetItems().Length; j++)
				{
					if (m_docRef.GetItem(j) is NetworkSite)
					{
						site = m_docRef.GetItem(j) as NetworkSite;
						if ((site.Name == SiteName) && (SiteName != OriginalName))
						{
							MessageBox.Show(PWDStringTable.Doc_NodeExistsMsg, PWDStringTable.Doc_NodeExistsCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
							return false;
						}
					}

				}
				bool eirp = false;
				bool multiant = false;
				// Each of the two warnings is asked at most once per band, and the loop stops at
				// the first null slot after slot 0.
				for (int i = 0; i < this.m_siteAntennas.Length; i++)
				{
					if (i > 0 && this.m_siteAntennas[i] == null)
						break;

					if (!eirp)
					{
						// Both values are rounded before the comparison, using the default
						// round-half-to-even rule: 36.4 against 36 passes, 36.6 rounds to 37 and
						// warns, and 36.5 rounds to 36 and passes. Auxiliary antennas are skipped.
						if (!m_siteAntennas[i].IsAuxiliary() && Math.Round(this.m_siteAntennas[i].GetSignalOutput()) > Math.Round(this.GetMaxEIRP(i)))
						{
							if (MessageBox.Show(this, PWDStringTable.SitePropDlg_RedEIRPMsg, PWDStringTable.SitePropDlg_RedEIRPCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								return false;
							else
								eirp = true;
						}
					}

					if (!multiant)
					{
						// When any entry of m_linkCounts is above 1, the first non-omni antenna
						// triggers the multipoint warning.
						if (IsMultipoint() && !((Antenna)m_siteAntennas[i].Details).Type.Contains("Omni"))
						{
							if (MessageBox.Show(this, PWDStringTable.SitePropDlg_MutliAntMsg, PWDStringTable.SitePropDlg_MutliAntCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								return false;
							else
								multiant = true;
						}
					}


				}

				bool eirp2N = false;
				bool multiant2N = false;
				// Same two warnings for the right band, with its own once-only flags and
				// GetMaxEIRP2N.
				for (int i = 0; i < m_siteAntennas2N.Length; i++)
				{
					if (i > 0 && m_siteAntennas2N[i] == null)
						break;

					if (!eirp2N)
					{
						if (!m_siteAntennas2N[i].IsAuxiliary() && Math.Round(m_siteAntennas2N[i].GetSignalOutput()) > Math.Round(GetMaxEIRP2N(i)))
						{
							if (MessageBox.Show(this, PWDStringTable.SitePropDlg_RedEIRPMsg, PWDStringTable.SitePropDlg_RedEIRPCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								return false;
							else
								eirp2N = true;
						}
					}

					if (!multiant2N)
					{
						if (IsMultipoint() && !((Antenna)m_siteAntennas2N[i].Details).Type.Contains("Omni"))
						{
							if (MessageBox.Show(this, PWDStringTable.SitePropDlg_MutliAntMsg, PWDStringTable.SitePropDlg_MutliAntCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								return false;
							else
								multiant2N = true;
						}
					}


				}

				// A last confirmation is asked when antennaButtonRed is set, and Cancel stops the
				// save.
				if (antennaButtonRed && MessageBox.Show(this, PWDStringTable.SitePropDlg_AntennaCheckMsg, PWDStringTable.SitePropDlg_AntennaCheckCap, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
					return false;
			}

            return true;
		}

        /// <summary>
        /// Stores the dialog's choices. m_saved is set first so the FormClosing handler, reached
        /// when Close runs, does not check and save again.
        /// </summary>
        private void OnOKSave()
        {
            m_saved = true;

            // The mode follows the antennas. No MIMO antenna and at most one slot gives
            // independent; a MIMO antenna in slot 0 gives MIMO; several non-MIMO antennas keep the
            // mode already chosen.
            if (!HasMIMO() && m_siteAntennas.Length <= 1)
            {
                AntennaMode = NetworkSite.SiteMode.INDEPENDENT;
            }
            else if (HasMIMO())
            {
                AntennaMode = NetworkSite.SiteMode.MIMO;
            }

            if (!HasMIMO2N() && m_siteAntennas2N.Length <= 1)
            {
                AntennaMode2N = NetworkSite.SiteMode.INDEPENDENT;
            }
            else if (HasMIMO2N())
            {
                AntennaMode2N = NetworkSite.SiteMode.MIMO;
            }


            // The rebuild follows the mode change, so it runs with the final modes.
            RefreshIHNConnections();
            RefreshIHNConnections2N();

            Site.Hardware = m_siteRadio;
            Site.Hardware2N = m_siteRadio2N;

            DialogResult = DialogResult.OK;
            (m_docRef).Modified = true;
        }

        /// <summary>
        /// Runs the warnings and stops on a refusal, which keeps the dialog open; otherwise it
        /// saves and closes.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
		{
			   
			bool continueSave  = OnOKWarningCheckResult();

			if (!continueSave)
				return;

			OnOKSave();

			this.Close();
		}
		
		// cancel pressed
		private void m_cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Any close without a prior save, such as Cancel or the window's close box, runs the same
		/// warnings and save. OnOKSave then sets DialogResult to OK, and a declined warning cancels
		/// the close.
		/// </summary>
		private void SitePropertiesIH2NDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(!m_saved)
            {
				bool continueSave = OnOKWarningCheckResult();
				if (continueSave)
					OnOKSave();
				else
					e.Cancel = true;
			}
           
		}

		// launch the GPS page
		private void OnShowLocation(object sender, EventArgs e)
		{
			ShowPosition();
		}

		// bring up the map
		private bool ShowPosition()
		{
			// The map opens at the stored position only once one has been set; otherwise
			// LocationDlg keeps its own starting values.
			LocationDlg locDlg = new LocationDlg();

			if (m_posInit)
			{
				locDlg.Latitude = m_pos.latitude;
				locDlg.Longitude = m_pos.longitude;
			}

			// Confirming stores the coordinates, marks the position as set and checks the lat/lon
			// option. Cancelling changes nothing and returns false.
			if (locDlg.ShowDialog() == DialogResult.OK)
			{
				m_posInit = true;
				m_globPos.Checked = true;
				
				m_pos.latitude = locDlg.Latitude;
				m_pos.longitude = locDlg.Longitude;

				return true;
			}
			else
				return false;
		}

		// enable the (lat,lon) radio button
		private void OnGlobPosChanged(object sender, EventArgs e)
		{
			// The map opens here only while no position is stored, and cancelling it unchecks the
			// option again.
			if (!m_posInit)
			{
				if (!ShowPosition())
					m_globPos.Checked = false;
			}
		}
       
        /// <summary>
        /// Returns true only when neither radio's part number contains either of the two listed
        /// part names.
        /// </summary>
        private bool NeedConvCable()
		{
            if (!(this.m_siteRadio.Details.PartNumber.Contains("IHW-66") || this.m_siteRadio.Details.PartNumber.Contains("IH2N-W") || this.m_siteRadio2N.Details.PartNumber.Contains("IHW-66") || this.m_siteRadio2N.Details.PartNumber.Contains("IH2N-W")))
                return true;

			return false;
        }

        /// <summary>
        /// Looks for a VXL type among the left band's connector cables and then its extension
        /// cables, skipping empty slots.
        /// </summary>
        private bool HasVXLCable()
        {
            for (int i = 0; i < m_siteConCables.Length; i++)
            {
                if (m_siteConCables[i] != null)
                {
                    if (m_siteConCables[i].Type.Contains("VXL"))
                        return true;
                }
            }

            for (int i = 0; i < m_siteExtCables.Length; i++)
            {
                if (m_siteExtCables[i] != null)
                {
                    if (m_siteExtCables[i].Type.Contains("VXL"))
                        return true;
                }
            }

            return false;
        }

        private bool HasVXLCable2N()
        {
            for (int i = 0; i < m_siteConCables2N.Length; i++)
            {
                if (m_siteConCables2N[i] != null)
                {
                    if (m_siteConCables2N[i].Type.Contains("VXL"))
                        return true;
                }
            }

            for (int i = 0; i < m_siteExtCables2N.Length; i++)
            {
                if (m_siteExtCables2N[i] != null)
                {
                    if (m_siteExtCables2N[i].Type.Contains("VXL"))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false when the array or the slot at index is null, and true when the slot holds
        /// a protector. An index past the array's end throws.
        /// </summary>
        private bool HasLP(int index)
		{
			if (m_siteLPs == null || m_siteLPs[index] == null)
				return false;

			if (m_siteLPs[index] != null)
			{ /* LP already created */ }
			else if (m_docRef.LightningProtection && !this.m_siteRadio.Details.PartNumber.Contains("RLXIC") && !this.m_siteRadio.Details.PartNumber.Contains("ICX30-HWC"))
			{
				m_siteLPs[index] = new PassiveComponent(LpLookup());
				m_siteLPs[index].Type = HardwareComponent.LIGHTNING_PROTECTOR;
				return true;
			}
			else
				return false;

			return true;
		}

		/// <summary>
		/// Right-band form of HasLP over m_siteLPs2N.
		/// </summary>
		private bool HasLP2N(int index)
		{
			if (m_siteLPs2N == null || m_siteLPs2N[index] == null)
				return false;

			if (m_siteLPs2N[index] != null)
			{ /* LP already created */ }
			else if (m_docRef.LightningProtection && !this.m_siteRadio.Details.PartNumber.Contains("RLXIC") && !this.m_siteRadio.Details.PartNumber.Contains("ICX30-HWC"))
			{
				m_siteLPs2N[index] = new PassiveComponent(LpLookup());
				m_siteLPs2N[index].Type = HardwareComponent.LIGHTNING_PROTECTOR;
				return true;
			}
			else
				return false;

			return true;
		}

		/// <summary>
		/// On a MIMO left band with lightning protection on, an empty secondary port gets the same
		/// protector object as port 0, so both slots refer to one instance. Port 0 and ports that
		/// already hold a protector are left alone.
		/// </summary>
		private void PopulateLP(int index)
		{
			if (index != 0) // if index is 0 return
			{
				if ((m_docRef.LightningProtection) && HasMIMO() && m_siteLPs[index] == null) // if lightning protection is on and if site has MIMO Port Antenna in it AND Index port is empty then copy port 0 LP
				{
					if (m_siteLPs[0] != null)
						m_siteLPs[index] = m_siteLPs[0];
				}
			}
		}

		/// <summary>
		/// Right-band copy of PopulateLP, using HasMIMO2N and m_siteLPs2N.
		/// </summary>
		private void PopulateLP2N(int index)
		{
			if (index != 0) // if index is 0 return
			{
				if ((m_docRef.LightningProtection) && HasMIMO2N() && m_siteLPs2N[index] == null) // if lightning protection is on and if site has MIMO Port Antenna in it AND Index port is empty then copy port 0 LP
				{
					if (m_siteLPs2N[0] != null)
						m_siteLPs2N[index] = m_siteLPs2N[0];
				}
			}
		}

		/// <summary>
		/// Only slot 0 is tested. It must exist and hold an Antenna, or the cast fails.
		/// </summary>
		private bool HasMIMO()
		{
			if (((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO"))
				return true;

			return false;
		}
		 
		private bool HasMIMO2N()
		{
			if (((Antenna)m_siteAntennas2N[0].Details).Type.Contains("MIMO"))
				return true;

			return false;
		}
		
		/// <summary>
		/// Fills the mode list with MIMO first and independent second, and maps any stored mode
		/// other than those two to MIMO.
		/// </summary>
		public void UpdateAntennaModes()
		{
			this.m_antennaModes.Items.Clear();
			this.m_antennaModes.Items.Add(PWDStringTable.SiteMode_MIMO);
			this.m_antennaModes.Items.Add(PWDStringTable.SiteMode_Indp);

			if (this.Site.Mode != NetworkSite.SiteMode.MIMO && this.Site.Mode != NetworkSite.SiteMode.INDEPENDENT)
				SetAntennaMode = NetworkSite.SiteMode.MIMO;
			else
				SetAntennaMode = this.Site.Mode;

			// If GetAntModeSelectedIndex throws for the stored mode, the first list entry is
			// selected and the mode field is set to independent.
			try
			{
				this.m_antennaModes.SelectedIndex = GetAntModeSelectedIndex((int)this.m_siteMode);
			}
			catch (Exception)
			{
				this.m_antennaModes.SelectedIndex = 0;
				this.m_siteMode = NetworkSite.SiteMode.INDEPENDENT;
			}
		}

		/// <summary>
		/// Right-band copy of UpdateAntennaModes, reading Site.Mode2N.
		/// </summary>
		public void UpdateAntennaModes2N()
		{
			this.m_antennaModes2N.Items.Clear();
			this.m_antennaModes2N.Items.Add(PWDStringTable.SiteMode_MIMO);
			this.m_antennaModes2N.Items.Add(PWDStringTable.SiteMode_Indp);

			if (this.Site.Mode2N != NetworkSite.SiteMode.MIMO && this.Site.Mode2N != NetworkSite.SiteMode.INDEPENDENT)
				SetAntennaMode2N = NetworkSite.SiteMode.MIMO;
			else
				SetAntennaMode2N = this.Site.Mode2N;
			
			try
			{
				this.m_antennaModes2N.SelectedIndex = GetAntModeSelectedIndex((int)this.m_siteMode2N);
			}
			catch (Exception)
			{
				this.m_antennaModes2N.SelectedIndex = 0;
				this.m_siteMode2N = NetworkSite.SiteMode.INDEPENDENT;
			}
		}

		/// <summary>
		/// Saves the connection parts through SaveIHNConnectionParts; index is not used.
		/// </summary>
		private void SaveConnectionParts(int index)
		{
			SaveIHNConnectionParts();
		}

		/// <summary>
		/// Clears only the lightning protector at index, and does nothing when index is past the
		/// array's end.
		/// </summary>
		private void ClearConnectionParts(int index)
		{
			if (m_siteLPs.Length > index)
				m_siteLPs[index] = null;
		}

		private void ClearConnectionParts2N(int index)
		{
			if (m_siteLPs2N.Length > index)
				m_siteLPs2N[index] = null;
		}

		/// <summary>
		/// True when any entry of m_linkCounts is above 1; an empty array gives false.
		/// </summary>
		private bool IsMultipoint()
		{
			for (int i = 0; i < this.m_linkCounts.Length; i++)
			{
				if (this.m_linkCounts[i] > 1)
					return true;
			}

			return false;
		}

        /// <summary>
        /// Returns the protector named by the first region wizard whose part number equals the left
        /// radio's, or the document's default when none matches.
        /// </summary>
        private LightningProtector LpLookup()
        {
            foreach (RegionWizard w in this.m_docRef.AllRegionWizards)
            {
                if (w.PartNumber == this.m_siteRadio.Details.PartNumber)
                    return this.m_docRef.GetLightningProtector(w.LightningProtector);
            }
            return this.m_docRef.DefaultLightningProtector;
        }

        /// <summary>
        /// Same lookup for the cabled antenna, falling back to the part number of the antenna
        /// already in slot 0 when no wizard matches.
        /// </summary>
        private Antenna AntennaLookup()
        {
            foreach (RegionWizard w in this.m_docRef.AllRegionWizards)
            {
                if (w.PartNumber == this.m_siteRadio.Details.PartNumber)
                    return this.m_docRef.GetAntenna(w.CabledAntenna);
            }

            return this.m_docRef.GetAntenna(m_siteAntennas[0].Details.PartNumber);
        }
    }
}
