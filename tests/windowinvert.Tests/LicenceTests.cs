/*
 * Tests ClassKey's trial and activation against the current user's registry. Tests that move the
 * trial start write the first-start value as a round-trip ("o") date string. They read the old
 * value first and write it back in finally, then call checkLicence so ClassKey's static state
 * matches the registry again. Features are judged by menu items' images and availability, and by
 * handlers called directly.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace windowinvert.Tests
{
    public class LicenceTests
    {
        static void setFirstStart(string value)
        {
            // CreateSubKey opens the key and creates it when absent.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassKey.registryPath))
            {
                key.SetValue(ClassKey.firstStartValue, value);
            }
        }

        static string firstStart()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassKey.registryPath))
            {
                // Returns null when the value is missing or isn't a string.
                return key.GetValue(ClassKey.firstStartValue) as string;
            }
        }

        [Fact]
        public void FirstStartIsInTheTrialAndFeaturesRun()
        {
            Form1 form = App.start();
            try
            {
                Assert.True(ClassKey.activated);
                // The trial is running, with the remaining days equal to the whole trial length.
                Assert.Equal(ClassKey.sharewareDays.Days, ClassKey.keyStruct.remainingDays);
                Assert.Null(App.get<ToolStripMenuItem>(form, "selectWinToolsMenu").Image);
                Assert.True(App.get<ToolStripMenuItem>(form, "bottomFilterMenu").Available);
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void TrialPastItsDaysRefusesFeatures()
        {
            string saved = firstStart();
            // The start is moved one day past the trial length; with a 30-day trial it would be 31
            // days ago.
            setFirstStart(DateTime.Now.AddDays(-ClassKey.sharewareDays.Days - 1).ToString("o", CultureInfo.InvariantCulture));
            Form1 form = App.start();
            try
            {
                Assert.False(ClassKey.activated);
                Assert.Equal(0, ClassKey.keyStruct.remainingDays);
                // Out of trial, the filter menu item gets an image and the bottom filter item is
                // hidden, the reverse of the trial case, and the lbActivate reminder shows with an
                // image.
                Assert.NotNull(App.get<ToolStripMenuItem>(form, "selectWinToolsMenu").Image);
                Assert.False(App.get<ToolStripMenuItem>(form, "bottomFilterMenu").Available);
                ToolStripStatusLabel reminder = App.get<ToolStripStatusLabel>(form, "lbActivate");
                Assert.True(reminder.Available);
                Assert.NotNull(reminder.Image);

                // Features behind the check: the filter menu's items and the background panel.
                ToolStripMenuItem select = App.get<ToolStripMenuItem>(form, "selectWinToolsMenu");
                // Opening the drop-down disables all of its items, and onBackground opens no
                // panel.
                App.call(form, "selectWinToolsMenu_DropDownOpening", select, EventArgs.Empty);
                Assert.All(select.DropDownItems.Cast<ToolStripItem>(), item => Assert.False(item.Enabled));
                App.call(form, "onBackground");
                Assert.Null(Application.OpenForms["BackgroundPanel"]);
            }
            finally
            {
                App.close(form);
                setFirstStart(saved);
                ClassKey.checkLicence();
            }
        }

        [Fact]
        public void FutureFirstStartIsNoTrial()
        {
            string saved = firstStart();
            try
            {
                // A start date five days ahead and a value that isn't a date both leave the
                // licence not activated.
                setFirstStart(DateTime.Now.AddDays(5).ToString("o", CultureInfo.InvariantCulture));
                ClassKey.checkLicence();
                Assert.False(ClassKey.activated);
                setFirstStart("not a date");
                ClassKey.checkLicence();
                Assert.False(ClassKey.activated);
            }
            finally
            {
                setFirstStart(saved);
                ClassKey.checkLicence();
            }
        }

        [Fact]
        public void WrongKeyIsRefusedAndChangesNothing()
        {
            ClassKey.checkLicence();
            int remaining = ClassKey.keyStruct.remainingDays;
            using (FormAbout about = new FormAbout(AboutEnum.Activation))
            {
                about.Show();
                about.Controls["tbKey"].Text = "365." + Convert.ToBase64String(new byte[256]);
                // shown collects the message box text, answered with OK, and shown[0] is compared
                // below.
                string[] shown = App.answer(DialogResult.OK);
                ((Button)about.Controls["btnActivate"]).PerformClick();
                Assert.Equal(LangClass.getTextFromDict("InvalidKey"), shown[0]);
                Assert.Contains(remaining.ToString(), about.Controls["lbLicence"].Text);
            }
            // After the refusal, the remaining days and maximum days are unchanged and no Key
            // value is written.
            Assert.Equal(remaining, ClassKey.keyStruct.remainingDays);
            Assert.Equal(ClassKey.sharewareDays.Days, ClassKey.keyStruct.keyMaxDays);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ClassKey.registryPath))
            {
                Assert.Null(key.GetValue("Key"));
            }
            // Malformed keys are refused by setKey itself, without the dialog.
            Assert.False(ClassKey.setKey("30"));
            Assert.False(ClassKey.setKey("x.y"));
        }
    }
}
