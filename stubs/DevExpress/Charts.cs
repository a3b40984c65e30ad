// Stand-in for DevExpress.XtraCharts (ChartControl, Series) of DevExpress's Windows Forms controls: a plain
// panel that draws its first series' values from DataSource as horizontal bars, again when the bound list changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Bar,
        Pie,
        Line
    }

    /// <summary>One series: the argument and value fields of the chart's DataSource rows.</summary>
    public class Series
    {
        public Series(string name, ViewType viewType)
        {
            Name = name;
            ViewType = viewType;
        }

        public string Name { get; set; }
        public ViewType ViewType { get; set; }
        public string ArgumentDataMember { get; set; } = "";
        public List<string> ValueDataMembers { get; } = new List<string>();
    }

    public class ChartControl : Control
    {
        private object dataSource;
        private IBindingList boundList;

        public ChartControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null) boundList.ListChanged -= OnBoundListChanged;
                dataSource = value;
                boundList = value == null ? null : ListBindingHelper.GetList(value) as IBindingList;
                if (boundList != null) boundList.ListChanged += OnBoundListChanged;
                Invalidate();
            }
        }

        public List<Series> Series { get; } = new List<Series>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first series is drawn, as horizontal bars whatever its ViewType, and only
            // its first value member is used. DevExpress's ChartControl draws every series in the
            // view its ViewType names.
            Series series = Series.FirstOrDefault();
            IList rows = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            if (series == null || rows == null || rows.Count == 0 || series.ValueDataMembers.Count == 0) return;
            PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(rows);
            PropertyDescriptor argument = fields.Find(series.ArgumentDataMember, true);
            PropertyDescriptor value = fields.Find(series.ValueDataMembers[0], true);
            if (argument == null || value == null) return;
            var points = rows.Cast<object>().Select(r => new { Text = Convert.ToString(argument.GetValue(r)), Value = ToDouble(value.GetValue(r)) }).ToList();
            double max = Math.Max(1, points.Max(p => p.Value));
            int rowHeight = Math.Max(12, Math.Min(24, Height / points.Count));
            int barLeft = Width / 3;
            for (int i = 0; i < points.Count; i++)
            {
                int y = i * rowHeight;
                e.Graphics.DrawString(points[i].Text, Font, Brushes.Black, new RectangleF(2, y, barLeft - 4, rowHeight));
                int length = (int)((Width - barLeft - 50) * points[i].Value / max);
                e.Graphics.FillRectangle(Brushes.SteelBlue, barLeft, y + 2, Math.Max(1, length), rowHeight - 4);
                e.Graphics.DrawString(points[i].Value.ToString(), Font, Brushes.Black, barLeft + length + 4, y);
            }
        }

        private void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            Invalidate();
        }

        private static double ToDouble(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }
    }
}
