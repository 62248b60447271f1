// Stand-in for System.Windows.Forms.DataVisualization.Charting on Mono, whose own build of that
// assembly throws NotImplementedException. It holds the members the tracker calls and draws them
// plainly: bars for Bar and Column series, slices for Pie and Doughnut series, and a legend.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Bar,
        Column,
        Pie,
        Doughnut
    }

    public enum Docking
    {
        Top,
        Right,
        Bottom,
        Left
    }

    public class Axis
    {
        public double Interval { get; set; }

        public string Title { get; set; } = string.Empty;
    }

    public class ChartArea
    {
        public ChartArea()
        {
        }

        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; } = string.Empty;

        public Color BackColor { get; set; } = Color.Transparent;

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        public object XValue { get; set; }

        public double YValue { get; set; }

        public Color Color { get; set; } = Color.Empty;

        public string ToolTip { get; set; } = string.Empty;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>The chart that holds the series of these points, repainted when they change.</summary>
        internal Chart Chart { get; set; }

        public int AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValue = yValue });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Chart?.Invalidate();
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Chart = chart;
        }
    }

    public class Series
    {
        public Series()
        {
        }

        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; } = string.Empty;

        public string ChartArea { get; set; } = string.Empty;

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;

        public bool IsValueShownAsLabel { get; set; }

        public Font Font { get; set; } = new Font("Segoe UI", 8);

        public Color LabelForeColor { get; set; } = Color.Black;

        public Color Color { get; set; } = Color.FromArgb(74, 115, 207);

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Legend
    {
        public Docking Docking { get; set; } = Docking.Right;

        public Font Font { get; set; } = new Font("Segoe UI", 8);

        public StringAlignment Alignment { get; set; } = StringAlignment.Near;

        public Color BackColor { get; set; } = Color.Transparent;
    }

    /// <summary>
    /// A chart control that draws its first series, and the legend of its first legend.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] palette =
        {
            Color.FromArgb(74, 115, 207), Color.FromArgb(222, 168, 6), Color.FromArgb(40, 167, 69), Color.FromArgb(220, 53, 69),
            Color.FromArgb(111, 66, 193), Color.FromArgb(23, 162, 184), Color.FromArgb(253, 126, 20), Color.FromArgb(108, 117, 125)
        };

        public Chart()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();

        public SeriesCollection Series { get; }

        public Collection<Legend> Legends { get; } = new Collection<Legend>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var series = Series.FirstOrDefault();
            if (series == null || series.Points.Count == 0)
            {
                return;
            }
            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var legend = Legends.FirstOrDefault();
            Rectangle plot = ClientRectangle;
            plot.Inflate(-4, -4);
            if (legend != null && series.ChartType is SeriesChartType.Pie or SeriesChartType.Doughnut)
            {
                int legendHeight = (int)legend.Font.GetHeight(graphics) + 6;
                plot.Height -= legendHeight;
                DrawLegend(graphics, series, legend, new Rectangle(plot.Left, plot.Bottom, plot.Width, legendHeight));
            }

            if (series.ChartType is SeriesChartType.Pie or SeriesChartType.Doughnut)
            {
                DrawSlices(graphics, series, plot);
            }
            else
            {
                DrawBars(graphics, series, plot);
            }
        }

        private static Color ColorOf(Series series, int index) =>
            series.Points[index].Color.IsEmpty ? (series.ChartType is SeriesChartType.Bar or SeriesChartType.Column ? series.Color : palette[index % palette.Length]) : series.Points[index].Color;

        private static void DrawSlices(Graphics graphics, Series series, Rectangle plot)
        {
            double total = series.Points.Sum(point => Math.Max(0, point.YValue));
            if (total <= 0)
            {
                return;
            }
            int size = Math.Min(plot.Width, plot.Height);
            var circle = new Rectangle(plot.Left + (plot.Width - size) / 2, plot.Top + (plot.Height - size) / 2, size, size);
            float start = -90;
            for (int index = 0; index < series.Points.Count; index++)
            {
                float sweep = (float)(360 * Math.Max(0, series.Points[index].YValue) / total);
                using var brush = new SolidBrush(ColorOf(series, index));
                graphics.FillPie(brush, circle, start, sweep);
                start += sweep;
            }
            if (series.ChartType == SeriesChartType.Doughnut)
            {
                var hole = circle;
                hole.Inflate(-size / 4, -size / 4);
                using var hollow = new SolidBrush(Color.White);
                graphics.FillEllipse(hollow, hole);
            }
        }

        private static void DrawBars(Graphics graphics, Series series, Rectangle plot)
        {
            double largest = series.Points.Max(point => point.YValue);
            if (largest <= 0)
            {
                largest = 1;
            }
            int labelWidth = plot.Width / 3;
            int rowHeight = Math.Max(12, plot.Height / series.Points.Count);
            using var textBrush = new SolidBrush(series.LabelForeColor);
            for (int index = 0; index < series.Points.Count; index++)
            {
                var point = series.Points[index];
                int top = plot.Top + index * rowHeight;
                graphics.DrawString(Convert.ToString(point.XValue), series.Font, textBrush, new RectangleF(plot.Left, top, labelWidth - 4, rowHeight));
                int barWidth = (int)((plot.Width - labelWidth - 50) * Math.Max(0, point.YValue) / largest);
                using var brush = new SolidBrush(ColorOf(series, index));
                graphics.FillRectangle(brush, plot.Left + labelWidth, top + 2, Math.Max(1, barWidth), rowHeight - 4);
                if (series.IsValueShownAsLabel)
                {
                    graphics.DrawString(point.YValue.ToString(), series.Font, textBrush, plot.Left + labelWidth + barWidth + 4, top + 2);
                }
            }
        }

        private static void DrawLegend(Graphics graphics, Series series, Legend legend, Rectangle area)
        {
            using var textBrush = new SolidBrush(Color.Black);
            float x = area.Left;
            var widths = series.Points.Select(point => graphics.MeasureString(Convert.ToString(point.XValue), legend.Font).Width + 18).ToList();
            if (legend.Alignment == StringAlignment.Center)
            {
                x += Math.Max(0, (area.Width - widths.Sum()) / 2);
            }
            for (int index = 0; index < series.Points.Count; index++)
            {
                using var brush = new SolidBrush(ColorOf(series, index));
                graphics.FillRectangle(brush, x, area.Top + 4, 10, 10);
                graphics.DrawString(Convert.ToString(series.Points[index].XValue), legend.Font, textBrush, x + 13, area.Top + 1);
                x += widths[index];
            }
        }
    }
}
