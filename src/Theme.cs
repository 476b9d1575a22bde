/*
 * Colours a form and all its nested controls, and a menu strip with its items, in the light or
 * dark scheme chosen by the darkTheme setting, and builds the form font from the classicFontStyle
 * setting. setForm sets the form's own colours and then walks its controls through setAllControls
 * and setControl. setControl leaves strips alone, so setMenuTheme walks a strip's items and
 * drop-downs separately. The setting is read on every call, so calling these again after it
 * changes repaints in the other scheme.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// The light and dark colours and the classic and normal fonts of the program's forms.
    /// </summary>
    internal static class Theme
    {
        /// <summary>
        /// Public and writable; foreColor and backColor read them on each call, so a change here
        /// reaches only later theming calls.
        /// </summary>
        public static Color foreColorLight = Color.Black;
        public static Color foreColorDark = Color.FromArgb(230, 230, 230);
        public static Color backColorLight = Color.FromArgb(245, 245, 245);
        public static Color backColorDark = Color.FromArgb(40, 40, 40);

        static Properties.Settings savedSettings = Properties.Settings.Default;

        static Color foreColor { get { return savedSettings.darkTheme ? foreColorDark : foreColorLight; } }
        static Color backColor { get { return savedSettings.darkTheme ? backColorDark : backColorLight; } }

        public static void setForm(Form form)
        {
            form.BackColor = backColor;
            form.ForeColor = foreColor;
            // The form's own colours are set here because setAllControls themes only the children,
            // never the control it is given.
            setAllControls(form);
        }

        public static void setAllControls(Control parent)
        {
            // Depth first: each control is themed before its own children, so controls inside
            // panels are reached at any depth.
            foreach (Control control in parent.Controls)
            {
                setControl(control);
                setAllControls(control);
            }
        }

        public static void setControl(Control control)
        {
            // A picture box shows a colour of its own, and a strip is themed with its items.
            if (control is PictureBox || control is ToolStrip)
            {
                return;
            }
            control.ForeColor = foreColor;
            // Input controls are lifted above the background. In the dark scheme 40,40,40 plus 20
            // gives 60,60,60. In the light scheme 245 plus 10 is clamped to 255, giving white.
            control.BackColor = control is TextBoxBase || control is ListControl || control is UpDownBase || control is DataGridView
                ? addGreyLevel(backColor, savedSettings.darkTheme ? 20 : 10) : backColor;
        }

        public static void setMenuTheme(ToolStrip toolStrip)
        {
            toolStrip.BackColor = backColor;
            toolStrip.ForeColor = foreColor;
            // Strip items are not controls, so setAllControls cannot reach them; menus need this
            // walk.
            setItems(toolStrip.Items);
        }

        static void setItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                item.ForeColor = foreColor;
                // Text box items get only the text colour and keep their own background.
                if (!(item is ToolStripTextBox))
                {
                    item.BackColor = backColor;
                }
                if (item is ToolStripDropDownItem)
                {
                    ((ToolStripDropDownItem)item).DropDown.BackColor = backColor;
                    // The drop-down window gets its own back colour, and the recursion reaches
                    // submenus at any depth.
                    setItems(((ToolStripDropDownItem)item).DropDownItems);
                }
            }
        }

        /// <summary>
        /// Adds level to each of the three channels, kept within 0..255.
        /// </summary>
        public static Color addGreyLevel(Color color, int level)
        {
            // Alpha is kept, and a negative level darkens. For example, 250,100,0 plus 10 gives
            // 255,110,10.
            return Color.FromArgb(color.A, clamp(color.R + level), clamp(color.G + level), clamp(color.B + level));
        }

        static int clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        public static Font getFont(Control control)
        {
            // Each call builds a new Font: the generic sans serif at 8.25 points for the classic
            // style, otherwise Segoe UI at 9.75.
            if (savedSettings.classicFontStyle)
            {
                return new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular);
            }
            return new Font("Segoe UI", 9.75f, FontStyle.Regular);
        }

        public static void setFontSize(Form form)
        {
            form.Font = getFont(form);
        }
    }
}
