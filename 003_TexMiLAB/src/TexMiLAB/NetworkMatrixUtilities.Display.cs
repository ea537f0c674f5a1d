/*
 * Helpers for a form: they find the scatter-plot point closest to a position, write exploration
 * results into a text box as tab-separated rows, and pick a color from a number. They also sync
 * panel visibility to toggles and release the form's components on disposal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;
using ScottPlot;
using ScottPlot.Plottable;

namespace TexMiLAB
{
    public partial class NetworkMatrixUtilities : MetroForm
    {
        /// <summary>
        /// Linear scan over every point; the series must hold at least one point or items[0]
        /// throws. On ties the earlier index wins because only a strictly smaller distance replaces
        /// it.
        /// </summary>
        private (double xpos, double ypos, int nearestPoint, double distanceSquared) GetNearestPoint(ScatterPlot series, double x, double y, double xyRatio = 1)
        {
            //start by bundling X and Y together
            var items = Enumerable.Zip(series.Xs, series.Ys, (first, second) => (first, second)).ToList();

            double xyRatioSquared = xyRatio * xyRatio;
            // xyRatio weights horizontal gaps. From (0,0) with ratio 3, point (1,0) scores 9 and
            // point (0,2) scores 4, so (0,2) wins. Squared values keep the same order as true
            // distances without a square root.
            double pointDistanceSquared(double x1, double y1) => (x1 - x) * (x1 - x) * xyRatioSquared + (y1 - y) * (y1 - y);

            //distance^2 from (x, y) to item1
            double closestPointDistanceSquared = pointDistanceSquared(items[0].first, items[0].second);
            int closestPointIndex = 0;

            // now look for items that are closer
            for (int i = 1; i < items.Count; i++)
            {
                double nextPointDistanceSquared = pointDistanceSquared(items[i].first, items[i].second);
                if (nextPointDistanceSquared < closestPointDistanceSquared)
                {
                    closestPointIndex = i;
                    closestPointDistanceSquared = nextPointDistanceSquared;
                }
            }

            // The fourth item is still the squared, ratio-weighted distance.
            return (series.Xs[closestPointIndex], series.Ys[closestPointIndex], closestPointIndex, closestPointDistanceSquared);
        }

        private void showExploreData(string[] words)
        {
            Explore_txtResult.Text = "";
            // The header row is written only when there are rows, so empty input leaves the box
            // blank while the label reads "0 records".
            if (words.Length > 0)
            {
                Explore_txtResult.AppendText("word" + "\r\n");
            }
            foreach (string word in words)
            {
                Explore_txtResult.AppendText(word + "\r\n");
            }
            Explore_lbRecords.Text = words.Length + " records";
        }

        private void showExploreData(List<result> resultExploration)
        {
            Explore_txtResult.Text = "";
            if (resultExploration.Count > 0)
            {
                Explore_txtResult.AppendText("word1" + "\t" + "word2" + "\t" + "score" + "\r\n");
            }
            foreach (result item in resultExploration)
            {
                // Commas become dots so scores always use a dot decimal separator, even under
                // cultures that write a comma.
                Explore_txtResult.AppendText(item.source + "\t" + item.target + "\t" + item.score.ToString().Replace(",", ".") + "\r\n");
            }
            Explore_lbRecords.Text = resultExploration.Count + " records";
        }

        /// <summary>
        /// 2 gives green, 3 gives blue, and any other value falls back to red.
        /// </summary>
        private Color setColor(int x)
        {
            Color setCol = Color.Red;
            switch (x)
            {
                case 2:
                    setCol = Color.Green;
                    break;
                case 3:
                    setCol = Color.Blue;
                    break;
            }
            return setCol;
        }

        private void stateExplorePanels()
        {
            Explore_panelEmbeddings.Visible = Explore_toggleEmbeddings.Checked;
        }

        private void stateTransformPanels()
        {
            Transform_panelItems.Visible = Transform_toggleItems.Checked;
            Transform_panelDimensions.Visible = Transform_toggleDimensions.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, before the base form
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
