/*
 * Shows the current license and lets the user activate one by entering a product key and a machine
 * key. On load, Get_LicenseInfo fills the read-only fields from the local license check, toggles
 * ribbon buttons and shows or collapses the activation panel; ActivateLicense validates the input,
 * stores the product key, calls online activation and, for most results, clears local license data
 * and reloads the fields. Show_hide_activation_panel collapses or restores the panel and shifts
 * the lower panels and form height, using _panelActivationHidden so each shift happens once. The
 * license type is recorded at load and compared on closing. Most ribbon buttons open web pages,
 * falling back to a message with the address.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using GuardoBO.Service;
using GuardoBO.Types;

namespace BelbeTor
{
    public partial class frmActivation : RibbonForm
    {
        /// <summary>
        /// Set by the caller before the form is shown; it is dereferenced on successful activation
        /// and again in FormClosing, so leaving it null throws there.
        /// </summary>
        internal frmMain MainForm = null;

        /// <summary>
        /// When true, a successful activation closes the form at once, skipping the license file
        /// deletion, the panel collapse and the field reload.
        /// </summary>
        internal bool CloseAppWhenDone = false;

        /// <summary>
        /// Baseline taken in the Load handler; FormClosing compares it with the active type to tell
        /// whether the license changed while this form was open.
        /// </summary>
        private EnmLicenseTypes _previousLicenseType = EnmLicenseTypes.unknown;

        /// <summary>
        /// Starts false to match the designer layout, where the activation panel is visible and the
        /// other panels sit below it.
        /// </summary>
        private bool _panelActivationHidden = false;

        public frmActivation()
        {
            InitializeComponent();
        }

        private void EXITToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void barHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            Helpers.HelpManager.OpenHelp();
        }

        private void frmActivation_Load(object sender, EventArgs e)
        {
            // Fields are filled before the baseline is read, so the baseline reflects whatever the
            // local check has just loaded; any wait form still shown is closed last.
            this.Get_LicenseInfo();
            this._previousLicenseType = LicMan.ActiveLicenseType;
            SplashScreenManager.CloseForm(false);
        }

        private void ActivateLicense()
        {
            // Any open wait form is closed before a validation message can appear.
            SplashScreenManager.CloseForm(false);

            if (string.IsNullOrWhiteSpace(txtKEK.Text))
            {
                XtraMessageBox.Show("Key cannot be empty", "Validation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtMachineKey.Text))
            {
                XtraMessageBox.Show("Machine Key cannot be empty", "Validation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Checked after the empty checks, so a 19-character key reaches this message, while an
            // all-space key is caught as empty above.
            if (txtKEK.Text.Length != 20)
            {
                XtraMessageBox.Show("Product key must be 20 characters long.");
                return;
            }

            // The wait form is shown only once all three checks pass and is closed as soon as the
            // online call returns.
            SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);

            // The key is written to config before the online call, so it stays stored whatever the
            // result is.
            SettingsHelper.SetConfig("ProductKey", this.txtKEK.Text);
            EnmLicControlResults result = LicMan.ActivateLicenseOnline(txtMachineKey.Text);

            SplashScreenManager.CloseForm(false);

            bool localfail = false;

            // Apart from Success, only RefusedReportUnishe and ServerRetryLater leave local
            // license data in place; every other branch clears it and sets localfail so the fields
            // are reloaded.
            switch (result)
            {
                case EnmLicControlResults.Success:
                    XtraMessageBox.Show("License activated successfully!", "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The main form's dashboard is refreshed before the CloseAppWhenDone exit, so
                    // it runs in both cases.
                    this.MainForm.dashboard.ApplyLicenseLayout();

                    if (this.CloseAppWhenDone)
                    {
                        Close();
                        return;
                    }

                    // Set on success as well, so the fields below are reloaded with the newly
                    // activated license.
                    localfail = true;

                    try
                    {
                        // File.Delete does nothing when the file is absent; any other exception,
                        // such as denied access, is swallowed.
                        File.Delete(
                            Path.Combine(
                                Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "license.key"
                            )
                        );
                    }
                    catch
                    {
                    }

                    // Collapses the panel; the reload that follows shows it again if the license
                    // turns out to be a trial or the local check fails.
                    Show_hide_activation_panel(false);
                    break;
                // These two results only show a message; the stored data and displayed fields are
                // left unchanged.
                case EnmLicControlResults.RefusedReportUnishe:
                    XtraMessageBox.Show("Invalid Request\r\nThis license is not for your company.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case EnmLicControlResults.ServerRetryLater:
                    XtraMessageBox.Show("Connection lost\r\nPlease Retry later. Sorry for inconvenience.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case EnmLicControlResults.TrialExpiredReportUnishe:
                case EnmLicControlResults.TrialExpired:
                    XtraMessageBox.Show(@"Your trial period has expired.
Please contact your service provider to buy your license.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LicMan.ClearAllLocalLicenseData();
                    localfail = true;

                    break;
                case EnmLicControlResults.ReportMaxActiveMachinesExceeded:
                    XtraMessageBox.Show(@"The number of machines used with the same key exceeded the number allowed by your license.
Please contact your service provider to increase the number of valid machines.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LicMan.ClearAllLocalLicenseData();
                    localfail = true;

                    break;
                case EnmLicControlResults.ReportMaxAllowedMacDisabled:
                    XtraMessageBox.Show(@"The number of machines used with the same key is higher than the allowed machine number .

*Your license has been disabled.
Please contact your service provider for full support.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LicMan.ClearAllLocalLicenseData();
                    localfail = true;

                    break;
                case EnmLicControlResults.Fail:
                case EnmLicControlResults.FailReportUnishe:
                    XtraMessageBox.Show(@"LDAP Activation failed.
Please contact your service provider for full support.", "License Activation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LicMan.ClearAllLocalLicenseData();
                    localfail = true;

                    break;
                default:
                    // Any result not handled above lands here and its enum name is appended to the
                    // message.
                    XtraMessageBox.Show("License Activation Failed. \r\nPlease contact with support. \r\n" + result.ToString(), "Support", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LicMan.ClearAllLocalLicenseData();
                    localfail = true;

                    break;
            }

            // Get_LicenseInfo may itself show a "No License" message when the local check fails
            // after data was cleared.
            if (localfail)
            {
                this.Get_LicenseInfo();
                SplashScreenManager.CloseForm(false);
            }
        }

        /// <summary>
        /// Builds the whole view from config and the local license check, and writes the license's
        /// trial dates and trial flag back into config.
        /// </summary>
        private void Get_LicenseInfo()
        {
            MidelioWsLicData lic = null;

            // With a stored key the Uninstall button is shown and Request is hidden; without one
            // it is the reverse.
            if (!SettingsHelper.Config.IsProductKeyNull())
            {

                txtKEK.Text = SettingsHelper.Config.ProductKey;
                barBtnInstall.Visibility = BarItemVisibility.Always;
                barBtnRequestLicense.Visibility = BarItemVisibility.Never;
            }
            else
            {
                barBtnInstall.Visibility = BarItemVisibility.Never;
                barBtnRequestLicense.Visibility = BarItemVisibility.Always;
            }

            EnmLicControlResults result = LicMan.LocalLicControl(out lic, false);

            // On failure the method returns before the version field is set, so that field keeps
            // its previous text.
            if (result != EnmLicControlResults.Success)
            {
                this.Show_hide_activation_panel(true);
                SplashScreenManager.CloseForm(false);

                XtraMessageBox.Show("This program has no valid license. Please apply for a license or contact support.", "No License", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A successful check with a null license skips every field here but still sets the
            // version.
            if (lic != null)
            {
                txtNoComputers.Text = lic.stcNumberOfComputers.ToString();

                if (lic.stcIsTrial)
                {
                    #region Trial
                    this.Show_hide_activation_panel(true);

                    txtTrialStart.Visible = true;
                    txtTrialEnd.Visible = true;
                    lblTrialStart.Visible = true;
                    lblTrialEnd.Visible = true;

                    // Example: an end 10.5 days ahead gives TotalDays 10.5, truncated by the int
                    // cast to "Trial 10 Day left"; less than a day left shows 0.
                    if (lic.stcTrialEnd < DateTime.Now)
                    {
                        txtLicenseType.Text = ("Expired Trial");
                    }
                    else
                    {
                        txtLicenseType.Text = ("Trial " + (int)lic.stcTrialEnd.Subtract(DateTime.Now).TotalDays + " Day left");
                    }

                    // ToShortDateString uses the current culture's short date pattern.
                    txtTrialStart.Text = lic.stcTrialStart.ToShortDateString();
                    txtTrialEnd.Text = lic.stcTrialEnd.ToShortDateString();

                    
                    SettingsHelper.SetConfig("TrialStartDate", lic.stcTrialStart);
                    SettingsHelper.SetConfig("TrialEndDate", lic.stcTrialEnd);
                    SettingsHelper.SetConfig("IsTrial", true);
                    #endregion
                }
                else
                {
                    #region License
                    // Trial dates are stored even for a full license, with IsTrial set to false.
                    SettingsHelper.SetConfig("TrialStartDate", lic.stcTrialStart);
                    SettingsHelper.SetConfig("TrialEndDate", lic.stcTrialEnd);
                    SettingsHelper.SetConfig("IsTrial", false);


                    txtTrialStart.Visible = false;
                    txtTrialEnd.Visible = false;
                    lblTrialStart.Visible = false;
                    lblTrialEnd.Visible = false;

                    // The stored number is cast to EnmLicenseTypes; a value with no named member
                    // prints as its number.
                    txtLicenseType.Text = ((EnmLicenseTypes)lic.stcLicenseType).ToString() + " License";

                    Show_hide_activation_panel(false);
                    #endregion
                }

                // For a trial the date field shows the trial start instead of the license date.
                txtLicDate.Text = lic.stcIsTrial
                    ? lic.stcTrialStart.ToShortDateString()
                    : lic.stcLicenseDate.ToShortDateString();
                txtNameSurname.Text = lic.stcNameSurname;
                txtCompany.Text = lic.stcCustomerName;
                txtEmail.Text = lic.stcCustomerEmail;

                // Replaces the key loaded from config above with the key carried by the license.
                txtKEK.Text = lic.ctsProductKey;
            }

            this.txtSGVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            this.ActivateLicense();
        }

        /// <summary>
        /// The designer attaches this only to the machine key box; pressing Enter there runs the
        /// same path as the Activate button.
        /// </summary>
        private void txtKEK_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnActivate_Click(sender, new EventArgs());
            }
        }

        private void frmActivation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fires only when the type changed since load and the main form does not report that
            // setup is required; the main form is then flagged so its config is reloaded.
            if (this._previousLicenseType != LicMan.ActiveLicenseType && !this.MainForm.setupRequired)
            {
                this.MainForm.configReloadPending = true;

                XtraMessageBox.Show(@"This program has no valid license. Please apply for a license or contact support.", "No License", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barBtnRequestLicense_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The address is passed to Process.Start; if that throws, the same address is shown
            // for the user to open by hand.
            try
            {
                Process.Start("https://portal.vendor.example/Create/");
            }
            catch
            {
                XtraMessageBox.Show("Please Go to http://portal.vendor.example/Create/ site to request a license.", "Error calling browser", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Attached in the designer to the Edit Setting button, not to an install action.
        /// </summary>
        private void barBtnNewInstall_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Process.Start("https://portal.vendor.example/Install/");
            }
            catch
            {
                XtraMessageBox.Show("Please Go to https://portal.vendor.example/Install/ site to Get install key.", "Error calling browser", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void barBtnRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The default button is No, so pressing Enter cancels the removal.
            if (XtraMessageBox.Show(@"This product key will be erased permanently 
In order to reuse this key again, 
You need to reapply the license request process. 
Are you sure want to remove this key?", "Warning",
                MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SplashScreenManager.ShowForm(this, typeof(WaitForm1), true, true, false);

                if (LicMan.DeActivateLicense())
                {
                    // After a successful deactivation the tools submenu is shown, local data is
                    // cleared and the fields are reloaded, which in turn can show the activation
                    // panel again.
                    this.barSubItemLicenseManagerTools.Visibility = BarItemVisibility.Always;

                    LicMan.ClearAllLocalLicenseData();

                    this.Get_LicenseInfo();
                    SplashScreenManager.CloseForm(false);
                }
                else
                {
                    // The wait form is closed before the error message so that the message is not
                    // shown behind it.
                    SplashScreenManager.CloseForm(false);
                    XtraMessageBox.Show("Delete Product Key Operation failed.\r\nPlease try again. If problem continues, please contact your service provider for full support.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void barBtnRemoveAllLicenses_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same browser-or-message pattern as the other portal buttons.
            try
            {
                Process.Start("https://portal.vendor.example/RemoveLicenses/");
            }
            catch
            {
                XtraMessageBox.Show("Please Go to https://portal.vendor.example/RemoveLicenses/ site to remove licenses.", "Error calling browser", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void barBtnLicenseTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the license test page with the same browser-or-message fallback.
            try
            {
                Process.Start("https://portal.vendor.example/LicenseTest/");
            }
            catch
            {
                XtraMessageBox.Show("Please Go to https://portal.vendor.example/LicenseTest/ site to test your license.", "Error calling browser", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void barBtnReLoadLicense_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the reload page with the same browser-or-message fallback.
            try
            {
                Process.Start("https://portal.vendor.example/Reload/");
            }
            catch
            {
                XtraMessageBox.Show("Please Go to https://portal.vendor.example/Reload/ site to reload your license.", "Error calling browser", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Panel Hide-Show
        /// <summary>
        /// With the designer height of 106, hiding moves panel4 from 309 to 203 and panel from 255
        /// to 149 and shrinks the form by 106; showing adds the same amounts back. The flag check
        /// makes repeated calls with the same argument do nothing, so offsets never accumulate.
        /// </summary>
        private void Show_hide_activation_panel(bool _Visible)
        {
            if (!_Visible)
            {
                if (this._panelActivationHidden)
                {
                    return;
                }

                this._panelActivationHidden = true;
                panelActivation.Enabled = false;
                panelActivation.Visible = false;

                panel4.Top -= this.panelActivation.Height;
                panel.Top -= this.panelActivation.Height;
                this.Height -= panelActivation.Height;
            }
            else
            {
                if (!this._panelActivationHidden)
                {
                    return;
                }

                this._panelActivationHidden = false;
                this.Height += panelActivation.Height;
                panel4.Top += this.panelActivation.Height;
                panel.Top += this.panelActivation.Height;
                panelActivation.Enabled = true;
                panelActivation.Visible = true;
            }
        }
        #endregion
    }
}
