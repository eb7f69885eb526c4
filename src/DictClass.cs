using System.Collections.Generic;

namespace integritydl
{
    /// <summary>
    /// The texts by key: English, and the current language.
    /// </summary>
    public static class DictClass
    {
        public static Dictionary<string, string> langDictOrig = new Dictionary<string, string>();
        public static Dictionary<string, string> langDictOther = new Dictionary<string, string>();
    }
}
