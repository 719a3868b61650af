using System;
using System.Windows.Forms;

namespace miroTra.Tools
{
    static class Program
    {
        /// <summary>
        /// -wew: the test download server. -filesOnly: the wizard only brings the program files to
        /// the databases' version. The main program starts this one with these switches.
        /// </summary>
        public static bool CMD_wew { get; private set; }
        public static bool CMD_filesOnly { get; private set; }
        public static string[] AllArgs { get; private set; }

        [STAThread]
        static void Main(string[] args)
        {
            AllArgs = args;
            CMD_wew = Array.IndexOf(args, "-wew") >= 0;
            CMD_filesOnly = Array.IndexOf(args, "-filesOnly") >= 0;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only the install wizard reads the switches: with one of them it opens instead of the
            // databases window.
            Application.Run(CMD_wew || CMD_filesOnly ? (Form)new frm_kreator() : new frm_main());
        }
    }
}
