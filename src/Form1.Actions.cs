/*
 * Holds the main form's actions on the foreground window, the cover form behind it, hotkeys, theme
 * and the tray and context menus. Per-window settings live in savedSettings.itemList as
 * comma-separated strings. getSavedDataIndexByProcessAndWindow finds an entry by process name and
 * title, and stepsFilter, refreshFilter and changeTopWindowStatus edit that entry, save it,
 * rebuild the grid and reapply the filter form. The cover form is looked up by backFormName in
 * Application.OpenForms. onBackground creates or moves it, setTransparent and setColorbackForm
 * style it, and the click, double-click and size handlers close it. The shared initOk flag keeps
 * BackForm_SizeChanged from closing the cover while onBackground is still setting it up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using Microsoft.Win32;
using System.Linq;
using System.Reflection;
using windowinvert.Properties;

namespace windowinvert
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Each output channel is 0.3·R + 0.59·G + 0.11·B of the source pixel, and alpha passes
        /// through unchanged. For example, pure red (255,0,0) becomes about (76,76,76), and white
        /// stays white because the weights add up to 1. The caller owns the returned bitmap, and
        /// the original is left as it was.
        /// </summary>
        private Bitmap convertBitmapToGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                //create the grayscale ColorMatrix
                ColorMatrix colorMatrix = new ColorMatrix(new float[][]{
                                                        new float[] {.3f, .3f, .3f, 0, 0},
                                                        new float[] {.59f, .59f, .59f, 0, 0},
                                                        new float[] {.11f, .11f, .11f, 0, 0},
                                                        new float[] {0, 0, 0, 1, 0},
                                                        new float[] {0, 0, 0, 0, 1}});

                //create some image attributes
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    //set the color matrix attribute
                    attributes.SetColorMatrix(colorMatrix);

                    //draw the original image on the new image
                    //using the grayscale color matrix
                    g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                                0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
                    // Returning inside both using blocks still disposes the Graphics and the
                    // ImageAttributes, but not the bitmap, which has already been fully drawn.
                    return newBitmap;
                }
            }
        }
        /// <summary>
        /// Captures the screen pixels under currentForegroundWindow, not under GetForegroundWindow,
        /// so that field must already be set. Any window lying on top of that area is captured as
        /// well.
        /// </summary>
        private Bitmap getScreenshot()
        {
            RECT r = new RECT();

            GetWindowRect(currentForegroundWindow, ref r);

            // RECT holds edges, so the size is a difference: edges (100,50,900,650) give an
            // 800×600 rectangle at (100,50). A zero width or height makes the Bitmap constructor
            // throw.
            Rectangle rect = new Rectangle(r.Left, r.Top, r.Right - r.Left, r.Bottom - r.Top);
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);

            using (Graphics gfx = Graphics.FromImage(bmp))
            {
                gfx.CopyFromScreen(new Point(rect.Left, rect.Top), Point.Empty, rect.Size);

            }
            return bmp;
        }

        /// <summary>
        /// A window with no saved entry counts as not excluded. For a saved entry, any exclude
        /// value other than "0" counts as excluded, including the "1" that getDefaultData writes.
        /// </summary>
        private bool getSavedDataExcludeStatusByWindowHandle(IntPtr intPtr)
        {
            int savedDataIndex = getSavedDataIndexByWindowHandle(intPtr);
            if (savedDataIndex < 0) {
                return false;
            }
            return savedSettings.itemList[savedDataIndex].Split(new char[] { ',' })[indexDataExclude] != "0";
        }

        /// <summary>
        /// Passes true for alignment, so each entry's window-name match type is applied rather than
        /// only an exact title match.
        /// </summary>
        private int getSavedDataIndexByWindowHandle(IntPtr intPtr)
        {
            string windowName = getWindowText(intPtr);
            string processName = getProcessName(intPtr);
            return getSavedDataIndexByProcessAndWindow(processName, windowName, true);

        }

        /// <summary>
        /// Steps the saved filter type of the foreground window's entry forward (true) or backward
        /// through 0..Custom4, wrapping at both ends and skipping types listed in ignoredFilters.
        /// For example, going forward from Custom4 wraps to 0, and if "0" is ignored it goes on to
        /// 1. The default "-1" becomes 0 going forward, and going backward it becomes -2, which
        /// wraps to Custom4. Windows that are not activated, have no entry or are excluded, and any
        /// exception, all go to actionTick instead.
        /// </summary>
        private void stepsFilter(bool direction)
        {
            try
            {
                if (!ClassKey.activated)
                {
                    actionTick();
                    return;
                }

                int index = getSavedDataIndexByWindowHandle(currentForegroundWindow);
                if (index < 0)
                {
                    actionTick();
                    return;
                }
                string[] oneData = savedSettings.itemList[index].Split(new char[] { ',' });
                if (oneData[indexDataExclude] != "0")
                {
                    actionTick();
                    return;
                }

                
                // The stored value is text, so a field that is not numeric throws here and ends in
                // the catch.
                int filterType = Convert.ToInt32(oneData[indexDataFilterType]);

                while (true)
                {
                    if (direction)
                    {
                        filterType++;
                        if (filterType > (int)FilterType.Custom4)
                        {
                            filterType = 0;
                        }
                    }
                    else
                    {
                       filterType -= 1;
                        if (filterType < 0)
                        {
                            filterType = (int)FilterType.Custom4;
                        }
                    }
                    if (!savedSettings.ignoredFilters.Contains(filterType.ToString()))
                    {
                        break;
                    }
                }
                // Writes the new type back into the split fields and rejoins them in the same
                // order, so the other fields are unchanged.
                oneData[indexDataFilterType] = filterType.ToString();
                string oneDataString = string.Join(",", oneData);

                savedSettings.itemList[index] = oneDataString;

                // The saved list, the grid and the filter form are updated in that order, so the
                // grid and the form read the value that was just saved.
                savedSettings.Save();

                dataGridViewBuild();

                configAndShowFilterForm();
                
            }
            catch
            {
                actionTick();
            }
            
        }

        /// <summary>
        /// Reapplies the filter to the foreground window. The monitor check and the filtered list
        /// use a fresh GetForegroundWindow handle, while the entry lookup uses
        /// currentForegroundWindow.
        /// </summary>
        private void refreshFilter()
        {
            try
            {
                if (!ClassKey.activated)
                {
                    actionTick();
                    return;
                }
                nint handle = GetForegroundWindow();

                if (!checkValidInvertedMonitor(handle))
                {
                    actionTick();
                    return;
                }

                int index = getSavedDataIndexByWindowHandle(currentForegroundWindow);
                // Unlike stepsFilter, a window with no saved entry still goes on, and only an
                // entry marked excluded stops the refresh.
                if (index >= 0)
                {
                    string[] oneData = savedSettings.itemList[index].Split(new char[] { ',' });
                    if (oneData[indexDataExclude] != "0")
                    {
                        actionTick();
                        return;
                    }
                }

                // Removes the handle from filteredWindowList before the hide and reshow, so the
                // following calls do not find it already recorded there.
                if (filteredWindowList.Contains(handle))
                {
                    filteredWindowList.Remove(handle);
                }

                showHideFilterForm(false);

                configAndShowFilterForm();
                
            }
            catch
            {
                actionTick();
            }
        }

        

        /// <summary>
        /// Toggles the exclude flag of the foreground window's entry, creating the entry if there
        /// is none. The default exclude value is "1", so the first toggle on an unknown window
        /// stores "0". Guard failures and exceptions go to actionTick.
        /// </summary>
        private void changeTopWindowStatus()
        {
            try
            {
                if (!ClassKey.activated)
                {
                    actionTick();
                    return;
                }
                nint handle = GetForegroundWindow();

                if (!checkValidInvertedMonitor(handle))
                {
                    actionTick();
                    return;
                }

                // Skips the inverted form itself and a zero handle, since neither should get a
                // saved entry.
                if (getInvertedFormHandle() == currentForegroundWindow || currentForegroundWindow == IntPtr.Zero)
                {
                    actionTick();
                    return;
                }

                string windowName = getWindowText(currentForegroundWindow);
                // With ignoreEmptyTitle set, untitled windows get no entry, because such an entry
                // would be matched against an empty title.
                if (savedSettings.ignoreEmptyTitle && String.IsNullOrEmpty(windowName))
                {
                    actionTick();
                    return;
                }

                string processName = getProcessName(currentForegroundWindow);
                if (String.IsNullOrEmpty(processName))
                {
                    actionTick();
                    return;
                }
                // Looks up with match types applied, so a window already covered by a Contains,
                // StartsWith or EndsWith entry toggles that entry instead of getting a new one.
                int index = getSavedDataIndexByProcessAndWindow(processName, windowName, true);
                string[] oneData = null;

                if (index < 0)
                {
                    // Fills the process and window fields of a copy of the default fields, keeping
                    // the default match mode. The current title is stored as it stands.
                    string[] newData = getDefaultData().Split(new char[] { ',' });
                    newData[indexDataProcessName] = processName;
                    newData[indexDataWindowName] = windowName;
                    savedSettings.itemList.Add(string.Join(",", newData));
                    // Points index at the entry just appended, so the write further down replaces
                    // it with the toggled fields.
                    index = savedSettings.itemList.Count - 1;
                    oneData = newData;
                }
                else
                {
                    // For an existing entry the handle is dropped from filteredWindowList before
                    // the flag changes.
                    if (filteredWindowList.Contains(currentForegroundWindow))
                    {
                        filteredWindowList.Remove(currentForegroundWindow);
                    }
                    oneData = savedSettings.itemList[index].Split(new char[] { ',' });

                    
                }

                // Only the exact text "0" counts as included, so any other value, not just "1",
                // toggles to "0".
                if (oneData[indexDataExclude] == "0")
                {
                    oneData[indexDataExclude] = "1";
                }
                else
                {
                    oneData[indexDataExclude] = "0";
                }

                // Saves before rebuilding the grid and hiding and reshowing the filter form, so
                // both of these read the new flag.
                savedSettings.itemList[index] = string.Join(",", oneData);

                savedSettings.Save();

                dataGridViewBuild();

                showHideFilterForm(false);

                configAndShowFilterForm();


            }
            catch
            {
                actionTick();
            }

        }

        /// <summary>
        /// Scans the list in order and returns the first entry whose process name equals
        /// processName exactly (case-sensitive), or -1 when none matches. With alignment, the
        /// entry's match type selects Contains, StartsWith or EndsWith against windowName, and any
        /// other type means equality. Without alignment only equality is used. For example, a
        /// stored "Report" marked StartWithText matches the title "Report 2". An entry that is too
        /// short to split into these fields throws, and the empty catch skips it.
        /// </summary>
        private int getSavedDataIndexByProcessAndWindow(string processName, string windowName, bool alignment = false)
        {
            int dataIndex = -1;
            bool isMatch = false;

            for (int index = 0; index < savedSettings.itemList.Count; index++)
            {
                try
                {
                    string[] oneData = savedSettings.itemList[index].Split(new char[] { ',' });
                    if (oneData[indexDataProcessName] != processName)
                    {
                        continue;
                    }
                    if (alignment)
                    {
                        if (oneData[indexDataWindowNameType] == ContainsText)
                        {
                            isMatch = windowName.Contains(oneData[indexDataWindowName]);
                        }
                        else if (oneData[indexDataWindowNameType] == StartWithText)
                        {
                            isMatch = windowName.StartsWith(oneData[indexDataWindowName]);
                        }
                        else if (oneData[indexDataWindowNameType] == EndWithText)
                        {
                            isMatch = windowName.EndsWith(oneData[indexDataWindowName]);
                        }
                        else
                        {
                            isMatch = (oneData[indexDataWindowName] == windowName);
                        }
                    }
                    else
                    {
                        isMatch = (oneData[indexDataWindowName] == windowName);
                    }

                    // isMatch is assigned on every path before this check, so a value left from an
                    // earlier entry never carries over.
                    if (isMatch)
                    {
                        dataIndex = index;
                        break;
                    }

                }
                catch
                {
                }

            }
            return dataIndex;
        }

        /// <summary>
        /// Builds the six default fields once and caches them in defaultData: exclude "1", empty
        /// process and window names, match mode "0", picture mode "-1" and no-resize "0". Callers
        /// split and edit the result, so the cached string itself never changes.
        /// </summary>
        private string getDefaultData()
        {
            if (String.IsNullOrEmpty(defaultData))
            {
                StringBuilder oneData = new StringBuilder();

                oneData.Append("1");//是否排除
                oneData.Append(",");
                oneData.Append("");//进程名称
                oneData.Append(",");
                oneData.Append("");//窗口名称
                oneData.Append(",");
                oneData.Append("0");//窗口名称匹配模式
                oneData.Append(",");
                oneData.Append("-1");//画面模式
                oneData.Append(",");
                oneData.Append("0");//禁止调整大小
                defaultData = oneData.ToString();

                
            }
            return defaultData;


        }

        /// <summary>
        /// Shows a cover form behind the foreground window, or closes it when showHideBackForm is
        /// set and it is already open. initOk stays false for the whole setup, and the finally
        /// block sets it back to true on every exit, so BackForm_SizeChanged ignores the size
        /// changes made here.
        /// </summary>
        void onBackground()
        {
            try
            {
                if (!ClassKey.activated)
                {
                    actionTick();
                    return;
                }
                initOk = false;
                Form backForm = Application.OpenForms[backFormName];

                if (savedSettings.showHideBackForm && backForm != null)
                {
                    backForm.Close();
                    return;
                }

                nint handle = GetForegroundWindow();

                // With several monitors and extended off, the foreground window must fit inside
                // one screen's working area. With one monitor, a full-screen foreground window
                // makes the method return without a cover.
                if (Screen.AllScreens.Count() > 1)
                {
                    if (!savedSettings.extended)
                    {
                        //非扩展模式下
                        if (!checkWindowOnSingleScreen(handle))
                        {
                            actionTick();
                            return;
                        }
                    }
                }
                else
                {
                    if (checkForegroundWindowFullScreen(handle))
                    {
                        //退出全屏时会触发背景覆盖窗口
                        return;
                    }
                }

                if (backForm == null)
                {
                    // A new cover form is created only when none is open, and an open one is
                    // reused and repositioned below.
                    backForm = new Form();
                    // DoubleBuffered is protected, so it is set through reflection on Control.
                    typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(backForm, true, null);
                    backForm.Text = Application.ProductName + " - " + LangClass.getTextFromDict(backFormName);
                    backForm.Name = backFormName;
                    // Making btnCloseBackForm the CancelButton lets Esc press that button.
                    backForm.CancelButton = btnCloseBackForm;
                    backForm.Icon = Resources.iconmulti;
                    backForm.ContextMenuStrip = panelCtxMenuStrip;
                    backForm.Click += BackForm_Click;
                    backForm.DoubleClick += BackForm_DoubleClick;

                    if (Screen.AllScreens.Count() > 1)
                    {
                        // In extended mode one borderless form spans the whole virtual screen,
                        // covering every monitor.
                        if (savedSettings.extended)
                        {
                            backForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            backForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                            backForm.Location = SystemInformation.VirtualScreen.Location;
                            backForm.Size = SystemInformation.VirtualScreen.Size;
                        }
                        else
                        {
                            backForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            backForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                        }
                    }
                    else
                    {
                        backForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        backForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                    }
                    // A location set before the form is shown is kept only with a manual start
                    // position. Mono keeps a form with a fixed border at its size, and the window
                    // manager then does not maximize it: it starts with the bounds it is to cover.
                    backForm.StartPosition = FormStartPosition.Manual;
                    // Only the maximized case is given the working area of the screen that holds
                    // the foreground window, so the form starts on that screen.
                    if (backForm.WindowState == FormWindowState.Maximized)
                    {
                        backForm.Bounds = Screen.FromHandle(handle).WorkingArea;
                    }
                    // SizeChanged is attached just before Show, and it only acts once initOk is
                    // set back to true.
                    backForm.SizeChanged += BackForm_SizeChanged;
                    backForm.Show();

                }
                //多显示器，非扩展模式下，需要计算每个全屏程序的屏幕位置，将覆盖窗口移到对应的位置
                if (Screen.AllScreens.Count() > 1 && !savedSettings.extended)
                {
                    // Maximize only takes effect on the form's current screen, so the form is
                    // restored, moved to the working area of the foreground window's screen, and
                    // then maximized there. For example, with the window on a second screen whose
                    // working area starts at (1920,0), the form moves there and fills that screen.
                    backForm.WindowState = FormWindowState.Normal;
                    Screen screen = Screen.FromHandle(handle);
                    backForm.Location = screen.WorkingArea.Location;
                    backForm.WindowState = FormWindowState.Maximized;

                }
                setColorbackForm();
                setTransparent();
                // Brings the cover to the front, then brings the original window back in front of
                // it, so the cover sits just behind that window.
                SetForegroundWindow(backForm.Handle);
                SetForegroundWindow(handle);
            }
            catch
            {
                actionTick();
            }
            finally
            {
                initOk = true;
            }
        }

        /// <summary>
        /// In transparent mode, Opacity is backFormOpacity tenths (7 gives 0.7), the background
        /// image is dropped, and WS_EX_LAYERED with WS_EX_TRANSPARENT lets mouse input pass through
        /// to the windows below. Otherwise the form is opaque, both style bits are cleared, and a
        /// background image is chosen.
        /// </summary>
        private void setTransparent()
        {
            Form backForm = Application.OpenForms[backFormName];
            if (backForm == null)
            {
                return;
            }
            if (savedSettings.backFormTransparent)
            {
                backForm.Opacity = savedSettings.backFormOpacity * 0.1;
                backForm.BackgroundImage = null;
                //add transparent style
                int GWL_EXSTYLE = -20;
                int WS_EX_LAYERED = 0x00080000;
                int WS_EX_TRANSPARENT = 0x00000020;
                int exStyle = GetWindowLong(backForm.Handle, GWL_EXSTYLE);
                SetWindowLong(backForm.Handle, GWL_EXSTYLE, exStyle | WS_EX_LAYERED | WS_EX_TRANSPARENT);
            }
            else
            {
                backForm.Opacity = 1.0;
                //delete transparent style
                int GWL_EXSTYLE = -20;
                int WS_EX_LAYERED = 0x00080000;
                int WS_EX_TRANSPARENT = 0x00000020;
                int exStyle = GetWindowLong(backForm.Handle, GWL_EXSTYLE);
                // Masks out only those two bits and keeps every other extended style already set.
                SetWindowLong(backForm.Handle, GWL_EXSTYLE, exStyle & (~WS_EX_LAYERED & ~WS_EX_TRANSPARENT));

                //add background picture
                if (savedSettings.backgroundImageNumber >= 0)
                {
                    // backgroundImageNumber indexes both image arrays, and backgroundImageInverted
                    // chooses which array to use. A negative number means no image.
                    if (savedSettings.backgroundImageInverted)
                    {
                        backForm.BackgroundImage = invertBackImages[savedSettings.backgroundImageNumber];
                    }
                    else
                    {
                        backForm.BackgroundImage = normalBackImages[savedSettings.backgroundImageNumber];

                    }

                }
                else
                {
                    backForm.BackgroundImage = null;
                }
            }
        }

        /// <summary>
        /// Paints the open cover form with the chosen panel color. A bad color index or a value
        /// that is not a number throws, and the empty catch leaves the color as it was.
        /// </summary>
        private void setColorbackForm()
        {
            try
            {
                Form backForm = Application.OpenForms[backFormName];
                if (backForm == null)
                {
                    return;
                }
                backForm.BackColor = GetBackColor(savedSettings.backgroundPanelColorIndex);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stored colors are ARGB integers written as text. For example, "-16777216" is 0xFF000000,
        /// which is opaque black.
        /// </summary>
        private Color GetBackColor(int index)
        {
            return Color.FromArgb(Convert.ToInt32(savedSettings.backgroundPanelColors[index]));
        }

        /// <summary>
        /// Closes the cover only when the saved close mode is DoubleClick, and BackForm_Click does
        /// the same for Click. With any other mode, clicks on the cover do nothing.
        /// </summary>
        private void BackForm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (savedSettings.closeBackFormInt == (int)closeBackFormEnum.DoubleClick)
                {
                    closeBackFormIfExist();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void BtnCloseBackForm_Click(object sender, EventArgs e)
        {
            try
            {
                closeBackFormIfExist();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Activates the cover before closing it. The method does nothing when no form named
        /// backFormName is open.
        /// </summary>
        private void closeBackFormIfExist()
        {
            Form backForm = Application.OpenForms[backFormName];
            if (backForm == null)
            {
                return;
            }
            SetForegroundWindow(backForm.Handle);
            backForm.Close();
        }

        private void BackForm_Click(object sender, EventArgs e)
        {
            try
            {
                if (savedSettings.closeBackFormInt == (int)closeBackFormEnum.Click)
                {
                    closeBackFormIfExist();
                }

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// After setup, any resize of the cover, such as restoring it from maximized, closes it.
        /// </summary>
        private void BackForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                closeBackFormIfExist();
            }

            catch
            {

            }
        }

        /// <summary>
        /// Returns true only when the whole window rectangle lies inside the working area of the
        /// screen that Screen.FromHandle picks for it. A window straddling two monitors, or one
        /// that overlaps the taskbar area, gives false.
        /// </summary>
        private bool checkWindowOnSingleScreen(nint windowHandle)
        {
            // Check mode with second monitor but not in extend mode

            RECT r = new RECT();
            Screen screen = Screen.FromHandle(windowHandle);

            GetWindowRect(windowHandle, ref r);

            Rectangle rect = new Rectangle(r.Left, r.Top, r.Right - r.Left, r.Bottom - r.Top);

            return screen.WorkingArea.Contains(rect);
        }

        /// <summary>
        /// Registers each enabled hotkey under id firstKeyId + index. Each id is unregistered
        /// first, so calling this again after the settings change replaces the old binding, and
        /// disabled hotkeys end up unregistered. MOD_NOREPEAT is added to the stored modifier, so
        /// holding a key down fires once.
        /// </summary>
        private void hotkeyInit()
        {
            initHotkeyDataList();

            for (int index = 0; index < hotkeyNumber; index++)
            {
                string[] oneData = savedSettings.hotkeyDataList[index].Split(new char[] { ',' });
                UnregisterHotKey(this.Handle, firstKeyId + index);
                if (oneData[indexHotkeyEnable] == "0")
                {
                    continue;
                }
                UnregisterHotKey(this.Handle, firstKeyId + index);
                int modifierValue = Convert.ToInt32(oneData[indexHotkeyModifier]);
                int keyCodeValue = Convert.ToInt32(oneData[indexHotkeyKeyCode]);
                RegisterHotKey(this.Handle, firstKeyId + index, modifierValue + MOD_NOREPEAT, keyCodeValue);
            }
        }

        /// <summary>
        /// Keeps the stored list only when it has exactly hotkeyNumber entries. Any other count
        /// replaces every entry with defaults and saves them. Each default is enable "1", the
        /// modifier the variable name gives as Control+Shift, and one key from F5 to F9, one per
        /// hotkey index.
        /// </summary>
        private void initHotkeyDataList()
        {
            if (savedSettings.hotkeyDataList.Count == hotkeyNumber)
            {
                return;
            }
            savedSettings.hotkeyDataList.Clear();
            string ctrlShiftModifierValueString = "6";
            int[] keyCodeArr = new int[] { Convert.ToInt32(Keys.F5), Convert.ToInt32(Keys.F6), Convert.ToInt32(Keys.F7), Convert.ToInt32(Keys.F8), Convert.ToInt32(Keys.F9) };

            for (int index = 0; index < hotkeyNumber; index++)
            {
                StringBuilder oneData = new StringBuilder();
                oneData.Append("1");
                oneData.Append(",");
                oneData.Append(ctrlShiftModifierValueString);
                oneData.Append(",");
                oneData.Append(keyCodeArr[index].ToString());
                savedSettings.hotkeyDataList.Add(oneData.ToString());
            }

            savedSettings.Save();
        }
        /// <summary>
        /// Applies the theme to the form, its menus and the grid, then swaps the toolbar, status
        /// and about icons for the dark or light set. Every affected button's Name must be a key in
        /// the chosen dictionary.
        /// </summary>
        private void setTheme()
        {
            Theme.setForm(this);

            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(statusStrip1);
            Theme.setMenuTheme(panelCtxMenuStrip);
            Theme.setMenuTheme(iconCtxMenuStrip);
            Theme.setMenuTheme(filterCtxMenuStrip);
            
            setdataGridViewTheme();

            Dictionary<string, Image> imageDict = lightImageDict;

            // Grid checkbox images are refreshed only after initialization; each cell is in its
            // own try, so one bad row does not stop the rest.
            if (initOk)
            {
                foreach(DataGridViewRow indexRow in dataGridView1.Rows)
                {
                    try
                    {
                        DataGridViewCell checkBoxCell = indexRow.Cells[indexColumnCheckBox];
                        checkBoxCell.Value = getCheckBoxCellImage(checkBoxCell as DataGridViewImageCell);
                    }
                    catch
                    {
                    }
                }
            }

            if (savedSettings.darkTheme)
            {
                // The search box is shaded relative to the form's BackColor, lighter by 30 in dark
                // mode and darker by 10 in light mode.
                tbSearch.BackColor = Theme.addGreyLevel(BackColor, 30);
                tbSearch.ForeColor = Color.White;
                imageDict = darkImageDict;
            }
            else
            {
                tbSearch.BackColor = Theme.addGreyLevel(BackColor, -10);
                tbSearch.ForeColor = Color.Black;
            }

            foreach (ToolStripDropDownButton oneButton in toolStripDropDownButtonList)
            {
                oneButton.Image = imageDict[oneButton.Name];
            }
            foreach (ToolStripDropDownButton oneButton in statusStripInvertedScreenItemList)
            {
                oneButton.Image = imageDict[oneButton.Name];
            }
            aboutMenu.Image = imageDict[aboutMenu.Name];
        }

        /// <summary>
        /// Recomputes the form's font size and then gives each menu and strip the font returned for
        /// it.
        /// </summary>
        private void fontSettings()
        {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
            panelCtxMenuStrip.Font = Theme.getFont(panelCtxMenuStrip);

            statusStrip1.Font = Theme.getFont(statusStrip1);
            iconCtxMenuStrip.Font = Theme.getFont(iconCtxMenuStrip);
            filterCtxMenuStrip.Font = Theme.getFont(filterCtxMenuStrip);

        }
        private void setdataGridViewTheme()
        {
            dataGridView1.DefaultCellStyle.BackColor = this.BackColor;
            dataGridView1.DefaultCellStyle.ForeColor = this.ForeColor;
            dataGridView1.BackgroundColor = this.BackColor;
            dataGridView1.ForeColor = this.ForeColor;

            // Selection colors match the normal colors, so selected rows look the same as the
            // others.
            dataGridView1.DefaultCellStyle.SelectionBackColor = BackColor;//选中行的颜色 
            dataGridView1.DefaultCellStyle.SelectionForeColor = ForeColor;//选中行的字体颜色
        }



        /// <summary>
        /// A user close with minimizeClose set is turned into a hide, unless the tray Exit item set
        /// exitCtxMenuClicked. Every other close shuts down the magnifier and the inverted screen,
        /// calls setColorFiltering with HotkeyEnabledKey and 1, unhooks the event hook, unregisters
        /// all hotkeys and disposes the tray icon.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing && !exitCtxMenuClicked && savedSettings.minimizeClose)
                {
                    e.Cancel = true;
                    this.Hide();
                }
                else
                {
                    NativeMethods.MagUninitialize();

                    closeInvertedScreen();

                    setColorFiltering(HotkeyEnabledKey, 1);
                    UnhookWinEvent(m_hhook);
                    for (int index = 0; index < hotkeyNumber; index++)
                    {
                        UnregisterHotKey(this.Handle, firstKeyId + index);
                    }
                    notifyIcon1.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reapplies sourceRect to the magnifier window and invalidates it on each tick. Its
        /// interval comes from filterRefreshTime after the settings dialog.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                //锁定屏幕滚动过程中，magnifier有时不会刷新
                NativeMethods.MagSetWindowSource(hwndFilterForm, sourceRect);
                NativeMethods.InvalidateRect(hwndFilterForm, IntPtr.Zero, true);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Syncs the check marks with the saved settings and TopMost each time the menu opens.
        /// </summary>
        private void othersMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                classicFontMenu.Checked = savedSettings.classicFontStyle;
                darkThemeMenu.Checked = savedSettings.darkTheme;
                topMenu.Checked = TopMost;
            }
            catch
            {
            }
        }

        private void othersMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Closes the whole menu chain first, so it is out of the way before any dialog
                // opens.
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem == darkThemeMenu)
                {
                    savedSettings.darkTheme = !savedSettings.darkTheme;
                    savedSettings.Save();
                    setTheme();
                }
                else if (e.ClickedItem == classicFontMenu)
                {
                    savedSettings.classicFontStyle = !savedSettings.classicFontStyle;
                    savedSettings.Save();
                    fontSettings();
                }
                else if (e.ClickedItem == hideMenu)
                {
                    this.Hide();
                }
                else if (e.ClickedItem == topMenu)
                {
                    TopMost = !TopMost;
                }
                else if (e.ClickedItem == settingsMenu)
                {
                    // Checks activation before opening the settings dialog. The other items in
                    // this menu do not check it.
                    if (!ClassKey.activated)
                    {
                        actionTick();
                        return;
                    }
                    FormSettings newForm = new FormSettings(this);
                    newForm.ShowDialog(this);
                    // Reset all and Upgrade end the program from inside the dialog; under Mono that
                    // closes the forms but ends only the dialog's loop, so the process ends here.
                    if (IsDisposed)
                    {
                        Environment.Exit(0);
                    }
                    else if (newForm.DialogResult == DialogResult.OK)
                    {
                        // After OK, hotkeys are re-registered, the cover form is recolored and the
                        // refresh interval is reapplied, so the new settings take effect without a
                        // restart.
                        hotkeyInit();
                        setColorbackForm();
                        timer1.Interval = savedSettings.filterRefreshTime;
                    }
                }

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }

        }

        //启动后重启explorer可解决闪烁问题
        //若Both修改系统暗黑模式，刚修改后，已经打开的程序可能会有白色界面闪现
        private void changeSystemDarkMode(DarkModeEnum modeEnum)
        {
            // Flips the apps dark-mode registry value: 1 becomes 0, and anything else, including a
            // missing value, becomes 1. With Both, the system value gets the same number, so the
            // two end up equal even if they differed before. A value that is not a DWORD makes the
            // int cast throw.
            int valueToSet = 1;
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(keyNamePersonalize, true);
            if(registryKey == null)
            {
                return;
            }

            object keyValue = registryKey.GetValue(valueNameApp);
            if (keyValue != null)
            {
                if ((int)keyValue == 1)
                {
                    valueToSet = 0;
                }
            }
            
            registryKey.SetValue(valueNameApp, valueToSet, RegistryValueKind.DWord);
            if (modeEnum == DarkModeEnum.Both)
            {
                registryKey.SetValue(valueNameSystem, valueToSet, RegistryValueKind.DWord);
            }

            registryKey.Close();



        }

        /// <summary>
        /// Handles left clicks only. The modifiers must match exactly: Ctrl+Shift toggles apps dark
        /// mode, Ctrl+Alt toggles apps and system, and Ctrl alone toggles the magnifier unless it
        /// is disabled. Any other combination, such as Ctrl+Shift+Alt, falls through to showing or
        /// hiding the main form.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lbInfo.Text = "";
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                if (ModifierKeys == (Keys.Control | Keys.Shift))
                {
                    changeSystemDarkMode(DarkModeEnum.AppsOnly);
                }
                else if (ModifierKeys == (Keys.Control | Keys.Alt))
                {
                    changeSystemDarkMode(DarkModeEnum.Both);
                }
                else if (ModifierKeys == Keys.Control)
                {
                    if (savedSettings.disableMagnifier)
                    {
                        return;
                    }
                    actionTick();
                    showHideMagnifier();
                }
                else
                {
                    Visible = !Visible;
                    if (Visible)
                    {
                        // Flipping TopMost twice leaves the setting as it was but brings the form
                        // above other windows.
                        TopMost = !TopMost;
                        TopMost = !TopMost;
                        WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                }


            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Localizes the cover menu and sets its check marks from the saved close mode and
        /// transparency. Items tagged with backColorEnum get a swatch of their color and a 1-based
        /// label, so tag 0 shows "Color 1".
        /// </summary>
        private void panelCtxMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                
                closeNowCtxMenu.Text = LangClass.getTextFromDict("CloseNow");
                noneCtxMenu.Text = LangClass.getTextFromDict("None");
                clickToCloseCtxMenu.Text = LangClass.getTextFromDict("ClickClose");
                doubleClickToCloseCtxMenu.Text = LangClass.getTextFromDict("DoubleClickClose");
                transparentCtxMenu.Text = LangClass.getTextFromDict("Transparent");
                transparentLevelCtxMenu.Text = LangClass.getTextFromDict("TransparentLevel");
                backgroundImageCtxMenu.Text = LangClass.getTextFromDict("BackgroundImage");
                noneCtxMenu.Checked = savedSettings.closeBackFormInt == (int)closeBackFormEnum.None;
                clickToCloseCtxMenu.Checked = savedSettings.closeBackFormInt == (int)closeBackFormEnum.Click;
                doubleClickToCloseCtxMenu.Checked = savedSettings.closeBackFormInt == (int)closeBackFormEnum.DoubleClick;
                transparentCtxMenu.Checked = savedSettings.backFormTransparent;
                foreach (ToolStripItem indexMenu in panelCtxMenuStrip.Items)
                {
                    try
                    {
                        if (indexMenu.Tag == null)
                        {
                            continue;
                        }
                        if (!(indexMenu.Tag is backColorEnum))
                        {
                            continue;
                        }
                        // Casting the boxed enum to int works because the enum's underlying type
                        // is int.
                        int colorIndex = (int)indexMenu.Tag;
                        indexMenu.Image = ClassMyImages.getFullSquare(GetBackColor(colorIndex));
                        indexMenu.Text = LangClass.getTextFromDict("Color") + " " + (colorIndex + 1).ToString();
                    }
                    catch
                    {
                    }
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Runs after the menu opens. It marks the item of the current panel color with a red
        /// background and clears the background of every other color item.
        /// </summary>
        private void panelCtxMenuStrip_Opened(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripItem indexMenu in panelCtxMenuStrip.Items)
                {
                    try
                    {
                        if (indexMenu.Tag == null)
                        {
                            continue;
                        }
                        if (!(indexMenu.Tag is backColorEnum))
                        {
                            continue;
                        }
                        if((int)indexMenu.Tag == savedSettings.backgroundPanelColorIndex)
                        {
                            indexMenu.BackgroundImage = ClassMyImages.menuBackImage(indexMenu, Color.Red);
                        }
                        else
                        {
                            indexMenu.BackgroundImage = null;
                        }
                    }
                    catch
                    {
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Items are told apart by Name for close-now and transparency, and by the type of their
        /// Tag otherwise. A closeBackFormEnum tag sets the close mode, and a backColorEnum tag sets
        /// and applies the panel color.
        /// </summary>
        private void panelCtxMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem.Name == closeNowCtxMenu.Name)
                {
                    closeBackFormIfExist();
                }
                else if (e.ClickedItem.Name == transparentCtxMenu.Name)
                {
                    savedSettings.backFormTransparent = !savedSettings.backFormTransparent;
                    savedSettings.Save();
                    setTransparent();
                }
                else if (e.ClickedItem.Tag != null)
                {
                    if (e.ClickedItem.Tag is closeBackFormEnum)
                    {
                        savedSettings.closeBackFormInt = (int)e.ClickedItem.Tag;
                        savedSettings.Save();
                    }
                    else if (e.ClickedItem.Tag is backColorEnum)
                    {
                        savedSettings.backgroundPanelColorIndex = (int)e.ClickedItem.Tag;
                        savedSettings.Save();
                        setColorbackForm();
                    }

                }

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Closes the whole menu chain after a leaf item is clicked. Items that have sub-items are
        /// left open. The method walks OwnerItem up to the top item, then closes its
        /// ContextMenuStrip or hides the drop-down of a menu-bar item. Non-menu items and a top
        /// item that is not a ToolStripMenuItem are ignored.
        /// </summary>
        public static void closeRootMenu(ToolStripItem clickedItem)
        {
            try
            {
                if (!(clickedItem is ToolStripMenuItem))
                {
                    return;
                }
                if (((ToolStripMenuItem)clickedItem).HasDropDownItems)
                {
                    return;
                }
                ToolStripItem rootMenu = clickedItem;
                while (rootMenu.OwnerItem != null)
                {
                    rootMenu = rootMenu.OwnerItem;
                }
                if (!(rootMenu is ToolStripMenuItem))
                {
                    return;
                }
                if (rootMenu.Owner is ContextMenuStrip)
                {
                    ((ContextMenuStrip)rootMenu.Owner).Close();
                }
                else
                {
                    ((ToolStripMenuItem)rootMenu).HideDropDown();

                }
            }
            catch
            {
            }

        }

        private void iconCtxMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                showCtxMenu.Text = LangClass.getTextFromDict("Show");
                selectFilterCtxMenu.Text = selectMenu.Text;
                backgroundPanelCtxMenu.Text = LangClass.getTextFromDict(backFormName);
                hotkeyInfoCtxMenu.Text = LangClass.getTextFromDict(toolStripHotkeyInfo.Name);
                disableAutoModeCtxMenu.Text = disableAutoModeMenu.Text;
                startMagnifierCtxMenu.Text = LangClass.getTextFromDict("StartMagnifier");
                stopMagnifierCtxMenu.Text = LangClass.getTextFromDict("StopMagnifier");
                unlockInvertedCtxMenu.Text = LangClass.getTextFromDict("UnlockInverted");
                exitCtxMenu.Text = LangClass.getTextFromDict("Exit");
                invertedScreenCtxMenu.Text = invertedScreenMenu.Text;
                selectFilterCtxMenu.Image = selectWinToolsMenu.Image;

                // Show appears only while the main form is hidden, and the inverted-screen item
                // only with more than one monitor.
                showCtxMenu.Visible = !this.Visible;
                invertedScreenCtxMenu.Visible = Screen.AllScreens.Count() > 1;

                if (savedSettings.disableMagnifier)
                {
                    startMagnifierCtxMenu.Visible = false;
                    stopMagnifierCtxMenu.Visible = false;
                }
                else
                {
                    // Exactly one of start and stop is visible, chosen from whether the magnifier
                    // is running now.
                    bool magnifierRunning = isMagnifier();
                    startMagnifierCtxMenu.Visible = !magnifierRunning;
                    stopMagnifierCtxMenu.Visible = magnifierRunning;
                }

                disableAutoModeCtxMenu.Checked = savedSettings.disableAutoMode;

                Form backForm = Application.OpenForms[backFormName];

                backgroundPanelCtxMenu.Enabled = (backForm != null);

                Form invertedForm = getInvertedForm();

                // Unlock is offered only while an inverted form exists and is disabled.
                unlockInvertedCtxMenu.Visible = invertedForm != null && !invertedForm.Enabled;


            }
            catch
            {
            }
        }

        private void iconCtxMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem == exitCtxMenu)
                {
                    // The flag is set before Close so that Form1_FormClosing runs the full
                    // shutdown instead of hiding.
                    exitCtxMenuClicked = true;
                    Close();
                }
                else if (e.ClickedItem == showCtxMenu)
                {
                    Show();
                }
                else if (e.ClickedItem == startMagnifierCtxMenu)
                {
                    // Start and stop both call showHideMagnifier, which toggles, and the opening
                    // handler shows only the item that fits the current state.
                    showHideMagnifier();
                }
                else if (e.ClickedItem == stopMagnifierCtxMenu)
                {
                    showHideMagnifier();
                }
                else if (e.ClickedItem == hotkeyInfoCtxMenu)
                {
                    showHotkeyInfo();
                }
                else if (e.ClickedItem == unlockInvertedCtxMenu)
                {
                    Form invertedForm = getInvertedForm();
                    if(invertedForm == null)
                    {
                        return;
                    }
                    // Re-enables the inverted form and makes its first child control visible again
                    // before restoreInvertedForm runs.
                    invertedForm.Enabled = true;
                    invertedForm.Controls[0].Visible = true;
                    restoreInvertedForm();
                }
                else if (e.ClickedItem == disableAutoModeCtxMenu)
                {
                    savedSettings.disableAutoMode = !savedSettings.disableAutoMode;
                    savedSettings.Save();
                    setNotifyIcon();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Replaces the destination with copies of the source's menu items and separators, carrying
        /// over text, tag, name, images and check state. The copies have no event handlers or
        /// sub-items, other item types are skipped, and the new items share the same Image objects.
        /// </summary>
        private void copyMenu(ToolStripItemCollection source, ToolStripItemCollection destination)
        {
            destination.Clear();
            foreach (ToolStripItem indexMenu in source)
            {
                try
                {
                    if (indexMenu is ToolStripMenuItem)
                    {
                        ToolStripMenuItem newMenu = new ToolStripMenuItem();
                        newMenu.Text = indexMenu.Text;
                        newMenu.Tag = indexMenu.Tag;
                        newMenu.Name = indexMenu.Name;
                        newMenu.Image = indexMenu.Image;
                        newMenu.BackgroundImage = indexMenu.BackgroundImage;
                        newMenu.Checked = ((ToolStripMenuItem)indexMenu).Checked ;
                        destination.Add(newMenu);
                    }
                    else if (indexMenu is ToolStripSeparator)
                    {
                        ToolStripSeparator newSeparator = new ToolStripSeparator();
                        newSeparator.Text = indexMenu.Text;
                        newSeparator.Tag = indexMenu.Tag;
                        newSeparator.Name = indexMenu.Name;
                        destination.Add(newSeparator);
                    }
                }
                catch
                {
                }
            }

        }

    }


}
