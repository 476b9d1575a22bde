/*
 * Exercises Form1's remaining controls: the Others menu, the status-strip buttons, the settings
 * dialog, the hotkey list, the tray icon and its menu, and the switch of the registry's light and
 * dark theme values. Handlers and items are reached by field name through App.get and App.call.
 * Dialogs are driven by callbacks given to App.whenOpen before they open, and message boxes are
 * answered through App.answer, whose array returns the text shown. Results are read back through
 * App.setting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace windowinvert.Tests
{
    public class OthersTests
    {
        static void others(Form1 form, string item)
        {
            App.click(App.get<ToolStripMenuItem>(form, "othersMenu"), App.get<ToolStripItem>(form, item));
        }

        static T find<T>(Form form, string name) where T : Control
        {
            // Searches the whole control tree; Single throws unless exactly one control has that
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void statusButton(Form1 form, string button)
        {
            // The status buttons share one click handler, so the item is passed as sender; the
            // pump lets its effects settle.
            App.call(form, "toolStripButtonItem_Click", App.get<ToolStripItem>(form, button), EventArgs.Empty);
            App.pump(2);
        }

        [Fact]
        public void ThemeFontTopAndHide()
        {
            Form1 form = App.start();
            try
            {
                form.Show();
                App.call(form, "imageButton_MouseEnter", App.get<ToolStripItem>(form, "toolStripSettings"), EventArgs.Empty);
                // Hovering a status button writes its name into lbInfo.
                Assert.Equal("Settings", App.get<ToolStripStatusLabel>(form, "lbInfo").Text);
                ToolStripItem darkButton = App.get<ToolStripItem>(form, "toolStripDarkLight");
                System.Drawing.Image light = darkButton.Image;
                others(form, "darkThemeMenu");
                Assert.True(App.setting<bool>("darkTheme"));
                // Theme isn't public, so its backColorDark field is read by reflection; the dark
                // theme sets the form's back color to it and swaps the button's image.
                Assert.Equal(typeof(Form1).Assembly.GetType("windowinvert.Theme").GetField("backColorDark").GetValue(null), form.BackColor);
                Assert.NotSame(light, darkButton.Image);
                statusButton(form, "toolStripDarkLight");
                Assert.False(App.setting<bool>("darkTheme"));
                // Switching back restores the very image object held before, not just an equal
                // one.
                Assert.Same(light, darkButton.Image);

                float size = App.get<MenuStrip>(form, "menuStrip1").Font.Size;
                statusButton(form, "toolStripClassicFont");
                Assert.True(App.setting<bool>("classicFontStyle"));
                // The classic font style changes the menu strip's font size.
                Assert.NotEqual(size, App.get<MenuStrip>(form, "menuStrip1").Font.Size);

                others(form, "topMenu");
                // topMenu toggles TopMost; below, hideMenu and the toolStripHide button each hide
                // the form.
                Assert.True(form.TopMost);
                others(form, "topMenu");
                Assert.False(form.TopMost);

                others(form, "hideMenu");
                Assert.False(form.Visible);
                form.Show();
                statusButton(form, "toolStripHide");
                Assert.False(form.Visible);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void SettingsAreStoredOnTheSaveTabAndNotOnCancel()
        {
            Form1 form = App.start();
            try
            {
                App.whenOpen<FormSettings>(dialog =>
                {
                    // Entering the Cancel tab closes the dialog without storing, so the unticked
                    // box leaves minimizeClose true.
                    find<CheckBox>(dialog, "cbHideClose").Checked = false;
                    App.call(dialog, "tabCancel_Enter", null, EventArgs.Empty);
                });
                others(form, "settingsMenu");
                Assert.True(App.setting<bool>("minimizeClose"));

                App.whenOpen<FormSettings>(dialog =>
                {
                    find<CheckBox>(dialog, "cbHideClose").Checked = false;
                    find<RadioButton>(dialog, "rbDelay500").Checked = true;
                    find<NumericUpDown>(dialog, "nudFilterRefresh").Value = 80;
                    find<NumericUpDown>(dialog, "nudMinimumWidth").Value = 300;
                    find<CheckBox>(dialog, "cbGrayscale").Checked = true;
                    find<CheckBox>(dialog, "cbAutostart").Checked = true;
                    // A modifier ticked while the hotkey's key list is open keeps the key.
                    GroupBox hotkey = find<GroupBox>(dialog, "gbShowBackgroundPanel");
                    ComboBox key = hotkey.Controls.OfType<ComboBox>().Single();
                    // The key list is dropped down while Alt is ticked and closed afterwards; the
                    // stored entry "1,7,116" is expected with its key kept.
                    key.DroppedDown = true;
                    hotkey.Controls.OfType<CheckBox>().First(box => box.Text == "Alt").Checked = true;
                    key.DroppedDown = false;
                    // Entering the Save tab stores every change made above.
                    App.call(dialog, "tabSave_Enter", null, EventArgs.Empty);
                });
                statusButton(form, "toolStripSettings");
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    // Autostart writes a Run value named "Window Invert" holding a quoted .exe
                    // path.
                    Assert.Matches("^\".+\\.exe\"$", (string)run.GetValue("Window Invert"));
                }
                Assert.False(App.setting<bool>("minimizeClose"));
                Assert.Equal("1,7,116", App.list("hotkeyDataList")[0]);
                Assert.Equal(500, App.setting<int>("eventDrivenDelay"));
                Assert.Equal(300, App.setting<int>("minimumWidth"));
                Assert.Contains("0", App.list("ignoredFilters").Cast<string>());
                // The refresh time reaches the running timer at once, not only the stored setting.
                Assert.Equal(80, App.get<Timer>(form, "timer1").Interval);

                // Import: the default rules again, after they were deleted.
                App.list("itemList").Clear();
                App.whenOpen<FormSettings>(dialog =>
                {
                    find<RadioButton>(dialog, "rbDefaultData").Checked = true;
                    // Import with the default data brings back three rules and stores the chosen
                    // import mode.
                    find<Button>(dialog, "btnImport").PerformClick();
                });
                others(form, "settingsMenu");
                Assert.Equal(3, App.list("itemList").Count);
                Assert.Equal((int)importEnum.DefaultData, App.setting<int>("importMode"));

                // Reset all asks first: No keeps the settings.
                string[] shown = null;
                App.whenOpen<FormSettings>(dialog =>
                {
                    // The reset question is answered No, and the dialog is then closed with Cancel
                    // so the settings call returns.
                    shown = App.answer(DialogResult.No);
                    App.call(dialog, "btnResetAll_Click", null, EventArgs.Empty);
                    dialog.DialogResult = DialogResult.Cancel;
                });
                others(form, "settingsMenu");
                // With No, the delay stored earlier is still 500.
                Assert.Equal("Reset all and exit", shown[0]);
                Assert.Equal(500, App.setting<int>("eventDrivenDelay"));
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void HotkeyInfoShowsTheHotkeys()
        {
            Form1 form = App.start();
            try
            {
                string[] shown = App.answer(DialogResult.OK);
                statusButton(form, "toolStripHotkeyInfo");
                // Each hotkey is listed as modifiers plus key, an equals sign, then its action.
                Assert.Contains("Ctrl + Shift + F5 = Show background panel", shown[0]);
                Assert.Contains("Ctrl + Shift + F9 = Filter down", shown[0]);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void TrayShowsHidesAndItsMenuWorks()
        {
            Form1 form = App.start();
            try
            {
                NotifyIcon tray = App.get<NotifyIcon>(form, "notifyIcon1");
                Assert.NotNull(tray.Icon);
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // Each left click on the tray icon toggles the main window's visibility.
                App.call(form, "notifyIcon1_MouseClick", tray, left);
                Assert.True(form.Visible);
                App.call(form, "notifyIcon1_MouseClick", tray, left);
                Assert.False(form.Visible);

                // Closing the window with hide on close set only hides it.
                form.Show();
                form.Close();
                App.pump();
                Assert.False(form.IsDisposed);
                Assert.False(form.Visible);

                ContextMenuStrip menu = App.get<ContextMenuStrip>(form, "iconCtxMenuStrip");
                Action<string> click = item => App.call(form, "iconCtxMenuStrip_ItemClicked", menu, new ToolStripItemClickedEventArgs(App.get<ToolStripItem>(form, item)));
                // Opening the tray menu updates which items are available; with the form hidden,
                // Show is offered.
                App.call(form, "iconCtxMenuStrip_Opening", menu, new System.ComponentModel.CancelEventArgs());
                Assert.True(App.get<ToolStripItem>(form, "showCtxMenu").Available);
                click("showCtxMenu");
                Assert.True(form.Visible);

                string[] shown = App.answer(DialogResult.OK);
                click("hotkeyInfoCtxMenu");
                Assert.Contains("F6", shown[0]);

                click("disableAutoModeCtxMenu");
                Assert.True(App.setting<bool>("disableAutoMode"));
                // Turning auto mode off swaps the tray icon for disabledIcon, and a second click
                // turns it back on.
                Assert.Same(App.get<System.Drawing.Icon>(form, "disabledIcon"), tray.Icon);
                click("disableAutoModeCtxMenu");
                Assert.False(App.setting<bool>("disableAutoMode"));

                // Exit really closes the form, unlike closing the window, so it ends disposed.
                click("exitCtxMenu");
                App.pump();
                Assert.True(form.IsDisposed);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void TrayClicksWithModifiersSwitchTheDarkModeValues()
        {
            const string personalize = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
            Form1 form = App.start();
            try
            {
                // Where the key is absent nothing is written.
                Registry.CurrentUser.DeleteSubKeyTree(personalize, false);
                // DarkModeEnum is a non-public nested enum, so its values are parsed from their
                // names.
                App.call(form, "changeSystemDarkMode", Enum.Parse(typeof(Form1).GetNestedType("DarkModeEnum", System.Reflection.BindingFlags.NonPublic), "Both"));
                Assert.Null(Registry.CurrentUser.OpenSubKey(personalize));

                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(personalize))
                {
                    key.SetValue("AppsUseLightTheme", 1, RegistryValueKind.DWord);
                    key.SetValue("SystemUsesLightTheme", 1, RegistryValueKind.DWord);
                }
                Type mode = typeof(Form1).GetNestedType("DarkModeEnum", System.Reflection.BindingFlags.NonPublic);
                // With both values at 1, AppsOnly sets AppsUseLightTheme to 0 and leaves
                // SystemUsesLightTheme at 1; Both then sets both back to 1.
                App.call(form, "changeSystemDarkMode", Enum.Parse(mode, "AppsOnly"));
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(personalize))
                {
                    Assert.Equal(0, key.GetValue("AppsUseLightTheme"));
                    Assert.Equal(1, key.GetValue("SystemUsesLightTheme"));
                }
                App.call(form, "changeSystemDarkMode", Enum.Parse(mode, "Both"));
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(personalize))
                {
                    Assert.Equal(1, key.GetValue("AppsUseLightTheme"));
                    Assert.Equal(1, key.GetValue("SystemUsesLightTheme"));
                }
            }
            finally
            {
                // The key is removed again at the end, whatever the test wrote into it.
                Registry.CurrentUser.DeleteSubKeyTree(personalize, false);
                App.close(form);
            }
        }
    }
}
