using System;
using System.Data.SqlServerCe;
using System.Globalization;
using BelbeTor;
using BelbeTor.GuardoDataSetTableAdapters;

namespace GuardoBO.Service
{
    /// <summary>
    /// The program's settings: the one row of tbProgramConfig, read once and kept until
    /// RefreshConfig or SetConfig.
    /// </summary>
    public static class SettingsHelper
    {
        private static readonly object _lock = new object();
        private static GuardoDataSet.tbProgramConfigRow _config;

        public static string ProductNameFull
        {
            get { return "eGuardo"; }
        }

        /// <summary>
        /// Two-letter code of the user interface language, e.g. "en" or "tr"; "en" for the
        /// invariant culture.
        /// </summary>
        public static string UiLanguageCode
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                return string.IsNullOrEmpty(culture.Name) ? "en" : culture.TwoLetterISOLanguageName;
            }
        }

        public static GuardoDataSet.tbProgramConfigRow Config
        {
            get
            {
                lock (_lock)
                {
                    if (_config == null)
                    {
                        RefreshConfig();
                    }
                    return _config;
                }
            }
        }

        /// <summary>
        /// Reads the config row from the database again.
        /// </summary>
        public static void RefreshConfig()
        {
            GuardoDataSet.tbProgramConfigDataTable table = new GuardoDataSet.tbProgramConfigDataTable();
            SqlCeConnection conn = null;
            try
            {
                conn = DbHelper.GetOpenedConnection();
                tbProgramConfigTableAdapter adapter = new tbProgramConfigTableAdapter();
                adapter.Connection = conn;
                adapter.Fill(table);
            }
            finally
            {
                DbHelper.GiveConnection(conn);
            }
            if (table.Count == 0)
            {
                throw new InvalidOperationException("tbProgramConfig holds no row.");
            }
            lock (_lock)
            {
                _config = table[0];
            }
        }

        /// <summary>
        /// Writes one column of the config row to the database (null stores NULL) and reloads
        /// the row.
        /// </summary>
        public static void SetConfig(string column, object value)
        {
            GuardoDataSet.tbProgramConfigDataTable table = new GuardoDataSet.tbProgramConfigDataTable();
            if (!table.Columns.Contains(column))
            {
                throw new ArgumentException("tbProgramConfig has no column " + column + ".", "column");
            }
            // The name is checked against the typed table above; the value goes in as a parameter.
            string name = table.Columns[column].ColumnName;

            SqlCeConnection conn = null;
            try
            {
                conn = DbHelper.GetOpenedConnection();
                using (SqlCeCommand cmd = new SqlCeCommand("UPDATE tbProgramConfig SET [" + name + "] = @value", conn))
                {
                    cmd.Parameters.AddWithValue("@value", value ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                DbHelper.GiveConnection(conn);
            }
            RefreshConfig();
        }
    }
}
