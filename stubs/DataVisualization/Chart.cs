// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy is an empty shell: a ChartArea
// has no axes). Written from the GUI's own calls only (DatabaseInfoForm's database size chart): a chart
// control that draws its series as stacked areas over dashed grid lines in the chart area's inner plot
// position, X values as OLE Automation dates, a legend of the series shown in it, and a tooltip asked of
// GetToolTipText for the data point under the mouse.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }

    /// <summary>
    /// Only five chart types, with numeric values unlike the real enum's much longer list; OnPaint
    /// draws every series with points as a stacked area, whatever its ChartType says.
    /// </summary>
    public enum SeriesChartType { Point, Line, Column, Area, StackedArea }

    public enum ChartElementType { Nothing, DataPoint, PlottingArea, LegendArea }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100f;
        public float Height { get; set; } = 100f;
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
    }

    public class Axis
    {
        public Font TitleFont { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsMarginVisible { get; set; } = true;
    }

    public class ChartArea
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Color BackColor { get; set; } = Color.Empty;
    }

    /// <summary>
    /// Legend has no members here, unlike the real class with its docking, font and other settings;
    /// this chart only checks whether Legends is empty.
    /// </summary>
    public class Legend
    {
    }

    public class DataPoint
    {
        public DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new[] { y };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public DataPointCollection Points { get; } = new DataPointCollection();
        public bool IsVisibleInLegend { get; set; } = true;
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class LegendCollection : Collection<Legend>
    {
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series Add(string name)
        {
            var series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public int PointIndex { get; set; } = -1;
    }

    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(int x, int y, HitTestResult result)
        {
            X = x;
            Y = y;
            HitTestResult = result;
        }

        public int X { get; }
        public int Y { get; }
        public HitTestResult HitTestResult { get; }
        public string Text { get; set; } = "";
    }

    public class Chart : Control
    {
        /// <summary>
        /// A series without a Color takes one of these four colors in turn, not a color from the
        /// real chart's default BrightPastel palette.
        /// </summary>
        private static readonly Color[] Palette = { Color.SteelBlue, Color.SeaGreen, Color.DarkOrange, Color.Firebrick };
        private readonly ToolTip _toolTip = new ToolTip();
        private string _shownTip;

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        /// <summary>The series drawn: all of them with points, each stacked on the ones before it.</summary>
        private List<Series> Drawn => Series.Where(s => s.Points.Count > 0).ToList();

        private bool ShowsLegend => Legends.Count > 0 && Series.Any(s => s.IsVisibleInLegend);

        private Rectangle PlotRectangle()
        {
            Rectangle area = ClientRectangle;
            if (ShowsLegend)
                area.Width -= Math.Min(area.Width / 3, 160);
            ChartArea chartArea = ChartAreas.Count > 0 ? ChartAreas[0] : null;
            // An automatic inner plot gets fixed margins (50 left, 8 top and right, 24 bottom),
            // where the real chart measures them from its axis labels.
            if (chartArea == null || chartArea.InnerPlotPosition.Auto)
                return Rectangle.FromLTRB(area.Left + 50, area.Top + 8, area.Right - 8, area.Bottom - 24);
            ElementPosition p = chartArea.InnerPlotPosition;
            return new Rectangle(area.Left + (int)(area.Width * p.X / 100), area.Top + (int)(area.Height * p.Y / 100),
                (int)(area.Width * Math.Min(p.Width, 100 - p.X) / 100), (int)(area.Height * Math.Min(p.Height, 100 - p.Y) / 100));
        }

        private void Ranges(List<Series> drawn, out double minX, out double maxX, out double maxY)
        {
            int count = drawn.Min(s => s.Points.Count);
            minX = drawn[0].Points.Take(count).Min(p => p.XValue);
            maxX = drawn[0].Points.Take(count).Max(p => p.XValue);
            // The Y scale always starts at zero, and AxisY.IsStartedFromZero is never read. The X
            // range comes from the first drawn series only, over the first count points.
            maxY = Enumerable.Range(0, count).Max(i => drawn.Sum(s => s.Points[i].YValues[0]));
            ChartArea chartArea = ChartAreas.Count > 0 ? ChartAreas[0] : null;
            if (chartArea != null && chartArea.AxisX.IsStartedFromZero)
                minX = Math.Min(0, minX);
            if (maxX <= minX)
                maxX = minX + 1;
            if (maxY <= 0)
                maxY = 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            ChartArea chartArea = ChartAreas.Count > 0 ? ChartAreas[0] : null;
            Rectangle plot = PlotRectangle();
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            if (chartArea != null && !chartArea.BackColor.IsEmpty)
                using (var back = new SolidBrush(chartArea.BackColor))
                    g.FillRectangle(back, plot);
            List<Series> drawn = Drawn;
            if (drawn.Count > 0)
            {
                Ranges(drawn, out double minX, out double maxX, out double maxY);
                DrawGrid(g, chartArea, plot, minX, maxX, maxY);
                int count = drawn.Min(s => s.Points.Count);
                var below = new double[count];
                for (int n = 0; n < drawn.Count; n++)
                {
                    var top = new PointF[count];
                    var bottom = new PointF[count];
                    for (int i = 0; i < count; i++)
                    {
                        float x = plot.Left + (float)((drawn[n].Points[i].XValue - minX) / (maxX - minX) * plot.Width);
                        bottom[count - 1 - i] = new PointF(x, plot.Bottom - (float)(below[i] / maxY * plot.Height));
                        below[i] += drawn[n].Points[i].YValues[0];
                        top[i] = new PointF(x, plot.Bottom - (float)(below[i] / maxY * plot.Height));
                    }
                    using (var brush = new SolidBrush(SeriesColor(drawn[n], n)))
                    {
                        if (count == 1)
                            g.FillRectangle(brush, top[0].X - 2, top[0].Y, 4, bottom[0].Y - top[0].Y);
                        else
                            g.FillPolygon(brush, top.Concat(bottom).ToArray());
                    }
                }
            }
            g.DrawRectangle(Pens.Gray, plot);
            if (ShowsLegend)
                DrawLegend(g, plot);
        }

        private void DrawGrid(Graphics g, ChartArea chartArea, Rectangle plot, double minX, double maxX, double maxY)
        {
            Axis axisX = chartArea?.AxisX ?? new Axis();
            Axis axisY = chartArea?.AxisY ?? new Axis();
            using (var penX = GridPen(axisX.MajorGrid))
            using (var penY = GridPen(axisY.MajorGrid))
            {
                // There are always four grid intervals, with Y labels rounded to whole numbers and
                // X labels shown as short dates whatever XValueType says. The real chart picks its
                // own intervals and label formats.
                for (int i = 0; i <= 4; i++)
                {
                    float y = plot.Bottom - plot.Height * i / 4f;
                    g.DrawLine(penY, plot.Left, y, plot.Right, y);
                    string label = (maxY * i / 4).ToString("0");
                    SizeF size = g.MeasureString(label, axisY.LabelStyle.Font);
                    g.DrawString(label, axisY.LabelStyle.Font, Brushes.Black, plot.Left - size.Width - 2, y - size.Height / 2);

                    float x = plot.Left + plot.Width * i / 4f;
                    g.DrawLine(penX, x, plot.Top, x, plot.Bottom);
                    string date = DateTime.FromOADate(minX + (maxX - minX) * i / 4).ToShortDateString();
                    size = g.MeasureString(date, axisX.LabelStyle.Font);
                    g.DrawString(date, axisX.LabelStyle.Font, Brushes.Black, Math.Min(x - size.Width / 2, Width - size.Width), plot.Bottom + 2);
                }
            }
        }

        private static Pen GridPen(Grid grid)
        {
            var pen = new Pen(grid.LineColor);
            if (grid.LineDashStyle == ChartDashStyle.Dash)
                pen.DashStyle = DashStyle.Dash;
            else if (grid.LineDashStyle == ChartDashStyle.Dot)
                pen.DashStyle = DashStyle.Dot;
            else if (grid.LineDashStyle == ChartDashStyle.DashDot)
                pen.DashStyle = DashStyle.DashDot;
            else if (grid.LineDashStyle == ChartDashStyle.DashDotDot)
                pen.DashStyle = DashStyle.DashDotDot;
            return pen;
        }

        private Color SeriesColor(Series series, int index)
        {
            return series.Color.IsEmpty ? Palette[index % Palette.Length] : series.Color;
        }

        private void DrawLegend(Graphics g, Rectangle plot)
        {
            float y = plot.Top;
            for (int n = 0; n < Series.Count; n++)
            {
                if (!Series[n].IsVisibleInLegend)
                    continue;
                using (var brush = new SolidBrush(SeriesColor(Series[n], n)))
                    g.FillRectangle(brush, plot.Right + 8, y + 3, 10, 10);
                g.DrawString(Series[n].Name, Font, Brushes.Black, plot.Right + 22, y);
                y += Font.Height + 4;
            }
        }

        /// <summary>The data point whose X is nearest the mouse, when the mouse is over the plot.</summary>
        private HitTestResult HitTest(int x, int y)
        {
            // The only results are Nothing and DataPoint: any spot inside the plot counts as the
            // point nearest by X. The legend is never reported as LegendArea, which the real chart
            // does report.
            var result = new HitTestResult { ChartElementType = ChartElementType.Nothing };
            Rectangle plot = PlotRectangle();
            List<Series> drawn = Drawn;
            if (!plot.Contains(x, y) || drawn.Count == 0)
                return result;
            Ranges(drawn, out double minX, out double maxX, out double maxY);
            double value = minX + (x - plot.Left) * (maxX - minX) / plot.Width;
            int count = drawn.Min(s => s.Points.Count);
            result.ChartElementType = ChartElementType.DataPoint;
            result.PointIndex = Enumerable.Range(0, count).OrderBy(i => Math.Abs(drawn[0].Points[i].XValue - value)).First();
            return result;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var args = new ToolTipEventArgs(e.X, e.Y, HitTest(e.X, e.Y));
            GetToolTipText?.Invoke(this, args);
            if (args.Text != _shownTip)
            {
                _shownTip = args.Text;
                _toolTip.SetToolTip(this, args.Text);
            }
        }
    }
}
