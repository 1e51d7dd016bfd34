namespace BelveVik.WirelessDesigner.Properties
{
	internal partial class Resources {
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IH2NWR_M_LP_3C1A_O {
			get {
				object obj = ResourceManager.GetObject("L_IH2NWR_M_LP_3C1A_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IH2NWR_M_LP_3C1A_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IH2NWR_M_LP_3C1A_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IH2NWR_M_LP_6C1A_O {
			get {
				object obj = ResourceManager.GetObject("L_IH2NWR_M_LP_6C1A_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IH2NWR_M_LP_6C1A_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IH2NWR_M_LP_6C1A_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C1A_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C1A_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C1A_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C1A_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C1A_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C1A_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C1A_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C1A_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_O_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_O_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_O_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_O_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_O_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_O_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_O_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_O_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_PAN_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_PAN_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_PAR_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_PAR_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_Y_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_Y_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C2A_Y_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C2A_Y_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_O_O_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_O_O_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_O_O_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_O_O_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_O_O_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_O_O_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_O_O_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_O_O_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_O_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_O_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_O_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_O_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_O_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_O_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAN_PAN_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAN_PAN_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAN_PAN_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAN_PAN_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAN_PAN_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAN_PAN_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAN_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAN_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAR_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAR_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAR_PAR_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAR_PAR_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAR_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAR_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAR_PAR_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAR_PAR_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_PAR_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_PAR_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_Y_Y_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_Y_Y_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_Y_Y_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_Y_Y_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_Y_Y_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_Y_Y_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_0C3A_Y_Y_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_0C3A_Y_Y_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_O1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_O1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_PAN1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_PAN1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_PAR1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_PAR1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_1C1A_Y1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_1C1A_Y1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_O1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_O1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_PAN1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_PAN1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_PAR1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_PAR1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C1A_Y1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C1A_Y1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_O_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_O_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_O_O1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_O_O1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_O_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_O_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_O_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_O_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_O_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_O_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_PAN_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_PAN_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_PAN_PAN1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_PAN_PAN1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_PAR_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_PAR_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_PAR_PAR1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_PAR_PAR1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_Y_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_Y_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_Y_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_Y_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_2C2A_Y_Y1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_2C2A_Y_Y1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_O_O_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_O_O_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_O_O_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_O_O_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_O_O_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_O_O_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_O_O_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_O_O_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_O_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_O_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_O_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_O_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_O_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_O_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAN_PAN_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAN_PAN_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAN_PAN_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAN_PAN_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAN_PAN_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAN_PAN_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAN_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAN_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAR_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAR_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAR_PAR_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAR_PAR_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAR_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAR_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAR_PAR_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAR_PAR_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_PAR_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_PAR_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_Y_Y_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_Y_Y_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_Y_Y_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_Y_Y_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_Y_Y_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_Y_Y_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_3C3A_Y_Y_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_3C3A_Y_Y_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_O_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_O_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_O_O1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_O_O1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_O_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_O_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_O_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_O_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_O_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_O_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_PAN_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_PAN_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_PAN_PAN1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_PAN_PAN1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_PAR_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_PAR_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_PAR_PAR1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_PAR_PAR1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_Y_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_Y_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_Y_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_Y_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_4C2A_Y_Y1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_4C2A_Y_Y1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_O_O_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_O_O_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_O_O_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_O_O_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_O_O_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_O_O_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_O_O_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_O_O_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_O_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_O_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_O_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_O_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_O_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_O_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAN_PAN_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAN_PAN_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAN_PAN_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAN_PAN_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAN_PAN_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAN_PAN_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAN_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAN_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAR_PAN_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAR_PAN_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAR_PAR_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAR_PAR_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAR_PAR_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAR_PAR_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAR_PAR_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAR_PAR_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_PAR_PAR_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_PAR_PAR_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_Y_Y_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_Y_Y_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_Y_Y_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_Y_Y_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_Y_Y_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_Y_Y_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_6C3A_Y_Y_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_6C3A_Y_Y_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_O {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_O", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_O1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_O1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_PAN {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_PAN", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_PAN1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_PAN1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_PAR {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_PAR", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_PAR1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_PAR1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_Y {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_Y", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap L_IHN_LP_2C1A_Y1 {
			get {
				object obj = ResourceManager.GetObject("L_IHN_LP_2C1A_Y1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
