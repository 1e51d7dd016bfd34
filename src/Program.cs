using System;
using System.Windows.Forms;
using System.IO;

using System.Diagnostics;
using System.Runtime.InteropServices;

namespace BelveVik.WirelessDesigner
{
    static class Program
    {
        const int SW_RESTORE = 9;
        const String PWD_APPLICATIONS = "WirelessDesigner";

        [DllImport("User32.dll")]
        public static extern Int32 ShowWindow(
               int hwnd,
               int nCmdShow);
        [DllImport("User32.dll")]
        public static extern Int32 SetForegroundWindow(
               int hwnd);
        [DllImport("User32.dll")]
        public static extern Int32 IsIconic(int hwnd);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //first check if our application is already open
            //
            Process[] runningAPPS = Process.GetProcessesByName(PWD_APPLICATIONS);

            // The process list includes this process, so more than one entry means another copy is
            // already running.
            if (runningAPPS.Length > 1)
            {
                int hwnd = runningAPPS[0].MainWindowHandle.ToInt32();

                if (IsIconic(hwnd) != 0)
                {
                    // A minimized window is restored first; SetForegroundWindow alone would leave
                    // it minimized.
                    ShowWindow(hwnd, SW_RESTORE);
                }
                SetForegroundWindow(hwnd);
                return;
            }

            // FileMode.Open with default access opens PartsCollection.xml read/write. A folder
            // without write rights raises UnauthorizedAccessException, which is caught below. A
            // missing file raises FileNotFoundException instead, which this catch does not handle.
            try
            {
                //check to see if we're running in admin mode.
                //we can determine this by attempting to write something to the local file system
                FileStream ws = new FileStream(Application.StartupPath
                                               + "\\PartsCollection.xml", FileMode.Open);
                ws.Close();
            }
            catch (UnauthorizedAccessException)
            {
                //need to run in admin mode
                //
                MessageBox.Show(PWDStringTable.WDApp_RunAsAdmin, 
                                PWDStringTable.WDApp_RunAsAdminCap, 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
           

            // Both calls must happen before any window is created;
            // SetCompatibleTextRenderingDefault throws InvalidOperationException after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WirelessDesignerApp(args));
        }
    }
}
