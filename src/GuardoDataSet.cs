/*
 * Holds the shared database's tables in memory as typed tables and rows. A generic base table
 * gives each table a Count, a typed indexer and the row class to build. Each table's constructor
 * declares its columns and key, and its NewRowFromBuilder override makes DataTable build that
 * typed row, so the casts in the indexer and the Add methods hold. Row classes expose each column
 * as a property that casts the stored value; reading a NULL column through one throws
 * InvalidCastException, so the Is...Null helpers must be checked first. GuardoDataSet adds twelve
 * tables and finds each one again by its name.
 */
using System;
using System.Data;

namespace BelbeTor
{
    /// <summary>
    /// A DataTable whose rows are of one typed row class.
    /// </summary>
    public abstract class TypedDataTable<TRow> : DataTable where TRow : DataRow
    {
        /// <summary>
        /// The name given here is the key the GuardoDataSet accessors use in Tables[...], so both
        /// must be spelled alike.
        /// </summary>
        protected TypedDataTable(string tableName) : base(tableName)
        {
        }

        /// <summary>
        /// SettingsHelper.RefreshConfig tests this for zero before it reads [0], since the indexer
        /// throws on an empty table.
        /// </summary>
        public int Count
        {
            get { return Rows.Count; }
        }

        /// <summary>
        /// Throws when index is outside 0..Count-1. The cast holds only because GetRowType and the
        /// derived table's NewRowFromBuilder both produce TRow.
        /// </summary>
        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        /// <summary>
        /// Tells DataTable which row class its rows have; it has to agree with the
        /// NewRowFromBuilder override of each derived table.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        /// <summary>
        /// Adds the table's Int32 key, numbered by the database; new rows count down from -1 until saved.
        /// </summary>
        protected void AddKey(string columnName)
        {
            // The key is an Int32 column; in every table built on AddKey it is the first column
            // declared.
            DataColumn key = Columns.Add(columnName, typeof(int));
            key.AutoIncrement = true;
            // Seed -1 and step -1 hand out -1, -2, -3 to the first three rows made in memory, so
            // these numbers stay apart from positive numbers read from the database.
            key.AutoIncrementSeed = -1;
            key.AutoIncrementStep = -1;
            // Setting the primary key makes the column unique and non-null, and lets Rows.Find
            // look rows up by it.
            PrimaryKey = new[] { key };
        }

        protected void AddColumn(string columnName, Type type, bool allowNull)
        {
            // With allowNull false, DataTable throws NoNullAllowedException when a row that still
            // holds NULL in this column is added.
            Columns.Add(columnName, type).AllowDBNull = allowNull;
        }
    }

    /// <summary>
    /// The program's data set: the tables of the shared database (see Database\GuardoSchema.sql).
    /// </summary>
    public class GuardoDataSet : DataSet
    {
        /// <summary>
        /// A DataTable can belong to one DataSet only, so each table is built fresh here and is
        /// owned by this set.
        /// </summary>
        public GuardoDataSet()
        {
            // Goes through the hiding property below, so an empty name would leave the base name
            // as it was.
            DataSetName = "GuardoDataSet";
            Tables.Add(new tbProgramConfigDataTable());
            Tables.Add(new tbWhiteListDataTable());
            Tables.Add(new tbLocalBlackListDataTable());
            Tables.Add(new tbGlobalBlackListDataTable());
            Tables.Add(new tbDynamicBlockListDataTable());
            Tables.Add(new tbLogWatcherRulesDataTable());
            Tables.Add(new tbServiceFailsDataTable());
            Tables.Add(new tbEventHistoryDataTable());
            Tables.Add(new tbBlockLogDataTable());
            Tables.Add(new tbFirewallBlockLogDataTable());
            Tables.Add(new tbFailCountersDataTable());
            Tables.Add(new tbFirewallSchedulesDataTable());
        }

        /// <summary>
        /// The designers set this from the hidden strings, which may be empty; DataSet refuses an empty name, so it is kept.
        /// </summary>
        public new string DataSetName
        {
            // The name hides the base property only when code holds a GuardoDataSet reference;
            // code holding a plain DataSet calls the base setter directly.
            get { return base.DataSetName; }
            set { if (!string.IsNullOrEmpty(value)) base.DataSetName = value; }
        }

