// Stand-in for Accord.NET (not served): Accord.Statistics.Visualizations.Scatterplot, the x/y points of a plot.
namespace Accord.Statistics.Visualizations
{
    public class Scatterplot
    {
        public Scatterplot(string title, double[] x, double[] y)
        {
            Title = title;
            XAxis = x;
            YAxis = y;
        }

        public string Title { get; }
        public double[] XAxis { get; }
        public double[] YAxis { get; }
    }
}
