/*
 * Runs administrator actions on a single IP address against the local SQL Server Compact database,
 * and switches a URL filter DLL on or off through an external tool. Each IP method except
 * ClearIpFailCounters first asks for confirmation, with No as the default. It then borrows an
 * opened connection from DbHelper and attaches it to the table adapters, and makes sure the
 * address is in, or removed from, the target list. Next it strips the address from the other lists
 * and may call mainForm.ReloadServiceConfig. A message box reports the result. Exceptions show a
 * warning and write an event log entry under logSource, and the finally block returns the
 * connection and disposes the adapters. These methods return true only on the success path.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GuardoBO.Service;
using System.IO;
using System.Diagnostics;
using BelbeTor.GuardoDataSetTableAdapters;
using System.Data.SqlServerCe;


namespace BelbeTor.Helpers
{
    public class Misc
    {
        /// <summary>
        /// Source name passed to every LogManager.WriteLog call in this class, so the entries can
        /// be traced back here.
        /// </summary>
        static string logSource = "BelbeTor.Helpers.Misc";

        /// <summary>
        /// Returns silently if URLScanWatcher reports the filter is not installed or the config
        /// tool is absent. Otherwise it runs the tool hidden with /enable and the DLL path.
        /// </summary>
        internal static void StartUrlScanTool()
        {
            // Check if URLScan is installed
            if (URLScanWatcher.IsURLScan31Installed == false)
                return;

            // Check if the program exists
            string configToolPath = Path.Combine(Environment.SystemDirectory, "inetsrv\\urlscanconfig.exe");
            if (File.Exists(configToolPath) == false)
                return;

            ProcessStartInfo procStartInfo = new ProcessStartInfo();
            procStartInfo.FileName = configToolPath;
            // Quoting the DLL path keeps it a single argument when the path contains spaces.
            procStartInfo.Arguments = "/enable /f \"" + URLScanWatcher.URLScanDllFilePath + "\"";
            // CreateNoWindow together with the hidden window style keeps a console window from
            // flashing while the tool runs.
            procStartInfo.CreateNoWindow = true;
            procStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            try
            {
                // Blocks the calling thread until the tool exits, so the change has been applied
                // by the time this returns. Launch or wait errors are ignored and the method
                // returns normally. The process handle is released once the wait ends.
                using (Process proc = Process.Start(procStartInfo))
                {
                    proc.WaitForExit();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same checks, launch, blocking wait and swallowed errors as StartUrlScanTool, but the
        /// tool is given /disable instead of /enable.
        /// </summary>
        internal static void StartUrlScanToolAlternate()
        {
            // Check if URLScan is installed
            if (URLScanWatcher.IsURLScan31Installed == false)
                return;

            // Check if the program exists
            string configToolPath = Path.Combine(Environment.SystemDirectory, "inetsrv\\urlscanconfig.exe");
            if (File.Exists(configToolPath) == false)
                return;

            ProcessStartInfo procStartInfo = new ProcessStartInfo();
            procStartInfo.FileName = configToolPath;
            procStartInfo.Arguments = "/disable /f \"" + URLScanWatcher.URLScanDllFilePath + "\"";
            procStartInfo.CreateNoWindow = true;
            procStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            try
            {
                using (Process proc = Process.Start(procStartInfo))
                {
                    proc.WaitForExit();
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// After confirmation, clears the address's fail counters and deletes it from the dynamic
        /// block list. It reports success even when no row was deleted; the service config is
        /// reloaded only when exactly one row was removed.
        /// </summary>
        internal static bool UnblockIpAddress(string ipAddress, frmMain mainForm)
        {
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels
            // instead of deleting.
            DialogResult dr =
                XtraMessageBox.Show("Voulez vous vraiment supprimer cette adresse ???",
                "Suppression",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                QueriesTableAdapter _q = new QueriesTableAdapter();

                // GetOpenedConnection sits before the try, so a throw there leaves the method
                // without the error box or log entry. After this line, every path returns the
                // connection through GiveConnection in finally.
                SqlCeConnection conn = DbHelper.GetOpenedConnection();
                bool refreshSummary = false;
                try
                {
                    // The adapter must be bound to the borrowed connection before any query runs,
                    // or the queries would not use it.
                    _q.SetConnection(conn);

                    _q.ClearIPFailCounters(ipAddress);

                    // The delete returns the affected row count: 1 sets refreshSummary, while 0
                    // (address not listed) or any other count skips the reload but still falls
                    // through to the success message.
                    refreshSummary = _q.DeleteIPFromDynamicBlockList(ipAddress) == 1;

                    if (refreshSummary)
                    {
                        mainForm.ReloadServiceConfig();
                    }
                    XtraMessageBox.Show(
                        "Adresse supprimée",
                        "Succés",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    // Returning from inside try still runs the finally block, so the connection is
                    // handed back on success as well.
                    return true;

                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(
                        "Erreur lors de la suppression de l'adresse, verifier que l'adresse est correcte, le journal d'evenement est aussi mis a jour pour plus d'informations",
                        "Erreur no.3356",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    LogManager.WriteLog(logSource, "DeleteIPFromLocalBlackList", ex.Message, EventLogEntryType.Error);
                    return false;
                }
                finally
                {
                    DbHelper.GiveConnection(conn);
                    _q.Dispose();

                }


            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// Makes sure the address has a whitelist row, inserting one with an empty second column if
        /// needed. It then removes the address from the local blacklist, clears its fail counters,
        /// sets its allow flag in the global blacklist and deletes it from the dynamic block list.
        /// </summary>
        internal static bool WhitelistIpAddress(string ipAddress, frmMain mainForm)
        {
            DialogResult dr =
               XtraMessageBox.Show("Voulez vous vraiment supprimer cette adresse de la liste noire globale ???",
               "Suppression",
               MessageBoxButtons.YesNo,
               MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                QueriesTableAdapter _q = new QueriesTableAdapter();

                GuardoDataSetTableAdapters.tbWhiteListTableAdapter whitelist_ta =
                   new GuardoDataSetTableAdapters.tbWhiteListTableAdapter();
                GuardoDataSet.tbWhiteListDataTable whitelist_dt =
                    new GuardoDataSet.tbWhiteListDataTable();

                SqlCeConnection conn = DbHelper.GetOpenedConnection();
                bool refreshSummary = false;
                try
                {
                    whitelist_ta.Connection = conn;
                    // Loads every whitelist row matching the address into whitelist_dt, so Count
                    // tells how many entries already exist.
                    whitelist_ta.FillByIPAddress(whitelist_dt, ipAddress);

                    bool bResult = false;

                    // Exactly one existing row counts as success without an insert and sets
                    // refreshSummary. Any other count, such as 0 or 2, takes the insert branch.
                    if (whitelist_dt.Count == 1)
                    {
                        bResult = true;
                        refreshSummary = true;
                    }
                    else
                    {
                        // Insert returns the number of affected rows; only 1 counts as success.
                        bResult = whitelist_ta.Insert(ipAddress, string.Empty) == 1;
                    }

                    if (bResult)
                    {
                        // The query adapter is bound to the same connection the whitelist adapter
                        // used, so all the changes run on the one borrowed connection.
                        _q.SetConnection(conn);
                        _q.DeleteIPFromLocalBlackList(ipAddress);
                        _q.ClearIPFailCounters(ipAddress);

                        // Allow this ip in global blacklist
                        _q.AllowIPFromGlobalBlackList(true, ipAddress);

                        _q.DeleteIPFromDynamicBlockList(ipAddress);

                        // The test is on false, so the reload happens only after a fresh insert.
                        // For an address that already had one whitelist row, refreshSummary is
                        // true and the config is not reloaded.
                        if (refreshSummary == false)
                        {
                            mainForm.ReloadServiceConfig();
                        }

                        XtraMessageBox.Show(
                            "Adresse Ajoutée a la liste blanche",
                            "Succés",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        return true;
                    }
                    else
                    {
                        // Reached when the insert affected a row count other than 1; none of the
                        // list cleanup above has run, and the method returns false.
                        XtraMessageBox.Show(
                            "Une erreur est survenue lors de l'ajout de cette adresse a la liste blanche, verifier quel'adresse est correcte, et reessayer",
                            "Erreur 3663",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        return false;
                    }

                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(
                        "Erreur lors de la suppression de l'adresse de la liste noire globale, le journal d'evenement contient plus d'informations",
                        "Erreur 9008",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    LogManager.WriteLog(logSource, "DeleteIPFromGlobalBlackList", ex.Message, EventLogEntryType.Error);
                    return false;
                }
                finally
                {
                    // Besides returning the connection, the finally block disposes the whitelist
                    // adapter and its data table, on success and on failure alike.
                    DbHelper.GiveConnection(conn);
                    _q.Dispose();
                    whitelist_ta.Dispose();
                    whitelist_dt.Dispose();
                }


            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// Counterpart of WhitelistIpAddress for the local blacklist. It ensures a blacklist row
        /// exists, inserted with a source tag, a note, the current time and two flags, and then
        /// removes the address from the whitelist and the dynamic block list. It also clears the
        /// fail counters and resets the global-blacklist allow flag.
        /// </summary>
        internal static bool BlockIpLocally(string ipAddress, frmMain mainForm)
        {
            DialogResult dr =
                XtraMessageBox.Show("Voulez vous vraiment ajouter cette adresse a la liste noire locale ???", "Ajout a la liste noire", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                QueriesTableAdapter _q = new QueriesTableAdapter();

                GuardoDataSetTableAdapters.tbLocalBlackListTableAdapter localblacklist_ta =
                       new GuardoDataSetTableAdapters.tbLocalBlackListTableAdapter();
                GuardoDataSet.tbLocalBlackListDataTable localblacklist_dt =
                    new GuardoDataSet.tbLocalBlackListDataTable();

                SqlCeConnection conn = DbHelper.GetOpenedConnection();
                bool refreshSummary = false;
                try
                {
                    localblacklist_ta.Connection = conn;
                    localblacklist_ta.FillByIPAddress(localblacklist_dt, ipAddress);

                    bool bResult = false;

                    // An existing single row counts as success without an insert, and
                    // refreshSummary stays false, so no reload follows.
                    if (localblacklist_dt.Count == 1)
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = localblacklist_ta.Insert(
                            ipAddress,
                             "Guardo.Helper.DenyButton.Click",
                             "IP ajoutée manuellement sur l'interface d'administration",
                             DateTime.Now,
                             true,
                             false) == 1;

                        // A reload is requested only when the insert affected exactly one row.
                        refreshSummary = bResult;
                    }

                    if (bResult)
                    {
                        _q.SetConnection(conn);
                        _q.DeleteIPFromWhiteList(ipAddress);
                        _q.ClearIPFailCounters(ipAddress);
                        // Passing false resets the allow flag that WhitelistIpAddress sets with
                        // true.
                        _q.AllowIPFromGlobalBlackList(false, ipAddress);
                        // After this step the address is on neither the whitelist nor the dynamic
                        // block list, only the local blacklist of the three.
                        _q.DeleteIPFromDynamicBlockList(ipAddress);

                        if (refreshSummary == true)
                        {
                            mainForm.ReloadServiceConfig();
                        }

                        XtraMessageBox.Show(
                            "Adresse Ajoutée a la liste noire",
                            "Liste noire locale",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        return true;
                    }
                    else
                    {
                        XtraMessageBox.Show(
                            "Une erreur est survenue lors de l'ajout de cette adresse a la liste noire locale",
                            "Erreur 0006",                            
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(
                        "Erreur lors de l'ajout de l'adresse a la liste noire locale, le journal d'evenement contient plus d'informations",
                        "Erreur 9008",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);

                    LogManager.WriteLog(logSource, "AddIPToLocalBlackList", ex.Message, EventLogEntryType.Error);

                    return false;
                }
                finally
                {
                    DbHelper.GiveConnection(conn);

                    _q.Dispose();
                    localblacklist_ta.Dispose();
                    localblacklist_dt.Dispose();
                }


            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// After confirmation, adds the address to the dynamic block list with an expiry BlockHours
        /// from now. It then removes the address from the whitelist, clears its counters and resets
        /// its global allow flag. The local blacklist is left untouched.
        /// </summary>
        internal static bool BlockIpTemporarily(string ipAddress, frmMain mainForm)
        {
            DialogResult dr =
                XtraMessageBox.Show("Voulez vous vraiment bloquer temporairement cette adresse ???", "Blocage temporaire", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                QueriesTableAdapter _q = new QueriesTableAdapter();

                GuardoDataSetTableAdapters.tbDynamicBlockListTableAdapter dynamicblocklist_ta =
                       new GuardoDataSetTableAdapters.tbDynamicBlockListTableAdapter();
                GuardoDataSet.tbDynamicBlockListDataTable dynamicblocklist_dt =
                    new GuardoDataSet.tbDynamicBlockListDataTable();

                SqlCeConnection conn = DbHelper.GetOpenedConnection();
                bool refreshSummary = false;
                try
                {
                    dynamicblocklist_ta.Connection = conn;
                    dynamicblocklist_ta.FillByIPAddress(dynamicblocklist_dt, ipAddress);

                    bool bResult = false;

                    // An existing single row is accepted as is: its expiry is not pushed forward
                    // and no reload happens.
                    if (dynamicblocklist_dt.Count == 1)
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = dynamicblocklist_ta.Insert(
                            ipAddress,
                             "Guardo.Helper.BlockButton.Click",
                             "IP bloquée temporairement sur l'interface d'administration",
                             DateTime.Now.AddHours(SettingsHelper.Config.BlockHours)) == 1;

                        refreshSummary = bResult;
                    }

                    if (bResult)
                    {
                        _q.SetConnection(conn);
                        _q.DeleteIPFromWhiteList(ipAddress);
                        _q.ClearIPFailCounters(ipAddress);
                        // Unlike BlockIpLocally, no dynamic-list delete follows, because the
                        // address was just placed on that list.
                        _q.AllowIPFromGlobalBlackList(false, ipAddress);

                        if (refreshSummary == true)
                        {
                            mainForm.ReloadServiceConfig();
                        }

                        XtraMessageBox.Show(
                            "Adresse bloquée temporairement",
                            "Blocage temporaire",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        return true;
                    }
                    else
                    {
                        XtraMessageBox.Show(
                            "Une erreur est survenue lors du blocage temporaire de cette adresse",
                            "Erreur 0007",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(
                        "Erreur lors du blocage temporaire de l'adresse, le journal d'evenement contient plus d'informations",
                        "Erreur 9008",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);

                    LogManager.WriteLog(logSource, "BlockIpTemporarily", ex.Message, EventLogEntryType.Error);

                    return false;
                }
                finally
                {
                    DbHelper.GiveConnection(conn);

                    _q.Dispose();
                    dynamicblocklist_ta.Dispose();
                    dynamicblocklist_dt.Dispose();
                }


            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the address's whitelist row and resets its global-blacklist allow flag. The
        /// service config is reloaded only when exactly one whitelist row was deleted.
        /// </summary>
        internal static bool RemoveIpFromWhiteList(string ipAddress, frmMain mainForm)
        {
            DialogResult dr =
                XtraMessageBox.Show("Voulez vous vraiment supprimer cette adresse de la liste blanche ???", "Suppression de l'adresse de la liste blanche",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dr == DialogResult.Yes)
            {
                QueriesTableAdapter _q = new QueriesTableAdapter();

                SqlCeConnection conn = DbHelper.GetOpenedConnection();
                bool refreshSummary = false;
                try
                {
                    _q.SetConnection(conn);

                    // A count of 0 leaves refreshSummary false, but the flag reset and the success
                    // message still follow.
                    refreshSummary = _q.DeleteIPFromWhiteList(ipAddress) == 1;

                    // Sets flag allowglobalblacklist to false in order to preventlook up            
                    _q.AllowIPFromGlobalBlackList(false, ipAddress);

                    if (refreshSummary)
                    {
                        mainForm.ReloadServiceConfig();
                    }
                    XtraMessageBox.Show(
                        "Adresse supprimée",
                        "Succés",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    return true;

                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(
                        "Erreur lors de la suppression de l'adresse, verifier que l'adresse est correcte, le journal d'evenement est aussi mis a jour pour plus d'informations",
                        "Erreur 7634",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    LogManager.WriteLog(logSource, "DeleteIPFromWhiteList", ex.Message, EventLogEntryType.Error);
                    return false;
                }
                finally
                {
                    DbHelper.GiveConnection(conn);
                    _q.Dispose();
                }


            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the fail counters for the address with no confirmation and no service reload. On
        /// success and on failure alike, the message box shows the address.
        /// </summary>
        internal static bool ClearIpFailCounters(string ipAddress)
        {

            QueriesTableAdapter _q = new QueriesTableAdapter();

            // The borrowed connection is handed back in finally, and a throw from this line
            // escapes before the catch, as in the other methods.
            SqlCeConnection conn = DbHelper.GetOpenedConnection();

            try
            {

                _q.SetConnection(conn);
                _q.ClearIPFailCounters(ipAddress);

                XtraMessageBox.Show(
                    "Erreurs effacées pour l'adresse " + ipAddress,
                    "Succés",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return true;

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    "Erreur lors de la suppression du compteur d'erreurs de l'adresse " + ipAddress,
                    "Erreur 1124",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // The log entry is written under the label EraseIPFailCount, which differs from
                // this method's name, so search the event log by that label.
                LogManager.WriteLog(logSource, "EraseIPFailCount", ex.Message, EventLogEntryType.Error);

                return false;
            }
            finally
            {
                DbHelper.GiveConnection(conn);

                _q.Dispose();
            }
        }
    }
}
