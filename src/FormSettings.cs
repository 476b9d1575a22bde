/*
 * Settings dialog that loads the saved application settings into its controls, builds the hotkey
 * editors and background color swatches at run time, and writes the values back when the Save tab
 * is entered. Load applies font and theme first, then generalInit calls setControls, where each
 * init method wraps its work in try/catch and disables its own group box if anything fails; the
 * matching save method skips a disabled group, so values that failed to load are not written back.
 * The hotkey editors share hotkeyStructList, and their event handlers find their entry through the
 * index stored in the parent group box Tag. Entering the Save tab ends the dialog with OK, while
 * the Cancel tab, the Escape key and Import end it with Cancel; Reset All and Upgrade exit the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace windowinvert
{
	public partial class FormSettings : Form
	{
		/// <summary>
		/// Owner form, used only to run an import.
		/// </summary>
		Form1 form1;
		/// <summary>
		/// Never added to Controls; generalInit assigns it as CancelButton so the Escape key runs
		/// BtnCancel_Click.
		/// </summary>
		Button btnCancel = new Button();

		/// <summary>
		/// keyNames and modKeysInt are parallel: index i gives a modifier's display name and its
		/// bit, so Alt=1, Ctrl=2, Shift=4.
		/// </summary>
		public static string[] keyNames = new string[] { "Alt", "Ctrl", "Shift" };
		int[] modKeysInt = new int[] { 1, 2, 4 };

		/// <summary>
		/// Filled by initAllKeyCode and used as the full list each hotkey combo box is rebuilt from
		/// when it drops down.
		/// </summary>
		List<Keys> AllKeyCodeList = new List<Keys>();
		/// <summary>
		/// Stays false until the Shown event, so CbEnableOffset_CheckedChanged ignores changes made
		/// while the dialog is loading.
		/// </summary>
		bool initOk;


		/// <summary>
		/// Controls built for one hotkey; one entry per hotkey group box, at the index stored in
		/// that group box's Tag.
		/// </summary>
		private struct HotkeyStruct
		{
			public GroupBox GroupBox;
			public ComboBox ComboBox;
			public CheckBox[] CheckBoxes;
			public CheckBox cbEnable;
			public Label Label;
		};

		List<GroupBox> hotkeyGroupBoxes = new List<GroupBox>();
		List<HotkeyStruct> hotkeyStructList = new List<HotkeyStruct>();

		/// <summary>
		/// Positions of the offset boxes in nudOffsetList; offsetIndexLeft has no initializer and
		/// keeps the default 0, which is SideIndexEnum.Left.
		/// </summary>
		enum SideIndexEnum { Left, Top, Right, Bottom };
		/// <summary>
		/// Spacing in pixels for the controls built at run time.
		/// </summary>
		const int distance = 25;
		int offsetIndexLeft, offsetIndexTop = (int)SideIndexEnum.Top,
			offsetIndexRight = (int)SideIndexEnum.Right, offsetIndexBottom = (int)SideIndexEnum.Bottom;

		/// <summary>
		/// Fallback confirmation texts; initSavedSettings replaces them with dictionary texts.
		/// </summary>
		string resetText = "Reset all and exit";
		string upgradeText = "Upgrade from previous version and exit";

		List<NumericUpDown> nudOffsetList = new List<NumericUpDown>();

		/// <summary>
		/// Shared settings object; every init method reads from it and every save method writes to
		/// it.
		/// </summary>
		static Properties.Settings savedSettings = Properties.Settings.Default;


		public FormSettings(Form1 form1)
		{
			this.form1 = form1;
			InitializeComponent();
		}


		private void FormSettings_Load(object sender, EventArgs e)
		{
			try
			{
				// Font and theme are applied before the controls are built, so controls created
				// later are themed one by one in initHotkeys and initBackgroundColors.
				fontSettings();
				setTheme();

				generalInit();
			}
			catch (Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		private void FormSettings_Shown(object sender, EventArgs e)
		{
			initOk = true;
		}


		private void generalInit()
		{
			// The window is fixed at 900x600 as its minimum and can grow to 1300x800.
			Text = Application.ProductName;
			Icon = Properties.Resources.iconmulti;
			CancelButton = btnCancel;
			Size = new System.Drawing.Size(900, 600);
			MinimumSize = Size;
			MaximumSize = new System.Drawing.Size(Width + 400, Height + 200);
			MinimizeBox = false;
			MaximizeBox = false;

			btnCancel.Click += BtnCancel_Click;
			
			tabControl1.Appearance = TabAppearance.FlatButtons;
			
			// langInit runs after setControls so the dictionary texts also reach the controls
			// built at run time.
			setControls();
			langInit();
		}


		private void langInit()
		{
			LangClass.applyLangDict(this);

			// Set after applyLangDict, so these two labels take these entries rather than whatever
			// applyLangDict gave them.
			lbMinimumWidth.Text = LangClass.getTextFromDict("MinimumWidth");
			lbMinimumHeight.Text = LangClass.getTextFromDict("MinimumHeight");
		}


		private void setControls()
		{
			// initOthers must stay after initHotkeys, because it copies the position of the first
			// hotkey combo box; if no hotkey group exists, the index fails and the Others group is
			// disabled.
			initOnOff();
			initBorders();
			initEventDrivenDelay();
			initSavedSettings();
			initMinimumWindowSize();
			initHotkeys();
			initBackgroundColors();
			initFilterRefresh();
			initIgnoredFilters();
			initImport();
			initOthers();
		}


		private void initOthers()
		{
			try
			{
				cbDisableMagnifier.Checked = savedSettings.disableMagnifier;

				// keyNames is in the order of KeyNamesEnum. Reordering keyNames changes this label
				// and also the modifier bit that each hotkey checkbox maps to.
				string ctrlKeyText = FormSettings.keyNames[(int)Form1.KeyNamesEnum.Ctrl];
				lbDisableMagnifier.Text = "[ " + ctrlKeyText + " + " + LangClass.getTextFromDict("IconLeftClick") + " ]";

				// Places the magnifier checkbox where the combo box sits in the first hotkey
				// group, with its label 25 pixels below, so the Others box lines up with the
				// hotkey boxes.
				foreach (Control control in hotkeyGroupBoxes[0].Controls)
				{
					if (control is ComboBox)
					{
						cbDisableMagnifier.Location = control.Location;
						lbDisableMagnifier.Location = new Point(control.Location.X, control.Location.Y + distance);

						break;
					}
				}
			}
			catch
			{
				gbOthers.Enabled = false;
			}
		}


		private void initImport()
		{
			try
			{
				btnImport.FlatStyle = FlatStyle.Flat;
				btnImport.Click += BtnImport_Click;

				// Each radio button carries its import mode in Tag; BtnImport_Click and the loop
				// below read the mode back from there.
				rbAll.Tag = importEnum.All;
				rbDataOnly.Tag = importEnum.OnlyData;
				rbFiltersOnly.Tag = importEnum.OnlyFilter;
				rbDefaultData.Tag = importEnum.DefaultData;
				rbDefaultFilters.Tag = importEnum.DefaultFilter;

				// btnImport also sits in gbImport, so the RadioButton test keeps the Tag cast from
				// reaching it.
				foreach (Control control in gbImport.Controls)
				{
					if (control is RadioButton)
					{
						((RadioButton)control).Checked = savedSettings.importMode == (int)control.Tag;
					}
				}
			}
			catch
			{
				gbImport.Enabled = false;
			}
		}


		private void BtnImport_Click(object sender, EventArgs e)
		{
			try
			{
				// All is used when no radio button is checked.
				importEnum importMode = importEnum.All;

				foreach (Control control in gbImport.Controls)
				{
					if (control is RadioButton && ((RadioButton)control).Checked)
					{
						importMode = (importEnum)control.Tag;

						break;
					}
				}

				form1.import(importMode);

				// The chosen mode is saved so the next opening preselects it; the dialog then ends
				// with Cancel rather than OK.
				savedSettings.importMode = (int)importMode;
				savedSettings.Save();
				
				DialogResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		private void initIgnoredFilters()
		{
			try
			{
				// Each checkbox Tag holds its filter; the settings list stores the filter's
				// numeric value as a string.
				cbGrayscale.Tag = FilterType.GrayScale;
				cbGrayscaleInverted.Tag = FilterType.GrayScaleInvert;
				cbSepia.Tag = FilterType.Sepia;
				cbSepiaInverted.Tag = FilterType.SepiaInvert;

				foreach (Control control in gbIgnoredFilters.Controls)
				{
					if (control is CheckBox)
					{
						CheckBox cbIgnoredFilter = (CheckBox)control;
						Int32 filter = (Int32)cbIgnoredFilter.Tag;

						cbIgnoredFilter.Checked = savedSettings.ignoredFilters.Contains(filter.ToString());
					}
				}
			}
			catch
			{
				gbIgnoredFilters.Enabled = false;
			}
		}
		

		private void initFilterRefresh()
		{
			try
			{
				nudFilterRefresh.Minimum = 10;
				nudFilterRefresh.Maximum = 100;
				nudFilterRefresh.Increment = 10;

				// Rounds the saved time down to a multiple of 10 and falls back to 50 outside
				// 10..100; for example 57 becomes 50, 5 becomes 0 and then 50, and 130 becomes 50.
				int refreshTile = Properties.Settings.Default.filterRefreshTime / 10;
				refreshTile = refreshTile * 10;

				if (refreshTile < nudFilterRefresh.Minimum || refreshTile > nudFilterRefresh.Maximum)
				{
					refreshTile = 50;
				}

				nudFilterRefresh.Value = refreshTile;
			}
			catch
			{
				gbFilterRefresh.Enabled = false;
			}
		}


		private void initBackgroundColors()
		{
			try
			{
				const int border = 8;

				int distanceY = 24;
				// Any placeholder controls are removed, and one swatch and one label are added per
				// saved color.
				gbBackgroundColors.Controls.Clear();


				for (int i = 0; i < savedSettings.backgroundPanelColors.Count; i++)
				{
					PictureBox pictureBox = new PictureBox();
					pictureBox.Size = new System.Drawing.Size(120, 30);
					// With distanceY 24 and border 8, swatch i sits at y = 48*i + 32: swatch 0 at
					// 32, swatch 1 at 80; its label starts at x = 120 + 48 = 168.
					pictureBox.Location = new System.Drawing.Point(distanceY, i * 2 * distanceY + distanceY + border);
					pictureBox.BorderStyle = BorderStyle.FixedSingle;
					// Colors are saved as the decimal string of an ARGB integer.
					pictureBox.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(savedSettings.backgroundPanelColors[i]));
					pictureBox.Click += PictureBox_Click;
					pictureBox.Cursor = Cursors.Hand;
					// Tag holds the color index that saveBackgroundColorsControls writes back to.
					pictureBox.Tag = i;

					gbBackgroundColors.Controls.Add(pictureBox);

					Label lbColor = new Label();
					lbColor.AutoSize = true;
					lbColor.Location = new System.Drawing.Point(pictureBox.Width + 2 * distanceY, pictureBox.Location.Y);
					lbColor.Text = LangClass.getTextFromDict("Color") + " " + (i + 1).ToString();

					gbBackgroundColors.Controls.Add(lbColor);

					Theme.setControl(lbColor);
				}
			}
			catch
			{
				gbBackgroundColors.Enabled = false;
			}
		}


		/// <summary>
		/// Changes only the swatch color; the setting is written when the Save tab is entered.
		/// </summary>
		private void PictureBox_Click(object sender, EventArgs e)
		{
			try
			{
				PictureBox pictureBox = (PictureBox)sender;
				System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();

				dlg.Color = pictureBox.BackColor;
				dlg.FullOpen = true;

				if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					pictureBox.BackColor = dlg.Color;
				}
			}
			catch
			{
				gbBackgroundColors.Enabled = false;
			}
		}


		private void initHotkeys()
		{
			try
			{
				// Order matters: the key list and group boxes must exist before the controls are
				// built, values are loaded before events are attached so loading fires no
				// handlers, and the theme is applied to the new controls last.
				initAllKeyCode();
				initHotkeysGroupBoxes();
				initHotkeysControls();
				initHotkeysValues();
				initEvents();
				Theme.setAllControls(tabHotkeys);
			}
			catch
			{
				disableHotkeyGroupBox();
			}
		}


		/// <summary>
		/// The five hotkey groups are always disabled together; saveHotkeys checks only
		/// gbShowBackgroundPanel for this reason.
		/// </summary>
		private void disableHotkeyGroupBox()
		{
			gbShowBackgroundPanel.Enabled = false;
			gbAddChangeTopWindow.Enabled = false;
			gbRefresh.Enabled = false;
			gbFilterUp.Enabled = false;
			gbFilterDown.Enabled = false;
		}


		/// <summary>
		/// Builds 48 keys: A to Z (26), F1 to F12 (12), Insert, Delete, and the 8 consecutive Keys
		/// values from PageUp to Down.
		/// </summary>
		private void initAllKeyCode()
		{
			// A - Z
			for (Keys keyCode = Keys.A; keyCode <= Keys.Z; keyCode++)
			{
				AllKeyCodeList.Add(keyCode);
			}

			// F1 - F12
			for (Keys keyCode = Keys.F1; keyCode <= Keys.F12; keyCode++)
			{
				AllKeyCodeList.Add(keyCode);
			}

			// Insert
			AllKeyCodeList.Add(Keys.Insert);

			// Delete
			AllKeyCodeList.Add(Keys.Delete);

			// PageUp - Down
			for (Keys keyCode = Keys.PageUp; keyCode <= Keys.Down; keyCode++)
			{
				AllKeyCodeList.Add(keyCode);
			}
		}


		private void initEvents()
		{
			foreach (var hotkeyData in hotkeyStructList)
			{
				for (int i = 0; i < keyNames.Count(); i++)
				{
					hotkeyData.CheckBoxes[i].CheckedChanged += CbMod_CheckedChanged;
				}

				// The enable checkbox shares the modifier handler; it has no Tag, so it only
				// refreshes the summary label.
				hotkeyData.cbEnable.CheckedChanged += CbMod_CheckedChanged;
				hotkeyData.ComboBox.DropDown += ComboHotkey_DropDown;
				hotkeyData.ComboBox.SelectedIndexChanged += ComboHotkey_SelectedIndexChanged;
			}
		}


		private void ComboHotkey_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboBox comboBox = (ComboBox)sender;
				// The group box Tag set in initHotkeysControls gives this combo box's index in
				// hotkeyStructList.
				int index = (Int32)((GroupBox)comboBox.Parent).Tag;

				hotkeyStructList[index].Label.Text = getHotkeyText(index);
			}
			catch
			{
				disableHotkeyGroupBox();
			}
		}


		private void ComboHotkey_DropDown(object sender, EventArgs e)
		{
			try
			{
				ComboBox comboBox = (ComboBox)sender;
				int index = (Int32)((GroupBox)comboBox.Parent).Tag;

				// Collects the keys chosen by the other hotkeys so the rebuilt list leaves them
				// out, keeping every key used by only one hotkey.
				List<Keys> selecteds = new List<Keys>();

				for (int i = 0; i < hotkeyStructList.Count; i++)
				{
					if (i != index)
					{
						selecteds.Add((Keys)hotkeyStructList[i].ComboBox.SelectedItem);
					}
				}

				// Clearing the list drops the selection, so it is selected again in the new list.
				object selected = comboBox.SelectedItem;
				comboBox.Items.Clear();

				foreach (Keys keycode in AllKeyCodeList)
				{
					if (!selecteds.Contains(keycode))
					{
						comboBox.Items.Add(keycode);
					}
				}

				comboBox.SelectedItem = selected;
			}
			catch
			{
				disableHotkeyGroupBox();
			}
		}


		private void CbMod_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				CheckBox cbMod = (CheckBox)sender;
				// The label is refreshed for every sender, including the enable checkbox, before
				// the Tag check.
				int index = (int)((GroupBox)cbMod.Parent).Tag;
				hotkeyStructList[index].Label.Text = getHotkeyText(index);

				if (cbMod.Tag == null)
				{
					return;
				}

				int count = 0;

				foreach (var checkbox in hotkeyStructList[index].CheckBoxes)
				{
					if (checkbox.Checked)
					{
						count++;
					}
				}

				// When exactly one modifier is checked, it is disabled so it cannot be unchecked:
				// with only Ctrl checked, Ctrl is locked; checking Alt makes the count 2 and
				// unlocks both.
				foreach (var checkbox in hotkeyStructList[index].CheckBoxes)
				{
					checkbox.Enabled = true;
				}


				if (count == 1)
				{
					foreach (CheckBox checkbox in hotkeyStructList[index].CheckBoxes)
					{
						if (checkbox.Checked)
						{
							checkbox.Enabled = false;

							break;
						}
					}
				}
			}
			catch
			{
				disableHotkeyGroupBox();
			}
		}


		private void initHotkeysValues()
		{
			for (int index = 0; index < hotkeyStructList.Count; index++)
			{
				// Each saved entry is a comma-separated record; the positions of key code,
				// modifier and enable flag come from Form1's index constants.
				string[] arr = savedSettings.hotkeyDataList[index].Split(",".ToCharArray());

				Keys keycode = (Keys)Convert.ToInt32(arr[Form1.indexHotkeyKeyCode]);
				// At first the combo box holds only the saved key; the full list is filled when it
				// drops down.
				hotkeyStructList[index].ComboBox.Items.Add(keycode);
				hotkeyStructList[index].ComboBox.SelectedItem = keycode;

				int modCode = Convert.ToInt32(arr[Form1.indexHotkeyModifier]);

				for (int j = 0; j < keyNames.Count(); j++)
				{
					// Each modifier bit sets its checkbox; for example a modifier code of 6 checks
					// Ctrl (2) and Shift (4) and leaves Alt clear.
					bool check = (modCode & modKeysInt[j]) > 0;
					hotkeyStructList[index].CheckBoxes[j].Checked = check;
				}

				// Any value other than "0" counts as enabled.
				hotkeyStructList[index].cbEnable.Checked = arr[Form1.indexHotkeyEnable] != "0";
				hotkeyStructList[index].Label.Text = getHotkeyText(index);
			}
		}


		/// <summary>
		/// Builds the summary shown under each hotkey, for example "[ F5 + Ctrl + Shift ]", or "[
		/// --- ]" when the hotkey is disabled.
		/// </summary>
		private string getHotkeyText(int index)
		{
			string result = "---";

			if (hotkeyStructList[index].cbEnable.Checked)
			{
				result = hotkeyStructList[index].ComboBox.SelectedItem.ToString();

				for (int i = 0; i < keyNames.Count(); i++)
				{
					if (hotkeyStructList[index].CheckBoxes[i].Checked)
					{
						result += " + " + keyNames[i];
					}
				}
			}

			return "[ " + result + " ]";
		}


		private void initHotkeysGroupBoxes()
		{
			hotkeyGroupBoxes.Add(gbShowBackgroundPanel);
			hotkeyGroupBoxes.Add(gbAddChangeTopWindow);
			hotkeyGroupBoxes.Add(gbRefresh);
			hotkeyGroupBoxes.Add(gbFilterUp);
			hotkeyGroupBoxes.Add(gbFilterDown);
		}


		private void initHotkeysControls()
		{
			HotkeyStruct hotkeyStruct;

			for (int index = 0; index < hotkeyGroupBoxes.Count; index++)
			{
				// The local struct is reused each pass; List.Add copies it, and the checkbox array
				// is new each time, so entries do not share controls.
				hotkeyStruct.GroupBox = hotkeyGroupBoxes[index];
				hotkeyStruct.GroupBox.Tag = index;

				// Designer contents are removed and the group is rebuilt: combo box at (25, 50),
				// modifier checkboxes 75 pixels apart at y 100, the enable checkbox at y 125 and
				// the summary label at y 180.
				hotkeyGroupBoxes[index].Controls.Clear();

				ComboBox cbHotkeys = new ComboBox();
				cbHotkeys.FlatStyle = FlatStyle.Flat;
				cbHotkeys.Location = new Point(distance, 50);
				cbHotkeys.IntegralHeight = false;
				cbHotkeys.MaxDropDownItems = 15;
				hotkeyGroupBoxes[index].Controls.Add(cbHotkeys);
				hotkeyStruct.ComboBox = cbHotkeys;

				hotkeyStruct.CheckBoxes = new CheckBox[keyNames.Count()];

				for (int i = 0; i < keyNames.Count(); i++)
				{
					CheckBox cbMod = new CheckBox();
					cbMod.AutoSize = true;
					cbMod.Text = keyNames[i];
					// The modifier bit in Tag is summed by saveHotkeys and also marks the sender
					// as a modifier in CbMod_CheckedChanged.
					cbMod.Tag = modKeysInt[i];
					cbMod.Location = new Point(cbHotkeys.Location.X + i * 3 * distance, cbHotkeys.Location.Y + 50);
					hotkeyGroupBoxes[index].Controls.Add(cbMod);

					hotkeyStruct.CheckBoxes[i] = cbMod;
				}

				CheckBox cbEnableHotkey = new CheckBox();
				cbEnableHotkey.AutoSize = true;
				cbEnableHotkey.Text = LangClass.getTextFromDict("Enable");
				cbEnableHotkey.Location = new Point(cbHotkeys.Location.X, cbHotkeys.Location.Y + 75);
				hotkeyGroupBoxes[index].Controls.Add(cbEnableHotkey);
				hotkeyStruct.cbEnable = cbEnableHotkey;

				Label outText = new Label();
				outText.AutoSize = true;
				outText.Location = new Point(cbHotkeys.Location.X, cbHotkeys.Location.Y + 100 + 30);
				hotkeyGroupBoxes[index].Controls.Add(outText);
				hotkeyStruct.Label = outText;

				hotkeyStructList.Add(hotkeyStruct);
			}
		}


		private void initMinimumWindowSize()
		{
			try
			{
				nudMinimumWidth.Minimum = 1;
				nudMinimumWidth.Maximum = 999;
				nudMinimumHeight.Minimum = nudMinimumWidth.Minimum;
				nudMinimumHeight.Maximum = nudMinimumWidth.Maximum;

				// A saved size outside 1..999 makes the NumericUpDown throw, which disables the
				// group.
				nudMinimumWidth.Value = savedSettings.minimumWidth;
				nudMinimumHeight.Value = savedSettings.minimumHeight;
				cbIgnoringSize.Checked = savedSettings.ignoringSize;
				// Called once by hand so the enabled state matches the loaded value before the
				// handler is attached.
				CbIgnoringSize_CheckedChanged(null, null);
				cbIgnoringSize.CheckedChanged += CbIgnoringSize_CheckedChanged;
			}
			catch
			{
				gbMinimumWindowSize.Enabled = false;
			}
		}


		private void CbIgnoringSize_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				nudMinimumWidth.Enabled = !cbIgnoringSize.Checked;
				nudMinimumHeight.Enabled = !cbIgnoringSize.Checked;
			}
			catch
			{ }
		}


		private void initSavedSettings()
		{
			try
			{
				resetText = LangClass.getTextFromDict("ResetText");
				upgradeText = LangClass.getTextFromDict("UpgradeText");
				string openText = LangClass.getTextFromDict("OpenText");

				pbResetAll.BackgroundImageLayout = ImageLayout.Center;
				pbUpgrade.BackgroundImageLayout = ImageLayout.Center;
				pbOpen.BackgroundImageLayout = ImageLayout.Center;

				ToolTip toolTip = new ToolTip();
				toolTip.SetToolTip(pbResetAll, resetText);
				toolTip.SetToolTip(pbUpgrade, upgradeText);
				toolTip.SetToolTip(pbOpen, openText);

				// In the dark theme the help icon is recolored to the form's foreground color.
				Image imgHelp = Properties.Resources.help;

				if (Properties.Settings.Default.darkTheme)
				{
					imgHelp = ClassMyImages.ChangeToColor((Bitmap)imgHelp, ForeColor);
				}

				pbResetAll.BackgroundImage = imgHelp;
				pbUpgrade.BackgroundImage = imgHelp;
				pbOpen.BackgroundImage = imgHelp;
			}
			catch
			{
				gbSavedSettings.Enabled = false;
			}
		}


		private void initEventDrivenDelay()
		{
			rbDelay10.Tag = DelayEnum.Ms10;
			rbDelay20.Tag = DelayEnum.Ms20;
			rbDelay50.Tag = DelayEnum.Ms50;
			rbDelay100.Tag = DelayEnum.Ms100;
			rbDelay200.Tag = DelayEnum.Ms200;
			rbDelay500.Tag = DelayEnum.Ms500;
			// 100 ms is the default when no saved value matches a radio button or the loop fails.
			rbDelay100.Checked = true;

			try
			{
				foreach (Control control in gbFilterDelay.Controls)
				{
					// The Tag holds a DelayEnum, compared as an int with the saved delay.
					if (control is RadioButton && ((int)control.Tag) == Properties.Settings.Default.eventDrivenDelay)
					{
						((RadioButton)control).Checked = true;
					}
				}
			}
			catch
			{
				rbDelay100.Checked = true;
			}
		}


		private void initBorders()
		{
			try
			{
				rbBorderType1.Checked = savedSettings.formRectTypeWithoutBorder;
				rbBorderType2.Checked = !rbBorderType1.Checked;

				cbEnableOffset.Checked = savedSettings.offsetEnable;
				cbEnableOffset.CheckedChanged += CbEnableOffset_CheckedChanged;

				// Added in SideIndexEnum order so the offsetIndex fields address the right box.
				nudOffsetList.Add(nudOffsetLeft);
				nudOffsetList.Add(nudOffsetTop);
				nudOffsetList.Add(nudOffsetRight);
				nudOffsetList.Add(nudOffsetBottom);

				foreach (var nudOffset in nudOffsetList)
				{
					nudOffset.Minimum = -999;
					nudOffset.Maximum = 999;

					// Enabled state follows the saved flag here because the CheckedChanged handler
					// is ignored until the dialog is shown.
					nudOffset.Enabled = savedSettings.offsetEnable;
				}

				nudOffsetList[offsetIndexLeft].Value = (int)savedSettings.offsetLeft;
				nudOffsetList[offsetIndexTop].Value = (int)savedSettings.offsetTop;
				nudOffsetList[offsetIndexRight].Value = (int)savedSettings.offsetRight;
				nudOffsetList[offsetIndexBottom].Value = (int)savedSettings.offsetBottom;
			}
			catch
			{
				gbBorders.Enabled = false;
			}
		}



		private void CbEnableOffset_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!initOk)
				{
					return;
				}

				foreach (var nudOffset in nudOffsetList)
				{
					nudOffset.Enabled = cbEnableOffset.Checked;
				}
			}
			catch
			{
				gbBorders.Enabled = false;
			}
		}


		private void initOnOff()
		{
			try
			{
				cbMenuIfFullScreen.Checked = savedSettings.menuIfFullScreen;
				cbIgnoreEmptyTitle.Checked = savedSettings.ignoreEmptyTitle;
				cbAlwaysUseCache.Checked = savedSettings.alwaysUseCache;
				cbFastGrayLevelCalculation.Checked = savedSettings.fastGrayLevelCalculation;
				cbEnableGrouping.Checked = savedSettings.enableGrouping;
				cbDesktopSizeFullscreen.Checked = savedSettings.desktopSizeFullscreen;
				cbColumnTooltip.Checked = savedSettings.columnTooltip;
				cbHideClose.Checked = savedSettings.minimizeClose;

				// A failure reading the autostart state disables only that checkbox, and saveOnOff
				// then leaves the autostart setting untouched.
				try
				{
					cbAutostart.Checked = ClassAutostart.getAutostartInit();
				}
				catch
				{
					cbAutostart.Enabled = false;
				}
			}
			catch
			{
				gbOnOff.Enabled = false;
			}
		}


		private void BtnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}


		void setTheme()
		{
			Theme.setForm(this);
		}


		void fontSettings()
		{
			Theme.setFontSize(this);
		}


		private void tabSave_Enter(object sender, EventArgs e)
		{
			try
			{
				// Each save method returns early when its group was disabled by a failed init; the
				// delay step has no such check.
				saveOnOff();
				saveBorders();
				saveEventDrivenDelay();
				saveMinimumWindowSize();
				saveHotkeys();
				saveBackgroundColorsControls();
				saveFilterRefresh();
				saveIgnoredFilters();
				saveOthers();

				savedSettings.Save();
				
				// Setting DialogResult ends the dialog when it is shown with ShowDialog.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		private void saveOthers()
		{
			if (!gbOthers.Enabled)
			{
				return;
			}

			savedSettings.disableMagnifier = cbDisableMagnifier.Checked;
		}


		private void saveIgnoredFilters()
		{
			if (!gbIgnoredFilters.Enabled)
			{
				return;
			}

			// The list is rebuilt from the checked boxes; when none is checked, a single "-1"
			// entry is stored so the list is not left empty.
			savedSettings.ignoredFilters.Clear();

			foreach (Control control in gbIgnoredFilters.Controls)
			{
				if (control is CheckBox)
				{
					CheckBox cbIgnoredFilter = (CheckBox)control;

					if (cbIgnoredFilter.Checked)
					{
						Int32 filter = (Int32)cbIgnoredFilter.Tag;

						savedSettings.ignoredFilters.Add(filter.ToString());
					}
				}
			}

			if (savedSettings.ignoredFilters.Count == 0)
			{
				savedSettings.ignoredFilters.Add("-1");
			}
		}


		private void saveFilterRefresh()
		{
			if (!gbFilterRefresh.Enabled)
			{
				return;
			}

			savedSettings.filterRefreshTime = (int)nudFilterRefresh.Value;
		}


		private void saveBackgroundColorsControls()
		{
			if (!gbBackgroundColors.Enabled)
			{
				return;
			}

			// Only the swatches are written, each to the color index in its Tag; labels are
			// skipped and a failing swatch is passed over.
			foreach (Control control in gbBackgroundColors.Controls)
			{
				try
				{
					if (!(control is PictureBox))
					{
						continue;
					}

					int index = (int)control.Tag;
					int argb = ((PictureBox)control).BackColor.ToArgb();
					savedSettings.backgroundPanelColors[index] = argb.ToString();
				}
				catch
				{ }
			}
		}


		private void saveHotkeys()
		{
			if (!gbShowBackgroundPanel.Enabled)
			{
				return;
			}

			for (int i = 0; i < hotkeyStructList.Count; i++)
			{
				try
				{
					// The saved record is split and only the enable flag, key code and modifier
					// fields are replaced, so any other fields are kept as they were.
					string[] arr = savedSettings.hotkeyDataList[i].Split(",".ToCharArray());

					arr[Form1.indexHotkeyEnable] = hotkeyStructList[i].cbEnable.Checked ? "1" : "0";

					int keyCode = (Int32)hotkeyStructList[i].ComboBox.SelectedItem;
					arr[Form1.indexHotkeyKeyCode] = keyCode.ToString();
					int mod = 0;

					foreach (var box in hotkeyStructList[i].CheckBoxes)
					{
						if (box.Checked)
						{
							// Summing the checkbox bits gives the modifier code; Alt and Shift
							// checked gives 1 + 4 = 5.
							mod += (int)box.Tag;
						}
					}

					arr[Form1.indexHotkeyModifier] = mod.ToString();

					savedSettings.hotkeyDataList[i] = String.Join(",", arr);
				}
				catch
				{ }
			}

			// Settings are saved here as well as at the end of tabSave_Enter.
			savedSettings.Save();
		}


		private void saveMinimumWindowSize()
		{
			if (!gbMinimumWindowSize.Enabled)
			{
				return;
			}

			savedSettings.minimumWidth = (int)nudMinimumWidth.Value;
			savedSettings.minimumHeight = (int)nudMinimumHeight.Value;
			savedSettings.ignoringSize = cbIgnoringSize.Checked;
		}


		private void saveEventDrivenDelay()
		{
			foreach (Control control in gbFilterDelay.Controls)
			{
				// The first checked radio button's Tag becomes the saved delay.
				if (control is RadioButton && ((RadioButton)control).Checked)
				{
					savedSettings.eventDrivenDelay = (int)control.Tag;

					return;
				}
			}
		}

		
		private void saveBorders()
		{
			if (!gbBorders.Enabled)
			{
				return;
			}

			savedSettings.formRectTypeWithoutBorder = rbBorderType1.Checked;

			savedSettings.offsetEnable = cbEnableOffset.Checked;
			
			// Offsets are written only while offsets are enabled; otherwise the previously saved
			// values are kept.
			if (cbEnableOffset.Checked)
			{
				savedSettings.offsetLeft = (int)nudOffsetList[offsetIndexLeft].Value;
				savedSettings.offsetTop = (int)nudOffsetList[offsetIndexTop].Value;
				savedSettings.offsetRight = (int)nudOffsetList[offsetIndexRight].Value;
				savedSettings.offsetBottom = (int)nudOffsetList[offsetIndexBottom].Value;
			}
		}


		private void saveOnOff()
		{
			if (!gbOnOff.Enabled)
			{
				return;
			}

			savedSettings.menuIfFullScreen = cbMenuIfFullScreen.Checked;
			savedSettings.ignoreEmptyTitle = cbIgnoreEmptyTitle.Checked;
			savedSettings.alwaysUseCache = cbAlwaysUseCache.Checked;
			savedSettings.fastGrayLevelCalculation = cbFastGrayLevelCalculation.Checked;
			savedSettings.enableGrouping = cbEnableGrouping.Checked;
			savedSettings.desktopSizeFullscreen = cbDesktopSizeFullscreen.Checked;
			savedSettings.columnTooltip = cbColumnTooltip.Checked;
			savedSettings.minimizeClose = cbHideClose.Checked;
			
			if (cbAutostart.Enabled)
			{
				try
				{
					// A failure here is shown to the user, but the settings set above are kept and
					// the save goes on.
					ClassAutostart.setAutostartRegistry(cbAutostart.Checked);
				}
				catch (Exception ex)
				{
					FormMessage.ExceptionTextOut(ex);
				}
			}
		}


		private void tabCancel_Enter(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}


		private void btnResetAll_Click(object sender, EventArgs e)
		{
			try
			{
				if (FormSettings.areYouSure(resetText, this))
				{
					// After the user confirms, saved settings return to their defaults and the
					// application exits.
					savedSettings.Reset();
					Application.Exit();
				}
			}
			catch (Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		private void btnUpgrade_Click(object sender, EventArgs e)
		{
			try
			{
				if (FormSettings.areYouSure(upgradeText, this))
				{
					// After confirmation, Upgrade copies settings from the previous application
					// version into the current one, then the application exits.
					savedSettings.Upgrade();
					Application.Exit();
				}
			}
			catch (Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		private void btnOpen_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the folder that holds the per-user local configuration file, where the
				// saved settings live.
				var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
				var directory = System.IO.Path.GetDirectoryName(config.FilePath);

				System.Diagnostics.Process.Start(directory);
			}
			catch (Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		/// <summary>
		/// Shows a modal message with a Yes answer; returns true only when the user chose Yes, and
		/// disposes the message form in either case.
		/// </summary>
		public static bool areYouSure(string question, Form ownerForm = null)
		{
			bool result = false;

			FormMessage frm = new FormMessage(LangClass.getTextFromDict("Areyousure"), question, true, ownerForm);
			frm.ShowDialog(ownerForm);

			if (frm.DialogResult == DialogResult.Yes)
			{
				result = true;
			}
			frm.Dispose();

			return result;
		}
	}
}