        /// <summary>
        /// Tables[...] returns null for an unknown name, and the cast of null gives null. A table
        /// renamed in its constructor but not here therefore comes back as null instead of failing.
        /// </summary>
        public tbProgramConfigDataTable tbProgramConfig { get { return (tbProgramConfigDataTable)Tables["tbProgramConfig"]; } }
        public tbWhiteListDataTable tbWhiteList { get { return (tbWhiteListDataTable)Tables["tbWhiteList"]; } }
        public tbLocalBlackListDataTable tbLocalBlackList { get { return (tbLocalBlackListDataTable)Tables["tbLocalBlackList"]; } }
        public tbGlobalBlackListDataTable tbGlobalBlackList { get { return (tbGlobalBlackListDataTable)Tables["tbGlobalBlackList"]; } }
        public tbDynamicBlockListDataTable tbDynamicBlockList { get { return (tbDynamicBlockListDataTable)Tables["tbDynamicBlockList"]; } }
        public tbLogWatcherRulesDataTable tbLogWatcherRules { get { return (tbLogWatcherRulesDataTable)Tables["tbLogWatcherRules"]; } }
        public tbServiceFailsDataTable tbServiceFails { get { return (tbServiceFailsDataTable)Tables["tbServiceFails"]; } }
        public tbEventHistoryDataTable tbEventHistory { get { return (tbEventHistoryDataTable)Tables["tbEventHistory"]; } }
        public tbBlockLogDataTable tbBlockLog { get { return (tbBlockLogDataTable)Tables["tbBlockLog"]; } }
        public tbFirewallBlockLogDataTable tbFirewallBlockLog { get { return (tbFirewallBlockLogDataTable)Tables["tbFirewallBlockLog"]; } }
        public tbFailCountersDataTable tbFailCounters { get { return (tbFailCountersDataTable)Tables["tbFailCounters"]; } }
        public tbFirewallSchedulesDataTable tbFirewallSchedules { get { return (tbFirewallSchedulesDataTable)Tables["tbFirewallSchedules"]; } }

        #region tbProgramConfig

        /// <summary>
        /// The program's settings: one row.
        /// </summary>
        public class tbProgramConfigDataTable : TypedDataTable<tbProgramConfigRow>
        {
            /// <summary>
            /// Column names must match the database columns the adapter fills.
            /// SettingsHelper.SetConfig checks its column argument against this list and takes the
            /// exact spelling from it, so a column missing here can't be written.
            /// </summary>
            public tbProgramConfigDataTable() : base("tbProgramConfig")
            {
                AddKey("ProgramConfigID");
                AddColumn("IsRequirePassword", typeof(bool), false);
                AddColumn("UserPassword", typeof(string), true);
                AddColumn("IsMinimizeToTray", typeof(bool), false);
                AddColumn("IsShowSuperTooltips", typeof(bool), false);
                AddColumn("IsGlobalBlackListActive", typeof(bool), false);
                // Date columns that are not nullable must hold a value in every saved row, or
                // adding the row throws.
                AddColumn("LastGlobalBlackListUpdateDate", typeof(DateTime), false);
                AddColumn("IsDailyReport", typeof(bool), false);
                AddColumn("IsWeeklyReport", typeof(bool), false);
                AddColumn("ReportSendTime", typeof(DateTime), false);
                AddColumn("WeeklyMailStartDay", typeof(byte), false);
                AddColumn("MailSmtpServer", typeof(string), true);
                // Passed unchanged as the port to SmtpClient in MailHelper.SendTestMail.
                AddColumn("MailSmtpPort", typeof(int), false);
                AddColumn("MailIsSSL", typeof(bool), false);
                AddColumn("MailUserName", typeof(string), true);
                AddColumn("MailPassword", typeof(string), true);
                AddColumn("MailSenderName", typeof(string), true);
                // Nullable, and MailHelper.SendTestMail refuses to send while this one,
                // MailSmtpServer or ReportRecieverMailAddress is NULL.
                AddColumn("SenderMailAddress", typeof(string), true);
                AddColumn("ReportRecieverMailAddress", typeof(string), true);
                AddColumn("IsSendMailWhenServiceStopped", typeof(bool), false);
                AddColumn("IsSendMailWhenBlocked", typeof(bool), false);
                AddColumn("FailBlockCount", typeof(int), false);
                AddColumn("ClearAllEventsDay", typeof(int), false);
                AddColumn("ClearBlockLogMonths", typeof(int), false);
                AddColumn("BlockHours", typeof(int), false);
                AddColumn("AutoBlackListCount", typeof(int), false);
                AddColumn("AutoResetCounterHours", typeof(int), false);
                AddColumn("SocketServerPort", typeof(int), false);
                // Not nullable. SocketServer sends it as the first line before each command.
                AddColumn("SecurityKey", typeof(string), false);
                AddColumn("IsURLScanProtectionOn", typeof(bool), false);
                AddColumn("IsAutoStartFirewall", typeof(bool), false);
                AddColumn("IsAddWhiteListedEventHistory", typeof(bool), false);
                // URLScanWatcher writes "Audit_ONLY" into urlscan.ini when this is true and an
                // empty value when it is false.
                AddColumn("IsAuditOnlyMode", typeof(bool), false);
                AddColumn("IsSendFails", typeof(bool), false);
                AddColumn("IsSendErrorReport", typeof(bool), false);
                AddColumn("IsOp1", typeof(bool), false);
                AddColumn("LastDailyMailDate", typeof(DateTime), false);
                AddColumn("LastWeeklyMailDate", typeof(DateTime), false);
                AddColumn("LastSendFirewallBlockLogDate", typeof(DateTime), false);
                AddColumn("IsTrial", typeof(bool), false);
                AddColumn("CustomerId", typeof(string), true);
                AddColumn("ProductKey", typeof(string), true);
                // Together with TrialEndDate, these are the only nullable date columns in the
                // config table.
                AddColumn("TrialStartDate", typeof(DateTime), true);
                AddColumn("TrialEndDate", typeof(DateTime), true);
            }

