/*
 * Shows each key and text of the custom language file in a two-column grid whose key column is
 * read-only, and on OK writes every row back through LangClass.writeCustomFile. If the file is
 * missing, readCustomFile returns an empty dictionary and the grid starts empty. A failed write
 * keeps the form open and shows the error.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// The editor of the custom language file: its keys with their texts, saved on OK.
    /// </summary>
    public class FormTranslate : Form
    {
        DataGridView gridTexts = new DataGridView();

        public FormTranslate()
        {
            Text = Application.ProductName + " - " + LangClass.getTextFromDict("translateMenu");
            Icon = Properties.Resources.iconmulti;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(700, 500);

            gridTexts.Name = "gridTexts";
            gridTexts.AllowUserToAddRows = false;
            gridTexts.AllowUserToDeleteRows = false;
            gridTexts.RowHeadersVisible = false;
            gridTexts.SetBounds(10, 10, 680, 440);
            // With all four anchors the grid grows with the window, while the buttons stay pinned
            // bottom right.
            gridTexts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridTexts.Columns.Add("key", "Key");
            gridTexts.Columns.Add("text", "Text");
            gridTexts.Columns[0].ReadOnly = true;
            gridTexts.Columns[0].Width = 250;
            gridTexts.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (var pair in LangClass.readCustomFile())
            {
                gridTexts.Rows.Add(pair.Key, pair.Value);
            }
            Controls.Add(gridTexts);

            // OK at x 490 and Cancel at 595 end at 595 + 95 = 690, level with the grid's 10 + 680,
            // and y 460 is just below the grid's 450.
            Button btnOk = addButton(LangClass.getTextFromDict("OK"), DialogResult.OK, 490);
            btnOk.Click += BtnOk_Click;
            AcceptButton = btnOk;
            CancelButton = addButton(LangClass.getTextFromDict("Cancel"), DialogResult.Cancel, 595);

            Theme.setFontSize(this);
            Theme.setForm(this);
        }

        Button addButton(string text, DialogResult result, int x)
        {
            Button button = FormMessage.addButton(this, text, result, x, 460);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            return button;
        }

        /// <summary>
        /// Writes the texts back to the custom language file, one key=text line each.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still being edited so its new text is included in what is saved.
                gridTexts.EndEdit();
                List<KeyValuePair<string, string>> texts = new List<KeyValuePair<string, string>>();
                foreach (DataGridViewRow row in gridTexts.Rows)
                {
                    // Convert.ToString turns an empty cell's null value into "", so such a key is
                    // written as "key=" rather than failing in writeCustomFile.
                    texts.Add(new KeyValuePair<string, string>(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value)));
                }
                // writeCustomFile also drops the cached language texts, so the next lookup reads
                // the saved file again.
                LangClass.writeCustomFile(texts);
            }
            catch (Exception ex)
            {
                // The OK button has already set the form's DialogResult by the time Click runs, so
                // resetting it to None keeps the form open after a failed write.
                DialogResult = DialogResult.None;
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
