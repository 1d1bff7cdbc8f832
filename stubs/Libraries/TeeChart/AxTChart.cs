// Stand-in for the TeeChart Pro ActiveX chart control (AxTeeChart.AxTChart, made by aximp from the TeeChart COM
// library), which cannot run under Mono: Mono's AxHost throws NotImplementedException and there is no COM on Linux.
// This is a plain managed Control that keeps its line series and their points and paints them as coloured lines with
// a legend of the series titles. OcxState (the saved ActiveX state from the form's .resx) is accepted and ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxTeeChart
{
    public class AxTChart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette =
        {
            Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal,
            Color.Brown, Color.Magenta, Color.Olive, Color.Navy, Color.Crimson, Color.DarkCyan
        };

        // Guards the series list and every series' points: the program changes series from worker threads.
        internal readonly object SyncRoot = new object();
        private readonly List<LineSeries> series = new List<LineSeries>();
        private int nextColor;

        public AxTChart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        /// <summary>Saved ActiveX state of the real control; kept only so the designer code can assign it.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public int SeriesCount
        {
            get { lock (SyncRoot) return series.Count; }
        }

        public TeeChart.ISeries Series(int index)
        {
            lock (SyncRoot) return series[index];
        }

        /// <summary>Appends an empty line series and returns its index.</summary>
        public int AddSeries()
        {
            int index;
            lock (SyncRoot)
            {
                series.Add(new LineSeries(this, Palette[nextColor++ % Palette.Length]));
                index = series.Count - 1;
            }
            Changed();
            return index;
        }

        /// <summary>Removes the series at index; later series move down one place.</summary>
        public void RemoveSeries(int index)
        {
            lock (SyncRoot) series.RemoveAt(index);
            Changed();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Asks for a repaint; safe to call from any thread.</summary>
        internal void Changed()
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke(new MethodInvoker(Invalidate));
            else Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle client = ClientRectangle;
            if (client.Width < 40 || client.Height < 40) return;

            // Snapshot under the lock, draw outside it.
            List<string> titles = new List<string>();
            List<Color> colors = new List<Color>();
            List<double[]> values = new List<double[]>();
            string firstLabel = null, lastLabel = null;
            lock (SyncRoot)
            {
                int longest = 0;
                foreach (LineSeries s in series)
                {
                    titles.Add(s.Title ?? "");
                    colors.Add(s.Color);
                    values.Add(s.Values.ToArray());
                    if (s.Labels.Count > longest)
                    {
                        longest = s.Labels.Count;
                        firstLabel = s.Labels[0];
                        lastLabel = s.Labels[longest - 1];
                    }
                }
            }

            double min = double.MaxValue, max = double.MinValue;
            int points = 0;
            foreach (double[] v in values)
            {
                foreach (double d in v)
                {
                    if (d < min) min = d;
                    if (d > max) max = d;
                }
                points = Math.Max(points, v.Length);
            }
            if (min > max) { min = 0; max = 1; }
            if (max - min < 1e-9) { min -= 1; max += 1; }

            Font font = Font;
            int lineHeight = font.Height + 2;

            // Legend on the right: a colour line and the series title per row.
            int legendWidth = 0;
            foreach (string t in titles)
                legendWidth = Math.Max(legendWidth, (int)g.MeasureString(t, font).Width + 30);
            legendWidth = Math.Min(legendWidth, client.Width / 3);

            const int ticks = 4;
            int left = 0;
            for (int i = 0; i <= ticks; i++)
                left = Math.Max(left, (int)g.MeasureString((min + (max - min) * i / ticks).ToString("0.##"), font).Width + 10);
            Rectangle plot = new Rectangle(client.Left + left, client.Top + 10,
                client.Width - left - legendWidth - 20, client.Height - 20 - lineHeight);
            if (plot.Width < 10 || plot.Height < 10) return;

            using (Pen axis = new Pen(Color.Gray))
            using (Pen grid = new Pen(Color.Gainsboro))
            using (Brush text = new SolidBrush(ForeColor))
            {
                for (int i = 0; i <= ticks; i++)
                {
                    int y = plot.Bottom - i * plot.Height / ticks;
                    double value = min + (max - min) * i / ticks;
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    string label = value.ToString("0.##");
                    SizeF size = g.MeasureString(label, font);
                    g.DrawString(label, font, text, plot.Left - size.Width - 4, y - size.Height / 2);
                }
                g.DrawRectangle(axis, plot);
                // X axis: the labels of the first and last point of the longest series.
                if (firstLabel != null)
                    g.DrawString(firstLabel, font, text, plot.Left, plot.Bottom + 2);
                if (lastLabel != null && points > 1)
                    g.DrawString(lastLabel, font, text, plot.Right - g.MeasureString(lastLabel, font).Width, plot.Bottom + 2);

                for (int s = 0; s < values.Count; s++)
                {
                    double[] v = values[s];
                    if (v.Length == 0) continue;
                    PointF[] line = new PointF[v.Length];
                    for (int i = 0; i < v.Length; i++)
                    {
                        float x = points > 1 ? plot.Left + (float)i * plot.Width / (points - 1) : plot.Left;
                        float y = plot.Bottom - (float)((v[i] - min) / (max - min) * plot.Height);
                        line[i] = new PointF(x, y);
                    }
                    using (Pen pen = new Pen(colors[s], 2))
                    {
                        if (line.Length > 1) g.DrawLines(pen, line);
                        else g.DrawEllipse(pen, line[0].X - 2, line[0].Y - 2, 4, 4);
                    }
                }

                int legendLeft = plot.Right + 10;
                for (int s = 0; s < titles.Count; s++)
                {
                    int y = plot.Top + s * lineHeight;
                    if (y + lineHeight > client.Bottom) break;
                    using (Pen pen = new Pen(colors[s], 2))
                        g.DrawLine(pen, legendLeft, y + lineHeight / 2, legendLeft + 16, y + lineHeight / 2);
                    g.DrawString(titles[s], font, text,
                        new RectangleF(legendLeft + 20, y, client.Right - legendLeft - 20, lineHeight));
                }
            }
        }

        /// <summary>One line series: its title, key text, colour and points.</summary>
        private class LineSeries : TeeChart.ISeries
        {
            private readonly AxTChart chart;
            private string title;
            internal readonly Color Color;
            internal readonly List<double> Values = new List<double>();
            internal readonly List<string> Labels = new List<string>();

            internal LineSeries(AxTChart chart, Color color)
            {
                this.chart = chart;
                Color = color;
            }

            public string Title
            {
                get { return title; }
                set { title = value; chart.Changed(); }
            }

            public string LabelsSource { get; set; }

            public void Clear()
            {
                lock (chart.SyncRoot)
                {
                    Values.Clear();
                    Labels.Clear();
                }
                chart.Changed();
            }

            public int Add(double value, string label)
            {
                int index;
                lock (chart.SyncRoot)
                {
                    Values.Add(value);
                    Labels.Add(label);
                    index = Values.Count - 1;
                }
                chart.Changed();
                return index;
            }

            public int Count
            {
                get { lock (chart.SyncRoot) return Values.Count; }
            }

            public double YValue(int index)
            {
                lock (chart.SyncRoot) return Values[index];
            }

            public void Delete(int index)
            {
                lock (chart.SyncRoot)
                {
                    Values.RemoveAt(index);
                    Labels.RemoveAt(index);
                }
                chart.Changed();
            }
        }
    }
}
