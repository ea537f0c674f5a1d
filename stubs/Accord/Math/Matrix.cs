// Stand-in for Accord.NET (not served): the Accord.Math.Matrix helpers the suite calls (removing items, sums,
// cumulative sums, unit normalisation, transposition, rows and columns, minimum and maximum).
using System.Collections.Generic;

namespace Accord.Math
{
    public static class Matrix
    {
        /// <summary>A copy of the array without every item equal to the given value.</summary>
        public static T[] RemoveAll<T>(this T[] values, T value)
        {
            List<T> kept = new List<T>();
            foreach (T item in values)
                if (!EqualityComparer<T>.Default.Equals(item, value)) kept.Add(item);
            return kept.ToArray();
        }

        /// <summary>The vector divided by its Euclidean norm (a unit vector).</summary>
        public static double[] Normalize(this double[] vector)
        {
            double norm = Norm.Euclidean(vector);
            double[] result = new double[vector.Length];
            for (int i = 0; i < vector.Length; i++) result[i] = vector[i] / norm;
            return result;
        }

        public static double Sum(this double[] vector)
        {
            double sum = 0;
            foreach (double v in vector) sum += v;
            return sum;
        }

        /// <summary>Sums of a matrix: dimension 0 gives the total of each column, dimension 1 the total of each row.</summary>
        public static double[] Sum(this double[,] matrix, int dimension)
        {
            int rows = matrix.GetLength(0), cols = matrix.GetLength(1);
            double[] result = new double[dimension == 0 ? cols : rows];
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < cols; j++)
                    result[dimension == 0 ? j : i] += matrix[i, j];
            return result;
        }

        public static double[] CumulativeSum(this double[] vector)
        {
            double[] result = new double[vector.Length];
            double sum = 0;
            for (int i = 0; i < vector.Length; i++)
            {
                sum += vector[i];
                result[i] = sum;
            }
            return result;
        }

        public static double[][] Transpose(this double[][] matrix)
        {
            int rows = matrix.Length, cols = rows == 0 ? 0 : matrix[0].Length;
            double[][] result = new double[cols][];
            for (int j = 0; j < cols; j++)
            {
                result[j] = new double[rows];
                for (int i = 0; i < rows; i++) result[j][i] = matrix[i][j];
            }
            return result;
        }

        public static double[] GetRow(this double[,] matrix, int index)
        {
            double[] row = new double[matrix.GetLength(1)];
            for (int j = 0; j < row.Length; j++) row[j] = matrix[index, j];
            return row;
        }

        public static double[] GetColumn(this double[,] matrix, int index)
        {
            double[] column = new double[matrix.GetLength(0)];
            for (int i = 0; i < column.Length; i++) column[i] = matrix[i, index];
            return column;
        }

        public static double Min(this double[] vector)
        {
            double min = vector[0];
            foreach (double v in vector) if (v < min) min = v;
            return min;
        }

        public static double Max(this double[] vector)
        {
            double max = vector[0];
            foreach (double v in vector) if (v > max) max = v;
            return max;
        }
    }
}
