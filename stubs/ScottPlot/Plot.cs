// Stand-in for ScottPlot 4: Plot (the plottables, axis limits, pixel/coordinate conversion, PNG export) and its axes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using ScottPlot.Plottable;

namespace ScottPlot
{
    public class AxisDimensions
    {
        /// <summary>Pixels per unit of data along this axis, as last laid out.</summary>
        public double PxPerUnit { get; internal set; } = 1;
    }

    public class Axis
    {
        public AxisDimensions Dims { get; } = new AxisDimensions();
        internal bool ShowTicks = true;

        public void Ticks(bool enable) { ShowTicks = enable; }
    }

    public class Plot
    {
        private readonly List<IPlottable> plottables = new List<IPlottable>();
        private double xMin = -10, xMax = 10, yMin = -10, yMax = 10;
        private bool limitsSet;
        private int width, height;
        internal bool ShowBenchmark;

        public Axis XAxis { get; } = new Axis();
        public Axis YAxis { get; } = new Axis();

        public Plot(int width = 800, int height = 600)
        {
            Resize(width, height);
        }

        internal void Resize(int width, int height)
        {
            this.width = Math.Max(width, 100);
            this.height = Math.Max(height, 100);
            layout();
        }

        public void Clear()
        {
            plottables.Clear();
            limitsSet = false;
        }

        public Text AddText(string label, double x, double y, float size = 12, Color? color = null)
        {
            Text t = new Text { Label = label, X = x, Y = y, FontSize = size, Color = color ?? Color.Black };
            plottables.Add(t);
            return t;
        }

        public ScatterPlot AddScatter(double[] xs, double[] ys, Color? color = null, float lineWidth = 1, float markerSize = 5,
            MarkerShape markerShape = MarkerShape.filledCircle, LineStyle lineStyle = LineStyle.Solid, string label = null)
        {
            ScatterPlot s = new ScatterPlot(xs, ys)
            {
                Color = color ?? Color.Blue, LineWidth = lineWidth, MarkerSize = markerSize,
                MarkerShape = markerShape, LineStyle = lineStyle, Label = label
            };
            plottables.Add(s);
            return s;
        }

        public VLine AddVerticalLine(double x, Color? color = null, float lineWidth = 1, LineStyle style = LineStyle.Solid)
        {
            VLine v = new VLine { X = x, Color = color ?? Color.Black, LineWidth = lineWidth, LineStyle = style };
            plottables.Add(v);
            return v;
        }

        public HLine AddHorizontalLine(double y, Color? color = null, float lineWidth = 1, LineStyle style = LineStyle.Solid)
        {
            HLine h = new HLine { Y = y, Color = color ?? Color.Black, LineWidth = lineWidth, LineStyle = style };
            plottables.Add(h);
            return h;
        }

        public IPlottable[] GetPlottables() { return plottables.ToArray(); }

        /// <summary>
        /// Only stores the flag, which Render never reads, so no timing text is drawn; ScottPlot 4
        /// draws the render time on the plot.
        /// </summary>
        public void Benchmark(bool enable = true) { ShowBenchmark = enable; }

        public void SetAxisLimits(double xMin, double xMax, double yMin, double yMax)
        {
            if (xMax <= xMin || yMax <= yMin) { throw new ArgumentException("axis limits must span a positive range"); }
            this.xMin = xMin; this.xMax = xMax; this.yMin = yMin; this.yMax = yMax;
            limitsSet = true;
            layout();
        }

        /// <summary>Data X coordinate under a pixel column of the control.</summary>
        public double GetCoordinateX(float pixelX)
        {
            PlotDimensions d = dims();
            return d.XMin + (pixelX - d.DataLeft) / d.DataWidth * (d.XMax - d.XMin);
        }

        /// <summary>Data Y coordinate under a pixel row of the control.</summary>
        public double GetCoordinateY(float pixelY)
        {
            PlotDimensions d = dims();
            return d.YMax - (pixelY - d.DataTop) / d.DataHeight * (d.YMax - d.YMin);
        }

