namespace windowinvert.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" />")]
        public global::System.Collections.Specialized.StringCollection itemList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["itemList"]));
            }
            set {
                this["itemList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" />")]
        public global::System.Collections.Specialized.StringCollection customFilters {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["customFilters"]));
            }
            set {
                this["customFilters"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" />")]
        public global::System.Collections.Specialized.StringCollection ignoredFilters {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ignoredFilters"]));
            }
            set {
                this["ignoredFilters"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" />")]
        public global::System.Collections.Specialized.StringCollection hotkeyDataList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["hotkeyDataList"]));
            }
            set {
                this["hotkeyDataList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string>-16777216</string>
  <string>-8355712</string>
  <string>-16777088</string>
  <string>-16760832</string>
  <string>-1</string>
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection backgroundPanelColors {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["backgroundPanelColors"]));
            }
            set {
                this["backgroundPanelColors"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean extended {
            get {
                return ((global::System.Boolean)(this["extended"]));
            }
            set {
                this["extended"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean disableAutoMode {
            get {
                return ((global::System.Boolean)(this["disableAutoMode"]));
            }
            set {
                this["disableAutoMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean darkTheme {
            get {
                return ((global::System.Boolean)(this["darkTheme"]));
            }
            set {
                this["darkTheme"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean disableMagnifier {
            get {
                return ((global::System.Boolean)(this["disableMagnifier"]));
            }
            set {
                this["disableMagnifier"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean backFormTransparent {
            get {
                return ((global::System.Boolean)(this["backFormTransparent"]));
            }
            set {
                this["backFormTransparent"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean offsetEnable {
            get {
                return ((global::System.Boolean)(this["offsetEnable"]));
            }
            set {
                this["offsetEnable"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public global::System.Boolean minimizeClose {
            get {
                return ((global::System.Boolean)(this["minimizeClose"]));
            }
            set {
                this["minimizeClose"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean ignoreEmptyTitle {
            get {
                return ((global::System.Boolean)(this["ignoreEmptyTitle"]));
            }
            set {
                this["ignoreEmptyTitle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public global::System.Boolean columnTooltip {
            get {
                return ((global::System.Boolean)(this["columnTooltip"]));
            }
            set {
                this["columnTooltip"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean classicFontStyle {
            get {
                return ((global::System.Boolean)(this["classicFontStyle"]));
            }
            set {
                this["classicFontStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean backgroundImageInverted {
            get {
                return ((global::System.Boolean)(this["backgroundImageInverted"]));
            }
            set {
                this["backgroundImageInverted"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean menuIfFullScreen {
            get {
                return ((global::System.Boolean)(this["menuIfFullScreen"]));
            }
            set {
                this["menuIfFullScreen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean ignoringSize {
            get {
                return ((global::System.Boolean)(this["ignoringSize"]));
            }
            set {
                this["ignoringSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public global::System.Boolean formRectTypeWithoutBorder {
            get {
                return ((global::System.Boolean)(this["formRectTypeWithoutBorder"]));
            }
            set {
                this["formRectTypeWithoutBorder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean firstStartImport {
            get {
                return ((global::System.Boolean)(this["firstStartImport"]));
            }
            set {
                this["firstStartImport"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean fastGrayLevelCalculation {
            get {
                return ((global::System.Boolean)(this["fastGrayLevelCalculation"]));
            }
            set {
                this["fastGrayLevelCalculation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean enableGrouping {
            get {
                return ((global::System.Boolean)(this["enableGrouping"]));
            }
            set {
                this["enableGrouping"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean desktopSizeFullscreen {
            get {
                return ((global::System.Boolean)(this["desktopSizeFullscreen"]));
            }
            set {
                this["desktopSizeFullscreen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"False")]
        public global::System.Boolean alwaysUseCache {
            get {
                return ((global::System.Boolean)(this["alwaysUseCache"]));
            }
            set {
                this["alwaysUseCache"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"True")]
        public global::System.Boolean showHideBackForm {
            get {
                return ((global::System.Boolean)(this["showHideBackForm"]));
            }
            set {
                this["showHideBackForm"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"1")]
        public global::System.Int32 winToolsFilterType {
            get {
                return ((global::System.Int32)(this["winToolsFilterType"]));
            }
            set {
                this["winToolsFilterType"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public global::System.Int32 currentLanguage {
            get {
                return ((global::System.Int32)(this["currentLanguage"]));
            }
            set {
                this["currentLanguage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"2")]
        public global::System.Int32 closeBackFormInt {
            get {
                return ((global::System.Int32)(this["closeBackFormInt"]));
            }
            set {
                this["closeBackFormInt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public global::System.Int32 backgroundPanelColorIndex {
            get {
                return ((global::System.Int32)(this["backgroundPanelColorIndex"]));
            }
            set {
                this["backgroundPanelColorIndex"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"-1")]
        public global::System.Int32 backgroundImageNumber {
            get {
                return ((global::System.Int32)(this["backgroundImageNumber"]));
            }
            set {
                this["backgroundImageNumber"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public global::System.Int32 offsetLeft {
            get {
                return ((global::System.Int32)(this["offsetLeft"]));
            }
            set {
                this["offsetLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public global::System.Int32 offsetTop {
            get {
                return ((global::System.Int32)(this["offsetTop"]));
            }
            set {
                this["offsetTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public global::System.Int32 offsetRight {
            get {
                return ((global::System.Int32)(this["offsetRight"]));
            }
            set {
                this["offsetRight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public global::System.Int32 offsetBottom {
            get {
                return ((global::System.Int32)(this["offsetBottom"]));
            }
            set {
                this["offsetBottom"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"100")]
        public global::System.Int32 minimumWidth {
            get {
                return ((global::System.Int32)(this["minimumWidth"]));
            }
            set {
                this["minimumWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"100")]
        public global::System.Int32 minimumHeight {
            get {
                return ((global::System.Int32)(this["minimumHeight"]));
            }
            set {
                this["minimumHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"0")]
        public global::System.Int32 importMode {
            get {
                return ((global::System.Int32)(this["importMode"]));
            }
            set {
                this["importMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"50")]
        public global::System.Int32 filterRefreshTime {
            get {
                return ((global::System.Int32)(this["filterRefreshTime"]));
            }
            set {
                this["filterRefreshTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"100")]
        public global::System.Int32 eventDrivenDelay {
            get {
                return ((global::System.Int32)(this["eventDrivenDelay"]));
            }
            set {
                this["eventDrivenDelay"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"7")]
        public global::System.Int32 backFormOpacity {
            get {
                return ((global::System.Int32)(this["backFormOpacity"]));
            }
            set {
                this["backFormOpacity"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Black")]
        public global::System.Drawing.Color InvertPanelColor {
            get {
                return ((global::System.Drawing.Color)(this["InvertPanelColor"]));
            }
            set {
                this["InvertPanelColor"] = value;
            }
        }
    }
}
