using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    public class FilterTests
    {
        static Form filterForm(Form1 form)
        {
            return App.get<Form>(form, "filterForm");
        }

        /// <summary>
        /// Waits until the filter form is shown or hidden, as auto mode leaves it.
        /// </summary>
        static bool waitFilter(Form1 form, bool shown)
        {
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

        static string rule(int exclude, string window, int nameType, int filter)
        {
            return exclude + "," + Foreign.processName + "," + window + "," + nameType + "," + filter + ",0";
        }

        static void hotkey(Form1 form, HotkeyEnum key)
        {
            Message message = Message.Create(form.Handle, 0x0312, (IntPtr)(int)key, IntPtr.Zero);
            App.call(form, "WndProc", message);
            App.pump();
        }

        [Fact]
        public void AutoModeFiltersARuledWindowAndLeavesAnExcludedOneAlone()
        {
            Form1 form = App.start();
            App.list("itemList").Add(rule(0, "notes", 0, (int)WinToolsFilterTypeEnum.Sepia));
            App.list("itemList").Add(rule(1, "excluded", 0, -1));
            using (Foreign notes = new Foreign("notes", new Rectangle(100, 120, 400, 300)))
            using (Foreign excluded = new Foreign("excluded", new Rectangle(600, 120, 300, 300)))
            {
                try
                {
                    notes.focus();
                    Assert.True(waitFilter(form, true));
                    Assert.Equal(notes.form.Handle, App.get<IntPtr>(form, "currentForegroundWindow"));
                    Assert.Equal(notes.form.Bounds, filterForm(form).Bounds);
                    RECT source = App.get<RECT>(form, "sourceRect");
                    Assert.Equal(notes.form.Bounds, Rectangle.FromLTRB(source.Left, source.Top, source.Right, source.Bottom));
                    Assert.Contains(notes.form.Handle, App.get<List<IntPtr>>(form, "filteredWindowList"));

                    excluded.focus();
                    Assert.True(waitFilter(form, false));
                    Assert.DoesNotContain(excluded.form.Handle, App.get<List<IntPtr>>(form, "filteredWindowList"));

                    // With auto mode disabled from the tray menu, nothing is laid over it.
                    ToolStripMenuItem disable = App.get<ToolStripMenuItem>(form, "disableAutoModeCtxMenu");
                    App.call(form, "iconCtxMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs(disable));
                    Assert.True(App.setting<bool>("disableAutoMode"));
                    notes.focus();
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
                    int count = App.list("itemList").Count;

                    // Add / change top window: a new rule for the window, then its exclusion toggled.
                    hotkey(form, HotkeyEnum.TopWindowStatus);
                    Assert.Equal(count + 1, App.list("itemList").Count);
                    Assert.Equal(rule(0, "notes", 0, -1), App.list("itemList")[count]);
                    Assert.True(waitFilter(form, true));
                    hotkey(form, HotkeyEnum.TopWindowStatus);
                    Assert.Equal(rule(1, "notes", 0, -1), App.list("itemList")[count]);
                    Assert.True(waitFilter(form, false));
                    hotkey(form, HotkeyEnum.TopWindowStatus);

                    // Refresh lays the filter again after the cache has been cleared.
                    App.get<List<IntPtr>>(form, "filteredWindowList").Clear();
                    App.call(form, "showHideFilterForm", false);
                    hotkey(form, HotkeyEnum.Refresh);
                    Assert.True(filterForm(form).Visible);
                    Assert.Contains(notes.form.Handle, App.get<List<IntPtr>>(form, "filteredWindowList"));

                    // Filter up and down step the rule's filter, skipping the ignored ones (5, 6, 7).
                    App.list("itemList")[count] = rule(0, "notes", 0, (int)WinToolsFilterTypeEnum.SepiaInvert);
                    hotkey(form, HotkeyEnum.FilterUp);
                    Assert.Equal(rule(0, "notes", 0, (int)WinToolsFilterTypeEnum.HighContrast), App.list("itemList")[count]);
                    hotkey(form, HotkeyEnum.FilterDown);
                    Assert.Equal(rule(0, "notes", 0, (int)WinToolsFilterTypeEnum.SepiaInvert), App.list("itemList")[count]);
                    App.list("itemList")[count] = rule(0, "notes", 0, (int)WinToolsFilterTypeEnum.Custom4);
                    hotkey(form, HotkeyEnum.FilterUp);
                    Assert.Equal(rule(0, "notes", 0, (int)WinToolsFilterTypeEnum.GrayScale), App.list("itemList")[count]);
                    hotkey(form, HotkeyEnum.FilterDown);
                    Assert.Equal(rule(0, "notes", 0, (int)WinToolsFilterTypeEnum.Custom4), App.list("itemList")[count]);

                    // The background panel opens behind the window, and a second press closes it.
                    hotkey(form, HotkeyEnum.Background);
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
    }
}
