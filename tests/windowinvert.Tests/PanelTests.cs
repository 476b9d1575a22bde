/*
 * Drives Form1 through its private handlers, which App.call invokes by name, and checks the
 * background panel, the inverted screen and the saved settings that these handlers change. The
 * open panel and inverted screen are found by name in Application.OpenForms, so a null lookup
 * means the form has closed. Each test starts Form1 with App.start and closes it in a finally
 * block, so the form is closed even when an assertion fails.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// Reads the form by name on every access, so after a close it returns null, which the
        /// asserts use as proof of closing.
        /// </summary>
        static Form backForm
        {
            get { return Application.OpenForms["BackgroundPanel"]; }
        }

        /// <summary>
        /// Raises the panel context menu's item-clicked handler with the named item, as a real
        /// click would, then calls App.pump(2) before the caller checks the result.
        /// </summary>
        static void clickPanelMenu(Form1 form, string item)
        {
            App.call(form, "panelCtxMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs(App.get<ToolStripItem>(form, item)));
            App.pump(2);
        }

        [Fact]
        public void PanelOpensWithTheSavedColourAndClosesByEachMode()
        {
            Form1 form = App.start();
            // The panel should cover the working area of the screen that holds this 400 by 300
            // window at 100,120.
            using (Foreign notes = new Foreign("notes", new Rectangle(100, 120, 400, 300)))
            {
                try
                {
                    notes.focus();
                    // With index 2 saved before opening, the panel's BackColor must equal entry 2
                    // of backgroundPanelColors, which is stored as an ARGB integer and converted
                    // with Convert.ToInt32.
                    App.setSetting("backgroundPanelColorIndex", 2);
                    App.call(form, "onBackground");
                    Assert.NotNull(backForm);
                    // Contains passes only if the panel's bounds enclose the whole working area,
                    // and the bounds are printed on failure.
                    Assert.True(backForm.Bounds.Contains(Screen.FromControl(notes.form).WorkingArea), backForm.Bounds.ToString());
                    Assert.Equal(Color.FromArgb(Convert.ToInt32(App.list("backgroundPanelColors")[2])), backForm.BackColor);
                    Assert.Same(App.get<ContextMenuStrip>(form, "panelCtxMenuStrip"), backForm.ContextMenuStrip);

                    // Close Now, Escape (the cancel button), a click and a double click.
                    clickPanelMenu(form, "closeNowCtxMenu");
                    Assert.Null(backForm);

                    // Escape is simulated by clicking the form's CancelButton, and App.pump runs
                    // before the null check.
                    App.call(form, "onBackground");
                    ((IButtonControl)backForm.CancelButton).PerformClick();
                    App.pump();
                    Assert.Null(backForm);

                    // Click-to-close saves mode 1, so a double click leaves the panel open and a
                    // single click closes it.
                    clickPanelMenu(form, "clickToCloseCtxMenu");
                    Assert.Equal(1, App.setting<int>("closeBackFormInt"));
                    App.call(form, "onBackground");
                    App.call(form, "BackForm_DoubleClick", backForm, EventArgs.Empty);
                    Assert.NotNull(backForm);
                    App.call(form, "BackForm_Click", backForm, EventArgs.Empty);
                    App.pump();
                    Assert.Null(backForm);

                    // Double-click mode is the reverse: a single click keeps the panel and a
                    // double click closes it.
                    clickPanelMenu(form, "doubleClickToCloseCtxMenu");
                    App.call(form, "onBackground");
                    App.call(form, "BackForm_Click", backForm, EventArgs.Empty);
                    Assert.NotNull(backForm);
                    App.call(form, "BackForm_DoubleClick", backForm, EventArgs.Empty);
                    App.pump();
                    Assert.Null(backForm);

                    // With no close mode neither kind of click closes the panel.
                    clickPanelMenu(form, "noneCtxMenu");
                    App.call(form, "onBackground");
                    App.call(form, "BackForm_Click", backForm, EventArgs.Empty);
                    App.call(form, "BackForm_DoubleClick", backForm, EventArgs.Empty);
                    Assert.NotNull(backForm);
                }
                finally
                {
                    App.close(form);
                }
            }
        }

        [Fact]
        public void PanelMenuChangesColourTransparencyLevelAndImage()
        {
            Form1 form = App.start();
            try
            {
                App.call(form, "onBackground");
                // Picking colour item 3 both saves index 3 and recolours the panel that is already
                // open.
                clickPanelMenu(form, "color3CtxMenu");
                Assert.Equal(3, App.setting<int>("backgroundPanelColorIndex"));
                Assert.Equal(Color.FromArgb(Convert.ToInt32(App.list("backgroundPanelColors")[3])), backForm.BackColor);

                // The image, and its inverted form.
                ToolStripMenuItem images = App.get<ToolStripMenuItem>(form, "backgroundImageCtxMenu");
                App.click(images, null);
                // The item whose Tag is the boxed int 1 is chosen, because 1.Equals is false for
                // null or non-int tags; clicking it saves backgroundImageNumber 1 and shows
                // normalBackImages[1].
                ToolStripItem image2 = images.DropDownItems.Cast<ToolStripItem>().First(item => 1.Equals(item.Tag));
                App.call(form, "backgroundImageCtxMenu_DropDownItemClicked", images, new ToolStripItemClickedEventArgs(image2));
                Assert.Equal(1, App.setting<int>("backgroundImageNumber"));
                Assert.Same(Form1.normalBackImages[1], backForm.BackgroundImage);
                // An item tagged true switches to the inverted image with the same number,
                // invertBackImages[1].
                App.call(form, "backgroundImageCtxMenu_DropDownItemClicked", images, new ToolStripItemClickedEventArgs(new ToolStripMenuItem { Tag = true }));
                Assert.Same(Form1.invertBackImages[1], backForm.BackgroundImage);

                // The level lists the tenths with the saved one checked; a click saves and applies it.
                ToolStripMenuItem level = App.get<ToolStripMenuItem>(form, "transparentLevelCtxMenu");
                // Opening the submenu fills it with the nine tenths 1 to 9, where item index
                // equals level minus 1, so clicking DropDownItems[3] saves level 4.
                App.click(level, null);
                Assert.Equal(9, level.DropDownItems.Count);
                Assert.True(((ToolStripMenuItem)level.DropDownItems[App.setting<int>("backFormOpacity") - 1]).Checked);
                App.call(form, "TransparentLevelCtxMenu_DropDownItemClicked", level, new ToolStripItemClickedEventArgs(level.DropDownItems[3]));
                Assert.Equal(4, App.setting<int>("backFormOpacity"));

                // Turning transparency on applies the saved level 4 as opacity 0.4 and removes the
                // background image; a second click turns it off, giving 1.0, compared to two
                // decimals.
                clickPanelMenu(form, "transparentCtxMenu");
                Assert.True(App.setting<bool>("backFormTransparent"));
                Assert.Equal(0.4, backForm.Opacity, 2);
                Assert.Null(backForm.BackgroundImage);
                clickPanelMenu(form, "transparentCtxMenu");
                Assert.Equal(1.0, backForm.Opacity, 2);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void InvertedScreenOpensLocksRestoresAndCloses()
        {
            Form1 form = App.start();
            try
            {
                // Saved before opening, so the new inverted screen must start with Navy as its
                // BackColor.
                App.setSetting("InvertPanelColor", Color.Navy);
                ToolStripMenuItem menu = App.get<ToolStripMenuItem>(form, "invertedScreenMenu");
                // The item tagged with the int 0 targets the first screen, checked below against
                // Screen.AllScreens[0].
                ToolStripItem screen1 = menu.DropDownItems.Cast<ToolStripItem>().First(item => 0.Equals(item.Tag));
                // One click opens it, and it stays open once the window system has answered.
                App.click(menu, screen1);
                App.pump(10);
                Form inverted = Application.OpenForms["InvertedScreen"];
                Assert.NotNull(inverted);
                Assert.Equal(Color.Navy.ToArgb(), inverted.BackColor.ToArgb());
                Assert.Equal(Screen.AllScreens[0].DeviceName, Screen.FromControl(inverted).DeviceName);

                MenuStrip strip = (MenuStrip)inverted.Controls[0];
                // Runs the strip's click handler through inverted.Invoke, so it executes on the
                // thread that owns the inverted screen.
                Action<ToolStripItem> clickStrip = item => inverted.Invoke((Action)(() => App.call(form, "InvertedMenuStrip_ItemClicked", strip, new ToolStripItemClickedEventArgs(item))));

                // Lock, then the tray's unlock.
                clickStrip(strip.Items[0]);
                Assert.False(inverted.Enabled);
                App.call(form, "iconCtxMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs(App.get<ToolStripItem>(form, "unlockInvertedCtxMenu")));
                Assert.True(inverted.Enabled);

                // The colour: a base colour gives the shades, a shade is saved.
                clickStrip(strip.Items.Cast<ToolStripItem>().First(item => item.Tag is bool));
                ToolStripItem red = strip.Items.Cast<ToolStripItem>().First(item => item.Tag is Color && ((Color)item.Tag).ToArgb() == Color.FromArgb(255, 0, 0).ToArgb());
                clickStrip(red);
                ToolStripItem shade = strip.Items.Cast<ToolStripItem>().Last(item => item.Tag is Color);
                clickStrip(shade);
                Assert.Equal(((Color)shade.Tag).ToArgb(), App.setting<Color>("InvertPanelColor").ToArgb());
                Assert.Equal(((Color)shade.Tag).ToArgb(), inverted.BackColor.ToArgb());

                // The menu's last drop-down item closes the inverted screen, and the form is gone
                // after App.pump(10).
                ToolStripItem close = menu.DropDownItems.Cast<ToolStripItem>().Last();
                App.click(menu, close);
                App.pump(10);
                Assert.Null(Application.OpenForms["InvertedScreen"]);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void InvertedScreenColourOutlastsASaveOfOtherSettings()
        {
            Form1 form = App.start();
            try
            {
                // The dark theme item sets InvertPanelColor to black, and after Reload rereads the
                // stored settings the value is still black.
                App.click(App.get<ToolStripMenuItem>(form, "othersMenu"), App.get<ToolStripItem>(form, "darkThemeMenu"));
                App.call(App.settings, "Reload");
                Assert.Equal(Color.Black.ToArgb(), App.setting<Color>("InvertPanelColor").ToArgb());

                // Navy is saved and then reloaded, so the check shows the colour comes back from
                // storage.
                App.setSetting("InvertPanelColor", Color.Navy);
                App.call(App.settings, "Save");
                App.call(App.settings, "Reload");
                Assert.Equal(Color.Navy.ToArgb(), App.setting<Color>("InvertPanelColor").ToArgb());
            }
            finally
            {
                App.close(form);
            }
        }
    }
}
