/*
 * Validates the settings form, copies its edited values into the single program-configuration row,
 * and handles the local blacklist and whitelist grids, the test mail, tooltips, whois lookups and
 * the encrypted settings export. SaveSettings(bool) is the hub. It rejects bad input with a
 * message and moves focus to the field, writes only the fields that differ from the row, and
 * passes a changed dataset to the parameterless SaveSettings overload, optionally after a Yes/No
 * prompt. The add handlers and the blacklist delete only change rows in the same dataset, so their
 * edits reach storage when SaveSettings next sees HasChanges. SendTestMail relies on this order:
 * save, reload, then read the stored row.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using BelbeTor.Helpers;
using GuardoBO.Service;
using GuardoBO.Types;

namespace BelbeTor
{
    public partial class frmSettings : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Returns false when a validation check fails or an exception is caught, and true
        /// otherwise. It also returns true when nothing changed or when the user answers No to the
        /// save prompt. With askSave false, changes are saved without asking.
        /// </summary>
        bool SaveSettings(bool askSave)
        {
            bool isValueChanged = false;
            // Captured before any config field is written, so it reflects edits made elsewhere in
            // the dataset, such as blacklist or whitelist rows added or deleted in the grids. The
            // config row edits below are tracked by the two flags instead.
            bool hasChanges = this.dataSet.HasChanges();
            bool isRefresh = false;
            try
            {
                // If the config table has no rows, this indexer throws, and the catch block logs
                // the error and returns false.
                GuardoDataSet.tbProgramConfigRow row = this.dataSet.tbProgramConfig[0];



                // A blank receiver address is allowed. Only a non-blank one must pass the mail
                // format check.
                if (!string.IsNullOrWhiteSpace(reportReceiverMailEdit.Text))
                {
                    if (!MailHelper.IsMailValid(reportReceiverMailEdit.Text))
                    {
                        XtraMessageBox.Show("Please enter valid report reciever mail address!", "Mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        reportReceiverMailEdit.Focus();
                        return false;
                    }
                }

                // The code is required: an empty, whitespace-only or shorter-than-8-character
                // value stops the save here, before any field is copied.
                if (string.IsNullOrWhiteSpace(securityKeyEdit.Text) || securityKeyEdit.Text.Length < 8)
                {
                    XtraMessageBox.Show("Enter your activation code!", "Admin password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    securityKeyEdit.Focus();
                    return false;
                }


                if (!string.IsNullOrWhiteSpace(senderMailAddressTextBox.Text))
                {
                    if (!MailHelper.IsMailValid(senderMailAddressTextBox.Text))
                    {
                        XtraMessageBox.Show("Please enter valid sender mail!", "Mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        senderMailAddressTextBox.Focus();
                        return false;
                    }
                }

                // A blank admin password is rejected only while the require-password box is
                // ticked.
                if (string.IsNullOrWhiteSpace(userPasswordEdit.Text) && requirePasswordCheck.Checked)
                {
                    XtraMessageBox.Show("Enter admin password!", "Admin password", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    userPasswordEdit.Focus();
                    return false;
                }


                if (LicMan.ActiveLicenseType == EnmLicenseTypes.FreeEdition)
                {
                    if ((string.IsNullOrWhiteSpace(securityKeyEdit.Text)) || (securityKeyEdit.Text.Length < 6))
                    {
                        XtraMessageBox.Show("Please enter valid activation code!", "Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        securityKeyEdit.Focus();
                        return false;
                    }
                }

                #region Setting

                // Every block below follows one pattern. It compares the stored value with the
                // control, and only on a difference writes the control's value and raises the
                // flags. The ComboBox index is stored as a byte.
                if (row.WeeklyMailStartDay != weeklyMailDayCombo.SelectedIndex)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.WeeklyMailStartDay = (byte)weeklyMailDayCombo.SelectedIndex;
                }
                // The int column is compared with the spin edit's decimal Value, and the cast to
                // int drops any fraction, so 5.7 is stored as 5.
                if (row.AutoBlackListCount != autoBlackListCountSpin.Value)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.AutoBlackListCount = (int)autoBlackListCountSpin.Value;
                }
                if (row.BlockHours != blockHoursSpin.Value)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.BlockHours = (int)blockHoursSpin.Value;
                }
                if (row.ClearAllEventsDay != clearAllEventsDaySpinEdit.Value)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.ClearAllEventsDay = (int)clearAllEventsDaySpinEdit.Value;
                }
                if (row.ClearBlockLogMonths != clearBlockLogMonthsSpin.Value)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.ClearBlockLogMonths = (int)clearBlockLogMonthsSpin.Value;
                }
                if (row.AutoResetCounterHours != autoResetCounterHoursSpinEdit.Value)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.AutoResetCounterHours = (int)autoResetCounterHoursSpinEdit.Value;
                }
                if (row.FailBlockCount != failBlockCountSpin.Value)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.FailBlockCount = (int)failBlockCountSpin.Value;
                }
                if (row.IsSendMailWhenBlocked != blockedMailCheck.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsSendMailWhenBlocked = blockedMailCheck.Checked;
                }
                if (row.IsURLScanProtectionOn != urlScanProtectionCheck.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsURLScanProtectionOn = urlScanProtectionCheck.Checked;
                }
                if (row.IsDailyReport != dailyReportCheck.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsDailyReport = dailyReportCheck.Checked;
                }
                if (row.IsGlobalBlackListActive != globalBlackListActiveCheckBox.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsGlobalBlackListActive = globalBlackListActiveCheckBox.Checked;
                }
                // Some fields, like this one, raise only isRefresh and not isValueChanged. At the
                // end of this method both flags are only read together, so the difference does not
                // change whether a save happens here.
                if (row.IsMinimizeToTray != minimizeToTrayCheck.Checked)
                {
                    isRefresh = true;
                    row.IsMinimizeToTray = minimizeToTrayCheck.Checked;
                }
                if (row.IsRequirePassword != requirePasswordCheck.Checked)
                {
                    isRefresh = true;
                    row.IsRequirePassword = requirePasswordCheck.Checked;
                }
                if (row.IsSendMailWhenServiceStopped != sendMailWhenStoppedCheckBox.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsSendMailWhenServiceStopped = sendMailWhenStoppedCheckBox.Checked;
                }
                if (row.IsShowSuperTooltips != showSuperTooltipsCheckBox.Checked)
                {
                    isRefresh = true;
                    row.IsShowSuperTooltips = showSuperTooltipsCheckBox.Checked;
                }
                if (row.IsWeeklyReport != weeklyReportCheck.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsWeeklyReport = weeklyReportCheck.Checked;
                }
                if (row.MailSmtpPort != smtpPortSpin.Value)
                {
                    isRefresh = true;
                    row.MailSmtpPort = (int)smtpPortSpin.Value;
                }
                if (row.SocketServerPort != socketPortSpin.Value)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.SocketServerPort = (int)socketPortSpin.Value;
                }
                if (row.SecurityKey != securityKeyEdit.Text)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.SecurityKey = securityKeyEdit.Text;
                }
                if (row.MailIsSSL != mailSslCheck.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.MailIsSSL = mailSslCheck.Checked;
                }
                if (row.IsAutoStartFirewall != autoStartFirewallCheck.Checked)
                {
                    isRefresh = true;
                    row.IsAutoStartFirewall = autoStartFirewallCheck.Checked;
                }
                if (row.IsOp1 != op1CheckBox.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsOp1 = op1CheckBox.Checked;
                }
                if (row.IsSendErrorReport != sendErrorReportCheck.Checked)
                {
                    isRefresh = true;
                    row.IsSendErrorReport = sendErrorReportCheck.Checked;
                }
                if (row.IsSendFails != sendFailsCheck.Checked)
                {
                    isRefresh = true;
                    row.IsSendFails = sendFailsCheck.Checked;
                }
                if (row.IsAddWhiteListedEventHistory != addWhiteListedHistoryCheckBox.Checked)
                {
                    isRefresh = true;
                    row.IsAddWhiteListedEventHistory = addWhiteListedHistoryCheckBox.Checked;
                }

                // Only hour and minute are compared, so a stored value with a different date or
                // seconds but the same clock time counts as unchanged. An empty editor keeps the
                // stored time.
                if (this.reportSendTimeEdit.EditValue != null && (row.ReportSendTime.Hour != ((DateTime)this.reportSendTimeEdit.EditValue).Hour || row.ReportSendTime.Minute != ((DateTime)this.reportSendTimeEdit.EditValue).Minute))
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.ReportSendTime = (DateTime)reportSendTimeEdit.EditValue;

                }

                // Typed-dataset properties throw when read on a DBNull column, so the null test
                // has to come first. A null column is filled only from non-blank text, stored
                // trimmed: "  " leaves it null, while " abc " is stored as "abc". A non-null
                // column is compared and stored untrimmed.
                if (row.IsUserPasswordNull())
                {
                    if (!string.IsNullOrWhiteSpace(userPasswordEdit.Text))
                    {
                        isRefresh = true;
                        row.UserPassword = userPasswordEdit.Text.Trim();
                    }
                }
                else
                {
                    if (row.UserPassword != userPasswordEdit.Text)
                    {
                        isRefresh = true;
                        row.UserPassword = userPasswordEdit.Text;
                    }
                }
                // Same null-first handling as the user password, applied to the mail password,
                // which also marks the value as changed.
                if (row.IsMailPasswordNull())
                {
                    if (!string.IsNullOrWhiteSpace(mailPasswordEdit.Text))
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailPassword = mailPasswordEdit.Text.Trim();
                    }
                }
                else
                {
                    if (row.MailPassword != mailPasswordEdit.Text)
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailPassword = mailPasswordEdit.Text;
                    }
                }
                // The sender name, sender address, SMTP server, mail user name and report receiver
                // blocks repeat the same null-first, trim-only-when-null pattern.
                if (row.IsMailSenderNameNull())
                {
                    if (!string.IsNullOrWhiteSpace(senderNameEdit.Text))
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailSenderName = senderNameEdit.Text.Trim();
                    }
                }
                else
                {
                    if (row.MailSenderName != senderNameEdit.Text)
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailSenderName = senderNameEdit.Text;
                    }
                }
                if (row.IsSenderMailAddressNull())
                {
                    if (!string.IsNullOrWhiteSpace(senderMailAddressTextBox.Text))
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.SenderMailAddress = senderMailAddressTextBox.Text.Trim();
                    }
                }
                else
                {
                    if (row.SenderMailAddress != senderMailAddressTextBox.Text)
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.SenderMailAddress = senderMailAddressTextBox.Text;
                    }
                }
                if (row.IsMailSmtpServerNull())
                {
                    if (!string.IsNullOrWhiteSpace(smtpServerEdit.Text))
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailSmtpServer = smtpServerEdit.Text.Trim();
                    }
                }
                else
                {
                    if (row.MailSmtpServer != smtpServerEdit.Text)
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailSmtpServer = smtpServerEdit.Text;
                    }
                }
                if (row.IsMailUserNameNull())
                {
                    if (!string.IsNullOrWhiteSpace(mailUserNameEdit.Text))
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailUserName = mailUserNameEdit.Text.Trim();
                    }
                }
                else
                {
                    if (row.MailUserName != mailUserNameEdit.Text)
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.MailUserName = mailUserNameEdit.Text;
                    }
                }
                if (row.IsReportRecieverMailAddressNull())
                {
                    if (!string.IsNullOrWhiteSpace(reportReceiverMailEdit.Text))
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.ReportRecieverMailAddress = reportReceiverMailEdit.Text.Trim();
                    }
                }
                else
                {
                    if (row.ReportRecieverMailAddress != reportReceiverMailEdit.Text)
                    {
                        isRefresh = true;
                        isValueChanged = true;
                        row.ReportRecieverMailAddress = reportReceiverMailEdit.Text;
                    }
                }
                // The URLScan property is set here, during the comparison and before any save
                // prompt. It therefore takes effect even if the user later declines to save.
                if (row.IsAuditOnlyMode != auditOnlyCheck.Checked)
                {
                    isRefresh = true;
                    isValueChanged = true;
                    row.IsAuditOnlyMode = auditOnlyCheck.Checked;

                    // Turning audit-only on sets protectionMODE to "Audit_ONLY", and turning it
                    // off sets it to an empty string.
                    if (row.IsAuditOnlyMode)
                    {
                        URLScanWatcher.URLScanSetProperty("protectionMODE", "Audit_ONLY");
                    }
                    else
                    {
                        URLScanWatcher.URLScanSetProperty("protectionMODE", string.Empty);
                    }

                }
                #endregion Setting
            }
            catch (Exception e)
            {
                // Only the message is logged. Fields copied before the failure stay modified in
                // the row, and the save step below is skipped.
                LogManager.WriteLog(LogSource, "Save()", e.Message, EventLogEntryType.Error);
                return false;
            }

            // Any of the three sources triggers a save: a config field that differs, a pending
            // dataset change from before, or a field raising only isRefresh.
            if (isValueChanged || hasChanges || isRefresh)
            {
                // DataRow.SetModified throws unless the row is Unchanged, hence the guard. This
                // forces the config row into the save even when the only changes were in other
                // tables.
                if(this.dataSet.tbProgramConfig[0].RowState== DataRowState.Unchanged)
                {
                    this.dataSet.tbProgramConfig[0].SetModified();
                }
                if (askSave)
                {
                    // Yes is the default button. Answering No leaves the edits in the dataset
                    // without saving, and the method still returns true.
                    DialogResult result = XtraMessageBox.Show("Do you want to save settings?", "Setting changed.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        SaveSettings();
                    }
                }
                else
                {
                    SaveSettings();
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a row to the local blacklist table only. The row is stored when SaveSettings next
        /// runs and finds pending dataset changes.
        /// </summary>
        void AddBlackListIp(object sender, EventArgs e)
        {
            string ip = this.localBlackListIpTextBox.Text.Trim();
            // The text is trimmed before the blank check and FireWallHelper.TestIP, and the
            // trimmed value is the one stored.
            if (string.IsNullOrWhiteSpace(ip) || !FireWallHelper.TestIP(ip))
            {
                XtraMessageBox.Show("Please enter valid IP adress!", "Adress error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Single quotes are doubled because the value goes into a DataTable filter expression.
            // The match is an exact string match on IP.
            if (this.dataSet.tbLocalBlackList.Select("IP='" + ip.Replace("'", "''") + "'").Length > 0)
            {
                XtraMessageBox.Show(ip + " is already in local blacklist!", "Adress error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Input containing '.' or ':' is recorded with type "IP". Anything else TestIP
            // accepted, such as a bare number, is recorded with type "Port".
            if (ip.Contains(".") || ip.Contains(":"))
            {
                this.dataSet.tbLocalBlackList.AddtbLocalBlackListRow(ip, "Added manuelly", "IP", DateTime.Now, true, false);
            }
            else
            {
                this.dataSet.tbLocalBlackList.AddtbLocalBlackListRow(ip, "Added manuelly", "Port", DateTime.Now, true, false);
            }


            // The box is cleared only after a successful add, so rejected input stays visible for
            // correction.
            this.localBlackListIpTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Does nothing when no grid rows are selected. Deletion marks the rows deleted in the
        /// bound table, and the change is stored on the next save.
        /// </summary>
        void ConfirmDeleteSelectedRows(object sender, EventArgs e)
        {
            if (this.localBlackListView.GetSelectedRows().Length > 0)
            {
                // The default button is No (Button2), so pressing Enter keeps the rows.
                DialogResult result = XtraMessageBox.Show("Do you want to delete selected ip(s) from blacklist? " + Environment.NewLine + "You can manuelly delete item from firewall rule if your did it wrong.", "Delete ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    this.localBlackListView.DeleteSelectedRows();
                }
            }

        }

        /// <summary>
        /// Validates and adds a whitelist row the same way as AddBlackListIp, storing the trimmed
        /// IP with an empty second value and no IP/Port classification.
        /// </summary>
        private void AddWhiteListIp(object sender, EventArgs e)
        {
            string ip = this.whiteListIpTextBox.Text.Trim();
            if (string.IsNullOrWhiteSpace(ip) || !FireWallHelper.TestIP(ip))
            {
                XtraMessageBox.Show("Please enter valid IP adress!", "Adress error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Same filter escaping and exact match on IP as the blacklist check.
            if (this.dataSet.tbWhiteList.Select("IP='" + ip.Replace("'", "''") + "'").Length > 0)
            {
                XtraMessageBox.Show(ip + " is already in local whitelist!", "Adress error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // The row is only added to the dataset here. It is persisted by a later SaveSettings
            // call that sees HasChanges.
            this.dataSet.tbWhiteList.AddtbWhiteListRow(ip, string.Empty);

            this.whiteListIpTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Unlike the blacklist delete, this asks no confirmation and acts on the focused row only,
        /// not the selection.
        /// </summary>
        private void DeleteFocusedWhiteListRow(object sender, EventArgs e)
        {
            // Negative handles, which the grid uses for no row or for non-data rows, are skipped.
            if (this.whiteListView.FocusedRowHandle > -1)
            {
                DataRow dr = this.whiteListView.GetDataRow(this.whiteListView.FocusedRowHandle);
                if (dr == null) return;

                // The grid row is removed only when the helper reports success for this IP, so a
                // failed removal leaves the row in place.
                if (BelbeTor.Helpers.Misc.RemoveIpFromWhiteList(dr["IP"].ToString(), this.mainForm))
                {

                    this.whiteListView.DeleteRow(this.whiteListView.FocusedRowHandle);
                }
            }
        }

        private void SendTestMail(object sender, EventArgs e)
        {
            // Saves without a prompt and reloads, so the checks below read the stored row, not the
            // form fields. A field that fails its check has been reported, and no mail is sent.
            if (!SaveSettings(false)) return;

            LoadData();

            GuardoDataSet.tbProgramConfigRow row = this.dataSet.tbProgramConfig[0];
            // Sending needs a non-null sender address, a non-null and non-blank SMTP server, and a
            // non-null and non-blank receiver address. The sender address is only null-checked
            // here.
            if ((row.IsSenderMailAddressNull() || row.IsMailSmtpServerNull()) || (string.IsNullOrWhiteSpace(row.MailSmtpServer) || row.IsReportRecieverMailAddressNull()) || (string.IsNullOrWhiteSpace(row.ReportRecieverMailAddress)))
            {
                XtraMessageBox.Show("Please enter missing values!", "Missing Value(s)");
                return;
            }

            if (!MailHelper.IsMailValid(row.ReportRecieverMailAddress))
            {
                XtraMessageBox.Show("Please enter valid report reciever mail address!", "Mail");
                return;
            }

            string errorInfo = string.Empty;
            // A wait form stays up while MailHelper.SendTestMail blocks. Each branch closes it
            // before showing its message box, so the result is not hidden behind the wait form.
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);
            if (MailHelper.SendTestMail(out errorInfo))
            {
                SplashScreenManager.CloseForm(false);
                XtraMessageBox.Show("Test mail has send to " + row.ReportRecieverMailAddress + "." + Environment.NewLine + "If you did not recieved the mail please check smtp server settings!", "Mail");
            }
            else
            {
                SplashScreenManager.CloseForm(false);
                // The error text from SendTestMail is appended after a blank line only when it is
                // non-blank.
                XtraMessageBox.Show("Can not send test mail!" + Environment.NewLine + (string.IsNullOrWhiteSpace(errorInfo) ? string.Empty : Environment.NewLine + errorInfo), "Mail");
            }
        }

        /// <summary>
        /// Reads the saved configuration, not the form checkbox. Setting Info to null suppresses
        /// the tooltip for the hovered object.
        /// </summary>
        private void OnGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!SettingsHelper.Config.IsShowSuperTooltips)
            {
                e.Info = null;
            }
        }

        /// <summary>
        /// Writes the flag to the configuration as soon as it is toggled, independent of
        /// SaveSettings, so OnGetActiveObjectInfo picks it up right away.
        /// </summary>
        void OnSuperTooltipsToggled(object sender, ItemClickEventArgs e)
        {
            SettingsHelper.SetConfig("IsShowSuperTooltips", showSuperTooltipsCheckBox.Checked);
        }

        /// <summary>
        /// Only clicks in a column bound to the "IP" field react. Each click opens a new non-modal
        /// whois window for the trimmed cell value.
        /// </summary>
        private void OnRowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "IP")
            {
                frmWhois f = new frmWhois();
                f.Address = e.CellValue.ToString().Trim();
                f.Show();
            }
        }

        /// <summary>
        /// Builds a detached one-row copy of the current configuration, clears several fields, and
        /// writes it as encrypted XML to a user-chosen .grd file. Cancelling the dialog or ending
        /// with an empty file name writes nothing.
        /// </summary>
        private void ExportSettings(object sender, ItemClickEventArgs e)
        {
            GuardoDataSet.tbProgramConfigDataTable _dt = new GuardoDataSet.tbProgramConfigDataTable();
            MemoryStream _ms = new MemoryStream();
            SaveFileDialog _sf = new SaveFileDialog();
            _sf.Filter = "Guardo File(*.grd)|*.grd";
            _sf.DefaultExt = "grd";
            _sf.FileName = "GuardoSettings";


            if (_sf.ShowDialog() != DialogResult.OK || string.IsNullOrWhiteSpace(_sf.FileName))
            {
                return;
            }
            else
            {
                try
                {
                    // ItemArray copies the column values in order, so the new table's columns must
                    // match the configuration row's layout.
                    _dt.Rows.Add(SettingsHelper.Config.ItemArray);
                    // In the exported file, the three last-send dates are set to 1 January 2000,
                    // and the customer id, product key and trial dates are set to null.
                    _dt[0].LastDailyMailDate = new DateTime(2000, 1, 1);
                    _dt[0].LastWeeklyMailDate = new DateTime(2000, 1, 1);
                    _dt[0].SetCustomerIdNull();
                    _dt[0].SetProductKeyNull();
                    _dt[0].SetTrialStartDateNull();
                    _dt[0].SetTrialEndDateNull();
                    _dt[0].LastSendFirewallBlockLogDate = new DateTime(2000, 1, 1);
                    // AcceptChanges marks the row Unchanged, so the XML holds current values only,
                    // without a separate set of original values.
                    _dt.AcceptChanges();
                    // The schema is written with the data, so the file carries column names and
                    // types along with the values.
                    _dt.WriteXml(_ms, XmlWriteMode.WriteSchema);
                    
                    // The whole XML buffer is encrypted in one call and written in one step, which
                    // replaces any file with that name.
                    File.WriteAllBytes(_sf.FileName, EncryptionManager.EncryptByte(_ms.ToArray()));
                }
                catch (Exception ex)
                {
                    // Any failure, whether during the copy, serialization, encryption or the
                    // write, shows one generic message and logs the exception message.
                    XtraMessageBox.Show("Can not save values!", "Value error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogManager.WriteLog(LogSource, "bExport_ItemClick()", ex.Message, EventLogEntryType.Error);
                }

                
            }
        }
    }
}
