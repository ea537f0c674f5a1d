using Accord.Statistics.Analysis;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace RENRENIA.corpus.processing
	{
	/// <summary>
	/// PCA helpers over a DataTable. Column 0 is left out, and every other column must hold numbers
	/// written in en-US format.
	/// </summary>
	public class FeatureTransform
		{

		/// <summary>
		/// performs a PCA using the 
		/// given dataset. The result is a datatable
		/// with two columns (attribute and communality)
		/// </summary>
		/// <param name="dataset">DataTable with data to perform the PCA.</param>
		/// <param name="numPC">Number of components to consider in the communality calculations.</param>
		/// <param name="percentage">Percentage of attributes to return</param>
		/// <param name="result">DataTable containing the requested information.</param>
		public static void applyPCA(DataTable dataset, int numPC, int percentage, out DataTable result)
			{
			CultureInfo culture = new CultureInfo("en-US");

			//creating PCA object
			var pcaObject = computePCA(dataset);
			// Variable names and component-matrix rows share the same index, so variables[i]
			// labels components[i, *].
			var variables = pcaObject.Item1;
			// Columns are components and rows are variables.
			var components = pcaObject.Item2.ComponentMatrix;

			//decrementing due to index
			numPC--;

			//preventing error in the communality calculations
			if (numPC > components.GetUpperBound(1))
				numPC = components.GetUpperBound(1);

			//computing communality values
			Dictionary<string, double> communality = new Dictionary<string, double>();
			// Communality is the sum of a variable's squared loadings over the first numPC
			// components. Loadings 0.6 and 0.8 give 0.36 + 0.64 = 1.0. If numPC was 0 or less, the
			// inner loop never runs and every value is 0.
			for (int i = 0; i <= components.GetUpperBound(0); i++)
				{
				double value = 0;

				for (int j = 0; j <= numPC; j++)
					value = value + Math.Pow(components[i, j], 2);

				communality.Add(variables[i], value);
				}

			//calculation the number of lines to return
			percentage = (int)decimal.Divide((percentage * communality.Count), 100);

			// Truncation can give 0, so at least one attribute is always kept. For example, 3% of
			// 20 becomes 1.
			if (percentage == 0)
				percentage = 1;

			//ordering the resul by communality
			// and selecting the most important
			var sortedResult = ((from de in communality orderby de.Value descending
				select de).Take(percentage)).ToDictionary(x => x.Key, x => x.Value);

			//creating the output datatable
			result = new DataTable();
			result.Columns.Add("attribute", Type.GetType("System.String"));
			result.Columns.Add("communality", Type.GetType("System.String"));

			//populating datatable
			foreach (var attribute in sortedResult)
				{
				DataRow dr = result.NewRow();
				dr[0] = attribute.Key;
				dr[1] = attribute.Value.ToString("0.#####", culture);
				result.Rows.Add(dr);
				}
			}

		/// <summary>
		/// computes the eigenvalues with the given dataset.
		/// </summary>
		/// <param name="dataset">DataTable containing the data to perform the PCA.</param>
		/// <param name="result">DataTable containing the results.</param>
		public static void PCAeigenvalues(DataTable dataset, out DataTable result)
			{
			CultureInfo culture = new CultureInfo("en-US");

			//creating PCA object
			var pcaObject = computePCA(dataset);

			//geting eigenvalues
			var eigenvalues = pcaObject.Item2.Eigenvalues;
			var proportions = pcaObject.Item2.ComponentProportions;
			var cumulativeProportions = pcaObject.Item2.CumulativeProportions;

			//creating the output datatable
			result = new DataTable();
			result.Columns.Add("PC", Type.GetType("System.String"));
			result.Columns.Add("eigenvalue", Type.GetType("System.String"));
			result.Columns.Add("variance", Type.GetType("System.String"));
			result.Columns.Add("cumulative", Type.GetType("System.String"));

			//populating datatable
			for (int i = 0; i < eigenvalues.Length; i++)
				{
				DataRow dr = result.NewRow();
				// Components are numbered from 1 in the output.
				dr[0] = (i + 1).ToString();
				dr[1] = eigenvalues[i].ToString("0.#####", culture);
				dr[2] = proportions[i].ToString("0.#####", culture);
				dr[3] = cumulativeProportions[i].ToString("0.#####", culture);
				result.Rows.Add(dr);
				}
			}

		/// <summary>
		/// computes the eigenvectors with the given dataset.
		/// </summary>
		/// <param name="dataset">DataTable containing the data to perform the PCA.</param>
		/// <param name="result">DataTable containing the results.</param>
		public static void PCAeigenvectors(DataTable dataset, out DataTable result)
			{
			CultureInfo culture = new CultureInfo("en-US");

			//creating PCA object
			var pcaObject = computePCA(dataset);
			var variables = pcaObject.Item1;
			var components = pcaObject.Item2.ComponentMatrix;

			//creating the output datatable
			result = new DataTable();
			result.Columns.Add("attribute", Type.GetType("System.String"));
			// The output gets one column per component, named PC1, PC2 and so on.
			for (int pc = 0; pc <= components.GetUpperBound(1); pc++)
				result.Columns.Add("PC" + (pc + 1), Type.GetType("System.String"));

			//populating datatable
			for (int pos = 0; pos <= components.GetUpperBound(0); pos++)
				{
				DataRow dr = result.NewRow();
				dr[0] = variables[pos];
				for (int pc = 0; pc <= components.GetUpperBound(1); pc++)
					dr[pc + 1] = components[pos, pc].ToString("0.#####", culture);
				result.Rows.Add(dr);
				}
			}

		private static Tuple<List<string>, PrincipalComponentAnalysis> computePCA(DataTable dataset)
			{
			CultureInfo culture = new CultureInfo("en-US");

			//geting variables
			List<string> variables = new List<string>();
			for (int i = 1; i < dataset.Columns.Count; i++)
				variables.Add(dataset.Columns[i].ColumnName);

			//passing values from DataTable to an array of doubles
			double[][] data = new double[dataset.Rows.Count][];
			for (int i = 0; i < dataset.Rows.Count; i++)
				{
				data[i] = new double[dataset.Columns.Count - 1];
				for (int j = 1; j < dataset.Columns.Count; j++)
					{
					// An empty or non-numeric cell makes double.Parse throw FormatException. The
					// en-US culture means "." is the decimal separator.
					data[i][j - 1] = double.Parse(dataset.Rows[i][j].ToString(), culture);
					}
				}

			//freeing up resources
			dataset.Dispose();

			// creating a principal componenent analysis object
			PrincipalComponentAnalysis pca = new PrincipalComponentAnalysis(data, AnalysisMethod.Center);

			// computing principal component analysis
			pca.Compute();

			// The caller's dataset has been disposed by this point, and only the copied array
			// remains in use.
			return new Tuple<List<string>, PrincipalComponentAnalysis>(variables, pca);
			}

		}
	}
