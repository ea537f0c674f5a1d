/*
 * Shows a fixed-size window holding one ScottPlot control, on which drawScatterplotChart draws
 * confusion-matrix points as red dots with black lines through the origin and caller-chosen axis
 * limits.
 */
namespace TexMiLAB
{
    using ScottPlot;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using RENRENIA.evaluation;

    public class ViewerChart : Form
    {
        private System.ComponentModel.IContainer components;
        private FormsPlot scatterPlotChart;

        public ViewerChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call clears the plot first, so points from an earlier call are replaced rather than
        /// added to, and minX through maxY fix the visible range wherever the points fall.
        /// </summary>
        public void drawScatterplotChart(List<ConfusionMatrix.ScatterplotValue> data,
                                     double minX, double maxX, double minY, double maxY)
        {
            scatterPlotChart.Plot.Clear();
            scatterPlotChart.Plot.AddText("default", 0, 0, size: 10, color: Color.White);
            // ScottPlot takes parallel coordinate arrays, so the list is copied into them element
            // by element using the shared index i.
            double[] x = new double[data.Count];
            double[] y = new double[data.Count];

            int i = 0;

            foreach (ConfusionMatrix.ScatterplotValue item in data)
            {
                x[i] = item.X;
                y[i] = item.Y;
                i++;
            }

            // A line width of 0 leaves only the 8-pixel markers, so the points are drawn without
            // connecting lines.
            scatterPlotChart.Plot.AddScatter(x, y, color: Color.Red, lineWidth: 0, markerSize: 8, markerShape: MarkerShape.filledCircle, lineStyle: LineStyle.Solid);

            scatterPlotChart.Plot.AddVerticalLine(0, color: Color.Black, lineWidth: 1, style: LineStyle.Solid);
            scatterPlotChart.Plot.AddHorizontalLine(0, color: Color.Black, lineWidth: 1, style: LineStyle.Solid);
            scatterPlotChart.Plot.Benchmark(false);

            // Set after all plottables are added, so the caller's range fixes the view.
            scatterPlotChart.Plot.SetAxisLimits(minX, maxX, minY, maxY);
            scatterPlotChart.Plot.XAxis.Ticks(true);
            scatterPlotChart.Plot.YAxis.Ticks(true);

            // Nothing added above appears until Render redraws the control.
            scatterPlotChart.Render();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            scatterPlotChart = new FormsPlot();
            SuspendLayout();
            // 
            // scatterPlotChart
            // 
            scatterPlotChart.BackColor = Color.White;
            scatterPlotChart.Location = new Point(12, 12);
            scatterPlotChart.Name = "scatterPlotChart";
            scatterPlotChart.Size = new Size(1011, 595);
            scatterPlotChart.TabIndex = 30;
            // 
            // ViewerChart
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1035, 619);
            Controls.Add(scatterPlotChart);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ViewerChart";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Chart Viewer";
            ResumeLayout(false);
        }
    }
}
