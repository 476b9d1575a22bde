namespace windowinvert
{
	partial class FormSettings
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbOnOff = new System.Windows.Forms.GroupBox();
			this.cbAutostart = new System.Windows.Forms.CheckBox();
			this.cbHideClose = new System.Windows.Forms.CheckBox();
			this.cbColumnTooltip = new System.Windows.Forms.CheckBox();
			this.cbDesktopSizeFullscreen = new System.Windows.Forms.CheckBox();
			this.cbEnableGrouping = new System.Windows.Forms.CheckBox();
			this.cbFastGrayLevelCalculation = new System.Windows.Forms.CheckBox();
			this.cbAlwaysUseCache = new System.Windows.Forms.CheckBox();
			this.gbBorders = new System.Windows.Forms.GroupBox();
			this.nudOffsetBottom = new System.Windows.Forms.NumericUpDown();
			this.nudOffsetRight = new System.Windows.Forms.NumericUpDown();
			this.nudOffsetLeft = new System.Windows.Forms.NumericUpDown();
			this.nudOffsetTop = new System.Windows.Forms.NumericUpDown();
			this.cbEnableOffset = new System.Windows.Forms.CheckBox();
			this.rbBorderType2 = new System.Windows.Forms.RadioButton();
			this.rbBorderType1 = new System.Windows.Forms.RadioButton();
			this.gbIgnoredFilters = new System.Windows.Forms.GroupBox();
			this.cbSepiaInverted = new System.Windows.Forms.CheckBox();
			this.cbSepia = new System.Windows.Forms.CheckBox();
			this.cbGrayscaleInverted = new System.Windows.Forms.CheckBox();
			this.cbGrayscale = new System.Windows.Forms.CheckBox();
			this.gbImport = new System.Windows.Forms.GroupBox();
			this.btnImport = new System.Windows.Forms.Button();
			this.rbDefaultFilters = new System.Windows.Forms.RadioButton();
			this.rbDefaultData = new System.Windows.Forms.RadioButton();
			this.rbDataOnly = new System.Windows.Forms.RadioButton();
			this.rbFiltersOnly = new System.Windows.Forms.RadioButton();
			this.rbAll = new System.Windows.Forms.RadioButton();
			this.gbBackgroundColors = new System.Windows.Forms.GroupBox();
			this.gbMinimumWindowSize = new System.Windows.Forms.GroupBox();
			this.cbIgnoringSize = new System.Windows.Forms.CheckBox();
			this.lbMinimumHeight = new System.Windows.Forms.Label();
			this.lbMinimumWidth = new System.Windows.Forms.Label();
			this.nudMinimumHeight = new System.Windows.Forms.NumericUpDown();
			this.nudMinimumWidth = new System.Windows.Forms.NumericUpDown();
			this.tabHotkeys = new System.Windows.Forms.TabPage();
			this.tableHotkeys = new System.Windows.Forms.TableLayoutPanel();
			this.gbFilterDown = new System.Windows.Forms.GroupBox();
			this.gbFilterUp = new System.Windows.Forms.GroupBox();
			this.gbRefresh = new System.Windows.Forms.GroupBox();
			this.gbAddChangeTopWindow = new System.Windows.Forms.GroupBox();
			this.gbShowBackgroundPanel = new System.Windows.Forms.GroupBox();
			this.tabAdvanced = new System.Windows.Forms.TabPage();
			this.tableLayoutAdvanced = new System.Windows.Forms.TableLayoutPanel();
			this.gbFilterDelay = new System.Windows.Forms.GroupBox();
			this.rbDelay500 = new System.Windows.Forms.RadioButton();
			this.rbDelay200 = new System.Windows.Forms.RadioButton();
			this.rbDelay100 = new System.Windows.Forms.RadioButton();
			this.rbDelay50 = new System.Windows.Forms.RadioButton();
			this.rbDelay20 = new System.Windows.Forms.RadioButton();
			this.rbDelay10 = new System.Windows.Forms.RadioButton();
			this.gbFilterRefresh = new System.Windows.Forms.GroupBox();
			this.lbFilterRefresh = new System.Windows.Forms.Label();
			this.nudFilterRefresh = new System.Windows.Forms.NumericUpDown();
			this.gbSavedSettings = new System.Windows.Forms.GroupBox();
			this.pbOpen = new System.Windows.Forms.PictureBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.pbUpgrade = new System.Windows.Forms.PictureBox();
			this.pbResetAll = new System.Windows.Forms.PictureBox();
			this.btnUpgrade = new System.Windows.Forms.Button();
			this.btnResetAll = new System.Windows.Forms.Button();
			this.tabSave = new System.Windows.Forms.TabPage();
			this.tabCancel = new System.Windows.Forms.TabPage();
			this.cbMenuIfFullScreen = new System.Windows.Forms.CheckBox();
			this.cbIgnoreEmptyTitle = new System.Windows.Forms.CheckBox();
			this.gbOthers = new System.Windows.Forms.GroupBox();
			this.cbDisableMagnifier = new System.Windows.Forms.CheckBox();
			this.lbDisableMagnifier = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.gbOnOff.SuspendLayout();
			this.gbBorders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetTop)).BeginInit();
			this.gbIgnoredFilters.SuspendLayout();
			this.gbImport.SuspendLayout();
			this.gbMinimumWindowSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMinimumHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinimumWidth)).BeginInit();
			this.tabHotkeys.SuspendLayout();
			this.tableHotkeys.SuspendLayout();
			this.tabAdvanced.SuspendLayout();
			this.tableLayoutAdvanced.SuspendLayout();
			this.gbFilterDelay.SuspendLayout();
			this.gbFilterRefresh.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFilterRefresh)).BeginInit();
			this.gbSavedSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbOpen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbUpgrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbResetAll)).BeginInit();
			this.gbOthers.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabHotkeys);
			this.tabControl1.Controls.Add(this.tabAdvanced);
			this.tabControl1.Controls.Add(this.tabSave);
			this.tabControl1.Controls.Add(this.tabCancel);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(872, 544);
			this.tabControl1.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.tableLayoutPanel1);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeneral.Size = new System.Drawing.Size(864, 518);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "General";
			this.tabGeneral.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Controls.Add(this.gbOnOff, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.gbBorders, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.gbIgnoredFilters, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbImport, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbBackgroundColors, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.gbMinimumWindowSize, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(858, 512);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// gbOnOff
			// 
			this.gbOnOff.Controls.Add(this.cbMenuIfFullScreen);
			this.gbOnOff.Controls.Add(this.cbAutostart);
			this.gbOnOff.Controls.Add(this.cbHideClose);
			this.gbOnOff.Controls.Add(this.cbColumnTooltip);
			this.gbOnOff.Controls.Add(this.cbDesktopSizeFullscreen);
			this.gbOnOff.Controls.Add(this.cbEnableGrouping);
			this.gbOnOff.Controls.Add(this.cbFastGrayLevelCalculation);
			this.gbOnOff.Controls.Add(this.cbAlwaysUseCache);
			this.gbOnOff.Controls.Add(this.cbIgnoreEmptyTitle);
			this.gbOnOff.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbOnOff.Location = new System.Drawing.Point(3, 3);
			this.gbOnOff.Name = "gbOnOff";
			this.gbOnOff.Size = new System.Drawing.Size(280, 275);
			this.gbOnOff.TabIndex = 0;
			this.gbOnOff.TabStop = false;
			this.gbOnOff.Text = "On/Off";
			// 
			// cbAutostart
			// 
			this.cbAutostart.AutoSize = true;
			this.cbAutostart.Location = new System.Drawing.Point(24, 35);
			this.cbAutostart.Name = "cbAutostart";
			this.cbAutostart.Size = new System.Drawing.Size(68, 17);
			this.cbAutostart.TabIndex = 0;
			this.cbAutostart.Text = "Autostart";
			this.cbAutostart.UseVisualStyleBackColor = true;
			// 
			// cbHideClose
			// 
			this.cbHideClose.AutoSize = true;
			this.cbHideClose.Location = new System.Drawing.Point(24, 220);
			this.cbHideClose.Name = "cbHideClose";
			this.cbHideClose.Size = new System.Drawing.Size(92, 17);
			this.cbHideClose.TabIndex = 1;
			this.cbHideClose.Text = "Hide on Close";
			this.cbHideClose.UseVisualStyleBackColor = true;
			// 
			// cbColumnTooltip
			// 
			this.cbColumnTooltip.AutoSize = true;
			this.cbColumnTooltip.Location = new System.Drawing.Point(24, 58);
			this.cbColumnTooltip.Name = "cbColumnTooltip";
			this.cbColumnTooltip.Size = new System.Drawing.Size(96, 17);
			this.cbColumnTooltip.TabIndex = 1;
			this.cbColumnTooltip.Text = "Column Tooltip";
			this.cbColumnTooltip.UseVisualStyleBackColor = true;
			// 
			// cbDesktopSizeFullscreen
			// 
			this.cbDesktopSizeFullscreen.AutoSize = true;
			this.cbDesktopSizeFullscreen.Location = new System.Drawing.Point(24, 196);
			this.cbDesktopSizeFullscreen.Name = "cbDesktopSizeFullscreen";
			this.cbDesktopSizeFullscreen.Size = new System.Drawing.Size(148, 17);
			this.cbDesktopSizeFullscreen.TabIndex = 1;
			this.cbDesktopSizeFullscreen.Text = "Desktop Size if Fullscreen";
			this.cbDesktopSizeFullscreen.UseVisualStyleBackColor = true;
			// 
			// cbEnableGrouping
			// 
			this.cbEnableGrouping.AutoSize = true;
			this.cbEnableGrouping.Location = new System.Drawing.Point(24, 150);
			this.cbEnableGrouping.Name = "cbEnableGrouping";
			this.cbEnableGrouping.Size = new System.Drawing.Size(105, 17);
			this.cbEnableGrouping.TabIndex = 1;
			this.cbEnableGrouping.Text = "Enable Grouping";
			this.cbEnableGrouping.UseVisualStyleBackColor = true;
			// 
			// cbFastGrayLevelCalculation
			// 
			this.cbFastGrayLevelCalculation.AutoSize = true;
			this.cbFastGrayLevelCalculation.Location = new System.Drawing.Point(24, 127);
			this.cbFastGrayLevelCalculation.Name = "cbFastGrayLevelCalculation";
			this.cbFastGrayLevelCalculation.Size = new System.Drawing.Size(155, 17);
			this.cbFastGrayLevelCalculation.TabIndex = 3;
			this.cbFastGrayLevelCalculation.Text = "Fast Gray Level Calculation";
			this.cbFastGrayLevelCalculation.UseVisualStyleBackColor = true;
			// 
			// cbAlwaysUseCache
			// 
			this.cbAlwaysUseCache.AutoSize = true;
			this.cbAlwaysUseCache.Location = new System.Drawing.Point(24, 81);
			this.cbAlwaysUseCache.Name = "cbAlwaysUseCache";
			this.cbAlwaysUseCache.Size = new System.Drawing.Size(115, 17);
			this.cbAlwaysUseCache.TabIndex = 1;
			this.cbAlwaysUseCache.Text = "Always Use Cache";
			this.cbAlwaysUseCache.UseVisualStyleBackColor = true;
			// 
			// gbBorders
			// 
			this.gbBorders.Controls.Add(this.nudOffsetBottom);
			this.gbBorders.Controls.Add(this.nudOffsetRight);
			this.gbBorders.Controls.Add(this.nudOffsetLeft);
			this.gbBorders.Controls.Add(this.nudOffsetTop);
			this.gbBorders.Controls.Add(this.cbEnableOffset);
			this.gbBorders.Controls.Add(this.rbBorderType2);
			this.gbBorders.Controls.Add(this.rbBorderType1);
			this.gbBorders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbBorders.Location = new System.Drawing.Point(289, 3);
			this.gbBorders.Name = "gbBorders";
			this.gbBorders.Size = new System.Drawing.Size(280, 275);
			this.gbBorders.TabIndex = 1;
			this.gbBorders.TabStop = false;
			this.gbBorders.Text = "Borders";
			// 
			// nudOffsetBottom
			// 
			this.nudOffsetBottom.Location = new System.Drawing.Point(110, 199);
			this.nudOffsetBottom.Name = "nudOffsetBottom";
			this.nudOffsetBottom.Size = new System.Drawing.Size(58, 20);
			this.nudOffsetBottom.TabIndex = 6;
			// 
			// nudOffsetRight
			// 
			this.nudOffsetRight.Location = new System.Drawing.Point(184, 174);
			this.nudOffsetRight.Name = "nudOffsetRight";
			this.nudOffsetRight.Size = new System.Drawing.Size(58, 20);
			this.nudOffsetRight.TabIndex = 5;
			// 
			// nudOffsetLeft
			// 
			this.nudOffsetLeft.Location = new System.Drawing.Point(33, 174);
			this.nudOffsetLeft.Name = "nudOffsetLeft";
			this.nudOffsetLeft.Size = new System.Drawing.Size(58, 20);
			this.nudOffsetLeft.TabIndex = 4;
			// 
			// nudOffsetTop
			// 
			this.nudOffsetTop.Location = new System.Drawing.Point(110, 151);
			this.nudOffsetTop.Name = "nudOffsetTop";
			this.nudOffsetTop.Size = new System.Drawing.Size(58, 20);
			this.nudOffsetTop.TabIndex = 3;
			// 
			// cbEnableOffset
			// 
			this.cbEnableOffset.AutoSize = true;
			this.cbEnableOffset.Location = new System.Drawing.Point(24, 105);
			this.cbEnableOffset.Name = "cbEnableOffset";
			this.cbEnableOffset.Size = new System.Drawing.Size(90, 17);
			this.cbEnableOffset.TabIndex = 2;
			this.cbEnableOffset.Text = "Enable Offset";
			this.cbEnableOffset.UseVisualStyleBackColor = true;
			// 
			// rbBorderType2
			// 
			this.rbBorderType2.AutoSize = true;
			this.rbBorderType2.Location = new System.Drawing.Point(24, 58);
			this.rbBorderType2.Name = "rbBorderType2";
			this.rbBorderType2.Size = new System.Drawing.Size(58, 17);
			this.rbBorderType2.TabIndex = 1;
			this.rbBorderType2.TabStop = true;
			this.rbBorderType2.Text = "Type 2";
			this.rbBorderType2.UseVisualStyleBackColor = true;
			// 
			// rbBorderType1
			// 
			this.rbBorderType1.AutoSize = true;
			this.rbBorderType1.Location = new System.Drawing.Point(24, 35);
			this.rbBorderType1.Name = "rbBorderType1";
			this.rbBorderType1.Size = new System.Drawing.Size(58, 17);
			this.rbBorderType1.TabIndex = 0;
			this.rbBorderType1.TabStop = true;
			this.rbBorderType1.Text = "Type 1";
			this.rbBorderType1.UseVisualStyleBackColor = true;
			// 
			// gbIgnoredFilters
			// 
			this.gbIgnoredFilters.Controls.Add(this.cbSepiaInverted);
			this.gbIgnoredFilters.Controls.Add(this.cbSepia);
			this.gbIgnoredFilters.Controls.Add(this.cbGrayscaleInverted);
			this.gbIgnoredFilters.Controls.Add(this.cbGrayscale);
			this.gbIgnoredFilters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbIgnoredFilters.Location = new System.Drawing.Point(289, 284);
			this.gbIgnoredFilters.Name = "gbIgnoredFilters";
			this.gbIgnoredFilters.Size = new System.Drawing.Size(280, 225);
			this.gbIgnoredFilters.TabIndex = 2;
			this.gbIgnoredFilters.TabStop = false;
			this.gbIgnoredFilters.Text = "Ignored Filters";
			// 
			// cbSepiaInverted
			// 
			this.cbSepiaInverted.AutoSize = true;
			this.cbSepiaInverted.Location = new System.Drawing.Point(24, 152);
			this.cbSepiaInverted.Name = "cbSepiaInverted";
			this.cbSepiaInverted.Size = new System.Drawing.Size(95, 17);
			this.cbSepiaInverted.TabIndex = 3;
			this.cbSepiaInverted.Text = "Sepia Inverted";
			this.cbSepiaInverted.UseVisualStyleBackColor = true;
			// 
			// cbSepia
			// 
			this.cbSepia.AutoSize = true;
			this.cbSepia.Location = new System.Drawing.Point(24, 115);
			this.cbSepia.Name = "cbSepia";
			this.cbSepia.Size = new System.Drawing.Size(53, 17);
			this.cbSepia.TabIndex = 2;
			this.cbSepia.Text = "Sepia";
			this.cbSepia.UseVisualStyleBackColor = true;
			// 
			// cbGrayscaleInverted
			// 
			this.cbGrayscaleInverted.AutoSize = true;
			this.cbGrayscaleInverted.Location = new System.Drawing.Point(24, 78);
			this.cbGrayscaleInverted.Name = "cbGrayscaleInverted";
			this.cbGrayscaleInverted.Size = new System.Drawing.Size(115, 17);
			this.cbGrayscaleInverted.TabIndex = 1;
			this.cbGrayscaleInverted.Text = "Grayscale Inverted";
			this.cbGrayscaleInverted.UseVisualStyleBackColor = true;
			// 
			// cbGrayscale
			// 
			this.cbGrayscale.AutoSize = true;
			this.cbGrayscale.Location = new System.Drawing.Point(24, 41);
			this.cbGrayscale.Name = "cbGrayscale";
			this.cbGrayscale.Size = new System.Drawing.Size(73, 17);
			this.cbGrayscale.TabIndex = 0;
			this.cbGrayscale.Text = "Grayscale";
			this.cbGrayscale.UseVisualStyleBackColor = true;
			// 
			// gbImport
			// 
			this.gbImport.Controls.Add(this.btnImport);
			this.gbImport.Controls.Add(this.rbDefaultFilters);
			this.gbImport.Controls.Add(this.rbDefaultData);
			this.gbImport.Controls.Add(this.rbDataOnly);
			this.gbImport.Controls.Add(this.rbFiltersOnly);
			this.gbImport.Controls.Add(this.rbAll);
			this.gbImport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbImport.Location = new System.Drawing.Point(575, 284);
			this.gbImport.Name = "gbImport";
			this.gbImport.Size = new System.Drawing.Size(280, 225);
			this.gbImport.TabIndex = 3;
			this.gbImport.TabStop = false;
			this.gbImport.Text = "Import Special";
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(24, 170);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(90, 40);
			this.btnImport.TabIndex = 5;
			this.btnImport.Text = "Import";
			this.btnImport.UseVisualStyleBackColor = true;
			// 
			// rbDefaultFilters
			// 
			this.rbDefaultFilters.AutoSize = true;
			this.rbDefaultFilters.Location = new System.Drawing.Point(24, 131);
			this.rbDefaultFilters.Name = "rbDefaultFilters";
			this.rbDefaultFilters.Size = new System.Drawing.Size(89, 17);
			this.rbDefaultFilters.TabIndex = 4;
			this.rbDefaultFilters.TabStop = true;
			this.rbDefaultFilters.Text = "Default Filters";
			this.rbDefaultFilters.UseVisualStyleBackColor = true;
			// 
			// rbDefaultData
			// 
			this.rbDefaultData.AutoSize = true;
			this.rbDefaultData.Location = new System.Drawing.Point(24, 105);
			this.rbDefaultData.Name = "rbDefaultData";
			this.rbDefaultData.Size = new System.Drawing.Size(85, 17);
			this.rbDefaultData.TabIndex = 3;
			this.rbDefaultData.TabStop = true;
			this.rbDefaultData.Text = "Default Data";
			this.rbDefaultData.UseVisualStyleBackColor = true;
			// 
			// rbDataOnly
			// 
			this.rbDataOnly.AutoSize = true;
			this.rbDataOnly.Location = new System.Drawing.Point(24, 53);
			this.rbDataOnly.Name = "rbDataOnly";
			this.rbDataOnly.Size = new System.Drawing.Size(72, 17);
			this.rbDataOnly.TabIndex = 2;
			this.rbDataOnly.TabStop = true;
			this.rbDataOnly.Text = "Data Only";
			this.rbDataOnly.UseVisualStyleBackColor = true;
			// 
			// rbFiltersOnly
			// 
			this.rbFiltersOnly.AutoSize = true;
			this.rbFiltersOnly.Location = new System.Drawing.Point(24, 79);
			this.rbFiltersOnly.Name = "rbFiltersOnly";
			this.rbFiltersOnly.Size = new System.Drawing.Size(76, 17);
			this.rbFiltersOnly.TabIndex = 1;
			this.rbFiltersOnly.TabStop = true;
			this.rbFiltersOnly.Text = "Filters Only";
			this.rbFiltersOnly.UseVisualStyleBackColor = true;
			// 
			// rbAll
			// 
			this.rbAll.AutoSize = true;
			this.rbAll.Location = new System.Drawing.Point(24, 27);
			this.rbAll.Name = "rbAll";
			this.rbAll.Size = new System.Drawing.Size(36, 17);
			this.rbAll.TabIndex = 0;
			this.rbAll.TabStop = true;
			this.rbAll.Text = "All";
			this.rbAll.UseVisualStyleBackColor = true;
			// 
			// gbBackgroundColors
			// 
			this.gbBackgroundColors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbBackgroundColors.Location = new System.Drawing.Point(575, 3);
			this.gbBackgroundColors.Name = "gbBackgroundColors";
			this.gbBackgroundColors.Size = new System.Drawing.Size(280, 275);
			this.gbBackgroundColors.TabIndex = 1;
			this.gbBackgroundColors.TabStop = false;
			this.gbBackgroundColors.Text = "Background Colors";
			// 
			// gbMinimumWindowSize
			// 
			this.gbMinimumWindowSize.Controls.Add(this.cbIgnoringSize);
			this.gbMinimumWindowSize.Controls.Add(this.lbMinimumHeight);
			this.gbMinimumWindowSize.Controls.Add(this.lbMinimumWidth);
			this.gbMinimumWindowSize.Controls.Add(this.nudMinimumHeight);
			this.gbMinimumWindowSize.Controls.Add(this.nudMinimumWidth);
			this.gbMinimumWindowSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbMinimumWindowSize.Location = new System.Drawing.Point(3, 284);
			this.gbMinimumWindowSize.Name = "gbMinimumWindowSize";
			this.gbMinimumWindowSize.Size = new System.Drawing.Size(280, 225);
			this.gbMinimumWindowSize.TabIndex = 1;
			this.gbMinimumWindowSize.TabStop = false;
			this.gbMinimumWindowSize.Text = "Minimum Window Size";
			// 
			// cbIgnoringSize
			// 
			this.cbIgnoringSize.AutoSize = true;
			this.cbIgnoringSize.Location = new System.Drawing.Point(24, 178);
			this.cbIgnoringSize.Name = "cbIgnoringSize";
			this.cbIgnoringSize.Size = new System.Drawing.Size(64, 17);
			this.cbIgnoringSize.TabIndex = 4;
			this.cbIgnoringSize.Text = "Ignoring";
			this.cbIgnoringSize.UseVisualStyleBackColor = true;
			// 
			// lbMinimumHeight
			// 
			this.lbMinimumHeight.AutoSize = true;
			this.lbMinimumHeight.Location = new System.Drawing.Point(21, 106);
			this.lbMinimumHeight.Name = "lbMinimumHeight";
			this.lbMinimumHeight.Size = new System.Drawing.Size(82, 13);
			this.lbMinimumHeight.TabIndex = 3;
			this.lbMinimumHeight.Text = "Minimum Height";
			// 
			// lbMinimumWidth
			// 
			this.lbMinimumWidth.AutoSize = true;
			this.lbMinimumWidth.Location = new System.Drawing.Point(21, 40);
			this.lbMinimumWidth.Name = "lbMinimumWidth";
			this.lbMinimumWidth.Size = new System.Drawing.Size(79, 13);
			this.lbMinimumWidth.TabIndex = 2;
			this.lbMinimumWidth.Text = "Minimum Width";
			// 
			// nudMinimumHeight
			// 
			this.nudMinimumHeight.Location = new System.Drawing.Point(35, 133);
			this.nudMinimumHeight.Name = "nudMinimumHeight";
			this.nudMinimumHeight.Size = new System.Drawing.Size(69, 20);
			this.nudMinimumHeight.TabIndex = 1;
			// 
			// nudMinimumWidth
			// 
			this.nudMinimumWidth.Location = new System.Drawing.Point(35, 67);
			this.nudMinimumWidth.Name = "nudMinimumWidth";
			this.nudMinimumWidth.Size = new System.Drawing.Size(69, 20);
			this.nudMinimumWidth.TabIndex = 0;
			// 
			// tabHotkeys
			// 
			this.tabHotkeys.Controls.Add(this.tableHotkeys);
			this.tabHotkeys.Location = new System.Drawing.Point(4, 22);
			this.tabHotkeys.Name = "tabHotkeys";
			this.tabHotkeys.Padding = new System.Windows.Forms.Padding(3);
			this.tabHotkeys.Size = new System.Drawing.Size(864, 518);
			this.tabHotkeys.TabIndex = 4;
			this.tabHotkeys.Text = "Hotkeys";
			this.tabHotkeys.UseVisualStyleBackColor = true;
			// 
			// tableHotkeys
			// 
			this.tableHotkeys.ColumnCount = 3;
			this.tableHotkeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableHotkeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableHotkeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableHotkeys.Controls.Add(this.gbFilterDown, 1, 1);
			this.tableHotkeys.Controls.Add(this.gbFilterUp, 0, 1);
			this.tableHotkeys.Controls.Add(this.gbRefresh, 2, 0);
			this.tableHotkeys.Controls.Add(this.gbAddChangeTopWindow, 1, 0);
			this.tableHotkeys.Controls.Add(this.gbShowBackgroundPanel, 0, 0);
			this.tableHotkeys.Controls.Add(this.gbOthers, 2, 1);
			this.tableHotkeys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableHotkeys.Location = new System.Drawing.Point(3, 3);
			this.tableHotkeys.Name = "tableHotkeys";
			this.tableHotkeys.RowCount = 2;
			this.tableHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableHotkeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableHotkeys.Size = new System.Drawing.Size(858, 512);
			this.tableHotkeys.TabIndex = 0;
			// 
			// gbFilterDown
			// 
			this.gbFilterDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFilterDown.Location = new System.Drawing.Point(289, 259);
			this.gbFilterDown.Name = "gbFilterDown";
			this.gbFilterDown.Size = new System.Drawing.Size(280, 250);
			this.gbFilterDown.TabIndex = 4;
			this.gbFilterDown.TabStop = false;
			this.gbFilterDown.Text = "Filter Step Down";
			// 
			// gbFilterUp
			// 
			this.gbFilterUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFilterUp.Location = new System.Drawing.Point(3, 259);
			this.gbFilterUp.Name = "gbFilterUp";
			this.gbFilterUp.Size = new System.Drawing.Size(280, 250);
			this.gbFilterUp.TabIndex = 3;
			this.gbFilterUp.TabStop = false;
			this.gbFilterUp.Text = "Filter Step Up";
			// 
			// gbRefresh
			// 
			this.gbRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbRefresh.Location = new System.Drawing.Point(575, 3);
			this.gbRefresh.Name = "gbRefresh";
			this.gbRefresh.Size = new System.Drawing.Size(280, 250);
			this.gbRefresh.TabIndex = 2;
			this.gbRefresh.TabStop = false;
			this.gbRefresh.Text = "Refresh";
			// 
			// gbAddChangeTopWindow
			// 
			this.gbAddChangeTopWindow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAddChangeTopWindow.Location = new System.Drawing.Point(289, 3);
			this.gbAddChangeTopWindow.Name = "gbAddChangeTopWindow";
			this.gbAddChangeTopWindow.Size = new System.Drawing.Size(280, 250);
			this.gbAddChangeTopWindow.TabIndex = 1;
			this.gbAddChangeTopWindow.TabStop = false;
			this.gbAddChangeTopWindow.Text = "Add/Change Top Window";
			// 
			// gbShowBackgroundPanel
			// 
			this.gbShowBackgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbShowBackgroundPanel.Location = new System.Drawing.Point(3, 3);
			this.gbShowBackgroundPanel.Name = "gbShowBackgroundPanel";
			this.gbShowBackgroundPanel.Size = new System.Drawing.Size(280, 250);
			this.gbShowBackgroundPanel.TabIndex = 0;
			this.gbShowBackgroundPanel.TabStop = false;
			this.gbShowBackgroundPanel.Text = "Show Background Panel";
			// 
			// tabAdvanced
			// 
			this.tabAdvanced.Controls.Add(this.tableLayoutAdvanced);
			this.tabAdvanced.Location = new System.Drawing.Point(4, 22);
			this.tabAdvanced.Name = "tabAdvanced";
			this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
			this.tabAdvanced.Size = new System.Drawing.Size(864, 518);
			this.tabAdvanced.TabIndex = 3;
			this.tabAdvanced.Text = "Advanced";
			this.tabAdvanced.UseVisualStyleBackColor = true;
			// 
			// tableLayoutAdvanced
			// 
			this.tableLayoutAdvanced.ColumnCount = 3;
			this.tableLayoutAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutAdvanced.Controls.Add(this.gbFilterDelay, 0, 0);
			this.tableLayoutAdvanced.Controls.Add(this.gbFilterRefresh, 2, 0);
			this.tableLayoutAdvanced.Controls.Add(this.gbSavedSettings, 1, 0);
			this.tableLayoutAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutAdvanced.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutAdvanced.Name = "tableLayoutAdvanced";
			this.tableLayoutAdvanced.RowCount = 2;
			this.tableLayoutAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutAdvanced.Size = new System.Drawing.Size(858, 512);
			this.tableLayoutAdvanced.TabIndex = 0;
			// 
			// gbFilterDelay
			// 
			this.gbFilterDelay.Controls.Add(this.rbDelay500);
			this.gbFilterDelay.Controls.Add(this.rbDelay200);
			this.gbFilterDelay.Controls.Add(this.rbDelay100);
			this.gbFilterDelay.Controls.Add(this.rbDelay50);
			this.gbFilterDelay.Controls.Add(this.rbDelay20);
			this.gbFilterDelay.Controls.Add(this.rbDelay10);
			this.gbFilterDelay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFilterDelay.Location = new System.Drawing.Point(3, 3);
			this.gbFilterDelay.Name = "gbFilterDelay";
			this.gbFilterDelay.Size = new System.Drawing.Size(280, 250);
			this.gbFilterDelay.TabIndex = 1;
			this.gbFilterDelay.TabStop = false;
			this.gbFilterDelay.Text = "Filter Delay";
			// 
			// rbDelay500
			// 
			this.rbDelay500.AutoSize = true;
			this.rbDelay500.Location = new System.Drawing.Point(38, 193);
			this.rbDelay500.Name = "rbDelay500";
			this.rbDelay500.Size = new System.Drawing.Size(59, 17);
			this.rbDelay500.TabIndex = 7;
			this.rbDelay500.TabStop = true;
			this.rbDelay500.Text = "500 ms";
			this.rbDelay500.UseVisualStyleBackColor = true;
			// 
			// rbDelay200
			// 
			this.rbDelay200.AutoSize = true;
			this.rbDelay200.Location = new System.Drawing.Point(38, 163);
			this.rbDelay200.Name = "rbDelay200";
			this.rbDelay200.Size = new System.Drawing.Size(59, 17);
			this.rbDelay200.TabIndex = 6;
			this.rbDelay200.TabStop = true;
			this.rbDelay200.Text = "200 ms";
			this.rbDelay200.UseVisualStyleBackColor = true;
			// 
			// rbDelay100
			// 
			this.rbDelay100.AutoSize = true;
			this.rbDelay100.Location = new System.Drawing.Point(38, 133);
			this.rbDelay100.Name = "rbDelay100";
			this.rbDelay100.Size = new System.Drawing.Size(59, 17);
			this.rbDelay100.TabIndex = 4;
			this.rbDelay100.TabStop = true;
			this.rbDelay100.Text = "100 ms";
			this.rbDelay100.UseVisualStyleBackColor = true;
			// 
			// rbDelay50
			// 
			this.rbDelay50.AutoSize = true;
			this.rbDelay50.Location = new System.Drawing.Point(38, 103);
			this.rbDelay50.Name = "rbDelay50";
			this.rbDelay50.Size = new System.Drawing.Size(53, 17);
			this.rbDelay50.TabIndex = 3;
			this.rbDelay50.TabStop = true;
			this.rbDelay50.Text = "50 ms";
			this.rbDelay50.UseVisualStyleBackColor = true;
			// 
			// rbDelay20
			// 
			this.rbDelay20.AutoSize = true;
			this.rbDelay20.Location = new System.Drawing.Point(38, 73);
			this.rbDelay20.Name = "rbDelay20";
			this.rbDelay20.Size = new System.Drawing.Size(53, 17);
			this.rbDelay20.TabIndex = 2;
			this.rbDelay20.TabStop = true;
			this.rbDelay20.Text = "20 ms";
			this.rbDelay20.UseVisualStyleBackColor = true;
			// 
			// rbDelay10
			// 
			this.rbDelay10.AutoSize = true;
			this.rbDelay10.Location = new System.Drawing.Point(38, 43);
			this.rbDelay10.Name = "rbDelay10";
			this.rbDelay10.Size = new System.Drawing.Size(53, 17);
			this.rbDelay10.TabIndex = 1;
			this.rbDelay10.TabStop = true;
			this.rbDelay10.Text = "10 ms";
			this.rbDelay10.UseVisualStyleBackColor = true;
			// 
			// gbFilterRefresh
			// 
			this.gbFilterRefresh.Controls.Add(this.lbFilterRefresh);
			this.gbFilterRefresh.Controls.Add(this.nudFilterRefresh);
			this.gbFilterRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFilterRefresh.Location = new System.Drawing.Point(575, 3);
			this.gbFilterRefresh.Name = "gbFilterRefresh";
			this.gbFilterRefresh.Size = new System.Drawing.Size(280, 250);
			this.gbFilterRefresh.TabIndex = 8;
			this.gbFilterRefresh.TabStop = false;
			this.gbFilterRefresh.Text = "Filter Refresh";
			// 
			// lbFilterRefresh
			// 
			this.lbFilterRefresh.AutoSize = true;
			this.lbFilterRefresh.Location = new System.Drawing.Point(131, 66);
			this.lbFilterRefresh.Name = "lbFilterRefresh";
			this.lbFilterRefresh.Size = new System.Drawing.Size(26, 13);
			this.lbFilterRefresh.TabIndex = 1;
			this.lbFilterRefresh.Text = "[ms]";
			// 
			// nudFilterRefresh
			// 
			this.nudFilterRefresh.Location = new System.Drawing.Point(38, 64);
			this.nudFilterRefresh.Name = "nudFilterRefresh";
			this.nudFilterRefresh.Size = new System.Drawing.Size(75, 20);
			this.nudFilterRefresh.TabIndex = 0;
			// 
			// gbSavedSettings
			// 
			this.gbSavedSettings.Controls.Add(this.pbOpen);
			this.gbSavedSettings.Controls.Add(this.btnOpen);
			this.gbSavedSettings.Controls.Add(this.pbUpgrade);
			this.gbSavedSettings.Controls.Add(this.pbResetAll);
			this.gbSavedSettings.Controls.Add(this.btnUpgrade);
			this.gbSavedSettings.Controls.Add(this.btnResetAll);
			this.gbSavedSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSavedSettings.Location = new System.Drawing.Point(289, 3);
			this.gbSavedSettings.Name = "gbSavedSettings";
			this.gbSavedSettings.Size = new System.Drawing.Size(280, 250);
			this.gbSavedSettings.TabIndex = 7;
			this.gbSavedSettings.TabStop = false;
			this.gbSavedSettings.Text = "Saved Settings";
			// 
			// pbOpen
			// 
			this.pbOpen.Location = new System.Drawing.Point(181, 164);
			this.pbOpen.Name = "pbOpen";
			this.pbOpen.Size = new System.Drawing.Size(28, 28);
			this.pbOpen.TabIndex = 11;
			this.pbOpen.TabStop = false;
			// 
			// btnOpen
			// 
			this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpen.Location = new System.Drawing.Point(60, 158);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(100, 40);
			this.btnOpen.TabIndex = 10;
			this.btnOpen.Text = "Open";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// pbUpgrade
			// 
			this.pbUpgrade.Location = new System.Drawing.Point(181, 111);
			this.pbUpgrade.Name = "pbUpgrade";
			this.pbUpgrade.Size = new System.Drawing.Size(28, 28);
			this.pbUpgrade.TabIndex = 9;
			this.pbUpgrade.TabStop = false;
			// 
			// pbResetAll
			// 
			this.pbResetAll.Location = new System.Drawing.Point(181, 58);
			this.pbResetAll.Name = "pbResetAll";
			this.pbResetAll.Size = new System.Drawing.Size(28, 28);
			this.pbResetAll.TabIndex = 8;
			this.pbResetAll.TabStop = false;
			// 
			// btnUpgrade
			// 
			this.btnUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUpgrade.Location = new System.Drawing.Point(60, 105);
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.Size = new System.Drawing.Size(100, 40);
			this.btnUpgrade.TabIndex = 7;
			this.btnUpgrade.Text = "Upgrade";
			this.btnUpgrade.UseVisualStyleBackColor = true;
			this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
			// 
			// btnResetAll
			// 
			this.btnResetAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnResetAll.Location = new System.Drawing.Point(60, 52);
			this.btnResetAll.Name = "btnResetAll";
			this.btnResetAll.Size = new System.Drawing.Size(100, 40);
			this.btnResetAll.TabIndex = 6;
			this.btnResetAll.Text = "Reset All";
			this.btnResetAll.UseVisualStyleBackColor = true;
			this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
			// 
			// tabSave
			// 
			this.tabSave.Location = new System.Drawing.Point(4, 22);
			this.tabSave.Name = "tabSave";
			this.tabSave.Padding = new System.Windows.Forms.Padding(3);
			this.tabSave.Size = new System.Drawing.Size(864, 518);
			this.tabSave.TabIndex = 1;
			this.tabSave.Text = "Save";
			this.tabSave.UseVisualStyleBackColor = true;
			this.tabSave.Enter += new System.EventHandler(this.tabSave_Enter);
			// 
			// tabCancel
			// 
			this.tabCancel.Location = new System.Drawing.Point(4, 22);
			this.tabCancel.Name = "tabCancel";
			this.tabCancel.Padding = new System.Windows.Forms.Padding(3);
			this.tabCancel.Size = new System.Drawing.Size(864, 518);
			this.tabCancel.TabIndex = 2;
			this.tabCancel.Text = "Cancel";
			this.tabCancel.UseVisualStyleBackColor = true;
			this.tabCancel.Enter += new System.EventHandler(this.tabCancel_Enter);
			// 
			// cbMenuIfFullScreen
			// 
			this.cbMenuIfFullScreen.AutoSize = true;
			this.cbMenuIfFullScreen.Location = new System.Drawing.Point(24, 173);
			this.cbMenuIfFullScreen.Name = "cbMenuIfFullScreen";
			this.cbMenuIfFullScreen.Size = new System.Drawing.Size(115, 17);
			this.cbMenuIfFullScreen.TabIndex = 1;
			this.cbMenuIfFullScreen.Text = "Menu If FullScreen";
			this.cbMenuIfFullScreen.UseVisualStyleBackColor = true;
			// 
			// cbIgnoreEmptyTitle
			// 
			this.cbIgnoreEmptyTitle.AutoSize = true;
			this.cbIgnoreEmptyTitle.Location = new System.Drawing.Point(24, 104);
			this.cbIgnoreEmptyTitle.Name = "cbIgnoreEmptyTitle";
			this.cbIgnoreEmptyTitle.Size = new System.Drawing.Size(111, 17);
			this.cbIgnoreEmptyTitle.TabIndex = 2;
			this.cbIgnoreEmptyTitle.Text = "Ignore Empty Title";
			this.cbIgnoreEmptyTitle.UseVisualStyleBackColor = true;
			// 
			// gbOthers
			// 
			this.gbOthers.Controls.Add(this.lbDisableMagnifier);
			this.gbOthers.Controls.Add(this.cbDisableMagnifier);
			this.gbOthers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbOthers.Location = new System.Drawing.Point(575, 259);
			this.gbOthers.Name = "gbOthers";
			this.gbOthers.Size = new System.Drawing.Size(280, 250);
			this.gbOthers.TabIndex = 5;
			this.gbOthers.TabStop = false;
			this.gbOthers.Text = "Others";
			// 
			// cbDisableMagnifier
			// 
			this.cbDisableMagnifier.AutoSize = true;
			this.cbDisableMagnifier.Location = new System.Drawing.Point(34, 43);
			this.cbDisableMagnifier.Name = "cbDisableMagnifier";
			this.cbDisableMagnifier.Size = new System.Drawing.Size(107, 17);
			this.cbDisableMagnifier.TabIndex = 0;
			this.cbDisableMagnifier.Text = "Disable Magnifier";
			this.cbDisableMagnifier.UseVisualStyleBackColor = true;
			// 
			// lbDisableMagnifier
			// 
			this.lbDisableMagnifier.AutoSize = true;
			this.lbDisableMagnifier.Location = new System.Drawing.Point(31, 72);
			this.lbDisableMagnifier.Name = "lbDisableMagnifier";
			this.lbDisableMagnifier.Size = new System.Drawing.Size(88, 13);
			this.lbDisableMagnifier.TabIndex = 1;
			this.lbDisableMagnifier.Text = "Disable Magnifier";
			// 
			// FormSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(872, 544);
			this.Controls.Add(this.tabControl1);
			this.Name = "FormSettings";
			this.Text = "FormSettings";
			this.Load += new System.EventHandler(this.FormSettings_Load);
			this.Shown += new System.EventHandler(this.FormSettings_Shown);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.gbOnOff.ResumeLayout(false);
			this.gbOnOff.PerformLayout();
			this.gbBorders.ResumeLayout(false);
			this.gbBorders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOffsetTop)).EndInit();
			this.gbIgnoredFilters.ResumeLayout(false);
			this.gbIgnoredFilters.PerformLayout();
			this.gbImport.ResumeLayout(false);
			this.gbImport.PerformLayout();
			this.gbMinimumWindowSize.ResumeLayout(false);
			this.gbMinimumWindowSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMinimumHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinimumWidth)).EndInit();
			this.tabHotkeys.ResumeLayout(false);
			this.tableHotkeys.ResumeLayout(false);
			this.tabAdvanced.ResumeLayout(false);
			this.tableLayoutAdvanced.ResumeLayout(false);
			this.gbFilterDelay.ResumeLayout(false);
			this.gbFilterDelay.PerformLayout();
			this.gbFilterRefresh.ResumeLayout(false);
			this.gbFilterRefresh.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFilterRefresh)).EndInit();
			this.gbSavedSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbOpen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbUpgrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbResetAll)).EndInit();
			this.gbOthers.ResumeLayout(false);
			this.gbOthers.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabSave;
		private System.Windows.Forms.TabPage tabCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox gbOnOff;
		private System.Windows.Forms.CheckBox cbAutostart;
		private System.Windows.Forms.GroupBox gbBorders;
		private System.Windows.Forms.RadioButton rbBorderType2;
		private System.Windows.Forms.RadioButton rbBorderType1;
		private System.Windows.Forms.CheckBox cbEnableOffset;
		private System.Windows.Forms.NumericUpDown nudOffsetTop;
		private System.Windows.Forms.NumericUpDown nudOffsetBottom;
		private System.Windows.Forms.NumericUpDown nudOffsetRight;
		private System.Windows.Forms.NumericUpDown nudOffsetLeft;
		private System.Windows.Forms.CheckBox cbMenuIfFullScreen;
		private System.Windows.Forms.TabPage tabAdvanced;
		private System.Windows.Forms.TableLayoutPanel tableLayoutAdvanced;
		private System.Windows.Forms.GroupBox gbFilterDelay;
		private System.Windows.Forms.RadioButton rbDelay200;
		private System.Windows.Forms.RadioButton rbDelay100;
		private System.Windows.Forms.RadioButton rbDelay50;
		private System.Windows.Forms.RadioButton rbDelay20;
		private System.Windows.Forms.RadioButton rbDelay10;
		private System.Windows.Forms.GroupBox gbSavedSettings;
		private System.Windows.Forms.PictureBox pbOpen;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.PictureBox pbUpgrade;
		private System.Windows.Forms.PictureBox pbResetAll;
		private System.Windows.Forms.Button btnUpgrade;
		private System.Windows.Forms.Button btnResetAll;
		private System.Windows.Forms.CheckBox cbIgnoreEmptyTitle;
		private System.Windows.Forms.GroupBox gbMinimumWindowSize;
		private System.Windows.Forms.Label lbMinimumHeight;
		private System.Windows.Forms.Label lbMinimumWidth;
		private System.Windows.Forms.NumericUpDown nudMinimumHeight;
		private System.Windows.Forms.NumericUpDown nudMinimumWidth;
		private System.Windows.Forms.CheckBox cbIgnoringSize;
		private System.Windows.Forms.TabPage tabHotkeys;
		private System.Windows.Forms.TableLayoutPanel tableHotkeys;
		private System.Windows.Forms.GroupBox gbFilterDown;
		private System.Windows.Forms.GroupBox gbFilterUp;
		private System.Windows.Forms.GroupBox gbRefresh;
		private System.Windows.Forms.GroupBox gbAddChangeTopWindow;
		private System.Windows.Forms.GroupBox gbShowBackgroundPanel;
		private System.Windows.Forms.GroupBox gbBackgroundColors;
		private System.Windows.Forms.RadioButton rbDelay500;
		private System.Windows.Forms.CheckBox cbAlwaysUseCache;
		private System.Windows.Forms.CheckBox cbFastGrayLevelCalculation;
		private System.Windows.Forms.GroupBox gbFilterRefresh;
		private System.Windows.Forms.Label lbFilterRefresh;
		private System.Windows.Forms.NumericUpDown nudFilterRefresh;
		private System.Windows.Forms.CheckBox cbEnableGrouping;
		private System.Windows.Forms.CheckBox cbDesktopSizeFullscreen;
		private System.Windows.Forms.GroupBox gbIgnoredFilters;
		private System.Windows.Forms.CheckBox cbSepiaInverted;
		private System.Windows.Forms.CheckBox cbSepia;
		private System.Windows.Forms.CheckBox cbGrayscaleInverted;
		private System.Windows.Forms.CheckBox cbGrayscale;
		private System.Windows.Forms.CheckBox cbColumnTooltip;
		private System.Windows.Forms.GroupBox gbImport;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.RadioButton rbDefaultFilters;
		private System.Windows.Forms.RadioButton rbDefaultData;
		private System.Windows.Forms.RadioButton rbDataOnly;
		private System.Windows.Forms.RadioButton rbFiltersOnly;
		private System.Windows.Forms.RadioButton rbAll;
		private System.Windows.Forms.CheckBox cbHideClose;
		private System.Windows.Forms.GroupBox gbOthers;
		private System.Windows.Forms.CheckBox cbDisableMagnifier;
		private System.Windows.Forms.Label lbDisableMagnifier;
	}
}
