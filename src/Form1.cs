/*
 * Builds and wires up parts of the main window: the status-strip buttons and their hover text in
 * lbInfo, the rule grid filled from comma-separated setting strings, the hotkey help dialog, the
 * activation hint and the four custom color matrices. State is shared through fields:
 * savedSettings holds the row strings, hotkey strings and matrix strings, lightImageDict and
 * darkImageDict map item names to theme images, and filterNameList mirrors the filter menu. Some
 * calls depend on order: buildRow reads images made by buildImages, its seven cells line up with
 * the seven columns from initDataGridView1, and loadCustomFilter parses strings that
 * saveCustomFilter writes. Many handlers swallow exceptions with empty catch blocks, so a failure
 * there leaves the UI unchanged.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Text;
using System.Media;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Diagnostics;

namespace windowinvert
{   
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws a white anti-aliased X on a black 64x64 bitmap, turns it into an Icon and stores
        /// it in disabledIcon.
        /// </summary>
        private void setDisabledIcon()
        {
            try
            {
                using (Bitmap bitmap = new Bitmap(64, 64))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        using (Brush brush = new SolidBrush(Color.Black))
                        {
                            graphics.FillRectangle(brush, 0, 0, 64, 64);
                        }
                    }

                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // Each line runs corner to corner with a 7-pixel margin, and the 12-pixel
                        // pen makes the strokes thick enough to read at small icon sizes.
                        using (Pen pen = new Pen(Color.White, 12))
                        {
                            graphics.DrawLine(pen, 7, 7, 56, 56);
                            graphics.DrawLine(pen, 7, 56, 56, 7);
                        }
                    }

                    // GetHicon allocates a native icon handle that the caller must release, which
                    // is why DestroyIcon follows.
                    IntPtr intPtr = bitmap.GetHicon();

                    // The 64x64 Icon is built from the handle before DestroyIcon releases that
                    // handle.
                    Icon newIcon = new Icon(Icon.FromHandle(intPtr), 64, 64);

                    DestroyIcon(intPtr);

                    disabledIcon = newIcon;
                }

            }
            catch
            {
                // Any failure while drawing falls back to the packaged icon, so disabledIcon is
                // always assigned.
                disabledIcon = Properties.Resources.iconmulti;
            }
        }
        /// <summary>
        /// CreateSubKey opens the key at colorFilteringPath under HKEY_CURRENT_USER, or creates it
        /// when missing, so the write also works on first use. An int value is stored as a DWORD,
        /// and the using block closes the key.
        /// </summary>
        private void setColorFiltering(string keyName, int value)
        {
            using (RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(colorFilteringPath))
            {
                registryKey.SetValue(keyName, value);
            }
        }
        /// <summary>
        /// Runs the DefaultData import at most once. The flag is set before import is called, so an
        /// import that throws is not retried on a later call.
        /// </summary>
        private void initFirstStartImport()
        {
            try
            {
                if (savedSettings.firstStartImport)
                {
                    return;
                }

                savedSettings.firstStartImport = true;

                import(importEnum.DefaultData);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Seeds the ignored-filter list with the integer values of None, BlackAndWhite and
        /// LowContrast, stored as strings, and saves it. This only happens when the list is empty,
        /// and an empty list is always refilled with these three.
        /// </summary>
        private void initIgnoredFilters()
        {
            if (savedSettings.ignoredFilters.Count == 0)
            {
                savedSettings.ignoredFilters.Add(((int)FilterType.None).ToString());
                savedSettings.ignoredFilters.Add(((int)FilterType.BlackAndWhite).ToString());
                savedSettings.ignoredFilters.Add(((int)FilterType.LowContrast).ToString());
                savedSettings.Save();
            }
        }
        /// <summary>
        /// The bottom menu reuses the DropDownOpening and DropDownItemClicked handlers of
        /// selectWinToolsMenu, so both menus share one filter list and one click logic before the
        /// menu is appended to the status strip.
        /// </summary>
        private void initBottomFilterMenu()
        {
            try
            {
                bottomFilterMenu.Image = Properties.Resources.colors;
                bottomFilterMenu.DropDownOpening += new System.EventHandler(selectWinToolsMenu_DropDownOpening);
                bottomFilterMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(selectWinToolsMenu_DropDownItemClicked);
                bottomFilterMenu.MouseEnter += new EventHandler(BottomFilterMenu_MouseEnter);
                bottomFilterMenu.MouseLeave += new EventHandler(BottomFilterMenu_MouseLeave);

                statusStrip1.Items.Add(bottomFilterMenu);
            }
            catch
            {

            }
        }
        private void BottomFilterMenu_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebuilds filterNameList and shows the entry at winToolsFilterType. An index outside the
        /// list throws, the exception is swallowed, and lbInfo keeps its old text.
        /// </summary>
        private void BottomFilterMenu_MouseEnter(object sender, EventArgs e)
        {
            try
            { 
                initFilterNameList();

                lbInfo.Text = filterNameList[savedSettings.winToolsFilterType];
            }
            catch
            {

            }
        }
        /// <summary>
        /// Calls the DropDownOpening handler by hand, with null EventArgs, so the list reflects
        /// whatever that handler sets up when the menu opens.
        /// </summary>
        private void initFilterNameList()
        {
            selectWinToolsMenu_DropDownOpening(selectWinToolsMenu, null);

            filterNameList.Clear();

            foreach(ToolStripItem ddi in selectWinToolsMenu.DropDownItems)
            {
                // Separators and other non-menu items are skipped, so list positions count real
                // menu entries only.
                if (ddi is ToolStripMenuItem)
                {
                    filterNameList.Add(ddi.Text);
                }
            }
        }
        /// <summary>
        /// Mirrors each menu entry of invertedScreenMenu as an image-only button placed before
        /// lbItemNumbers, keeping menu order. Nothing happens while the menu is disabled or has
        /// more than six drop-down items. A tagged entry becomes a shortcut that replays that menu
        /// item, and an untagged one shows a cross and closes the inverted screen when clicked.
        /// </summary>
        private void setStatusStripInvertedScreenItems()
        {
            if (!invertedScreenMenu.Enabled)
            {
                return;
            }

            if (invertedScreenMenu.DropDownItems.Count > 6)
            {
                return;
            }

            // Inserting at startIndex + controlNumber keeps the buttons in order. For example,
            // with lbItemNumbers at position 4, buttons go to 4, 5 and 6, and lbItemNumbers moves
            // to 7.
            int startIndex = statusStrip1.Items.IndexOf(lbItemNumbers);

            int controlNumber = 0;

            foreach(ToolStripItem item in invertedScreenMenu.DropDownItems)
            {
                try
                {
                    if (!(item is ToolStripMenuItem))
                    {
                        continue;
                    }

                    ToolStripDropDownButton ddb = new ToolStripDropDownButton();
                    ddb.ShowDropDownArrow = false;
                    ddb.Text = invertedScreenMenu.Text + ": ";
                    ddb.DisplayStyle = ToolStripItemDisplayStyle.Image;

                    ddb.MouseEnter += DropDownButton_MouseEnter;
                    ddb.MouseLeave += DropDownButton_MouseLeave;
                    ddb.Click += DropDownButton_Click;

                    if (item.Tag == null)
                    {
                        ddb.Text += item.Text;
                    }
                    else
                    {
                        // controlNumber counts every button created so far, tagged or not. For
                        // example, a tagged entry after one untagged entry is labelled "<menu
                        // text>: 2".
                        ddb.Text += (controlNumber + 1).ToString();

                        // The click handler uses this Tag to call PerformClick on the menu item,
                        // and a null Tag selects the close path.
                        ddb.Tag = item;
                    }

                    // The names screen0, screen1 and so on key both image dictionaries.
                    // Dictionary.Add throws on a key already present, and the catch then skips the
                    // item before it is inserted into the strip.
                    string name = "screen" + controlNumber.ToString();

                    ddb.Name = name;

                    // invertedScreenImages is indexed by position. An index past its end throws,
                    // and that item gets no button.
                    Image image = invertedScreenImages[controlNumber];

                    if(item.Tag == null)
                    {
                        image = ClassMyImages.getCross(Theme.foreColorLight);
                    }

                    lightImageDict.Add(name, image);

                    // The cast throws if the image is not a Bitmap, and in that case the item is
                    // skipped after its light image was already added.
                    darkImageDict.Add(name, ClassMyImages.ChangeToColor((Bitmap)image, Theme.foreColorDark));

                    statusStrip1.Items.Insert(startIndex + controlNumber, ddb);

                    statusStripInvertedScreenItemList.Add(ddb);

                    controlNumber++;
                }
                catch
                {

                }
            }
            
        }
        /// <summary>
        /// An untagged button closes the inverted screen and hides the filter form. A tagged one
        /// replays the click on its menu item, so the button and the menu share one code path.
        /// Errors are shown through FormMessage.
        /// </summary>
        private void DropDownButton_Click(object sender, EventArgs e)
        { 
            try
            {
                ToolStripDropDownButton ddb = (ToolStripDropDownButton)sender;

                if(ddb.Tag == null)
                {
                    closeInvertedScreen();
                    showHideFilterForm(false);

                    return;
                }

                ((ToolStripItem)ddb.Tag).PerformClick();
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        private void DropDownButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows the button's full text, the menu caption plus the number or entry text, as hover
        /// help.
        /// </summary>
        private void DropDownButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownButton ddb = (ToolStripDropDownButton)sender;

                lbInfo.Text = ddb.Text;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Toggles the process named magnifyText. If any copy is running, every copy is killed and
        /// failures are ignored per process. Otherwise the process is started by that name.
        /// </summary>
        private void showHideMagnifier()
        { 
            if (isMagnifier())
            {
                Process[] processes = Process.GetProcessesByName(magnifyText);

                foreach (Process p in processes)
                {
                    try
                    {
                        p.Kill();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                Process.Start(magnifyText);
            }
        }
        /// <summary>
        /// True when at least one process with that name exists.
        /// </summary>
        private bool isMagnifier()
        {
            return Process.GetProcessesByName(magnifyText).Count() > 0;
        }
        /// <summary>
        /// Shows total rows, visible rows and visible rows whose check-box cell has a non-null Tag.
        /// For example, 10 rows with 3 hidden and 2 visible marked gives "[ 10 / 7 / 2 ]". Marked
        /// rows that are hidden are not counted.
        /// </summary>
        private void showItemNumber()
        {
            int notNullTagCount = 0;

            int visibleCount = 0;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Visible)
                { 
                    visibleCount++;

                    if (row.Cells[indexColumnCheckBox].Tag != null)
                    {
                        notNullTagCount++;
                    }
                }
            }

            lbItemNumbers.Text = "[ " + dataGridView1.Rows.Count.ToString() + " / " + visibleCount.ToString() + " / " + notNullTagCount.ToString() + " ]";
        }
        /// <summary>
        /// Hooks every drop-down button present on the strip at call time and records its light and
        /// dark image by Name. This must run before setStatusStripInvertedScreenItems: those screen
        /// buttons are drop-down buttons too, their names are already in the dictionaries, and Add
        /// would throw here.
        /// </summary>
        private void setStatusStripItems()
        {
            foreach (ToolStripItem item in statusStrip1.Items)
            {
                if (item is ToolStripDropDownButton)
                {
                    item.Padding = new Padding(3, 0, 3, 0);

                    item.Click += new EventHandler(toolStripButtonItem_Click);

                    item.MouseEnter += imageButton_MouseEnter;
                    item.MouseLeave += imageButton_MouseLeave;

                    toolStripDropDownButtonList.Add((ToolStripDropDownButton)item);

                    Bitmap image = (Bitmap)item.Image;

                    // The dark image of the theme toggle comes from the darklightdark resource,
                    // while the light dictionary still keeps the button's current image.
                    if (item == toolStripDarkLight)
                    {
                        image = Properties.Resources.darklightdark;
                    }

                    // Add throws if a Name is already a key, and this method has no catch.
                    lightImageDict.Add(item.Name, item.Image);

                    darkImageDict.Add(item.Name, ClassMyImages.ChangeToColor(image, Theme.foreColorDark));
                }
            }
        }
        private void imageButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// The hover text is looked up in the language dictionary by the button's Name, not by its
        /// Text.
        /// </summary>
        private void imageButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownButton ddb = (ToolStripDropDownButton)sender;

                lbInfo.Text = LangClass.getTextFromDict(ddb.Name);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Dispatches on the identity of the sender to the matching menu or action, so strip
        /// buttons and menus share behaviour. Any other drop-down button that ends up here does
        /// nothing.
        /// </summary>
        private void toolStripButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownButton ddb = (ToolStripDropDownButton)sender;

                if (ddb == toolStripSettings)
                {
                    settingsMenu.PerformClick();
                }
                else if (ddb == toolStripDarkLight)
                {
                    darkThemeMenu.PerformClick();
                }
                else if (ddb == toolStripHotkeyInfo)
                {
                    showHotkeyInfo();
                }
                else if (ddb == toolStripHide)
                {
                    this.Hide();
                }
                else if (ddb == toolStripClassicFont)
                {
                    classicFontMenu.PerformClick();
                }
                else if (ddb == toolStripShowBackground)
                {
                    onBackground();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        /// <summary>
        /// Builds the help text in three blocks: configurable hotkeys from getHotkeyText, fixed
        /// Ctrl/Alt/Shift plus icon-click combinations, and the Win-key magnifier section, which
        /// appears only when disableMagnifier is false. The text is then shown in a modal
        /// FormMessage.
        /// </summary>
        private void showHotkeyInfo()
        {
            StringBuilder sb = new StringBuilder();

            // "Win" and the fixed key names stay untranslated. The modifier names come from
            // FormSettings.keyNames, in the order of KeyNamesEnum.
            string win = "Win";

            string ctrl = FormSettings.keyNames[(int)KeyNamesEnum.Ctrl];
            string shift = FormSettings.keyNames[(int)KeyNamesEnum.Shift];
            string alt = FormSettings.keyNames[(int)KeyNamesEnum.Alt];

            sb.Append(Environment.NewLine);
            sb.Append(LangClass.getTextFromDict("CanBeChanged")); sb.AppendLine(":");

            sb.Append(getHotkeyText(HotkeyEnum.Background));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("ShowBackgroundPanel"));

            sb.Append(getHotkeyText(HotkeyEnum.TopWindowStatus));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("AddChangeTopWindow"));

            sb.Append(getHotkeyText(HotkeyEnum.Refresh));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("RefreshTopWindow"));

            // The filter up and down lines carry an extra bracketed note from the dictionary key
            // StoredItemsOnly.
            sb.Append(getHotkeyText(HotkeyEnum.FilterUp));
            sb.Append(" = ");
            sb.Append(LangClass.getTextFromDict("FilterUp"));
            sb.Append(" [");
            sb.Append(LangClass.getTextFromDict("StoredItemsOnly"));
            sb.AppendLine("]");

            sb.Append(getHotkeyText(HotkeyEnum.FilterDown));
            sb.Append(" = ");
            sb.Append(LangClass.getTextFromDict("FilterDown"));
            sb.Append(" [");
            sb.Append(LangClass.getTextFromDict("StoredItemsOnly"));
            sb.AppendLine("]");

            sb.Append(Environment.NewLine);
            sb.AppendLine(LangClass.getTextFromDict("WindowsDarkMode"));

            sb.Append(ctrl); sb.Append(plus);
            sb.Append(alt); sb.Append(plus);
            sb.Append(LangClass.getTextFromDict("IconLeftClick"));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("AppsSystem"));

            sb.Append(ctrl); sb.Append(plus);
            sb.Append(shift); sb.Append(plus);
            sb.Append(LangClass.getTextFromDict("IconLeftClick"));
            sb.Append(" = ");
            sb.AppendLine(LangClass.getTextFromDict("AppsOnly"));

            if (!savedSettings.disableMagnifier)
            {
                sb.Append(Environment.NewLine);
                sb.Append(LangClass.getTextFromDict("CanBeDisabled")); sb.AppendLine(":");

                sb.Append(ctrl); sb.Append(plus);
                sb.Append(LangClass.getTextFromDict("IconLeftClick"));
                sb.Append(" = ");
                sb.AppendLine(LangClass.getTextFromDict("MagnifierOnOff"));

                sb.Append(Environment.NewLine);
                // These Win-key combinations are fixed text and do not depend on saved hotkey
                // data.
                sb.Append(win); sb.Append(plus);

                sb.Append("Plus"); sb.Append(" = ");
                sb.AppendLine(LangClass.getTextFromDict("StartMagnifier"));

                sb.Append(win); sb.Append(plus);
                sb.Append("ESC"); sb.Append(" = ");
                sb.AppendLine(LangClass.getTextFromDict("StopMagnifier"));

                sb.Append(win); sb.Append(plus);
                sb.Append(ctrl); sb.Append(plus);
                sb.Append("M"); sb.Append(" = ");
                sb.AppendLine(LangClass.getTextFromDict("OpenMagnifierSettings"));
            }

            FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("HotkeyInfo"), sb.ToString(), false, this);
            formMessage.ShowDialog(this);
        }
        /// <summary>
        /// Each hotkeyDataList entry is a comma-separated string located at the enum value minus
        /// firstKeyId. An enable field of "0" returns the bracketed Disabled text. Otherwise the
        /// modifier is a bitmask where bit value 1 &lt;&lt; i selects keyNames[i]. For example,
        /// modifier 5 sets bits 1 and 4, giving keyNames[0], plus, keyNames[2], plus and then the
        /// key name.
        /// </summary>
        private string getHotkeyText(HotkeyEnum hotkey)
        {
            int dataIndex = (int)hotkey - firstKeyId;

            string[] hData = savedSettings.hotkeyDataList[dataIndex].Split(',');

            if (hData[indexHotkeyEnable] == "0")
            {
                return "[" + LangClass.getTextFromDict("Disabled") + "]";
            }

            int modifier = Convert.ToInt32(hData[indexHotkeyModifier]);
            int keyCode = Convert.ToInt32(hData[indexHotkeyKeyCode]);

            StringBuilder sb = new StringBuilder();

            int bitCode = 1;

            // Bits at or past the keyNames count are never tested, so they add nothing to the
            // text.
            for (int i = 0; i < FormSettings.keyNames.Count(); i++)
            {
                if ((modifier & bitCode) > 0)
                {
                    sb.Append(FormSettings.keyNames[i]);

                    sb.Append(plus);
                }

                bitCode <<= 1;
            }

            // The Keys enum prints its member name, for example 65 gives "A". A code that is not a
            // defined member prints as a number.
            sb.Append((Keys)keyCode);

            return sb.ToString();
        }
        /// <summary>
        /// Without activation, both menus get a red cross (one shared Image object) and the bottom
        /// filter menu is hidden. With activation, the images are cleared and the menu is shown.
        /// </summary>
        private void setActivatedProperties()
        {
            if (!ClassKey.activated)
            {
                selectWinToolsMenu.Image = ClassMyImages.getCross(Color.Red);
                editorMenu.Image = selectWinToolsMenu.Image;
            }
            else
            {
                selectWinToolsMenu.Image = null;
                editorMenu.Image = null;
            }

            bottomFilterMenu.Visible = ClassKey.activated;
        }
        /// <summary>
        /// Shows lbActivate only near expiry. A key whose keyMaxDays equals the shareware period
        /// shows it from 25 remaining days, and other keys from 15. The day count is appended while
        /// above 0, and the red signal appears at 5 or fewer. For example, 20 shareware days gives
        /// "[20]" with no image, 3 days adds the image, and 0 or fewer shows the text only, with
        /// the image.
        /// </summary>
        private void showActivateInfo()
        {
            lbActivate.Visible = false;

            if(ClassKey.keyStruct.remainingDays > 25)
            {
                return;
            }

            if((ClassKey.keyStruct.keyMaxDays != ClassKey.sharewareDays.Days) && ClassKey.keyStruct.remainingDays > 15)
            {
                return;
            }

            lbActivate.Visible = true;

            lbActivate.Text = LangClass.getTextFromDict("Activate");

            if (ClassKey.keyStruct.remainingDays > 0)
            {
                lbActivate.Text += " [" + ClassKey.keyStruct.remainingDays.ToString() + "]";
            }

            if(ClassKey.keyStruct.remainingDays > 5)
            {
                lbActivate.Image = null;

                return;
            }

            lbActivate.Image = Properties.Resources.redsignal;
        }
        /// <summary>
        /// Fills LangClass.ignoredItems with the language menu names, the listed menu names and the
        /// delay radio names before langMenuInit and the language switch run.
        /// </summary>
        private void langInit()
        {
            LangClass.ignoredItems.Add(englishMenu.Name);
            LangClass.ignoredItems.Add(hungarianMenu.Name);
            LangClass.ignoredItems.Add(italianMenu.Name);
            LangClass.ignoredItems.Add(frenchMenu.Name);
            LangClass.ignoredItems.Add(koreanMenu.Name);
            LangClass.ignoredItems.Add(simplifiedChineseMenu.Name);
            LangClass.ignoredItems.Add(polishMenu.Name);
            LangClass.ignoredItems.Add(dutchMenu.Name);
            LangClass.ignoredItems.Add(slovenianMenu.Name);
            LangClass.ignoredItems.Add(russianMenu.Name);
            LangClass.ignoredItems.Add(turkishMenu.Name);
            LangClass.ignoredItems.Add(romanianMenu.Name);

            LangClass.ignoredItems.Add(customMenu.Name);
            LangClass.ignoredItems.Add(clearCustomFiltersMenu.Name);
            LangClass.ignoredItems.Add(resetSettingsFiltersMenu.Name);
            LangClass.ignoredItems.Add(copyCachedItemsMenu.Name);

            LangClass.ignoredItems.Add(winTools1WinToolsMenu.Name);
            LangClass.ignoredItems.Add(winTools2WinToolsMenu.Name);
            LangClass.ignoredItems.Add(winTools3WinToolsMenu.Name);
            LangClass.ignoredItems.Add(winTools4WinToolsMenu.Name);
            LangClass.ignoredItems.Add(custom1WinToolsMenu.Name);
            LangClass.ignoredItems.Add(custom2WinToolsMenu.Name);
            LangClass.ignoredItems.Add(custom3WinToolsMenu.Name);
            LangClass.ignoredItems.Add(custom4WinToolsMenu.Name);

            addIgnoredItems();

            LangClass.langMenuInit(languagesMenu);

            // With English selected, no language switch is applied to the form.
            if (savedSettings.currentLanguage != (int)LanguageEnum.English)
            {
                LangClass.languageChangedInit();

                LangClass.currentLanguageOut(this);
            }
        }
        /// <summary>
        /// These six control names are given as literal strings rather than taken from field
        /// references.
        /// </summary>
        private void addIgnoredItems()
        {
            LangClass.ignoredItems.Add("rbDelay500");
            LangClass.ignoredItems.Add("rbDelay200");
            LangClass.ignoredItems.Add("rbDelay100");
            LangClass.ignoredItems.Add("rbDelay50");
            LangClass.ignoredItems.Add("rbDelay20");
            LangClass.ignoredItems.Add("rbDelay10");
        }
        /// <summary>
        /// Creates the shared images once. headerNameTypeImages is in the order equal, contains,
        /// start-with, end-with, and buildRow indexes it with the window-name-type number, so 0 to
        /// 3 map in that order and any other number throws.
        /// </summary>
        private void buildImages()
        {
            enabledImage = ClassMyImages.getCircle(Color.Green);
            disabledImage = ClassMyImages.getCircle(Color.Red);

            Color lightColor = Theme.foreColorLight;
            Color darkColor = Theme.foreColorDark;

            checkboxFalseLight = ClassMyImages.getCheckbox(lightColor, false);
            checkboxTrueLight = ClassMyImages.getCheckbox(lightColor, true);

            checkboxFalseDark = ClassMyImages.getCheckbox(darkColor, false);
            checkboxTrueDark = ClassMyImages.getCheckbox(darkColor, true);

            excludeFalseImage = ClassMyImages.getFullSquare(Color.Transparent);
            excludeTrueImage = ClassMyImages.getCross(Color.Red);

            Color green = Color.Green;
            Color orange = Color.Orange;

            equalImage = getEqualImage(green);
            containsImage = getContainsImage(green, orange);
            startWithImage = getStartWithImage(green, orange);
            endWithImage = getEndWithImage(green, orange);

            headerNameTypeImages = new Image[] { equalImage, containsImage, startWithImage, endWithImage };
        }

        /// <summary>
        /// Rebuilds the grid from savedSettings.itemList with blockRowValueChanged raised for the
        /// whole rebuild, and clears the search box. A string that throws while being parsed is
        /// skipped, so the grid can end up with fewer rows than itemList.
        /// </summary>
        private void dataGridViewBuild()
        {
            blockRowValueChanged = true;

            dataGridView1.Rows.Clear();

            tbSearch.Text = "";

            foreach (string itemName in savedSettings.itemList)
            {
                try
                {
                    DataGridViewRow newRow = buildRow(itemName);

                    dataGridView1.Rows.Add(newRow);
                }
                catch
                {

                }
            }

            blockRowValueChanged = false;

            showItemNumber();
        }
        /// <summary>
        /// Turns one saved comma-separated string into a row whose seven cells follow the column
        /// order of initDataGridView1. The full original string is kept in row.Tag.
        /// </summary>
        private DataGridViewRow buildRow(string name)
        {
            DataGridViewRow row = new DataGridViewRow();

            row.Tag = name;

            row.Height = 26;

            string[] data = name.Split(',');
            
            DataGridViewImageCell imageCell0 = new DataGridViewImageCell();
            row.Cells.Add(imageCell0);
            // A new cell has a null Tag, so this always picks an unmarked check-box image for the
            // current theme.
            imageCell0.Value = getCheckBoxCellImage(imageCell0);

            DataGridViewImageCell imageCell1 = new DataGridViewImageCell();
            row.Cells.Add(imageCell1);
            // Only "1" gives the green circle, and any other text gives the red one.
            imageCell1.Value = data[indexDataEnable] == "1" ? enabledImage : disabledImage;

            DataGridViewTextBoxCell textCell0 = new DataGridViewTextBoxCell();
            textCell0.Value = data[indexDataProcessName];
            row.Cells.Add(textCell0);

            DataGridViewTextBoxCell textCell1 = new DataGridViewTextBoxCell();
            textCell1.Value = data[indexDataWindowName];
            row.Cells.Add(textCell1);

            DataGridViewImageCell nameTypeImageCell = new DataGridViewImageCell();
            row.Cells.Add(nameTypeImageCell);
            int windowNameTypeNumber = Convert.ToInt32(data[indexDataWindowNameType]);
            nameTypeImageCell.Value = headerNameTypeImages[windowNameTypeNumber];

            DataGridViewTextBoxCell textCell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(textCell2);
            // A negative filter number leaves the cell empty, and other numbers index
            // filterShortInfo. For example, "-1" gives an empty cell and "2" gives
            // filterShortInfo[2].
            int filterNumber = Convert.ToInt32(data[indexDataFilterType]);
            if (filterNumber < 0)
            {
                textCell2.Value = null;
            }
            else
            {
                textCell2.Value = filterShortInfo[filterNumber];
            }

            DataGridViewImageCell imageCell2 = new DataGridViewImageCell();
            // Only "1" shows the red cross, and anything else shows a transparent square.
            imageCell2.Value = data[indexDataExclude] == "1" ? excludeTrueImage : excludeFalseImage;
            row.Cells.Add(imageCell2);

            return row;
        }
        /// <summary>
        /// Picks one of four prebuilt images, choosing by theme first and then by whether the
        /// cell's Tag is set.
        /// </summary>
        private Image getCheckBoxCellImage(DataGridViewImageCell checkBoxCell)
        {
            if (savedSettings.darkTheme)
            {
                if (checkBoxCell.Tag == null)
                {
                    return checkboxFalseDark;
                }
                else
                {
                    return checkboxTrueDark;
                }
            }
            else
            {
                if (checkBoxCell.Tag == null)
                {
                    return checkboxFalseLight;
                }
                else
                {
                    return checkboxTrueLight;
                }
            }
        }
        /// <summary>
        /// Configures the grid and adds seven columns whose order must match the cells built in
        /// buildRow.
        /// </summary>
        private void initDataGridView1()
        {
            dataGridView1.BringToFront();

            dataGridView1.ShowCellToolTips = false;
            dataGridView1.MultiSelect = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.ColumnHeadersVisible = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.GridColor = Color.Gray;
            dataGridView1.ScrollBars = ScrollBars.Vertical;
            dataGridView1.BorderStyle = BorderStyle.None;
            // 再描画時のちらつき解消
            try
            {
                // DoubleBuffered is a non-public property, so it is set through reflection. If
                // that fails, the grid keeps working without double buffering.
                typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, dataGridView1, new object[] { true });
            }
            catch
            {
            }

            int imageColumnWidth = 30;

            DataGridViewImageColumn imageColumn0 = new DataGridViewImageColumn();
            imageColumn0.Width = imageColumnWidth;
            dataGridView1.Columns.Add(imageColumn0);

            DataGridViewImageColumn imageColumn1 = new DataGridViewImageColumn();
            imageColumn1.Width = imageColumnWidth;
            // The enable-state column stays hidden, but rows still fill its image cell.
            imageColumn1.Visible = false;
            dataGridView1.Columns.Add(imageColumn1);

            DataGridViewTextBoxColumn textColumn0 = new DataGridViewTextBoxColumn();
            textColumn0.Resizable = DataGridViewTriState.True;
            textColumn0.MinimumWidth = 120;
            textColumn0.Width = 180;
            textColumn0.DividerWidth = 2;
            textColumn0.ReadOnly = true;
            textColumn0.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(textColumn0);

            DataGridViewTextBoxColumn textColumn1 = new DataGridViewTextBoxColumn();
            // The window-name column takes the remaining width, and the filter column sizes to its
            // content with a 30-pixel minimum.
            textColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textColumn1.MinimumWidth = 180;
            textColumn1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(textColumn1);

            DataGridViewImageColumn imageColumn2 = new DataGridViewImageColumn();
            imageColumn2.Width = imageColumnWidth;
            dataGridView1.Columns.Add(imageColumn2);

            DataGridViewTextBoxColumn textColumn2 = new DataGridViewTextBoxColumn();
            textColumn2.MinimumWidth = imageColumnWidth;
            textColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            textColumn2.ReadOnly = true;
            textColumn2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns.Add(textColumn2);

            DataGridViewImageColumn imageColumn3 = new DataGridViewImageColumn();
            imageColumn3.Width = imageColumnWidth;
            dataGridView1.Columns.Add(imageColumn3);
        }



        /// <summary>
        /// Each slot is loaded on its own, so a malformed string skips only that matrix and the
        /// others still load.
        /// </summary>
        private void loadCustomFilters()
        {
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    loadCustomFilter(i); // index = 0 .. 3
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Loads one of the four custom matrices from its saved string. The string holds 25
        /// comma-separated integers in row-major order, so entry (j, i) is at position j * 5 + i.
        /// Each value is the matrix entry times 100. It is clamped to [-200, 200]
        /// and then divided by 100. For example, "110" becomes 1.10 and "-350" becomes -2.00. The
        /// matrix object from winToolsFilterList is changed in place.
        /// </summary>
        public static void loadCustomFilter(int index) // index = 0 .. 3
        {
            int min = -200;
            int max = 200;

            // Fewer than 25 fields throws when the loop reads them, extra fields are ignored, and
            // a non-numeric field throws a FormatException.
            string[] filterData = savedSettings.customFilters[index].Split(',');

            int customFilterIndex = (int)FilterType.Custom1;

            float divisor = 100f;

            // Slot 0 to 3 maps to filter list entry Custom1 + index.
            MAGCOLOREFFECT matrix = winToolsFilterList[customFilterIndex + index];

            for (int j = 0; j < 5; j++)
            {
                for (int i = 0; i < 5; i++)
                {
                    int value = Convert.ToInt32(filterData[j * 5 + i]);

                    if (value < min)
                    {
                        value = min;
                    }
                    else if (value > max)
                    {
                        value = max;
                    }

                    matrix.transform[j, i] = value / divisor;
                }
            }
        }

        /// <summary>
        /// Does nothing when exactly Custom4 - Custom1 + 1 strings are saved. Otherwise it resets
        /// the list to that many empty strings, sets entries in each custom matrix in
        /// winToolsFilterList and saves each one through saveCustomFilter. On any exception the
        /// list is cleared and saved, so the next call sees a wrong count and tries again.
        /// </summary>
        private void initCustomFiltersCollection()
        {
            try
            {
                if (savedSettings.customFilters.Count == FilterType.Custom4 - FilterType.Custom1 + 1)
                {
                    return;
                }

                savedSettings.customFilters.Clear();

                for (int custom = (int)FilterType.Custom1; custom <= (int)FilterType.Custom4; custom++)
                {
                    savedSettings.customFilters.Add("");
                }

                int customFilterIndex = (int)FilterType.Custom1;

                for (int custom = 0; custom <= FilterType.Custom4 - FilterType.Custom1; custom++)
                {
                    int index = customFilterIndex + custom;

                    MAGCOLOREFFECT matrix = winToolsFilterList[index];

                    // All four get entry [4, 1] = 1 first, and the checks below override entries.
                    // For example, slot 1 ends with [4, 1] = 1.1, and slot 3 ends with [4, 0] =
                    // 1.1, [4, 1] = 1 and [4, 2] = 1.1. Other entries keep the values the matrix
                    // already held.
                    matrix.transform[4, 1] = 1f;

                    if (custom == 0)
                    {
                        matrix.transform[4, 0] = 1.1f;
                    }

                    if (custom == 1)
                    {
                        matrix.transform[4, 1] = 1.1f;
                    }

                    if (custom == 2)
                    {
                        matrix.transform[4, 2] = 1.1f;
                    }

                    if (custom == 3)
                    {
                        matrix.transform[4, 0] = 1.1f;
                        matrix.transform[4, 2] = 1.1f;
                    }

                    saveCustomFilter(winToolsFilterList[index], custom);
                }
            }
            catch
            {
                try
                {
                    savedSettings.customFilters.Clear();
                    savedSettings.Save();
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Writes the inverse of loadCustomFilter's format: 25 entries in row-major order, each
        /// multiplied by 100 and rounded, joined by commas, then saved right away. For example, 1.1
        /// becomes "110". Values are not clamped here, while loading clamps them to the range -200
        /// to 200.
        /// </summary>
        public static void saveCustomFilter(MAGCOLOREFFECT customFilter, int index) // index = 0 .. 3
        {
            StringBuilder sb = new StringBuilder(250);

            for (int j = 0; j < 5; j++)
            {
                for (int i = 0; i < 5; i++)
                {
                    // A comma goes before every value except the first, so the string has no
                    // leading or trailing comma.
                    if (j != 0 || i != 0)
                    {
                        sb.Append(",");
                    }

                    sb.Append(Math.Round(customFilter.transform[j, i] * 100));
                }
            }

            savedSettings.customFilters[index] = sb.ToString();

            savedSettings.Save();
        }
    }//Form
}//namespace
