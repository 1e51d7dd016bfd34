/*
 * Lets a MIMO antenna's pigtail stand in for separate cables when the pigtail is at least as long
 * as the first distance value, and wires the pigtail and enclosure check boxes to rebuild the
 * dialog. PigTailAdjustmentMIMO walks each input port of the first site antenna, rejoins its
 * connection directly to the matching m_siteLPs entry or radio output with no cables, and clears
 * the cable slots this frees. Both click handlers store the check box state, then call
 * RefreshConnections(0) before RefreshDialog(0).
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
  public partial class SitePropertiesDlg : System.Windows.Forms.Form
  {
    private void PigTailAdjustmentMIMO()
    {
      if (!HasMIMO())
        return;

      for (int i = 0; i < m_siteAntennas[0].InputPorts.Length; i++)
      {
        Connection connection = m_siteAntennas[0].InputPorts[i].connection;
        Antenna antenna = (Antenna)connection.Output.Details;
        // Counted before the rejoin, because Cables is set to null below; this count decides which
        // per-port cable slots get cleared afterwards.
        int cableCount = (connection.Cables == null)
          ? 0
          : connection.Cables.Length;

        PhysicalValue pigTailLength = new PhysicalValue(antenna.PigTailLength, PhysicalValue.FEET);

        if (antenna.PigTailLength > 0)
        {
          // Only a pigtail at least as long as the first entry of m_distanceVals, in the dialog's
          // units, is allowed to replace the cabling.
          PhysicalValue graceDistance = new PhysicalValue(m_distanceVals[0], m_units);
          if (pigTailLength >= graceDistance)
          {
            // The inputPort Is this antenna, outputPort Is the Radio SMA or Surge Protector SMA
            Connector inputPort = m_siteAntennas[0].InputConnector;
            Connector outputPort = new Connector();
            // Port i joins the m_siteLPs entry with the same index when there is one, otherwise
            // output connector i of the radio.
            if ((m_siteLPs.Length > i) && (m_siteLPs[i] != null))
            {
              outputPort = m_siteLPs[i].GetOutputConnector(0);
            }
            else
            {
              outputPort = m_siteRadio.GetOutputConnector(i);
            }

            // A connector mismatch stops the whole loop, so later ports are left as they were.
            if (!inputPort.Fit(outputPort))
              break;

            if (this.UseAntennaPigTail)
            {
              // Zero length and no cables, so the joins below link the antenna straight to its
              // neighbour.
              connection.DesiredMaxCableCount = 0;
              connection.Length = new PhysicalValue(0.0, m_units);
              connection.Cables = null;
              m_siteAntennas[0].JoinInput(i, connection);
              if ((m_siteLPs.Length > i) && (m_siteLPs[i] != null))
              {
                m_siteLPs[i].JoinOutput(0, connection);
              }
              else
              {
                m_siteRadio.JoinOutput(i, connection);
              }
              // The slots are cleared only if the direct join left the connection valid and
              // cable-free; one old cable frees the EXT slot, two also free the CONN slot.
              if ((connection.Valid) && (connection.Cables == null))
              {
                //1 Cable from Surge protector to radio (EXT)
                //1 Cable from Antenna to Surge Protector (CONN)
                if (cableCount >= 1)
                {
                  if (m_siteExtCables[i] != null)
                  {
                    m_siteExtCables[i] = null;
                    m_siteExtCablesValid[i] = true;
                  }
                }
                if (cableCount == 2)
                {
                  if (m_siteConCables[i] != null)
                  {
                    m_siteConCables[i] = null;
                    m_siteConCablesValid[i] = true;
                  }
                }
              }
            }
          }
        }
      }
    }

    #region Event handlers
    private void m_useAntennaPigTail_Click(System.Object sender, System.EventArgs e)
    {
      this.UseAntennaPigTail = m_useAntennaPigTail.Checked;
      // Connections are rebuilt before the dialog is redrawn, so the display shows the new state.
      RefreshConnections(0);
      RefreshDialog(0);
    }

    private void m_useEnclosure_Click(System.Object sender, System.EventArgs e)
    {
      this.UseEnclosure = m_useEnclosure.Checked;
      RefreshConnections(0);
      RefreshDialog(0);
    }
    #endregion

    /// <summary>
    /// Designer components are released only on an explicit dispose, not during finalization.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }
  }
}
