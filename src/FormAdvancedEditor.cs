/*
 * Gives one NumericUpDown per matrix element, so the grid mirrors the 5x5 transform row by row.
 * slotChanged copies the stored matrix of the chosen slot into the grid, and getTransform reads
 * the grid back. Every value change refreshes the base class preview.
 */
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// The advanced editor: each of the 25 values of a custom filter, from -2.00 to 2.00.
    /// </summary>
    public class FormAdvancedEditor : FormFilterEditor
    {
        NumericUpDown[,] values = new NumericUpDown[5, 5];

        public FormAdvancedEditor() : base(LangClass.getTextFromDict("advancedEditorMenu"), 260)
        {
            for (int row = 0; row < 5; row++)
            {
                for (int col = 0; col < 5; col++)
                {
                    NumericUpDown value = new NumericUpDown();
                    value.Name = "nud" + row + col;
                    value.Minimum = -2;
                    value.Maximum = 2;
                    value.DecimalPlaces = 2;
                    value.Increment = 0.01m;
                    // Columns are 72 px apart and rows 32 px, so row 2, column 3 sits at (226,
                    // 109).
                    value.SetBounds(10 + col * 72, 45 + row * 32, 66, 25);
                    // This also fires for each of the 25 values set in slotChanged, so loading a
                    // slot refreshes the preview many times.
                    value.ValueChanged += (sender, e) => updatePreview();
                    values[row, col] = value;
                    Controls.Add(value);
                }
            }
            Theme.setAllControls(this);
        }

        protected override void slotChanged()
        {
            // The custom filters are consecutive from Custom1, so slot 2 reads the entry at
            // Custom1 + 2.
            float[,] transform = Form1.winToolsFilterList[(int)FilterType.Custom1 + slot].transform;
            for (int row = 0; row < 5; row++)
            {
                for (int col = 0; col < 5; col++)
                {
                    // Rounding matches DecimalPlaces; a stored value outside -2 to 2 makes setting
                    // Value throw ArgumentOutOfRangeException.
                    values[row, col].Value = (decimal)System.Math.Round(transform[row, col], 2);
                }
            }
            updatePreview();
        }

        protected override float[,] getTransform()
        {
            float[,] transform = new float[5, 5];
            for (int row = 0; row < 5; row++)
            {
                for (int col = 0; col < 5; col++)
                {
                    transform[row, col] = (float)values[row, col].Value;
                }
            }
            return transform;
        }
    }
}
