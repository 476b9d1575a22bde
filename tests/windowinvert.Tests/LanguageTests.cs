/*
 * Checks the language support: choosing a language from the languages menu retexts Form1 and is
 * kept across a restart, every language resource holds every English key, the custom language file
 * is written and completed, and the translate editor saves into it. Texts are read back from menu
 * items and status labels by field name, and LangClass is used both through its public methods and
 * through members reached by App.get and App.call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace windowinvert.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Clicks a language item inside the languages menu, as a user switches language.
        /// </summary>
        static void choose(Form1 form, string item)
        {
            App.click(App.get<ToolStripMenuItem>(form, "languagesMenu"), App.get<ToolStripMenuItem>(form, item));
        }

        static string text(Form1 form, string item)
        {
            return App.get<ToolStripItem>(form, item).Text;
        }

        [Fact]
        public void ChosenLanguageShowsInTheMainWindowAndIsKept()
        {
            Form1 form = App.start();
            try
            {
                App.call(form, "dataGridView1_CellMouseClick", App.get<DataGridView>(form, "dataGridView1"), new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                choose(form, "frenchMenu");
                Assert.Equal("Données", text(form, "dataMenu"));
                Assert.Equal("[ 3 / 3 / 1 ]", text(form, "lbItemNumbers"));
                Assert.Equal("Exporter", text(form, "exportMenu"));
                Assert.Equal("Afficher le fond", text(form, "toolStripShowBackground"));
                // Opening the menu with no item chosen shows each language as its code plus its
                // name in the current language, such as "[en] Anglais".
                App.click(App.get<ToolStripMenuItem>(form, "languagesMenu"), null);
                Assert.Equal("[en] Anglais", text(form, "englishMenu"));
            }
            finally
            {
                App.close(form);
            }

            // The new form shows French without any choice being made, so the language chosen
            // above outlived the close; the dictionary lookups agree.
            form = App.start(false);
            try
            {
                Assert.Equal("Données", text(form, "dataMenu"));
                Assert.Equal("Verrouiller", LangClass.getTextFromDict("Lock"));
                Assert.Equal("Raccourcis", LangClass.getTextFromDict("HotkeyInfo"));
                choose(form, "russianMenu");
                Assert.Equal("Данные", text(form, "dataMenu"));
                choose(form, "englishMenu");
                Assert.Equal("Data", text(form, "dataMenu"));
                Assert.Equal("Show Background", text(form, "toolStripShowBackground"));
                // The setting stores the language as the enum's number.
                Assert.Equal((int)LanguageEnum.English, App.setting<int>("currentLanguage"));
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void EachLanguageFileHoldsEveryEnglishKey()
        {
            Form1 form = App.start();
            try
            {
                // The settings dialog's texts join the English base when it opens.
                new FormSettings(form).Dispose();
                Dictionary<string, string> english = App.get<Dictionary<string, string>>(typeof(LangClass), "englishDict");
                ResourceManager resources = App.get<ResourceManager>(typeof(Form1).Assembly.GetType("windowinvert.Properties.Resources"), "ResourceManager");
                // Every code after the first is checked. Each resource is read under
                // "windowinvert_lang_" plus the code and parsed by LangClass.parse into a
                // dictionary.
                foreach (string code in App.get<string[]>(typeof(LangClass), "languageCodes").Skip(1))
                {
                    var texts = (Dictionary<string, string>)App.call(typeof(LangClass), "parse", resources.GetString("windowinvert_lang_" + code));
                    // Missing keys are gathered as code and key, such as "fr: Lock", so a failure
                    // lists every gap at once.
                    Assert.Empty(english.Keys.Where(key => !texts.ContainsKey(key)).Select(key => code + ": " + key));
                }
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void CustomLanguageShowsWhatItsFileHolds()
        {
            Form1 form = App.start();
            try
            {
                // With the file deleted, choosing Custom writes it anew: a header line, then
                // key=value lines with the English texts.
                File.Delete(LangClass.customFilePath);
                choose(form, "customMenu");
                string[] lines = File.ReadAllLines(LangClass.customFilePath);
                Assert.Equal("#WindowInvert LANG", lines[0]);
                Assert.Contains("dataMenu=Data", lines);
                Assert.Contains("Lock=Lock", lines);

                // The texts the file has are kept when it is made sure of again.
                File.WriteAllLines(LangClass.customFilePath, lines.Select(line => line == "dataMenu=Data" ? "dataMenu=Datos" : line).Where(line => line != "Lock=Lock"));
                // One text was changed and one line removed. saveCustomFile keeps the changed text
                // and restores the missing key with its English text, and currentLanguageOut then
                // puts the file's text on the form.
                LangClass.saveCustomFile();
                lines = File.ReadAllLines(LangClass.customFilePath);
                Assert.Contains("dataMenu=Datos", lines);
                Assert.Contains("Lock=Lock", lines);
                LangClass.currentLanguageOut(form);
                Assert.Equal("Datos", text(form, "dataMenu"));
            }
            finally
            {
                App.close(form);
            }
        }

        [Fact]
        public void TranslateEditorSavesTheCustomTexts()
        {
            Form1 form = App.start();
            try
            {
                // The custom file exists before the editor opens.
                LangClass.saveCustomFile();
                using (FormTranslate editor = new FormTranslate())
                {
                    editor.Show();
                    DataGridView grid = (DataGridView)editor.Controls["gridTexts"];
                    // Each row holds the key in its first cell and the text in its second, and the
                    // accept button saves the edit.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "exportMenu");
                    row.Cells[1].Value = "Save rules";
                    ((Button)editor.AcceptButton).PerformClick();
                }
                // The saved text doesn't show while English is current; only after Custom is
                // chosen does the item read "Save rules".
                Assert.Equal("Export", text(form, "exportMenu"));
                choose(form, "customMenu");
                Assert.Equal("Save rules", text(form, "exportMenu"));
            }
            finally
            {
                App.close(form);
            }
        }
    }
}
