#pragma warning disable 1591

namespace FENVITEC.Engine3D.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("173, 178, 204")]
        [global::System.Configuration.UserScopedSetting()]
        public global::System.Drawing.Color BackgroundColourTop {
            get {
                return ((global::System.Drawing.Color)(this["BackgroundColourTop"]));
            }
            set {
                this["BackgroundColourTop"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0, 25, 75")]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color BackgroundColourBottom {
            get {
                return ((global::System.Drawing.Color)(this["BackgroundColourBottom"]));
            }
            set {
                this["BackgroundColourBottom"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color FillColour {
            get {
                return ((global::System.Drawing.Color)(this["FillColour"]));
            }
            set {
                this["FillColour"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FillTransparency {
            get {
                return ((int)(this["FillTransparency"]));
            }
            set {
                this["FillTransparency"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OrientationType {
            get {
                return ((int)(this["OrientationType"]));
            }
            set {
                this["OrientationType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RulerScaleVisible {
            get {
                return ((bool)(this["RulerScaleVisible"]));
            }
            set {
                this["RulerScaleVisible"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int AspectRatio {
            get {
                return ((int)(this["AspectRatio"]));
            }
            set {
                this["AspectRatio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LinkToImageLog {
            get {
                return ((bool)(this["LinkToImageLog"]));
            }
            set {
                this["LinkToImageLog"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayLogInterval {
            get {
                return ((bool)(this["DisplayLogInterval"]));
            }
            set {
                this["DisplayLogInterval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CameraOrthographic {
            get {
                return ((bool)(this["CameraOrthographic"]));
            }
            set {
                this["CameraOrthographic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPicks {
            get {
                return ((bool)(this["ShowPicks"]));
            }
            set {
                this["ShowPicks"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PickSize {
            get {
                return ((int)(this["PickSize"]));
            }
            set {
                this["PickSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RulerOrigin {
            get {
                return ((int)(this["RulerOrigin"]));
            }
            set {
                this["RulerOrigin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowWellDiagram {
            get {
                return ((bool)(this["ShowWellDiagram"]));
            }
            set {
                this["ShowWellDiagram"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowFrontSlice {
            get {
                return ((bool)(this["ShowFrontSlice"]));
            }
            set {
                this["ShowFrontSlice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowSideSlice {
            get {
                return ((bool)(this["ShowSideSlice"]));
            }
            set {
                this["ShowSideSlice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SideSliceStartAngleDeg {
            get {
                return ((int)(this["SideSliceStartAngleDeg"]));
            }
            set {
                this["SideSliceStartAngleDeg"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("180")]
        public int SideSliceEndAngleDeg {
            get {
                return ((int)(this["SideSliceEndAngleDeg"]));
            }
            set {
                this["SideSliceEndAngleDeg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color LabelColour {
            get {
                return ((global::System.Drawing.Color)(this["LabelColour"]));
            }
            set {
                this["LabelColour"] = value;
            }
        }
    }
}

#pragma warning restore 1591