        /// <summary>Draws the plot into a PNG file and returns its path.</summary>
        public string SaveFig(string filePath)
        {
            // written through a managed stream, which takes the path as the runtime maps it (GDI+ would take it as it is)
            using (Bitmap bmp = Render())
            using (System.IO.FileStream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
            {
                // Writes PNG data whatever the extension of filePath; ScottPlot 4 picks the image
                // format from the extension.
                bmp.Save(stream, ImageFormat.Png);
            }
            return filePath;
        }

        public Bitmap Render()
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Render(g);
            }
            return bmp;
        }

        internal void Render(Graphics g)
        {
            if (!limitsSet) { autoAxis(); }
            PlotDimensions d = dims();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(Color.White);
            using (Pen frame = new Pen(Color.Black, 1))
            {
                g.DrawRectangle(frame, d.DataLeft, d.DataTop, d.DataWidth, d.DataHeight);
            }
            drawTicks(g, d);
            g.SetClip(new RectangleF(d.DataLeft, d.DataTop, d.DataWidth, d.DataHeight));
            foreach (IPlottable p in plottables.Where(p => p.IsVisible)) { p.Render(g, d); }
            g.ResetClip();
        }

        void drawTicks(Graphics g, PlotDimensions d)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 10, GraphicsUnit.Pixel))
            using (Pen pen = new Pen(Color.Black, 1))
            {
                // Ticks are n + 1 evenly spaced values across the limits, so for -10..10 they fall
                // every 4 units; ScottPlot 4 picks rounded tick spacings.
                const int n = 5;
                for (int i = 0; i <= n; i++)
                {
                    if (XAxis.ShowTicks)
                    {
                        double x = d.XMin + (d.XMax - d.XMin) * i / n;
                        float px = d.GetPixelX(x);
                        g.DrawLine(pen, px, d.DataTop + d.DataHeight, px, d.DataTop + d.DataHeight + 4);
                        g.DrawString(x.ToString("0.##"), font, Brushes.Black, px - 10, d.DataTop + d.DataHeight + 6);
                    }
                    if (YAxis.ShowTicks)
                    {
                        double y = d.YMin + (d.YMax - d.YMin) * i / n;
                        float py = d.GetPixelY(y);
                        g.DrawLine(pen, d.DataLeft - 4, py, d.DataLeft, py);
                        g.DrawString(y.ToString("0.##"), font, Brushes.Black, 2, py - 6);
                    }
                }
            }
        }

        void autoAxis()
        {
            List<double> xs = new List<double>(), ys = new List<double>();
            // Only scatter series count toward the automatic limits, with a 5% margin on both
            // axes; ScottPlot 4 also fits texts and axis lines and by default pads Y by 10%.
            foreach (ScatterPlot s in plottables.OfType<ScatterPlot>()) { xs.AddRange(s.Xs); ys.AddRange(s.Ys); }
            if (xs.Count == 0) { return; }
            double x0 = xs.Min(), x1 = xs.Max(), y0 = ys.Min(), y1 = ys.Max();
            double mx = (x1 - x0) * 0.05, my = (y1 - y0) * 0.05;
            if (x1 - x0 == 0) { mx = 1; }
            if (y1 - y0 == 0) { my = 1; }
            xMin = x0 - mx; xMax = x1 + mx; yMin = y0 - my; yMax = y1 + my;
            layout();
        }

        PlotDimensions dims()
        {
            // The data area sits at fixed margins of 45 px left, 10 top, 10 right and 30 bottom;
            // ScottPlot 4 sizes them from its axis labels and ticks.
            return new PlotDimensions
            {
                DataLeft = 45, DataTop = 10, DataWidth = width - 55, DataHeight = height - 40,
                XMin = xMin, XMax = xMax, YMin = yMin, YMax = yMax
            };
        }

        void layout()
        {
            PlotDimensions d = dims();
            XAxis.Dims.PxPerUnit = d.DataWidth / (xMax - xMin);
            YAxis.Dims.PxPerUnit = d.DataHeight / (yMax - yMin);
        }
    }
}
