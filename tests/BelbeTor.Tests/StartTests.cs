/*
 * Drives the program's start-up through a real message loop. Each test resets the database and
 * settings, has a UiDriver answer message boxes and act on dialogs as they open, then runs a new
 * frmMain with Application.Run and checks which dialogs and messages appeared. Application.Run
 * returns only once the main form closes, so every dialog handler must close its dialog or let the
 * start go on, or the test never ends. The tests cover the licence check, a database that can't be
 * read, and the start-up password.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using GuardoBO.Service;
using Xunit;

namespace BelbeTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithoutLicenceTheStartEndsAtTheLicenceDialogAndCloses()
        {
            TestDatabase.Reset();
            // A splash left open by an earlier test is closed so that the Single check below finds
            // only the one this frmMain is expected to show from its constructor.
            SplashScreenManager.CloseForm(false);
            using (UiDriver ui = new UiDriver())
            {
                bool dialogShown = false;
                bool splashGoneForDialog = false;
                ui.OnOpen<frmActivation>(dialog =>
                {
                    dialogShown = true;
                    // This is read inside the handler, while the dialog is up, to prove the splash
                    // closed before the licence dialog showed rather than after it.
                    splashGoneForDialog = !Application.OpenForms.OfType<frmSplash>().Any();
                    dialog.Close();
                });

                frmMain main = new frmMain();
                Assert.True(Application.OpenForms.OfType<frmSplash>().Single().Visible);
                // UiDriver's timer ticks inside this loop and also inside a modal dialog's own
                // loop, which is how the handlers above get to run.
                Application.Run(main);

                Assert.True(dialogShown);
                Assert.True(splashGoneForDialog);
                Assert.True(ui.SawMessage("can not be used without a valid license"));
                // Main is expected to close itself after the licence is refused; closing disposes
                // it and ends Application.Run.
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void AForgedLicenceFileIsRefusedAtStartAndTheProgramEnds()
        {
            TestDatabase.Reset();
            // The ProductKey in the file matches the one set here, yet the program is still
            // expected to refuse the file.
            SettingsHelper.SetConfig("ProductKey", "ABCDE12345ABCDE12345");
            string licence = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "License.dat");
            File.WriteAllText(licence, "ProductKey=ABCDE12345ABCDE12345\nMachineKey=M1\nLicenseType=2\nIsTrial=False\n"
                + "LicenseDate=2024-01-01\nTrialStart=2024-01-01\nTrialEnd=2099-01-01\nNumberOfComputers=1\n"
                + "Signature=" + Convert.ToBase64String(new byte[256]) + "\n");
            try
            {
                using (UiDriver ui = new UiDriver())
                {
                    ui.OnOpen<frmActivation>(dialog => dialog.Close());
                    // Were the forged licence taken, the main window would show: close it so the test ends.
                    ui.OnOpen<frmMain>(main => main.Close());

                    Application.Run(new frmMain());

                    // Messages[0] checks the order of messages: the refusal has to come first,
                    // before the licence-required message.
                    Assert.Equal("Lisans hatalı, program kapatılacak", ui.Messages[0]);
                    Assert.True(ui.SawMessage("can not be used without a valid license"));
                }
            }
            finally
            {
                // This runs in finally so that later tests, which expect no licence, never pick up
                // the file, even when an assert fails.
                File.Delete(licence);
            }
        }

        [Fact]
        public void AStartThatCannotReadTheDatabaseEndsWithoutTheMainWindow()
        {
            TestDatabase.Reset();
            // The connection is released first, so that the file can be overwritten while no
            // connection holds it.
            DbHelper.Dispose();
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFile"]), "not a database");
            // As at a real start, the settings are read from the file, not from an earlier test's copy.
            typeof(SettingsHelper).GetField("_config", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            using (UiDriver ui = new UiDriver())
            {
                // The file is readable again once the start-up error has shown (as when a lock is let go).
                Func<string, string, MessageBoxButtons, DialogResult> answer = XtraMessageBox.ShowHandler;
                // The handler UiDriver installed is kept and called after the reset, so the error
                // text still lands in ui.Messages. This must come after the UiDriver is made,
                // because its constructor replaces ShowHandler.
                XtraMessageBox.ShowHandler = (text, caption, buttons) => { TestDatabase.Reset(); return answer(text, caption, buttons); };
                bool mainShown = false;
                ui.OnOpen<frmMain>(main => { mainShown = true; main.Close(); });

                frmMain form = new frmMain();
                Application.Run(form);

                Assert.True(ui.SawMessage("Program başlatılırken hata oluştu"));
                // mainShown stays false because the frmMain handler fires only on a visible form;
                // IsDisposed shows that the form closed without ever showing.
                Assert.False(mainShown);
                Assert.True(form.IsDisposed);
            }
        }

        /// <summary>
        /// The two cases are the flag off with a password set, and the flag on with a password that
        /// is only a space.
        /// </summary>
        [Theory]
        [InlineData(false, "s3cret")]
        [InlineData(true, " ")]
        public void PasswordIsNotAskedWhenNotRequiredOrBlank(bool required, string password)
        {
            TestDatabase.Reset();
            SettingsHelper.SetConfig("IsRequirePassword", required);
            SettingsHelper.SetConfig("UserPassword", password);
            using (UiDriver ui = new UiDriver())
            {
                bool asked = false;
                bool licenceDialogShown = false;
                ui.OnOpen<frmPassword>(dialog => { asked = true; dialog.Close(); });
                ui.OnOpen<frmActivation>(dialog => { licenceDialogShown = true; dialog.Close(); });

                Application.Run(new frmMain());

                Assert.False(asked);
                // The licence dialog opening shows that the start went past the password step.
                Assert.True(licenceDialogShown);
            }
        }

        [Fact]
        public void PasswordAtStartRefusesAWrongOneAndTheRightOneGoesOnToTheLicenceDialog()
        {
            TestDatabase.Reset();
            SettingsHelper.SetConfig("IsRequirePassword", true);
            SettingsHelper.SetConfig("UserPassword", "s3cret");
            using (UiDriver ui = new UiDriver())
            {
                bool refusedAndStillAsking = false;
                bool licenceDialogShown = false;
                // UiDriver runs a handler only once per form, so both the wrong and the right
                // attempt are made in this one call while the modal dialog stays open.
                ui.OnOpen<frmPassword>(dialog =>
                {
                    TextEdit password = Reach.Field<TextEdit>(dialog, "txtPassword");
                    SimpleButton ok = Reach.Field<SimpleButton>(dialog, "btnOk");
                    password.Text = "wrong";
                    ok.PerformClick();
                    // After the wrong password, the dialog must still be open with its box
                    // emptied, and the error must have gone through the message box.
                    refusedAndStillAsking = ui.SawMessage("The password is wrong!") && dialog.Visible && password.Text == "";
                    password.Text = "s3cret";
                    ok.PerformClick();
                });
                ui.OnOpen<frmActivation>(dialog => { licenceDialogShown = true; dialog.Close(); });

                Application.Run(new frmMain());

                Assert.True(refusedAndStillAsking);
                Assert.True(licenceDialogShown);
            }
        }

        [Fact]
        public void PasswordAtStartCancelledEndsTheProgramBeforeTheLicenceCheck()
        {
            TestDatabase.Reset();
            SettingsHelper.SetConfig("IsRequirePassword", true);
            SettingsHelper.SetConfig("UserPassword", "s3cret");
            using (UiDriver ui = new UiDriver())
            {
                bool licenceDialogShown = false;
                ui.OnOpen<frmPassword>(dialog => Reach.Field<SimpleButton>(dialog, "btnCancel").PerformClick());
                ui.OnOpen<frmActivation>(dialog => { licenceDialogShown = true; dialog.Close(); });

                frmMain main = new frmMain();
                Application.Run(main);

                Assert.False(licenceDialogShown);
                // No message at all is expected, so a cancel ends the start silently and never
                // reaches the licence message.
                Assert.Empty(ui.Messages);
                Assert.True(main.IsDisposed);
                // The splash must also be gone, not left open after main is disposed.
                Assert.False(Application.OpenForms.OfType<frmSplash>().Any());
            }
        }
    }
}
