// Stand-in for the Chart control of System.Windows.Forms.DataVisualization, which Mono does not
// implement (it throws once a series is added) and which no registry serves for net48. It holds
// only what the Dashboard and GridAndPieFiller use: series bound to labels and values, painted as
// a plain doughnut with their labels, and the hit test that a click on a slice needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Pie,
        Doughnut
    }

    public enum ChartElementType
    {
        Nothing,
        DataPoint
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
        public object Tag { get; set; }
    }

    public class DataPointCollection : IEnumerable<DataPoint>
    {
        List<DataPoint> _points = new List<DataPoint>();
        internal Chart Chart { get; set; }

        public int Count { get { return _points.Count; } }

        public DataPoint this[int index] { get { return _points[index]; } }

        /// <summary>
        /// Replaces the points with one a pair: the x value's text is the label.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, IEnumerable yValues)
        {
            _points.Clear();
            // Only one list of y values is bound here, where the library's DataBindXY takes any
            // number of them.
            IEnumerator y = yValues.GetEnumerator();
            foreach (object x in xValue)
            {
                y.MoveNext();
                _points.Add(new DataPoint() { AxisLabel = Convert.ToString(x), YValues = new double[] { Convert.ToDouble(y.Current) } });
            }
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }

        public IEnumerator<DataPoint> GetEnumerator() { return _points.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _points.GetEnumerator(); }
    }

    public class Series
    {
        Dictionary<string, string> _customProperties = new Dictionary<string, string>();

        public Series()
        {
            Points = new DataPointCollection();
            // The default chart type here is Doughnut, while the library's Series defaults to
            // Column.
            ChartType = SeriesChartType.Doughnut;
        }

        public string Name { get; set; }
        public DataPointCollection Points { get; private set; }
        public SeriesChartType ChartType { get; set; }

        public string this[string name]
        {
            get { return _customProperties.ContainsKey(name) ? _customProperties[name] : null; }
            // Custom properties are only stored here: painting never reads them, while the library
            // uses such properties to style pie and doughnut slices and their labels.
            set { _customProperties[name] = value; }
        }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        List<Series> _series = new List<Series>();
        Chart _chart;

        internal SeriesCollection(Chart chart)
        {
            _chart = chart;
        }

        public Series this[int index] { get { return _series[index]; } }

        public Series this[string name]
        {
            get
            {
                Series s = _series.Find(x => x.Name == name);
                if (s == null)
                {
                    throw new ArgumentException("A series named '" + name + "' could not be found.");
                }
                return s;
            }
        }

        public void Add(Series series)
        {
            series.Points.Chart = _chart;
            _series.Add(series);
        }

        public IEnumerator<Series> GetEnumerator() { return _series.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _series.GetEnumerator(); }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public int PointIndex { get; set; }
    }

    /// <summary>
    /// Draws the first series as a doughnut in a square centred in the control, starting at the
    /// top and going clockwise, each slice labelled with its label and share.
    /// </summary>
    public class Chart : Control
    {
        static readonly Color[] Palette = new Color[] {
            Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick, Color.MediumPurple,
            Color.Goldenrod, Color.Teal, Color.IndianRed, Color.OliveDrab, Color.SlateGray };

        public Chart()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public SeriesCollection Series { get; private set; }

        Rectangle pieBounds()
        {
            // half the control, leaving room around it for the labels
            int size = Math.Min(Width, Height) / 2;
            return new Rectangle((Width - size) / 2, (Height - size) / 2, size, size);
        }

        double total()
        {
            double t = 0;
            foreach (DataPoint p in Series[0].Points)
            {
                t += p.YValues[0];
            }
            return t;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Series.Count() == 0 || total() <= 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Rectangle r = pieBounds();
            double t = total();
            float start = -90;
            int i = 0;
            // Only the first series is drawn here, and ChartType is never read, so a Pie series
            // gets the same hole as a Doughnut; the library draws a Pie series without a hole.
            foreach (DataPoint p in Series[0].Points)
            {
                float sweep = (float)(p.YValues[0] / t * 360);
                using (Brush b = new SolidBrush(Palette[i % Palette.Length]))
                {
                    g.FillPie(b, r, start, sweep);
                }
                g.DrawPie(Pens.White, r, start, sweep);
                start += sweep;
                i++;
            }
            Rectangle hole = r;
            hole.Inflate(-r.Width / 4, -r.Height / 4);
            using (Brush b = new SolidBrush(BackColor))
            {
                g.FillEllipse(b, hole);
            }

            start = -90;
            foreach (DataPoint p in Series[0].Points)
            {
                float sweep = (float)(p.YValues[0] / t * 360);
                double mid = (start + sweep / 2) * Math.PI / 180;
                float radius = r.Width / 2f + 8;
                PointF c = new PointF(r.X + r.Width / 2f + (float)Math.Cos(mid) * radius, r.Y + r.Height / 2f + (float)Math.Sin(mid) * radius);
                string text = p.AxisLabel + " (" + Math.Round(p.YValues[0] / t * 100) + "%)";
                SizeF size = g.MeasureString(text, Font);
                float x = Math.Cos(mid) < 0 ? c.X - size.Width : c.X;
                g.DrawString(text, Font, Brushes.Black, x, c.Y - size.Height / 2);
                start += sweep;
            }
        }

        /// <summary>
        /// The slice under the point, when the point is on the doughnut's ring.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            HitTestResult result = new HitTestResult() { ChartElementType = ChartElementType.Nothing, PointIndex = -1 };
            if (Series.Count() == 0 || total() <= 0)
            {
                return result;
            }
            Rectangle r = pieBounds();
            double dx = x - (r.X + r.Width / 2.0);
            double dy = y - (r.Y + r.Height / 2.0);
            double distance = Math.Sqrt(dx * dx + dy * dy);
            if (distance > r.Width / 2.0 || distance < r.Width / 4.0)
            {
                return result;
            }
            // degrees clockwise from the top, as the slices are drawn
            double angle = (Math.Atan2(dy, dx) * 180 / Math.PI + 90 + 360) % 360;
            double t = total();
            double start = 0;
            for (int i = 0; i < Series[0].Points.Count; i++)
            {
                start += Series[0].Points[i].YValues[0] / t * 360;
                if (angle < start)
                {
                    result.ChartElementType = ChartElementType.DataPoint;
                    result.PointIndex = i;
                    break;
                }
            }
            return result;
        }
    }
}
