/*
 * Drives the main form's rule grid, its View, Select and Selected menus, the search box, and
 * export and import, calling the form's own handlers through reflection via App. Each test starts
 * from reset settings, which give three rules. Each test checks the grid, the itemList setting,
 * whose entries are comma-separated fields, and the status count. Every test closes the form in
 * finally, so the next one starts with no forms open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    public class DataTests
    {
        static DataGridView grid(Form1 form)
        {
            return App.get<DataGridView>(form, "dataGridView1");
        }

        /// <summary>
        /// The click goes straight to the form's handler, with the column index taken from
        /// ColumnTypeEnum. No mouse position or layout is involved, only a single left click.
        /// </summary>
        static void clickCell(Form1 form, int row, ColumnTypeEnum column)
        {
            App.call(form, "dataGridView1_CellMouseClick", grid(form), new DataGridViewCellMouseEventArgs((int)column, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        /// <summary>
        /// Opens the named top menu first and then clicks its named item, as a user would.
        /// </summary>
        static void menu(Form1 form, string parent, string item)
        {
            App.click(App.get<ToolStripMenuItem>(form, parent), App.get<ToolStripItem>(form, item));
        }

        /// <summary>
        /// The label reads [ total / shown / selected ]. View items change only the second number,
        /// and Select items change only the third.
        /// </summary>
        static string count(Form1 form)
        {
            return App.get<ToolStripStatusLabel>(form, "lbItemNumbers").Text;
        }

        /// <summary>
        /// Fills the file dialog that the import or export opens with the path and presses its button.
        /// </summary>
        static void fileDialog(string path)
        {
            // Set up before the menu click because the dialog is modal: the menu call returns only
            // once the dialog closes. The timer behind whenOpen keeps firing inside the dialog's
            // message loop.
            App.whenOpen<Form>(dialog =>
            {
                Control[] all = descendants(dialog).ToArray();
                // The first editable combo box receives the path, then Save or Open is pressed, so
                // the dialog closes with that path.
                all.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(button => button.Text == "Save" || button.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Yields controls depth first, each before its own children, so controls nested inside the
        /// dialog's panels are found too.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> descendants(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in descendants(control))
                {
                    yield return child;
                }
            }
        }

        [Fact]
        public void GridCellsChangeTheirRule()
        {
            Form1 form = App.start();
            try
            {
                // The checkbox cell selects the row, as the count shows.
                clickCell(form, 0, ColumnTypeEnum.CheckBox);
                // Checking row 0's box raises the selected count to 1, and a second click clears
                // it again.
                Assert.Equal("[ 3 / 3 / 1 ]", count(form));
                clickCell(form, 0, ColumnTypeEnum.CheckBox);
                Assert.Equal("[ 3 / 3 / 0 ]", count(form));

                // The name match cell cycles Equals, Contains, Starts with, Ends with.
                Assert.Equal("0,notepad,,1,-1,1", App.list("itemList")[0]);
                // The fourth field holds the match type. It starts at 1 and each click moves it
                // on: 2, then 3, then back to 0, so the two clicks from 2 end on 0.
                clickCell(form, 0, ColumnTypeEnum.WindowNameType);
                Assert.Equal("0,notepad,,2,-1,1", App.list("itemList")[0]);
                clickCell(form, 0, ColumnTypeEnum.WindowNameType);
                clickCell(form, 0, ColumnTypeEnum.WindowNameType);
                Assert.Equal("0,notepad,,0,-1,1", App.list("itemList")[0]);
                // The cell holds the same Image object as the header image for that match type,
                // not a copy.
                Assert.Same(App.get<System.Drawing.Image[]>(form, "headerNameTypeImages")[0], grid(form).Rows[0].Cells[(int)ColumnTypeEnum.WindowNameType].Value);

                // The exclude cell.
                clickCell(form, 0, ColumnTypeEnum.Exclude);
                // The exclude cell flips the first field from 0 to 1 and swaps the cell to the
                // matching image.
                Assert.Equal("1,notepad,,0,-1,1", App.list("itemList")[0]);
                Assert.Same(App.get<System.Drawing.Image>(form, "excludeTrueImage"), grid(form).Rows[0].Cells[(int)ColumnTypeEnum.Exclude].Value);

                // The filter cell's menu: the groups of the filter menu, and a click sets the filter.
                clickCell(form, 1, ColumnTypeEnum.FilterType);
                // Opened by row 1's filter cell; its labels are the group headings.
                ContextMenuStrip filterMenu = App.get<ContextMenuStrip>(form, "filterCtxMenuStrip");
                Assert.Equal(new[] { "   [A]", "   [B]", "   [C]" }, filterMenu.Items.OfType<ToolStripLabel>().Select(label => label.Text));
                // The item is found by a boxed int Tag of 3, and that number becomes the rule's
                // filter field.
                ToolStripItem sepia = filterMenu.Items.Cast<ToolStripItem>().First(item => 3.Equals(item.Tag));
                App.call(form, "filterCtxMenuStrip_ItemClicked", filterMenu, new ToolStripItemClickedEventArgs(sepia));
                filterMenu.Close();
                // The fifth field goes from -1 to 3, and the cell shows the filter's short code.
                Assert.Equal("0,wordpad,,1,3,1", App.list("itemList")[1]);
                Assert.Equal("A4", grid(form).Rows[1].Cells[(int)ColumnTypeEnum.FilterType].Value);

                // Editing a window name: a new one is kept, a duplicate of another row is refused.
                DataGridViewCell name = grid(form).Rows[1].Cells[(int)ColumnTypeEnum.WindowName];
                // The handlers are called in the grid's own order: begin edit, value change, end
                // edit.
                App.call(form, "dataGridView1_CellBeginEdit", grid(form), new DataGridViewCellCancelEventArgs((int)ColumnTypeEnum.WindowName, 1));
                name.Value = "Letter, Draft";
                App.call(form, "dataGridView1_CellEndEdit", grid(form), new DataGridViewCellEventArgs((int)ColumnTypeEnum.WindowName, 1));
                // The stored name is lower-cased and its comma becomes an underscore, as a comma
                // would split the rule into one more field.
                Assert.Equal("0,wordpad,letter_ draft,1,3,1", App.list("itemList")[1]);
                // The rule is added to the settings directly and the grid is rebuilt from them, so
                // row 3 shows it.
                App.list("itemList").Add("0,wordpad,other,0,-1,1");
                App.call(form, "dataGridViewBuild");
                App.call(form, "dataGridView1_CellBeginEdit", grid(form), new DataGridViewCellCancelEventArgs((int)ColumnTypeEnum.WindowName, 3));
                grid(form).Rows[3].Cells[(int)ColumnTypeEnum.WindowName].Value = "letter_ draft";
                App.call(form, "dataGridView1_CellEndEdit", grid(form), new DataGridViewCellEventArgs((int)ColumnTypeEnum.WindowName, 3));
                // Giving row 3 the name row 1 already has is refused, so both the stored rule and
                // the cell keep "other".
                Assert.Equal("0,wordpad,other,0,-1,1", App.list("itemList")[3]);
                Assert.Equal("other", grid(form).Rows[3].Cells[(int)ColumnTypeEnum.WindowName].Value);

                // The column hints, on the first row, while they are on.
                ToolStripStatusLabel info = App.get<ToolStripStatusLabel>(form, "lbInfo");
                // Row 0 shows the column's hint in the status bar. Row 1 leaves the label
                // untouched, and with columnTooltip off, row 0 shows nothing either.
                App.call(form, "dataGridView1_CellMouseEnter", grid(form), new DataGridViewCellEventArgs((int)ColumnTypeEnum.ProcessName, 0));
                Assert.Equal("Process name", info.Text);
                info.Text = "";
                App.call(form, "dataGridView1_CellMouseEnter", grid(form), new DataGridViewCellEventArgs((int)ColumnTypeEnum.ProcessName, 1));
                Assert.Equal("", info.Text);
                App.setSetting("columnTooltip", false);
                App.call(form, "dataGridView1_CellMouseEnter", grid(form), new DataGridViewCellEventArgs((int)ColumnTypeEnum.Exclude, 0));
                Assert.Equal("", info.Text);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void ViewSelectAndSelectedMenusWorkOnTheRows()
        {
            Form1 form = App.start();
            try
            {
                // The rule goes into the settings only, and the grid shows it after Refresh.
                App.list("itemList").Add("0,xterm,notes,3,2,1");
                menu(form, "dataMenu", "refreshMenu");
                Assert.Equal("[ 4 / 4 / 0 ]", count(form));

                // Each View item changes only which rows are shown, so the total stays 4.
                menu(form, "viewMenu", "excludedViewMenu");
                Assert.Equal("[ 4 / 1 / 0 ]", count(form));
                menu(form, "viewMenu", "invertViewMenu");
                Assert.Equal("[ 4 / 3 / 0 ]", count(form));
                menu(form, "viewMenu", "defaultFilterViewMenu");
                Assert.Equal("[ 4 / 3 / 0 ]", count(form));
                menu(form, "viewMenu", "emptyTitleViewMenu");
                Assert.Equal("[ 4 / 3 / 0 ]", count(form));
                // The added rule, row 3, is among the rows this view hides.
                Assert.False(grid(form).Rows[3].Visible);

                // Select all picks only the shown rows, 3 of 4. With every row shown again,
                // inverting leaves just the fourth row selected.
                menu(form, "selectMenu", "allMenu");
                Assert.Equal("[ 4 / 3 / 3 ]", count(form));
                menu(form, "viewMenu", "allViewMenu");
                menu(form, "selectMenu", "invertMenu");
                Assert.Equal("[ 4 / 4 / 1 ]", count(form));
                menu(form, "viewMenu", "selectedViewMenu");
                Assert.Equal("[ 4 / 1 / 1 ]", count(form));
                menu(form, "viewMenu", "allViewMenu");

                // These act on the one selected row, row 3. Default filter sets the fifth field to
                // -1, excluded-included flips the first field, and the match items set the fourth
                // field: Starts with is 2, Ends with is 3.
                menu(form, "selectedMenu", "defaultFilterSelectedMenu");
                Assert.Equal("0,xterm,notes,3,-1,1", App.list("itemList")[3]);
                menu(form, "selectedMenu", "excludedIncludedSelectedMenu");
                Assert.Equal("1,xterm,notes,3,-1,1", App.list("itemList")[3]);
                menu(form, "selectedMenu", "startsWithMenu");
                Assert.Equal("1,xterm,notes,2,-1,1", App.list("itemList")[3]);
                menu(form, "selectedMenu", "equalsMenu");
                menu(form, "selectedMenu", "containsMenu");
                menu(form, "selectedMenu", "endsWithMenu");
                Assert.Equal("1,xterm,notes,3,-1,1", App.list("itemList")[3]);
                // None followed by invert selects all four rows, so delete empties both the grid
                // and itemList.
                menu(form, "selectMenu", "noneMenu");
                Assert.Equal("[ 4 / 4 / 0 ]", count(form));
                menu(form, "selectMenu", "invertMenu");
                menu(form, "selectedMenu", "deleteMenu");
                Assert.Equal("[ 0 / 0 / 0 ]", count(form));
                Assert.Empty(App.list("itemList"));
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void SearchBoxShowsTheMatchingRows()
        {
            Form1 form = App.start();
            try
            {
                ToolStripTextBox search = App.get<ToolStripTextBox>(form, "tbSearch");
                // As the program lays it out, the box has room to type in, also after a font change.
                Assert.True(search.Bounds.Width > 1, search.Bounds.ToString());
                App.click(App.get<ToolStripMenuItem>(form, "othersMenu"), App.get<ToolStripItem>(form, "classicFontMenu"));
                Assert.True(search.Bounds.Width > 1 && search.TextBox.Width > 1, search.Bounds.ToString());
                // Matching ignores case: PAD shows the two rules whose names contain pad, and an
                // empty box shows all three.
                search.Text = "PAD";
                Assert.Equal("[ 3 / 2 / 0 ]", count(form));
                search.Text = "";
                Assert.Equal("[ 3 / 3 / 0 ]", count(form));
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void ExportWritesAFileThatImportReadsBack()
        {
            Form1 form = App.start();
            string path = Path.Combine(Path.GetTempPath(), "windowinvert-test.ewi");
            try
            {
                // Removed first so the check below reads only what this export wrote.
                File.Delete(path);
                App.list("itemList").Add("0,xterm,notes,0,3,1");
                fileDialog(path);
                menu(form, "dataMenu", "exportMenu");
                // Each rule is written as its settings string inside a software element.
                Assert.Contains("<software>0,xterm,notes,0,3,1</software>", File.ReadAllText(path));

                App.list("itemList").Clear();
                // Rules are cleared and the first custom filter zeroed across its 25 values, so
                // the import must restore both.
                App.list("customFilters")[0] = string.Join(",", Enumerable.Repeat("0", 25));
                fileDialog(path);
                menu(form, "dataMenu", "importMenu");
                // The three first-start rules come back plus the added one, in their order.
                Assert.Equal(4, App.list("itemList").Count);
                Assert.Equal("0,xterm,notes,0,3,1", App.list("itemList")[3]);
                Assert.NotEqual(string.Join(",", Enumerable.Repeat("0", 25)), App.list("customFilters")[0]);
                Assert.Equal("Import: 4 / 1", App.get<ToolStripStatusLabel>(form, "lbInfo").Text);
            }
            finally
            {
                App.close(form);
                // Deleted after the form is closed, whether or not the test passed.
                File.Delete(path);
            }
        }
    }
}
