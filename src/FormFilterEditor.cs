/*
 * Builds the shared dialog frame: a slot list, a test-image list, the original and filtered images
 * side by side, and OK and Cancel. A subclass supplies the matrix through getTransform and fills
 * its controls in slotChanged. The base calls slotChanged when the slot changes and updatePreview
 * when the image changes. OK saves the matrix to the chosen slot, reloads that slot into Form1's
 * filter list and closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// What the two custom filter editors share: the custom slot, the preview of the filter on a
    /// test image, and saving the slot as Form1 loads and saves the custom filters.
    /// </summary>
    public abstract class FormFilterEditor : Form
    {
        protected ComboBox cbSlot = new ComboBox();
        ComboBox cbImage = new ComboBox();
        PictureBox pbOriginal = new PictureBox();
        PictureBox pbPreview = new PictureBox();
        /// <summary>
        /// cbImage lists one entry per image, so its index maps straight into this array.
        /// </summary>
        Image[] testImages = { Properties.Resources.testimage1, Properties.Resources.testimage2, Properties.Resources.testimage3, Properties.Resources.testimage4 };

        protected FormFilterEditor(string title, int height)
        {
            Text = Application.ProductName + " - " + title;
            Icon = Properties.Resources.iconmulti;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The height comes from the subclass; the buttons sit 40 px above the bottom, so 260
            // puts them at y 220.
            ClientSize = new Size(720, height);

            cbSlot.Name = "cbSlot";
            cbSlot.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSlot.SetBounds(10, 10, 160, 25);
            // Four entries for slots 0 to 3, labelled 1 to 4.
            for (int slot = 0; slot < 4; slot++)
            {
                cbSlot.Items.Add(LangClass.getTextFromDict("CustomMenu") + " " + (slot + 1));
            }
            Controls.Add(cbSlot);

            cbImage.DropDownStyle = ComboBoxStyle.DropDownList;
            cbImage.SetBounds(380, 10, 160, 25);
            for (int image = 0; image < testImages.Length; image++)
            {
                cbImage.Items.Add(LangClass.getTextFromDict("Image") + " " + (image + 1));
            }
            cbImage.SelectedIndexChanged += (sender, e) => updatePreview();
            Controls.Add(cbImage);

            pbOriginal.SetBounds(380, 45, 160, 120);
            pbPreview.Name = "pbPreview";
            pbPreview.SetBounds(550, 45, 160, 120);
            foreach (PictureBox pictureBox in new PictureBox[] { pbOriginal, pbPreview })
            {
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                Controls.Add(pictureBox);
            }

            Button btnSave = FormMessage.addButton(this, LangClass.getTextFromDict("OK"), DialogResult.None, 510, height - 40);
            btnSave.Name = "btnSave";
            btnSave.Click += BtnSave_Click;
            AcceptButton = btnSave;
            CancelButton = FormMessage.addButton(this, LangClass.getTextFromDict("Cancel"), DialogResult.Cancel, 615, height - 40);

            Theme.setFontSize(this);
            Theme.setForm(this);
            // The slot handler is hooked at Load because the subclass constructor runs after this
            // one; slotChanged then finds the subclass controls already built.
            Load += (sender, e) =>
            {
                cbSlot.SelectedIndexChanged += (s, a) => slotChanged();
                // This runs slotChanged, whose preview returns early because no image is chosen
                // yet; the next line then draws the first preview.
                cbSlot.SelectedIndex = 0;
                cbImage.SelectedIndex = 0;
            };
        }

        /// <summary>
        /// The chosen custom slot, 0 to 3.
        /// </summary>
        protected int slot
        {
            get { return cbSlot.SelectedIndex; }
        }

        /// <summary>
        /// The matrix that the editor holds now.
        /// </summary>
        protected abstract float[,] getTransform();

        protected abstract void slotChanged();

        protected void updatePreview()
        {
            try
            {
                // Guards the time before cbImage gets its first index, as during Load.
                if (cbImage.SelectedIndex < 0)
                {
                    return;
                }
                Image image = testImages[cbImage.SelectedIndex];
                pbOriginal.Image = image;
                // Renders the chosen image through the matrix the editor holds now, saved or not.
                pbPreview.Image = Form1.getFilteredImage(image, new Form1.MAGCOLOREFFECT { transform = getTransform() });
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Saves the slot from the editor's matrix, and loads it into the filter list, so that
        /// the filter in use changes at once.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Form1.saveCustomFilter(new Form1.MAGCOLOREFFECT { transform = getTransform() }, slot);
                Form1.loadCustomFilter(slot);
                // The result is set only after save and load both succeed; an exception is
                // reported and the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
