using System;

namespace integritydl
{
    public static class ClassKey
    {
        public struct KeyStruct
        {
            public int remainingDays;
            public int keyMaxDays;
        }

        public static KeyStruct keyStruct;

        public static TimeSpan sharewareDays = new TimeSpan(30, 0, 0, 0);

        public static void checkActivated()
        {
            // The shareware trial counts down in days from the first start, which is saved at that
            // start. No key is ever active (the licence check refuses every key), so the
            // maximum stays the shareware length.
            if (Properties.Settings.Default.firstStartDate == DateTime.MinValue)
            {
                Properties.Settings.Default.firstStartDate = DateTime.Now;
                Properties.Settings.Default.Save();
            }
            keyStruct.keyMaxDays = sharewareDays.Days;
            keyStruct.remainingDays = sharewareDays.Days - (DateTime.Now.Date - Properties.Settings.Default.firstStartDate.Date).Days;
        }

        /// <summary>
        /// Asks the licence check about the key; true when it accepts it.
        /// </summary>
        public static bool activate(string key)
        {
            return Licence.checkKey(key);
        }
    }
}
