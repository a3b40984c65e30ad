/*
 * Wraps the database tables in adapter classes that fill typed DataTables and write changes back
 * through SQL Server Compact commands. Every query goes through AdapterBase.Run, which uses the
 * adapter's own connection when one is set, opening it only for the call if it is closed.
 * Otherwise Run borrows an opened connection from DbHelper and hands it back afterwards.
 * NewCommand binds values by position as @p0, @p1 and so on, so each SQL string must number its
 * markers in the order the values are passed. Table adapters read through FillWith and write
 * through UpdateTable, while QueriesTableAdapter runs counts and deletes by address through Scalar
 * and Execute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using GuardoBO.Service;

namespace BelbeTor.GuardoDataSetTableAdapters
{
    /// <summary>
    /// Runs SQL on the given connection, or on one borrowed from DbHelper when none is given.
    /// Values always go in as parameters @p0, @p1, ... in the order given.
    /// </summary>
    public abstract class AdapterBase : Component
    {
        /// <summary>
        /// Null until a caller sets it. While it is null, each call in Run borrows a connection
        /// instead, so no connection is held between calls.
        /// </summary>
        protected SqlCeConnection connection;

        protected T Run<T>(Func<SqlCeConnection, T> work)
        {
            SqlCeConnection conn = connection;
            // The connection is given back only when it was borrowed here, and closed only when
            // Run itself opened it. A caller's connection that was already open therefore stays
            // open afterwards.
            bool borrowed = conn == null;
            bool opened = false;
            if (borrowed)
            {
                conn = DbHelper.GetOpenedConnection();
            }
            else if (conn.State != ConnectionState.Open)
            {
                conn.Open();
                opened = true;
            }
            try
            {
                // The finally block runs even when work throws, so a borrowed connection is
                // returned, or a self-opened one closed, on failure too.
                return work(conn);
            }
            finally
            {
                if (borrowed)
                {
                    DbHelper.GiveConnection(conn);
                }
                else if (opened)
                {
                    conn.Close();
                }
            }
        }

        protected static SqlCeCommand NewCommand(SqlCeConnection conn, string sql, IList<object> values)
        {
            SqlCeCommand cmd = new SqlCeCommand(sql, conn);
            for (int i = 0; i < values.Count; i++)
            {
                // Parameter names follow list positions, so the SQL must use @p0 for values[0],
                // @p1 for values[1] and so on. An empty list adds no parameters.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        protected int Execute(string sql, params object[] values)
        {
            return Run(conn =>
            {
                using (SqlCeCommand cmd = NewCommand(conn, sql, values))
                {
                    return cmd.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// The first column of the first row as a number; null when there is no value.
        /// </summary>
        protected int? Scalar(string sql, params object[] values)
        {
            return Run(conn =>
            {
                using (SqlCeCommand cmd = NewCommand(conn, sql, values))
                {
                    object value = cmd.ExecuteScalar();
                    // MAX over an empty table yields DBNull, which becomes null here. COUNT(*)
                    // returns a number even on an empty table, so the count queries give 0 rather
                    // than null.
                    return value == null || value is DBNull ? (int?)null : Convert.ToInt32(value);
                }
            });
        }
    }

    /// <summary>
    /// Fills one typed table and writes its changed rows back.
    /// </summary>
    public abstract class TableAdapterBase : AdapterBase
    {
        /// <summary>
        /// True by default, so each fill replaces the table's rows. False makes successive fills
        /// add to, or merge with, what is already loaded.
        /// </summary>
        private bool clearBeforeFill = true;

        public SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        public bool ClearBeforeFill
        {
            get { return clearBeforeFill; }
            set { clearBeforeFill = value; }
        }

        protected int FillWith(DataTable dataTable, string sql, params object[] values)
        {
            return Run(conn =>
            {
                using (SqlCeCommand cmd = NewCommand(conn, sql, values))
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                {
                    // Clearing happens inside Run, after the connection is ready, so a failed open
                    // leaves the old rows in place.
                    if (clearBeforeFill)
                    {
                        dataTable.Clear();
                    }
                    return adapter.Fill(dataTable);
                }
            });
        }

        /// <summary>
        /// Inserts added rows (taking the key the database gives), updates modified ones and deletes
        /// deleted ones, by the key column; then accepts them. Returns the number of rows written.
        /// </summary>
        protected int UpdateTable(DataTable dataTable, string keyColumn)
        {
            return Run(conn =>
            {
                int count = 0;
                string table = dataTable.TableName;
                // Unchanged rows are left out, so only pending edits produce SQL.
                DataRow[] rows = dataTable.Select(null, null,
                    DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted);
                foreach (DataRow row in rows)
                {
                    List<object> values = new List<object>();
                    List<string> names = new List<string>();
                    // A deleted row has no current values to read, so only its key is gathered
                    // below, from the original version.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        foreach (DataColumn column in dataTable.Columns)
                        {
                            // The key column never appears in INSERT or SET: the database assigns
                            // it for new rows, and otherwise it is the WHERE target.
                            if (column.ColumnName != keyColumn)
                            {
                                names.Add(column.ColumnName);
                                values.Add(row[column]);
                            }
                        }
                    }

                    string sql;
                    if (row.RowState == DataRowState.Added)
                    {
                        string[] marks = new string[names.Count];
                        for (int i = 0; i < marks.Length; i++)
                        {
                            marks[i] = "@p" + i;
                        }
                        // For columns Id, IP and Description with key Id, this gives INSERT INTO t
                        // (IP, Description) VALUES (@p0, @p1).
                        sql = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", marks) + ")";
                    }
                    else
                    {
                        for (int i = 0; i < names.Count; i++)
                        {
                            names[i] = names[i] + " = @p" + i;
                        }
                        // The key is appended after the column values, so its marker number equals
                        // names.Count. With IP and Description as the other columns, the result is
                        // UPDATE t SET IP = @p0, Description = @p1 WHERE Id = @p2. For a deleted
                        // row names is empty, so the key alone is @p0.
                        values.Add(row[keyColumn, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current]);
                        sql = row.RowState == DataRowState.Deleted
                            ? "DELETE FROM " + table + " WHERE " + keyColumn + " = @p0"
                            : "UPDATE " + table + " SET " + string.Join(", ", names) + " WHERE " + keyColumn + " = @p" + names.Count;
                    }

                    using (SqlCeCommand cmd = NewCommand(conn, sql, values))
                    {
                        count += cmd.ExecuteNonQuery();
                    }
                    // RowState is still Added here because AcceptChanges comes later. @@IDENTITY
                    // is read on the same connection right after the insert to get the new key.
                    if (row.RowState == DataRowState.Added)
                    {
                        using (SqlCeCommand cmd = new SqlCeCommand("SELECT @@IDENTITY", conn))
                        {
                            row[keyColumn] = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                    // Marks the row unchanged so a later call does not write it again; a deleted
                    // row is removed from the table at this point. The loop walks the array taken
                    // from Select, so the removal does not disturb it.
                    row.AcceptChanges();
                }
                return count;
            });
        }
    }

    public class tbProgramConfigTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbProgramConfigDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbProgramConfig ORDER BY ProgramConfigID");
        }

        public int Update(GuardoDataSet.tbProgramConfigDataTable dataTable)
        {
            return UpdateTable(dataTable, "ProgramConfigID");
        }
    }

    public class tbWhiteListTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbWhiteListDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbWhiteList");
        }

        public int FillByIPAddress(GuardoDataSet.tbWhiteListDataTable dataTable, string IP)
        {
            // The address is bound as @p0 rather than pasted into the SQL, and only rows matching
            // the exact string are loaded.
            return FillWith(dataTable, "SELECT * FROM tbWhiteList WHERE IP = @p0", IP);
        }

        public int Insert(string IP, string Description)
        {
            // WhiteListID is not supplied, and the return value is the number of rows inserted.
            return Execute("INSERT INTO tbWhiteList (IP, Description) VALUES (@p0, @p1)", IP, Description);
        }

        public int Update(GuardoDataSet.tbWhiteListDataTable dataTable)
        {
            return UpdateTable(dataTable, "WhiteListID");
        }
    }

    public class tbLocalBlackListTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbLocalBlackListDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbLocalBlackList");
        }

        public int FillByIPAddress(GuardoDataSet.tbLocalBlackListDataTable dataTable, string IP)
        {
            return FillWith(dataTable, "SELECT * FROM tbLocalBlackList WHERE IP = @p0", IP);
        }

        public int Insert(string IP, string Source, string Reason, DateTime AddedDate, bool IsActive, bool IsRuleApplied)
        {
            return Execute("INSERT INTO tbLocalBlackList (IP, Source, Reason, AddedDate, IsActive, IsRuleApplied) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                IP, Source, Reason, AddedDate, IsActive, IsRuleApplied);
        }

        public int Update(GuardoDataSet.tbLocalBlackListDataTable dataTable)
        {
            return UpdateTable(dataTable, "LocalBlackListID");
        }
    }

    public class tbGlobalBlackListTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbGlobalBlackListDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbGlobalBlackList");
        }

        public int Update(GuardoDataSet.tbGlobalBlackListDataTable dataTable)
        {
            return UpdateTable(dataTable, "GlobalBlackListID");
        }
    }

    /// <summary>
    /// This adapter has no Update. Rows are added through Insert and removed through
    /// QueriesTableAdapter.DeleteIPFromDynamicBlockList.
    /// </summary>
    public class tbDynamicBlockListTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbDynamicBlockListDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbDynamicBlockList ORDER BY ExpireDate");
        }

        public int FillByIPAddress(GuardoDataSet.tbDynamicBlockListDataTable dataTable, string IPAddress)
        {
            return FillWith(dataTable, "SELECT * FROM tbDynamicBlockList WHERE IPAddress = @p0", IPAddress);
        }

        public int Insert(string IPAddress, string Source, string Reason, DateTime ExpireDate)
        {
            return Execute("INSERT INTO tbDynamicBlockList (IPAddress, Source, Reason, ExpireDate) VALUES (@p0, @p1, @p2, @p3)",
                IPAddress, Source, Reason, ExpireDate);
        }
    }

    public class tbLogWatcherRulesTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbLogWatcherRulesDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbLogWatcherRules");
        }

        public int Update(GuardoDataSet.tbLogWatcherRulesDataTable dataTable)
        {
            return UpdateTable(dataTable, "LogWatcherRuleID");
        }
    }

    public class tbFirewallSchedulesTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbFirewallSchedulesDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbFirewallSchedules ORDER BY StartTime");
        }

        public int Update(GuardoDataSet.tbFirewallSchedulesDataTable dataTable)
        {
            return UpdateTable(dataTable, "Id");
        }
    }

    /// <summary>
    /// Counts per service for the dashboard's cards.
    /// </summary>
    public class tbServiceFailsTableAdapter : TableAdapterBase
    {
        public int FillFailsByService(GuardoDataSet.tbServiceFailsDataTable dataTable)
        {
            // Both fill methods load the same table type with one row per non-null ServiceName and
            // its count in Sayi. With ClearBeforeFill on, calling one after the other on the same
            // table leaves only the second result.
            return FillWith(dataTable, "SELECT ServiceName, COUNT(*) AS Sayi FROM tbEventHistory WHERE ServiceName IS NOT NULL GROUP BY ServiceName");
        }

        public int FillBlocksByService(GuardoDataSet.tbServiceFailsDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT ServiceName, COUNT(*) AS Sayi FROM tbBlockLog WHERE ServiceName IS NOT NULL GROUP BY ServiceName");
        }
    }

    public class tbEventHistoryTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbEventHistoryDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbEventHistory ORDER BY EventHistoryRecordID DESC");
        }

        /// <summary>
        /// The 25 newest events, newest first.
        /// </summary>
        public int FillTop25(GuardoDataSet.tbEventHistoryDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT TOP (25) * FROM tbEventHistory ORDER BY EventHistoryRecordID DESC");
        }
    }

    public class tbBlockLogTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbBlockLogDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbBlockLog ORDER BY EventLogRecordID DESC");
        }

        public int FillTop25(GuardoDataSet.tbBlockLogDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT TOP (25) * FROM tbBlockLog ORDER BY EventLogRecordID DESC");
        }
    }

    public class tbFirewallBlockLogTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbFirewallBlockLogDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT * FROM tbFirewallBlockLog ORDER BY FirewallBlockLogID DESC");
        }

        public int FillTop50(GuardoDataSet.tbFirewallBlockLogDataTable dataTable)
        {
            // The newest 50 rows by FirewallBlockLogID, newest first.
            return FillWith(dataTable, "SELECT TOP (50) * FROM tbFirewallBlockLog ORDER BY FirewallBlockLogID DESC");
        }
    }

    public class tbFailCountersTableAdapter : TableAdapterBase
    {
        public int Fill(GuardoDataSet.tbFailCountersDataTable dataTable)
        {
            // Ordered by FailCount, largest first. Counters for one address are removed through
            // QueriesTableAdapter.ClearIPFailCounters.
            return FillWith(dataTable, "SELECT * FROM tbFailCounters ORDER BY FailCount DESC");
        }
    }

    /// <summary>
    /// The single-value and delete queries of the dashboard and the address actions.
    /// </summary>
    public class QueriesTableAdapter : AdapterBase
    {
        public void SetConnection(SqlCeConnection conn)
        {
            // Passing null goes back to borrowing a connection for each call in Run.
            connection = conn;
        }

        public int? GetFirewallBlockCount()
        {
            return Scalar("SELECT COUNT(*) FROM tbFirewallBlockLog");
        }

        public int? GetMaxFirewallBlockLogId()
        {
            // Gives null when tbFirewallBlockLog is empty, since MAX then has no value to return.
            return Scalar("SELECT MAX(FirewallBlockLogID) FROM tbFirewallBlockLog");
        }

        public int? GetUnResolvedFirewallBlockCount()
        {
            // Counts only rows whose IsResolved is 0.
            return Scalar("SELECT COUNT(*) FROM tbFirewallBlockLog WHERE IsResolved = 0");
        }

        public int? GetMaxEventHistoryRecordId()
        {
            return Scalar("SELECT MAX(EventHistoryRecordID) FROM tbEventHistory");
        }

        public int? GetUnresolvedEventHistoryCount()
        {
            return Scalar("SELECT COUNT(*) FROM tbEventHistory WHERE IsResolved = 0");
        }

        public int? GetMaxBlockLogRecordId()
        {
            return Scalar("SELECT MAX(EventLogRecordID) FROM tbBlockLog");
        }

        public int? GetUnresolvedBlockLogCount()
        {
            return Scalar("SELECT COUNT(*) FROM tbBlockLog WHERE IsResolved = 0");
        }

        public int ClearIPFailCounters(string IPAddress)
        {
            // Returns how many rows matched, which is 0 when the address has no counters.
            return Execute("DELETE FROM tbFailCounters WHERE IPAddress = @p0", IPAddress);
        }

        public int DeleteIPFromDynamicBlockList(string IPAddress)
        {
            return Execute("DELETE FROM tbDynamicBlockList WHERE IPAddress = @p0", IPAddress);
        }

        public int DeleteIPFromLocalBlackList(string IP)
        {
            return Execute("DELETE FROM tbLocalBlackList WHERE IP = @p0", IP);
        }

        public int DeleteIPFromWhiteList(string IP)
        {
            return Execute("DELETE FROM tbWhiteList WHERE IP = @p0", IP);
        }

        public int AllowIPFromGlobalBlackList(bool IsAllowed, string IP)
        {
            // IsAllowed is @p0 and IP is @p1, matching the argument order. Every row with that IP
            // is changed.
            return Execute("UPDATE tbGlobalBlackList SET IsAllowed = @p0 WHERE IP = @p1", IsAllowed, IP);
        }
    }
}
