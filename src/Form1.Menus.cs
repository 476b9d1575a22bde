/*
 * Menu and event handlers for the main form. They relabel and check menu items each time a
 * drop-down opens, and they run the actions behind those items. Most actions change
 * `savedSettings`, call `Save()` at once and then apply the change. The inverted-screen backdrop
 * is a plain form built in code and found again by name in `Application.OpenForms`; outside Mono
 * it is shown modally on its own thread and changed through `Invoke`.
 * `showInvertedScreenInProgress` is set while the backdrop is being placed so its `SizeChanged`
 * handler does not close it. `filteredWindowList`, the cache of window handles, is shared by the
 * cached-items menu, the backdrop's restore step and the cache menu.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using windowinvert.Properties;

namespace windowinvert
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Relabels the language items on every opening, so their captions follow the language now
        /// in use. The item whose int `Tag` equals `savedSettings.currentLanguage` gets a red
        /// background image, and the others lose theirs. The custom item gets no language-code
        /// prefix.
        /// </summary>
        private void languagesMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                englishMenu.Text = "[en] " + LangClass.getTextFromDict("English");
                hungarianMenu.Text = "[hu] " + LangClass.getTextFromDict("Hungarian");
                italianMenu.Text = "[it] " + LangClass.getTextFromDict("Italian");
                frenchMenu.Text = "[fr] " + LangClass.getTextFromDict("French");
                koreanMenu.Text = "[ko] " + LangClass.getTextFromDict("Korean");
                simplifiedChineseMenu.Text = "[zhcn] " + LangClass.getTextFromDict("SimplifiedChinese");
                polishMenu.Text = "[pl] " + LangClass.getTextFromDict("Polish");
                slovenianMenu.Text = "[sl] " + LangClass.getTextFromDict("Slovenian");
                dutchMenu.Text = "[nl] " + LangClass.getTextFromDict("Dutch");
                russianMenu.Text = "[ru] " + LangClass.getTextFromDict("Russian");
                turkishMenu.Text = "[tr] " + LangClass.getTextFromDict("Turkish");
                romanianMenu.Text = "[ro] " + LangClass.getTextFromDict("Romanian");
                customMenu.Text = LangClass.getTextFromDict("CustomLanguage");
                // Separators and items with a null `Tag` are left alone. A `Tag` that is not an
                // int makes the cast throw, and the inner catch keeps that one item from stopping
                // the loop.
                foreach (ToolStripItem item in languagesMenu.DropDownItems)
                {
                    if (!(item is ToolStripSeparator))
                    {
                        if (item.Tag != null)
                        {
                            try
                            {
                                if ((int)item.Tag == savedSettings.currentLanguage)
                                {
                                    item.BackgroundImage = ClassMyImages.menuBackImage(item as ToolStripMenuItem, Color.Red);
                                }
                                else
                                {
                                    // Clearing matters because a highlight drawn on an earlier
                                    // opening stays on the item after the language has changed.
                                    item.BackgroundImage = null;
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// A click on an item with a null `Tag` opens the translation editor instead of switching
        /// language. A click on any other item stores its int `Tag` as the current language, saves
        /// the settings and then applies the texts to this form.
        /// </summary>
        private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                languagesMenu.HideDropDown();

                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }

                // This runs for every click except a separator, before the `Enabled` check, so it
                // also runs when the menu is disabled.
                LangClass.languageChangedInit();

                if (!languagesMenu.Enabled)
                {
                    return;
                }

                if (e.ClickedItem.Tag == null)
                {
                    // The custom language file is written out before the editor dialog opens. The
                    // texts are applied again only if the editor closes with OK.
                    LangClass.saveCustomFile();
                    FormTranslate formTranslate = new FormTranslate();
                    formTranslate.ShowDialog(this);
                    if (formTranslate.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        LangClass.currentLanguageOut(this);
                    }
                    // A form shown with `ShowDialog` is not disposed when it closes, so it is
                    // disposed here.
                    formTranslate.Dispose();
                    return;
                }
                // The setting is saved before `currentLanguageOut` runs, so the choice is already
                // stored if applying the texts throws.
                savedSettings.currentLanguage = (int)e.ClickedItem.Tag;
                savedSettings.Save();
                // The custom item also writes the custom file before its texts are applied.
                if (e.ClickedItem == customMenu)
                {
                    LangClass.saveCustomFile();
                }
                LangClass.currentLanguageOut(this);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Opens the about dialog on its About page. `setActivatedProperties` then refreshes
        /// whatever depends on activation, since activation may have changed inside the dialog.
        /// </summary>
        private void aboutMenu_Click(object sender, EventArgs e)
        {
            try
            {
                showAboutForm(AboutEnum.About);
                setActivatedProperties();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Does nothing while the main form is minimized, so no dialog is centred on a window that
        /// cannot be seen. Otherwise it shows `FormAbout` modally over this form, disposes it and
        /// calls `showActivateInfo` once it has closed.
        /// </summary>
        private void showAboutForm(AboutEnum startMode = AboutEnum.About)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            FormAbout formAbout = new FormAbout(startMode);
            formAbout.StartPosition = FormStartPosition.CenterParent;
            formAbout.ShowDialog(this);
            formAbout.Dispose();
            showActivateInfo();
        }

        /// <summary>
        /// Same path as the About item, but the dialog opens on its Activation page.
        /// </summary>
        private void lbActivate_Click(object sender, EventArgs e)
        {
            try
            {
                showAboutForm(AboutEnum.Activation);
                setActivatedProperties();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Rebuilds the submenu from `filteredWindowList` on every opening, one item per cached
        /// handle, labelled "[process] title". For example, a cached notepad window titled "a.txt"
        /// gives "[notepad] a.txt". If the cache is empty, a single literal "None" entry is added.
        /// </summary>
        private void copyCachedItemsMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                copyCachedItemsMenu.DropDownItems.Clear();
                foreach (var item in filteredWindowList)
                {
                    ToolStripMenuItem cachedItemMenu = new ToolStripMenuItem();
                    cachedItemMenu.Text = "[" + getProcessName(item) + "] ";
                    cachedItemMenu.Text += getWindowText(item);
                    copyCachedItemsMenu.DropDownItems.Add(cachedItemMenu);
                }
                if (copyCachedItemsMenu.DropDownItems.Count == 0)
                {
                    copyCachedItemsMenu.DropDownItems.Add("None");
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Items with a null `Tag` are taken as the Close item, which is enabled only while the
        /// backdrop is open. Items with an int `Tag` are screens: `Tag` 0 shows as "Screen 1". A
        /// screen item is checked when the backdrop is on that screen, compared by `DeviceName`.
        /// </summary>
        private void invertedScreenMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                Form form = getInvertedForm();
                foreach (ToolStripItem dropDownItem in (sender as ToolStripMenuItem).DropDownItems)
                {
                    try
                    {
                        if (!(dropDownItem is ToolStripMenuItem))
                        {
                            continue;
                        }
                        if (dropDownItem.Tag == null)
                        {
                            dropDownItem.Text = LangClass.getTextFromDict("Close");
                            dropDownItem.Enabled = form != null;
                            continue;
                        }
                        // If a `Tag` index is beyond `Screen.AllScreens`, for example after a
                        // monitor was unplugged, the indexing below throws. The inner catch then
                        // skips only that item.
                        int screenIndex = (int)dropDownItem.Tag;
                        dropDownItem.Text = LangClass.getTextFromDict("Screen") + " " + (screenIndex + 1);
                        ToolStripMenuItem screenMenu = (ToolStripMenuItem)dropDownItem;
                        if (form == null)
                        {
                            screenMenu.Checked = false;
                            continue;
                        }
                        Screen screen = Screen.FromControl(form);
                        screenMenu.Checked = Screen.AllScreens[screenIndex].DeviceName == screen.DeviceName;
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
        /// An int `Tag` shows the backdrop on that screen, a separator does nothing, and any other
        /// item closes the backdrop.
        /// </summary>
        private void invertedScreenMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem.Tag != null)
                {
                    showInvertedScreen((int)e.ClickedItem.Tag);
                    return;
                }
                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }
                closeInvertedScreen();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                // `showInvertedScreen` sets this flag and leaves it set. Clearing it here, after
                // all placement and restoring have finished, is what lets a later resize of the
                // backdrop close it.
                showInvertedScreenInProgress = false;
            }
        }

        /// <summary>
        /// Closes the backdrop if one is open and does nothing when none is.
        /// </summary>
        private void closeInvertedScreen()
        {
            Form form = getInvertedForm();
            if (form != null)
            {
                // The backdrop's handle may have been cached as a filtered window. It is dropped
                // here, while the form still has it, so the cache does not keep a handle to a
                // closed form.
                if (filteredWindowList.Contains(form.Handle))
                {
                    filteredWindowList.Remove(form.Handle);
                }
                form.Close();
            }
        }

        /// <summary>
        /// The backdrop is looked up by form name each time, with no field holding it, so this
        /// returns null as soon as it has closed.
        /// </summary>
        private Form getInvertedForm()
        {
            return Application.OpenForms[invertedScreenFormName];
        }

        /// <summary>
        /// Shows the backdrop on screen `screenNumber` (a 0-based index into `Screen.AllScreens`),
        /// building it first if none is open. Without activation it only calls `actionTick`.
        /// </summary>
        private void showInvertedScreen(int screenNumber)
        {
            if (!ClassKey.activated)
            {
                actionTick();
                return;
            }
            // The flag is set before any size change so that `InvertedForm_SizeChanged` ignores
            // the resizes made during setup. The menu click handler clears it again.
            showInvertedScreenInProgress = true;
            Form form = getInvertedForm();
            if (form == null)
            {
                // On a new backdrop the shade row stays hidden until a base colour has been
                // picked.
                colorMenuClicked = false;
                form = new Form();
                form.Name = invertedScreenFormName;
                form.Text = Application.ProductName + " - " + invertedScreenMenu.Text;
                form.Icon = Resources.iconmulti;
                form.BackColor = savedSettings.InvertPanelColor;
                form.StartPosition = FormStartPosition.Manual;
                // Pressing Escape on the backdrop clicks this button of the main form, and its
                // click handler closes the backdrop.
                form.CancelButton = btnCloseInvertForm;
                // After setup, any size change, such as the user restoring the maximized window,
                // closes the backdrop.
                form.SizeChanged += InvertedForm_SizeChanged;
                // The strip's items are told apart by the type of their `Tag`: null for Lock,
                // string for Restore, bool for Color, `Color` for swatches, int for Sound.
                // `InvertedMenuStrip_ItemClicked` dispatches on those types.
                MenuStrip menuStrip = new MenuStrip();
                menuStrip.BackColor = Color.White;
                menuStrip.ForeColor = Color.Black;
                menuStrip.ItemClicked += InvertedMenuStrip_ItemClicked;
                form.Controls.Add(menuStrip);
                ToolStripMenuItem lockMenu = new ToolStripMenuItem();
                lockMenu.Text = LangClass.getTextFromDict("Lock");
                menuStrip.Items.Add(lockMenu);
                ToolStripMenuItem restoreMenu = new ToolStripMenuItem();
                restoreMenu.Text = LangClass.getTextFromDict("Restore");
                // Only the fact that this `Tag` is a string is used. The handler does not read its
                // value.
                restoreMenu.Tag = "Cica";
                menuStrip.Items.Add(restoreMenu);
                ToolStripMenuItem colorMenu = new ToolStripMenuItem();
                colorMenu.Text = "Color";
                colorMenu.Name = "colorMenu";
                // The bool `Tag` records whether the swatches are shown now. It starts as false
                // because the swatches are created hidden.
                colorMenu.Tag = false;
                colorMenu.Image = Resources.colors;
                colorMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
                menuStrip.Items.Add(colorMenu);
                // The base row is added first and the shade row second, both after the Color item.
                // The left margins of 150 and 70 pixels set the first swatch of each row apart
                // from the items before it.
                initBackgroundColorMenu(menuStrip, colorMenuItemsList);
                initBackgroundColorMenu(menuStrip, colorSubMenuItemsList);
                colorMenuItemsList[0].Margin = new Padding(150, 0, 0, 0);
                colorSubMenuItemsList[0].Margin = new Padding(70, 0, 0, 0);
                ToolStripMenuItem soundMenu = new ToolStripMenuItem();
                soundMenu.Text = "Sound";
                soundMenu.Image = Resources.sound;
                soundMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
                soundMenu.Alignment = ToolStripItemAlignment.Right;
                soundMenu.Margin = new Padding(0, 0, 10, 0);
                // The int value is never read. The type alone marks this item as the one that
                // opens the sound control panel.
                soundMenu.Tag = 1234;
                soundMenu.Visible = false;
                menuStrip.Items.Add(soundMenu);
                // The font is set after every item has been added, so it reaches all of them.
                menuStrip.Font = Theme.getFont(menuStrip);
                // The backdrop runs its own modal loop on a separate thread, so it stays
                // responsive apart from the main form's message loop. Mono's X11 driver is not
                // safe for a form used from two threads, and its modal loop disables every form:
                // there the backdrop is shown on the main thread.
                Thread thread = new Thread((ThreadStart)delegate
                {
                    form.ShowDialog();
                });
                if (!onMono)
                {
                    thread.Start();
                }
                else
                {
                    form.Show();
                }
                // The wait loop runs until the thread that shows the backdrop has created its
                // window, sleeping 1 ms per pass, so the window is never created on this thread.
                while (!form.IsHandleCreated)
                {
                    Thread.Sleep(1);
                }
            }
            // The backdrop belongs to the thread that shows it, so it is changed on that thread.
            form.Invoke((MethodInvoker)delegate
            {
                form.Enabled = true;
                form.Controls[0].Visible = true;
                form.Size = new Size(2, 2);
                form.WindowState = FormWindowState.Normal;
                form.Location = Screen.AllScreens[screenNumber].WorkingArea.Location;
                form.WindowState = FormWindowState.Maximized;
                // Under Mono the window manager answers these moves with events of its own: they
                // are taken here, while the flag is set, so they do not close the backdrop.
                for (int i = 0; onMono && i < 150; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                SetForegroundWindow(form.Handle);
            });
            // The filter form is configured both before and after the cached windows on the
            // backdrop's monitor are brought forward.
            configAndShowFilterForm();
            restoreInvertedForm();
            configAndShowFilterForm();
        }

        /// <summary>
        /// Fills a fresh strip with 8 hidden colour swatches and records them in `menuItemsList`,
        /// so indexes 0–7 of the list match this strip's items. The bits of `i` pick the channels,
        /// each set to 0 or 255: bit 2 is red, bit 1 green and bit 0 blue. So `i`=5 (binary 101)
        /// gives magenta (255,0,255), `i`=0 gives black and `i`=7 gives white.
        /// </summary>
        private void initBackgroundColorMenu(MenuStrip menuStrip, List<ToolStripMenuItem> menuItemsList)
        {
            menuItemsList.Clear();
            for (int i = 0; i < 8; i++)
            {
                ToolStripMenuItem swatchMenu = new ToolStripMenuItem();
                int red = 0;
                if ((i & 4) == 4)
                {
                    red = 255;
                }
                int green = 0;
                if ((i & 2) == 2)
                {
                    green = 255;
                }
                int blue = 0;
                if ((i & 1) == 1)
                {
                    blue = 255;
                }
                Color color = Color.FromArgb(red, green, blue);
                swatchMenu.Image = ClassMyImages.getFullSquare(color);
                swatchMenu.BackColor = Color.FromArgb(200, 200, 200);
                // The swatch's colour is kept in its `Tag`. The click handler reads it from there,
                // both to pick base colours and to set the backdrop colour.
                swatchMenu.Tag = color;
                swatchMenu.Visible = false;
                swatchMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
                menuStrip.Items.Add(swatchMenu);
                menuItemsList.Add(swatchMenu);
            }
        }

        /// <summary>
        /// Outside the placement window, any resize of the backdrop closes it. Exceptions are
        /// swallowed here because this handler runs on the backdrop's own thread.
        /// </summary>
        private void InvertedForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!showInvertedScreenInProgress)
                {
                    closeInvertedScreen();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the button is clicked, including through the backdrop's `CancelButton` when
        /// Escape is pressed.
        /// </summary>
        private void BtnCloseInvertForm_Click(object sender, EventArgs e)
        {
            try
            {
                closeInvertedScreen();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the thread that shows the backdrop. Lock (null `Tag`) disables the form and
        /// hides its strip, so it cannot be clicked until `showInvertedScreen` shows it again.
        /// Restore (string `Tag`) brings the windows forward, with the item disabled while the slow
        /// restore runs.
        /// </summary>
        private void InvertedMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                Form form = getInvertedForm();
                if (form == null)
                {
                    return;
                }
                if (e.ClickedItem.Tag == null)
                {
                    form.Enabled = false;
                    form.Controls[0].Visible = false;
                    restoreInvertedForm();
                    return;
                }
                if (e.ClickedItem.Tag is string)
                {
                    e.ClickedItem.Enabled = false;
                    restoreInvertedForm();
                    e.ClickedItem.Enabled = true;
                    return;
                }
                if (e.ClickedItem.Tag is bool)
                {
                    // shown is the old state, so "!shown" is the new visibility. The base swatches
                    // always follow it. The shade row follows only after a base colour has been
                    // picked, and the sound item follows too.
                    bool shown = (bool)e.ClickedItem.Tag;
                    e.ClickedItem.Tag = !shown;
                    // The strip is found as `Controls[0]`, since it is the first control added to
                    // the backdrop.
                    foreach (ToolStripItem item in ((MenuStrip)getInvertedForm().Controls[0]).Items)
                    {
                        if (item.Tag is Color)
                        {
                            if (colorMenuItemsList.Contains(item))
                            {
                                item.Visible = !shown;
                            }
                            else if (colorMenuClicked)
                            {
                                item.Visible = !shown;
                            }
                        }
                        else if (item.Tag is int)
                        {
                            item.Visible = !shown;
                        }
                    }
                    restoreInvertedForm();
                    return;
                }
                // A base swatch fills the shade row and leaves the backdrop colour unchanged. A
                // shade swatch becomes the backdrop colour and is saved as `InvertPanelColor`.
                if (e.ClickedItem.Tag is Color)
                {
                    colorMenuClicked = true;
                    Color color = (Color)e.ClickedItem.Tag;
                    if (colorMenuItemsList.Contains(e.ClickedItem))
                    {
                        int red = color.R;
                        int green = color.G;
                        int blue = color.B;
                        // Each pass records the current colour as one shade, then steps every
                        // channel by 32 towards white or towards black. Red (255,0,0) on a first
                        // click goes lighter: (255,0,0), (255,32,32) … (255,224,224). Clicking the
                        // same base item again goes darker: (255,0,0), (223,0,0) … (31,0,0). The
                        // last step happens after the eighth shade is recorded, so every recorded
                        // shade stays within 0–255.
                        int step = 32;
                        for (int i = 0; i < 8; i++)
                        {
                            Color shade = Color.FromArgb(255, red, green, blue);
                            colorSubMenuItemsList[i].Image = ClassMyImages.getFullSquare(shade);
                            colorSubMenuItemsList[i].Tag = shade;
                            colorSubMenuItemsList[i].Visible = true;
                            // Colours are compared with `ToArgb` because `Color` equality also
                            // compares the colour's name, and a swatch built with `FromArgb` is
                            // never equal to the named `Color.Black`. Black always goes lighter
                            // and white always goes darker; any other colour goes lighter unless
                            // it repeats the last base item clicked.
                            if (prevColorMenuItem != e.ClickedItem || color.ToArgb() == Color.Black.ToArgb())
                            {
                                if (color.ToArgb() != Color.White.ToArgb())
                                {
                                    if (red < 255)
                                    {
                                        red += step;
                                    }
                                    if (green < 255)
                                    {
                                        green += step;
                                    }
                                    if (blue < 255)
                                    {
                                        blue += step;
                                    }
                                    continue;
                                }
                            }
                            if (red > 0)
                            {
                                red -= step;
                            }
                            if (green > 0)
                            {
                                green -= step;
                            }
                            if (blue > 0)
                            {
                                blue -= step;
                            }
                        }
                        // A second click on the same base item clears the memory, so a third click
                        // goes lighter again.
                        if (prevColorMenuItem == e.ClickedItem)
                        {
                            prevColorMenuItem = null;
                        }
                        else
                        {
                            prevColorMenuItem = e.ClickedItem;
                        }
                    }
                    else
                    {
                        getInvertedForm().BackColor = color;
                        savedSettings.InvertPanelColor = color;
                        savedSettings.Save();
                    }
                    restoreInvertedForm();
                    return;
                }
                if (e.ClickedItem.Tag is int)
                {
                    // The sound item opens the Windows sound control panel through `rundll32`.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "rundll32.exe",
                        Arguments = "Shell32.dll,Control_RunDLL Mmsys.cpl,,2"
                    });
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Brings forward each cached window that sits on the same monitor as the backdrop, in
        /// cache order, so the last one ends up on top. The backdrop itself and windows whose
        /// placement is not Normal, such as minimized or maximized ones, are skipped. An error on
        /// one handle skips only that handle.
        /// </summary>
        private void restoreInvertedForm()
        {
            IntPtr invertedFormHandle = getInvertedFormHandle();
            if (invertedFormHandle != IntPtr.Zero)
            {
                IntPtr hmonitor = MonitorFromWindow(invertedFormHandle, 2u);
                // A copy is walked: the backdrop's thread runs this while the main thread changes
                // the cache.
                foreach (var item in filteredWindowList.ToArray())
                {
                    try
                    {
                        // The sleep of 150 ms per cached window runs before any checks,
                        // so restoring time grows with the size of the cache.
                        Thread.Sleep(150);
                        if (item != invertedFormHandle && MonitorFromWindow(item, 2u) == hmonitor)
                        {
                            if (GetPlacement(item).showCmd == ShowWindowCommands.Normal)
                            {
                                SetForegroundWindow(item);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns `IntPtr.Zero` when no backdrop is open. `restoreInvertedForm` checks for this
        /// before doing anything.
        /// </summary>
        private IntPtr getInvertedFormHandle()
        {
            IntPtr result = IntPtr.Zero;
            Form form = Application.OpenForms[invertedScreenFormName];
            if (form != null)
            {
                result = form.Handle;
            }
            return result;
        }

        /// <summary>
        /// The two mode items act as a pair of radio items: exactly one is checked, according to
        /// `savedSettings.extended`.
        /// </summary>
        private void backgroundPanelModeMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                extendedDualMonitorMenu.Checked = savedSettings.extended;
                simpleDualMonitorMenu.Checked = !extendedDualMonitorMenu.Checked;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any item other than the simple one turns extended mode on. After saving, any existing
        /// back form is closed.
        /// </summary>
        private void backgroundPanelModeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem == simpleDualMonitorMenu)
                {
                    savedSettings.extended = false;
                }
                else
                {
                    savedSettings.extended = true;
                }
                savedSettings.Save();
                closeBackFormIfExist();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void editorMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Both editors are available only when activated.
                simpleEditorMenu.Enabled = ClassKey.activated;
                advancedEditorMenu.Enabled = ClassKey.activated;
            }
            catch 
            { }
        }

        /// <summary>
        /// Separators are ignored before the root menu is closed. `initFilterNameList` runs before
        /// either editor opens, and each editor is shown modally over this form.
        /// </summary>
        private void editorMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }
                closeRootMenu(e.ClickedItem);
                initFilterNameList();
                if (e.ClickedItem == simpleEditorMenu)
                {
                    FormSimpleEditor formSimpleEditor = new FormSimpleEditor();
                    formSimpleEditor.ShowDialog(this);
                    return;
                }
                if (e.ClickedItem == advancedEditorMenu)
                {
                    FormAdvancedEditor formAdvancedEditor = new FormAdvancedEditor();
                    formAdvancedEditor.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Marks in green the slot item whose int `Tag` equals the current tool filter's offset
        /// from `Custom1`. For example, with `winToolsFilterType` at `Custom1`+2, the item tagged 2
        /// is marked.
        /// </summary>
        private void clipboardMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripItem item in clipboardMenu.DropDownItems)
                {
                    try
                    {
                        if (item.Tag == null)
                        {
                            continue;
                        }
                        if ((int)item.Tag == savedSettings.winToolsFilterType - (int)FilterType.Custom1)
                        {
                            item.BackgroundImage = ClassMyImages.menuBackImage(item, Color.Green);
                        }
                        else
                        {
                            item.BackgroundImage = null;
                        }
                    }
                    catch { }
                }
                // This is a rough pre-check on the number of comma-separated parts; the full parse
                // happens on load. A bare list of 25 values gives 25 parts, a pasted matrix with
                // row commas gives 25 and one without them gives 21. Access to the clipboard can
                // throw while another process holds it, which counts as not fitting.
                bool clipboardFits = false;
                try
                {
                    clipboardFits = Clipboard.ContainsText();
                    if (clipboardFits)
                    {
                        int partCount = Clipboard.GetText().Split(",".ToCharArray()).Count();
                        clipboardFits = partCount > 10 && partCount < 40;
                    }
                }
                catch
                {
                    clipboardFits = false;
                }
                loadCustom1Menu.Enabled = clipboardFits;
                loadCustom2Menu.Enabled = clipboardFits;
                loadCustom3Menu.Enabled = clipboardFits;
                loadCustom4Menu.Enabled = clipboardFits;
            }
            catch { }
        }

        /// <summary>
        /// The `copyAllMenu` item is tested before the name checks, so it never reaches the
        /// branches that cast `Tag` to an int slot index. Load and copy items are recognised by the
        /// text "load" or "copy" in their `Name`.
        /// </summary>
        private void clipboardMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                bool loaded = true;
                lbInfo.Text = "";
                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem == copyAllMenu)
                {
                    copyCustomFilters();
                }
                else if (e.ClickedItem.Name.Contains("load"))
                {
                    int number = (int)e.ClickedItem.Tag;
                    loaded = loadCustomFilterFromClipboard(number);
                }
                else if (e.ClickedItem.Name.Contains("copy"))
                {
                    int number = (int)e.ClickedItem.Tag;
                    Clipboard.SetText(copyCustomFilter(number));
                }
                // loaded stays true for copy actions and becomes false only when a load fails. In
                // that case the OK message is skipped because an error dialog has already been
                // shown.
                if (loaded)
                {
                    lbInfo.Text = e.ClickedItem.Text + ": " + LangClass.getTextFromDict("OK");
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Formats stored slot `number` (0-based) as a 5×5 C# float initializer. The header line is
        /// 1-based ("// Custom 1"). Stored values are integers in hundredths, so "109" becomes "
        /// 1.09f" and "-93" becomes "-0.93f". Non-negative values get a leading space so they line
        /// up with negative ones. The stored string must hold at least 25 comma-separated values,
        /// or the indexing throws and the calling handler reports it.
        /// </summary>
        private string copyCustomFilter(int number)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // A dedicated `NumberFormatInfo` fixes '.' as the decimal separator whatever the
            // current culture, which the loader's parser depends on.
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
            numberFormatInfo.NumberDecimalSeparator = ".";
            string[] values = savedSettings.customFilters[number].Split(",".ToCharArray());
            stringBuilder.Append("// Custom ");
            stringBuilder.AppendLine((number + 1).ToString());
            for (int i = 0; i < 5; i++)
            {
                stringBuilder.Append("{ ");
                for (int j = 0; j < 5; j++)
                {
                    float value = Convert.ToSingle(values[i * 5 + j]) / 100f;
                    string valueText = value.ToString("n2", numberFormatInfo);
                    if (value >= 0f)
                    {
                        stringBuilder.Append(" ");
                    }
                    stringBuilder.Append(valueText);
                    stringBuilder.Append("f");
                    if (j != 4)
                    {
                        stringBuilder.Append(", ");
                    }
                }
                stringBuilder.Append(" }");
                if (i != 4)
                {
                    stringBuilder.Append(",");
                }
                stringBuilder.Append(Environment.NewLine);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Puts all four slots on the clipboard in one write, each block followed by a blank line.
        /// </summary>
        private void copyCustomFilters()
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < 4; i++)
            {
                stringBuilder.Append(copyCustomFilter(i));
                stringBuilder.Append(Environment.NewLine);
            }
            Clipboard.SetText(stringBuilder.ToString());
        }

        /// <summary>
        /// Parses a 5×5 matrix from the clipboard into slot `number`. It returns false when there
        /// is no text, or when the text does not give exactly 25 values within ±200 hundredths; on
        /// the second failure it shows a format help dialog first.
        /// </summary>
        private bool loadCustomFilterFromClipboard(int number)
        {
            if (!Clipboard.ContainsText())
            {
                return false;
            }
            // The letter 'f', angle brackets, braces and line breaks all become separators. The
            // three formats shown in the help text therefore reduce to one flat comma list.
            string[] tokens = Clipboard.GetText().Replace("f", "").Replace("<", ",").Replace(">", ",")
                .Replace("{", ",")
                .Replace("}", ",")
                .Replace(Environment.NewLine, ",")
                .Split(",".ToCharArray());
            List<float> list = new List<float>();
            foreach (string token in tokens)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(token))
                    {
                        continue;
                    }
                    string valueText = token.Trim();
                    // A decimal token is turned into hundredths by editing its text. "-0.39"
                    // becomes "-039", which is -39, and "1.5" is padded to "1.50", which becomes
                    // 150. Tokens without a point, as in the third format, are read directly as
                    // integers.
                    if (valueText.Contains("."))
                    {
                        bool negative = valueText.StartsWith("-");
                        valueText = valueText.Replace("-", "");
                        valueText = valueText.TrimStart('0');
                        if (valueText.StartsWith("."))
                        {
                            valueText = "0" + valueText;
                        }
                        if (valueText.Length < 4)
                        {
                            valueText += "0";
                        }
                        if (valueText.Length < 4)
                        {
                            valueText += "0";
                        }
                        if (valueText.Length > 4)
                        {
                            valueText = valueText.Substring(0, 4);
                        }
                        valueText = valueText.Replace(".", "");
                        if (negative)
                        {
                            valueText = "-" + valueText;
                        }
                    }
                    // Tokens that do not parse, such as the "// Custom 1" header written by
                    // `copyCustomFilter`, are dropped by the catch. That is how copied text can be
                    // loaded back.
                    list.Add(Convert.ToSingle(valueText));
                }
                catch
                {
                }
            }
            bool outOfRange = false;
            float min = -200f;
            float max = 200f;
            foreach (float item in list)
            {
                if (item < min || item > max)
                {
                    outOfRange = true;
                    break;
                }
            }
            // Exactly 25 values are needed. Text holding all four slots (100 values) or a partial
            // matrix fails here.
            if (list.Count != 25 || outOfRange)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(LangClass.getTextFromDict("SupportedFormats"));
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.AppendLine("1.");
                stringBuilder.AppendLine("{ -0.39, -0.34, -0.27,  0.00,  0.00 }\r\n{ -0.76, -0.68, -0.53,  0.00,  0.00 }\r\n{ -0.18, -0.16, -0.13,  0.00,  0.00 }\r\n{  0.00,  0.00,  0.00,  1.00,  0.00 }\r\n{  1.35,  1.20,  0.93,  0.00,  1.00 }");
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.AppendLine("2.");
                stringBuilder.AppendLine("{ -0.18f, -0.34f, -0.27f,  0.00f,  0.00f },\r\n{ -0.75f, -0.87f, -0.51f,  0.00f,  0.00f },\r\n{ -0.18f, -0.15f, -0.01f,  0.00f,  0.00f },\r\n{  0.00f,  0.00f,  0.00f,  1.00f,  0.00f },\r\n{  1.13f,  1.10f,  0.93f,  0.00f,  1.00f }");
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.AppendLine("3.");
                stringBuilder.AppendLine("109,-93,-93,0,0,-182,17,-184,0,0,-24,-25,176,0,0,0,0,0,100,0,100,100,100,0,100");
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.AppendLine(LangClass.getTextFromDict("Values"));
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append("1.  ");
                stringBuilder.AppendLine("-2.00 - +2.00");
                stringBuilder.Append("2.  ");
                stringBuilder.AppendLine("-2.00f - +2.00f    [C# float]");
                stringBuilder.Append("3.  ");
                stringBuilder.AppendLine("-200 - +200");
                // The help text is captured before the closing clipboard note is added, so Yes
                // copies only the formats and value ranges.
                string formatHelp = stringBuilder.ToString();
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.AppendLine(LangClass.getTextFromDict("CopyInfoClipboard"));
                FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("FormattingError"), stringBuilder.ToString(), true, null);
                formMessage.ShowDialog(this);
                if (formMessage.DialogResult == DialogResult.Yes)
                {
                    try
                    {
                        Clipboard.SetText(formatHelp);
                    }
                    catch { }
                }
                return false;
            }
            // Stored back in the same form `copyCustomFilter` reads: rounded integers joined by
            // commas. After saving, the filter is applied to its slot.
            StringBuilder customFilter = new StringBuilder();
            foreach (float value in list)
            {
                if (customFilter.Length != 0)
                {
                    customFilter.Append(",");
                }
                customFilter.Append(Math.Round(value));
            }

            savedSettings.customFilters[number] = customFilter.ToString();
            savedSettings.Save();
            loadCustomFilter(number);
            return true;
        }

        /// <summary>
        /// Any click on the main menu bar clears the status line.
        /// </summary>
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Column hints appear only when the pointer is over row 0 and column tooltips are turned
        /// on. The column index is cast to `ColumnTypeEnum`, and a column not listed leaves the
        /// status text unchanged.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != 0)
                {
                    return;
                }

                if (!savedSettings.columnTooltip)
                {
                    return;
                }
                switch ((ColumnTypeEnum)e.ColumnIndex)
                {
                    case ColumnTypeEnum.CheckBox:
                        lbInfo.Text = LangClass.getTextFromDict("Select");
                        break;
                    case ColumnTypeEnum.ProcessName:
                        lbInfo.Text = LangClass.getTextFromDict("ProcessName");
                        break;
                    case ColumnTypeEnum.WindowName:
                        lbInfo.Text = LangClass.getTextFromDict("WindowTitleText");
                        break;
                    case ColumnTypeEnum.WindowNameType:
                        lbInfo.Text = LangClass.getTextFromDict("EqualContains");
                        break;
                    case ColumnTypeEnum.FilterType:
                        lbInfo.Text = LangClass.getTextFromDict("FilterType");
                        break;
                    case ColumnTypeEnum.Exclude:
                        lbInfo.Text = LangClass.getTextFromDict("Exclude");
                        break;
                }
            }
            catch { }
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Clear empties the whole handle cache. Optimize drops the handles of windows that are not
        /// visible.
        /// </summary>
        private void cacheMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem == clearCacheMenu)
                {
                    filteredWindowList.Clear();
                }
                else if (e.ClickedItem == optimizeCacheMenu)
                {
                    // The loop runs from the end, so `RemoveAt` never shifts an entry that has not
                    // been checked yet.
                    for (int index = filteredWindowList.Count - 1; index >= 0; index--)
                    {
                        try
                        {
                            if (!IsWindowVisible(filteredWindowList[index]))
                            {
                                filteredWindowList.RemoveAt(index);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Rebuilds the image list on every opening. "None" carries `Tag` -1 and is checked when
        /// the saved number is negative. Adding the text "-" creates a separator, and each image
        /// item carries its 0-based index under a 1-based label.
        /// </summary>
        private void backgroundImageCtxMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                backgroundImageCtxMenu.DropDownItems.Clear();
                ToolStripMenuItem noImageMenu = new ToolStripMenuItem();
                noImageMenu.Text = LangClass.getTextFromDict("None");
                noImageMenu.Tag = -1;
                noImageMenu.Checked = savedSettings.backgroundImageNumber < 0;
                backgroundImageCtxMenu.DropDownItems.Add(noImageMenu);
                backgroundImageCtxMenu.DropDownItems.Add("-");
                for (int i = 0; i < normalBackImages.Count; i++)
                {
                    ToolStripMenuItem imageMenu = new ToolStripMenuItem();
                    imageMenu.Text = LangClass.getTextFromDict("Image") + " " + (i + 1);
                    imageMenu.Tag = i;
                    imageMenu.Checked = savedSettings.backgroundImageNumber == i;
                    backgroundImageCtxMenu.DropDownItems.Add(imageMenu);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An int `Tag` selects that image, with -1 meaning none, and a bool `Tag` toggles the
        /// inverted image. Items with a null `Tag`, such as the separator, change nothing. After a
        /// change the settings are saved and `setTransparent` applies them.
        /// </summary>
        private void backgroundImageCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                closeRootMenu(e.ClickedItem);
                if (e.ClickedItem.Tag != null)
                {
                    if (e.ClickedItem.Tag is int)
                    {
                        savedSettings.backgroundImageNumber = (int)e.ClickedItem.Tag;
                    }
                    else if (e.ClickedItem.Tag is bool)
                    {
                        savedSettings.backgroundImageInverted = !savedSettings.backgroundImageInverted;
                    }
                    savedSettings.Save();
                    setTransparent();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, and only if
        /// it was created. The base call then releases the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
