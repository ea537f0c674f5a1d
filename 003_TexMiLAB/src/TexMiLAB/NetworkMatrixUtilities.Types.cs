/*
 * Nested data holders for the form: one pairs a source and target name with a score, the other
 * keeps an X and Y pair that private setters fix at construction.
 */
using System.Windows.Forms;
using System.Xml.Linq;
using ScottPlot;

namespace TexMiLAB
{
    public partial class NetworkMatrixUtilities : MetroFramework.Forms.MetroForm
    {
        private class result
        {

            public string source { get; set; }
            public string target { get; set; }
            public double score { get; set; }

            /// <summary>
            /// Stores each argument as given, with no checks, so null names or any score are kept.
            /// </summary>
            public result(string source, string target, double score)
            {
                this.source = source;
                this.target = target;
                this.score = score;
            }
        }

        internal class Item
        {

            public double X { get; private set; }
            public double Y { get; private set; }
            public Item(double x, double y)
            {
                X = x;
                Y = y;
            }
        }

    }
}
