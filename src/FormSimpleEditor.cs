/*
 * Lets the user pick one of the named filters from a drop-down and hands a copy of its matrix as
 * the transform. Each selection change refreshes the preview, and the slot number picks the entry
 * selected at first.
 */
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// The simple editor: a custom filter taken from one of the named filters.
    /// </summary>
    public class FormSimpleEditor : FormFilterEditor
    {
        ComboBox cbFilter = new ComboBox();

        public FormSimpleEditor() : base(LangClass.getTextFromDict("simpleEditorMenu"), 220)
        {
            cbFilter.Name = "cbFilter";
            cbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilter.SetBounds(10, 45, 300, 25);
            cbFilter.Items.AddRange(Form1.filterNameList.ToArray());
            cbFilter.SelectedIndexChanged += (sender, e) => updatePreview();
            Controls.Add(cbFilter);
            Theme.setAllControls(this);
        }

        protected override void slotChanged()
        {
            // Slot 0 selects the entry at index Custom1, slot 1 the one after it; setting
            // SelectedIndex raises SelectedIndexChanged, so the preview follows.
            cbFilter.SelectedIndex = (int)FilterType.Custom1 + slot;
        }

        protected override float[,] getTransform()
        {
            // The clone keeps edits to the returned matrix out of the shared filter list.
            return (float[,])Form1.winToolsFilterList[cbFilter.SelectedIndex].transform.Clone();
        }
    }
}
