using System.Windows.Forms;

namespace integritydl
{
    public static class ClassNetworkInfo
    {
        public static void initNetworkInfoMenu(ToolStripMenuItem m)
        {
        }

        public static void networkInfoMenu_DropDownOpening(ToolStripMenuItem m)
        {
        }
    }
}
