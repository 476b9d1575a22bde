/*
 * Drives the main form Form1 through the App helpers against titled windows of the test process,
 * and checks when and where the filter form is laid over a window. Rules are comma-joined strings
 * added to itemList. A window becomes filtered in one of two ways: it is focused and auto mode
 * reacts, which waitFilter polls for, or filters sets currentForegroundWindow and calls
 * configAndShowFilterForm directly. Hotkeys arrive as WM_HOTKEY messages passed straight to
 * WndProc, and settings change through App.setSetting within each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    /// <summary>
    /// Every test pairs App.start with App.close in a finally block. Where Foreign windows are
    /// used, the using blocks enclose that try, so the main form closes before the windows it
    /// covers are disposed.
    /// </summary>
    public class FilterTests
    {
        /// <summary>
        /// App.get reads the form's filterForm member, which can be null; waitFilter and filters
        /// both treat null as not shown.
        /// </summary>
        static Form filterForm(Form1 form)
        {
            return App.get<Form>(form, "filterForm");
        }

        /// <summary>
        /// Waits until the filter form is shown or hidden, as auto mode leaves it.
        /// </summary>
        static bool waitFilter(Form1 form, bool shown)
        {
            // Runs up to 60 rounds of App.pump(1) and returns as soon as the visibility matches. A
            // null filter form counts as hidden, so waiting for hidden succeeds even before one
            // exists. A false result means the state never arrived, which the auto-mode test
            // relies on to show a window stays unfiltered.
            for (int i = 0; i < 60; i++)
            {
                App.pump(1);
                Form filter = filterForm(form);
                if ((filter != null && filter.Visible) == shown)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The layout is: exclude flag, this process's lower-case name, title, name-match type,
        /// filter, then a fixed 0. For example, rule(1, "excluded", 0, -1) gives
        /// "1,&lt;process&gt;,excluded,0,-1,0". The tests compare these strings with list entries,
        /// so any change to the layout must match here.
        /// </summary>
        static string rule(int exclude, string window, int nameType, int filter)
        {
            return exclude + "," + Foreign.processName + "," + window + "," + nameType + "," + filter + ",0";
        }

        static void hotkey(Form1 form, HotkeyEnum key)
        {
            // 0x0312 is the Windows WM_HOTKEY message, whose wParam carries the hotkey id, so the
            // HotkeyEnum value goes there; WndProc then runs the hotkey handling without any keys
            // being pressed.
            Message message = Message.Create(form.Handle, 0x0312, (IntPtr)(int)key, IntPtr.Zero);
            App.call(form, "WndProc", message);
            App.pump();
        }

        [Fact]
        public void AutoModeFiltersARuledWindowAndLeavesAnExcludedOneAlone()
        {
            Form1 form = App.start();
            // Both rules are appended, so any rules already in itemList stay ahead of them.
            App.list("itemList").Add(rule(0, "notes", 0, (int)FilterType.Sepia));
            App.list("itemList").Add(rule(1, "excluded", 0, -1));
            using (Foreign notes = new Foreign("notes", new Rectangle(100, 120, 400, 300)))
            using (Foreign excluded = new Foreign("excluded", new Rectangle(600, 120, 300, 300)))
            {
                try
                {
                    notes.focus();
                    Assert.True(waitFilter(form, true));
                    // Once shown, the filter must follow the focused window: the stored foreground
                    // handle, the filter form's bounds and sourceRect all equal the notes window's
                    // bounds, and its handle enters the filteredWindowList cache.
                    Assert.Equal(notes.form.Handle, App.get<IntPtr>(form, "currentForegroundWindow"));
                    Assert.Equal(notes.form.Bounds, filterForm(form).Bounds);
                    RECT source = App.get<RECT>(form, "sourceRect");
                    Assert.Equal(notes.form.Bounds, Rectangle.FromLTRB(source.Left, source.Top, source.Right, source.Bottom));
                    Assert.Contains(notes.form.Handle, App.get<List<IntPtr>>(form, "filteredWindowList"));

                    excluded.focus();
                    // Focusing the excluded window hides the filter and keeps that window's handle
                    // out of the cache.
                    Assert.True(waitFilter(form, false));
                    Assert.DoesNotContain(excluded.form.Handle, App.get<List<IntPtr>>(form, "filteredWindowList"));

                    // With auto mode disabled from the tray menu, nothing is laid over it.
                    ToolStripMenuItem disable = App.get<ToolStripMenuItem>(form, "disableAutoModeCtxMenu");
                    App.call(form, "iconCtxMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs(disable));
                    Assert.True(App.setting<bool>("disableAutoMode"));
                    notes.focus();
                    // Waiting for shown runs through all 60 rounds without success, so the notes
                    // rule lays no filter while auto mode is off.
                    Assert.False(waitFilter(form, true));
                }
                finally
                {
                    App.close(form);
                }
            }
        }

        [Fact]
        public void HotkeysRunTheirActions()
        {
            Form1 form = App.start();
            using (Foreign notes = new Foreign("notes", new Rectangle(100, 120, 400, 300)))
            {
                try
                {
                    notes.focus();
                    // The new rule is appended, so this count is the index the hotkey's rule will
                    // take.
                    int count = App.list("itemList").Count;

                    // Add / change top window: a new rule for the window, then its exclusion toggled.
                    hotkey(form, HotkeyEnum.TopWindowStatus);
                    Assert.Equal(count + 1, App.list("itemList").Count);
                    Assert.Equal(rule(0, "notes", 0, -1), App.list("itemList")[count]);
                    Assert.True(waitFilter(form, true));
                    // A second press on the same window adds no rule; it flips the exclude flag of
                    // the rule at that index from 0 to 1, and the filter goes away.
                    hotkey(form, HotkeyEnum.TopWindowStatus);
                    Assert.Equal(rule(1, "notes", 0, -1), App.list("itemList")[count]);
                    Assert.True(waitFilter(form, false));
                    // The result of this third press isn't asserted, and the rule at that index is
                    // overwritten with an explicit value below.
                    hotkey(form, HotkeyEnum.TopWindowStatus);

                    // Refresh lays the filter again after the cache has been cleared.
                    App.get<List<IntPtr>>(form, "filteredWindowList").Clear();
                    // With the cache emptied and the filter hidden, a visible filter and a cached
                    // handle afterwards can only come from Refresh.
                    App.call(form, "showHideFilterForm", false);
                    hotkey(form, HotkeyEnum.Refresh);
                    Assert.True(filterForm(form).Visible);
                    Assert.Contains(notes.form.Handle, App.get<List<IntPtr>>(form, "filteredWindowList"));

                    // Filter up and down step the rule's filter, skipping the ignored ones (5, 6, 7).
                    App.list("itemList")[count] = rule(0, "notes", 0, (int)FilterType.SepiaInvert);
                    // From SepiaInvert, FilterUp lands on HighContrast and FilterDown comes back.
                    // Each step writes the new filter into the same rule string at the same index.
                    hotkey(form, HotkeyEnum.FilterUp);
                    Assert.Equal(rule(0, "notes", 0, (int)FilterType.HighContrast), App.list("itemList")[count]);
                    hotkey(form, HotkeyEnum.FilterDown);
                    Assert.Equal(rule(0, "notes", 0, (int)FilterType.SepiaInvert), App.list("itemList")[count]);
                    App.list("itemList")[count] = rule(0, "notes", 0, (int)FilterType.Custom4);
                    // From Custom4, FilterUp gives GrayScale, and FilterDown from GrayScale gives
                    // Custom4 again.
                    hotkey(form, HotkeyEnum.FilterUp);
                    Assert.Equal(rule(0, "notes", 0, (int)FilterType.GrayScale), App.list("itemList")[count]);
                    hotkey(form, HotkeyEnum.FilterDown);
                    Assert.Equal(rule(0, "notes", 0, (int)FilterType.Custom4), App.list("itemList")[count]);

                    // The background panel opens behind the window, and a second press closes it.
                    hotkey(form, HotkeyEnum.Background);
                    // Application.OpenForms is indexed by form Name, so this finds the panel only
                    // while a form named BackgroundPanel is open.
                    Assert.NotNull(Application.OpenForms["BackgroundPanel"]);
                    hotkey(form, HotkeyEnum.Background);
                    Assert.Null(Application.OpenForms["BackgroundPanel"]);
                }
                finally
                {
                    App.close(form);
                }
            }
        }
    
        /// <summary>
        /// Lays the filter for the window as auto mode does, and tells whether it was laid.
        /// </summary>
        static bool filters(Form1 form, Foreign window)
        {
            // Bypasses focus and auto mode's timing, so the outcome follows from rules and
            // settings alone; the filter form's visibility right after the call is the answer.
            App.set(form, "currentForegroundWindow", window.form.Handle);
            App.call(form, "configAndShowFilterForm");
            Form filter = filterForm(form);
            return filter != null && filter.Visible;
        }

        [Fact]
        public void WindowNamesMatchByTheRulesMode()
        {
            Form1 form = App.start();
            try
            {
                // After clearing, the four rules sit at indexes 0 to 3, which the expected results
                // below refer to.
                App.list("itemList").Clear();
                App.list("itemList").Add(rule(0, "note", (int)HeaderNameEnum.Contains, 1));
                App.list("itemList").Add(rule(0, "draft", (int)HeaderNameEnum.StartsWith, 2));
                App.list("itemList").Add(rule(0, ".txt", (int)HeaderNameEnum.EndsWith, 3));
                App.list("itemList").Add(rule(0, "exact", (int)HeaderNameEnum.Equal, 4));
                // find returns the matching rule's index for this process and a title, with the
                // bool as the call's third argument; -1 means no match.
                Func<string, bool, int> find = (title, alignment) => (int)App.call(form, "getSavedDataIndexByProcessAndWindow", Foreign.processName, title, alignment);
                Assert.Equal(0, find("my notes", true));
                Assert.Equal(1, find("draft one", true));
                // "one draft" fails StartsWith, and "exactly" fails Equal even though it begins
                // with "exact".
                Assert.Equal(-1, find("one draft", true));
                Assert.Equal(2, find("a.txt", true));
                Assert.Equal(3, find("exact", true));
                Assert.Equal(-1, find("exactly", true));
                // With the bool false, even the Contains match on "my notes" gives -1, and another
                // process name gives -1 for any title.
                Assert.Equal(-1, find("my notes", false));
                Assert.Equal(-1, (int)App.call(form, "getSavedDataIndexByProcessAndWindow", "other", "my notes", true));
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void SettingsDecideWhichWindowsAreFiltered()
        {
            Form1 form = App.start();
            using (Foreign small = new Foreign("small", new Rectangle(100, 120, 60, 40)))
            using (Foreign other = new Foreign("other title", new Rectangle(300, 120, 300, 200)))
            using (Foreign untitled = new Foreign("", new Rectangle(650, 120, 300, 200)))
            {
                try
                {
                    // The empty-title rule is what matches the untitled window; "other title" has
                    // no rule of its own.
                    App.list("itemList").Add(rule(0, "small", 0, -1));
                    App.list("itemList").Add(rule(0, "", 0, -1));

                    // The minimum window size, unless ignored.
                    Assert.False(filters(form, small));
                    App.setSetting("ignoringSize", true);
                    Assert.True(filters(form, small));

                    // A window that no rule names by its title: filtered with grouping, or while
                    // it is cached and the cache is always used.
                    Assert.False(filters(form, other));
                    App.setSetting("enableGrouping", true);
                    // The pass that succeeds under grouping is what puts this window's handle in
                    // the cache used once alwaysUseCache is set.
                    Assert.True(filters(form, other));
                    App.setSetting("enableGrouping", false);
                    Assert.False(filters(form, other));
                    App.setSetting("alwaysUseCache", true);
                    Assert.True(filters(form, other));

                    // An empty title, when empty titles are ignored.
                    Assert.True(filters(form, untitled));
                    App.setSetting("ignoreEmptyTitle", true);
                    Assert.False(filters(form, untitled));

                    // The gray level: a window that already looks dark is left as it is.
                    App.setSetting("fastGrayLevelCalculation", true);
                    other.form.BackColor = Color.White;
                    App.pump();
                    Assert.True(filters(form, other));
                    other.form.BackColor = Color.Black;
                    // filters reports the form's visibility, so a form still shown from the white
                    // case would make the black case read as filtered.
                    App.call(form, "showHideFilterForm", false);
                    App.pump();
                    Assert.False(filters(form, other));
                }
                finally
                {
                    App.close(form);
                }
            }
        }

        [Fact]
        public void FilterCoversTheWindowAsTheSettingsSay()
        {
            Form1 form = App.start();
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            using (Foreign notes = new Foreign("notes", new Rectangle(100, 120, 400, 300)))
            using (Foreign full = new Foreign("full", screen))
            {
                try
                {
                    App.list("itemList").Add(rule(0, "notes", 0, -1));
                    App.list("itemList").Add(rule(0, "full", 0, -1));
                    App.setSetting("offsetEnable", true);
                    App.setSetting("offsetLeft", 5);
                    App.setSetting("offsetTop", 6);
                    App.setSetting("offsetRight", 7);
                    App.setSetting("offsetBottom", 8);
                    Assert.True(filters(form, notes));
                    // Each offset widens its own side: 100-5=95, 120-6=114, 100+400+7=507 and
                    // 120+300+8=428.
                    Assert.Equal(Rectangle.FromLTRB(95, 114, 507, 428), filterForm(form).Bounds);
                    App.setSetting("offsetEnable", false);

                    App.setSetting("menuIfFullScreen", true);
                    App.setSetting("desktopSizeFullscreen", true);
                    Assert.True(filters(form, full));
                    // A window the size of the primary screen is covered from one menu height
                    // below the top down to the bottom. On a 1920 by 1080 screen with a 20-pixel
                    // menu height, the filter spans 0,20 to 1920,1080.
                    Assert.Equal(Rectangle.FromLTRB(screen.Left, screen.Top + SystemInformation.MenuHeight, screen.Right, screen.Bottom), filterForm(form).Bounds);
                }
                finally
                {
                    App.close(form);
                }
            }
        }

        [Fact]
        public void CacheMenuWorksOnWhatAutoModeCached()
        {
            Form1 form = App.start();
            using (Foreign notes = new Foreign("notes", new Rectangle(100, 120, 400, 300)))
            using (Foreign draft = new Foreign("draft", new Rectangle(600, 120, 300, 300)))
            {
                try
                {
                    App.list("itemList").Add(rule(0, "notes", 0, -1));
                    App.list("itemList").Add(rule(0, "draft", 0, -1));
                    Assert.True(filters(form, notes));
                    Assert.True(filters(form, draft));
                    // The list is read once and checked again after the menu actions, so those
                    // actions must change this same list instance rather than replace the field.
                    List<IntPtr> cache = App.get<List<IntPtr>>(form, "filteredWindowList");
                    Assert.Equal(2, cache.Count);

                    ToolStripMenuItem filtersMenu = App.get<ToolStripMenuItem>(form, "filtersMenu");
                    // The drop-down handler writes the cache count into the cache menu text, so it
                    // has to run before the "[2]" check.
                    App.call(form, "filtersMenu_DropDownOpening", filtersMenu, EventArgs.Empty);
                    Assert.EndsWith("[2]", App.get<ToolStripMenuItem>(form, "cacheMenu").Text);

                    App.click(filtersMenu, App.get<ToolStripMenuItem>(form, "copyCachedItemsMenu"));
                    // Each copied line holds the handle as eight uppercase hex digits, then " : "
                    // and the title; a handle of 0x1A2B would read "00001A2B : notes".
                    Assert.Contains(notes.form.Handle.ToString("X8") + " : notes", Clipboard.GetText());

                    ToolStripMenuItem cacheMenu = App.get<ToolStripMenuItem>(form, "cacheMenu");
                    draft.form.Hide();
                    App.pump();
                    // With draft hidden, Optimize keeps only the visible window's handle.
                    App.click(cacheMenu, App.get<ToolStripMenuItem>(form, "optimizeCacheMenu"));
                    Assert.Equal(new[] { notes.form.Handle }, cache);
                    App.click(cacheMenu, App.get<ToolStripMenuItem>(form, "clearCacheMenu"));
                    Assert.Empty(cache);
                }
                finally
                {
                    App.close(form);
                }
            }
        }

        [Fact]
        public void RefreshTimerRunsAtTheSettingsTime()
        {
            Form1 form = App.start();
            try
            {
                Timer timer = App.get<Timer>(form, "timer1");
                Assert.True(timer.Enabled);
                // The timer runs from start, with its interval taken from filterRefreshTime.
                Assert.Equal(App.setting<int>("filterRefreshTime"), timer.Interval);
            }
            finally
            {
                App.close(form);
            }
        }
    }
}
