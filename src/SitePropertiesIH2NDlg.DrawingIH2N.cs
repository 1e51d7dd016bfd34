/*
 * Builds the 2N cable diagram in this dialog out of picture boxes, one box per cable piece, placed
 * by offsets measured from the form's right edge, with most images flipped left to right. DrawIH2N
 * works through cables A, B and C in a fixed order. It builds the extension and conversion pieces
 * first. It then adds lightning-protector pieces when HasLP2N(0) holds, or plain middle or split
 * pieces when it does not. One validity flag runs through the whole sequence: the first failed
 * connection check turns it false, and every piece drawn after that uses its invalid image. Every
 * box is added to both m_pictures2N and Controls, and one warning at the end reports an invalid
 * state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows;

namespace BelveVik.WirelessDesigner
{
	public partial class SitePropertiesIH2NDlg : Form
	{
		/// <summary>
		/// valid comes in as the caller's overall state and then serves as a running flag that is
		/// only ever set to false here, never back to true. Pieces are checked in the order A top,
		/// B top, B left half, C top, A left half. So a failure on cable B also makes cable C and
		/// the later A halves invalid, while the A conversion image chosen earlier keeps its valid
		/// look.
		/// </summary>
		private void DrawIH2N(bool valid)
		{
			// Determine if a MIMO antenna is being used
			bool hasMimo = HasMIMO2N();

			// Cable A for 2N ***********************************************
			// Extension Cable (a)
			var pcableATop = new PictureBox();
			pcableATop.Name = "CableATop";
			pcableATop.SizeMode = PictureBoxSizeMode.AutoSize;
			pcableATop.TabStop = false;
			// Every cable A piece that stands for the extension cable gets this same handler,
			// while pieces standing for the conversion cable get OnChangeConversionCable2A.
			pcableATop.Click += new EventHandler(OnChangeExtensionCable2A);
			// The top piece looks valid only when its port or antenna connection is valid and
			// nothing earlier has failed. Otherwise it clears valid, so the matching conversion
			// piece below is drawn invalid as well.
			if (((hasMimo && m_siteAntennas2N[0].InputPorts[0].connection.Valid) || 
				(!hasMimo && m_siteAntennas2N[0].InputPort.connection.Valid)) && valid)
			{
				Image img = BelveVik.WirelessDesigner.Properties.Resources.CableATop;
				// RotateNoneFlipX mirrors the bitmap left to right, matching the right-edge
				// placement below.
				img.RotateFlip(RotateFlipType.RotateNoneFlipX);
				pcableATop.Image = img;
			}
			else
			{
				valid = false;
				Image img =
					BelveVik.WirelessDesigner.Properties.Resources.CableATopInvalid;
				img.RotateFlip(RotateFlipType.RotateNoneFlipX);
				pcableATop.Image = img;
			}
			// X is an offset from the form's right edge. With Width 600, a 100-pixel-wide box and
			// X = 50, the left edge lands at 600 - (100 + 50 - 2) = 452, so the box's right edge
			// sits 48 pixels in from the right. The width used is the auto-sized one, so the image
			// and AutoSize must be set before this line.
			pcableATop.Location =
				new Point(Width - (pcableATop.Width + CABLE_A_TOP_LOCATION.X - 2),
					CABLE_A_TOP_LOCATION.Y);
			// Conversion Cable (c)
			var pcableABottom = new PictureBox();
			pcableABottom.Name = "CableABottom";
			pcableABottom.SizeMode = PictureBoxSizeMode.AutoSize;
			pcableABottom.TabStop = false;
			pcableABottom.Click += new EventHandler(OnChangeConversionCable2A);

			// The conversion piece has no connection check of its own; it shows whatever valid
			// holds after the extension check.
			if (valid)
			{
				Image img = BelveVik.WirelessDesigner.Properties.Resources.CableABottom;
				img.RotateFlip(RotateFlipType.RotateNoneFlipX);
				pcableABottom.Image = img;
			}
			else
			{
				Image img =
					BelveVik.WirelessDesigner.Properties.Resources.CableABottomInvalid;
				img.RotateFlip(RotateFlipType.RotateNoneFlipX);
				pcableABottom.Image = img;
			}
			pcableABottom.Location =
				new Point(Width - (pcableABottom.Width + CABLE_A_BOTTOM_LOCATION.X - 2),
					CABLE_A_BOTTOM_LOCATION.Y);

			// Cable B for 2N ***********************************************
			// Only do this if Antenna (b) exists
			if (hasMimo == true || (Antennas2N.Length >= 2 && Antennas2N[1] != null))
			{
				// Extension Cable (b)
				var pcableBTop = new PictureBox();
				// This block runs for a MIMO antenna or when a second antenna slot exists and is
				// non-null. The Length test comes first, so Antennas2N[1] is never read past the
				// end of a one-element array.
				pcableBTop.Name = "CableBTop";
				pcableBTop.SizeMode = PictureBoxSizeMode.AutoSize;
				pcableBTop.TabStop = false;
				pcableBTop.Click += new EventHandler(OnChangeExtensionCable2B);

				// Same rule as cable A's top piece, using input port 1 with MIMO or antenna 1
				// without it. A failure here makes every later piece invalid, including the cable
				// A pieces drawn after the B and C blocks.
				if (((hasMimo && m_siteAntennas2N[0].InputPorts[1].connection.Valid) || 
					(!hasMimo && m_siteAntennas2N[1].InputConnection.Valid)) && valid)
				{
					Image img = BelveVik.WirelessDesigner.Properties.Resources.CableBTop;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableBTop.Image = img;
				}
				else
				{
					valid = false;
					Image img =
						BelveVik.WirelessDesigner.Properties.Resources.CableBTopInvalid;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableBTop.Image = img;
				}
				pcableBTop.Location =
					new Point(Width - (pcableBTop.Width + CABLE_B_TOP_LOCATION.X - 2),
						CABLE_B_TOP_LOCATION.Y);
				// Conversion Cable (d)
				var pcableBBottom = new PictureBox();
				pcableBBottom.Name = "CableBBottom";
				pcableBBottom.SizeMode = PictureBoxSizeMode.AutoSize;
				pcableBBottom.TabStop = false;
				pcableBBottom.Click += new EventHandler(OnChangeConversionCable2B);

				if (valid)
				{
					Image img = BelveVik.WirelessDesigner.Properties.Resources.CableBBottom;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableBBottom.Image = img;
				}
				else
				{
					Image img =
						BelveVik.WirelessDesigner.Properties.Resources.CableBBottomInvalid;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableBBottom.Image = img;
				}
				pcableBBottom.Location =
					new Point(Width - (pcableBBottom.Width + CABLE_B_BOTTOM_LOCATION.X - 2),
						CABLE_B_BOTTOM_LOCATION.Y);

				// HasLP2N is asked about index 0 here, in the cable C block and for cable A. That
				// one question decides whether each cable is split around a lightning protector
				// jack.
				if ( HasLP2N(0) ) {
					// Lightning Protector Jack on Cable B
					PictureBox pLightningProtectorB = new PictureBox();
					pLightningProtectorB.SizeMode = PictureBoxSizeMode.AutoSize;
					pLightningProtectorB.Image =
						BelveVik.WirelessDesigner.Properties.Resources.LP_Jack;
					// The jack image is already assigned, so the auto-sized Width in this
					// right-edge formula is the jack's own width.
					pLightningProtectorB.Location =
						new Point(Width - (pLightningProtectorB.Width + LIGHTNING_LOCATION_B1.X -2),
							LIGHTNING_LOCATION_B1.Y);
					pLightningProtectorB.Name = "LightningProtectorB2";
					pLightningProtectorB.TabStop = false;
					pLightningProtectorB.Click += new EventHandler(OnChangeLightning2N);
					// The flip happens after placement, but a horizontal flip keeps the image
					// width, so the computed location still holds.
					Image img4 = pLightningProtectorB.Image;
					img4.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pLightningProtectorB.Image = img4;
					// Left half of Cable B
					var pCableBLeftHalf = new PictureBox();
					// The left half repeats cable B's top-piece check with the current valid. If
					// it fails, this is another point where valid drops to false before the right
					// half is chosen.
					if (((hasMimo && m_siteAntennas2N[0].InputPorts[1].connection.Valid) || 
						(!hasMimo && m_siteAntennas2N[1].InputConnection.Valid)) && valid)
					{
						pCableBLeftHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRight;
					}
					else
					{
						pCableBLeftHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRightInvalid;
						valid = false;
					}
					pCableBLeftHalf.Name = "cableBLeftHalf";
					pCableBLeftHalf.SizeMode = PictureBoxSizeMode.AutoSize;
					pCableBLeftHalf.Location =
						new Point(Width - (pCableBLeftHalf.Width + CABLE_B_LEFT_LOCATION.X - 2),
							CABLE_B_LEFT_LOCATION.Y);
					pCableBLeftHalf.TabStop = false;
					pCableBLeftHalf.Click += new EventHandler(OnChangeExtensionCable2B);
					Image img = pCableBLeftHalf.Image;
					img4.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pCableBLeftHalf.Image = img;
					// Right half of Cable B
					var pCableBRightHalf = new PictureBox();
					// The right half follows valid alone, as the conversion pieces do.
					if (valid)
					{
						pCableBRightHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
					}
					else
					{
						pCableBRightHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
					}
					pCableBRightHalf.Name = "cableBRightHalf";
					pCableBRightHalf.SizeMode = PictureBoxSizeMode.AutoSize;
					pCableBRightHalf.TabStop = false;
					pCableBRightHalf.Click += new EventHandler(OnChangeConversionCable2B);
					pCableBRightHalf.Location =
						new Point(Width - (pCableBRightHalf.Width + CABLE_B_RIGHT_LOCATION.X - 2),
							CABLE_B_RIGHT_LOCATION.Y);
					Image img2 = pCableBRightHalf.Image;
					img4.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pCableBRightHalf.Image = img2;
					// Add to control collections
					m_pictures2N.Add(pLightningProtectorB);
					m_pictures2N.Add(pCableBLeftHalf);
					m_pictures2N.Add(pCableBRightHalf);
					Controls.Add(pLightningProtectorB);
					Controls.Add(pCableBLeftHalf);
					Controls.Add(pCableBRightHalf);
				}
				m_pictures2N.Add(pcableBTop);
				m_pictures2N.Add(pcableBBottom);
				Controls.Add(pcableBTop);
				Controls.Add(pcableBBottom);
			}

			// Cable C for 2N **********************************************
			// Only do this if Antenna (C) exists
			if (hasMimo == true || (Antennas2N.Length >= 3 && Antennas2N[2] != null))
			{
				// Extension Cable (e)
				var pcableCTop = new PictureBox();
				// Cable C follows cable B's pattern. It runs for MIMO or a non-null third antenna
				// slot, checks input port 2 or antenna 2, and clears valid on failure.
				pcableCTop.Name = "CableCTop";
				pcableCTop.SizeMode = PictureBoxSizeMode.AutoSize;
				pcableCTop.TabStop = false;
				pcableCTop.Click += new EventHandler(OnChangeExtensionCable2C);
				// && binds tighter than ||, so this groups like the parenthesised B check: (MIMO
				// and port valid) or (not MIMO and antenna valid), and then also valid.
				if ((hasMimo && m_siteAntennas2N[0].InputPorts[2].connection.Valid ||
					 !hasMimo && m_siteAntennas2N[2].InputConnection.Valid) && valid)
				{
					Image img = BelveVik.WirelessDesigner.Properties.Resources.CableCTop;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableCTop.Image = img;
				}
				else
				{
					valid = false;
					Image img =
						BelveVik.WirelessDesigner.Properties.Resources.CableCTopInvalid;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableCTop.Image = img;
				}
				pcableCTop.Location =
					new Point(Width - (pcableCTop.Width + CABLE_C_TOP_LOCATION.X - 2),
						CABLE_C_TOP_LOCATION.Y);
				// Conversion Cable (f)
				var pcableCBottom = new PictureBox();
				pcableCBottom.Name = "CableCBottom";
				pcableCBottom.SizeMode = PictureBoxSizeMode.AutoSize;
				pcableCBottom.TabStop = false;
				pcableCBottom.Click += new EventHandler(OnChangeConversionCable2C);

				if (valid)
				{
					Image img = BelveVik.WirelessDesigner.Properties.Resources.CableCBottom;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableCBottom.Image = img;
				}
				else
				{
					Image img =
						BelveVik.WirelessDesigner.Properties.Resources.CableCBottomInvalid;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pcableCBottom.Image = img;
				}
				pcableCBottom.Location =
					new Point(Width - (pcableCBottom.Width + CABLE_C_BOTTOM_LOCATION.X - 2),
						CABLE_C_BOTTOM_LOCATION.Y);
				if ( HasLP2N(0) ){
					// Lightning Protector Jack on Cable C
					PictureBox pLightningProtector2C = new PictureBox();
					pLightningProtector2C.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Jack;
					pLightningProtector2C.SizeMode = PictureBoxSizeMode.AutoSize;
					pLightningProtector2C.Location =
						new Point(Width - (pLightningProtector2C.Width + LIGHTNING_LOCATION_C1.X -2),
							LIGHTNING_LOCATION_C1.Y);
					pLightningProtector2C.Name = "LightningProtector2C";
					pLightningProtector2C.TabStop = false;
					pLightningProtector2C.Click += new EventHandler(OnChangeLightning2N);
					Image img5 = pLightningProtector2C.Image;
					img5.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pLightningProtector2C.Image = img5;
					// Left half of Cable C
					var pCableCLeftHalf = new PictureBox();
					// A failure here picks the invalid half image but leaves valid as it is. This
					// check is the same as the C top check, which already cleared valid if it
					// failed.
					if ((hasMimo && m_siteAntennas2N[0].InputPorts[2].connection.Valid ||
						 !hasMimo && m_siteAntennas2N[2].InputConnection.Valid) && valid)
					{
						pCableCLeftHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRight;
					}
					else
					{
						pCableCLeftHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRightInvalid;
					}
					pCableCLeftHalf.Name = "cableCLeftHalf";
					pCableCLeftHalf.SizeMode = PictureBoxSizeMode.AutoSize;
					pCableCLeftHalf.TabStop = false;
					pCableCLeftHalf.Click += new EventHandler(OnChangeExtensionCable2C);
					pCableCLeftHalf.Location =
						new Point(Width - (pCableCLeftHalf.Width + CABLE_C_LEFT_LOCATION.X - 2),
							CABLE_C_LEFT_LOCATION.Y);
					Image img6 = pCableCLeftHalf.Image;
					img5.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pCableCLeftHalf.Image = img6;
					// Right half of Cable C
					var pCableCRightHalf = new PictureBox();
					if (valid)
					{
						pCableCRightHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
					}
					else
					{
						pCableCRightHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
					}
					pCableCRightHalf.Name = "cableCRightHalf";
					pCableCRightHalf.SizeMode = PictureBoxSizeMode.AutoSize;
					pCableCRightHalf.TabStop = false;
					pCableCRightHalf.Click += new EventHandler(OnChangeConversionCable2C);
					pCableCRightHalf.Location =
						new Point(Width - (pCableCRightHalf.Width + CABLE_C_RIGHT_LOCATION.X - 2),
							CABLE_C_RIGHT_LOCATION.Y);
					Image img3 = pCableCRightHalf.Image;
					img5.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pCableCRightHalf.Image = img3;
					// Add to control collections
					m_pictures2N.Add(pLightningProtector2C);
					m_pictures2N.Add(pCableCLeftHalf);
					m_pictures2N.Add(pCableCRightHalf);
					Controls.Add(pLightningProtector2C);
					Controls.Add(pCableCLeftHalf);
					Controls.Add(pCableCRightHalf);
				}
				m_pictures2N.Add(pcableCTop);
				m_pictures2N.Add(pcableCBottom);
				Controls.Add(pcableCTop);
				Controls.Add(pcableCBottom);
			}
			
			// Cable A's jack and halves come after cables B and C, so their images also reflect
			// failures found on those cables.
			if (HasLP2N(0)) {
				// Lightning Protector Jack on Cable A
				PictureBox pLightningProtectorA = new PictureBox();
				pLightningProtectorA.SizeMode = PictureBoxSizeMode.AutoSize;
				pLightningProtectorA.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Jack;
				pLightningProtectorA.Location =
					new Point(Width - (pLightningProtectorA.Width + LIGHTNING_LOCATION_A1.X -2),
						LIGHTNING_LOCATION_A1.Y);
				pLightningProtectorA.Name = "LightningProtector2A";
				pLightningProtectorA.TabStop = false;
				pLightningProtectorA.Click += new EventHandler(OnChangeLightning2N);
				Image img3 = pLightningProtectorA.Image;
				img3.RotateFlip(RotateFlipType.RotateNoneFlipX);
				pLightningProtectorA.Image = img3;
				// Left half of Cable A
				var pCableALeftHalf = new PictureBox();
				// The second alternative does not test hasMimo. It requires the first antenna's
				// InputPort connection to be non-null and valid, with the null test first so Valid
				// is never read on null.
				if (((hasMimo && m_siteAntennas2N[0].InputPorts[0].connection.Valid) || 
					(m_siteAntennas2N[0].InputPort.connection != null && 
					m_siteAntennas2N[0].InputPort.connection.Valid)) && valid)
				{
					pCableALeftHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRight;
				}
				else
				{
					// This is the last place valid can be cleared, so the right half below and the
					// final warning see the result.
					valid = false;
					pCableALeftHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRightInvalid;
				}
				pCableALeftHalf.Name = "cableALeftHalf";
				pCableALeftHalf.SizeMode = PictureBoxSizeMode.AutoSize;
				pCableALeftHalf.TabStop = false;
				pCableALeftHalf.Click += new EventHandler(OnChangeExtensionCable2A);
				pCableALeftHalf.Location =
					new Point(Width - (pCableALeftHalf.Width + CABLE_A_LEFT_LOCATION.X - 2),
						CABLE_A_LEFT_LOCATION.Y);
				Image img4 = pCableALeftHalf.Image;
				img3.RotateFlip(RotateFlipType.RotateNoneFlipX);
				pCableALeftHalf.Image = img4;
				// Right half of Cable A
				var pCableARightHalf = new PictureBox();
				if (valid)
				{
					pCableARightHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
				}
				else
				{
					pCableARightHalf.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
					pCableARightHalf.Name = "cableARightHalf";
				}
				pCableARightHalf.SizeMode = PictureBoxSizeMode.AutoSize;
				pCableARightHalf.TabStop = false;
				pCableARightHalf.Click += new EventHandler(OnChangeConversionCable2A);
				pCableARightHalf.Location =
					new Point(Width - (pCableARightHalf.Width + CABLE_A_RIGHT_LOCATION.X - 2),
						CABLE_A_RIGHT_LOCATION.Y);
				Image img5 = pCableARightHalf.Image;
				img3.RotateFlip(RotateFlipType.RotateNoneFlipX);
				pCableARightHalf.Image = img5;
				// Add to control collections
				m_pictures2N.Add(pLightningProtectorA);
				m_pictures2N.Add(pCableALeftHalf);
				m_pictures2N.Add(pCableARightHalf);
				Controls.Add(pLightningProtectorA);
				Controls.Add(pCableALeftHalf);
				Controls.Add(pCableARightHalf);
			}
			else
			{
				// Cable (a - alone)
				if ((m_siteConCables2N.Length == 0) || (m_siteConCables2N[0] == null))
				{
					// Without a lightning protector, an empty m_siteConCables2N or a null first
					// entry means cable A is drawn as one full middle piece. The Length test keeps
					// index 0 from being read on an empty array.
					var pCableA = new PictureBox();
					if (valid)
					{
						pCableA.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
					}
					else
					{
						pCableA.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
					}
					pCableA.Name = "CableAMiddle";
					pCableA.SizeMode = PictureBoxSizeMode.AutoSize;
					pCableA.TabStop = false;
					pCableA.Click += new EventHandler(OnChangeExtensionCable2A);
					pCableA.Location =
						new Point(Width - (pCableA.Width + CABLE_A_MIDDLE_LOCATION.X - 2),
							CABLE_A_MIDDLE_LOCATION.Y);
					Image img = pCableA.Image;
					img.RotateFlip(RotateFlipType.RotateNoneFlipX);
					pCableA.Image = img;
					m_pictures2N.Add(pCableA);
					Controls.Add(pCableA);
				}
                // Cable (a - final length)
                else
				{
					// When slot 0 holds a conversion cable, cable A is drawn in two halves. A
					// conversion piece sits on the right and an extension piece on the left, each
					// wired to its own change handler.
					var pCableAConversionRight = new PictureBox();
					pCableAConversionRight.Name = "CableARight";
					pCableAConversionRight.SizeMode = PictureBoxSizeMode.AutoSize;
					pCableAConversionRight.TabStop = false;
					pCableAConversionRight.Click += new EventHandler(OnChangeConversionCable2A);
					if (valid)
					{
						Image img = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
						img.RotateFlip(RotateFlipType.RotateNoneFlipX);
						pCableAConversionRight.Image = img;
					}
					else
					{
						Image img =
							BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
						img.RotateFlip(RotateFlipType.RotateNoneFlipX);
						pCableAConversionRight.Image = img;
					}
					pCableAConversionRight.Location =
						new Point(Width - (pCableAConversionRight.Width + CABLE_A_NO_LP_RIGHT_LOCATION.X - 2),
							CABLE_A_NO_LP_RIGHT_LOCATION.Y);
					m_pictures2N.Add(pCableAConversionRight);
					Controls.Add(pCableAConversionRight);
					var pCableALeft = new PictureBox();
					pCableALeft.Name = "cableALeft";
					pCableALeft.SizeMode = PictureBoxSizeMode.AutoSize;
					pCableALeft.TabStop = false;
					pCableALeft.Location = CABLE_C_LEFT_LOCATION;
					pCableALeft.Click += new EventHandler(OnChangeExtensionCable2A);
					if (valid)
					{
						Image img = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeft;
						img.RotateFlip(RotateFlipType.RotateNoneFlipX);
						pCableALeft.Image = img;
					}
					else
					{
						Image img =
							BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeftInvalid;
						img.RotateFlip(RotateFlipType.RotateNoneFlipX);
						pCableALeft.Image = img;
					}
					// This replaces the Location set a few lines above. The final position uses
					// the same right-edge formula as every other piece, with the image's
					// auto-sized width.
					pCableALeft.Location =
						new Point(Width - (pCableALeft.Width + CABLE_A_LEFT_LOCATION.X - 2),
							CABLE_A_LEFT_LOCATION.Y);
					m_pictures2N.Add(pCableALeft);
					Controls.Add(pCableALeft);
					// BringToFront raises the left half in the z-order, so it draws over any piece
					// it overlaps, such as the conversion half added just before it.
					pCableALeft.BringToFront();
				}

				// Cable (b) For MIMO
				if (Antennas2N[0].Details.Description.Contains("MIMO") ||
					(Antennas2N.Length >= 2 && Antennas2N[1] != null))
				{
					// The enclosing test uses the case-sensitive text MIMO in the first antenna's
					// description rather than hasMimo, or a non-null second antenna. Slot 1 of
					// m_siteConCables2N then chooses between one full piece and two halves. With
					// Length 1 the first test is true and [1] is never read, so the full middle
					// piece is drawn.
					if ((m_siteConCables2N.Length <= 1) || (m_siteConCables2N[1] == null))
					{
						var pCableB = new PictureBox();
						if (valid)
						{
							pCableB.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
						}
						else
						{
							pCableB.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
						}
						pCableB.Name = "CableBMiddle";
						pCableB.SizeMode = PictureBoxSizeMode.AutoSize;
						pCableB.TabStop = false;
						pCableB.Click += new EventHandler(OnChangeExtensionCable2B);
						pCableB.Location =
							new Point(Width - (pCableB.Width + CABLE_B_MIDDLE_LOCATION.X - 2),
								CABLE_B_MIDDLE_LOCATION.Y);
						Image img = pCableB.Image;
						img.RotateFlip(RotateFlipType.RotateNoneFlipX);
						pCableB.Image = img;
						m_pictures2N.Add(pCableB);
						Controls.Add(pCableB);
					}
					// Cable (b - Final length)
					else
					{
						// A conversion cable in slot 1 splits cable B into the same right
						// conversion half and left extension half as cable A, with B's handlers.
						var pCableBConversionRight = new PictureBox();
						pCableBConversionRight.Name = "CableBRight";
						pCableBConversionRight.SizeMode = PictureBoxSizeMode.AutoSize;
						pCableBConversionRight.TabStop = false;
						pCableBConversionRight.Click += new EventHandler(OnChangeConversionCable2B);
						if (valid)
						{
							Image img = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableBConversionRight.Image = img;
						}
						else
						{
							Image img =
								BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableBConversionRight.Image = img;
						}
						pCableBConversionRight.Location =
							new Point(Width - (pCableBConversionRight.Width + CABLE_B_NO_LP_RIGHT_LOCATION.X - 2),
								CABLE_B_NO_LP_RIGHT_LOCATION.Y);
						m_pictures2N.Add(pCableBConversionRight);
						Controls.Add(pCableBConversionRight);
						var pCableBLeft = new PictureBox();
						pCableBLeft.Name = "CableBLeft";
						pCableBLeft.SizeMode = PictureBoxSizeMode.AutoSize;
						pCableBLeft.TabStop = false;
						pCableBLeft.Location = CABLE_B_LEFT_LOCATION;
						pCableBLeft.Click += new EventHandler(OnChangeExtensionCable2B);
						if (valid)
						{
							Image img = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeft;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableBLeft.Image = img;
						}
						else
						{
							Image img =
								BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeftInvalid;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableBLeft.Image = img;
						}
						pCableBLeft.Location =
							new Point(Width - (pCableBLeft.Width + CABLE_B_LEFT_LOCATION.X - 2),
								CABLE_B_LEFT_LOCATION.Y);
						m_pictures2N.Add(pCableBLeft);
						Controls.Add(pCableBLeft);
						pCableBLeft.BringToFront();
					}

				}

				// Cable (c) For MIMO
				if (Antennas2N[0].Details.Description.Contains("MIMO") ||
					(Antennas2N.Length >= 3 && Antennas2N[2] != null))
				{
					// Same choice for cable C using slot 2. A Length of 2 or less, or a null third
					// entry, gives the full middle piece.
					if ((m_siteConCables2N.Length <= 2) || (m_siteConCables2N[2] == null))
					{
						var pCableC = new PictureBox();
						if (valid)
						{
							pCableC.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
						}
						else
						{
							pCableC.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
						}
						pCableC.Name = "CableCMiddle";
						pCableC.SizeMode = PictureBoxSizeMode.AutoSize;
						pCableC.TabStop = false;
						pCableC.Click += new EventHandler(OnChangeExtensionCable2C);
						pCableC.Location =
							new Point(Width - (pCableC.Width + CABLE_C_MIDDLE_LOCATION.X - 2),
								CABLE_C_MIDDLE_LOCATION.Y);
						Image img = pCableC.Image;
						img.RotateFlip(RotateFlipType.RotateNoneFlipX);
						pCableC.Image = img;
						m_pictures2N.Add(pCableC);
						Controls.Add(pCableC);
					}
					else
					{
						// A conversion cable in slot 2 splits cable C into a right conversion half
						// and a left extension half, the left one raised in the z-order like the
						// others.
						var pCableCConversionRight = new PictureBox();
						pCableCConversionRight.Name = "CableCRight";
						pCableCConversionRight.SizeMode = PictureBoxSizeMode.AutoSize;
						pCableCConversionRight.TabStop = false;
						pCableCConversionRight.Click += new EventHandler(OnChangeConversionCable2C);
						if (valid)
						{
							Image img = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableCConversionRight.Image = img;
						}
						else
						{
							Image img =
								BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableCConversionRight.Image = img;
						}
						pCableCConversionRight.Location =
							new Point(Width - (pCableCConversionRight.Width + CABLE_C_NO_LP_RIGHT_LOCATION.X - 2),
								CABLE_C_NO_LP_RIGHT_LOCATION.Y);
						m_pictures2N.Add(pCableCConversionRight);
						Controls.Add(pCableCConversionRight);
						var pCableCLeft = new PictureBox();
						pCableCLeft.Name = "CableCLeft";
						pCableCLeft.SizeMode = PictureBoxSizeMode.AutoSize;
						pCableCLeft.TabStop = false;
						pCableCLeft.Location = CABLE_C_LEFT_LOCATION;
						pCableCLeft.Click += new EventHandler(OnChangeExtensionCable2C);
						if (valid)
						{
							Image img = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeft;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableCLeft.Image = img;
						}
						else
						{
							Image img =
								BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeftInvalid;
							img.RotateFlip(RotateFlipType.RotateNoneFlipX);
							pCableCLeft.Image = img;
						}
						pCableCLeft.Location =
							new Point(Width - (pCableCLeft.Width + CABLE_C_LEFT_LOCATION.X - 2),
								CABLE_C_LEFT_LOCATION.Y);
						m_pictures2N.Add(pCableCLeft);
						Controls.Add(pCableCLeft);
						pCableCLeft.BringToFront();
					}
				}
			}
			// Cable A's top and bottom pieces were built first but join the collections only now,
			// after every other piece.
			m_pictures2N.Add(pcableATop);
			Controls.Add(pcableATop);
			m_pictures2N.Add(pcableABottom);
			Controls.Add(pcableABottom);
			// One modal warning covers any failure found above. It is shown after all pieces are
			// already in Controls.
			if (!valid)
			{
				MessageBox.Show(PWDStringTable.SitePropDlg_InvalidConn,
					PWDStringTable.SitePropDlg_InvalidConnCap, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}
	}
}
