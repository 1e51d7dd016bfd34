namespace BelveVik.WirelessDesigner.Properties {
    
    
    internal partial class Resources {

        internal static System.Drawing.Bitmap L_IH2NWL_LP_2C2A_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_2C2A_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_2C2A_PAR_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_2C2A_PAR_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_2C2A_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_2C2A_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_2C2A_Y_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_2C2A_Y_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_2C2A_Y_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_2C2A_Y_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_O_O_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_O_O_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_O_O_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_O_O_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_O_O_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_O_O_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_O_O_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_O_O_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_O_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_O_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_O_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_O_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_O_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_O_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAN_PAN_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAN_PAN_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAN_PAN_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAN_PAN_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAN_PAN_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAN_PAN_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAN_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAN_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAR_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAR_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAR_PAR_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAR_PAR_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAR_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAR_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAR_PAR_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAR_PAR_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_PAR_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_PAR_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_Y_Y_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_Y_Y_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_Y_Y_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_Y_Y_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_Y_Y_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_Y_Y_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_3C3A_Y_Y_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_3C3A_Y_Y_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_O_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_O_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_O_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_O_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_O_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_O_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_O_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_O_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_PAN_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_PAN_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_PAR_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_PAR_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_Y_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_Y_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_4C2A_Y_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_4C2A_Y_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_O_O_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_O_O_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_O_O_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_O_O_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_O_O_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_O_O_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_O_O_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_O_O_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_O_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_O_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_O_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_O_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_O_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_O_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAN_PAN_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAN_PAN_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAN_PAN_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAN_PAN_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAN_PAN_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAN_PAN_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAN_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAN_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAR_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAR_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAR_PAR_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAR_PAR_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAR_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAR_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAR_PAR_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAR_PAR_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_PAR_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_PAR_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_Y_Y_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_Y_Y_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_Y_Y_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_Y_Y_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_Y_Y_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_Y_Y_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_LP_6C3A_Y_Y_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_LP_6C3A_Y_Y_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_0C1A_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_0C1A_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_0C1A_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_0C1A_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_3C1A_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_3C1A_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_3C1A_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_3C1A_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_LP_3C1A_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_LP_3C1A_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_LP_3C1A_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_LP_3C1A_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_LP_6C1A_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_LP_6C1A_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWL_M_LP_6C1A_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWL_M_LP_6C1A_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C1A_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C1A_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C1A_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C1A_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C1A_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C1A_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C1A_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C1A_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_O_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_O_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_O_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_O_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_O_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_O_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_O_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_O_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_PAN_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_PAN_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_PAR_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_PAR_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_Y_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_Y_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C2A_Y_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C2A_Y_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_O_O_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_O_O_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_O_O_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_O_O_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_O_O_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_O_O_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_O_O_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_O_O_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_O_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_O_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_O_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_O_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_O_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_O_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAN_PAN_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAN_PAN_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAN_PAN_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAN_PAN_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAN_PAN_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAN_PAN_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAN_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAN_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAR_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAR_PAN_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAR_PAR_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAR_PAR_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAR_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAR_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAR_PAR_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAR_PAR_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_PAR_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_PAR_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_Y_Y_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_Y_Y_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_Y_Y_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_Y_Y_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_Y_Y_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_Y_Y_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_0C3A_Y_Y_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_0C3A_Y_Y_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_1C1A_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_1C1A_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_1C1A_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_1C1A_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_1C1A_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_1C1A_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_1C1A_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_1C1A_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C1A_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C1A_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C1A_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C1A_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C1A_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C1A_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C1A_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C1A_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_O_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_O_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_O_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_O_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_O_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_O_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_O_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_O_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_PAN_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_PAN_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_PAR_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_PAR_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_PAR_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_PAR_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_PAR_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_PAR_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_Y_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_Y_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_2C2A_Y_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_2C2A_Y_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_3C3A_O_O_O {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_3C3A_O_O_O", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_3C3A_O_O_PAN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_3C3A_O_O_PAN", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_3C3A_O_O_PAR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_3C3A_O_O_PAR", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_3C3A_O_O_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_3C3A_O_O_Y", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap L_IH2NWR_3C3A_O_PAN_Y {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("L_IH2NWR_3C3A_O_PAN_Y", resourceCulture)));
            }
        }
    }
}
