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
            keyStruct.keyMaxDays = sharewareDays.Days;
            keyStruct.remainingDays = sharewareDays.Days;
        }
    }
}
