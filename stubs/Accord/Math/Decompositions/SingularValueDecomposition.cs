// Stand-in for Accord.NET (not served): Accord.Math.Decompositions.SingularValueDecomposition (thin SVD, A = U S V'),
// computed by MathNet.Numerics.
using MathNet.Numerics.LinearAlgebra;

namespace Accord.Math.Decompositions
{
    public class SingularValueDecomposition
    {
        public SingularValueDecomposition(double[,] value)
        {
            var svd = Matrix<double>.Build.DenseOfArray(value).Svd(true);
            int rows = value.GetLength(0), cols = value.GetLength(1);
            int k = System.Math.Min(rows, cols);

            Diagonal = new double[k];
            for (int i = 0; i < k; i++) Diagonal[i] = svd.S[i];

            LeftSingularVectors = new double[rows, k];
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < k; j++)
                    LeftSingularVectors[i, j] = svd.U[i, j];

            RightSingularVectors = new double[cols, k];
            for (int i = 0; i < cols; i++)
                for (int j = 0; j < k; j++)
                    RightSingularVectors[i, j] = svd.VT[j, i];
        }

        /// <summary>U: one row per row of the matrix, one column per singular value.</summary>
        public double[,] LeftSingularVectors { get; }

        /// <summary>V: one row per column of the matrix, one column per singular value.</summary>
        public double[,] RightSingularVectors { get; }

        /// <summary>The singular values, largest first.</summary>
        public double[] Diagonal { get; }
    }
}
