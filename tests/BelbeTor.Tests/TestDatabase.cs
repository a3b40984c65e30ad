using System;
using System.Configuration;
using System.Data.SqlServerCe;
using System.IO;
using GuardoBO.Service;

namespace BelbeTor.Tests
{
    /// <summary>
    /// Gives each test a new database, made by DbHelper from the shipped schema.
    /// </summary>
    internal static class TestDatabase
    {
        public static void Reset()
        {
            DbHelper.Dispose();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFile"]));
            SettingsHelper.RefreshConfig();
        }

        /// <summary>Runs SQL with its values as @p0, @p1, ... (rows put in as the service would).</summary>
        public static void Execute(string sql, params object[] values)
        {
            Run(sql, values, cmd => cmd.ExecuteNonQuery());
        }

        public static object Scalar(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteScalar());
        }

        private static object Run(string sql, object[] values, Func<SqlCeCommand, object> run)
        {
            SqlCeConnection conn = DbHelper.GetOpenedConnection();
            try
            {
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    return run(cmd);
                }
            }
            finally
            {
                DbHelper.GiveConnection(conn);
            }
        }
    }
}
