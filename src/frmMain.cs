/*
 * Main window of the admin panel for a Windows service named GuardoService. Start-up is gated
 * behind an optional password and a local licence check; after that it starts the dashboard and
 * the service, then sends the service an update command over a socket. Afterwards two timers drive
 * the form: one polls the service every 3 s to switch the Start/Stop buttons and raise
 * ServiceStatusChanged, the other refreshes licence captions every 5 minutes. Ribbon buttons open
 * single-instance tool windows, start or stop the service through synchronized helpers, or rerun
 * activation, which can reload settings and restart the service. The constructor opens a splash
 * form, and Load closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using GuardoBO.Service;
using GuardoBO.Types;
using Microsoft.Win32;
using DevExpress.XtraBars.Ribbon;
using BelbeTor.Properties;

namespace BelbeTor
{
    /// <summary>
    /// Hosts the ribbon, the status bar and the dashboard control. It also owns the
    /// ServiceController, which every service method in this class shares.
    /// </summary>
    public class frmMain : RibbonForm
    {
        #region Events

        /// <summary>
        /// Counts RefreshTimer ticks since the last forced garbage collection. RefreshTimer_Tick
        /// both reads and resets it.
        /// </summary>
        private int RefreshTicksSinceCollect;

        #region Delegates

        /// <summary>
        /// Receives the new state: true when the service is seen Running, false when it is seen
        /// Stopped.
        /// </summary>
        internal delegate void ServiceStatusChangedHandler(bool newStatus);

        /// <summary>
        /// Raised only from RefreshServiceStatus, and only on a transition between Stopped and
        /// Running. Pending states never raise it.
        /// </summary>
        internal event ServiceStatusChangedHandler ServiceStatusChanged;

        #endregion

        #endregion

        #region  Properties

        #region Fields

        /// <summary>
        /// Read only in Load. When it is true, Load runs the first-run steps: restore the layout,
        /// show a welcome message, open settings and tune UrlScan.
        /// </summary>
        internal bool setupRequired;
        /// <summary>
        /// When true, closing the form skips exporting the dashboard layout. The activation
        /// handlers clear it after they reload settings and restart the service.
        /// </summary>
        internal bool configReloadPending;
        /// <summary>
        /// Last service state reported through ServiceStatusChanged. It starts false, so a service
        /// first seen Running raises the event with true, while one first seen Stopped raises
        /// nothing.
        /// </summary>
        private bool _ServiceStatus;
        /// <summary>
        /// Folder name passed to LogManager when a service status refresh fails.
        /// </summary>
        private static string LogDir = "Logs";
        /// <summary>
        /// This field and the six below cache one instance per tool window. A click reuses the
        /// cached window until it has been disposed, so each window is open at most once.
        /// </summary>
        private frmBlockLogs _BlockLogs;
        private frmFailLogs _FailLogs;
        private frmActiveIPBlocks _ActiveIPBlocks;
        private frmFailCounters _FailCounters;
        private frmFirewallSchedules _FirewallSchedules;
        private frmWhois _Whois;
        private frmFirewallBlockLog _FirewallBlockLog;
        #endregion

        #region Controls

        private IContainer components;
        private RibbonControl RC1;
        private RibbonPage rpMain;
        private RibbonPageGroup rpgService;
        private RibbonStatusBar RSB1;
        private BarButtonItem biServiceStart;
        private BarButtonItem biServiceStop;
        private BarButtonItem biSupport;
        private BarButtonItem biWebSite;
        private BarButtonItem biSettings;
        private BarButtonItem biExit;
        private RibbonPageGroup rpgProgram;
        private GuardoDataSet guardoDataSet;
        private BarEditItem beiLookUp;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BarStaticItem bsiStatus;
        /// <summary>
        /// Ticks every 3000 ms and calls RefreshServiceStatus. It is stopped for good if a refresh
        /// throws.
        /// </summary>
        private System.Windows.Forms.Timer ServiceControllerStatusChangeTimer;
        private BarButtonItem biActiveIPBlocks;
        private BarButtonItem biBlockLogs;
        private BarButtonItem biFailLogs;
        private RibbonPageGroup rpgTools;
        /// <summary>
        /// Bound to GuardoService in InitializeComponent. It is internal, so other forms can query
        /// or control the same service.
        /// </summary>
        internal ServiceController serviceController;
        private DefaultToolTipController defaultToolTipController1;
        private BarButtonItem biFailCounters;
        private BarButtonItem biFirewallSchedules;
        private BarStaticItem biAbout;
        /// <summary>
        /// Ticks every 300000 ms, which is 5 minutes. Each tick refreshes licence captions and,
        /// every seventh tick, forces a collection.
        /// </summary>
        private System.Windows.Forms.Timer RefreshTimer;
        private BarButtonItem biLicenseInfo;
        private RibbonPage rpTools;
        private BarButtonItem biWhoIs;
        private BarButtonItem biActivation;
        private BarButtonItem biFirewallBlockLog;
        private RibbonPage rpLogs;
        private RibbonPageGroup rpgLogs;
        private RibbonPage rpHelp;
        private RibbonPageGroup rpgHelp;
        /// <summary>
        /// The dashboard gets this form and the ribbon from the constructor before Load calls
        /// StartDashboard.
        /// </summary>
        internal ctlDashboard dashboard;
        private BarButtonItem biAdminPanelLock;
        private BarButtonItem biRecommendEguardoToFriends;
        private BarButtonItem biAskQuestion;
        private BarSubItem bsiBuy;
        private BarButtonItem biFaqOnline;
        private BarButtonItem biStayInformedEguardo;
        private BarButtonItem biLiveChat;

        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// The dashboard fields exist only after InitializeComponent, so the two assignments must
        /// come after it. The splash form shown here stays up through Load, which sends status text
        /// to it and closes it in its finally block.
        /// </summary>
        public frmMain()
        {
            RefreshTicksSinceCollect = 0;
            setupRequired = false;
            configReloadPending = false;
            _ServiceStatus = false;
            _BlockLogs = null;
            _FailLogs = null;
            _ActiveIPBlocks = null;
            _FailCounters = null;
            _FirewallSchedules = null;
            _Whois = null;
            _FirewallBlockLog = null;
            components = null;
            InitializeComponent();

            if (DesignMode) return;

            dashboard.MainForm = this;
            dashboard.MainRibbon = RC1;

            SplashScreenManager.ShowForm(this, typeof(frmSplash), true, true, false);

        }

        #endregion

        #region Methods

        #region Ribbon

        /// <summary>
        /// Setting Info to null stops the tooltip from showing. This handler is attached to the
        /// default controller, so when super tooltips are switched off in settings, every control
        /// that uses that controller shows none.
        /// </summary>
        private void defaultToolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!SettingsHelper.Config.IsShowSuperTooltips)
            {
                e.Info = null;
            }
        }

        /// <summary>
        /// The handler ignores its arguments, which lets Load call it directly with empty event
        /// args. ActivateParentOnSplashFormClosing gives focus back to this form when the wait form
        /// closes. The licence status is refreshed after the modal settings dialog because the
        /// dialog can change licence-related settings.
        /// </summary>
        private void biSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            SplashScreenManager.ActivateParentOnSplashFormClosing = true;
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);

            frmSettings Dlg = new frmSettings();
            Dlg.mainForm = this;
            Dlg.ShowDialog();

            RefreshLicenseStatus();
        }

        /// <summary>
        /// Start-up sequence: password prompt, licence check with activation fallback, dashboard
        /// start, service start, socket update, then the first-run steps. Every Close() inside the
        /// try still reaches the finally block, so the splash form is closed on each exit path.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            SplashScreenManager.Default.SendCommand(frmSplash.SplashScreenCommand.SetStatusText, "Starting Service Watcher");
            // SystemEvents is static and keeps the form alive through this handler. FormClosing
            // therefore unsubscribes it.
            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;

            biAbout.Caption = "eGuardo " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            bool licenceChecked = false;

            try
            {
                try
                {
                    // A password is asked for only when it is required and a non-blank password is
                    // stored. Cancelling the dialog closes the form before the licence is checked.
                    if (SettingsHelper.Config.IsRequirePassword && !string.IsNullOrWhiteSpace(SettingsHelper.Config.UserPassword))
                    {
                        frmPassword PasswordDlg = new frmPassword();
                        DialogResult DlgResult = PasswordDlg.ShowDialog();
                        if (DlgResult != DialogResult.OK)
                        {
                            Close();
                            return;
                        }
                    }

                    SplashScreenManager.Default.SendCommand(frmSplash.SplashScreenCommand.SetStatusText, "Checking Licence");

                    // Any result other than GoodLicence closes the splash form so the modal
                    // activation dialog can be seen. It then checks the licence a second time
                    // after the dialog, and closes the form if that check also fails.
                    EnmLicControlResults LicControlResult = LicMan.LocalLicControl();
                    if (LicControlResult != EnmLicControlResults.GoodLicence)
                    {
                        SplashScreenManager.CloseForm();

                        if (LicControlResult == EnmLicControlResults.LicenseFileProblem)
                        {
                            this.Text = "eGuardo: Lisans hatalı, program kapatılacak";
                            XtraMessageBox.Show("Lisans hatalı, program kapatılacak", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        frmActivation frmActivationDlg = new frmActivation();
                        frmActivationDlg.MainForm = this;
                        frmActivationDlg.CloseAppWhenDone = true;
                        DialogResult Result = frmActivationDlg.ShowDialog();

                        if (LicMan.LocalLicControl() != EnmLicControlResults.GoodLicence)
                        {
                            XtraMessageBox.Show("eGuardo can not be used without a valid license" + "\r\n" + "Program Closing", "Licence problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Close();
                            return;
                        }

                        // The splash form was closed for the activation dialog, so it is reopened
                        // here to carry the remaining status text.
                        SplashScreenManager.ShowForm(this, typeof(frmSplash), true, true, false);
                    }
                    // Once this flag is set, a later exception only shows a message and start-up
                    // continues; before it is set, an exception closes the form.
                    licenceChecked = true;

                    dashboard.StartDashboard();
                    RefreshLicenseStatus();

                    // Only a Stopped service is started here; pending states are left alone.
                    // WaitForStatus gives up after 30 s and throws, and the inner catch reports
                    // that without ending start-up.
                    if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        SplashScreenManager.Default.SendCommand(frmSplash.SplashScreenCommand.SetStatusText, "Starting Service");
                        try
                        {
                            serviceController.Start();
                            serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show("Servis başlatma esnasında hata oluştu. Hata Mesajı: " + ex.Message, "eGuardo Servsi Başlatılamadı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Program başlatılırken hata oluştu. Hata Mesajı: " + ex.Message, "Başlatma Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A start that failed before the licence check passed ends as a failed licence check does.
                    if (!licenceChecked)
                    {
                        Close();
                        return;
                    }
                }
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }

            string sResult = string.Empty;
            // UpdateAll goes to the service over the socket. On failure, the reply text is
            // appended to the message only when it is non-blank.
            if (!SocketServer.SendParameterlessCommandToServer(EnmServiceCommands.UpdateAll, out sResult))
            {
                XtraMessageBox.Show("Admin to Service Socket connection Is Not Availeble" + (string.IsNullOrWhiteSpace(sResult) ? string.Empty : "\r\n" + "Agent Message : " + sResult), "eGuardo Service", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (setupRequired)
            {
                dashboard.RestoreLayout();
                XtraMessageBox.Show("Welcome to eGuardo, your license is activated", "eGuardo Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Opens the settings dialog on first run, with empty event args. The settings
                // handler does not use them.
                biSettings_ItemClick(sender, new ItemClickEventArgs(null, null));

                URLScanWatcher.OptimizeUrlScanIfInstalled();
            }

            IPHelper.AddSitesToTrustedSites();
            LinkEGroupToService();
            // Runs again after the first-run settings dialog, so captions match any licence change
            // made during start-up.
            RefreshLicenseStatus();
        }

        /// <summary>
        /// The form closes when the session is remotely disconnected or logged off. Other switch
        /// reasons, such as a lock, leave it open.
        /// </summary>
        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            if (e.Reason == SessionSwitchReason.RemoteDisconnect || e.Reason == SessionSwitchReason.SessionLogoff)
            {
                Close();
            }
        }

        /// <summary>
        /// The two custom message numbers are handled after the base processing: one restores and
        /// focuses the window, the other closes it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (DesignMode) return;
            base.WndProc(ref m);
            const int WM_SHOWME = 5022;
            const int WM_CLOSEME = 5023;
            if (m.Msg == WM_SHOWME)
            {
                this.WindowState = FormWindowState.Normal;
                this.Focus();
            }
            else if (m.Msg == WM_CLOSEME)
            {
                this.Close();
            }
        }

        private void biExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Detaches the static SessionSwitch handler and disposes DbHelper. The dashboard layout is
        /// saved only when no settings reload is pending and some licence is active.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
            DbHelper.Dispose();
            if (!configReloadPending && LicMan.ActiveLicenseType != EnmLicenseTypes.NoLicense)
            {
                dashboard.ExportLayout();
            }
        }

        #endregion

        #region Service

        /// <summary>
        /// Polls every 3 s through the timer.
        /// </summary>
        private void ServiceControllerStatusChangeTimer_Tick(object sender, EventArgs e)
        {
            if (DesignMode) return;
            RefreshServiceStatus();
        }

        /// <summary>
        /// Refresh() is needed because ServiceController caches Status, so without it every poll
        /// would see the first value. The first block raises ServiceStatusChanged only when the
        /// state differs from _ServiceStatus. The second block shows Start only when the service is
        /// Stopped and Stop only when it is Running, and hides both while a start or stop is
        /// pending.
        /// </summary>
        private void RefreshServiceStatus()
        {
            try
            {
                serviceController.Refresh();

                if (serviceController.Status == ServiceControllerStatus.Stopped && _ServiceStatus)
                {
                    _ServiceStatus = false;
                    if (ServiceStatusChanged != null)
                    {
                        ServiceStatusChanged(false);
                    }
                }
                else if (serviceController.Status == ServiceControllerStatus.Running && !_ServiceStatus)
                {
                    _ServiceStatus = true;
                    if (ServiceStatusChanged != null)
                    {
                        ServiceStatusChanged(true);
                    }
                }

                if (serviceController.Status == ServiceControllerStatus.Running)
                {
                    biServiceStart.Visibility = BarItemVisibility.Never;
                    biServiceStop.Visibility = BarItemVisibility.Always;
                }
                else if (serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    biServiceStart.Visibility = BarItemVisibility.Always;
                    biServiceStop.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    biServiceStart.Visibility = BarItemVisibility.Never;
                    biServiceStop.Visibility = BarItemVisibility.Never;
                }
            }
            catch (Exception e)
            {
                // Any failure, for example access to the service being denied, is logged. It also
                // stops the poll timer for good so the error dialog cannot repeat every 3 s, and
                // then closes the form.
                LogManager.WriteLog(LogDir, "Refresh Service Status", e.Message, EventLogEntryType.Error);
                ServiceControllerStatusChangeTimer.Enabled = false;
                ServiceControllerStatusChangeTimer.Stop();
                XtraMessageBox.Show(SettingsHelper.ProductNameFull + " Admin Panel erişimi kısıtlanmış" + "\r\n" + "Program Sonlandırılacak", "Servis Erişim Hatası");
                this.Close();
            }
        }

        /// <summary>
        /// Registers EGroup.exe from this program's folder under the machine Run key as "eGroup",
        /// then starts it unless it is already running. It returns at once when the file is absent.
        /// </summary>
        private void LinkEGroupToService()
        {
            string sFileName = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "EGroup.exe");

            if (!File.Exists(sFileName)) return;

            RegistryKey rk = null;
            try
            {
                // Opening HKLM for writing needs administrator rights. Any failure is swallowed,
                // so start-up is not blocked by this step.
                rk = Registry.LocalMachine.OpenSubKey("software\\microsoft\\windows\\currentversion\\run", true);
                if (rk != null)
                {
                    object sValue = rk.GetValue("eGroup");
                    // The value is written only when it is missing or points elsewhere, which
                    // avoids a registry write on every start.
                    if (sValue == null || sValue.ToString() != sFileName)
                    {
                        rk.SetValue("eGroup", sFileName);
                    }
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                if (rk != null)
                {
                    rk.Close();
                    rk.Dispose();
                    rk = null;
                }
            }

            try
            {
                // Processes are matched by name, and a new process is started only when none is
                // found.
                Process[] proc = Process.GetProcessesByName("EGroup.exe");
                if (proc == null || proc.Length == 0)
                {
                    proc = Process.GetProcessesByName("EGroup");
                    if (proc == null || proc.Length == 0)
                    {
                        Process.Start(sFileName);
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Sets the window and ribbon captions from the licence state. On a trial, the Activation
        /// button is shown, and an expired trial stops the service and closes the form. The day
        /// count is TotalDays truncated toward zero, so 2.9 days left reads as 2 days. With no
        /// licence at all, Fail Counters and the Dashboard button are hidden.
        /// </summary>
        private void RefreshLicenseStatus()
        {
            if (SettingsHelper.Config.IsTrial)
            {
                biActivation.Visibility = BarItemVisibility.Always;
                if (SettingsHelper.Config.IsTrialEndDateNull())
                {
                    RC1.ApplicationCaption = "Not Activated! Please request a trial/full version to use eGuardo";
                    Text = "Not Activated! Please request a trial/full version to use eGuardo";
                }
                else
                {
                    if (SettingsHelper.Config.TrialEndDate < DateTime.Now)
                    {
                        try
                        {
                            serviceController.Stop();
                        }
                        catch
                        {
                        }
                        Close();
                    }
                    Text = "Your eGuardo tiral expires in " + ((int)SettingsHelper.Config.TrialEndDate.Subtract(DateTime.Now).TotalDays).ToString() + " days";
                    RC1.ApplicationCaption = "Your trial expires in " + ((int)SettingsHelper.Config.TrialEndDate.Subtract(DateTime.Now).TotalDays).ToString() + " days";
                }
            }
            else
            {
                biActivation.Visibility = BarItemVisibility.Never;

                Text = "eGuardo (" + LicMan.ActiveLicenseType.ToString() + " Licensed Version)";
                RC1.ApplicationCaption = "You are using an limited version of eGuardo. License Status  : " + LicMan.ActiveLicenseType.ToString() + ".";
            }

            if (LicMan.ActiveLicenseType == EnmLicenseTypes.NoLicense)
            {
                biFailCounters.Visibility = BarItemVisibility.Never;
                biAdminPanelLock.Visibility = BarItemVisibility.Never;
            }

            // Invalidate and Refresh repaint the ribbon and the form at once, so the new captions
            // appear before the next message-loop pass.
            RC1.Invalidate();
            RC1.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// Sends custom control code 128 to the service, which reaches it only while it runs. A
        /// Stopped or pending service gets nothing. Any exception from the controller becomes a
        /// warning message.
        /// </summary>
        internal void ReloadServiceConfig()
        {
            try
            {
                if (serviceController.Status == ServiceControllerStatus.Running)
                {
                    serviceController.ExecuteCommand(128);
                }
            }
            catch
            {
                XtraMessageBox.Show("Servis ayarları yeniden yüklenemedi.", "Servis Hatası", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Synchronized locks on this instance, so start and stop calls cannot overlap. The service
        /// is started only when it is neither Running nor StartPending. A wait longer than 30 s
        /// throws and is reported; the wait form is closed in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void StartServiceWithWait()
        {
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);
            try
            {
                if (serviceController.Status != ServiceControllerStatus.Running && serviceController.Status != ServiceControllerStatus.StartPending)
                {
                    serviceController.Start();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Servis başlatılamadı" + "\r\n" + "Hata Mesajı: " + ex.Message, "Servis Başlatma Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// The service is stopped only when it is neither Stopped nor StopPending. If askUser is
        /// true and the user answers No, the method returns before the wait form is shown.
        /// Otherwise it waits up to 15 s for Stopped, and a timeout is reported as an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void StopService(bool askUser)
        {
            try
            {
                if (serviceController.Status != ServiceControllerStatus.Stopped && serviceController.Status != ServiceControllerStatus.StopPending)
                {
                    if (askUser)
                    {
                        DialogResult _result = XtraMessageBox.Show("Servis Durdurulursa istek koruma devre dışı kalacaktır." + "\r\n" + "Bu İşlemi Yapmak İstediğinize Emin Misiniz?" + "\r\n" + SettingsHelper.ProductNameFull, "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        if (_result == DialogResult.No) return;
                    }

                    SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 15));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Servis durdurulamadı" + "\r\n" + "Hata Mesajı: " + ex.Message, "Servis Durdurma Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Shares the instance lock with StopService, which it enters again on the same thread; the
        /// lock allows that.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void RequestStopService()
        {
            StopService(true);
        }

        private void biServiceStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            StartServiceWithWait();
        }

        private void biServiceStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            RequestStopService();
        }

        #endregion

        #region Standby

        /// <summary>
        /// A non-modal form that the user closes is disposed, so the cached reference is replaced
        /// whenever it is null or disposed. A live window is shown again and focused instead. The
        /// other tool-window handlers follow the same rule.
        /// </summary>
        private void biBlockLogs_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_BlockLogs == null || _BlockLogs.IsDisposed || _BlockLogs.Disposing)
            {
                _BlockLogs = null;
                _BlockLogs = new frmBlockLogs();
                _BlockLogs.Show();
            }
            else
            {
                _BlockLogs.Show();
                _BlockLogs.Focus();
            }
        }

        private void biFailLogs_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_FailLogs == null || _FailLogs.IsDisposed || _FailLogs.Disposing)
            {
                _FailLogs = null;
                _FailLogs = new frmFailLogs();
                _FailLogs.Show();
            }
            else
            {
                _FailLogs.Show();
                _FailLogs.Focus();
            }
        }

        private void biActiveIPBlocks_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_ActiveIPBlocks == null || _ActiveIPBlocks.IsDisposed || _ActiveIPBlocks.Disposing)
            {
                _ActiveIPBlocks = null;
                _ActiveIPBlocks = new frmActiveIPBlocks();
                _ActiveIPBlocks.MainForm = this;
                _ActiveIPBlocks.Show();
            }
            else
            {
                _ActiveIPBlocks.Show();
                _ActiveIPBlocks.Focus();
            }
        }

        private void biFailCounters_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_FailCounters == null || _FailCounters.IsDisposed || _FailCounters.Disposing)
            {
                _FailCounters = null;
                _FailCounters = new frmFailCounters();
                _FailCounters.Show();
            }
            else
            {
                _FailCounters.Show();
                _FailCounters.Focus();
            }
        }

        /// <summary>
        /// Reruns the activation dialog, then checks the licence again; a bad result closes the
        /// form. If settings were changed meanwhile, it refreshes them, restores the layout,
        /// restarts the service without asking, and resets dashboard statuses.
        /// </summary>
        private void biLicenseInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);

            frmActivation activation = new frmActivation();
            activation.MainForm = this;
            activation.ShowDialog();

            if (LicMan.LocalLicControl() != EnmLicControlResults.GoodLicence)
            {
                XtraMessageBox.Show("eGuardo kulanılamaz hale geldi" + "\r\n" + "Program Sonlandırılacaktır", "Lisans Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else
            {
                // The flag is cleared first, so the reload runs once even if a later step shows an
                // error.
                if (configReloadPending)
                {
                    configReloadPending = false;
                    SettingsHelper.RefreshConfig();
                    dashboard.RestoreLayout();
                    StopService(false);
                    StartServiceWithWait();
                    dashboard.ResetStatuses();
                }
                RefreshLicenseStatus();
            }
        }
        #endregion

        #region Logs

        /// <summary>
        /// Same flow as the License button, except that the layout is restored after the service
        /// restart rather than before it.
        /// </summary>
        private void biActivation_ItemClick(object sender, ItemClickEventArgs e)
        {
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);

            frmActivation activation = new frmActivation();
            activation.MainForm = this;
            activation.ShowDialog();

            if (LicMan.LocalLicControl() != EnmLicControlResults.GoodLicence)
            {
                XtraMessageBox.Show("eGuardo kulanılamaz hale geldi" + "\r\n" + "Program Sonlandırılacaktır", "Lisans Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else
            {
                if (configReloadPending)
                {
                    configReloadPending = false;
                    SettingsHelper.RefreshConfig();
                    StopService(false);
                    StartServiceWithWait();
                    dashboard.RestoreLayout();
                    dashboard.ResetStatuses();
                }
                RefreshLicenseStatus();
            }
        }

        private void biFirewallBlockLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_FirewallBlockLog == null || _FirewallBlockLog.IsDisposed || _FirewallBlockLog.Disposing)
            {
                _FirewallBlockLog = null;
                _FirewallBlockLog = new frmFirewallBlockLog();
                _FirewallBlockLog.MainForm = this;
                _FirewallBlockLog.Show();
            }
            else
            {
                // MainForm is set again on reuse, so the reused window still points at this form.
                _FirewallBlockLog.MainForm = this;
                _FirewallBlockLog.Show();
                _FirewallBlockLog.Focus();
            }
        }
        #endregion

        #region Help & Admin

        /// <summary>
        /// The application button toggles the ribbon between minimized and expanded.
        /// </summary>
        private void RC1_ApplicationButtonClick(object sender, EventArgs e)
        {
            RC1.Minimized = !RC1.Minimized;
        }

        /// <summary>
        /// Restores the dashboard to its saved layout.
        /// </summary>
        private void biAdminPanelLock_ItemClick(object sender, ItemClickEventArgs e)
        {
            dashboard.RestoreLayout();
        }

        /// <summary>
        /// Opens the link in the default browser; any failure shows a message naming the site
        /// instead. The link handlers below work the same way.
        /// </summary>
        private void biRecommendEguardoToFriends_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor-site.example/online-shares-2/");
            }
            catch
            {
                XtraMessageBox.Show("Sosyal medya siteleri yüklenemedi. Lütfen www.vendor-site.example adresinden sosyal medya sitelerimize erişin.", "Sosyal Medya Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Help is opened through HelpManager rather than a browser link.
        /// </summary>
        private void biAskQuestion_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelbeTor.Helpers.HelpManager.OpenHelp();
        }

        private void biFaqOnline_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor-site.example/SSS/");
            }
            catch
            {
                XtraMessageBox.Show("Sorular Cevalar sitesine erişilemiyor. Lütfen www.vendor-site.example adresinden ziyaret edin", "Sorular Cevaplar Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void biSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor-site.example/iletisim/");
            }
            catch
            {
                XtraMessageBox.Show("Destek sitesine erişilemiyor. Lütfen www.vendor-site.example adresinden ziyaret edin", "Destek Siteri Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void biStayInformedEguardo_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor-site.example/Sosyal-Medya");
            }
            catch
            {
                XtraMessageBox.Show("online-shares sitesine erişilemiyor. Lütfen www.vendor-site.example adresinden ziyaret edin", "Original Sosyal Medya Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void biWebSite_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor-site.example");
            }
            catch
            {
                XtraMessageBox.Show("Web sitesine erişilemiyor. Lütfen www.vendor-site.example adresinden ziyaret edin", "Web Sitesi Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// IsStandAlone is set only when the window is created; a reused window keeps the value
        /// from that time.
        /// </summary>
        private void biWhoIs_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_Whois == null || _Whois.IsDisposed || _Whois.Disposing)
            {
                _Whois = null;
                _Whois = new frmWhois();
                _Whois.IsStandAlone = true;
                _Whois.Show();
            }
            else
            {
                _Whois.Show();
                _Whois.Focus();
            }
        }
        #endregion

        #region Firewall

        private void biFirewallSchedules_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_FirewallSchedules == null || _FirewallSchedules.IsDisposed || _FirewallSchedules.Disposing)
            {
                _FirewallSchedules = null;
                _FirewallSchedules = new frmFirewallSchedules();
                _FirewallSchedules.Show();
            }
            else
            {
                _FirewallSchedules.Show();
                _FirewallSchedules.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Fires every 5 minutes. The counter runs from 0 up to 6 over six ticks, and the seventh
        /// tick sees 6 &gt; 5, collects and resets, so a collection runs about every 35 minutes.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshLicenseStatus();
            if (RefreshTicksSinceCollect > 5)
            {
                RefreshTicksSinceCollect = 0;
                GC.Collect();
            }
            else
            {
                RefreshTicksSinceCollect += 1;
            }
        }

        private void biLiveChat_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start("http://arkawin.com/launch.php?chat=CHAT_ID&website=WEBSITE_ID");
            }
            catch
            {
                XtraMessageBox.Show("Sosyal medya siteleri yüklenemedi. Lütfen www.vendor-site.example adresinden sosyal medya sitelerimize erişin.", "Sosyal Medya Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, and with it both timers and the tooltip controller,
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon: four pages (Home, Tools, Logs, Help), a status bar holding the
        /// version caption, and a Buy submenu with three links. MaxItemId 49 sits above the highest
        /// item Id, 48. Both timers are enabled here, so they tick from the moment the form is
        /// created. Activation starts hidden until RefreshLicenseStatus shows it for trials.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            RC1 = new RibbonControl();
            biServiceStart = new BarButtonItem();
            biServiceStop = new BarButtonItem();
            biSupport = new BarButtonItem();
            biWebSite = new BarButtonItem();
            biSettings = new BarButtonItem();
            biExit = new BarButtonItem();
            beiLookUp = new BarEditItem();
            repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            bsiStatus = new BarStaticItem();
            biActiveIPBlocks = new BarButtonItem();
            biBlockLogs = new BarButtonItem();
            biFailLogs = new BarButtonItem();
            biFailCounters = new BarButtonItem();
            biFirewallSchedules = new BarButtonItem();
            biAbout = new BarStaticItem();
            biLicenseInfo = new BarButtonItem();
            biWhoIs = new BarButtonItem();
            biActivation = new BarButtonItem();
            biFirewallBlockLog = new BarButtonItem();
            biAdminPanelLock = new BarButtonItem();
            biRecommendEguardoToFriends = new BarButtonItem();
            biAskQuestion = new BarButtonItem();
            bsiBuy = new BarSubItem();
            biLiveChat = new BarButtonItem();
            biFaqOnline = new BarButtonItem();
            biStayInformedEguardo = new BarButtonItem();
            rpMain = new RibbonPage();
            rpgService = new RibbonPageGroup();
            rpgProgram = new RibbonPageGroup();
            rpTools = new RibbonPage();
            rpgTools = new RibbonPageGroup();
            rpLogs = new RibbonPage();
            rpgLogs = new RibbonPageGroup();
            rpHelp = new RibbonPage();
            rpgHelp = new RibbonPageGroup();
            RSB1 = new RibbonStatusBar();
            guardoDataSet = new GuardoDataSet();
            serviceController = new ServiceController();
            ServiceControllerStatusChangeTimer = new System.Windows.Forms.Timer(components);
            defaultToolTipController1 = new DefaultToolTipController(components);
            dashboard = new ctlDashboard();
            RefreshTimer = new System.Windows.Forms.Timer(components);
            ((ISupportInitialize)(RC1)).BeginInit();
            ((ISupportInitialize)(repositoryItemLookUpEdit1)).BeginInit();
            ((ISupportInitialize)(guardoDataSet)).BeginInit();
            SuspendLayout();
            // 
            // RC1
            // 
            RC1.ApplicationIcon = Resources.EguardoLogo64;
            RC1.ExpandCollapseItem.Id = 0;
            RC1.ExpandCollapseItem.Name = "";
            RC1.Items.AddRange(new BarItem[] {
                RC1.ExpandCollapseItem,
                biServiceStart,
                biServiceStop,
                biSupport,
                biWebSite,
                biSettings,
                biExit,
                beiLookUp,
                bsiStatus,
                biActiveIPBlocks,
                biBlockLogs,
                biFailLogs,
                biFailCounters,
                biFirewallSchedules,
                biAbout,
                biLicenseInfo,
                biWhoIs,
                biActivation,
                biFirewallBlockLog,
                biAdminPanelLock,
                biRecommendEguardoToFriends,
                biAskQuestion,
                bsiBuy,
                biFaqOnline,
                biStayInformedEguardo,
                biLiveChat});
            RC1.Location = new Point(0, 0);
            RC1.MaxItemId = 49;
            RC1.Name = "RC1";
            RC1.Pages.AddRange(new RibbonPage[] {
                rpMain,
                rpTools,
                rpLogs,
                rpHelp});
            RC1.RepositoryItems.AddRange(new RepositoryItem[] {
                repositoryItemLookUpEdit1});
            RC1.ShowApplicationButton = DefaultBoolean.True;
            RC1.ShowExpandCollapseButton = DefaultBoolean.False;
            RC1.ShowPageHeadersMode = ShowPageHeadersMode.ShowOnMultiplePages;
            RC1.ShowToolbarCustomizeItem = false;
            RC1.Size = new Size(1235, 144);
            RC1.StatusBar = RSB1;
            RC1.Toolbar.ShowCustomizeItem = false;
            RC1.ApplicationButtonClick += new EventHandler(RC1_ApplicationButtonClick);
            // 
            // biServiceStart
            // 
            biServiceStart.Caption = "Start Service";
            biServiceStart.Glyph = Resources.Start32;
            biServiceStart.Id = 1;
            biServiceStart.LargeGlyph = Resources.Start32;
            biServiceStart.Name = "biServiceStart";
            biServiceStart.ItemClick += new ItemClickEventHandler(biServiceStart_ItemClick);
            // 
            // biServiceStop
            // 
            biServiceStop.Caption = "Stop Service";
            biServiceStop.Glyph = Resources.Stop32;
            biServiceStop.Id = 2;
            biServiceStop.LargeGlyph = Resources.Stop32;
            biServiceStop.Name = "biServiceStop";
            toolTipTitleItem1.Text = "Stop Service";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Stops the protection service.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            biServiceStop.SuperTip = superToolTip1;
            biServiceStop.ItemClick += new ItemClickEventHandler(biServiceStop_ItemClick);
            // 
            // biSupport
            // 
            biSupport.Caption = "Support";
            biSupport.Glyph = Resources.Contac32;
            biSupport.Id = 9;
            biSupport.LargeGlyph = Resources.Contac32;
            biSupport.Name = "biSupport";
            biSupport.ItemClick += new ItemClickEventHandler(biSupport_ItemClick);
            // 
            // biWebSite
            // 
            biWebSite.Caption = "Web Site";
            biWebSite.Glyph = Resources.home32;
            biWebSite.Id = 11;
            biWebSite.LargeGlyph = Resources.home32;
            biWebSite.Name = "biWebSite";
            biWebSite.ItemClick += new ItemClickEventHandler(biWebSite_ItemClick);
            // 
            // biSettings
            // 
            biSettings.Caption = "Settings";
            biSettings.Glyph = Resources.Settings32;
            biSettings.Id = 12;
            biSettings.LargeGlyph = Resources.Settings32;
            biSettings.Name = "biSettings";
            biSettings.ItemClick += new ItemClickEventHandler(biSettings_ItemClick);
            // 
            // biExit
            // 
            biExit.Caption = "Exit";
            biExit.Glyph = Resources.Logout32;
            biExit.Id = 17;
            biExit.LargeGlyph = Resources.Logout32;
            biExit.Name = "biExit";
            biExit.ItemClick += new ItemClickEventHandler(biExit_ItemClick);
            // 
            // beiLookUp
            // 
            beiLookUp.Edit = repositoryItemLookUpEdit1;
            beiLookUp.Id = 19;
            beiLookUp.Name = "beiLookUp";
            beiLookUp.Width = 100;
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // bsiStatus
            // 
            bsiStatus.Id = 24;
            bsiStatus.Name = "bsiStatus";
            bsiStatus.TextAlignment = StringAlignment.Near;
            // 
            // biActiveIPBlocks
            // 
            biActiveIPBlocks.Caption = "Active IP Blocks";
            biActiveIPBlocks.Glyph = Resources.Guard32;
            biActiveIPBlocks.Id = 26;
            biActiveIPBlocks.LargeGlyph = Resources.Guard32;
            biActiveIPBlocks.Name = "biActiveIPBlocks";
            biActiveIPBlocks.ItemClick += new ItemClickEventHandler(biActiveIPBlocks_ItemClick);
            // 
            // biBlockLogs
            // 
            biBlockLogs.Caption = "Block Logs";
            biBlockLogs.Glyph = Resources.BlockHistory32;
            biBlockLogs.Id = 27;
            biBlockLogs.LargeGlyph = Resources.BlockHistory32;
            biBlockLogs.Name = "biBlockLogs";
            biBlockLogs.ItemClick += new ItemClickEventHandler(biBlockLogs_ItemClick);
            // 
            // biFailLogs
            // 
            biFailLogs.Caption = "Fail Logs";
            biFailLogs.Glyph = Resources.FailHistory32;
            biFailLogs.Id = 28;
            biFailLogs.LargeGlyph = Resources.FailHistory32;
            biFailLogs.Name = "biFailLogs";
            biFailLogs.ItemClick += new ItemClickEventHandler(biFailLogs_ItemClick);
            // 
            // biFailCounters
            // 
            biFailCounters.Caption = "Fail Counters";
            biFailCounters.Glyph = Resources.Counter32;
            biFailCounters.Id = 32;
            biFailCounters.LargeGlyph = Resources.Counter32;
            biFailCounters.Name = "biFailCounters";
            biFailCounters.ItemClick += new ItemClickEventHandler(biFailCounters_ItemClick);
            // 
            // biFirewallSchedules
            // 
            biFirewallSchedules.Caption = "Firewall Schedules";
            biFirewallSchedules.Glyph = Resources.Calendar32;
            biFirewallSchedules.Id = 34;
            biFirewallSchedules.LargeGlyph = Resources.Calendar32;
            biFirewallSchedules.Name = "biFirewallSchedules";
            biFirewallSchedules.ItemClick += new ItemClickEventHandler(biFirewallSchedules_ItemClick);
            // 
            // biAbout
            // 
            biAbout.Caption = "eGuardo";
            biAbout.Id = 35;
            biAbout.Name = "biAbout";
            biAbout.TextAlignment = StringAlignment.Near;
            // 
            // biLicenseInfo
            // 
            biLicenseInfo.Caption = "License";
            biLicenseInfo.Glyph = Resources.About32;
            biLicenseInfo.Id = 37;
            biLicenseInfo.LargeGlyph = Resources.About32;
            biLicenseInfo.Name = "biLicenseInfo";
            biLicenseInfo.ItemClick += new ItemClickEventHandler(biLicenseInfo_ItemClick);
            // 
            // biWhoIs
            // 
            biWhoIs.Caption = "Who Is";
            biWhoIs.Glyph = Resources.IPQuery32;
            biWhoIs.Id = 38;
            biWhoIs.LargeGlyph = Resources.IPQuery32;
            biWhoIs.Name = "biWhoIs";
            biWhoIs.ItemClick += new ItemClickEventHandler(biWhoIs_ItemClick);
            // 
            // biActivation
            // 
            biActivation.Caption = "Activation";
            biActivation.Glyph = Resources.Certificate32;
            biActivation.Id = 39;
            biActivation.LargeGlyph = Resources.Certificate32;
            biActivation.Name = "biActivation";
            biActivation.Visibility = BarItemVisibility.Never;
            biActivation.ItemClick += new ItemClickEventHandler(biActivation_ItemClick);
            // 
            // biFirewallBlockLog
            // 
            biFirewallBlockLog.Caption = "Firewall Block Log";
            biFirewallBlockLog.Glyph = Resources.FirewallLog32;
            biFirewallBlockLog.Id = 41;
            biFirewallBlockLog.LargeGlyph = Resources.FirewallLog32;
            biFirewallBlockLog.Name = "biFirewallBlockLog";
            biFirewallBlockLog.ItemClick += new ItemClickEventHandler(biFirewallBlockLog_ItemClick);
            // 
            // biAdminPanelLock
            // 
            biAdminPanelLock.Caption = "Dashboard";
            biAdminPanelLock.Glyph = Resources.Desktop32;
            biAdminPanelLock.Id = 42;
            biAdminPanelLock.LargeGlyph = Resources.Desktop32;
            biAdminPanelLock.Name = "biAdminPanelLock";
            toolTipTitleItem2.Text = "Dashboard";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Restores the dashboard layout.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            biAdminPanelLock.SuperTip = superToolTip2;
            biAdminPanelLock.ItemClick += new ItemClickEventHandler(biAdminPanelLock_ItemClick);
            // 
            // biRecommendEguardoToFriends
            // 
            biRecommendEguardoToFriends.Caption = "Recommend";
            biRecommendEguardoToFriends.Glyph = Resources.Customer32;
            biRecommendEguardoToFriends.Id = 43;
            biRecommendEguardoToFriends.LargeGlyph = Resources.Customer32;
            biRecommendEguardoToFriends.Name = "biRecommendEguardoToFriends";
            biRecommendEguardoToFriends.ItemClick += new ItemClickEventHandler(biRecommendEguardoToFriends_ItemClick);
            // 
            // biAskQuestion
            // 
            biAskQuestion.Caption = "Help";
            biAskQuestion.Glyph = Resources.Help32;
            biAskQuestion.Id = 44;
            biAskQuestion.LargeGlyph = Resources.Help32;
            biAskQuestion.Name = "biAskQuestion";
            biAskQuestion.ItemClick += new ItemClickEventHandler(biAskQuestion_ItemClick);
            // 
            // bsiBuy
            // 
            bsiBuy.Caption = "Buy";
            bsiBuy.Glyph = Resources.Basket32;
            bsiBuy.Id = 45;
            bsiBuy.LargeGlyph = Resources.Basket32;
            bsiBuy.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(biLiveChat),
                new LinkPersistInfo(biFaqOnline),
                new LinkPersistInfo(biStayInformedEguardo)});
            bsiBuy.Name = "bsiBuy";
            // 
            // biLiveChat
            // 
            biLiveChat.Caption = "Live Chat";
            biLiveChat.Id = 48;
            biLiveChat.Name = "biLiveChat";
            biLiveChat.ItemClick += new ItemClickEventHandler(biLiveChat_ItemClick);
            // 
            // biFaqOnline
            // 
            biFaqOnline.Caption = "FAQ";
            biFaqOnline.Id = 46;
            biFaqOnline.Name = "biFaqOnline";
            biFaqOnline.ItemClick += new ItemClickEventHandler(biFaqOnline_ItemClick);
            // 
            // biStayInformedEguardo
            // 
            biStayInformedEguardo.Caption = "Stay Informed";
            biStayInformedEguardo.Id = 47;
            biStayInformedEguardo.Name = "biStayInformedEguardo";
            biStayInformedEguardo.ItemClick += new ItemClickEventHandler(biStayInformedEguardo_ItemClick);
            // 
            // rpMain
            // 
            rpMain.Groups.AddRange(new RibbonPageGroup[] {
                rpgService,
                rpgProgram});
            rpMain.Name = "rpMain";
            rpMain.Text = "Home";
            // 
            // rpgService
            // 
            rpgService.ItemLinks.Add(biServiceStart);
            rpgService.ItemLinks.Add(biServiceStop);
            rpgService.ItemLinks.Add(biSettings);
            rpgService.ItemLinks.Add(biActiveIPBlocks);
            rpgService.Name = "rpgService";
            rpgService.ShowCaptionButton = false;
            // 
            // rpgProgram
            // 
            rpgProgram.ItemLinks.Add(biActivation);
            rpgProgram.ItemLinks.Add(biExit);
            rpgProgram.Name = "rpgProgram";
            rpgProgram.ShowCaptionButton = false;
            // 
            // rpTools
            // 
            rpTools.Groups.AddRange(new RibbonPageGroup[] {
                rpgTools});
            rpTools.Name = "rpTools";
            rpTools.Text = "Tools";
            // 
            // rpgTools
            // 
            rpgTools.ItemLinks.Add(biWhoIs);
            rpgTools.ItemLinks.Add(biFirewallSchedules);
            rpgTools.ItemLinks.Add(biAdminPanelLock);
            rpgTools.Name = "rpgTools";
            rpgTools.ShowCaptionButton = false;
            // 
            // rpLogs
            // 
            rpLogs.Groups.AddRange(new RibbonPageGroup[] {
                rpgLogs});
            rpLogs.Name = "rpLogs";
            rpLogs.Text = "Logs";
            // 
            // rpgLogs
            // 
            rpgLogs.ItemLinks.Add(biBlockLogs);
            rpgLogs.ItemLinks.Add(biFailCounters);
            rpgLogs.ItemLinks.Add(biFailLogs);
            rpgLogs.ItemLinks.Add(biFirewallBlockLog);
            rpgLogs.Name = "rpgLogs";
            rpgLogs.ShowCaptionButton = false;
            // 
            // rpHelp
            // 
            rpHelp.Groups.AddRange(new RibbonPageGroup[] {
                rpgHelp});
            rpHelp.Name = "rpHelp";
            rpHelp.Text = "Help";
            // 
            // rpgHelp
            // 
            rpgHelp.ItemLinks.Add(biWebSite);
            rpgHelp.ItemLinks.Add(biSupport);
            rpgHelp.ItemLinks.Add(biLicenseInfo);
            rpgHelp.ItemLinks.Add(biRecommendEguardoToFriends);
            rpgHelp.ItemLinks.Add(biAskQuestion);
            rpgHelp.ItemLinks.Add(bsiBuy);
            rpgHelp.Name = "rpgHelp";
            rpgHelp.ShowCaptionButton = false;
            // 
            // RSB1
            // 
            RSB1.ItemLinks.Add(biAbout);
            RSB1.Location = new Point(0, 744);
            RSB1.Name = "RSB1";
            RSB1.Ribbon = RC1;
            RSB1.Size = new Size(1235, 31);
            // 
            // guardoDataSet
            // 
            guardoDataSet.DataSetName = "GuardoDataSet";
            guardoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // serviceController
            // 
            serviceController.ServiceName = "GuardoService";
            // 
            // ServiceControllerStatusChangeTimer
            // 
            ServiceControllerStatusChangeTimer.Enabled = true;
            ServiceControllerStatusChangeTimer.Interval = 3000;
            ServiceControllerStatusChangeTimer.Tick += new EventHandler(ServiceControllerStatusChangeTimer_Tick);
            // 
            // defaultToolTipController1
            // 
            defaultToolTipController1.DefaultController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(defaultToolTipController1_GetActiveObjectInfo);
            // 
            // dashboard
            // 
            defaultToolTipController1.SetAllowHtmlText(dashboard, DefaultBoolean.Default);
            dashboard.Dock = DockStyle.Fill;
            dashboard.Location = new Point(0, 144);
            dashboard.Name = "dashboard";
            dashboard.Size = new Size(1235, 600);
            dashboard.TabIndex = 37;
            // 
            // RefreshTimer
            // 
            RefreshTimer.Enabled = true;
            RefreshTimer.Interval = 300000;
            RefreshTimer.Tick += new EventHandler(RefreshTimer_Tick);
            // 
            // frmMain
            // 
            defaultToolTipController1.SetAllowHtmlText(this, DefaultBoolean.Default);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1235, 775);
            Controls.Add(dashboard);
            Controls.Add(RSB1);
            Controls.Add(RC1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "frmMain";
            Ribbon = RC1;
            StatusBar = RSB1;
            Text = "eGuardo";
            FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            Load += new EventHandler(frmMain_Load);
            ((ISupportInitialize)(RC1)).EndInit();
            ((ISupportInitialize)(repositoryItemLookUpEdit1)).EndInit();
            ((ISupportInitialize)(guardoDataSet)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
