/*
 * Exposes per-user application settings as typed properties: colors for the background and for
 * details and parts cells, page and print options, fonts, a site image name, a Metric flag and a
 * warnings flag. Each property reads and writes the settings indexer under its own name and casts
 * the stored object to its declared type. Defaults come from the text in each attribute, converted
 * to the property's type by the settings infrastructure. All access goes through the one
 * synchronized Default instance.
 */
namespace BelveVik.WirelessDesigner.Properties {
    
    
    /// <summary>
    /// Loading, saving and change notification come from ApplicationSettingsBase; values written
    /// here are stored when Save is called on the instance.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the new instance so that reads and writes from several threads are
        /// serialized; the field initializer runs once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Callers use this shared instance rather than constructing Settings, so every part of the
        /// program sees the same values.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User-scoped, so each user keeps a separate value. The default text holds three
        /// comma-separated red, green and blue components, converted into a Color.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("210, 210, 210")]
        public global::System.Drawing.Color BackgroundColor {
            get {
                // The indexer returns object, so each read casts the value back to Color.
                return ((global::System.Drawing.Color)(this["BackgroundColor"]));
            }
            set {
                this["BackgroundColor"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false when no user value exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Metric {
            get {
                return ((bool)(this["Metric"]));
            }
            set {
                this["Metric"] = value;
            }
        }
        
        /// <summary>
        /// Named colors such as White and Gray are accepted as defaults alongside RGB triples.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color DetailsBackground {
            get {
                return ((global::System.Drawing.Color)(this["DetailsBackground"]));
            }
            set {
                this["DetailsBackground"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color DetailsSelectedCell {
            get {
                return ((global::System.Drawing.Color)(this["DetailsSelectedCell"]));
            }
            set {
                this["DetailsSelectedCell"] = value;
            }
        }
        
        /// <summary>
        /// Same triple form as BackgroundColor, here 225 for each of red, green and blue.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("225, 225, 225")]
        public global::System.Drawing.Color DetailsDefaultCell {
            get {
                return ((global::System.Drawing.Color)(this["DetailsDefaultCell"]));
            }
            set {
                this["DetailsDefaultCell"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color DetailsAlternateCell {
            get {
                return ((global::System.Drawing.Color)(this["DetailsAlternateCell"]));
            }
            set {
                this["DetailsAlternateCell"] = value;
            }
        }
        
        /// <summary>
        /// The Parts colors mirror the Details ones property for property, with the same defaults,
        /// but are stored under their own keys so each can be changed alone.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color PartsBackground {
            get {
                return ((global::System.Drawing.Color)(this["PartsBackground"]));
            }
            set {
                this["PartsBackground"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color PartsSelectedCell {
            get {
                return ((global::System.Drawing.Color)(this["PartsSelectedCell"]));
            }
            set {
                this["PartsSelectedCell"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("225, 225, 225")]
        public global::System.Drawing.Color PartsDefaultCell {
            get {
                return ((global::System.Drawing.Color)(this["PartsDefaultCell"]));
            }
            set {
                this["PartsDefaultCell"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color PartsAlternateCell {
            get {
                return ((global::System.Drawing.Color)(this["PartsAlternateCell"]));
            }
            set {
                this["PartsAlternateCell"] = value;
            }
        }
        
        /// <summary>
        /// Unlike the other properties, this one carries no default value attribute, so its initial
        /// value does not come from a default string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Printing.PageSettings PageSetup {
            get {
                return ((global::System.Drawing.Printing.PageSettings)(this["PageSetup"]));
            }
            set {
                this["PageSetup"] = value;
            }
        }
        
        /// <summary>
        /// The default text names a font family and a point size, converted into a Font.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 12pt")]
        public global::System.Drawing.Font HeaderFont {
            get {
                return ((global::System.Drawing.Font)(this["HeaderFont"]));
            }
            set {
                this["HeaderFont"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrintBackground {
            get {
                return ((bool)(this["PrintBackground"]));
            }
            set {
                this["PrintBackground"] = value;
            }
        }
        
        /// <summary>
        /// Stored as a double with default 1; nothing here limits its range.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double PrintScale {
            get {
                return ((double)(this["PrintScale"]));
            }
            set {
                this["PrintScale"] = value;
            }
        }
        
        /// <summary>
        /// The fractional size 8.25pt is kept as written in the default text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font SiteFont {
            get {
                return ((global::System.Drawing.Font)(this["SiteFont"]));
            }
            set {
                this["SiteFont"] = value;
            }
        }
        
        /// <summary>
        /// A plain string with default RadioSmall; its meaning is set by the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RadioSmall")]
        public string SiteImage {
            get {
                return ((string)(this["SiteImage"]));
            }
            set {
                this["SiteImage"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true and is stored separately from PrintScale; nothing here links the two.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FitToPage {
            get {
                return ((bool)(this["FitToPage"]));
            }
            set {
                this["FitToPage"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false, like Metric.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableWarnings {
            get {
                return ((bool)(this["DisableWarnings"]));
            }
            set {
                this["DisableWarnings"] = value;
            }
        }
    }
}
