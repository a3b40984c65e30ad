using System.Data;
using BelbeTor.GuardoDataSetTableAdapters;

namespace BelbeTor
{
    /// <summary>
    /// The dashboard charts' data: counts (Sayi) grouped by country or by service.
    /// </summary>
    public class DsChart : DataSet
    {
        public DsChart()
        {
            DataSetName = "DsChart";
            // Names must match the lookups in the properties below, which return null for a name
            // not in the set.
            Tables.Add(new tbEventHistoryDataTable());
            Tables.Add(new tbFirewallBlockLogDataTable());
        }

        /// <summary>
        /// These use the same table names as GuardoDataSet but other columns, so rows of one set
        /// cannot be read through the other set's classes.
        /// </summary>
        public tbEventHistoryDataTable tbEventHistory { get { return (tbEventHistoryDataTable)Tables["tbEventHistory"]; } }
        public tbFirewallBlockLogDataTable tbFirewallBlockLog { get { return (tbFirewallBlockLogDataTable)Tables["tbFirewallBlockLog"]; } }

        /// <summary>
        /// Failed logins counted per Country or per ServiceName (the other column stays empty).
        /// </summary>
        public class tbEventHistoryDataTable : TypedDataTable<tbEventHistoryRow>
        {
            public tbEventHistoryDataTable() : base("tbEventHistory")
            {
                AddColumn("Country", typeof(string), true);
                AddColumn("ServiceName", typeof(string), true);
                // Sayi holds COUNT(*), which is never null and is at least 1 for any returned
                // group.
                AddColumn("Sayi", typeof(int), false);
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

            /// <summary>
            /// The string getters cast without a check; test IsNull on whichever column the last
            /// fill left empty.
            /// </summary>
            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public string ServiceName { get { return (string)this["ServiceName"]; } set { this["ServiceName"] = value; } }
            public int Sayi { get { return (int)this["Sayi"]; } set { this["Sayi"] = value; } }
        }

        /// <summary>
        /// Refused connections counted per Country.
        /// </summary>
        public class tbFirewallBlockLogDataTable : TypedDataTable<tbFirewallBlockLogRow>
        {
            public tbFirewallBlockLogDataTable() : base("tbFirewallBlockLog")
            {
                AddColumn("Country", typeof(string), true);
                AddColumn("Sayi", typeof(int), false);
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

            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public int Sayi { get { return (int)this["Sayi"]; } set { this["Sayi"] = value; } }
        }
    }
}

namespace BelbeTor.DsChartTableAdapters
{
    /// <summary>
    /// Each fill takes a DsChart table, not GuardoDataSet's class of the same name.
    /// </summary>
    public class tbEventHistoryTableAdapter : TableAdapterBase
    {
        public int FillByCountry(DsChart.tbEventHistoryDataTable dataTable)
        {
            // Fills Country and Sayi only. ServiceName stays DBNull, so reading row.ServiceName
            // afterwards throws InvalidCastException. Rows with no Country form one group of their
            // own, and groups come largest count first.
            return FillWith(dataTable, "SELECT Country, COUNT(*) AS Sayi FROM tbEventHistory GROUP BY Country ORDER BY Sayi DESC");
        }

        public int FillByServiceName(DsChart.tbEventHistoryDataTable dataTable)
        {
            // Works like FillByCountry, but here Country is the column that stays DBNull.
            return FillWith(dataTable, "SELECT ServiceName, COUNT(*) AS Sayi FROM tbEventHistory GROUP BY ServiceName ORDER BY Sayi DESC");
        }
    }

    public class tbFirewallBlockLogTableAdapter : TableAdapterBase
    {
        public int FillByCountry(DsChart.tbFirewallBlockLogDataTable dataTable)
        {
            return FillWith(dataTable, "SELECT Country, COUNT(*) AS Sayi FROM tbFirewallBlockLog GROUP BY Country ORDER BY Sayi DESC");
        }
    }
}
