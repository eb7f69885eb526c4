namespace integritydl
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is the same object as Settings.Default, so changes made through either name are
        /// seen by both.
        /// </summary>
        private static integritydl.Properties.Settings savedSettings = integritydl.Properties.Settings.Default;
        public static bool restartFlag = false;
        public static bool disableClipboardCheck = false;

        private enum AbbreviationLevelEnum
        {
            Level3,
            Level4,
            Level5,
            Level6,
            Level7
        }

        private enum AbbreviationViewEnum
        {
            Header,
            MainInfo,
            Bottom
        }

        private enum DownloadedFileSizeEnum
        {
            NotEqual,
            Missing,
            Disabled,
            OK,
            Unknown
        }
        /// <summary>
        /// With InterfaceIsIUnknown, the order of the members gives the COM vtable slots.
        /// Reordering GetId, SetId or Remove calls the wrong native method.
        /// </summary>
        [System.Runtime.InteropServices.ComImportAttribute()]
        [System.Runtime.InteropServices.Guid("cd45f185-1b21-48e2-967b-ead743a8914e")]
        [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        public interface IZoneIdentifier
        {
            Form1.URLZONE GetId();
            void SetId(Form1.URLZONE zone);
            void Remove();
        }

        private enum ImportEnum
        {
            Settings,
            Lists,
            All
        }

        /// <summary>
        /// The field order and the two uints give the 8-byte native layout. cbSize must hold that
        /// size before the struct is passed to GetLastInputInfo.
        /// </summary>
        internal struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        private enum TotalBytesToReceiveEnum
        {
            Indefinite,
            Known,
            Unknown
        }
        /// <summary>
        /// The numbers are the Windows URLZONE values and must not be renumbered.
        /// </summary>
        public enum URLZONE : uint
        {
            URLZONE_LOCAL_MACHINE = 0,
            URLZONE_INTRANET = 1,
            URLZONE_TRUSTED = 2,
            URLZONE_INTERNET = 3,
            URLZONE_UNTRUSTED = 4
        }
    }
}
