using System;

namespace Lda
{
	public class DenseVector
	{
		#region Fields
		private double[] vector;
		private int size;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the underlying 1D array.
		/// </summary>
		/// <value>The vector.</value>
		public double[] Vector {
			get { return vector; }
			// The setter does not update size, so a replacement array must have the same length.
			set { vector = value; }
		}

		/// <summary>
		/// Gets the size of the vector.
		/// </summary>
		/// <value>The size.</value>
		public int Size {
			get {
				return size;
			}
		}
		#endregion

		#region Public function
		public DenseVector (int size)
		{
			this.size = size;
			vector = new double[size];
		}

		/// <summary>
		/// Wraps the given array without copying, so writes through either reference are seen by
		/// both. Size is fixed from its length.
		/// </summary>
		public DenseVector (double[] vec)
		{
			vector = vec;
			size = vec.Length;
		}

		/// <summary>
		/// Makes an independent copy of the values, so later changes to the source do not affect
		/// this vector.
		/// </summary>
		public DenseVector (DenseVector vec)
		{
			size = vec.size;
			vector = new double[size];
			double[] val = vec.Vector;
			for (int i = 0; i < size; i++) {
				vector [i] = val [i];
			}
		}

		/// <summary>
		/// Copy data from another vector with same size.
		/// </summary>
		/// <param name="vec">The vector to be copied.</param>
		public void Copy (DenseVector vec)
		{
			// Unlike DenseMatrix.Copy, a size mismatch throws instead of returning false.
			if (vec.Size != this.size) {
				throw new System.Exception ("Error in copying vector: matrices of different sizes");
			}
			double[] val = vec.Vector;
			for (int i = 0; i < size; i++) {
				vector [i] = val [i];
			}
		}

		/// <summary>
		/// Sets all elements to zero.
		/// </summary>
		public void SetZero ()
		{
			for (int i = 0; i < size; i++) {
				vector [i] = 0;
			}
		}

		/// <summary>
		/// Sets all elements to a specific value.
		/// </summary>
		/// <param name="value">Value.</param>
		public void SetValue (double value)
		{
			for (int i = 0; i < size; i++) {
				vector [i] = value;
			}
		}

		/// <summary>
		/// Sets the elements w.r.t. the elements of another vector
		/// </summary>
		/// <param name="vec">The vector to be copied</param>
		public void SetValue (DenseVector vec)
		{
			if (vec.size != size) {
				throw new System.Exception ("Error in vector sum: dimension not equal");
			}
			var v = vec.Vector;
			for (int i = 0; i < size; i++) {
				vector [i] = v [i];
			}
		}

		/// <summary>
		/// Adds a vector to this vector.
		/// </summary>
		/// <param name="vec">The vector to be added.</param>
		public void Plus (double[] vec)
		{
			if (vec.Length != size) {
				throw new System.Exception ("Error in vector sum: dimension not equal");
			}
			for (int i = 0; i < size; i++) {
				vector [i] += vec [i];
			}
		}

		/// <summary>
		/// Adds a number to this vector.
		/// </summary>
		/// <param name="num">The number to be added.</param>
		public void Plus (double num)
		{
			for (int i = 0; i < size; i++) {
				vector [i] += num;
			}
		}

		public void Plus (DenseVector vec)
		{
			// Throws if the lengths differ.
			Plus (vec.Vector);
		}

		public double this [int i] {
			get{ return vector [i]; }
			set{ vector [i] = value; }
		}

		/// <summary>
		/// Calculates the sum of all the elements.
		/// </summary>
		/// <returns>The sum.</returns>
		public double Sum ()
		{
			double sum = 0;
			for (int i = 0; i < size; i++) {
				sum += vector [i];
			}
			return sum;
		}

		/// <summary>
		/// Normalize this vector by sum.
		/// </summary>
		public void Normalize ()
		{
			var sum = Sum ();
			// A sum of zero, possibly from mixed signs, leaves the vector unchanged instead of
			// dividing by zero. Example: [1, 3] becomes [0.25, 0.75].
			if (Math.Abs (sum) < double.Epsilon)
				return;

			for (int i = 0; i < size; i++) {
				vector [i] /= sum;
			}
		}

		/// <summary>
		/// Computes the Euclidean distance of two given vectors
		/// </summary>
		/// <param name="vector1">Vector1.</param>
		/// <param name="vector2">Vector2.</param>
		/// <returns>The Euclidean distance</returns>
		public static double EuclideanDistance (DenseVector vector1, DenseVector vector2)
		{
			return EuclideanDistance (vector1.Vector, vector2.Vector);
		}

		/// <summary>
		/// Computes the Euclidean distance of two given vectors
		/// </summary>
		/// <param name="vector1">Vector1.</param>
		/// <param name="vector2">Vector2.</param>
		/// <returns>The Euclidean distance</returns>
		public static double EuclideanDistance (double[] vector1, double[] vector2)
		{
			// Both vectors must have the same length; otherwise this throws.
			if (vector1.Length != vector2.Length) {
				throw new System.Exception ("Error in compute Euclidean distance: matrices of different sizes");
			}
			int vecLength = vector1.Length;
			double distance = 0;
			double temp = 0;
			for (int i = 0; i < vecLength; i++) {
				temp = vector1 [i] - vector2 [i];
				distance += temp * temp;
			}
			return Math.Sqrt (distance);
		}
		#endregion
	}
}