            /// <summary>
            /// Makes NewRow and Fill create tbProgramConfigRow instead of plain DataRow, so the
            /// indexer's cast succeeds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbProgramConfigRow(builder);
            }
        }

        /// <summary>
        /// The constructor is internal, so callers get rows only from the table, through NewRow or
        /// Fill.
        /// </summary>
        public class tbProgramConfigRow : DataRow
        {
            internal tbProgramConfigRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each property reads the boxed column value and unboxes it to the declared type. The
            /// column type is set in the table constructor, so the two must stay the same or the
            /// cast throws.
            /// </summary>
            public int ProgramConfigID { get { return (int)this["ProgramConfigID"]; } set { this["ProgramConfigID"] = value; } }
            public bool IsRequirePassword { get { return (bool)this["IsRequirePassword"]; } set { this["IsRequirePassword"] = value; } }
            /// <summary>
            /// This column is nullable, so the cast throws on NULL; IsUserPasswordNull should be
            /// checked first.
            /// </summary>
            public string UserPassword { get { return (string)this["UserPassword"]; } set { this["UserPassword"] = value; } }
            public bool IsMinimizeToTray { get { return (bool)this["IsMinimizeToTray"]; } set { this["IsMinimizeToTray"] = value; } }
            public bool IsShowSuperTooltips { get { return (bool)this["IsShowSuperTooltips"]; } set { this["IsShowSuperTooltips"] = value; } }
            public bool IsGlobalBlackListActive { get { return (bool)this["IsGlobalBlackListActive"]; } set { this["IsGlobalBlackListActive"] = value; } }
            public DateTime LastGlobalBlackListUpdateDate { get { return (DateTime)this["LastGlobalBlackListUpdateDate"]; } set { this["LastGlobalBlackListUpdateDate"] = value; } }
            public bool IsDailyReport { get { return (bool)this["IsDailyReport"]; } set { this["IsDailyReport"] = value; } }
            public bool IsWeeklyReport { get { return (bool)this["IsWeeklyReport"]; } set { this["IsWeeklyReport"] = value; } }
            public DateTime ReportSendTime { get { return (DateTime)this["ReportSendTime"]; } set { this["ReportSendTime"] = value; } }
            /// <summary>
            /// The column is declared as byte, so the unboxing cast needs a byte; a value stored as
            /// int would not unbox here.
            /// </summary>
            public byte WeeklyMailStartDay { get { return (byte)this["WeeklyMailStartDay"]; } set { this["WeeklyMailStartDay"] = value; } }
            public string MailSmtpServer { get { return (string)this["MailSmtpServer"]; } set { this["MailSmtpServer"] = value; } }
            public int MailSmtpPort { get { return (int)this["MailSmtpPort"]; } set { this["MailSmtpPort"] = value; } }
            public bool MailIsSSL { get { return (bool)this["MailIsSSL"]; } set { this["MailIsSSL"] = value; } }
            public string MailUserName { get { return (string)this["MailUserName"]; } set { this["MailUserName"] = value; } }
            public string MailPassword { get { return (string)this["MailPassword"]; } set { this["MailPassword"] = value; } }
            public string MailSenderName { get { return (string)this["MailSenderName"]; } set { this["MailSenderName"] = value; } }
            public string SenderMailAddress { get { return (string)this["SenderMailAddress"]; } set { this["SenderMailAddress"] = value; } }
            public string ReportRecieverMailAddress { get { return (string)this["ReportRecieverMailAddress"]; } set { this["ReportRecieverMailAddress"] = value; } }
            public bool IsSendMailWhenServiceStopped { get { return (bool)this["IsSendMailWhenServiceStopped"]; } set { this["IsSendMailWhenServiceStopped"] = value; } }
            public bool IsSendMailWhenBlocked { get { return (bool)this["IsSendMailWhenBlocked"]; } set { this["IsSendMailWhenBlocked"] = value; } }
            public int FailBlockCount { get { return (int)this["FailBlockCount"]; } set { this["FailBlockCount"] = value; } }
            public int ClearAllEventsDay { get { return (int)this["ClearAllEventsDay"]; } set { this["ClearAllEventsDay"] = value; } }
            public int ClearBlockLogMonths { get { return (int)this["ClearBlockLogMonths"]; } set { this["ClearBlockLogMonths"] = value; } }
            public int BlockHours { get { return (int)this["BlockHours"]; } set { this["BlockHours"] = value; } }
            public int AutoBlackListCount { get { return (int)this["AutoBlackListCount"]; } set { this["AutoBlackListCount"] = value; } }
            public int AutoResetCounterHours { get { return (int)this["AutoResetCounterHours"]; } set { this["AutoResetCounterHours"] = value; } }
            public int SocketServerPort { get { return (int)this["SocketServerPort"]; } set { this["SocketServerPort"] = value; } }
            public string SecurityKey { get { return (string)this["SecurityKey"]; } set { this["SecurityKey"] = value; } }
            public bool IsURLScanProtectionOn { get { return (bool)this["IsURLScanProtectionOn"]; } set { this["IsURLScanProtectionOn"] = value; } }
            public bool IsAutoStartFirewall { get { return (bool)this["IsAutoStartFirewall"]; } set { this["IsAutoStartFirewall"] = value; } }
            public bool IsAddWhiteListedEventHistory { get { return (bool)this["IsAddWhiteListedEventHistory"]; } set { this["IsAddWhiteListedEventHistory"] = value; } }
            public bool IsAuditOnlyMode { get { return (bool)this["IsAuditOnlyMode"]; } set { this["IsAuditOnlyMode"] = value; } }
            public bool IsSendFails { get { return (bool)this["IsSendFails"]; } set { this["IsSendFails"] = value; } }
            public bool IsSendErrorReport { get { return (bool)this["IsSendErrorReport"]; } set { this["IsSendErrorReport"] = value; } }
            public bool IsOp1 { get { return (bool)this["IsOp1"]; } set { this["IsOp1"] = value; } }
            public DateTime LastDailyMailDate { get { return (DateTime)this["LastDailyMailDate"]; } set { this["LastDailyMailDate"] = value; } }
            public DateTime LastWeeklyMailDate { get { return (DateTime)this["LastWeeklyMailDate"]; } set { this["LastWeeklyMailDate"] = value; } }
            public DateTime LastSendFirewallBlockLogDate { get { return (DateTime)this["LastSendFirewallBlockLogDate"]; } set { this["LastSendFirewallBlockLogDate"] = value; } }
            public bool IsTrial { get { return (bool)this["IsTrial"]; } set { this["IsTrial"] = value; } }
            public string CustomerId { get { return (string)this["CustomerId"]; } set { this["CustomerId"] = value; } }
            public string ProductKey { get { return (string)this["ProductKey"]; } set { this["ProductKey"] = value; } }
            /// <summary>
            /// DateTime is a value type, so a NULL here throws on read instead of giving null;
            /// check IsTrialStartDateNull first.
            /// </summary>
            public DateTime TrialStartDate { get { return (DateTime)this["TrialStartDate"]; } set { this["TrialStartDate"] = value; } }
            public DateTime TrialEndDate { get { return (DateTime)this["TrialEndDate"]; } set { this["TrialEndDate"] = value; } }

