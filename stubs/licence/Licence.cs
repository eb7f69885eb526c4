// Stand-in for the maker's licence check: the activation key validation (and the licence
// server it asks), which can't be had here. It refuses every key; nothing passes it.
namespace integritydl
{
    static class Licence
    {
        public static bool checkKey(string key)
        {
            return false;
        }
    }
}
