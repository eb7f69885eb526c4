using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// The Network Info menu: one item per network adapter of this machine with its addresses.
    /// </summary>
    public static class ClassNetworkInfo
    {
        public static void initNetworkInfoMenu(ToolStripMenuItem m)
        {
            // A menu without items opens no drop-down, so one placeholder item lets
            // DropDownOpening fill it.
            m.DropDownItems.Add("Cica");
        }

        public static void networkInfoMenu_DropDownOpening(ToolStripMenuItem m)
        {
            // Refilled at each opening, so the list follows adapters and addresses that changed.
            m.DropDownItems.Clear();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                string addresses = string.Join(", ", networkInterface.GetIPProperties().UnicastAddresses.Select(x => x.Address.ToString()));
                m.DropDownItems.Add(networkInterface.Name + " (" + networkInterface.OperationalStatus.ToString() + "): " + addresses);
            }
        }
    }
}
