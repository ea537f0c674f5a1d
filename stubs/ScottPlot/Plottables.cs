// Stand-in for ScottPlot 4: the plottables (scatter series, texts, axis lines) the TexMiLAB charts add to a plot.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ScottPlot
{
    /// <summary>
    /// Only seven marker shapes exist in this stub. ScottPlot 4's MarkerShape has more, such as
    /// cross and asterisk, and those cannot be chosen here.
    /// </summary>
    public enum MarkerShape { none, filledCircle, filledSquare, openCircle, openSquare, filledDiamond, openDiamond }

    public enum LineStyle { None, Solid, Dash, DashDot, DashDotDot, Dot }
}

namespace ScottPlot.Plottable
{
    public interface IPlottable
    {
        bool IsVisible { get; set; }
        void Render(Graphics g, PlotDimensions dims);
    }

    /// <summary>Pixel geometry of the data area: converts coordinates to pixels.</summary>
    public class PlotDimensions
    {
        public float DataLeft, DataTop, DataWidth, DataHeight;
        public double XMin, XMax, YMin, YMax;

        public float GetPixelX(double x) { return (float)(DataLeft + (x - XMin) / (XMax - XMin) * DataWidth); }
        public float GetPixelY(double y) { return (float)(DataTop + (YMax - y) / (YMax - YMin) * DataHeight); }

        internal static DashStyle Dash(ScottPlot.LineStyle style)
        {
            switch (style)
            {
                case ScottPlot.LineStyle.Dash: return DashStyle.Dash;
                case ScottPlot.LineStyle.DashDot: return DashStyle.DashDot;
                case ScottPlot.LineStyle.DashDotDot: return DashStyle.DashDotDot;
                case ScottPlot.LineStyle.Dot: return DashStyle.Dot;
                default: return DashStyle.Solid;
            }
        }
    }

    public class ScatterPlot : IPlottable
    {
        /// <summary>
        /// In this stub these fields start at zero, none and LineStyle.None, so a scatter built
        /// only with the constructor draws neither a line nor markers. ScottPlot 4's ScatterPlot
        /// instead starts with a solid one-pixel line and filled-circle markers.
        /// </summary>
        public double[] Xs;
        public double[] Ys;
        public Color Color;
        public float LineWidth;
        public float MarkerSize;
        public ScottPlot.MarkerShape MarkerShape;
        public ScottPlot.LineStyle LineStyle;
        public string Label;
        public bool IsVisible { get; set; } = true;

        public ScatterPlot(double[] xs, double[] ys)
        {
            if (xs == null || ys == null || xs.Length != ys.Length) { throw new ArgumentException("xs and ys must have the same length"); }
            Xs = xs;
            Ys = ys;
        }

        public void Render(Graphics g, PlotDimensions dims)
        {
            if (LineWidth > 0 && LineStyle != ScottPlot.LineStyle.None && Xs.Length > 1)
            {
                PointF[] points = new PointF[Xs.Length];
                for (int i = 0; i < Xs.Length; i++) { points[i] = new PointF(dims.GetPixelX(Xs[i]), dims.GetPixelY(Ys[i])); }
                using (Pen pen = new Pen(Color, LineWidth) { DashStyle = PlotDimensions.Dash(LineStyle) })
                {
                    g.DrawLines(pen, points);
                }
            }
            if (MarkerSize <= 0 || MarkerShape == ScottPlot.MarkerShape.none) { return; }
            float r = MarkerSize / 2;
            using (Brush brush = new SolidBrush(Color))
            using (Pen pen = new Pen(Color, 1))
            {
                for (int i = 0; i < Xs.Length; i++)
                {
                    float px = dims.GetPixelX(Xs[i]);
                    float py = dims.GetPixelY(Ys[i]);
                    RectangleF rect = new RectangleF(px - r, py - r, MarkerSize, MarkerSize);
                    PointF[] diamond = { new PointF(px, py - r), new PointF(px + r, py), new PointF(px, py + r), new PointF(px - r, py) };
                    switch (MarkerShape)
                    {
                        case ScottPlot.MarkerShape.filledCircle: g.FillEllipse(brush, rect); break;
                        case ScottPlot.MarkerShape.openCircle: g.DrawEllipse(pen, rect); break;
                        case ScottPlot.MarkerShape.filledSquare: g.FillRectangle(brush, rect); break;
                        case ScottPlot.MarkerShape.openSquare: g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height); break;
                        case ScottPlot.MarkerShape.filledDiamond: g.FillPolygon(brush, diamond); break;
                        case ScottPlot.MarkerShape.openDiamond: g.DrawPolygon(pen, diamond); break;
                    }
                }
            }
        }
    }

    public class Text : IPlottable
    {
        public string Label;
        public double X;
        public double Y;
        public float FontSize = 12;
        public Color Color = Color.Black;
        public bool IsVisible { get; set; } = true;

        public void Render(Graphics g, PlotDimensions dims)
        {
            if (string.IsNullOrEmpty(Label)) { return; }
            using (Font font = new Font(FontFamily.GenericSansSerif, FontSize, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(Color))
            {
                SizeF size = g.MeasureString(Label, font);
                // the text sits on its (X, Y) point, growing right and up
                g.DrawString(Label, font, brush, dims.GetPixelX(X), dims.GetPixelY(Y) - size.Height);
            }
        }
    }

    public class VLine : IPlottable
    {
        public double X;
        public Color Color = Color.Black;
        public float LineWidth = 1;
        public ScottPlot.LineStyle LineStyle = ScottPlot.LineStyle.Solid;
        public bool IsVisible { get; set; } = true;

        public void Render(Graphics g, PlotDimensions dims)
        {
            float px = dims.GetPixelX(X);
            using (Pen pen = new Pen(Color, LineWidth) { DashStyle = PlotDimensions.Dash(LineStyle) })
            {
                g.DrawLine(pen, px, dims.DataTop, px, dims.DataTop + dims.DataHeight);
            }
        }
    }

    public class HLine : IPlottable
    {
        public double Y;
        public Color Color = Color.Black;
        public float LineWidth = 1;
        public ScottPlot.LineStyle LineStyle = ScottPlot.LineStyle.Solid;
        public bool IsVisible { get; set; } = true;

        public void Render(Graphics g, PlotDimensions dims)
        {
            float py = dims.GetPixelY(Y);
            using (Pen pen = new Pen(Color, LineWidth) { DashStyle = PlotDimensions.Dash(LineStyle) })
            {
                g.DrawLine(pen, dims.DataLeft, py, dims.DataLeft + dims.DataWidth, py);
            }
        }
    }
}