            /// <summary>
            /// Each nullable config column has one of these helpers, eleven in all, one for every
            /// column declared with allowNull true.
            /// </summary>
            public bool IsUserPasswordNull() { return IsNull("UserPassword"); }
            public bool IsMailSmtpServerNull() { return IsNull("MailSmtpServer"); }
            public bool IsMailUserNameNull() { return IsNull("MailUserName"); }
            public bool IsMailPasswordNull() { return IsNull("MailPassword"); }
            public bool IsMailSenderNameNull() { return IsNull("MailSenderName"); }
            public bool IsSenderMailAddressNull() { return IsNull("SenderMailAddress"); }
            public bool IsReportRecieverMailAddressNull() { return IsNull("ReportRecieverMailAddress"); }
            public bool IsCustomerIdNull() { return IsNull("CustomerId"); }
            public bool IsProductKeyNull() { return IsNull("ProductKey"); }
            public bool IsTrialStartDateNull() { return IsNull("TrialStartDate"); }
            public bool IsTrialEndDateNull() { return IsNull("TrialEndDate"); }

            /// <summary>
            /// Only CustomerId, ProductKey and the two trial dates have setters of this kind; they
            /// store DBNull.Value, which the typed properties can't express.
            /// </summary>
            public void SetCustomerIdNull() { this["CustomerId"] = DBNull.Value; }
            public void SetProductKeyNull() { this["ProductKey"] = DBNull.Value; }
            public void SetTrialStartDateNull() { this["TrialStartDate"] = DBNull.Value; }
            public void SetTrialEndDateNull() { this["TrialEndDate"] = DBNull.Value; }
        }

