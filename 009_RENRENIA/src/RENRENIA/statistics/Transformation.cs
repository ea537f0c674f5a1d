using Accord.Math;
using Accord.Statistics;

namespace RENRENIA.statistics
{
	/// <summary>
	/// Class <c>Transformation</c> models the scaling of data.
	/// </summary>
	public class Transformation
	{
		/// <summary>
		/// Method <c>ScaleData</c> scale a dataset with a requested method.
		/// </summary>
		/// <param name="data">double[] given</param>
		/// <param name="method">Objet of string</param>
		/// <param name="output">double[] scaled</param>
		/// <remarks>
		/// The methods are min-max, unit length, and z score.
		/// </remarks>
		/// <example>
		/// The following code illustrates the convenience to this method.<br></br>
		/// <code>
		/// using RENRENIA.statistics;
		/// 
		/// void execute()
		/// {
		/// 	double[] dataset = new double[] { 3.5, 23.6, 1.5, 7.2 }; // random values
		/// 	string method = "min-max";
		/// 	double[] result;
		/// 	Transformation.ScaleData(dataset, method, out result);
		/// }
		/// </code>
		/// </example>
		public static void ScaleData(double[] data, string method, out double[] output)
		{
			double min = 0;
			double max = 0;
			double norm = 0;
			double mean = 0;
			double sd = 0;

			// Statistics are computed once here so the loop does not recompute them per element.
			// The method must match one of the three names exactly, case included.
			switch (method)
			{
				case "min-max":
					{
						min = Matrix.Min(data);
						max = Matrix.Max(data);
						break;
					}
				case "unit length":
					{
						norm = Norm.Euclidean(data);
						break;
					}
				case "z score":
					{
						mean = Measures.Mean(data);
						sd = Measures.StandardDeviation(data, true);
						break;
					}
			}

			// An unrecognised method leaves every output element at zero.
			output = new double[data.Length];

			for (int i = 0; i < data.Length; i++)
			{
				double value = data[i];
				switch (method)
				{
					case "min-max":
						{
							// With data {3.5, 23.6, 1.5, 7.2}, min 1.5 and max 23.6 give 3.5 -> 2
							// / 22.1 ≈ 0.0905. Equal values make the divisor zero and decimal
							// division throws.
							output[i] = (double)decimal.Divide((decimal)(value - min), (decimal)(max - min));
							break;
						}
					case "unit length":
						{
							// A zero norm throws here; NaN or infinite inputs throw on the decimal
							// cast.
							output[i] = (double)decimal.Divide((decimal)value, (decimal)norm);
							break;
						}
					case "z score":
						{
							output[i] = (double)decimal.Divide((decimal)(value - mean), (decimal)sd);
							break;
						}
				}
			}
		}
	}
}
