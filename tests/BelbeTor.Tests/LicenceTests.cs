/*
 * Drives the start-up licence check through the licence dialog. Each test resets the database,
 * runs frmMain under Application.Run, and lets a UiDriver hook catch frmActivation when it opens.
 * The hook runs the test's checks on the dialog's private controls, reached through Reach, then
 * closes the dialog so the start can go on. Messages the program shows are read from ui.Messages,
 * and queued ui.Answers supply the replies to its questions. Tests that need a licence server
 * start LicenceServer.exe as a child process, collect its output lines into a shared list that
 * WaitFor polls, and kill the process in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using GuardoBO.Service;
using Xunit;

namespace BelbeTor.Tests
{
    /// <summary>
    /// The licence dialog as the start opens it (no licence exists), with the licence stand-in that
    /// refuses everything.
    /// </summary>
    public class LicenceTests
    {
        /// <summary>
        /// Twenty characters, the length the dialog accepts; the first theory's 19-character key is
        /// this key without its last character, which hits the length check.
        /// </summary>
        private const string Key = "ABCDE12345ABCDE12345";

        /// <summary>Runs the start; the action works the licence dialog, which is then closed.</summary>
        private static void AtLicenceDialog(UiDriver ui, Action<frmActivation> action)
        {
            SplashScreenManager.CloseForm(false);
            // Set only inside the hook, so the assertion after Run proves the dialog really
            // opened; without it, a start that never opened the dialog would still pass.
            bool shown = false;
            ui.OnOpen<frmActivation>(dialog =>
            {
                shown = true;
                try
                {
                    action(dialog);
                }
                finally
                {
                    // Closing in finally lets the start resume even when an assertion in the
                    // action fails, so Application.Run below can return.
                    dialog.Close();
                }
            });
            // Blocks until the start ends; with no licence the dialog closes and the start then
            // shows the message checked on the last line.
            Application.Run(new frmMain());
            Assert.True(shown);
            Assert.True(ui.SawMessage("can not be used without a valid license"));
        }

        /// <summary>
        /// Follows the same path a user takes: it fills the two private text boxes and clicks
        /// Activate, and callers read the outcome from ui.Messages and SettingsHelper.Config.
        /// </summary>
        private static void Activate(frmActivation dialog, string key, string machineKey)
        {
            Reach.Field<TextEdit>(dialog, "txtKEK").Text = key;
            Reach.Field<TextEdit>(dialog, "txtMachineKey").Text = machineKey;
            Reach.Field<SimpleButton>(dialog, "btnActivate").PerformClick();
        }

        /// <summary>The licence stand-in; each request it receives is added to requests.</summary>
        private static Process StartLicenceServer(List<string> requests)
        {
            // Runs LicenceServer.exe from the test output folder, passing the URL it must listen
            // on as its only argument; the dialog's activation requests are expected there.
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe"), "http://127.0.0.1:47801/");
            // UseShellExecute must be false for RedirectStandardOutput to take effect.
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process server = Process.Start(info);
            // Output lines arrive on another thread; a null Data marks the end of the stream and
            // is skipped, and each other line is one request or status line.
            server.OutputDataReceived += (s, e) => { if (e.Data != null) lock (requests) requests.Add(e.Data); };
            server.BeginOutputReadLine();
            // The server prints a line containing "listening" once it is ready; waiting for it
            // keeps the dialog's first request from racing the server's start.
            Assert.True(WaitFor(() => requests.Any(r => r.Contains("listening"))), "the licence stand-in did not start");
            return server;
        }

        private static bool WaitFor(Func<bool> done)
        {
            // Checks every 50 ms for at most 100 tries, about 5 seconds in all.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
            // One last check after the loop, so a condition met during the final sleep still
            // counts as done.
            return done();
        }

        /// <summary>
        /// Each row leaves exactly one input wrong: empty key, empty machine key, or a key one
        /// character short; the dialog must refuse before anything is stored.
        /// </summary>
        [Theory]
        [InlineData("", "M1", "Key cannot be empty")]
        [InlineData(Key, "", "Machine Key cannot be empty")]
        [InlineData("ABCDE12345ABCDE1234", "M1", "Product key must be 20 characters long.")]
        public void LicenceDialogOpensWithoutLicenceAndRefusesAnIncompleteKey(string key, string machineKey, string message)
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                AtLicenceDialog(ui, dialog =>
                {
                    // So far only the start's own no-licence notice, shown before the dialog
                    // opened.
                    Assert.Equal(new[] { "This program has no valid license. Please apply for a license or contact support." }, ui.Messages);
                    Assert.True(Reach.Field<PanelControl>(dialog, "panelActivation").Visible);
                    // With no stored key the dialog offers the licence request and hides the
                    // uninstall item; the uninstall test checks the reverse with a key stored.
                    Assert.Equal(BarItemVisibility.Always, Reach.Field<BarButtonItem>(dialog, "barBtnRequestLicense").Visibility);
                    Assert.Equal(BarItemVisibility.Never, Reach.Field<BarButtonItem>(dialog, "barBtnInstall").Visibility);

                    Activate(dialog, key, machineKey);

                    // The last message is the refusal caused by this click, and ProductKey is
                    // still null afterwards.
                    Assert.Equal(message, ui.Messages.Last());
                    Assert.True(SettingsHelper.Config.IsProductKeyNull());
                });
            }
        }

        /// <summary>
        /// With serverUp true the server answers with a refusal; with false nothing listens on the
        /// port, so the request fails with a connection error. In both cases the key is stored
        /// first.
        /// </summary>
        [Theory]
        [InlineData(true, "LDAP Activation failed.")]
        [InlineData(false, "Connection lost")]
        public void ActivatingAFullKeyStoresItAndShowsTheRefusal(bool serverUp, string message)
        {
            TestDatabase.Reset();
            // Local licence data is filled in first, so the test can see whether the outcome
            // clears it.
            SettingsHelper.SetConfig("CustomerId", "C-1");
            SettingsHelper.SetConfig("TrialStartDate", new DateTime(2024, 1, 1));
            SettingsHelper.SetConfig("TrialEndDate", new DateTime(2024, 2, 1));
            List<string> requests = new List<string>();
            // Null when no server is wanted; the finally block checks for that.
            Process server = serverUp ? StartLicenceServer(requests) : null;
            try
            {
                using (UiDriver ui = new UiDriver())
                {
                    AtLicenceDialog(ui, dialog =>
                    {
                        Activate(dialog, Key, "M1");

                        Assert.Equal(Key, SettingsHelper.Config.ProductKey);
                        // StartsWith, because the message can carry more text after the expected
                        // start.
                        Assert.Single(ui.Messages, m => m.StartsWith(message));
                        // A refusal clears the local licence data; no answer at all leaves it.
                        Assert.Equal(serverUp, SettingsHelper.Config.IsCustomerIdNull());
                        Assert.Equal(serverUp, SettingsHelper.Config.IsTrialStartDateNull() && SettingsHelper.Config.IsTrialEndDateNull());
                    });
                }
                if (serverUp)
                {
                    // The server logs each request as method, path, form body and its answer. This
                    // line proves that both keys were sent and refused, and waiting covers an
                    // output line that arrives after the dialog has closed.
                    Assert.True(WaitFor(() => requests.Any(r => r.Contains("POST /activate ProductKey=" + Key + "&MachineKey=M1 -> Refused"))));
                }
            }
            finally
            {
                if (server != null)
                {
                    // Kill then WaitForExit, so the port is released before the next test starts a
                    // server.
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        /// <summary>
        /// A stored key makes the dialog show uninstall instead of request. Uninstall asks first:
        /// No sends nothing, while Yes sends a deactivation that the server refuses, so the key
        /// remains stored.
        /// </summary>
        [Fact]
        public void UninstallWithAStoredKeyAsksAndShowsTheRefusedDeactivation()
        {
            TestDatabase.Reset();
            SettingsHelper.SetConfig("ProductKey", Key);
            List<string> requests = new List<string>();
            Process server = StartLicenceServer(requests);
            try
            {
                using (UiDriver ui = new UiDriver())
                {
                    AtLicenceDialog(ui, dialog =>
                    {
                        BarButtonItem uninstall = Reach.Field<BarButtonItem>(dialog, "barBtnInstall");
                        Assert.Equal(BarItemVisibility.Always, uninstall.Visibility);
                        Assert.Equal(BarItemVisibility.Never, Reach.Field<BarButtonItem>(dialog, "barBtnRequestLicense").Visibility);
                        Assert.Equal(Key, Reach.Field<TextEdit>(dialog, "txtKEK").Text);

                        // Answering No shows the question and nothing else: no request and no
                        // failure message.
                        ui.Answers.Enqueue(DialogResult.No);
                        uninstall.PerformClick();
                        Assert.StartsWith("This product key will be erased permanently", ui.Messages.Last());
                        Assert.False(ui.SawMessage("Delete Product Key Operation failed."));

                        // Answering Yes sends the deactivation; the refusal leaves ProductKey
                        // unchanged.
                        ui.Answers.Enqueue(DialogResult.Yes);
                        uninstall.PerformClick();
                        Assert.StartsWith("Delete Product Key Operation failed.", ui.Messages.Last());
                        Assert.Equal(Key, SettingsHelper.Config.ProductKey);
                    });
                }
                Assert.True(WaitFor(() => requests.Any(r => r.Contains("POST /deactivate ProductKey=" + Key))));
                // Exactly one POST over the whole test: the No answer sent nothing, and the start
                // made no activation call.
                Assert.Single(requests, r => r.Contains("POST"));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
