using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// The 13 filters of winToolsFilterList, in the order of the filter menu and its Tags.
    /// </summary>
    public enum FilterType
    {
        /// <summary>
        /// The values are the int Tags of the filter menu items and the indexes into
        /// filterShortInfo and filterCtxMenuImages. Saved settings and rule lines store them as
        /// numbers, so reordering changes the meaning of stored data.
        /// </summary>
        GrayScale,
        Invert,
        GrayScaleInvert,
        Sepia,
        SepiaInvert,
        /// <summary>
        /// None is 5. A rule's filter field uses -1, not None, for "default filter".
        /// </summary>
        None,
        BlackAndWhite,
        LowContrast,
        HighContrast,
        /// <summary>
        /// Custom1 is 9. The menus treat every Tag of 9 or more as a custom filter and number it
        /// from 1.
        /// </summary>
        Custom1,
        Custom2,
        Custom3,
        Custom4
    }

    /// <summary>
    /// All reads rules and custom filters from a chosen file. OnlyData skips custom filter
    /// elements, and OnlyFilter skips rule elements. The two Default modes read the embedded
    /// default file in the same way.
    /// </summary>
    public enum importEnum { All, OnlyData, OnlyFilter, DefaultData, DefaultFilter }

    public enum AboutEnum { About, Activation }

    /// <summary>
    /// Hotkey ids, in the order of the settings' hotkey boxes; value - 10 indexes hotkeyDataList.
    /// </summary>
    public enum HotkeyEnum { Background = 10, TopWindowStatus, Refresh, FilterUp, FilterDown }

    public enum LanguageEnum { English, French, Hungarian, Italian, Korean, Dutch, Polish, Romanian, Russian, Slovenian, Turkish, SimplifiedChinese, Custom }

    /// <summary>
    /// The event-driven delay choices, in milliseconds.
    /// </summary>
    public enum DelayEnum { Ms10 = 10, Ms20 = 20, Ms50 = 50, Ms100 = 100, Ms200 = 200, Ms500 = 500 }

    /// <summary>
    /// The window name match modes, in the order of headerNameTypeImages.
    /// </summary>
    public enum HeaderNameEnum { Equal, Contains, StartsWith, EndsWith }

    /// <summary>
    /// The grid's columns, in the order of initDataGridView1.
    /// </summary>
    public enum ColumnTypeEnum { CheckBox, Enable, ProcessName, WindowName, WindowNameType, FilterType, Exclude }

    public partial class Form1 : Form
    {
        // Fields of one saved rule, in the order of getDefaultData.
        const int indexDataExclude = 0;
        /// <summary>
        /// A saved line such as "0,notepad,untitled - notepad,1,3,1" means: not excluded, process
        /// notepad, this window name, Contains match, filter 3 (Sepia), enabled.
        /// </summary>
        const int indexDataProcessName = 1;
        const int indexDataWindowName = 2;
        const int indexDataWindowNameType = 3;
        const int indexDataFilterType = 4;
        const int indexDataEnable = 5;

        // Grid columns, in the order of initDataGridView1.
        const int indexColumnCheckBox = (int)ColumnTypeEnum.CheckBox;
        /// <summary>
        /// The grid's column order differs from the saved line's field order. Each value must be
        /// mapped through these names, never by position.
        /// </summary>
        const int indexColumnEnable = (int)ColumnTypeEnum.Enable;
        const int indexColumnProcessName = (int)ColumnTypeEnum.ProcessName;
        const int indexColumnWindowName = (int)ColumnTypeEnum.WindowName;
        const int indexColumnWindowNameType = (int)ColumnTypeEnum.WindowNameType;
        const int indexColumnFilterType = (int)ColumnTypeEnum.FilterType;
        const int indexColumnExclude = (int)ColumnTypeEnum.Exclude;

        /// <summary>
        /// These are HeaderNameEnum values as text: Contains 1, StartsWith 2, EndsWith 3. Equal is
        /// "0".
        /// </summary>
        const string ContainsText = "1";
        const string StartWithText = "2";
        const string EndWithText = "3";

        /// <summary>
        /// This is the buffer size in characters for GetWindowText. The terminator takes one slot,
        /// so longer titles are cut to 255 characters.
        /// </summary>
        const int nMaxCount = 256;
        const string plus = " + ";
        /// <summary>
        /// This equals the number of HotkeyEnum members, so the hotkey ids run from 10 to 14.
        /// </summary>
        const int hotkeyNumber = 5;
        /// <summary>
        /// Subtracting firstKeyId from a hotkey id gives its hotkeyDataList index, for example
        /// FilterDown 14 - 10 = 4.
        /// </summary>
        const int firstKeyId = (int)HotkeyEnum.Background;
        /// <summary>
        /// This Windows modifier flag stops a held key combination from sending repeated WM_HOTKEY
        /// messages.
        /// </summary>
        const int MOD_NOREPEAT = 0x4000;
        const string magnifyText = "Magnify";

        /// <summary>
        /// These are the current user's registry keys for the Windows colour filter and theme
        /// settings.
        /// </summary>
        const string colorFilteringPath = @"Software\Microsoft\ColorFiltering";
        const string HotkeyEnabledKey = "HotkeyEnabled";
        /// <summary>
        /// Under Personalize, AppsUseLightTheme and SystemUsesLightTheme hold 1 for light and 0 for
        /// dark.
        /// </summary>
        const string keyNamePersonalize = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
        const string valueNameApp = "AppsUseLightTheme";
        const string valueNameSystem = "SystemUsesLightTheme";

        /// <summary>
        /// This text is shown in the file dialogs. Export and import append the "|*.ewi" pattern to
        /// it.
        /// </summary>
        const string ewiFileDescription = "Window Invert data (*.ewi)";
        /// <summary>
        /// These are the element names of the export file. Import matches rules and custom filters
        /// only by softwareText and customText, so changing either makes files already exported
        /// unreadable by import.
        /// </summary>
        const string settingsText = "settings";
        const string softwareText = "software";
        const string customText = "custom";

        const string backFormName = "BackgroundPanel";
        const string invertedScreenFormName = "InvertedScreen";
        // Mono runs the program where Windows is not the host; a few of its windowing ways differ.
        static readonly bool onMono = Type.GetType("Mono.Runtime") != null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerDelay;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dataMenu;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem allViewMenu;
        private System.Windows.Forms.ToolStripMenuItem selectedViewMenu;
        private System.Windows.Forms.ToolStripMenuItem excludedViewMenu;
        private System.Windows.Forms.ToolStripMenuItem emptyTitleViewMenu;
        private System.Windows.Forms.ToolStripMenuItem defaultFilterViewMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem invertViewMenu;
        private System.Windows.Forms.ToolStripMenuItem selectMenu;
        private System.Windows.Forms.ToolStripMenuItem allMenu;
        private System.Windows.Forms.ToolStripMenuItem noneMenu;
        private System.Windows.Forms.ToolStripMenuItem invertMenu;
        private System.Windows.Forms.ToolStripMenuItem selectedMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteMenu;
        private System.Windows.Forms.ToolStripMenuItem defaultFilterSelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem excludedIncludedSelectedMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem equalsMenu;
        private System.Windows.Forms.ToolStripMenuItem containsMenu;
        private System.Windows.Forms.ToolStripMenuItem startsWithMenu;
        private System.Windows.Forms.ToolStripMenuItem endsWithMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem exportMenu;
        private System.Windows.Forms.ToolStripMenuItem importMenu;
        private System.Windows.Forms.ToolStripMenuItem othersMenu;
        private System.Windows.Forms.ToolStripMenuItem darkThemeMenu;
        private System.Windows.Forms.ToolStripMenuItem classicFontMenu;
        private System.Windows.Forms.ToolStripMenuItem topMenu;
        private System.Windows.Forms.ToolStripMenuItem hideMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem settingsMenu;
        private System.Windows.Forms.ToolStripMenuItem filtersMenu;
        private System.Windows.Forms.ToolStripMenuItem selectWinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem greyscaleWinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem invertedWinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem greyscaleInvertedWinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem sepiaWinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem sepiaInvertedWinToolsMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem winTools1WinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem winTools2WinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem winTools3WinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem winTools4WinToolsMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem custom1WinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem custom2WinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem custom3WinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem custom4WinToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem editorMenu;
        private System.Windows.Forms.ToolStripMenuItem simpleEditorMenu;
        private System.Windows.Forms.ToolStripMenuItem advancedEditorMenu;
        private System.Windows.Forms.ToolStripMenuItem clipboardMenu;
        private System.Windows.Forms.ToolStripMenuItem loadCustom1Menu;
        private System.Windows.Forms.ToolStripMenuItem loadCustom2Menu;
        private System.Windows.Forms.ToolStripMenuItem loadCustom3Menu;
        private System.Windows.Forms.ToolStripMenuItem loadCustom4Menu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem copyCustom1Menu;
        private System.Windows.Forms.ToolStripMenuItem copyCustom2Menu;
        private System.Windows.Forms.ToolStripMenuItem copyCustom3Menu;
        private System.Windows.Forms.ToolStripMenuItem copyCustom4Menu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem copyAllMenu;
        private System.Windows.Forms.ToolStripMenuItem cacheMenu;
        private System.Windows.Forms.ToolStripMenuItem clearCacheMenu;
        private System.Windows.Forms.ToolStripMenuItem optimizeCacheMenu;
        private System.Windows.Forms.ToolStripMenuItem disableAutoModeMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem clearCustomFiltersMenu;
        private System.Windows.Forms.ToolStripMenuItem resetSettingsFiltersMenu;
        private System.Windows.Forms.ToolStripMenuItem copyCachedItemsMenu;
        private System.Windows.Forms.ToolStripMenuItem dualMonitorMenu;
        private System.Windows.Forms.ToolStripMenuItem backgroundPanelModeMenu;
        private System.Windows.Forms.ToolStripMenuItem simpleDualMonitorMenu;
        private System.Windows.Forms.ToolStripMenuItem extendedDualMonitorMenu;
        private System.Windows.Forms.ToolStripMenuItem invertedScreenMenu;
        private System.Windows.Forms.ToolStripTextBox tbSearch;
        private System.Windows.Forms.ToolStripMenuItem aboutMenu;
        private System.Windows.Forms.ToolStripMenuItem languagesMenu;
        private System.Windows.Forms.ToolStripMenuItem englishMenu;
        private System.Windows.Forms.ToolStripMenuItem frenchMenu;
        private System.Windows.Forms.ToolStripMenuItem hungarianMenu;
        private System.Windows.Forms.ToolStripMenuItem italianMenu;
        private System.Windows.Forms.ToolStripMenuItem koreanMenu;
        private System.Windows.Forms.ToolStripMenuItem dutchMenu;
        private System.Windows.Forms.ToolStripMenuItem polishMenu;
        private System.Windows.Forms.ToolStripMenuItem russianMenu;
        private System.Windows.Forms.ToolStripMenuItem slovenianMenu;
        private System.Windows.Forms.ToolStripMenuItem turkishMenu;
        private System.Windows.Forms.ToolStripMenuItem simplifiedChineseMenu;
        private System.Windows.Forms.ToolStripMenuItem customMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem translateMenu;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip iconCtxMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem showCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem selectFilterCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem backgroundPanelCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem invertedScreenCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem unlockInvertedCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem hotkeyInfoCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem disableAutoModeCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem startMagnifierCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem stopMagnifierCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem exitCtxMenu;
        private System.Windows.Forms.ContextMenuStrip panelCtxMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem closeNowCtxMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem noneCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem clickToCloseCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem doubleClickToCloseCtxMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem color0CtxMenu;
        private System.Windows.Forms.ToolStripMenuItem color1CtxMenu;
        private System.Windows.Forms.ToolStripMenuItem color2CtxMenu;
        private System.Windows.Forms.ToolStripMenuItem color3CtxMenu;
        private System.Windows.Forms.ToolStripMenuItem color4CtxMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem backgroundImageCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem transparentLevelCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem transparentCtxMenu;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip filterCtxMenuStrip;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbActivate;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSettings;
        private System.Windows.Forms.ToolStripDropDownButton toolStripClassicFont;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDarkLight;
        private System.Windows.Forms.ToolStripDropDownButton toolStripHotkeyInfo;
        private System.Windows.Forms.ToolStripDropDownButton toolStripHide;
        private System.Windows.Forms.ToolStripDropDownButton toolStripShowBackground;
        private System.Windows.Forms.ToolStripStatusLabel lbItemNumbers;
        private System.Windows.Forms.ToolStripStatusLabel lbInfo;
        private System.Windows.Forms.ToolStripMenuItem romanianMenu;
        /// <summary>
        /// This menu is built in code, not by InitializeComponent.
        /// selectWinToolsMenu_DropDownOpening fills it and prefixes each entry with its short
        /// filter info.
        /// </summary>
        private ToolStripMenuItem bottomFilterMenu = new ToolStripMenuItem();
        private Button btnCloseBackForm = new Button();
        private Button btnCloseInvertForm = new Button();
        /// <summary>
        /// A new item is made on each opening of filterCtxMenuStrip. Opened marks it red when the
        /// rule uses the default filter.
        /// </summary>
        private ToolStripMenuItem defaultCtxMenuItem;
        private ToolStripItem prevColorMenuItem;
        /// <summary>
        /// This holds the checkbox cell's image while the filter menu is open.
        /// filterCtxMenuStrip_Closing puts it back.
        /// </summary>
        private object checkBoxImage;

        private Icon disabledIcon;
        private string defaultData;
        /// <summary>
        /// This stays false until start-up is complete. tbSearch_TextChanged does nothing before
        /// then.
        /// </summary>
        private bool initOk;
        /// <summary>
        /// While this is true, tbSearch_TextChanged changes no row visibility.
        /// dataMenu_DropDownItemClicked resets it in its finally block.
        /// </summary>
        private bool blockRowValueChanged;
        /// <summary>
        /// This is set to true just before this.Close() after a settings reset.
        /// </summary>
        private bool exitCtxMenuClicked;
        private bool showInvertedScreenInProgress;
        private bool colorMenuClicked;

        /// <summary>
        /// These are window handles. The cache menu shows their count, and copyCachedItemsMenu
        /// writes them to the clipboard with their titles.
        /// </summary>
        private List<IntPtr> filteredWindowList = new List<IntPtr>();
        private IntPtr currentForegroundWindow = IntPtr.Zero;
        private IntPtr hwndFilterForm = IntPtr.Zero;
        private RECT sourceRect;
        private IntPtr m_hhook = IntPtr.Zero;

        /// <summary>
        /// This list and the next are indexed by a filter's FilterType value (its menu Tag), so
        /// each needs an entry for all 13 filters.
        /// </summary>
        private List<string> filterShortInfo = new List<string>();
        private List<Image> filterCtxMenuImages = new List<Image>();
        private List<Image> invertedScreenImages = new List<Image>();
        private List<ToolStripMenuItem> colorMenuItemsList = new List<ToolStripMenuItem>();
        private List<ToolStripMenuItem> colorSubMenuItemsList = new List<ToolStripMenuItem>();
        private List<ToolStripDropDownButton> toolStripDropDownButtonList = new List<ToolStripDropDownButton>();
        private List<ToolStripDropDownButton> statusStripInvertedScreenItemList = new List<ToolStripDropDownButton>();
        private Dictionary<string, Image> lightImageDict = new Dictionary<string, Image>();
        private Dictionary<string, Image> darkImageDict = new Dictionary<string, Image>();

        private Image enabledImage, disabledImage;
        private Image checkboxFalseLight, checkboxTrueLight, checkboxFalseDark, checkboxTrueDark;
        private Image excludeFalseImage, excludeTrueImage;
        private Image equalImage, containsImage, startWithImage, endWithImage;
        /// <summary>
        /// This is indexed by HeaderNameEnum, in the order Equal, Contains, StartsWith, EndsWith.
        /// </summary>
        private Image[] headerNameTypeImages;

        public Form1()
        {
            InitializeComponent();
        }
    }
}
