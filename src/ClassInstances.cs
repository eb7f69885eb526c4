using System.Diagnostics;
using System.IO;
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
            var others = Process.GetProcesses().Where(p => p.Id != current.Id && processName(p) == current.ProcessName).ToList();
            if (others.Count == 0)
            {
                return "";
            }
            return System.Windows.Forms.Application.ProductName + " is already running (PID " + string.Join(", ", others.Select(p => p.Id)) + ").";
        }

        /// <summary>
        /// Under Mono every other program is named after the runtime, so the name is taken from the
        /// .exe in its command line. Only a command line that runs the runtime or the .exe counts: a
        /// launcher such as xvfb-run only names the .exe among its arguments.
        /// </summary>
        static string processName(Process p)
        {
            try
            {
                string cmdline = "/proc/" + p.Id + "/cmdline";
                string[] args = File.Exists(cmdline) ? File.ReadAllText(cmdline).Split('\0') : new string[] { "" };
                string exe = Path.GetFileName(args[0]).StartsWith("mono") || args[0].EndsWith(".exe") ? args.FirstOrDefault(a => a.EndsWith(".exe")) : null;
                return exe != null ? Path.GetFileNameWithoutExtension(exe) : p.ProcessName;
            }
            catch
            {
                // The process ended meanwhile.
                return "";
            }
        }
    }
}
