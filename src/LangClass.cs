using System.Collections.Generic;
using System.Windows.Forms;

namespace integritydl
{
    public static class LangClass
    {
        public static List<string> ignoredItems = new List<string>();

        public static string getTextFromDict(string key)
        {
            string text;
            if (DictClass.langDictOther.TryGetValue(key, out text) || DictClass.langDictOrig.TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }

        public static void langMenuInit(ToolStripMenuItem menu)
        {
        }

        public static void languageChangedInit()
        {
        }

        public static void currentLanguageOut(Form form)
        {
        }

        public static void saveCustomFile()
        {
        }
    }
}
