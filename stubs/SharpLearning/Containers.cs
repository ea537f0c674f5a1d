// Stand-in for SharpLearning (not served): SharpLearning.Containers / .Matrices / .Extensions — the row-major matrix of
// doubles, the probability prediction and the conversions of CSV rows into them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SharpLearning.Containers.Matrices;
using SharpLearning.InputOutput.Csv;

namespace SharpLearning.Containers.Matrices
{
    [Serializable]
    public class F64Matrix
    {
        private readonly double[] data;

        public F64Matrix(double[] data, int rows, int columns)
        {
            if (data.Length != rows * columns) throw new ArgumentException("The values do not fill a " + rows + " x " + columns + " matrix.");
            this.data = data;
            RowCount = rows;
            ColumnCount = columns;
        }

        public int RowCount { get; }
        public int ColumnCount { get; }

        public double At(int row, int column)
        {
            return data[row * ColumnCount + column];
        }

        public double[] Row(int index)
        {
            double[] row = new double[ColumnCount];
            Array.Copy(data, index * ColumnCount, row, 0, ColumnCount);
            return row;
        }
    }
}

namespace SharpLearning.Containers
{
    /// <summary>A predicted class with the probability of every class.</summary>
    [Serializable]
    public struct ProbabilityPrediction
    {
        public ProbabilityPrediction(double prediction, Dictionary<double, double> probabilities)
        {
            Prediction = prediction;
            Probabilities = probabilities;
        }

        public double Prediction { get; }
        public Dictionary<double, double> Probabilities { get; }
    }
}

namespace SharpLearning.Containers.Extensions
{
    public static class CsvRowExtensions
    {
        /// <summary>The rows' values (en-US numbers) as a matrix, one row per CSV row.</summary>
        public static F64Matrix ToF64Matrix(this IEnumerable<CsvRow> rows)
        {
            List<double> values = new List<double>();
            int count = 0, columns = 0;
            foreach (CsvRow row in rows)
            {
                columns = row.Values.Length;
                values.AddRange(row.Values.Select(parse));
                count++;
            }
            return new F64Matrix(values.ToArray(), count, columns);
        }

        /// <summary>The rows' single value (en-US number) as a vector.</summary>
        public static double[] ToF64Vector(this IEnumerable<CsvRow> rows)
        {
            return rows.Select(row =>
            {
                if (row.Values.Length != 1) throw new ArgumentException("A vector needs rows of one column.");
                return parse(row.Values[0]);
            }).ToArray();
        }

        private static double parse(string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
