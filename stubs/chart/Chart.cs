// Stand-in for the chart control of System.Windows.Forms.DataVisualization, which Mono ships
// only as empty members that throw NotImplementedException. Built in place of the real library
// on hosts other than Windows (src/integritydl.csproj). It keeps the members Form1 uses and draws
// the first series as a filled line with the axis labels that FormatNumber gives.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Plain lists and properties hold what Form1 sets. The chart paints on demand and asks
    /// FormatNumber for each axis label, and ChartAreaCollection.Add links each area back to its
    /// chart.
    /// </summary>
    public enum SeriesChartType { SplineArea }

    public class FormatNumberEventArgs : EventArgs
    {
        public string Format { get; set; }
        public double Value { get; set; }
        public string LocalizedValue { get; set; }
    }

    public class DataPoint
    {
        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : List<DataPoint>
    {
        public void Add(params double[] y)
        {
            Add(new DataPoint { YValues = y });
        }
    }

    public class Series
    {
        public bool IsVisibleInLegend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();
        public Color LineColor { get; set; }
        /// <summary>
        /// Starts at 0 here; the library's Minimum starts at NaN, meaning automatic.
        /// </summary>
        public double Minimum { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public bool IsReversed { get; set; }
    }

    public class ChartArea
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        internal Chart chart;

        /// <summary>
        /// The library recalculates the axis scales here; this stub only repaints.
        /// </summary>
        public void RecalculateAxesScale()
        {
            chart?.Invalidate();
        }
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        public new void Add(ChartArea chartArea)
        {
            chartArea.chart = chart;
            base.Add(chartArea);
        }
    }

    public class Chart : Control
    {
        public List<Series> Series { get; } = new List<Series>();
        public ChartAreaCollection ChartAreas { get; }
        public event EventHandler<FormatNumberEventArgs> FormatNumber;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            DoubleBuffered = true;
        }

        string label(Axis axis, double value)
        {
            // LocalizedValue starts as value.ToString() and ignores Format; the library hands over
            // the value already formatted.
            FormatNumberEventArgs e = new FormatNumberEventArgs { Format = axis.LabelStyle.Format, Value = value, LocalizedValue = value.ToString() };
            FormatNumber?.Invoke(this, e);
            return e.LocalizedValue;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Series.Count == 0 || ChartAreas.Count == 0 || Series[0].Points.Count < 2)
            {
                return;
            }
            ChartArea area = ChartAreas[0];
            List<DataPoint> points = Series[0].Points;
            double max = Math.Max(1, points.Max(p => p.YValues[0]));
            Rectangle plot = new Rectangle(60, 10, Width - 70, Height - 35);
            using (Pen axisPen = new Pen(area.AxisY.LineColor))
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (Brush fill = new SolidBrush(Series[0].Color))
            {
                PointF[] polygon = new PointF[points.Count + 2];
                for (int i = 0; i < points.Count; i++)
                {
                    int x = area.AxisX.IsReversed ? points.Count - 1 - i : i;
                    polygon[i + 1] = new PointF(plot.Left + plot.Width * x / (points.Count - 1f), (float)(plot.Bottom - plot.Height * points[i].YValues[0] / max));
                }
                polygon[0] = new PointF(polygon[1].X, plot.Bottom);
                polygon[points.Count + 1] = new PointF(polygon[points.Count].X, plot.Bottom);
                e.Graphics.FillPolygon(fill, polygon);
                e.Graphics.DrawRectangle(axisPen, plot);
                e.Graphics.DrawString(label(area.AxisY, max), Font, textBrush, 0, plot.Top);
                e.Graphics.DrawString(label(area.AxisY, 0), Font, textBrush, 0, plot.Bottom - Font.Height);
                float firstX = area.AxisX.IsReversed ? plot.Right - 30 : plot.Left;
                e.Graphics.DrawString(label(area.AxisX, area.AxisX.Minimum), Font, textBrush, firstX, plot.Bottom + 2);
                e.Graphics.DrawString(label(area.AxisX, points.Count), Font, textBrush, plot.Left + plot.Right - 30 - firstX, plot.Bottom + 2);
            }
        }
    }
}
