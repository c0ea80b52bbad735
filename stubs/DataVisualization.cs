// Replacement for System.Windows.Forms.DataVisualization (Microsoft Chart Controls): Mono's
// assembly of that name is a skeleton (Chart.BeginInit throws NotImplementedException and nothing
// is drawn). It holds only the members F_Stats uses, drawing with GDI+:
//   Chart          a control drawing its titles, its series (Column or Pie) and a legend
//   ChartArea      named area; AxisX.Interval and AxisX.CustomLabels (month names under columns)
//   Series         Name, ChartType, ChartArea, Legend, LegendText, IsValueShownAsLabel, Points
//   DataPoint      X label and Y value; AddXY and DataBindY read numbers with a dot or a comma

using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Stands in for the chart library with a control that repaints whenever its collections change
    /// and draws every series into one rectangle. Unlike the library, it keeps no separate chart
    /// areas, draws several column series over one another in the first palette colour, clips
    /// negative values to zero and draws a legend only beside pie series.
    /// </summary>
    public enum SeriesChartType { Point = 0, Line = 3, Column = 10, Pie = 17 }

    public enum LabelMarkStyle { None, SideMark, LineSideMark, Box }

    public class CustomLabel
    {
        public double FromPosition, ToPosition;
        public string Text;
        /// <summary>
        /// The row index and mark style are ignored here, while the library keeps them as the
        /// label's row and mark.
        /// </summary>
        public CustomLabel(double fromPosition, double toPosition, string text, int rowIndex, LabelMarkStyle markStyle)
        {
            FromPosition = fromPosition; ToPosition = toPosition; Text = text;
        }
    }

    public class Axis
    {
        /// <summary>
        /// Interval is stored but never read when drawing, while the library spaces axis labels and
        /// grid lines by it; here the value axis always gets five equal steps up to the largest
        /// value.
        /// </summary>
        public double Interval { get; set; }
        public Collection<CustomLabel> CustomLabels { get; } = new Collection<CustomLabel>();
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
    }

    public class Legend { public string Name { get; set; } }

    public class Title
    {
        public string Text { get; set; }
        public Title(string text) { Text = text; }
    }

    /// <summary>Collection that repaints its chart on every change.</summary>
    public class ChartCollection<T> : Collection<T>
    {
        internal Control Owner;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(item); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Owner?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Owner?.Invalidate(); }
        protected virtual void Changed(T item) { Owner?.Invalidate(); }
    }

    public class TitleCollection : ChartCollection<Title>
    {
        public Title Add(string text) { Title t = new Title(text); Add(t); return t; }
    }

    public class SeriesCollection : ChartCollection<Series>
    {
        public Series this[string name] => this.First(s => s.Name == name);
        protected override void Changed(Series item) { item.Points.Owner = Owner; base.Changed(item); }
    }

    public class DataPoint
    {
        public string AxisLabel;
        public double YValue;
    }

    public class DataPointCollection : ChartCollection<DataPoint>
    {
        static double ToDouble(object o)
        {
            if (o == null) return 0;
            if (o is IConvertible && !(o is string)) return Convert.ToDouble(o, CultureInfo.InvariantCulture);
            double d;
            double.TryParse(o.ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            return d;
        }

        /// <summary>
        /// Returns the new point, where the library returns its index; the x value always becomes
        /// the axis label text, even a number the library would keep as the X value.
        /// </summary>
        public DataPoint AddXY(object xValue, params object[] yValue)
        {
            DataPoint p = new DataPoint { AxisLabel = xValue?.ToString() ?? "", YValue = yValue.Length > 0 ? ToDouble(yValue[0]) : 0 };
            Add(p);
            return p;
        }

        /// <summary>
        /// Only the first enumerable is read, each item giving one point's single Y value; the
        /// library reads further enumerables as further Y values of each point.
        /// </summary>
        public void DataBindY(params IEnumerable[] yValue)
        {
            Clear();
            foreach (object o in yValue[0])
                Add(new DataPoint { AxisLabel = "", YValue = ToDouble(o) });
        }
    }

    public class Series
    {
        public string Name { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.LightSeaGreen, Color.HotPink, Color.SlateGray, Color.YellowGreen };

        public ChartCollection<ChartArea> ChartAreas { get; } = new ChartCollection<ChartArea>();
        public ChartCollection<Legend> Legends { get; } = new ChartCollection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public TitleCollection Titles { get; } = new TitleCollection();

        public Chart()
        {
            ChartAreas.Owner = Legends.Owner = Series.Owner = Titles.Owner = this;
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        static string Num(double v) => v.ToString("0.##", CultureInfo.CurrentCulture);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Rectangle r = ClientRectangle;
            r.Inflate(-10, -10);
            foreach (Title t in Titles)
            {
                SizeF sz = g.MeasureString(t.Text, Font);
                g.DrawString(t.Text, Font, Brushes.Black, r.Left + (r.Width - sz.Width) / 2, r.Top);
                r.Y += (int)sz.Height + 4; r.Height -= (int)sz.Height + 4;
            }
            foreach (Series s in Series)
            {
                if (s.Points.Count == 0) continue;
                if (s.ChartType == SeriesChartType.Pie) DrawPie(g, s, r);
                else DrawColumns(g, s, r, ChartAreas.FirstOrDefault(a => a.Name == s.ChartArea));
            }
        }

        void DrawPie(Graphics g, Series s, Rectangle r)
        {
            if (Legends.Count > 0)
            {
                int lw = Math.Min(220, r.Width / 3), y = r.Top;
                for (int i = 0; i < s.Points.Count; i++, y += 18)
                {
                    g.FillRectangle(new SolidBrush(Palette[i % Palette.Length]), r.Right - lw, y + 2, 12, 12);
                    g.DrawString(s.Points[i].AxisLabel, Font, Brushes.Black, r.Right - lw + 16, y);
                }
                r.Width -= lw + 10;
            }
            int d = Math.Min(r.Width, r.Height);
            Rectangle pie = new Rectangle(r.Left + (r.Width - d) / 2, r.Top + (r.Height - d) / 2, d, d);
            double total = s.Points.Sum(p => Math.Max(0, p.YValue));
            if (total <= 0 || d <= 0) return;
            float start = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                float sweep = (float)(360 * Math.Max(0, s.Points[i].YValue) / total);
                g.FillPie(new SolidBrush(Palette[i % Palette.Length]), pie, start, sweep);
                g.DrawPie(Pens.White, pie, start, sweep);
                double mid = (start + sweep / 2) * Math.PI / 180;
                string text = s.IsValueShownAsLabel ? Num(s.Points[i].YValue) : s.Points[i].AxisLabel;
                SizeF sz = g.MeasureString(text, Font);
                g.DrawString(text, Font, Brushes.Black, (float)(pie.Left + d / 2 + Math.Cos(mid) * d / 3 - sz.Width / 2), (float)(pie.Top + d / 2 + Math.Sin(mid) * d / 3 - sz.Height / 2));
                start += sweep;
            }
        }

        void DrawColumns(Graphics g, Series s, Rectangle r, ChartArea area)
        {
            double max = Math.Max(1, s.Points.Max(p => p.YValue));
            Rectangle plot = new Rectangle(r.Left + 70, r.Top + 10, r.Width - 80, r.Height - 40);
            for (int k = 0; k <= 5; k++)
            {
                int y = plot.Bottom - plot.Height * k / 5;
                g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                string v = Num(max * k / 5);
                g.DrawString(v, Font, Brushes.Black, plot.Left - g.MeasureString(v, Font).Width - 4, y - 7);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            float w = (float)plot.Width / s.Points.Count;
            for (int i = 0; i < s.Points.Count; i++)
            {
                float h = (float)(plot.Height * Math.Max(0, s.Points[i].YValue) / max);
                g.FillRectangle(new SolidBrush(Palette[0]), plot.Left + i * w + w * 0.15f, plot.Bottom - h, w * 0.7f, h);
                CustomLabel cl = area?.AxisX.CustomLabels.FirstOrDefault(c => c.FromPosition <= i + 1 && i + 1 <= c.ToPosition);
                string label = cl != null ? cl.Text : s.Points[i].AxisLabel;
                SizeF sz = g.MeasureString(label, Font);
                g.DrawString(label, Font, Brushes.Black, plot.Left + i * w + (w - sz.Width) / 2, plot.Bottom + 4);
                if (s.IsValueShownAsLabel)
                    g.DrawString(Num(s.Points[i].YValue), Font, Brushes.Black, plot.Left + i * w + w * 0.15f, plot.Bottom - h - 16);
            }
        }
    }
}
