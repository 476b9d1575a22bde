/*
 * Tests the advanced and simple filter editors opened from the Editor menu. Each dialog is modal,
 * so whenOpen is set up before the click. Its action fills controls and then either cancels or
 * presses the accept button. The test then checks the customFilters setting and the live matrices
 * in Form1.winToolsFilterList. Slot index 1 of either dialog maps to Custom 2 and
 * customFilters[1], and index 2 maps to Custom 3 and customFilters[2].
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Returns only after the modal editor has closed.
        /// </summary>
        static void openEditor(Form1 form, string item)
        {
            App.click(App.get<ToolStripMenuItem>(form, "editorMenu"), App.get<ToolStripMenuItem>(form, item));
        }

        [Fact]
        public void AdvancedEditorSavesAValueAndCancelChangesNothing()
        {
            Form1 form = App.start();
            try
            {
                // A cancelled edit, even with a value changed, must leave the stored string as it
                // was.
                string before = App.list("customFilters")[1];
                App.whenOpen<FormAdvancedEditor>(editor =>
                {
                    ((ComboBox)editor.Controls["cbSlot"]).SelectedIndex = 1;
                    ((NumericUpDown)editor.Controls["nud00"]).Value = 1.5m;
                    editor.DialogResult = DialogResult.Cancel;
                });
                openEditor(form, "advancedEditorMenu");
                Assert.Equal(before, App.list("customFilters")[1]);

                App.whenOpen<FormAdvancedEditor>(editor =>
                {
                    ((ComboBox)editor.Controls["cbSlot"]).SelectedIndex = 1;
                    // Choosing slot 1 loads that slot's matrix into the boxes: nud41 shows
                    // transform[4,1] of filter 10, Custom 2.
                    Assert.Equal((decimal)Form1.winToolsFilterList[10].transform[4, 1], ((NumericUpDown)editor.Controls["nud41"]).Value);
                    ((NumericUpDown)editor.Controls["nud00"]).Value = 1.5m;
                    ((NumericUpDown)editor.Controls["nud44"]).Value = -2m;
                    ((Button)editor.AcceptButton).PerformClick();
                });
                openEditor(form, "advancedEditorMenu");
                string[] saved = App.list("customFilters")[1].Split(',');
                // Stored in hundredths row by row. 1.5 at [0,0] becomes "150" at index 0, and -2
                // at [4,4] becomes "-200" at index 4×5+4 = 24.
                Assert.Equal("150", saved[0]);
                Assert.Equal("-200", saved[24]);
                // Saving also updates the live matrix, not only the setting.
                Assert.Equal(1.5f, Form1.winToolsFilterList[(int)FilterType.Custom2].transform[0, 0]);
                Assert.Equal(-2f, Form1.winToolsFilterList[(int)FilterType.Custom2].transform[4, 4]);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void SimpleEditorSetsASlotFromANamedFilter()
        {
            Form1 form = App.start();
            try
            {
                string before = App.list("customFilters")[2];
                App.whenOpen<FormSimpleEditor>(editor =>
                {
                    ((ComboBox)editor.Controls["cbSlot"]).SelectedIndex = 2;
                    ((ComboBox)editor.Controls["cbFilter"]).SelectedIndex = (int)FilterType.Sepia;
                    editor.DialogResult = DialogResult.Cancel;
                });
                openEditor(form, "simpleEditorMenu");
                Assert.Equal(before, App.list("customFilters")[2]);

                App.whenOpen<FormSimpleEditor>(editor =>
                {
                    ComboBox filter = (ComboBox)editor.Controls["cbFilter"];
                    // The list holds 13 filters indexed by FilterType, so a FilterType value picks
                    // its filter.
                    Assert.Equal(13, filter.Items.Count);
                    Assert.Equal("Sepia", filter.Items[(int)FilterType.Sepia]);
                    ((ComboBox)editor.Controls["cbSlot"]).SelectedIndex = 2;
                    filter.SelectedIndex = (int)FilterType.Sepia;
                    ((Button)editor.AcceptButton).PerformClick();
                });
                openEditor(form, "simpleEditorMenu");
                float[,] sepia = Form1.winToolsFilterList[(int)FilterType.Sepia].transform;
                float[,] custom3 = Form1.winToolsFilterList[(int)FilterType.Custom3].transform;
                // Compared at two decimals because the slot is stored in whole hundredths.
                Assert.Equal(sepia.Cast<float>().Select(v => Math.Round(v, 2)), custom3.Cast<float>().Select(v => Math.Round(v, 2)));
                // The stored string starts with the sepia matrix's first values in hundredths.
                Assert.StartsWith("39,35,27,0,0,77,69,53,", App.list("customFilters")[2]);
                // The slot gets its own array, so later edits to Custom 3 leave Sepia unchanged.
                Assert.NotSame(sepia, custom3);
            }
            finally
            {
                App.close(form);
            }
        }
    }
}
