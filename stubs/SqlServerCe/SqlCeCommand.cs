// Stand-in for System.Data.SqlServerCe.SqlCeCommand and SqlCeParameterCollection (SQL Server
// Compact, Windows-only): runs the SQL text on SQLite through Mono.Data.Sqlite, rewriting the few
// parts of SQL Server Compact's dialect that the program uses and SQLite writes otherwise.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// An SQL statement run on a SqlCeConnection; values go in as @name parameters.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();

        private SqlCeConnection connection;

        private string commandText;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Parameters = new SqlCeParameterCollection(inner.Parameters);
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText
        {
            get { return commandText; }
            set
            {
                commandText = value;
                inner.CommandText = ToSqlite(value);
            }
        }

        /// <summary>
        /// SQL Server Compact's SQL as SQLite takes it: SELECT TOP (n) ... as SELECT ... LIMIT n,
        /// @@IDENTITY as last_insert_rowid(), and an INT IDENTITY(1,1) PRIMARY KEY column as
        /// INTEGER PRIMARY KEY AUTOINCREMENT.
        /// </summary>
        private static string ToSqlite(string sql)
        {
            if (sql == null)
            {
                return null;
            }
            const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            sql = Regex.Replace(sql, @"^\s*SELECT\s+TOP\s*\(\s*(\d+)\s*\)(.*?)\s*$", "SELECT$2 LIMIT $1", Options);
            sql = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", Options);
            return Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
        }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return inner.DesignTimeVisible; }
            set { inner.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                inner.Connection = value == null ? null : value.Inner;
            }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters { get; private set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        public override void Prepare()
        {
            inner.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return inner.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The parameters of a SqlCeCommand.
    /// </summary>
    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// Adds a parameter named like "@ip"; null goes in as DBNull.
        /// </summary>
        public DbParameter AddWithValue(string parameterName, object value)
        {
            return inner.AddWithValue(parameterName, value ?? DBNull.Value);
        }
    }
}
