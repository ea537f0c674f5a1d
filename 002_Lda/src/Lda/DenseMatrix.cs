using System;

namespace Lda
{
	/*
	 * Defines a 2D double array. Rows and columns are 0-indexed.
	 */
	public class DenseMatrix
	{
		#region Fields
		/// <summary>
		/// Indexed as [row, column]. The Matrix setter does not update rowNumber or colNumber, so
		/// an assigned array must keep the same shape or the loops will miss or overrun elements.
		/// </summary>
		private double[,] matrix;

		private int rowNumber;
		private int colNumber;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the underlying 2D array.
		/// </summary>
		/// <value>The matrix.</value>
		public double[,] Matrix {
			get { return matrix; }
			set { matrix = value; }
		}

		/// <summary>
		/// Gets the number of rows of the matrix.
		/// </summary>
		/// <value>The number of rows.</value>
		public int RowNumber {
			get{ return rowNumber; }
		}

		/// <summary>
		/// Gets the number of columns of the matrix.
		/// </summary>
		/// <value>The number of columns.</value>
		public int ColNumber {
			get{ return colNumber; }
		}
		#endregion

		#region Public function
		/// <summary>
		/// Creating a DenseMatrix with given size.
		/// </summary>
		/// <param name="size0">The first dimension.</param>
		/// <param name="size1">The second dimension.</param>
		public DenseMatrix (int size0, int size1)
		{
			rowNumber = size0;
			colNumber = size1;
			matrix = new double[size0, size1];
		}

		/// <summary>
		/// Copy data from another matrix with equal sizes.
		/// </summary>
		/// <param name="mat">The matrix to be copied.</param>
		/// <returns>If successful, return true; otherwise, false.</returns>
		public bool Copy (DenseMatrix mat)
		{
			// A size mismatch is reported by returning false rather than throwing, and this matrix
			// is left unchanged.
			if (mat.rowNumber != rowNumber || mat.colNumber != colNumber)
				return false;

			var matrix1 = mat.Matrix;
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					matrix [i, j] = matrix1 [i, j];
				}
			}
			return true;
		}

		/// <summary>
		/// Sets all elements to a specific value.
		/// </summary>
		/// <param name="value">The given value.</param>
		public void SetValue (double value)
		{
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					matrix [i, j] = value;
				}
			}
		}

		/// <summary>
		/// Adds a given value to all the elements.
		/// </summary>
		/// <param name="num">Num.</param>
		public void Plus (double num)
		{
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					matrix [i, j] += num;
				}
			}
		}

		/// <summary>
		/// Computes the sum on each column.
		/// </summary>
		/// <returns>The sums.</returns>
		public double[] ColumnSum ()
		{
			// The new array starts zeroed, so totals accumulate directly. With zero rows, every
			// column sum is 0.
			var vec = new double[colNumber];
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					vec [j] += matrix [i, j];
				}
			}
			return vec;
		}

		/// <summary>
		/// Computes the sum on each row
		/// </summary>
		/// <returns>The sums.</returns>
		public double[] RowSum ()
		{
			var vec = new double[rowNumber];
			for (int i = 0; i < rowNumber; i++) {
				double rowsum = 0;
				for (int j = 0; j < colNumber; j++) {
					rowsum += matrix [i, j];
				}
				vec [i] = rowsum;
			}
			return vec;
		}

		/// <summary>
		/// Normalizes each column to 1.
		/// </summary>
		public void NormalizeColumns ()
		{
			var ColSum = ColumnSum ();
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					// Columns whose sum is effectively zero are left undivided, so an all-zero
					// column stays zero instead of becoming NaN. Example: a column [1, 3] sums to
					// 4 and becomes [0.25, 0.75].
					if (Math.Abs (ColSum [j]) > double.Epsilon)
						matrix [i, j] /= ColSum [j];
				}
			}
		}

		/// <summary>
		/// Normalizes each row to 1.
		/// </summary>
		public void NormalizeRows ()
		{
			var RowSums = RowSum ();
			for (int i = 0; i < rowNumber; i++) {
				var rowsum = RowSums [i];
				// double.Epsilon is the smallest positive double, so in practice only a row
				// summing to exactly zero is skipped rather than divided.
				if (Math.Abs (rowsum) < double.Epsilon)
					continue;
				for (int j = 0; j < colNumber; j++) {
					matrix [i, j] /= rowsum;
				}
			}
		}

		public double this [int i, int j] {
			get{ return matrix [i, j]; }
			set{ matrix [i, j] = value; }
		}

		/// <summary>
		/// Computes the Frobenius norm.
		/// </summary>
		/// <returns>The norm.</returns>
		public double FNorm ()
		{
			double norm = 0;
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					// this[i, j] and Matrix[i, j] read the same element, so this adds up squares.
					// Example: [[3, 4]] gives sqrt(25) = 5.
					norm += this [i, j] * Matrix [i, j];
				}
			}
			return Math.Sqrt (norm);
		}

		/// <summary>
		/// Computes the L1 norm.
		/// </summary>
		/// <returns>The norm.</returns>
		public double L1Norm ()
		{
			double norm = 0;
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					norm += Math.Abs (this [i, j]);
				}
			}
			return norm;
		}

		/// <summary>
		/// Computes the Euclidean distance of two given matrices
		/// </summary>
		/// <param name="matrix1">Matrix1.</param>
		/// <param name="matrix2">Matrix2.</param>
		/// <returns>The Euclidean distance</returns>
		public static double EuclideanDistance (DenseMatrix matrix1, DenseMatrix matrix2)
		{
			// Shapes must match exactly; otherwise this throws.
			if (matrix1.RowNumber != matrix2.RowNumber || matrix1.ColNumber != matrix2.ColNumber)
				throw new System.Exception ("Error in compute Euclidean distance: matrices of different sizes");

			var mat1 = matrix1.Matrix;
			var mat2 = matrix2.Matrix;

			int rowsize = matrix1.RowNumber;
			int colsize = matrix1.ColNumber;
			double distance = 0;
			double temp = 0;
			for (int i = 0; i < rowsize; i++) {
				for (int j = 0; j < colsize; j++) {
					temp = mat1 [i, j] - mat2 [i, j];
					distance += temp * temp;
				}
			}
			return Math.Sqrt (distance);
		}

		/// <summary>
		/// Randoms the fills the matrix with given sparsity, 0 is dense.
		/// </summary>
		/// <param name="sparsity">Sparsity.</param>
		public void RandomFill (double sparsity = 0)
		{
			System.Random rand = new Random (DateTime.Now.Second);
			double prob = 0;
			for (int i = 0; i < rowNumber; i++) {
				for (int j = 0; j < colNumber; j++) {
					prob = rand.NextDouble ();
					// Each cell is overwritten with probability about 1 - sparsity, using a value
					// in [0, 1). Cells that are not chosen keep their previous value. With
					// sparsity 0, nearly every cell is filled.
					if (prob > sparsity) {
						matrix [i, j] = rand.NextDouble ();
					}
				}
			}
		}
		#endregion
	}
}
