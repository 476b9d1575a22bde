using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// Every text the program shows passes through here. English is the base: the designers'
    /// texts, kept by control name, and the English of the literal keys below. The other
    /// languages are read from the resources, Custom from a file in the user's folder; a key that
    /// a language lacks shows in English.
    /// </summary>
    public static class LangClass
    {
        public static List<string> ignoredItems = new List<string>();

        /// <summary>
        /// The resource code of each LanguageEnum value after English.
        /// </summary>
        static readonly string[] languageCodes = { "en", "fr", "hu", "it", "kr", "nl", "pl", "ro", "ru", "sl", "tr", "zhcn" };

        const string header = "#WindowInvert LANG";

        const string englishTexts = @"
#Texts
About=About
Activate=Activate
Activation=Activation
AddChangeTopWindow=Add / change top window
AppsOnly=Dark mode: apps only
AppsSystem=Dark mode: apps and system
Areyousure=Are you sure?
BackgroundImage=Background Image
BackgroundPanel=Background Panel
Cache=Cache
Cancel=Cancel
CanBeChanged=Can be changed
CanBeDisabled=Can be disabled
ClickClose=Click to Close
Close=Close
CloseNow=Close Now
Color=Color
CopyInfoClipboard=Copy this help to the clipboard?
CustomLanguage=Custom
CustomMenu=Custom
Default=Default
Disabled=Disabled
DoubleClickClose=Double Click to Close
Dutch=Dutch
Enable=Enable
English=English
EqualContains=Equals / Contains / Starts with / Ends with
Error=Error
Exclude=Exclude
Exit=Exit
FilterDown=Filter down
FilterType=Filter type
FilterUp=Filter up
FormattingError=Formatting error
French=French
HotkeyInfo=Hotkey Info
Hungarian=Hungarian
IconLeftClick=Icon left click
Image=Image
InvalidKey=The key is not valid.
Italian=Italian
Key=Key
Korean=Korean
Licensed=Licensed, days left
Lock=Lock
MagnifierOnOff=Magnifier on / off
MinimumHeight=Minimum height
MinimumWidth=Minimum width
No=No
None=None
OK=OK
OpenMagnifierSettings=Open magnifier settings
OpenText=Open the folder of the settings file
Polish=Polish
ProcessName=Process name
RefreshTopWindow=Refresh top window
ResetText=Reset all and exit
Restore=Restore
Romanian=Romanian
Russian=Russian
Screen=Screen
Select=Select
Show=Show
ShowBackgroundPanel=Show background panel
SimplifiedChinese=Simplified Chinese
Slovenian=Slovenian
StartMagnifier=Start Magnifier
StopMagnifier=Stop Magnifier
StoredItemsOnly=stored items only
SupportedFormats=Supported formats
Transparent=Transparent
TrialDaysLeft=Trial, days left
TrialExpired=The trial has expired.
TransparentLevel=Transparent Level
Turkish=Turkish
UnlockInverted=Unlock Inverted Screen
UpgradeText=Upgrade from previous version and exit
Values=Values
WindowTitleText=Window title text
WindowsDarkMode=Windows dark mode
Yes=Yes
";

        static Properties.Settings savedSettings = Properties.Settings.Default;

        static Dictionary<string, string> englishDict = parse(englishTexts);
        static Dictionary<string, string> langDict;
        static int loadedLanguage = -1;

        /// <summary>
        /// The custom language file, kept beside the user's settings file.
        /// </summary>
        public static string customFilePath
        {
            get
            {
                var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
                return Path.Combine(Path.GetDirectoryName(config.FilePath), "windowinvert_lang_custom.txt");
            }
        }

        static Dictionary<string, string> parse(string text)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = line.IndexOf('=');
                if (line.StartsWith("#") || index <= 0)
                {
                    continue;
                }
                dict[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
            }
            return dict;
        }

        /// <summary>
        /// The texts of the saved language, read when it has changed since the last read.
        /// </summary>
        static Dictionary<string, string> currentDict()
        {
            int language = savedSettings.currentLanguage;
            if (langDict == null || loadedLanguage != language)
            {
                if (language == (int)LanguageEnum.Custom)
                {
                    langDict = readCustomFile();
                }
                else
                {
                    string text = language > 0 && language < languageCodes.Length ? Properties.Resources.ResourceManager.GetString("windowinvert_lang_" + languageCodes[language]) : null;
                    langDict = parse(text ?? "");
                }
                loadedLanguage = language;
            }
            return langDict;
        }

        public static string getTextFromDict(string key)
        {
            string text;
            if (currentDict().TryGetValue(key, out text) || englishDict.TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }

        /// <summary>
        /// Drops the texts read, so that the next lookup reads the saved language again.
        /// </summary>
        public static void languageChangedInit()
        {
            langDict = null;
        }

        /// <summary>
        /// Gives each language item its LanguageEnum as Tag, found by its name; the translate
        /// item keeps a null Tag.
        /// </summary>
        public static void langMenuInit(ToolStripMenuItem languagesMenu)
        {
            // The English texts of the menu's form are kept first: its items are looked up by name.
            Form form = languagesMenu.Owner == null ? null : languagesMenu.Owner.FindForm();
            if (form != null)
            {
                recordEnglish(form);
            }
            foreach (ToolStripItem item in languagesMenu.DropDownItems)
            {
                LanguageEnum language;
                if (item is ToolStripMenuItem && Enum.TryParse(item.Name.Replace("Menu", ""), true, out language))
                {
                    item.Tag = (int)language;
                }
            }
        }

        public static void currentLanguageOut(Form form)
        {
            languageChangedInit();
            applyLangDict(form);
        }

        /// <summary>
        /// Sets the text of each named control, menu item and status item of the form that is not
        /// in ignoredItems, from the saved language, or in English where it has no text.
        /// </summary>
        public static void applyLangDict(Form form)
        {
            recordEnglish(form);
            Dictionary<string, string> dict = currentDict();
            forEachItem(form, (name, setText, text) =>
            {
                string newText;
                if (dict.TryGetValue(name, out newText) || englishDict.TryGetValue(name, out newText))
                {
                    setText(newText);
                }
            });
        }

        /// <summary>
        /// Keeps the English (designer) text of each named item the first time it is seen.
        /// </summary>
        static void recordEnglish(Form form)
        {
            forEachItem(form, (name, setText, text) =>
            {
                if (!englishDict.ContainsKey(name) && !string.IsNullOrEmpty(text))
                {
                    englishDict[name] = text;
                }
            });
        }

        static void forEachItem(Control parent, Action<string, Action<string>, string> action)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ToolStrip)
                {
                    forEachItem(((ToolStrip)control).Items, action);
                }
                else if (!(control is TextBoxBase) && !(control is UpDownBase) && !(control is ListControl))
                {
                    call(control.Name, t => control.Text = t, control.Text, action);
                }
                forEachItem(control, action);
            }
        }

        static void forEachItem(ToolStripItemCollection items, Action<string, Action<string>, string> action)
        {
            foreach (ToolStripItem item in items)
            {
                // A status label shows a live value that the code sets, not a text of its own.
                if (!(item is ToolStripTextBox) && !(item is ToolStripSeparator) && !(item is ToolStripStatusLabel))
                {
                    call(item.Name, t => item.Text = t, item.Text, action);
                }
                if (item is ToolStripDropDownItem)
                {
                    forEachItem(((ToolStripDropDownItem)item).DropDownItems, action);
                }
            }
        }

        static void call(string name, Action<string> setText, string text, Action<string, Action<string>, string> action)
        {
            if (!string.IsNullOrEmpty(name) && !ignoredItems.Contains(name))
            {
                action(name, setText, text);
            }
        }

        /// <summary>
        /// Makes sure that the custom language file holds every English key: the texts it
        /// already has are kept, a key it lacks gets its English text.
        /// </summary>
        public static void saveCustomFile()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                recordEnglish(form);
            }
            Dictionary<string, string> custom = readCustomFile();
            List<KeyValuePair<string, string>> texts = new List<KeyValuePair<string, string>>();
            foreach (string key in englishDict.Keys.Union(custom.Keys, StringComparer.OrdinalIgnoreCase).OrderBy(k => k, StringComparer.OrdinalIgnoreCase))
            {
                string text;
                if (!custom.TryGetValue(key, out text))
                {
                    text = englishDict[key];
                }
                texts.Add(new KeyValuePair<string, string>(key, text));
            }
            writeCustomFile(texts);
        }

        /// <summary>
        /// Writes the custom language file: its header lines, then one key=text line each.
        /// </summary>
        public static void writeCustomFile(IEnumerable<KeyValuePair<string, string>> texts)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(header);
            sb.AppendLine("#CODE=custom");
            sb.AppendLine("#BASEDON=en");
            sb.AppendLine();
            foreach (var pair in texts)
            {
                sb.Append(pair.Key).Append('=').AppendLine(pair.Value.Replace("\r", " ").Replace("\n", " "));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(customFilePath));
            File.WriteAllText(customFilePath, sb.ToString(), Encoding.UTF8);
            languageChangedInit();
        }

        public static Dictionary<string, string> readCustomFile()
        {
            return parse(File.Exists(customFilePath) ? File.ReadAllText(customFilePath, Encoding.UTF8) : "");
        }
    }
}
