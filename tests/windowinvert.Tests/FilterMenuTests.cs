/*
 * Tests choosing the default filter from three menus: the main menu, the status strip's copy and
 * the tray. Also tests the clipboard menu that copies and loads the four custom filters, then
 * clearing them and resetting settings. Loaded text is checked in the customFilters setting, which
 * holds 25 whole hundredths per slot, and in the live matrices of Form1.winToolsFilterList.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    public class FilterMenuTests
    {
        static void clipboard(Form1 form, string item)
        {
            ToolStripMenuItem menu = App.get<ToolStripMenuItem>(form, "clipboardMenu");
            // The opened handler runs before the item handler, in the order the menu fires them.
            App.call(form, "clipboardMenu_DropDownOpened", menu, EventArgs.Empty);
            App.call(form, "clipboardMenu_DropDownItemClicked", menu, new ToolStripItemClickedEventArgs(App.get<ToolStripItem>(form, item)));
            // Lets posted messages run before the test reads any state.
            App.pump(2);
        }

        [Fact]
        public void DefaultFilterIsChosenFromEachFilterMenu()
        {
            Form1 form = App.start();
            try
            {
                ToolStripMenuItem select = App.get<ToolStripMenuItem>(form, "selectWinToolsMenu");
                App.click(select, App.get<ToolStripItem>(form, "sepiaWinToolsMenu"));
                // The choice is saved at once, and reopening the menu checks the chosen item.
                Assert.Equal((int)FilterType.Sepia, App.setting<int>("winToolsFilterType"));
                App.call(form, "selectWinToolsMenu_DropDownOpening", select, EventArgs.Empty);
                Assert.True(App.get<ToolStripMenuItem>(form, "sepiaWinToolsMenu").Checked);
                Assert.Equal("Custom 2", App.get<ToolStripItem>(form, "custom2WinToolsMenu").Text);

                // The status strip's menu: a copy with the short names, Custom 2 chosen from it.
                ToolStripMenuItem bottom = App.get<ToolStripMenuItem>(form, "bottomFilterMenu");
                // The same opening handler, given the status strip's menu, fills it with 13 items
                // whose text leads with a bracketed short code.
                App.call(form, "selectWinToolsMenu_DropDownOpening", bottom, EventArgs.Empty);
                Assert.Equal(13, bottom.DropDownItems.OfType<ToolStripMenuItem>().Count());
                ToolStripItem custom2 = bottom.DropDownItems.Cast<ToolStripItem>().First(item => 10.Equals(item.Tag));
                Assert.Equal("[C2]   Custom 2", custom2.Text);
                // The same click handler serves this menu; the item with Tag 10 is Custom 2.
                App.call(form, "selectWinToolsMenu_DropDownItemClicked", bottom, new ToolStripItemClickedEventArgs(custom2));
                Assert.Equal((int)FilterType.Custom2, App.setting<int>("winToolsFilterType"));

                // The tray's Select Filter.
                ToolStripMenuItem tray = App.get<ToolStripMenuItem>(form, "selectFilterCtxMenu");
                // Opening with no item only fills the tray's drop-down; the item tagged 0 is the
                // grayscale filter.
                App.click(tray, null);
                ToolStripItem gray = tray.DropDownItems.Cast<ToolStripItem>().First(item => 0.Equals(item.Tag));
                App.call(form, "selectWinToolsMenu_DropDownItemClicked", tray, new ToolStripItemClickedEventArgs(gray));
                Assert.Equal((int)FilterType.GrayScale, App.setting<int>("winToolsFilterType"));
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void ClipboardLoadsTheThreeFormatsAndRefusesOtherText()
        {
            Form1 form = App.start();
            try
            {
                // This text is 25 comma-separated hundredths, row by row, so 109 loads as 1.09 at
                // [0,0].
                string format3 = "109,-93,-93,0,0,-182,17,-184,0,0,-24,-25,176,0,0,0,0,0,100,0,100,100,100,0,100";
                Clipboard.SetText(format3);
                clipboard(form, "loadCustom1Menu");
                Assert.Equal(format3, App.list("customFilters")[0]);
                Assert.Equal(1.09f, Form1.winToolsFilterList[(int)FilterType.Custom1].transform[0, 0]);

                // Format 2 is what Copy gives: Custom 1 copied and loaded into Custom 4.
                clipboard(form, "copyCustom1Menu");
                // Copy writes a comment line with the slot's name, then rows of five values with
                // two decimals and an f suffix. Loading that text into Custom 4 gives the same
                // hundredths as Custom 1.
                Assert.StartsWith("// Custom 1" + Environment.NewLine + "{  1.09f, -0.93f, -0.93f,  0.00f,  0.00f },", Clipboard.GetText());
                clipboard(form, "loadCustom4Menu");
                Assert.Equal(format3, App.list("customFilters")[3]);

                // Rows of five in braces without the f suffix: -0.39 becomes -39 and 1.35 becomes
                // 135.
                Clipboard.SetText("{ -0.39, -0.34, -0.27,  0.00,  0.00 }\r\n{ -0.76, -0.68, -0.53,  0.00,  0.00 }\r\n{ -0.18, -0.16, -0.13,  0.00,  0.00 }\r\n{  0.00,  0.00,  0.00,  1.00,  0.00 }\r\n{  1.35,  1.20,  0.93,  0.00,  1.00 }");
                clipboard(form, "loadCustom2Menu");
                Assert.Equal("-39,-34,-27,0,0,-76,-68,-53,0,0,-18,-16,-13,0,0,0,0,0,100,0,135,120,93,0,100", App.list("customFilters")[1]);

                // Text of another form, and a value out of range, show the help and change nothing.
                string before = App.list("customFilters")[2];
                // Twelve values match no format, so a message comes up, is answered No, and the
                // slot stays as it was; the message includes the start of the format shown above.
                Clipboard.SetText("1,2,3,4,5,6,7,8,9,10,11,12");
                string[] shown = App.answer(DialogResult.No);
                clipboard(form, "loadCustom3Menu");
                Assert.Contains("109,-93,-93,0,0", shown[0]);
                Assert.Equal(before, App.list("customFilters")[2]);
                // 201 in place of 109 is out of range and also refused. Answering Yes puts the
                // supported formats text on the clipboard.
                Clipboard.SetText(format3.Replace("109", "201"));
                shown = App.answer(DialogResult.Yes);
                clipboard(form, "loadCustom3Menu");
                Assert.Equal(before, App.list("customFilters")[2]);
                Assert.StartsWith(LangClass.getTextFromDict("SupportedFormats"), Clipboard.GetText());

                // Copy All writes one commented block per custom slot, four in all.
                clipboard(form, "copyAllMenu");
                string all = Clipboard.GetText();
                Assert.Equal(4, all.Split(new[] { "// Custom " }, StringSplitOptions.None).Length - 1);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void ClearCustomFiltersAndResetSettings()
        {
            Form1 form = App.start();
            try
            {
                // Filters loaded into the matrices are cleared back to those of a first start.
                string[] firstStart = App.list("customFilters").Cast<string>().ToArray();
                // The matrix is loaded into two slots so the clear has something to undo.
                Clipboard.SetText("50,0,0,0,0,0,100,0,0,0,0,0,100,0,0,0,0,0,100,0,10,-20,30,0,100");
                clipboard(form, "loadCustom2Menu");
                clipboard(form, "loadCustom3Menu");
                ToolStripMenuItem filters = App.get<ToolStripMenuItem>(form, "filtersMenu");
                App.click(filters, App.get<ToolStripItem>(form, "clearCustomFiltersMenu"));
                // Clearing restores every slot to its first-start string and resets the live
                // matrices too, so Custom 2's [0,0] is 1 again.
                Assert.Equal(firstStart, App.list("customFilters").Cast<string>());
                Assert.Equal("100,0,0,0,0,0,100,0,0,0,0,0,100,0,0,0,0,0,100,0,110,100,0,0,100", App.list("customFilters")[0]);
                Assert.Equal(1f, Form1.winToolsFilterList[(int)FilterType.Custom2].transform[0, 0]);

                // Set directly so the reset can be seen putting it back to false.
                App.setSetting("darkTheme", true);
                App.click(filters, App.get<ToolStripItem>(form, "resetSettingsFiltersMenu"));
                Assert.False(App.setting<bool>("darkTheme"));
                // Resetting closes or hides the form. The finally still runs close, which also
                // closes any other open forms.
                Assert.True(form.IsDisposed || !form.Visible);
            }
            finally
            {
                App.close(form);
            }
        }
    }
}
