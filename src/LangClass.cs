/*
 * LangClass looks up interface texts by key in two dictionaries held in DictClass: English as the
 * base, plus the language chosen in the currentLanguage setting. Each language file holds
 * key=value lines; the built-in languages are embedded resources and Custom is a file in the
 * user's local app data. The dictionaries load on first lookup and again after languageChangedInit
 * clears them, and currentLanguageOut walks a form's controls and tool strip items, relabeling
 * each one whose name is an English key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace integritydl
{
    public static class LangClass
    {
        /// <summary>
        /// Names in this list keep their text when controlsOut and itemsOut relabel a form.
        /// </summary>
        public static List<string> ignoredItems = new List<string>();

        /// <summary>
        /// The custom texts, key=value a line, beside the user's settings.
        /// </summary>
        public static string customFilePath = Path.Combine(Application.LocalUserAppDataPath, LanguageEnum.Custom + ".txt");

        public static string getTextFromDict(string key)
        {
            // An empty English dictionary means nothing is loaded yet.
            if (DictClass.langDictOrig.Count == 0)
            {
                loadDicts();
            }
            string text;
            // The current language is tried first and English second; when neither has the key,
            // the key itself is returned, so "Yes" with no entry anywhere shows as "Yes".
            if (DictClass.langDictOther.TryGetValue(key, out text) || DictClass.langDictOrig.TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }

        /// <summary>
        /// Each language item's Tag is its LanguageEnum value, found by the item's name.
        /// </summary>
        public static void langMenuInit(ToolStripMenuItem menu)
        {
            foreach (LanguageEnum language in Enum.GetValues(typeof(LanguageEnum)))
            {
                string name = language.ToString();
                // The item name is the enum name with a lowercase first letter plus "Menu", so
                // SimplifiedChinese finds "simplifiedChineseMenu".
                menu.DropDownItems[char.ToLower(name[0]) + name.Substring(1) + "Menu"].Tag = (int)language;
            }
        }

        /// <summary>
        /// Drops the loaded texts; the next use loads the current language again.
        /// </summary>
        public static void languageChangedInit()
        {
            DictClass.langDictOrig.Clear();
            DictClass.langDictOther.Clear();
        }

        /// <summary>
        /// Loads the current language and relabels the form's controls and menus by name.
        /// </summary>
        public static void currentLanguageOut(Form form)
        {
            loadDicts();
            controlsOut(form.Controls);
        }

        /// <summary>
        /// Writes every key to the custom file: its custom text if it has one, else the current
        /// language's text.
        /// </summary>
        public static void saveCustomFile()
        {
            // The custom texts are read before the file is overwritten below, so existing
            // translations are kept.
            Dictionary<string, string> custom = readDict(readLanguage(LanguageEnum.Custom));
            // Reloading makes the English key list current; it is the list of keys the file will
            // hold.
            loadDicts();
            StringBuilder sb = new StringBuilder();
            foreach (string key in DictClass.langDictOrig.Keys)
            {
                string text;
                // Without a custom text, getTextFromDict falls back to the current language, then
                // English.
                sb.AppendLine(key + "=" + (custom.TryGetValue(key, out text) ? text : getTextFromDict(key)));
            }
            File.WriteAllText(customFilePath, sb.ToString());
        }

        public static Dictionary<string, string> readDict(string text)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Blank lines are dropped by RemoveEmptyEntries, which also handles CRLF line ends.
            foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = line.IndexOf('=');
                // Lines with no '=' or with '=' first are skipped; the value runs from the first
                // '=' to the line end, so "a=b=c" maps a to "b=c", and a repeated key keeps its
                // last value.
                if (i > 0)
                {
                    dict[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            return dict;
        }

        private static string readLanguage(LanguageEnum language)
        {
            if (language == LanguageEnum.Custom)
            {
                // A missing custom file reads as no entries.
                return File.Exists(customFilePath) ? File.ReadAllText(customFilePath) : "";
            }
            // French, for example, loads the resource "integritydl.Languages.French.txt".
            using (StreamReader reader = new StreamReader(typeof(LangClass).Assembly.GetManifestResourceStream("integritydl.Languages." + language + ".txt")))
            {
                return reader.ReadToEnd();
            }
        }

        private static void loadDicts()
        {
            DictClass.langDictOrig = readDict(readLanguage(LanguageEnum.English));
            // When the current language is English, both dictionaries hold the same texts.
            DictClass.langDictOther = readDict(readLanguage((LanguageEnum)Properties.Settings.Default.currentLanguage));
        }

        private static void controlsOut(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // Only controls named after an English key, and not listed in ignoredItems, are
                // relabeled.
                if (!ignoredItems.Contains(control.Name) && DictClass.langDictOrig.ContainsKey(control.Name))
                {
                    control.Text = getTextFromDict(control.Name);
                }
                if (control is ToolStrip)
                {
                    // Tool strip items are not child controls, so they are walked separately.
                    itemsOut(((ToolStrip)control).Items);
                }
                controlsOut(control.Controls);
            }
        }

        private static void itemsOut(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (!ignoredItems.Contains(item.Name) && DictClass.langDictOrig.ContainsKey(item.Name))
                {
                    item.Text = getTextFromDict(item.Name);
                }
                if (item is ToolStripDropDownItem)
                {
                    // Recursion reaches submenus at any depth.
                    itemsOut(((ToolStripDropDownItem)item).DropDownItems);
                }
            }
        }
    }
}
