/*
 * Drives frmMain's service start and stop items and its config reload against the Windows service
 * GuardoService. NewMain resets the database and sets GUARDO_SERVICE_ARGS to a port, a key and a
 * log file path; the tests read the service's handled commands from that log. NewMain also stops
 * the service, so each test begins from Stopped. Instead of waiting for the form's timer, the
 * tests call its status handler directly after each change, then read item visibility and the
 * controller's status.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using Xunit;

namespace BelbeTor.Tests
{
    /// <summary>
    /// frmMain's service buttons, on a frmMain that is never shown (nothing passes the licence
    /// check), with the stand-in service started from the test folder.
    /// </summary>
    public class ServiceControlTests
    {
        private static frmMain NewMain(string log)
        {
            TestDatabase.Reset();
            // The log path is the third argument; Log and the assertions read the commands the
            // service recorded there.
            Environment.SetEnvironmentVariable("GUARDO_SERVICE_ARGS", "47800 GuardoLocalKey " + log);
            StopService();
            frmMain main = new frmMain();
            SplashScreenManager.CloseForm(false);
            return main;
        }

        private static void StopService()
        {
            ServiceController controller = new ServiceController("GuardoService");
            // Stop only when Running, since ServiceController.Stop throws
            // InvalidOperationException on a service that is already stopped.
            if (controller.Status == ServiceControllerStatus.Running) controller.Stop();
        }

        /// <summary>One tick of the 3 s status poll.</summary>
        private static void Poll(frmMain main)
        {
            // Passes a null sender and EventArgs.Empty, which matches the event handler's
            // signature.
            Reach.Call(main, "ServiceControllerStatusChangeTimer_Tick", null, EventArgs.Empty);
        }

        private static string Log(string log)
        {
            // A missing log counts as empty, so a "no command yet" check still passes before the
            // service writes anything.
            return File.Exists(log) ? File.ReadAllText(log) : string.Empty;
        }

        [Fact]
        public void StartServiceRunsItAndStopServiceAsksBeforeStoppingIt()
        {
            // GetTempFileName creates the file empty, so the log starts with no commands.
            string log = Path.GetTempFileName();
            using (UiDriver ui = new UiDriver())
            using (frmMain main = NewMain(log))
            {
                try
                {
                    BarButtonItem start = Reach.Field<BarButtonItem>(main, "biServiceStart");
                    BarButtonItem stop = Reach.Field<BarButtonItem>(main, "biServiceStop");
                    // A separate controller: it reads the status on first access and caches it,
                    // hence the Refresh calls before the later checks.
                    ServiceController service = new ServiceController("GuardoService");

                    start.PerformClick();
                    Poll(main);
                    Assert.Equal(ServiceControllerStatus.Running, service.Status);
                    Assert.Equal(BarItemVisibility.Never, start.Visibility);
                    Assert.Equal(BarItemVisibility.Always, stop.Visibility);

                    ui.Answers.Enqueue(DialogResult.No);
                    stop.PerformClick();
                    // The first recorded message is the stop question; answering No leaves the
                    // service Running.
                    Assert.StartsWith("Servis Durdurulursa", ui.Messages[0]);
                    service.Refresh();
                    Assert.Equal(ServiceControllerStatus.Running, service.Status);

                    ui.Answers.Enqueue(DialogResult.Yes);
                    stop.PerformClick();
                    Poll(main);
                    service.Refresh();
                    Assert.Equal(ServiceControllerStatus.Stopped, service.Status);
                    Assert.Equal(BarItemVisibility.Always, start.Visibility);
                    Assert.Equal(BarItemVisibility.Never, stop.Visibility);
                    // Two messages: the stop question asked twice. Starting the service showed
                    // none.
                    Assert.Equal(2, ui.Messages.Count);
                }
                finally
                {
                    StopService();
                    File.Delete(log);
                }
            }
        }

        [Fact]
        public void ReloadServiceConfigSendsCommand128OnlyWhileTheServiceRuns()
        {
            string log = Path.GetTempFileName();
            using (UiDriver ui = new UiDriver())
            using (frmMain main = NewMain(log))
            {
                try
                {
                    Reach.Call(main, "ReloadServiceConfig");
                    Assert.Equal(string.Empty, Log(log));

                    Reach.Field<BarButtonItem>(main, "biServiceStart").PerformClick();
                    Reach.Call(main, "ReloadServiceConfig");
                    // Waits up to 40 × 50 ms, 2 seconds, because the service writes the line after
                    // it answers.
                    for (int i = 0; i < 40 && !Log(log).Contains("CUSTOM 128"); i++) Thread.Sleep(50);

                    Assert.Contains("CUSTOM 128 -> OK", Log(log));
                    // Neither reload call shows a message, whether the service is stopped or
                    // running.
                    Assert.Empty(ui.Messages);
                }
                finally
                {
                    StopService();
                    File.Delete(log);
                }
            }
        }
    }
}