        #endregion tbProgramConfig

        #region Address lists

        /// <summary>
        /// Addresses the service never blocks.
        /// </summary>
        public class tbWhiteListDataTable : TypedDataTable<tbWhiteListRow>
        {
            /// <summary>
            /// The key is WhiteListID; IP must be present in every row, while Description may stay
            /// NULL.
            /// </summary>
            public tbWhiteListDataTable() : base("tbWhiteList")
            {
                AddKey("WhiteListID");
                AddColumn("IP", typeof(string), false);
                AddColumn("Description", typeof(string), true);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbWhiteListRow(builder);
            }

            /// <summary>
            /// NewRow fills WhiteListID from the auto-increment (-1, -2, ...), and Rows.Add checks
            /// the non-null columns before taking the row in. The returned row is the one now held
            /// by the table.
            /// </summary>
            public tbWhiteListRow AddtbWhiteListRow(string IP, string Description)
            {
                tbWhiteListRow row = (tbWhiteListRow)NewRow();
                row.IP = IP;
                row.Description = Description;
                Rows.Add(row);
                return row;
            }
        }

        public class tbWhiteListRow : DataRow
        {
            internal tbWhiteListRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int WhiteListID { get { return (int)this["WhiteListID"]; } set { this["WhiteListID"] = value; } }
            public string IP { get { return (string)this["IP"]; } set { this["IP"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
        }

        /// <summary>
        /// Addresses (or ports) blocked on this machine until removed.
        /// </summary>
        public class tbLocalBlackListDataTable : TypedDataTable<tbLocalBlackListRow>
        {
            /// <summary>
            /// Holds IP, the optional Source and Reason texts, AddedDate and two flags, IsActive
            /// and IsRuleApplied, which the add method below sets on each new row.
            /// </summary>
            public tbLocalBlackListDataTable() : base("tbLocalBlackList")
            {
                AddKey("LocalBlackListID");
                AddColumn("IP", typeof(string), false);
                AddColumn("Source", typeof(string), true);
                AddColumn("Reason", typeof(string), true);
                AddColumn("AddedDate", typeof(DateTime), false);
                AddColumn("IsActive", typeof(bool), false);
                AddColumn("IsRuleApplied", typeof(bool), false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbLocalBlackListRow(builder);
            }

            /// <summary>
            /// Sets every column but the key, so a row built here passes the non-null checks in
            /// Rows.Add as long as IP is given.
            /// </summary>
            public tbLocalBlackListRow AddtbLocalBlackListRow(string IP, string Source, string Reason, DateTime AddedDate, bool IsActive, bool IsRuleApplied)
            {
                tbLocalBlackListRow row = (tbLocalBlackListRow)NewRow();
                row.IP = IP;
                row.Source = Source;
                row.Reason = Reason;
                row.AddedDate = AddedDate;
                row.IsActive = IsActive;
                row.IsRuleApplied = IsRuleApplied;
                Rows.Add(row);
                return row;
            }
        }

        public class tbLocalBlackListRow : DataRow
        {
            internal tbLocalBlackListRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int LocalBlackListID { get { return (int)this["LocalBlackListID"]; } set { this["LocalBlackListID"] = value; } }
            public string IP { get { return (string)this["IP"]; } set { this["IP"] = value; } }
            public string Source { get { return (string)this["Source"]; } set { this["Source"] = value; } }
            public string Reason { get { return (string)this["Reason"]; } set { this["Reason"] = value; } }
            public DateTime AddedDate { get { return (DateTime)this["AddedDate"]; } set { this["AddedDate"] = value; } }
            public bool IsActive { get { return (bool)this["IsActive"]; } set { this["IsActive"] = value; } }
            public bool IsRuleApplied { get { return (bool)this["IsRuleApplied"]; } set { this["IsRuleApplied"] = value; } }
        }

        /// <summary>
        /// The shared list of known attackers; IsAllowed lets one through here.
        /// </summary>
        public class tbGlobalBlackListDataTable : TypedDataTable<tbGlobalBlackListRow>
        {
            /// <summary>
            /// IsAllowed and ReportCount are not nullable, so every row carries both; Country and
            /// Description may stay NULL.
            /// </summary>
            public tbGlobalBlackListDataTable() : base("tbGlobalBlackList")
            {
                AddKey("GlobalBlackListID");
                AddColumn("IP", typeof(string), false);
                AddColumn("Country", typeof(string), true);
                AddColumn("AddedDate", typeof(DateTime), false);
                AddColumn("IsAllowed", typeof(bool), false);
                AddColumn("ReportCount", typeof(int), false);
                AddColumn("Description", typeof(string), true);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbGlobalBlackListRow(builder);
            }
        }

        public class tbGlobalBlackListRow : DataRow
        {
            internal tbGlobalBlackListRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int GlobalBlackListID { get { return (int)this["GlobalBlackListID"]; } set { this["GlobalBlackListID"] = value; } }
            public string IP { get { return (string)this["IP"]; } set { this["IP"] = value; } }
            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public DateTime AddedDate { get { return (DateTime)this["AddedDate"]; } set { this["AddedDate"] = value; } }
            public bool IsAllowed { get { return (bool)this["IsAllowed"]; } set { this["IsAllowed"] = value; } }
            public int ReportCount { get { return (int)this["ReportCount"]; } set { this["ReportCount"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
        }

        /// <summary>
        /// Temporary blocks, each lifted at its ExpireDate.
        /// </summary>
        public class tbDynamicBlockListDataTable : TypedDataTable<tbDynamicBlockListRow>
        {
            /// <summary>
            /// The address column is named IPAddress here, while the white and black lists use IP.
            /// Queries and adapters must follow each table's own name.
            /// </summary>
            public tbDynamicBlockListDataTable() : base("tbDynamicBlockList")
            {
                AddKey("DynamicBlockListID");
                AddColumn("IPAddress", typeof(string), false);
                AddColumn("Source", typeof(string), true);
                AddColumn("Reason", typeof(string), true);
                // Not nullable: every temporary block carries the time it ends.
                AddColumn("ExpireDate", typeof(DateTime), false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbDynamicBlockListRow(builder);
            }
        }

        public class tbDynamicBlockListRow : DataRow
        {
            internal tbDynamicBlockListRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int DynamicBlockListID { get { return (int)this["DynamicBlockListID"]; } set { this["DynamicBlockListID"] = value; } }
            public string IPAddress { get { return (string)this["IPAddress"]; } set { this["IPAddress"] = value; } }
            public string Source { get { return (string)this["Source"]; } set { this["Source"] = value; } }
            public string Reason { get { return (string)this["Reason"]; } set { this["Reason"] = value; } }
            public DateTime ExpireDate { get { return (DateTime)this["ExpireDate"]; } set { this["ExpireDate"] = value; } }
        }

        #endregion Address lists

        #region Rules and schedules

        /// <summary>
        /// Which service's failed logins the service watches.
        /// </summary>
        public class tbLogWatcherRulesDataTable : TypedDataTable<tbLogWatcherRulesRow>
        {
            /// <summary>
            /// Rows are keyed by LogWatcherRuleID, not by ServiceName, so this table alone does not
            /// stop two rows for the same service.
            /// </summary>
            public tbLogWatcherRulesDataTable() : base("tbLogWatcherRules")
            {
                AddKey("LogWatcherRuleID");
                AddColumn("ServiceName", typeof(string), false);
                AddColumn("IsActive", typeof(bool), false);
                AddColumn("Description", typeof(string), true);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbLogWatcherRulesRow(builder);
            }
        }

        public class tbLogWatcherRulesRow : DataRow
        {
            internal tbLogWatcherRulesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int LogWatcherRuleID { get { return (int)this["LogWatcherRuleID"]; } set { this["LogWatcherRuleID"] = value; } }
            public string ServiceName { get { return (string)this["ServiceName"]; } set { this["ServiceName"] = value; } }
            public bool IsActive { get { return (bool)this["IsActive"]; } set { this["IsActive"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
        }

        /// <summary>
        /// Daily time windows in which the firewall protection is on.
        /// </summary>
        public class tbFirewallSchedulesDataTable : TypedDataTable<tbFirewallSchedulesRow>
        {
            /// <summary>
            /// The key column here is Id, unlike the Table+ID names of the other tables.
            /// </summary>
            public tbFirewallSchedulesDataTable() : base("tbFirewallSchedules")
            {
                AddKey("Id");
                AddColumn("Name", typeof(string), false);
                // Times are held as DateTime values; only what the reading code uses of them
                // counts.
                AddColumn("StartTime", typeof(DateTime), false);
                AddColumn("EndTime", typeof(DateTime), false);
                AddColumn("IsActive", typeof(bool), false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbFirewallSchedulesRow(builder);
            }
        }

        public class tbFirewallSchedulesRow : DataRow
        {
            internal tbFirewallSchedulesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public DateTime StartTime { get { return (DateTime)this["StartTime"]; } set { this["StartTime"] = value; } }
            public DateTime EndTime { get { return (DateTime)this["EndTime"]; } set { this["EndTime"] = value; } }
            public bool IsActive { get { return (bool)this["IsActive"]; } set { this["IsActive"] = value; } }
        }

        #endregion Rules and schedules

        #region Logs

        /// <summary>
        /// Counts per service (Sayi), filled from tbEventHistory or tbBlockLog; no table of its own.
        /// </summary>
        public class tbServiceFailsDataTable : TypedDataTable<tbServiceFailsRow>
        {
            /// <summary>
            /// There is no AddKey here: ServiceName is the primary key, so each name appears at
            /// most once. Adding a second row with the same name throws ConstraintException.
            /// </summary>
            public tbServiceFailsDataTable() : base("tbServiceFails")
            {
                AddColumn("ServiceName", typeof(string), false);
                AddColumn("Sayi", typeof(int), false);
                // Making ServiceName the key also makes it non-null and unique, and lets
                // FindByServiceName use Rows.Find.
                PrimaryKey = new[] { Columns["ServiceName"] };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbServiceFailsRow(builder);
            }

            /// <summary>
            /// Returns null when no row has the name. Matching follows the table's CaseSensitive
            /// setting, false unless changed, so "rdp" finds "RDP".
            /// </summary>
            public tbServiceFailsRow FindByServiceName(string ServiceName)
            {
                return (tbServiceFailsRow)Rows.Find(ServiceName);
            }
        }

        public class tbServiceFailsRow : DataRow
        {
            internal tbServiceFailsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ServiceName { get { return (string)this["ServiceName"]; } set { this["ServiceName"] = value; } }
            /// <summary>
            /// Not nullable, so every row added must carry a count.
            /// </summary>
            public int Sayi { get { return (int)this["Sayi"]; } set { this["Sayi"] = value; } }
        }

        /// <summary>
        /// Failed logins the service saw.
        /// </summary>
        public class tbEventHistoryDataTable : TypedDataTable<tbEventHistoryRow>
        {
            public tbEventHistoryDataTable() : base("tbEventHistory")
            {
                // One row per failed login: the time, the address and the service are required,
                // while UserName and Country may be NULL.
                AddKey("EventHistoryRecordID");
                AddColumn("EventDate", typeof(DateTime), false);
                AddColumn("IPAddress", typeof(string), false);
                AddColumn("ServiceName", typeof(string), false);
                AddColumn("UserName", typeof(string), true);
                AddColumn("Country", typeof(string), true);
                // Not nullable, so each new row must set it before it is added.
                AddColumn("IsResolved", typeof(bool), false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbEventHistoryRow(builder);
            }
        }

        public class tbEventHistoryRow : DataRow
        {
            internal tbEventHistoryRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int EventHistoryRecordID { get { return (int)this["EventHistoryRecordID"]; } set { this["EventHistoryRecordID"] = value; } }
            public DateTime EventDate { get { return (DateTime)this["EventDate"]; } set { this["EventDate"] = value; } }
            public string IPAddress { get { return (string)this["IPAddress"]; } set { this["IPAddress"] = value; } }
            public string ServiceName { get { return (string)this["ServiceName"]; } set { this["ServiceName"] = value; } }
            public string UserName { get { return (string)this["UserName"]; } set { this["UserName"] = value; } }
            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public bool IsResolved { get { return (bool)this["IsResolved"]; } set { this["IsResolved"] = value; } }
        }

        /// <summary>
        /// Blocks the service applied after failed logins.
        /// </summary>
        public class tbBlockLogDataTable : TypedDataTable<tbBlockLogRow>
        {
            public tbBlockLogDataTable() : base("tbBlockLog")
            {
                // The key of this table is EventLogRecordID, not a BlockLog-named column; adapters
                // and queries must use this name.
                AddKey("EventLogRecordID");
                AddColumn("BlockDate", typeof(DateTime), false);
                AddColumn("IPAddress", typeof(string), false);
                AddColumn("ServiceName", typeof(string), false);
                AddColumn("Country", typeof(string), true);
                // FailCount is kept on the block row itself and is not nullable.
                AddColumn("FailCount", typeof(int), false);
                AddColumn("IsResolved", typeof(bool), false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbBlockLogRow(builder);
            }
        }

        public class tbBlockLogRow : DataRow
        {
            internal tbBlockLogRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int EventLogRecordID { get { return (int)this["EventLogRecordID"]; } set { this["EventLogRecordID"] = value; } }
            public DateTime BlockDate { get { return (DateTime)this["BlockDate"]; } set { this["BlockDate"] = value; } }
            public string IPAddress { get { return (string)this["IPAddress"]; } set { this["IPAddress"] = value; } }
            public string ServiceName { get { return (string)this["ServiceName"]; } set { this["ServiceName"] = value; } }
            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public int FailCount { get { return (int)this["FailCount"]; } set { this["FailCount"] = value; } }
            public bool IsResolved { get { return (bool)this["IsResolved"]; } set { this["IsResolved"] = value; } }
        }

        /// <summary>
        /// Connections the firewall refused.
        /// </summary>
        public class tbFirewallBlockLogDataTable : TypedDataTable<tbFirewallBlockLogRow>
        {
            public tbFirewallBlockLogDataTable() : base("tbFirewallBlockLog")
            {
                // Unlike tbBlockLog, rows here hold a Port and no service name.
                AddKey("FirewallBlockLogID");
                AddColumn("BlockDate", typeof(DateTime), false);
                AddColumn("IPAddress", typeof(string), false);
                // An Int32 that must be set on every row.
                AddColumn("Port", typeof(int), false);
                AddColumn("Country", typeof(string), true);
                AddColumn("IsResolved", typeof(bool), false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbFirewallBlockLogRow(builder);
            }
        }

        public class tbFirewallBlockLogRow : DataRow
        {
            internal tbFirewallBlockLogRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int FirewallBlockLogID { get { return (int)this["FirewallBlockLogID"]; } set { this["FirewallBlockLogID"] = value; } }
            public DateTime BlockDate { get { return (DateTime)this["BlockDate"]; } set { this["BlockDate"] = value; } }
            public string IPAddress { get { return (string)this["IPAddress"]; } set { this["IPAddress"] = value; } }
            public int Port { get { return (int)this["Port"]; } set { this["Port"] = value; } }
            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public bool IsResolved { get { return (bool)this["IsResolved"]; } set { this["IsResolved"] = value; } }
        }

        /// <summary>
        /// Failed logins counted per address until a block or a reset.
        /// </summary>
        public class tbFailCountersDataTable : TypedDataTable<tbFailCountersRow>
        {
            /// <summary>
            /// Holds one count per row with the time of the last failure. The key is FailCounterID,
            /// so the table itself does not stop two rows for the same address.
            /// </summary>
            public tbFailCountersDataTable() : base("tbFailCounters")
            {
                AddKey("FailCounterID");
                AddColumn("IPAddress", typeof(string), false);
                AddColumn("LastFailDate", typeof(DateTime), false);
                // Not nullable: every counter row must hold a number.
                AddColumn("FailCount", typeof(int), false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tbFailCountersRow(builder);
            }
        }

        public class tbFailCountersRow : DataRow
        {
            internal tbFailCountersRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int FailCounterID { get { return (int)this["FailCounterID"]; } set { this["FailCounterID"] = value; } }
            public string IPAddress { get { return (string)this["IPAddress"]; } set { this["IPAddress"] = value; } }
            public DateTime LastFailDate { get { return (DateTime)this["LastFailDate"]; } set { this["LastFailDate"] = value; } }
            public int FailCount { get { return (int)this["FailCount"]; } set { this["FailCount"] = value; } }
        }

        #endregion Logs
    }
}
