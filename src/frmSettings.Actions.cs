/*
 * Carries out the settings form's actions: importing a saved configuration, asking the background
 * service to clear logs or restart, launching a helper executable beside this program, and mapping
 * Enter and Delete keys onto add and delete handlers. Import decrypts a file into a temporary
 * config table, keeps some values from the running config, copies the rest into the form's
 * dataset, then saves and reloads. Service actions go through SocketServer, and each one shows a
 * message box reporting the outcome.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using GuardoBO;
using GuardoBO.Helpers;
using GuardoBO.Service;
using GuardoBO.Types;

using BelbeTor;
using BelbeTor.Helpers;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraSplashScreen;

namespace BelbeTor
{
    public partial class frmSettings : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ImportConfigFromFile(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            // The filter string is the localized description joined with the only pattern offered,
            // *.cfx.
            od.Filter = SettingsMessages.ImportFileFilter + "|*.cfx";
            od.ShowDialog();
            // Released once closed; the chosen FileName stays readable.
            od.Dispose();

            // A cancelled dialog leaves FileName empty, so the import stops here before any file
            // access.
            if (string.IsNullOrWhiteSpace(od.FileName)) return;

            GuardoDataSet.tbProgramConfigDataTable tab = new GuardoDataSet.tbProgramConfigDataTable();

            MemoryStream stream = null;

            try
            {
                // The whole file is read and decrypted in memory before parsing, so a wrong or
                // damaged file fails in DecryptByte or ReadXml and lands in the catch below.
                stream = new MemoryStream(EncryptionManager.DecryptByte(File.ReadAllBytes(od.FileName)));

                tab.ReadXml(stream);
                tab.AcceptChanges();

                // A valid configuration file must hold exactly one row; zero rows or several rows
                // are rejected without changing anything.
                if (tab.Count != 1)
                {
                    XtraMessageBox.Show(SettingsMessages.BackupFileIncorrectDescP0 + "\r\n" + SettingsMessages.BackupFileIncorrectDescP1 + "\r\n" + SettingsMessages.BackupFileIncorrectDescP2 + " " + SettingsMessages.BackupFileIncorrectDescP3, SettingsMessages.BackupFileIncorrectCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DialogResult result = XtraMessageBox.Show(SettingsMessages.ProgramSettingChangeConfirmDescP0 + "\r\n" + SettingsMessages.ProgramSettingChangeConfirmDescP1, SettingsMessages.ConfirmationCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                // The confirmation defaults to No (Button2), so pressing Enter keeps the current
                // settings.
                if (result != DialogResult.Yes) return;

                // These values are taken from the running config rather than the file, so an
                // import never replaces them. Nullable ones are copied only when the current value
                // is set; otherwise the file's value is kept.
                tab[0].LastDailyMailDate = SettingsHelper.Config.LastDailyMailDate;
                tab[0].LastWeeklyMailDate = SettingsHelper.Config.LastWeeklyMailDate;
                if (!SettingsHelper.Config.IsCustomerIdNull()) tab[0]["CustomerId"] = SettingsHelper.Config.CustomerId;
                if (!SettingsHelper.Config.IsProductKeyNull()) tab[0]["ProductKey"] = SettingsHelper.Config.ProductKey;
                tab[0].IsTrial = SettingsHelper.Config.IsTrial;
                if (!SettingsHelper.Config.IsTrialStartDateNull()) tab[0]["TrialStartDate"] = SettingsHelper.Config.TrialStartDate;
                if (!SettingsHelper.Config.IsTrialEndDateNull()) tab[0]["TrialEndDate"] = SettingsHelper.Config.TrialEndDate;
                tab[0].LastSendFirewallBlockLogDate = SettingsHelper.Config.LastSendFirewallBlockLogDate;
                tab.AcceptChanges();

                // Columns are matched by name and copied into the dataset's first row, which must
                // exist. Read-only, auto-increment and any columns the file lacks are skipped and
                // keep their current values.
                for (int i = 0; i < dataSet.tbProgramConfig.Columns.Count; i++)
                    if (!dataSet.tbProgramConfig.Columns[i].ReadOnly && !dataSet.tbProgramConfig.Columns[i].AutoIncrement && tab.Columns.Contains(dataSet.tbProgramConfig.Columns[i].ColumnName))
                        dataSet.tbProgramConfig[0][i] = tab[0][dataSet.tbProgramConfig.Columns[i].ColumnName];
                // Save first so the imported values are stored, then reload the data and push it
                // into the controls so the form shows what was saved.
                SaveSettings();
                LoadData();
                LoadSettingsIntoControls();
            }
            catch
            {
                XtraMessageBox.Show(SettingsMessages.BackupFileReadErrorDesc, SettingsMessages.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void ClearAllLogs(object sender, EventArgs e)
        {
            // The command goes over a socket to the service, so it is refused up front unless the
            // service reports Running.
            if (mainForm.serviceController.Status != System.ServiceProcess.ServiceControllerStatus.Running)
            {
                XtraMessageBox.Show(SettingsMessages.ServiceIsNotRunningMsg, SettingsMessages.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The wait form stays up while the synchronous send blocks the UI thread, and it is
            // closed before any message box is shown.
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);

            string returnMessage = string.Empty;
            bool result = SocketServer.SendParameterlessCommandToServer(EnmServiceCommands.URK_TUMLOGLARISIL, out returnMessage);

            SplashScreenManager.CloseForm(false);

            if (result)
            {
                // The global black list is refilled to reflect the cleared logs. A failed refill
                // is ignored, and the caption still gets the current time.
                try
                {
                    dataSet.tbGlobalBlackList.Clear();
                    blackListAdapter.Fill(dataSet.tbGlobalBlackList);
                }
                catch { }
                blackListView.ViewCaption = SettingsMessages.LastLoadDateWordP0 + DateTime.Now.ToString(SettingsMessages.LastLoadDateFormat);
                XtraMessageBox.Show(SettingsMessages.ResetAllLogsSuccessDesc, SettingsMessages.SuccessCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                XtraMessageBox.Show(SettingsMessages.ResetAllLogsDescP0 + (string.IsNullOrWhiteSpace(returnMessage) ? string.Empty : SettingsMessages.ResetAllLogsDescP1 + returnMessage), SettingsMessages.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        private void SendServiceCommand(object sender, EventArgs e)
        {
            // The restart is requested only after settings are saved successfully, so the service
            // starts with the new values.
            if (SaveSettings(false))
            {
                string returnMessage = string.Empty;
                if (SocketServer.SendParameterlessCommandToServer(EnmServiceCommands.SERVISI_YENIDEN_BASLAT, out returnMessage))
                {
                    XtraMessageBox.Show(SettingsMessages.ServiceRestartInfoP0 + "\r\n" + SettingsMessages.ServiceRestartInfoP1, SettingsMessages.SuccessCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    XtraMessageBox.Show(SettingsMessages.ServiceRestartInfoP0 + "\r\n" + SettingsMessages.ServiceRestartInfoP1 + "\r\n" + SettingsMessages.ServiceRestartInfoP2 + (string.IsNullOrWhiteSpace(returnMessage) ? string.Empty : "\r\n" + returnMessage), SettingsMessages.WarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OnUrlScanItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenLink("Update.exe");
        }

        private void OnAdvancedItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenLink(SettingsHelper.UiLanguageCode);
        }

        private void OnWindowsComponentsItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenLink(SettingsHelper.UiLanguageCode + "/egitim");
        }

        private void OpenLink(string arguments)
        {
            // The executable is expected in the same folder as this process's main module. If it
            // is missing, the user gets a warning and nothing is started.
            string FilePath = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "Atilimweb.exe");
            if (!File.Exists(FilePath))
            {
                XtraMessageBox.Show(SettingsMessages.ProgramIsNotFoundDescP0 + "\r\n" + SettingsMessages.ProgramIsNotFoundDescP1, SettingsMessages.WarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = FilePath;
            info.Arguments = arguments;

            // Start errors, such as a file that cannot be run, are shown with the exception text
            // instead of being thrown.
            try { Process.Start(info); }
            catch (Exception ex)
            {
                XtraMessageBox.Show(SettingsMessages.StartProgramErrorDescP0 + ex.Message, SettingsMessages.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        private void OnLocalBlackListIpKeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key arrives as a carriage return, so pressing Enter in the input adds the
            // address the same way the add button does.
            if (e.KeyChar == '\r')
                AddBlackListIp(sender, new EventArgs());
        }

        private void OnWhiteListIpKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                AddWhiteListIp(sender, new EventArgs());
        }

        private void OnDeleteKeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected rows through the confirmation handler, while the grid
            // version below deletes only the focused white-list row.
            if (e.KeyCode == Keys.Delete)
                ConfirmDeleteSelectedRows(sender, new EventArgs());
        }

        private void OnDeleteKeyDownInGrid(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                DeleteFocusedWhiteListRow(sender, new EventArgs());
        }

        private void OnHelpClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Helpers.HelpManager.OpenHelp();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
