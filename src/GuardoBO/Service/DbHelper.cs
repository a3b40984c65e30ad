using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace GuardoBO.Service
{
    /// <summary>
    /// Hands out open connections to the program's database, the file named by the appSetting
    /// DatabaseFile (relative to the program's folder). A missing file is created from
    /// Database\GuardoSchema.sql beside the program. Connections given back stay open for reuse
    /// until Dispose.
    /// </summary>
    public static class DbHelper
    {
        private static readonly object sync = new object();

        private static readonly Stack<SqlCeConnection> idle = new Stack<SqlCeConnection>();

        /// <summary>
        /// An open connection; give it back with GiveConnection.
        /// </summary>
        public static SqlCeConnection GetOpenedConnection()
        {
            string file;
            lock (sync)
            {
                if (idle.Count > 0)
                {
                    return idle.Pop();
                }
                file = DatabaseFile;
                if (!File.Exists(file))
                {
                    CreateDatabase(file);
                }
            }
            SqlCeConnection conn = new SqlCeConnection("Data Source=" + file);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Takes back a connection from GetOpenedConnection; null is ignored.
        /// </summary>
        public static void GiveConnection(SqlCeConnection conn)
        {
            if (conn == null)
            {
                return;
            }
            lock (sync)
            {
                if (conn.State == ConnectionState.Open && !idle.Contains(conn))
                {
                    idle.Push(conn);
                    return;
                }
            }
            conn.Dispose();
        }

        /// <summary>
        /// Closes every connection given back.
        /// </summary>
        public static void Dispose()
        {
            lock (sync)
            {
                while (idle.Count > 0)
                {
                    idle.Pop().Dispose();
                }
            }
        }

        private static string DatabaseFile
        {
            get
            {
                string setting = ConfigurationManager.AppSettings["DatabaseFile"];
                if (string.IsNullOrWhiteSpace(setting))
                {
                    throw new ConfigurationErrorsException("The appSetting DatabaseFile is missing.");
                }
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting);
            }
        }

        /// <summary>
        /// Runs the schema (tables and the one tbProgramConfig row), one statement at a time as
        /// SQL Server Compact takes them, into a new file, which takes the database's name only
        /// once complete.
        /// </summary>
        private static void CreateDatabase(string file)
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "GuardoSchema.sql"));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string newFile = file + ".new";
            File.Delete(newFile);
            using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + newFile))
            {
                conn.Open();
                foreach (string statement in schema.Split(';'))
                {
                    if (string.IsNullOrWhiteSpace(statement))
                    {
                        continue;
                    }
                    using (SqlCeCommand cmd = new SqlCeCommand(statement, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            File.Move(newFile, file);
        }
    }
}
