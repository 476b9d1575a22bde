/*
 * Shows a fixed-size modal dialog: read-only, scrollable text above either a Yes/No pair or a
 * single OK button, each closing the form through its DialogResult. The constructor lays out the
 * text box and buttons at fixed coordinates, then runs the Theme calls last, once every control
 * exists. The static addButton is shared with other dialogs, and ExceptionTextOut shows an
 * ownerless dialog with an exception's message and disposes it once ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// The program's message dialog: a title, a text, and Yes/No or OK.
    /// </summary>
    public class FormMessage : Form
    {
        public FormMessage(string title, string text, bool yesNo, Form owner)
        {
            Text = title;
            Owner = owner;
            // An ownerless dialog centres on the screen and, per the ShowInTaskbar line below,
            // gets a taskbar button so it can still be found.
            StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = owner == null;
            ClientSize = new Size(560, 360);
            Icon = Properties.Resources.iconmulti;

            TextBox tbText = new TextBox();
            tbText.Name = "tbText";
            tbText.Multiline = true;
            tbText.ReadOnly = true;
            tbText.ScrollBars = ScrollBars.Vertical;
            // Collapsing CRLF to LF first keeps the second replace from doubling it: "a\r\nb"
            // becomes "a\nb", then "a\r\nb", and a lone "\n" also becomes a line break in the
            // multiline box.
            tbText.Text = text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            tbText.SetBounds(10, 10, 540, 300);
            Controls.Add(tbText);

            if (yesNo)
            {
                // Yes sits at x 350 and No at 455, so Enter answers Yes and Esc answers No.
                AcceptButton = addButton(LangClass.getTextFromDict("Yes"), DialogResult.Yes, 350);
                CancelButton = addButton(LangClass.getTextFromDict("No"), DialogResult.No, 455);
            }
            else
            {
                // One OK button is both accept and cancel, so Enter and Esc close the dialog with
                // OK.
                AcceptButton = CancelButton = addButton(LangClass.getTextFromDict("OK"), DialogResult.OK, 455);
            }

            Theme.setFontSize(this);
            Theme.setForm(this);
        }

        /// <summary>
        /// A y of 320 puts the buttons below the text box, which ends at 10 + 300 = 310.
        /// </summary>
        Button addButton(string text, DialogResult result, int x)
        {
            return addButton(this, text, result, x, 320);
        }

        /// <summary>
        /// A flat button of the program's dialogs, 95 x 30 at the place, added to the form.
        /// </summary>
        internal static Button addButton(Form form, string text, DialogResult result, int x, int y)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.FlatStyle = FlatStyle.Flat;
            // At x 455 the right edge is 455 + 95 = 550, level with the text box's 10 + 540.
            button.SetBounds(x, y, 95, 30);
            form.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Shows the text of an exception that a handler caught.
        /// </summary>
        public static void ExceptionTextOut(Exception ex)
        {
            using (FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("Error"), ex.Message, false, null))
            {
                formMessage.ShowDialog();
            }
        }
    }
}
