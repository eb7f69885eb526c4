using System.Diagnostics;
using System.Linq;

namespace integritydl
{
    public static class ClassInstances
    {
        /// <summary>
        /// A text naming the other running instances of this program, empty when there are none.
        /// </summary>
        public static string getConcurrentApps()
        {
            Process current = Process.GetCurrentProcess();
            var others = Process.GetProcessesByName(current.ProcessName).Where(p => p.Id != current.Id).ToList();
            if (others.Count == 0)
            {
                return "";
            }
            return System.Windows.Forms.Application.ProductName + " is already running (PID " + string.Join(", ", others.Select(p => p.Id)) + ").";
        }
    }
}
