/*
 * Example host application: starts the periodic update check for one upgrade code and shows the
 * update notification dialog for each update found. Runs until the user chooses to install or
 * presses Enter.
 *
 * Usage: UpdateCheckerExample.exe upgradeCode currentVersion [installedPatch ...]
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C2Common;
using C2SoftUpdateClientLib;

namespace UpdateCheckerExample
{
    static class Program
    {
        static void Main(string[] args)
        {
            string strLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateChecker.log");
            Console.WriteLine("Log file: " + strLogFile);

            CUpdateCheckerParams checkerParams = new CUpdateCheckerParams();
            checkerParams.Interval = TimeSpan.FromDays(1);
            checkerParams.CurrentVersion = args[1];
            checkerParams.InstalledPatches = args.Skip(2).ToArray();

            CThreadUpdateChecker checker = new CThreadUpdateChecker(new C2LogFileManaged(strLogFile), checkerParams);
            checker.OnNewUpdateAvailable += OnNewUpdateAvailable;
            checker.Start(args[0]);

            // Enter is read on its own thread, so the wait also ends when the checker thread ends
            ManualResetEvent eventEnter = new ManualResetEvent(false);
            new Thread(() => { Console.ReadLine(); eventEnter.Set(); }) { IsBackground = true }.Start();
            while (checker.IsRunning() && !eventEnter.WaitOne(500))
            {
            }

            checker.Stop();
        }

        static CNewUpdateNotificationResponse OnNewUpdateAvailable(CUpdateDescriptor desc)
        {
            using (CDlgUpdateNotification dlg = new CDlgUpdateNotification(desc, "Example Product"))
            {
                dlg.ShowDialog();
                Console.WriteLine("Chosen: {0} {1}", dlg.ClientAction, dlg.RemindIn);
                CNewUpdateNotificationResponse response = new CNewUpdateNotificationResponse();
                response.Action = dlg.ClientAction;
                response.SpanRemindMeAfter = dlg.RemindIn;
                return response;
            }
        }
    }
}
