/*
 * Checks that a first start of Form1 fills dataGridView1 with three default rules, notepad first,
 * and sets the count label to "[ 3 / 3 / 0 ]".
 */
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsDefaultRulesAndItemCount()
        {
            Form1 form = App.start();
            try
            {
                DataGridView grid = App.get<DataGridView>(form, "dataGridView1");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("notepad", grid.Rows[0].Cells[(int)ColumnTypeEnum.ProcessName].Value);
                Assert.Equal("[ 3 / 3 / 0 ]", App.get<ToolStripStatusLabel>(form, "lbItemNumbers").Text);
            }
            finally
            {
                // Runs even when an assertion fails.
                App.close(form);
            }
        }
    }
}
