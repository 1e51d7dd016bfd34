/*
 * Models a radio part with string attributes for family, type, device type, power supply, country,
 * icon and image. Each setter other than DefaultLP stores the value in a field and also registers
 * it with AddProperty under a fixed key. Registered values can then be read by key through
 * GetValue, which lets the sort levels compare radios on those keys. DoSelect opens the radio
 * selection dialog and returns the action it performed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// This class is equivalent to RADIO elements in Site Layout
	/// export files.
	/// </summary>
	public class Radio : ActivePart 
	{
		public const string FAMILY_RLX_FH = "RLX_FH";
		public const string FAMILY_RLX_IH = "RLX_IH";
		/// <summary>
		/// Radios with no stated family fall back to RLX_IH.
		/// </summary>
		public const string FAMILY_DEFAULT = FAMILY_RLX_IH;

		public const string RADIO_FAMILY_STRING = "Radio_family";
		public const string RADIO_TYPE_STRING = "Radio_type";
		public const string RADIO_COUNTRY_STRING = "Country";
		public const string DEVICE_TYPE_STRING = "Device_type";
		public const string POWER_SUPPLY_STRING = "Power_supply";
		public const string RADIO_ICON_STRING = "Radio_icon";
		public const string RADIO_IMAGE_STRING = "Radio_image";

		
		public Radio(uint newID) : base(newID) {}

		/// <summary>
		/// Adds one export row whose first cell is empty; band and power do not affect a radio's
		/// row.
		/// </summary>
		public override void GetExportDetails(List<string[]> lines,int band,int power) 
		{
			lines.Add(new string[] {"",PWDStringTable.SiteLayoutVw_Radio,PartNumber,Description,Image});
		}

		private string m_country;
		private string m_deviceType;
		private string m_powSupply;
		private string m_family;
		private string m_type;
		private string m_icon;
		private string m_image;
		private string m_defaultLP;
		

		/// <summary>
		/// Unlike the other setters, this one does not register a property, so DefaultLP cannot be
		/// used as a sort key.
		/// </summary>
		public string DefaultLP 
		{
			get 
			{
				return m_defaultLP;
			}
			set 
			{
				m_defaultLP = value;
			}
		}

		public string Family 
		{
			get 
			{
				return m_family;
			}
			set 
			{
				m_family = value;
				// Keeps the property table in step with the field so lookups by
				// RADIO_FAMILY_STRING see the current family.
				AddProperty(RADIO_FAMILY_STRING,m_family);
			}
		}

		public string Type 
		{
			get 
			{
				return m_type;
			}
			set 
			{
				m_type = value;
				AddProperty(RADIO_TYPE_STRING,value);
			}
		}

		public string DeviceType 
		{
			get 
			{
				return m_deviceType;
			}
			set 
			{
				m_deviceType = value;
				AddProperty(DEVICE_TYPE_STRING,value);
			}
		}

		public string PowerSupply 
		{
			get 
			{
				return m_powSupply;
			}
			set 
			{
				m_powSupply = value;
				AddProperty(POWER_SUPPLY_STRING,value);
			}
		}

		public string Country 
		{
			get 
			{
				return m_country;
			}
			set 
			{
				m_country = value;
				AddProperty(RADIO_COUNTRY_STRING,value);
			}
		}

		public string Icon 
		{
			get 
			{
				return m_icon;
			}
			set 
			{
				m_icon = value;
				AddProperty(RADIO_ICON_STRING,value);
			}
		}

		public string Image 
		{
			get 
			{
				return m_image;
			}
			set 
			{
				m_image = value;
				AddProperty(RADIO_IMAGE_STRING,value);
			}
		}

		public override CyteNix.Utilities.Action DoSelect(ActiveComponent component,NetworkDocument selector) 
		{
			// The selector must be a RadioSelector, or the cast throws.
			RadioSelectorDlg dlg = new RadioSelectorDlg((RadioSelector)selector,component);
			if (dlg.ShowDialog() == DialogResult.OK) 
			{
				// Returns null when the dialog is cancelled, meaning no action was taken.
				return dlg.GetPerformedAction();
			} 
			else 
			{
				return null;
			}
		}

	}
}
