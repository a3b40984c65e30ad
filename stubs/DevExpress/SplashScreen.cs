// Stand-in for DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm of DevExpress's Windows Forms
// controls: shows one splash or wait form at a time, without a thread of its own, and passes it commands.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>A borderless start-up form that takes commands from SplashScreenManager.SendCommand.</summary>
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
        }

        /// <summary>Forms override this to act on their commands; the base knows none.</summary>
        public virtual void ProcessCommand(Enum cmd, object arg)
        {
        }
    }

    /// <summary>Shows, sends commands to and closes the one splash or wait form.</summary>
    public class SplashScreenManager
    {
        private static readonly SplashScreenManager defaultManager = new SplashScreenManager();
        private Form form;
        private Form parent;

        /// <summary>The manager of the shown form; with none shown, SendCommand does nothing.</summary>
        public static SplashScreenManager Default
        {
            get { return defaultManager; }
        }

        /// <summary>When true, closing the form activates the form it was shown for.</summary>
        public static bool ActivateParentOnSplashFormClosing { get; set; } = true;

        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (defaultManager.form != null)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash Form has already been opened.");
                return;
            }
            Form f = (Form)Activator.CreateInstance(splashFormType);
            f.ShowInTaskbar = false;
            defaultManager.form = f;
            defaultManager.parent = parentForm;
            f.Show();
            Paint(f);
        }

        /// <summary>Paints the form and each of its controls now: the caller keeps the UI thread busy.</summary>
        private static void Paint(Control c)
        {
            c.Refresh();
            foreach (Control child in c.Controls) Paint(child);
        }

        public static void CloseForm()
        {
            CloseForm(true);
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            Form f = defaultManager.form;
            Form p = defaultManager.parent;
            if (f == null)
            {
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash Form is not shown.");
                return;
            }
            defaultManager.form = null;
            defaultManager.parent = null;
            f.Close();
            f.Dispose();
            if (ActivateParentOnSplashFormClosing && p != null && !p.IsDisposed && p.Visible) p.Activate();
        }

        /// <summary>Hands the command to the shown form's ProcessCommand.</summary>
        public void SendCommand(Enum cmd, object arg)
        {
            SplashScreen s = form as SplashScreen;
            if (s == null || s.IsDisposed) return;
            s.ProcessCommand(cmd, arg);
            Paint(s);
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A small "please wait" form shown through SplashScreenManager.</summary>
    public class WaitForm : DevExpress.XtraSplashScreen.SplashScreen
    {
    }
}
