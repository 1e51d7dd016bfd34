namespace BelveVik.WirelessDesigner.Properties {
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap L_IHNF_6C3A_Y_Y_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_6C3A_Y_Y_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_6C3A_Y_Y_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_6C3A_Y_Y_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_6C3A_Y_Y_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_6C3A_Y_Y_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_2C1A_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_2C1A_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_2C1A_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_2C1A_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_2C1A_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_2C1A_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_2C1A_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_2C1A_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_O_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_O_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_O_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_O_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_O_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_O_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_O_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_O_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_PAN_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_PAN_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_PAR_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_PAR_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_PAR_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_PAR_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_PAR_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_PAR_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_Y_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_Y_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_4C2A_Y_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_4C2A_Y_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_O_O_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_O_O_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_O_O_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_O_O_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_O_O_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_O_O_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_O_O_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_O_O_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_O_PAN_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_O_PAN_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_O_PAR_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_O_PAR_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_O_PAR_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_O_PAR_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAN_PAN_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAN_PAN_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAN_PAN_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAN_PAN_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAN_PAN_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAN_PAN_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAN_PAN_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAN_PAN_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAR_PAN_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAR_PAN_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAR_PAR_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAR_PAR_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAR_PAR_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAR_PAR_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAR_PAR_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAR_PAR_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_PAR_PAR_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_PAR_PAR_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_Y_Y_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_Y_Y_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_Y_Y_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_Y_Y_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_Y_Y_PAR {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_Y_Y_PAR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_LP_6C3A_Y_Y_Y {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_LP_6C3A_Y_Y_Y", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_0C1A_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_0C1A_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_0C1A_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_0C1A_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_3C1A_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_3C1A_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_3C1A_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_3C1A_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_6C1A_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_6C1A_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_6C1A_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_6C1A_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_LP_6C1A_O {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_LP_6C1A_O", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap L_IHNF_M_LP_6C1A_PAN {
            get {
                object obj = ResourceManager.GetObject("L_IHNF_M_LP_6C1A_PAN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Link {
            get {
                object obj = ResourceManager.GetObject("Link", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LinkButton {
            get {
                object obj = ResourceManager.GetObject("LinkButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LinkDistance {
            get {
                object obj = ResourceManager.GetObject("LinkDistance", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] LinkDropCursor {
            get {
                object obj = ResourceManager.GetObject("LinkDropCursor", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Logo {
            get {
                object obj = ResourceManager.GetObject("Logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LoneExtCable {
            get {
                object obj = ResourceManager.GetObject("LoneExtCable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LP_Jack {
            get {
                object obj = ResourceManager.GetObject("LP_Jack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LP_Jack_Vertical {
            get {
                object obj = ResourceManager.GetObject("LP_Jack_Vertical", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LP_Plug {
            get {
                object obj = ResourceManager.GetObject("LP_Plug", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LP_Plug_Horizontal {
            get {
                object obj = ResourceManager.GetObject("LP_Plug_Horizontal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap LPLoneExtCable {
            get {
                object obj = ResourceManager.GetObject("LPLoneExtCable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ManualButton {
            get {
                object obj = ResourceManager.GetObject("ManualButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap MIMO_Dual_Omni {
            get {
                object obj = ResourceManager.GetObject("MIMO_Dual_Omni", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap MIMO_Omni {
            get {
                object obj = ResourceManager.GetObject("MIMO_Omni", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap MIMO_Panel {
            get {
                object obj = ResourceManager.GetObject("MIMO_Panel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NoAntenna {
            get {
                object obj = ResourceManager.GetObject("NoAntenna", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NoRadio {
            get {
                object obj = ResourceManager.GetObject("NoRadio", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Omni {
            get {
                object obj = ResourceManager.GetObject("Omni", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap OmniSmall {
            get {
                object obj = ResourceManager.GetObject("OmniSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PageLayoutButton {
            get {
                object obj = ResourceManager.GetObject("PageLayoutButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Panel {
            get {
                object obj = ResourceManager.GetObject("Panel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PanelSmall {
            get {
                object obj = ResourceManager.GetObject("PanelSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Parabolic {
            get {
                object obj = ResourceManager.GetObject("Parabolic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ParabolicSmall {
            get {
                object obj = ResourceManager.GetObject("ParabolicSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PointIORadio {
            get {
                object obj = ResourceManager.GetObject("PointIORadio", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PointIOSmall {
            get {
                object obj = ResourceManager.GetObject("PointIOSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PointIOSmaller {
            get {
                object obj = ResourceManager.GetObject("PointIOSmaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PointIOSmallest {
            get {
                object obj = ResourceManager.GetObject("PointIOSmallest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PrintButton {
            get {
                object obj = ResourceManager.GetObject("PrintButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PrintPreviewButton {
            get {
                object obj = ResourceManager.GetObject("PrintPreviewButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PrintSettingsButton {
            get {
                object obj = ResourceManager.GetObject("PrintSettingsButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PWD32 {
            get {
                object obj = ResourceManager.GetObject("PWD32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Radio {
            get {
                object obj = ResourceManager.GetObject("Radio", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioA3Small {
            get {
                object obj = ResourceManager.GetObject("RadioA3Small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioA3Smaller {
            get {
                object obj = ResourceManager.GetObject("RadioA3Smaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioA3Smallest {
            get {
                object obj = ResourceManager.GetObject("RadioA3Smallest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioButton {
            get {
                object obj = ResourceManager.GetObject("RadioButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] RadioDropCursor {
            get {
                object obj = ResourceManager.GetObject("RadioDropCursor", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioLarge {
            get {
                object obj = ResourceManager.GetObject("RadioLarge", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioMedium {
            get {
                object obj = ResourceManager.GetObject("RadioMedium", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioSmall {
            get {
                object obj = ResourceManager.GetObject("RadioSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioSmaller {
            get {
                object obj = ResourceManager.GetObject("RadioSmaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RadioSmallest {
            get {
                object obj = ResourceManager.GetObject("RadioSmallest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RedoButton {
            get {
                object obj = ResourceManager.GetObject("RedoButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RemoveLPJack {
            get {
                object obj = ResourceManager.GetObject("RemoveLPJack", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RemoveLPPlug {
            get {
                object obj = ResourceManager.GetObject("RemoveLPPlug", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2IconSmall {
            get {
                object obj = ResourceManager.GetObject("RLX2IconSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2IconSmaller {
            get {
                object obj = ResourceManager.GetObject("RLX2IconSmaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2IconSmallest {
            get {
                object obj = ResourceManager.GetObject("RLX2IconSmallest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Radio {
            get {
                object obj = ResourceManager.GetObject("RLX2Radio", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Small_1Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Small_1Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Small_2Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Small_2Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Small_3Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Small_3Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Smaller_1Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Smaller_1Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Smaller_2Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Smaller_2Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Smaller_3Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Smaller_3Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Smallest_1Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Smallest_1Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Smallest_2Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Smallest_2Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2Smallest_3Ant {
            get {
                object obj = ResourceManager.GetObject("RLX2Smallest_3Ant", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2WCIconSmall {
            get {
                object obj = ResourceManager.GetObject("RLX2WCIconSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2WCIconSmaller {
            get {
                object obj = ResourceManager.GetObject("RLX2WCIconSmaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2WCIconSmallest {
            get {
                object obj = ResourceManager.GetObject("RLX2WCIconSmallest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RLX2WCRadio {
            get {
                object obj = ResourceManager.GetObject("RLX2WCRadio", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RSmall_old {
            get {
                object obj = ResourceManager.GetObject("RSmall_old", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RSmaller_old {
            get {
                object obj = ResourceManager.GetObject("RSmaller_old", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RSmallest_old {
            get {
                object obj = ResourceManager.GetObject("RSmallest_old", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RtoACableB {
            get {
                object obj = ResourceManager.GetObject("RtoACableB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Splitter_Ext_Cable {
            get {
                object obj = ResourceManager.GetObject("Splitter_Ext_Cable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ThreeWaySplitter {
            get {
                object obj = ResourceManager.GetObject("ThreeWaySplitter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ThreeWaySplitter_SPD {
            get {
                object obj = ResourceManager.GetObject("ThreeWaySplitter_SPD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TwoWaySplitter {
            get {
                object obj = ResourceManager.GetObject("TwoWaySplitter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TwoWaySplitter_SPD {
            get {
                object obj = ResourceManager.GetObject("TwoWaySplitter_SPD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UndoButton {
            get {
                object obj = ResourceManager.GetObject("UndoButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO1IconSmall {
            get {
                object obj = ResourceManager.GetObject("WIO1IconSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO1IconSmaller {
            get {
                object obj = ResourceManager.GetObject("WIO1IconSmaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO1IconSmallest {
            get {
                object obj = ResourceManager.GetObject("WIO1IconSmallest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO1Radio {
            get {
                object obj = ResourceManager.GetObject("WIO1Radio", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO2IconSmall {
            get {
                object obj = ResourceManager.GetObject("WIO2IconSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO2IconSmaller {
            get {
                object obj = ResourceManager.GetObject("WIO2IconSmaller", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO2IconSmallest {
            get {
                object obj = ResourceManager.GetObject("WIO2IconSmallest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WIO2Radio {
            get {
                object obj = ResourceManager.GetObject("WIO2Radio", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Yagi {
            get {
                object obj = ResourceManager.GetObject("Yagi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap YagiSmall {
            get {
                object obj = ResourceManager.GetObject("YagiSmall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ZL_Cable {
            get {
                object obj = ResourceManager.GetObject("ZL_Cable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ZoomIn {
            get {
                object obj = ResourceManager.GetObject("ZoomIn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ZoomOut {
            get {
                object obj = ResourceManager.GetObject("ZoomOut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
