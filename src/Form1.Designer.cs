namespace windowinvert{public partial class Form1:System.Windows.Forms.Form{private void InitializeComponent()
{this.components=new System.ComponentModel.Container();
this.timer1=new System.Windows.Forms.Timer(this.components);
this.timerDelay=new System.Windows.Forms.Timer(this.components);
this.menuStrip1=new System.Windows.Forms.MenuStrip();
this.dataMenu=new System.Windows.Forms.ToolStripMenuItem();
this.viewMenu=new System.Windows.Forms.ToolStripMenuItem();
this.allViewMenu=new System.Windows.Forms.ToolStripMenuItem();
this.selectedViewMenu=new System.Windows.Forms.ToolStripMenuItem();
this.excludedViewMenu=new System.Windows.Forms.ToolStripMenuItem();
this.emptyTitleViewMenu=new System.Windows.Forms.ToolStripMenuItem();
this.defaultFilterViewMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator6=new System.Windows.Forms.ToolStripSeparator();
this.invertViewMenu=new System.Windows.Forms.ToolStripMenuItem();
this.selectMenu=new System.Windows.Forms.ToolStripMenuItem();
this.allMenu=new System.Windows.Forms.ToolStripMenuItem();
this.noneMenu=new System.Windows.Forms.ToolStripMenuItem();
this.invertMenu=new System.Windows.Forms.ToolStripMenuItem();
this.selectedMenu=new System.Windows.Forms.ToolStripMenuItem();
this.deleteMenu=new System.Windows.Forms.ToolStripMenuItem();
this.defaultFilterSelectedMenu=new System.Windows.Forms.ToolStripMenuItem();
this.excludedIncludedSelectedMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator11=new System.Windows.Forms.ToolStripSeparator();
this.equalsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.containsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.startsWithMenu=new System.Windows.Forms.ToolStripMenuItem();
this.endsWithMenu=new System.Windows.Forms.ToolStripMenuItem();
this.refreshMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator8=new System.Windows.Forms.ToolStripSeparator();
this.exportMenu=new System.Windows.Forms.ToolStripMenuItem();
this.importMenu=new System.Windows.Forms.ToolStripMenuItem();
this.othersMenu=new System.Windows.Forms.ToolStripMenuItem();
this.darkThemeMenu=new System.Windows.Forms.ToolStripMenuItem();
this.classicFontMenu=new System.Windows.Forms.ToolStripMenuItem();
this.topMenu=new System.Windows.Forms.ToolStripMenuItem();
this.hideMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator1=new System.Windows.Forms.ToolStripSeparator();
this.settingsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.filtersMenu=new System.Windows.Forms.ToolStripMenuItem();
this.selectWinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.greyscaleWinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.invertedWinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.greyscaleInvertedWinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.sepiaWinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.sepiaInvertedWinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator9=new System.Windows.Forms.ToolStripSeparator();
this.winTools1WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.winTools2WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.winTools3WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.winTools4WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator10=new System.Windows.Forms.ToolStripSeparator();
this.custom1WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.custom2WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.custom3WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.custom4WinToolsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.editorMenu=new System.Windows.Forms.ToolStripMenuItem();
this.simpleEditorMenu=new System.Windows.Forms.ToolStripMenuItem();
this.advancedEditorMenu=new System.Windows.Forms.ToolStripMenuItem();
this.clipboardMenu=new System.Windows.Forms.ToolStripMenuItem();
this.loadCustom1Menu=new System.Windows.Forms.ToolStripMenuItem();
this.loadCustom2Menu=new System.Windows.Forms.ToolStripMenuItem();
this.loadCustom3Menu=new System.Windows.Forms.ToolStripMenuItem();
this.loadCustom4Menu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator5=new System.Windows.Forms.ToolStripSeparator();
this.copyCustom1Menu=new System.Windows.Forms.ToolStripMenuItem();
this.copyCustom2Menu=new System.Windows.Forms.ToolStripMenuItem();
this.copyCustom3Menu=new System.Windows.Forms.ToolStripMenuItem();
this.copyCustom4Menu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator12=new System.Windows.Forms.ToolStripSeparator();
this.copyAllMenu=new System.Windows.Forms.ToolStripMenuItem();
this.cacheMenu=new System.Windows.Forms.ToolStripMenuItem();
this.clearCacheMenu=new System.Windows.Forms.ToolStripMenuItem();
this.optimizeCacheMenu=new System.Windows.Forms.ToolStripMenuItem();
this.disableAutoModeMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator13=new System.Windows.Forms.ToolStripSeparator();
this.clearCustomFiltersMenu=new System.Windows.Forms.ToolStripMenuItem();
this.resetSettingsFiltersMenu=new System.Windows.Forms.ToolStripMenuItem();
this.copyCachedItemsMenu=new System.Windows.Forms.ToolStripMenuItem();
this.dualMonitorMenu=new System.Windows.Forms.ToolStripMenuItem();
this.backgroundPanelModeMenu=new System.Windows.Forms.ToolStripMenuItem();
this.simpleDualMonitorMenu=new System.Windows.Forms.ToolStripMenuItem();
this.extendedDualMonitorMenu=new System.Windows.Forms.ToolStripMenuItem();
this.invertedScreenMenu=new System.Windows.Forms.ToolStripMenuItem();
this.tbSearch=new System.Windows.Forms.ToolStripTextBox();
this.aboutMenu=new System.Windows.Forms.ToolStripMenuItem();
this.languagesMenu=new System.Windows.Forms.ToolStripMenuItem();
this.englishMenu=new System.Windows.Forms.ToolStripMenuItem();
this.frenchMenu=new System.Windows.Forms.ToolStripMenuItem();
this.hungarianMenu=new System.Windows.Forms.ToolStripMenuItem();
this.italianMenu=new System.Windows.Forms.ToolStripMenuItem();
this.koreanMenu=new System.Windows.Forms.ToolStripMenuItem();
this.dutchMenu=new System.Windows.Forms.ToolStripMenuItem();
this.polishMenu=new System.Windows.Forms.ToolStripMenuItem();
this.russianMenu=new System.Windows.Forms.ToolStripMenuItem();
this.slovenianMenu=new System.Windows.Forms.ToolStripMenuItem();
this.turkishMenu=new System.Windows.Forms.ToolStripMenuItem();
this.simplifiedChineseMenu=new System.Windows.Forms.ToolStripMenuItem();
this.customMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator7=new System.Windows.Forms.ToolStripSeparator();
this.translateMenu=new System.Windows.Forms.ToolStripMenuItem();
this.notifyIcon1=new System.Windows.Forms.NotifyIcon(this.components);
this.iconCtxMenuStrip=new System.Windows.Forms.ContextMenuStrip(this.components);
this.showCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.selectFilterCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.backgroundPanelCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.invertedScreenCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.unlockInvertedCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.hotkeyInfoCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.disableAutoModeCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.startMagnifierCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.stopMagnifierCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.exitCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.panelCtxMenuStrip=new System.Windows.Forms.ContextMenuStrip(this.components);
this.closeNowCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator2=new System.Windows.Forms.ToolStripSeparator();
this.noneCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.clickToCloseCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.doubleClickToCloseCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator3=new System.Windows.Forms.ToolStripSeparator();
this.color0CtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.color1CtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.color2CtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.color3CtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.color4CtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.toolStripSeparator4=new System.Windows.Forms.ToolStripSeparator();
this.backgroundImageCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.transparentLevelCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.transparentCtxMenu=new System.Windows.Forms.ToolStripMenuItem();
this.dataGridView1=new System.Windows.Forms.DataGridView();
this.filterCtxMenuStrip=new System.Windows.Forms.ContextMenuStrip(this.components);
this.statusStrip1=new System.Windows.Forms.StatusStrip();
this.lbActivate=new System.Windows.Forms.ToolStripStatusLabel();
this.toolStripSettings=new System.Windows.Forms.ToolStripDropDownButton();
this.toolStripClassicFont=new System.Windows.Forms.ToolStripDropDownButton();
this.toolStripDarkLight=new System.Windows.Forms.ToolStripDropDownButton();
this.toolStripHotkeyInfo=new System.Windows.Forms.ToolStripDropDownButton();
this.toolStripHide=new System.Windows.Forms.ToolStripDropDownButton();
this.toolStripShowBackground=new System.Windows.Forms.ToolStripDropDownButton();
this.lbItemNumbers=new System.Windows.Forms.ToolStripStatusLabel();
this.lbInfo=new System.Windows.Forms.ToolStripStatusLabel();
this.romanianMenu=new System.Windows.Forms.ToolStripMenuItem();
this.menuStrip1.SuspendLayout();
this.iconCtxMenuStrip.SuspendLayout();
this.panelCtxMenuStrip.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
this.statusStrip1.SuspendLayout();
this.SuspendLayout();
//
// timer1
//
this.timer1.Tick+=new System.EventHandler(this.timer1_Tick);
//
// timerDelay
//
this.timerDelay.Tick+=new System.EventHandler(this.timerDelay_Tick);
//
// menuStrip1
//
this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.dataMenu,this.othersMenu,this.filtersMenu,this.dualMonitorMenu,this.tbSearch,this.aboutMenu,this.languagesMenu});
this.menuStrip1.Location=new System.Drawing.Point(0, 0);
this.menuStrip1.Name="menuStrip1";
this.menuStrip1.Size=new System.Drawing.Size(800, 33);
this.menuStrip1.TabIndex=0;
this.menuStrip1.Text="menuStrip1";
this.menuStrip1.ItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
//
// dataMenu
//
this.dataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.viewMenu,this.selectMenu,this.selectedMenu,this.refreshMenu,this.toolStripSeparator8,this.exportMenu,this.importMenu});
this.dataMenu.Name="dataMenu";
this.dataMenu.Size=new System.Drawing.Size(58, 29);
this.dataMenu.Text="Data";
this.dataMenu.DropDownOpening+=new System.EventHandler(this.dataMenu_DropDownOpening);
this.dataMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.dataMenu_DropDownItemClicked);
//
// viewMenu
//
this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.allViewMenu,this.selectedViewMenu,this.excludedViewMenu,this.emptyTitleViewMenu,this.defaultFilterViewMenu,this.toolStripSeparator6,this.invertViewMenu});
this.viewMenu.Name="viewMenu";
this.viewMenu.Size=new System.Drawing.Size(195, 26);
this.viewMenu.Text="View";
this.viewMenu.DropDownOpening+=new System.EventHandler(this.viewMenu_DropDownOpening);
this.viewMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.viewMenu_DropDownItemClicked);
//
// allViewMenu
//
this.allViewMenu.Name="allViewMenu";
this.allViewMenu.Size=new System.Drawing.Size(203, 26);
this.allViewMenu.Text="All";
//
// selectedViewMenu
//
this.selectedViewMenu.Name="selectedViewMenu";
this.selectedViewMenu.Size=new System.Drawing.Size(203, 26);
this.selectedViewMenu.Text="Selected";
//
// excludedViewMenu
//
this.excludedViewMenu.Name="excludedViewMenu";
this.excludedViewMenu.Size=new System.Drawing.Size(203, 26);
this.excludedViewMenu.Text="Excluded";
//
// emptyTitleViewMenu
//
this.emptyTitleViewMenu.Name="emptyTitleViewMenu";
this.emptyTitleViewMenu.Size=new System.Drawing.Size(203, 26);
this.emptyTitleViewMenu.Text="Empty Title Text";
//
// defaultFilterViewMenu
//
this.defaultFilterViewMenu.Name="defaultFilterViewMenu";
this.defaultFilterViewMenu.Size=new System.Drawing.Size(203, 26);
this.defaultFilterViewMenu.Text="Default Filter";
//
// toolStripSeparator6
//
this.toolStripSeparator6.Name="toolStripSeparator6";
this.toolStripSeparator6.Size=new System.Drawing.Size(200, 6);
//
// invertViewMenu
//
this.invertViewMenu.Name="invertViewMenu";
this.invertViewMenu.Size=new System.Drawing.Size(203, 26);
this.invertViewMenu.Text="Invert";
//
// selectMenu
//
this.selectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.allMenu,this.noneMenu,this.invertMenu});
this.selectMenu.Name="selectMenu";
this.selectMenu.Size=new System.Drawing.Size(195, 26);
this.selectMenu.Text="Select";
this.selectMenu.DropDownOpening+=new System.EventHandler(this.selectMenu_DropDownOpening);
this.selectMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.selectMenu_DropDownItemClicked);
//
// allMenu
//
this.allMenu.Name="allMenu";
this.allMenu.Size=new System.Drawing.Size(125, 26);
this.allMenu.Text="All";
//
// noneMenu
//
this.noneMenu.Name="noneMenu";
this.noneMenu.Size=new System.Drawing.Size(125, 26);
this.noneMenu.Text="None";
//
// invertMenu
//
this.invertMenu.Name="invertMenu";
this.invertMenu.Size=new System.Drawing.Size(125, 26);
this.invertMenu.Text="Invert";
//
// selectedMenu
//
this.selectedMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.deleteMenu,this.defaultFilterSelectedMenu,this.excludedIncludedSelectedMenu,this.toolStripSeparator11,this.equalsMenu,this.containsMenu,this.startsWithMenu,this.endsWithMenu});
this.selectedMenu.Name="selectedMenu";
this.selectedMenu.Size=new System.Drawing.Size(195, 26);
this.selectedMenu.Text="Selected";
this.selectedMenu.DropDownOpening+=new System.EventHandler(this.selectedMenu_DropDownOpening);
this.selectedMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.selectedMenu_DropDownItemClicked);
//
// deleteMenu
//
this.deleteMenu.Name="deleteMenu";
this.deleteMenu.Size=new System.Drawing.Size(247, 26);
this.deleteMenu.Text="Delete";
//
// defaultFilterSelectedMenu
//
this.defaultFilterSelectedMenu.Name="defaultFilterSelectedMenu";
this.defaultFilterSelectedMenu.Size=new System.Drawing.Size(247, 26);
this.defaultFilterSelectedMenu.Text="Default Filter";
//
// excludedIncludedSelectedMenu
//
this.excludedIncludedSelectedMenu.Name="excludedIncludedSelectedMenu";
this.excludedIncludedSelectedMenu.Size=new System.Drawing.Size(247, 26);
this.excludedIncludedSelectedMenu.Text="Excluded <> Included";
//
// toolStripSeparator11
//
this.toolStripSeparator11.Name="toolStripSeparator11";
this.toolStripSeparator11.Size=new System.Drawing.Size(244, 6);
//
// equalsMenu
//
this.equalsMenu.Name="equalsMenu";
this.equalsMenu.Size=new System.Drawing.Size(247, 26);
this.equalsMenu.Text="Equals";
//
// containsMenu
//
this.containsMenu.Name="containsMenu";
this.containsMenu.Size=new System.Drawing.Size(247, 26);
this.containsMenu.Text="Contains";
//
// startsWithMenu
//
this.startsWithMenu.Name="startsWithMenu";
this.startsWithMenu.Size=new System.Drawing.Size(247, 26);
this.startsWithMenu.Text="Starts with";
//
// endsWithMenu
//
this.endsWithMenu.Name="endsWithMenu";
this.endsWithMenu.Size=new System.Drawing.Size(247, 26);
this.endsWithMenu.Text="Ends with";
//
// refreshMenu
//
this.refreshMenu.Name="refreshMenu";
this.refreshMenu.ShortcutKeys=((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R|System.Windows.Forms.Keys.Control)));
this.refreshMenu.Size=new System.Drawing.Size(195, 26);
this.refreshMenu.Text="Refresh";
//
// toolStripSeparator8
//
this.toolStripSeparator8.Name="toolStripSeparator8";
this.toolStripSeparator8.Size=new System.Drawing.Size(192, 6);
//
// exportMenu
//
this.exportMenu.Name="exportMenu";
this.exportMenu.Size=new System.Drawing.Size(195, 26);
this.exportMenu.Text="Export";
//
// importMenu
//
this.importMenu.Name="importMenu";
this.importMenu.Size=new System.Drawing.Size(195, 26);
this.importMenu.Text="Import";
//
// othersMenu
//
this.othersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.darkThemeMenu,this.classicFontMenu,this.topMenu,this.hideMenu,this.toolStripSeparator1,this.settingsMenu});
this.othersMenu.Name="othersMenu";
this.othersMenu.Size=new System.Drawing.Size(72, 29);
this.othersMenu.Text="Others";
this.othersMenu.DropDownOpening+=new System.EventHandler(this.othersMenu_DropDownOpening);
this.othersMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.othersMenu_DropDownItemClicked);
//
// darkThemeMenu
//
this.darkThemeMenu.Name="darkThemeMenu";
this.darkThemeMenu.Size=new System.Drawing.Size(211, 26);
this.darkThemeMenu.Text="Dark Theme";
//
// classicFontMenu
//
this.classicFontMenu.Name="classicFontMenu";
this.classicFontMenu.Size=new System.Drawing.Size(211, 26);
this.classicFontMenu.Text="Classic Font Style";
//
// topMenu
//
this.topMenu.Name="topMenu";
this.topMenu.Size=new System.Drawing.Size(211, 26);
this.topMenu.Text="Always on Top";
//
// hideMenu
//
this.hideMenu.Name="hideMenu";
this.hideMenu.Size=new System.Drawing.Size(211, 26);
this.hideMenu.Text="Hide";
//
// toolStripSeparator1
//
this.toolStripSeparator1.Name="toolStripSeparator1";
this.toolStripSeparator1.Size=new System.Drawing.Size(208, 6);
//
// settingsMenu
//
this.settingsMenu.Name="settingsMenu";
this.settingsMenu.Size=new System.Drawing.Size(211, 26);
this.settingsMenu.Text="Settings";
//
// filtersMenu
//
this.filtersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.selectWinToolsMenu,this.editorMenu,this.clipboardMenu,this.cacheMenu,this.disableAutoModeMenu,this.toolStripSeparator13,this.clearCustomFiltersMenu,this.resetSettingsFiltersMenu,this.copyCachedItemsMenu});
this.filtersMenu.Name="filtersMenu";
this.filtersMenu.Size=new System.Drawing.Size(68, 29);
this.filtersMenu.Text="Filters";
this.filtersMenu.DropDownOpening+=new System.EventHandler(this.filtersMenu_DropDownOpening);
this.filtersMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.filtersMenu_DropDownItemClicked);
//
// selectWinToolsMenu
//
this.selectWinToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.greyscaleWinToolsMenu,this.invertedWinToolsMenu,this.greyscaleInvertedWinToolsMenu,this.sepiaWinToolsMenu,this.sepiaInvertedWinToolsMenu,this.toolStripSeparator9,this.winTools1WinToolsMenu,this.winTools2WinToolsMenu,this.winTools3WinToolsMenu,this.winTools4WinToolsMenu,this.toolStripSeparator10,this.custom1WinToolsMenu,this.custom2WinToolsMenu,this.custom3WinToolsMenu,this.custom4WinToolsMenu});
this.selectWinToolsMenu.Name="selectWinToolsMenu";
this.selectWinToolsMenu.Size=new System.Drawing.Size(231, 26);
this.selectWinToolsMenu.Text="Select";
this.selectWinToolsMenu.DropDownOpening+=new System.EventHandler(this.selectWinToolsMenu_DropDownOpening);
this.selectWinToolsMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.selectWinToolsMenu_DropDownItemClicked);
//
// greyscaleWinToolsMenu
//
this.greyscaleWinToolsMenu.Name="greyscaleWinToolsMenu";
this.greyscaleWinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.greyscaleWinToolsMenu.Text="Grayscale";
//
// invertedWinToolsMenu
//
this.invertedWinToolsMenu.Name="invertedWinToolsMenu";
this.invertedWinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.invertedWinToolsMenu.Text="Inverted";
//
// greyscaleInvertedWinToolsMenu
//
this.greyscaleInvertedWinToolsMenu.Name="greyscaleInvertedWinToolsMenu";
this.greyscaleInvertedWinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.greyscaleInvertedWinToolsMenu.Text="Grayscale Inverted";
//
// sepiaWinToolsMenu
//
this.sepiaWinToolsMenu.Name="sepiaWinToolsMenu";
this.sepiaWinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.sepiaWinToolsMenu.Text="Sepia";
//
// sepiaInvertedWinToolsMenu
//
this.sepiaInvertedWinToolsMenu.Name="sepiaInvertedWinToolsMenu";
this.sepiaInvertedWinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.sepiaInvertedWinToolsMenu.Text="Sepia Inverted";
//
// toolStripSeparator9
//
this.toolStripSeparator9.Name="toolStripSeparator9";
this.toolStripSeparator9.Size=new System.Drawing.Size(218, 6);
//
// winTools1WinToolsMenu
//
this.winTools1WinToolsMenu.Name="winTools1WinToolsMenu";
this.winTools1WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.winTools1WinToolsMenu.Text="WinTools 1";
//
// winTools2WinToolsMenu
//
this.winTools2WinToolsMenu.Name="winTools2WinToolsMenu";
this.winTools2WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.winTools2WinToolsMenu.Text="WinTools 2";
//
// winTools3WinToolsMenu
//
this.winTools3WinToolsMenu.Name="winTools3WinToolsMenu";
this.winTools3WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.winTools3WinToolsMenu.Text="WinTools 3";
//
// winTools4WinToolsMenu
//
this.winTools4WinToolsMenu.Name="winTools4WinToolsMenu";
this.winTools4WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.winTools4WinToolsMenu.Text="WinTools 4";
//
// toolStripSeparator10
//
this.toolStripSeparator10.Name="toolStripSeparator10";
this.toolStripSeparator10.Size=new System.Drawing.Size(218, 6);
//
// custom1WinToolsMenu
//
this.custom1WinToolsMenu.Name="custom1WinToolsMenu";
this.custom1WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.custom1WinToolsMenu.Text="Custom 1";
//
// custom2WinToolsMenu
//
this.custom2WinToolsMenu.Name="custom2WinToolsMenu";
this.custom2WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.custom2WinToolsMenu.Text="Custom 2";
//
// custom3WinToolsMenu
//
this.custom3WinToolsMenu.Name="custom3WinToolsMenu";
this.custom3WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.custom3WinToolsMenu.Text="Custom 3";
//
// custom4WinToolsMenu
//
this.custom4WinToolsMenu.Name="custom4WinToolsMenu";
this.custom4WinToolsMenu.Size=new System.Drawing.Size(221, 26);
this.custom4WinToolsMenu.Text="Custom 4";
//
// editorMenu
//
this.editorMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.simpleEditorMenu,this.advancedEditorMenu});
this.editorMenu.Name="editorMenu";
this.editorMenu.Size=new System.Drawing.Size(231, 26);
this.editorMenu.Text="Editor";
this.editorMenu.DropDownOpening+=new System.EventHandler(this.editorMenu_DropDownOpening);
this.editorMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.editorMenu_DropDownItemClicked);
//
// simpleEditorMenu
//
this.simpleEditorMenu.Name="simpleEditorMenu";
this.simpleEditorMenu.Size=new System.Drawing.Size(156, 26);
this.simpleEditorMenu.Text="Simple";
//
// advancedEditorMenu
//
this.advancedEditorMenu.Name="advancedEditorMenu";
this.advancedEditorMenu.Size=new System.Drawing.Size(156, 26);
this.advancedEditorMenu.Text="Advanced";
//
// clipboardMenu
//
this.clipboardMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.loadCustom1Menu,this.loadCustom2Menu,this.loadCustom3Menu,this.loadCustom4Menu,this.toolStripSeparator5,this.copyCustom1Menu,this.copyCustom2Menu,this.copyCustom3Menu,this.copyCustom4Menu,this.toolStripSeparator12,this.copyAllMenu});
this.clipboardMenu.Name="clipboardMenu";
this.clipboardMenu.Size=new System.Drawing.Size(231, 26);
this.clipboardMenu.Text="Clipboard";
this.clipboardMenu.DropDownOpened+=new System.EventHandler(this.clipboardMenu_DropDownOpened);
this.clipboardMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.clipboardMenu_DropDownItemClicked);
//
// loadCustom1Menu
//
this.loadCustom1Menu.Name="loadCustom1Menu";
this.loadCustom1Menu.Size=new System.Drawing.Size(194, 26);
this.loadCustom1Menu.Text="Load Custom 1";
//
// loadCustom2Menu
//
this.loadCustom2Menu.Name="loadCustom2Menu";
this.loadCustom2Menu.Size=new System.Drawing.Size(194, 26);
this.loadCustom2Menu.Text="Load Custom 2";
//
// loadCustom3Menu
//
this.loadCustom3Menu.Name="loadCustom3Menu";
this.loadCustom3Menu.Size=new System.Drawing.Size(194, 26);
this.loadCustom3Menu.Text="Load Custom 3";
//
// loadCustom4Menu
//
this.loadCustom4Menu.Name="loadCustom4Menu";
this.loadCustom4Menu.Size=new System.Drawing.Size(194, 26);
this.loadCustom4Menu.Text="Load Custom 4";
//
// toolStripSeparator5
//
this.toolStripSeparator5.Name="toolStripSeparator5";
this.toolStripSeparator5.Size=new System.Drawing.Size(191, 6);
//
// copyCustom1Menu
//
this.copyCustom1Menu.Name="copyCustom1Menu";
this.copyCustom1Menu.Size=new System.Drawing.Size(194, 26);
this.copyCustom1Menu.Text="Copy Custom 1";
//
// copyCustom2Menu
//
this.copyCustom2Menu.Name="copyCustom2Menu";
this.copyCustom2Menu.Size=new System.Drawing.Size(194, 26);
this.copyCustom2Menu.Text="Copy Custom 2";
//
// copyCustom3Menu
//
this.copyCustom3Menu.Name="copyCustom3Menu";
this.copyCustom3Menu.Size=new System.Drawing.Size(194, 26);
this.copyCustom3Menu.Text="Copy Custom 3";
//
// copyCustom4Menu
//
this.copyCustom4Menu.Name="copyCustom4Menu";
this.copyCustom4Menu.Size=new System.Drawing.Size(194, 26);
this.copyCustom4Menu.Text="Copy Custom 4";
//
// toolStripSeparator12
//
this.toolStripSeparator12.Name="toolStripSeparator12";
this.toolStripSeparator12.Size=new System.Drawing.Size(191, 6);
//
// copyAllMenu
//
this.copyAllMenu.Name="copyAllMenu";
this.copyAllMenu.Size=new System.Drawing.Size(194, 26);
this.copyAllMenu.Text="Copy All";
//
// cacheMenu
//
this.cacheMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.clearCacheMenu,this.optimizeCacheMenu});
this.cacheMenu.Name="cacheMenu";
this.cacheMenu.Size=new System.Drawing.Size(231, 26);
this.cacheMenu.Text="Cache";
this.cacheMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cacheMenu_DropDownItemClicked);
//
// clearCacheMenu
//
this.clearCacheMenu.Name="clearCacheMenu";
this.clearCacheMenu.Size=new System.Drawing.Size(150, 26);
this.clearCacheMenu.Text="Clear";
//
// optimizeCacheMenu
//
this.optimizeCacheMenu.Name="optimizeCacheMenu";
this.optimizeCacheMenu.Size=new System.Drawing.Size(150, 26);
this.optimizeCacheMenu.Text="Optimize";
//
// disableAutoModeMenu
//
this.disableAutoModeMenu.Name="disableAutoModeMenu";
this.disableAutoModeMenu.Size=new System.Drawing.Size(231, 26);
this.disableAutoModeMenu.Text="Disable Auto Mode";
//
// toolStripSeparator13
//
this.toolStripSeparator13.Name="toolStripSeparator13";
this.toolStripSeparator13.Size=new System.Drawing.Size(228, 6);
//
// clearCustomFiltersMenu
//
this.clearCustomFiltersMenu.Name="clearCustomFiltersMenu";
this.clearCustomFiltersMenu.Size=new System.Drawing.Size(231, 26);
this.clearCustomFiltersMenu.Text="Clear Custom Filters";
//
// resetSettingsFiltersMenu
//
this.resetSettingsFiltersMenu.Name="resetSettingsFiltersMenu";
this.resetSettingsFiltersMenu.Size=new System.Drawing.Size(231, 26);
this.resetSettingsFiltersMenu.Text="Reset Settings";
//
// copyCachedItemsMenu
//
this.copyCachedItemsMenu.Name="copyCachedItemsMenu";
this.copyCachedItemsMenu.Size=new System.Drawing.Size(231, 26);
this.copyCachedItemsMenu.Text="Copy Cached Items";
this.copyCachedItemsMenu.DropDownOpening+=new System.EventHandler(this.copyCachedItemsMenu_DropDownOpening);
//
// dualMonitorMenu
//
this.dualMonitorMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.backgroundPanelModeMenu,this.invertedScreenMenu});
this.dualMonitorMenu.Name="dualMonitorMenu";
this.dualMonitorMenu.Size=new System.Drawing.Size(124, 29);
this.dualMonitorMenu.Text="Dual Monitor";
//
// backgroundPanelModeMenu
//
this.backgroundPanelModeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.simpleDualMonitorMenu,this.extendedDualMonitorMenu});
this.backgroundPanelModeMenu.Name="backgroundPanelModeMenu";
this.backgroundPanelModeMenu.Size=new System.Drawing.Size(267, 26);
this.backgroundPanelModeMenu.Text="Background Panel Mode";
this.backgroundPanelModeMenu.DropDownOpening+=new System.EventHandler(this.backgroundPanelModeMenu_DropDownOpening);
this.backgroundPanelModeMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.backgroundPanelModeMenu_DropDownItemClicked);
//
// simpleDualMonitorMenu
//
this.simpleDualMonitorMenu.Name="simpleDualMonitorMenu";
this.simpleDualMonitorMenu.Size=new System.Drawing.Size(152, 26);
this.simpleDualMonitorMenu.Text="Simple";
//
// extendedDualMonitorMenu
//
this.extendedDualMonitorMenu.Name="extendedDualMonitorMenu";
this.extendedDualMonitorMenu.Size=new System.Drawing.Size(152, 26);
this.extendedDualMonitorMenu.Text="Extended";
//
// invertedScreenMenu
//
this.invertedScreenMenu.Name="invertedScreenMenu";
this.invertedScreenMenu.Size=new System.Drawing.Size(267, 26);
this.invertedScreenMenu.Text="Inverted Screen";
this.invertedScreenMenu.DropDownOpening+=new System.EventHandler(this.invertedScreenMenu_DropDownOpening);
this.invertedScreenMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.invertedScreenMenu_DropDownItemClicked);
//
// tbSearch
//
this.tbSearch.Font=new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.tbSearch.Name="tbSearch";
this.tbSearch.Size=new System.Drawing.Size(150, 29);
this.tbSearch.TextChanged+=new System.EventHandler(this.tbSearch_TextChanged);
//
// aboutMenu
//
this.aboutMenu.Alignment=System.Windows.Forms.ToolStripItemAlignment.Right;
this.aboutMenu.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.aboutMenu.Image=global::windowinvert.Properties.Resources.about;
this.aboutMenu.Name="aboutMenu";
this.aboutMenu.Size=new System.Drawing.Size(28, 29);
this.aboutMenu.Text="About";
this.aboutMenu.Click+=new System.EventHandler(this.aboutMenu_Click);
//
// languagesMenu
//
this.languagesMenu.Alignment=System.Windows.Forms.ToolStripItemAlignment.Right;
this.languagesMenu.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.languagesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.englishMenu,this.frenchMenu,this.hungarianMenu,this.italianMenu,this.koreanMenu,this.dutchMenu,this.polishMenu, this.romanianMenu, this.russianMenu,this.slovenianMenu,this.turkishMenu,this.simplifiedChineseMenu,this.customMenu,this.toolStripSeparator7,this.translateMenu});
this.languagesMenu.Image=global::windowinvert.Properties.Resources.en;
this.languagesMenu.Name="languagesMenu";
this.languagesMenu.Size=new System.Drawing.Size(28, 29);
this.languagesMenu.Text="Languages";
this.languagesMenu.DropDownOpening+=new System.EventHandler(this.languagesMenu_DropDownOpening);
this.languagesMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languagesMenu_DropDownItemClicked);
//
// englishMenu
//
this.englishMenu.Image=global::windowinvert.Properties.Resources.en;
this.englishMenu.Name="englishMenu";
this.englishMenu.Size=new System.Drawing.Size(223, 26);
this.englishMenu.Text="English";
//
// frenchMenu
//
this.frenchMenu.Image=global::windowinvert.Properties.Resources.fr;
this.frenchMenu.Name="frenchMenu";
this.frenchMenu.Size=new System.Drawing.Size(223, 26);
this.frenchMenu.Text="French";
//
// hungarianMenu
//
this.hungarianMenu.Image=global::windowinvert.Properties.Resources.hu;
this.hungarianMenu.Name="hungarianMenu";
this.hungarianMenu.Size=new System.Drawing.Size(223, 26);
this.hungarianMenu.Text="Hungarian";
//
// italianMenu
//
this.italianMenu.Image=global::windowinvert.Properties.Resources.it;
this.italianMenu.Name="italianMenu";
this.italianMenu.Size=new System.Drawing.Size(223, 26);
this.italianMenu.Text="Italian";
//
// koreanMenu
//
this.koreanMenu.Image=global::windowinvert.Properties.Resources.kr;
this.koreanMenu.Name="koreanMenu";
this.koreanMenu.Size=new System.Drawing.Size(223, 26);
this.koreanMenu.Text="Korean";
//
// dutchMenu
//
this.dutchMenu.Image=global::windowinvert.Properties.Resources.nl;
this.dutchMenu.Name="dutchMenu";
this.dutchMenu.Size=new System.Drawing.Size(223, 26);
this.dutchMenu.Text="Dutch";
//
// polishMenu
//
this.polishMenu.Image=global::windowinvert.Properties.Resources.pl;
this.polishMenu.Name="polishMenu";
this.polishMenu.Size=new System.Drawing.Size(223, 26);
this.polishMenu.Text="Polish";
//
// russianMenu
//
this.russianMenu.Image=global::windowinvert.Properties.Resources.ru;
this.russianMenu.Name="russianMenu";
this.russianMenu.Size=new System.Drawing.Size(223, 26);
this.russianMenu.Text="Russian";
//
// slovenianMenu
//
this.slovenianMenu.Image=global::windowinvert.Properties.Resources.sl;
this.slovenianMenu.Name="slovenianMenu";
this.slovenianMenu.Size=new System.Drawing.Size(223, 26);
this.slovenianMenu.Text="Slovenian";
//
// turkishMenu
//
this.turkishMenu.Image=global::windowinvert.Properties.Resources.tr;
this.turkishMenu.Name="turkishMenu";
this.turkishMenu.Size=new System.Drawing.Size(223, 26);
this.turkishMenu.Text="Turkish";
//
// simplifiedChineseMenu
//
this.simplifiedChineseMenu.Image=global::windowinvert.Properties.Resources.zhcn;
this.simplifiedChineseMenu.Name="simplifiedChineseMenu";
this.simplifiedChineseMenu.Size=new System.Drawing.Size(223, 26);
this.simplifiedChineseMenu.Text="Simplified Chinese";
//
// customMenu
//
this.customMenu.Image=global::windowinvert.Properties.Resources.custom;
this.customMenu.Name="customMenu";
this.customMenu.Size=new System.Drawing.Size(223, 26);
this.customMenu.Text="Custom";
//
// toolStripSeparator7
//
this.toolStripSeparator7.Name="toolStripSeparator7";
this.toolStripSeparator7.Size=new System.Drawing.Size(220, 6);
//
// translateMenu
//
this.translateMenu.Image=global::windowinvert.Properties.Resources.rightarrow;
this.translateMenu.Name="translateMenu";
this.translateMenu.Size=new System.Drawing.Size(223, 26);
this.translateMenu.Text="Translate";
//
// notifyIcon1
//
this.notifyIcon1.ContextMenuStrip=this.iconCtxMenuStrip;
this.notifyIcon1.Text="notifyIcon1";
this.notifyIcon1.Visible=true;
this.notifyIcon1.MouseClick+=new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
//
// iconCtxMenuStrip
//
this.iconCtxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.showCtxMenu, this.selectFilterCtxMenu, this.backgroundPanelCtxMenu, this.invertedScreenCtxMenu, this.unlockInvertedCtxMenu, this.hotkeyInfoCtxMenu, this.disableAutoModeCtxMenu, this.startMagnifierCtxMenu, this.stopMagnifierCtxMenu, this.exitCtxMenu
});
this.iconCtxMenuStrip.Name="iconCtxMenuStrip";
this.iconCtxMenuStrip.Size=new System.Drawing.Size(258, 264);
this.iconCtxMenuStrip.Opening+=new System.ComponentModel.CancelEventHandler(this.iconCtxMenuStrip_Opening);
this.iconCtxMenuStrip.ItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.iconCtxMenuStrip_ItemClicked);
//
// showCtxMenu
//
this.showCtxMenu.Name="showCtxMenu";
this.showCtxMenu.Size=new System.Drawing.Size(257, 26);
this.showCtxMenu.Text="Show";
//
// selectFilterCtxMenu
//
this.selectFilterCtxMenu.Name="selectFilterCtxMenu";
this.selectFilterCtxMenu.Size=new System.Drawing.Size(257, 26);
this.selectFilterCtxMenu.Text="Select Filter";
//
// backgroundPanelCtxMenu
//
this.backgroundPanelCtxMenu.Name="backgroundPanelCtxMenu";
this.backgroundPanelCtxMenu.Size=new System.Drawing.Size(257, 26);
this.backgroundPanelCtxMenu.Text="Background Panel";
this.backgroundPanelCtxMenu.DropDownOpening+=new System.EventHandler(this.backgroundPanelCtxMenu_DropDownOpening);
this.backgroundPanelCtxMenu.DropDownOpened+=new System.EventHandler(this.backgroundPanelCtxMenu_DropDownOpened);
this.backgroundPanelCtxMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.backgroundPanelCtxMenu_DropDownItemClicked);
//
// invertedScreenCtxMenu
//
this.invertedScreenCtxMenu.Name="invertedScreenCtxMenu";
this.invertedScreenCtxMenu.Size=new System.Drawing.Size(257, 26);
this.invertedScreenCtxMenu.Text="Inverted Screen";
//
// unlockInvertedCtxMenu
//
this.unlockInvertedCtxMenu.Name="unlockInvertedCtxMenu";
this.unlockInvertedCtxMenu.Size=new System.Drawing.Size(257, 26);
this.unlockInvertedCtxMenu.Text="Unlock Inverted Screen";
//
// hotkeyInfoCtxMenu
//
this.hotkeyInfoCtxMenu.Name="hotkeyInfoCtxMenu";
this.hotkeyInfoCtxMenu.Size=new System.Drawing.Size(257, 26);
this.hotkeyInfoCtxMenu.Text="Hotkey Info";
//
// disableAutoModeCtxMenu
//
this.disableAutoModeCtxMenu.Name="disableAutoModeCtxMenu";
this.disableAutoModeCtxMenu.Size=new System.Drawing.Size(257, 26);
this.disableAutoModeCtxMenu.Text="Disable Auto Mode";
//
// startMagnifierCtxMenu
//
this.startMagnifierCtxMenu.Name="startMagnifierCtxMenu";
this.startMagnifierCtxMenu.Size=new System.Drawing.Size(257, 26);
this.startMagnifierCtxMenu.Text="Start Magnifier";
//
// stopMagnifierCtxMenu
//
this.stopMagnifierCtxMenu.Name="stopMagnifierCtxMenu";
this.stopMagnifierCtxMenu.Size=new System.Drawing.Size(257, 26);
this.stopMagnifierCtxMenu.Text="Stop Magnifier";
//
// exitCtxMenu
//
this.exitCtxMenu.Name="exitCtxMenu";
this.exitCtxMenu.Size=new System.Drawing.Size(257, 26);
this.exitCtxMenu.Text="Exit";
//
// panelCtxMenuStrip
//
this.panelCtxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.closeNowCtxMenu, this.toolStripSeparator2, this.noneCtxMenu, this.clickToCloseCtxMenu, this.doubleClickToCloseCtxMenu, this.toolStripSeparator3, this.color0CtxMenu, this.color1CtxMenu, this.color2CtxMenu, this.color3CtxMenu, this.color4CtxMenu, this.toolStripSeparator4, this.backgroundImageCtxMenu, this.transparentLevelCtxMenu, this.transparentCtxMenu
});
this.panelCtxMenuStrip.Name="panelCtxMenuStrip";
this.panelCtxMenuStrip.Size=new System.Drawing.Size(243, 334);
this.panelCtxMenuStrip.Opening+=new System.ComponentModel.CancelEventHandler(this.panelCtxMenuStrip_Opening);
this.panelCtxMenuStrip.Opened+=new System.EventHandler(this.panelCtxMenuStrip_Opened);
this.panelCtxMenuStrip.ItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.panelCtxMenuStrip_ItemClicked);
//
// closeNowCtxMenu
//
this.closeNowCtxMenu.Name="closeNowCtxMenu";
this.closeNowCtxMenu.Size=new System.Drawing.Size(242, 26);
this.closeNowCtxMenu.Text="Close Now";
//
// toolStripSeparator2
//
this.toolStripSeparator2.Name="toolStripSeparator2";
this.toolStripSeparator2.Size=new System.Drawing.Size(239, 6);
//
// noneCtxMenu
//
this.noneCtxMenu.Name="noneCtxMenu";
this.noneCtxMenu.Size=new System.Drawing.Size(242, 26);
this.noneCtxMenu.Text="None";
//
// clickToCloseCtxMenu
//
this.clickToCloseCtxMenu.Name="clickToCloseCtxMenu";
this.clickToCloseCtxMenu.Size=new System.Drawing.Size(242, 26);
this.clickToCloseCtxMenu.Text="Click to Close";
//
// doubleClickToCloseCtxMenu
//
this.doubleClickToCloseCtxMenu.Name="doubleClickToCloseCtxMenu";
this.doubleClickToCloseCtxMenu.Size=new System.Drawing.Size(242, 26);
this.doubleClickToCloseCtxMenu.Text="Double Click to Close";
//
// toolStripSeparator3
//
this.toolStripSeparator3.Name="toolStripSeparator3";
this.toolStripSeparator3.Size=new System.Drawing.Size(239, 6);
//
// color0CtxMenu
//
this.color0CtxMenu.Name="color0CtxMenu";
this.color0CtxMenu.Size=new System.Drawing.Size(242, 26);
this.color0CtxMenu.Text="Color 0";
//
// color1CtxMenu
//
this.color1CtxMenu.Name="color1CtxMenu";
this.color1CtxMenu.Size=new System.Drawing.Size(242, 26);
this.color1CtxMenu.Text="Color 1";
//
// color2CtxMenu
//
this.color2CtxMenu.Name="color2CtxMenu";
this.color2CtxMenu.Size=new System.Drawing.Size(242, 26);
this.color2CtxMenu.Text="Color 2";
//
// color3CtxMenu
//
this.color3CtxMenu.Name="color3CtxMenu";
this.color3CtxMenu.Size=new System.Drawing.Size(242, 26);
this.color3CtxMenu.Text="Color 3";
//
// color4CtxMenu
//
this.color4CtxMenu.Name="color4CtxMenu";
this.color4CtxMenu.Size=new System.Drawing.Size(242, 26);
this.color4CtxMenu.Text="Color 4";
//
// toolStripSeparator4
//
this.toolStripSeparator4.Name="toolStripSeparator4";
this.toolStripSeparator4.Size=new System.Drawing.Size(239, 6);
//
// backgroundImageCtxMenu
//
this.backgroundImageCtxMenu.Name="backgroundImageCtxMenu";
this.backgroundImageCtxMenu.Size=new System.Drawing.Size(242, 26);
this.backgroundImageCtxMenu.Text="Background Image";
this.backgroundImageCtxMenu.DropDownOpening+=new System.EventHandler(this.backgroundImageCtxMenu_DropDownOpening);
this.backgroundImageCtxMenu.DropDownItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.backgroundImageCtxMenu_DropDownItemClicked);
//
// transparentLevelCtxMenu
//
this.transparentLevelCtxMenu.Name="transparentLevelCtxMenu";
this.transparentLevelCtxMenu.Size=new System.Drawing.Size(242, 26);
this.transparentLevelCtxMenu.Text="Transparent Level";
//
// transparentCtxMenu
//
this.transparentCtxMenu.Name="transparentCtxMenu";
this.transparentCtxMenu.Size=new System.Drawing.Size(242, 26);
this.transparentCtxMenu.Text="Transparent";
//
// dataGridView1
//
this.dataGridView1.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.dataGridView1.Dock=System.Windows.Forms.DockStyle.Fill;
this.dataGridView1.Location=new System.Drawing.Point(0, 33);
this.dataGridView1.Name="dataGridView1";
this.dataGridView1.Size=new System.Drawing.Size(800, 417);
this.dataGridView1.TabIndex=2;
this.dataGridView1.CellBeginEdit+=new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
this.dataGridView1.CellEndEdit+=new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
this.dataGridView1.CellMouseClick+=new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
this.dataGridView1.CellMouseEnter+=new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
this.dataGridView1.CellMouseLeave+=new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
//
// filterCtxMenuStrip
//
this.filterCtxMenuStrip.Name="filterCtxMenuStrip";
this.filterCtxMenuStrip.Size=new System.Drawing.Size(61, 4);
this.filterCtxMenuStrip.Closing+=new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.filterCtxMenuStrip_Closing);
this.filterCtxMenuStrip.Opening+=new System.ComponentModel.CancelEventHandler(this.filterCtxMenuStrip_Opening);
this.filterCtxMenuStrip.Opened+=new System.EventHandler(this.filterCtxMenuStrip_Opened);
this.filterCtxMenuStrip.ItemClicked+=new System.Windows.Forms.ToolStripItemClickedEventHandler(this.filterCtxMenuStrip_ItemClicked);
//
// statusStrip1
//
this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.lbActivate,this.toolStripSettings,this.toolStripClassicFont,this.toolStripDarkLight,this.toolStripHotkeyInfo,this.toolStripHide,this.toolStripShowBackground,this.lbItemNumbers,this.lbInfo});
this.statusStrip1.Location=new System.Drawing.Point(0, 424);
this.statusStrip1.Name="statusStrip1";
this.statusStrip1.Size=new System.Drawing.Size(800, 26);
this.statusStrip1.TabIndex=3;
this.statusStrip1.Text="statusStrip1";
//
// lbActivate
//
this.lbActivate.Name="lbActivate";
this.lbActivate.Size=new System.Drawing.Size(88, 21);
this.lbActivate.Text="lbActivate";
this.lbActivate.Click+=new System.EventHandler(this.lbActivate_Click);
//
// toolStripSettings
//
this.toolStripSettings.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.toolStripSettings.Image=global::windowinvert.Properties.Resources.settings;
this.toolStripSettings.ImageTransparentColor=System.Drawing.Color.Magenta;
this.toolStripSettings.Name="toolStripSettings";
this.toolStripSettings.ShowDropDownArrow=false;
this.toolStripSettings.Size=new System.Drawing.Size(20, 24);
this.toolStripSettings.Text="Settings";
//
// toolStripClassicFont
//
this.toolStripClassicFont.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.toolStripClassicFont.Image=global::windowinvert.Properties.Resources.classicfont;
this.toolStripClassicFont.ImageTransparentColor=System.Drawing.Color.Magenta;
this.toolStripClassicFont.Name="toolStripClassicFont";
this.toolStripClassicFont.ShowDropDownArrow=false;
this.toolStripClassicFont.Size=new System.Drawing.Size(20, 24);
this.toolStripClassicFont.Text="Classic Font Style";
//
// toolStripDarkLight
//
this.toolStripDarkLight.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.toolStripDarkLight.Image=global::windowinvert.Properties.Resources.darklight;
this.toolStripDarkLight.ImageTransparentColor=System.Drawing.Color.Magenta;
this.toolStripDarkLight.Name="toolStripDarkLight";
this.toolStripDarkLight.ShowDropDownArrow=false;
this.toolStripDarkLight.Size=new System.Drawing.Size(20, 24);
this.toolStripDarkLight.Text="Dark/Light Theme";
//
// toolStripHotkeyInfo
//
this.toolStripHotkeyInfo.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.toolStripHotkeyInfo.Image=global::windowinvert.Properties.Resources.hotkey;
this.toolStripHotkeyInfo.ImageTransparentColor=System.Drawing.Color.Magenta;
this.toolStripHotkeyInfo.Name="toolStripHotkeyInfo";
this.toolStripHotkeyInfo.ShowDropDownArrow=false;
this.toolStripHotkeyInfo.Size=new System.Drawing.Size(20, 24);
this.toolStripHotkeyInfo.Text="Hotkey Info";
//
// toolStripHide
//
this.toolStripHide.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.toolStripHide.Image=global::windowinvert.Properties.Resources.downarrow;
this.toolStripHide.ImageTransparentColor=System.Drawing.Color.Magenta;
this.toolStripHide.Name="toolStripHide";
this.toolStripHide.ShowDropDownArrow=false;
this.toolStripHide.Size=new System.Drawing.Size(20, 24);
this.toolStripHide.Text="Hide";
//
// toolStripShowBackground
//
this.toolStripShowBackground.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
this.toolStripShowBackground.Image=global::windowinvert.Properties.Resources.background;
this.toolStripShowBackground.ImageTransparentColor=System.Drawing.Color.Magenta;
this.toolStripShowBackground.Name="toolStripShowBackground";
this.toolStripShowBackground.ShowDropDownArrow=false;
this.toolStripShowBackground.Size=new System.Drawing.Size(20, 24);
this.toolStripShowBackground.Text="Show Background";
//
// lbItemNumbers
//
this.lbItemNumbers.Name="lbItemNumbers";
this.lbItemNumbers.Size=new System.Drawing.Size(130, 21);
this.lbItemNumbers.Text="lbItemNumbers";
//
// lbInfo
//
this.lbInfo.Name="lbInfo";
this.lbInfo.Size=new System.Drawing.Size(447, 21);
this.lbInfo.Spring=true;
this.lbInfo.Text="lbInfo";
//
// romanianMenu
//
this.romanianMenu.Image = global::windowinvert.Properties.Resources.ro;
this.romanianMenu.Name = "romanianMenu";
this.romanianMenu.Size = new System.Drawing.Size(223, 26);
this.romanianMenu.Text = "Romanian";
//
// Form1
//
this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize=new System.Drawing.Size(800, 450);
this.Controls.Add(this.statusStrip1);
this.Controls.Add(this.dataGridView1);
this.Controls.Add(this.menuStrip1);
this.MainMenuStrip=this.menuStrip1;
this.Name="Form1";
this.Opacity=0D;
this.ShowInTaskbar=false;
this.Text="Form1";
this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
this.Load+=new System.EventHandler(this.Form1_Load);
this.Shown+=new System.EventHandler(this.Form1_Shown);
this.menuStrip1.ResumeLayout(false);
this.menuStrip1.PerformLayout();
this.iconCtxMenuStrip.ResumeLayout(false);
this.panelCtxMenuStrip.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
this.statusStrip1.ResumeLayout(false);
this.statusStrip1.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();
}}}
