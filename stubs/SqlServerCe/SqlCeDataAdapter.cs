// Stand-in for System.Data.SqlServerCe.SqlCeDataAdapter (SQL Server Compact, Windows-only):
// fills DataTables from a SqlCeCommand that runs on SQLite.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Fills a DataTable from its select command, matching columns by name.
    /// </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
