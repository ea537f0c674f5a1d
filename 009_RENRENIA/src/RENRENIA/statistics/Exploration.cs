using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Accord.Math;
using Accord.Math.Decompositions;
using RENRENIA.data;

namespace RENRENIA.statistics
{
	/// <summary>
	/// Class <c>Exploration</c> models a descriptive statistical method.
	/// </summary>
	public class Exploration
	{
		#region CORRESPONDENCE ANALYSIS

		/// <summary>
		/// Method <c>ApplyCorrespondenceAnalysis</c> applies a robust correspondence analysis.
		/// </summary>
		/// <param name="dataset">Object of DataTable</param>
		/// <param name="transpose">If true, the rows and columns are exchanged</param>
		/// <param name="options">Possible options to show (if all them are true, the analysis returns the typical output)</param>
		/// <param name="result">Object of string</param>
		/// <remarks>
		/// The different results are returned as a report to be visualized or saved.
		/// </remarks>
		/// <example>
		/// The following code illustrates the convenience to this method.<br></br>
		/// <code>
		/// using RENRENIA.statistics;
		/// using System.Data;
		/// 
		/// void execute()
		/// {
		/// 	DataTable dataset = new DataTable(); // Complete the source
		/// 	bool transpose = false;
		/// 	Exploration.OptionsCA options = new Exploration.OptionsCA();
		/// 
		/// 	string result;
		/// 	Exploration.ApplyCorrespondenceAnalysis(dataset, transpose, options, out result);
		/// 
		/// 	MessageBox.Show(result);
		/// }
		/// </code>
		/// </example>
		public static void ApplyCorrespondenceAnalysis(DataTable dataset, bool transpose, OptionsCA options, out string result)
		{
			if (dataset == null)
			{
				throw new ArgumentException("The dataset should not be null.");
			}

			if (options == null)
			{
				options = new OptionsCA();
			}

			string[] txtNames;
			Datatable.GetFieldNames(dataset, out txtNames);            
			List<string> names = new List<string>(txtNames);
			names.RemoveAt(0);

			// Field<string> requires the label column to hold strings. A DBNull label becomes null
			// and joins as an empty entry, which the later split drops, and the row-count check
			// then fails.
			List<string> rows = dataset.AsEnumerable().Select(r => r.Field<string>(dataset.Columns[0].ColumnName)).ToList();

			MatrixCA matriz = new MatrixCA();
			// Labels travel as tab-joined text, so a label containing a tab splits into two names
			// and fails the count checks.
			matriz.txtColumnNames = String.Join("\t", names);
			matriz.txtRowNames = String.Join("\t", rows);
			// The copy leaves the caller's table unchanged when the label column is removed. The
			// labels must be read before this removal.
			dataset = dataset.Copy();
			dataset.Columns.RemoveAt(0);

			double[][] tmp;
			Datatable.ConvertToJaggedArray(dataset, out tmp);

			// An empty new-input string means no supplementary point. newText stays empty and
			// newInput has no elements, so its coordinates stay (0, 0) and the report omits that
			// section.
			Tuple<double[,], string, List<double>, MatrixCA> preparedData = prepareDataCA(tmp, transpose, "", matriz);
			double[,] newData = preparedData.Item1;
			string newText = preparedData.Item2;
			List<double> newInput = preparedData.Item3;
			matriz = preparedData.Item4;

			Tuple<double[], MatrixCA> applyingCA1 = applyCA1(newData, newInput, matriz);
			double[] coordenadasNewInput = applyingCA1.Item1;
			matriz = applyingCA1.Item2;

			StringBuilder report = applyCA2(transpose, options, newText, coordenadasNewInput, matriz);

            // limit the report size to 10 MB
            if (report.Length > 10000000)
            {
                throw new ArgumentException("the report is too large (max. 10 MB). We recommend you to reduce the size of the input dataset.");
            }

            result = report.ToString();
		}
        
		/// <summary>
		/// Method <c>prepareDataCA</c> prepares the data correctly to the correspondence analysis implemented in ApplyCorrespondenceAnalysis.
		/// </summary>
		/// <param name="dataset">Object of double[][]</param>
		/// <param name="transpose">If true, the rows and columns are exchanged</param>
		/// <param name="ni">Object of string</param>
		/// <param name="matriz">Object of MatrixCA</param>
		/// <returns>A tuple object with 4 objects named newData of double[,] type, newText of string type, newInput of List[double], and matriz of MatrixCA type.</returns>
		private static Tuple<double[,], string, List<double>, MatrixCA> prepareDataCA(double[][] dataset, bool transpose, string ni, MatrixCA matriz)
		{
			CultureInfo culture = new CultureInfo("en-US");

			matriz.namesRows = new List<string>();
			matriz.namesColumns = new List<string>();

			string[] columns = matriz.txtColumnNames.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
			matriz.namesColumns = new List<string>();
			foreach (string column in columns)
			{
				matriz.namesColumns.Add(column.Trim());
			}

			string[] rows = matriz.txtRowNames.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
			matriz.namesRows = new List<string>();
			foreach (string row in rows)
			{
				matriz.namesRows.Add(row.Trim());
			}

			// Only the data and the name lists are swapped. txtRowNames and txtColumnNames keep
			// the original orientation, and the report headers rely on that.
			if (transpose)
			{
				dataset = Matrix.Transpose(dataset);

				List<string> tmp = matriz.namesColumns;
				matriz.namesColumns = matriz.namesRows;
				matriz.namesRows = tmp;
			}

			// Columns must not outnumber rows, and the check applies to the shape after any
			// transposition.
			if (matriz.namesColumns.Count > matriz.namesRows.Count)
			{
				throw new ArgumentException("please, transpose the dataset; the number of columns should not be higher than the number of rows.");
			}

			// A table with no data rows fails here on dataset[0].
			double[,] newData = new double[dataset.Length, dataset[0].Length];

			for (int i = 0; i < dataset.Length; i++)
			{
				for (int j = 0; j < dataset[i].Length; j++)
				{
					// Formatting and parsing with the same en-US culture keeps the decimal
					// separator consistent on any machine.
					newData[i, j] = double.Parse(dataset[i][j].ToString(culture), culture);
				}
			}

			// These checks catch label lists shortened by RemoveEmptyEntries or lengthened by tabs
			// inside a label.
			if (newData.GetLength(0) != matriz.namesRows.Count)
			{
				throw new ArgumentException("wrong number of row variables.");
			}
			if (newData.GetLength(1) != matriz.namesColumns.Count)
			{
				throw new ArgumentException("wrong number of column variables.");
			}

			string newText = "";
			List<double> newInput = new List<double>();

			if (ni.Length > 0)
			{
				string[] values = ni.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (values.Length != matriz.namesColumns.Count)
				{
					throw new ArgumentException("wrong number of values in the new input.");
				}
				for (int i = 0; i < values.Length; i++)
				{
					newText += matriz.namesColumns[i] + ": " + values[i].Trim() + ", ";
					newInput.Add(Convert.ToDouble(values[i].Trim()));
				}
			}

			return new Tuple<double[,], string, List<double>, Exploration.MatrixCA>(newData, newText, newInput, matriz);
		}
        
		/// <summary>
		/// Method <c>applyCA1</c> applies the correspondence analysis.
		/// </summary>
		/// <param name="data">Object of double[,]</param>
		/// <param name="newInput">Object of List[double]</param>
		/// <param name="matriz">Object of MatrixCA</param>
		/// <returns>A tuple object with 2 objects named coordenadasNewInput of double[] type, and matriz of MatrixCA type.</returns>
		private static Tuple<double[], MatrixCA> applyCA1(double[,] data, List<double> newInput, MatrixCA matriz)
		{
			// Dimension 1 gives one sum per row and dimension 0 one per column. For
			// [[10,20],[30,40]], the row totals are 30 and 70 and the column totals 40 and 60. The
			// grand total is 100, the row masses 0.3 and 0.7, and the column masses 0.4 and 0.6.
			double[] totalRows = Matrix.Sum(data, 1);
			double[] totalColumns = Matrix.Sum(data, 0);

			matriz.totalGrand = Matrix.Sum(totalRows);

			matriz.massesRows = Elementwise.Divide(totalRows, matriz.totalGrand);
			matriz.massesColumns = Elementwise.Divide(totalColumns, matriz.totalGrand);

			matriz.profilesRows = getProfiles(data, totalRows, "filas");
			matriz.profilesColumns = getProfiles(data, totalColumns, "columnas");

			// An all-zero table has a grand total of 0, so the decimal division for expected
			// counts throws DivideByZeroException.
			matriz.residuals = getResiduals(data, totalRows, totalColumns, matriz.totalGrand);

			// Dividing the residuals by the square root of the grand total gives the matrix whose
			// squared singular values are the principal inertias. For the cell above, -0.5774 / 10
			// = -0.0577.
			SingularValueDecomposition svd = new SingularValueDecomposition(getTransformedResiduals(matriz.residuals, matriz.totalGrand));

			double[,] U = svd.LeftSingularVectors;
			double[,] V = svd.RightSingularVectors;
			double[] S = svd.Diagonal;

			matriz.eigenvalues = Elementwise.Pow(S, 2);
			matriz.variance = Elementwise.Divide(Elementwise.Abs(matriz.eigenvalues), Matrix.Sum(Elementwise.Abs(matriz.eigenvalues)));
			matriz.cumulative = Matrix.CumulativeSum(matriz.variance);

			// Only the first two dimensions are kept, so the table needs at least two columns;
			// otherwise the column-1 lookups throw.
			Tuple<double[,], double[,]> tmp = getCAcoords(U, S, matriz.massesRows);
			matriz.standardCoordRows = tmp.Item1;
			matriz.principalCoordRows = tmp.Item2;

			tmp = getCAcoords(V, S, matriz.massesColumns);
			matriz.standardCoordColumns = tmp.Item1;
			matriz.principalCoordColumns = tmp.Item2;

			double[] coordenadasNewInput = new double[2];
			if (newInput.Count > 0)
			{
				coordenadasNewInput = getCAcoordsNewInput(newInput, matriz.standardCoordColumns);
			}

			return new Tuple<double[], Exploration.MatrixCA>(coordenadasNewInput, matriz);
		}
        
		/// <summary>
		/// Method <c>applyCA2</c> applies the correspondence analysis.
		/// </summary>
		/// <param name="transpose">If true, the rows and columns are exchanged</param>
		/// <param name="options">Possible options to show</param>
		/// <param name="newinput">Object of string</param>
		/// <param name="coordinatesNewInput">Object of double[]</param>
		/// <param name="matriz">Object of MatrixCA</param>
		/// <returns>A string with the results of correspondence analysis.</returns>
		private static StringBuilder applyCA2(bool transpose, OptionsCA options, string newinput, double[] coordinatesNewInput, MatrixCA matriz)
		{
			// Row profiles are weighted by column masses and column profiles by row masses. num
			// sets the output size. modo must be "filas" or "columnas"; any other value leaves the
			// matrix all zeros.
			matriz.sqrDistRows = getSqrDistances(matriz.profilesRows, matriz.massesColumns, matriz.namesRows.Count, "filas");
			matriz.sqrDistColumns = getSqrDistances(matriz.profilesColumns, matriz.massesRows, matriz.namesColumns.Count, "columnas");

			matriz.avgSqrDistRows = getAvgSqrDistances(matriz.profilesRows, matriz.massesColumns, matriz.namesRows.Count, "filas");
			matriz.avgSqrDistColumns = getAvgSqrDistances(matriz.profilesColumns, matriz.massesRows, matriz.namesColumns.Count, "columnas");

			// This needs avgSqrDistRows from the step above, so the order of these calls must be
			// kept.
			matriz.contribResiduals = getContribResiduals(matriz.avgSqrDistRows, matriz.massesRows, matriz.residuals, matriz.totalGrand);

			StringBuilder report = new StringBuilder();

			report = getReportCA(transpose, options, newinput, coordinatesNewInput, matriz);

			return report;
		}
        
		/// <summary>
		/// Method <c>getProfiles</c> gets the profiles.
		/// </summary>
		/// <param name="data">Object of double[,]</param>
		/// <param name="total">Object of double[]</param>
		/// <param name="modo">Object of string</param>
		/// <returns>A double[,] matrix with the profiles.</returns>
		private static double[,] getProfiles(double[,] data, double[] total, string modo)
		{
			double[,] profiles = new double[data.GetUpperBound(0) + 1, data.GetUpperBound(1) + 1];

			for (int row = 0; row <= data.GetUpperBound(0); row++)
			{
				for (int col = 0; col <= data.GetUpperBound(1); col++)
				{
					int i = row;
					// With "columnas" each cell is divided by its column total. The result keeps
					// the table's orientation, so a column profile is read as a column. A row
					// [10,20] with total 30 gives 0.3333 and 0.6667. A zero total gives zeros
					// instead of a division error.
					if (modo == "columnas")
					{
						i = col;
					}

					// Casting to decimal throws OverflowException for NaN, infinity or magnitudes
					// beyond the decimal range.
					decimal value = (decimal)data[row, col];
					decimal divisor = (decimal)total[i];

					if (divisor == 0)
					{
						profiles[row, col] = 0;
					}
					else
					{
						profiles[row, col] = (double)decimal.Divide(value, divisor);
					}
				}
			}

			return profiles;
		}

		/// <summary>
		/// Method <c>getSqrDistances</c> gets the square dictances.
		/// </summary>
		/// <param name="profiles">Object of double[,]</param>
		/// <param name="masa">Object of double[]</param>
		/// <param name="num">Object of int</param>
		/// <param name="modo">Object of string</param>
		/// <returns>A double[,] matrix with the square distances.</returns>
		private static double[,] getSqrDistances(double[,] profiles, double[] masa, int num, string modo)
		{
			int dimension = 0;
			if (modo == "columnas")
			{
				dimension = 1;
			}

			double[,] sqrDistances = new double[num, num];

			for (int row1 = 0; row1 <= profiles.GetUpperBound(dimension); row1++)
			{
				for (int row2 = 0; row2 <= profiles.GetUpperBound(dimension); row2++)
				{
					if (modo == "filas")
					{
						sqrDistances[row1, row2] = getSqrDistance(profiles.GetRow(row1), profiles.GetRow(row2), masa);
					}
					else if (modo == "columnas")
					{
						sqrDistances[row1, row2] = getSqrDistance(profiles.GetColumn(row1), profiles.GetColumn(row2), masa);
					}
				}
			}

			return sqrDistances;
		}

		/// <summary>
		/// Method <c>getSqrDistance</c> gets the square distance.
		/// </summary>
		/// <param name="element1">Object of double[]</param>
		/// <param name="element2">Object of double[]</param>
		/// <param name="masa">Object of double[]</param>
		/// <returns>A double with the square distance.</returns>
		private static double getSqrDistance(double[] element1, double[] element2, double[] masa)
		{
			// This returns the square root of the sum of (a - b)^2 / mass, so callers square it
			// again wherever a squared distance or an inertia is needed. Components with zero mass
			// are skipped rather than divided by. Both element arrays and masa need at least
			// element1.Length entries. For example, profiles (0.5, 0.5) and (0.25, 0.75) with
			// masses (0.5, 0.5) give 0.125 + 0.125 = 0.25, and the result is 0.5.
			double sqrdistance = 0;

			for (int i = 0; i < element1.Length; i++)
			{
				decimal num = (decimal)Math.Pow(element1[i] - element2[i], 2);
				decimal den = (decimal)masa[i];

				if (den > 0)
				{
					sqrdistance += (double)decimal.Divide(num, den);
				}
			}

			return Math.Sqrt(sqrdistance);
		}

		/// <summary>
		/// Method <c>getAvgSqrDistances</c> gets the average square distances.
		/// </summary>
		/// <param name="profiles">Object of double[,]</param>
		/// <param name="masa">Object of double[]</param>
		/// <param name="num">Object of int</param>
		/// <param name="modo">Object of string</param>
		/// <returns>A double[] array with the average square distances.</returns>
		private static double[] getAvgSqrDistances(double[,] profiles, double[] masa, int num, string modo)
		{
			int dimension = 0;
			if (modo == "columnas")
			{
				dimension = 1;
			}

			double[] AvgSqrDistances = new double[num];

			for (int row1 = 0; row1 <= profiles.GetUpperBound(dimension); row1++)
			{
				if (modo == "filas")
				{
					// The masses vector serves both as the average profile and as the weights. The
					// mass-weighted mean of the row profiles equals the column masses, so this is
					// each profile's distance from the centroid.
					AvgSqrDistances[row1] = getSqrDistance(profiles.GetRow(row1), masa, masa);
				}
				else if (modo == "columnas")
				{
					AvgSqrDistances[row1] = getSqrDistance(profiles.GetColumn(row1), masa, masa);
				}
			}

			return AvgSqrDistances;
		}

		/// <summary>
		/// Method <c>getResiduals</c> gets the average square residuals.
		/// </summary>
		/// <param name="data">Object of double[,]</param>
		/// <param name="totalRows">Object of double[]</param>
		/// <param name="totalColumns">Object of double[]</param>
		/// <param name="totalGrand">Object of double</param>
		/// <returns>A double[,] matrix with the residuals.</returns>
		private static double[,] getResiduals(double[,] data, double[] totalRows, double[] totalColumns, double totalGrand)
		{
			double[,] residuals = new double[data.GetUpperBound(0) + 1, data.GetUpperBound(1) + 1];

			for (int row = 0; row <= data.GetUpperBound(0); row++)
			{
				for (int col = 0; col <= data.GetUpperBound(1); col++)
				{
					double obsvalues = data[row, col];
					// Expected count is row total × column total / grand total, and the residual
					// is (observed - expected) / sqrt(expected). For an observed 10 with totals 30
					// and 40 out of 100, expected is 12 and the residual is -2 / 3.4641 = -0.5774.
					// The squared residuals sum to the chi-square statistic. A zero expected count
					// yields 0.
					double expvalues = (double)decimal.Divide((decimal)(totalRows[row] * totalColumns[col]), (decimal)totalGrand);

					if (expvalues == 0)
					{
						residuals[row, col] = 0;
					}
					else
					{
						residuals[row, col] = (double)decimal.Divide((decimal)(obsvalues - expvalues), (decimal)Math.Sqrt(expvalues));
					}
				}
			}

			return residuals;
		}

		/// <summary>
		/// Method <c>getContribResiduals</c> gets the contribution of the residuals.
		/// </summary>
		/// <param name="avgSqrDistRows">Object of double[]</param>
		/// <param name="massesRows">Object of double[]</param>
		/// <param name="residuals">Object of double[,]</param>
		/// <param name="totalGrand">Object of totalGrand</param>
		/// <returns>A double[,] matrix with the contribution of residuals.</returns>
		private static double[,] getContribResiduals(double[] avgSqrDistRows, double[] massesRows, double[,] residuals, double totalGrand)
		{
			double[] archi2rows = Elementwise.Pow(avgSqrDistRows, 2);
			// Row masses times squared row distances sum to the total inertia. Multiplying by the
			// grand total gives the chi-square statistic, so each cell is its squared residual as
			// a percentage of that, and the cells add up to about 100. A table with no deviation
			// from independence has inertia 0 and yields NaN.
			double inertia = Matrix.Sum(Elementwise.Multiply(massesRows, archi2rows)) * totalGrand;

			return Elementwise.Multiply(Elementwise.Divide(Elementwise.Pow(residuals, 2), inertia), 100);
		}

		/// <summary>
		/// Method <c>getTransformedResiduals</c> gets residuals transformed.
		/// </summary>
		/// <param name="residuals">Object of double[,]</param>
		/// <param name="totalGrand">Object of totalGrand</param>
		/// <returns>A double[,] matrix with transformed residuals.</returns>
		private static double[,] getTransformedResiduals(double[,] residuals, double totalGrand)
		{
			double[,] transRes = new double[residuals.GetUpperBound(0) + 1, residuals.GetUpperBound(1) + 1];

			for (int row = 0; row <= residuals.GetUpperBound(0); row++)
			{
				for (int col = 0; col <= residuals.GetUpperBound(1); col++)
				{
					transRes[row, col] = (double)decimal.Divide((decimal)residuals[row, col], (decimal)Math.Sqrt(totalGrand));
				}
			}

			return transRes;
		}

		/// <summary>
		/// Method <c>getCAcoords</c> gets the coordinates of the correspondence analysis.
		/// </summary>
		/// <param name="matrix">Object of double[,]</param>
		/// <param name="sValues">Object of double[]</param>
		/// <param name="waits">Object of double[]</param>
		/// <returns>A Tuple representing the matrix with coordinates</returns>
		/// <remarks>
		/// There are two different coordinates for the correspondence analysis, named principal and standard.
		/// </remarks>
		private static Tuple<double[,], double[,]> getCAcoords(double[,] matrix, double[] sValues, double[] waits)
		{
			// matrix needs a row for every entry of waits and at least two columns.
			double[,] standardCoord = new double[waits.Length, 2];
			double[,] principalCoord = new double[waits.Length, 2];

			for (int i = 0; i < waits.Length; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					// Standard coordinate is the singular vector entry / sqrt(mass), and principal
					// is standard × singular value. An entry of 0.3 with mass 0.09 gives 1.0, and
					// with a singular value of 0.2 a principal coordinate of 0.2. A zero mass
					// gives 0 in both.
					if (waits[i] == 0)
					{
						standardCoord[i, j] = 0;
					}
					else
					{
						standardCoord[i, j] = (double)decimal.Divide((decimal)matrix[i, j], (decimal)Math.Sqrt(waits[i]));
					}

					principalCoord[i, j] = standardCoord[i, j] * sValues[j];
				}
			}

			return new Tuple<double[,], double[,]>(standardCoord, principalCoord);
		}

		/// <summary>
		/// Method <c>getCAcoordsNewInput</c> gets the correspondence analysis coordinates for a new input.
		/// </summary>
		/// <param name="newInput">Object of List[double]</param>
		/// <param name="standardCoordColumns">Object of double[,]</param>
		/// <returns>A double[] array for the correspondence analysis new input.</returns>
		private static double[] getCAcoordsNewInput(List<double> newInput, double[,] standardCoordColumns)
		{
			double total = Matrix.Sum(newInput.ToArray());
			double[] newCoords = new double[2];

			for (int i = 0; i < 2; i++)
			{
				double coord = 0;
				for (int j = 0; j < standardCoordColumns.GetLength(0); j++)
				{
					// The new point lies at the mean of the column standard coordinates, weighted
					// by its own profile. Inputs 1 and 3 give weights 0.25 and 0.75. A zero total
					// throws DivideByZeroException, and newInput needs an entry for every column.
					coord += (double)decimal.Divide((decimal)newInput[j], (decimal)total) * standardCoordColumns[j, i];
				}

				newCoords[i] = coord;
			}

			return newCoords;
		}
        
		/// <summary>
		/// Method <c>getReportCA</c> gets the report of the correspondence analysis.
		/// </summary>
		/// <param name="transpose">If true, the rows and columns are exchanged</param>
		/// <param name="options">Possible options to show</param>
		/// <param name="newinput">Object of string</param>
		/// <param name="coordenadasNewInput">Object of double[]</param>
		/// <param name="matriz">Object of MatrixCA</param>
		/// <returns>A string with the report of the correspondence analysis.</returns>
		private static StringBuilder getReportCA(bool transpose, OptionsCA options, string newinput, double[] coordenadasNewInput, MatrixCA matriz)
		{
			CultureInfo culture = new CultureInfo("en-US");
			StringBuilder report = new StringBuilder();

			if (options.Variance)
			{
				report.AppendLine("Variance");
				report.AppendLine("dimension\teigenvalue\tvariance\tcumulative");
				for (int i = 0; i < matriz.variance.Length; i++)
				{
					report.AppendLine((i + 1).ToString() + "\t" + matriz.eigenvalues[i].ToString("N4", culture) + "\t" + matriz.variance[i].ToString("N4", culture) + "\t" + matriz.cumulative[i].ToString("N4", culture));
					// Listing stops at the first dimension whose cumulative share rounds to
					// 1.0000, so trailing dimensions with no inertia are left out. If rounding
					// never reaches that value, every dimension is listed.
					if (matriz.cumulative[i].ToString("N4", culture) == "1.0000")
					{
						break;
					}
				}
				report.AppendLine();
			}

			if (options.Residuals)
			{
				report.AppendLine("Residuals");
				if (transpose)
				{
					// After transposition the current columns are the original rows, so the
					// original row labels form the header.
					report.AppendLine("column" + "\t" + matriz.txtRowNames);
				}
				else
				{
					report.AppendLine("row" + "\t" + matriz.txtColumnNames);
				}
				for (int row = 0; row < matriz.namesRows.Count; row++)
				{
					string line = matriz.namesRows[row];
					for (int col = 0; col < matriz.namesColumns.Count; col++)
					{
						line += "\t" + matriz.residuals[row, col].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.Contributions)
			{
				report.AppendLine("Residuals (contributions %)");
				if (transpose)
				{
					report.AppendLine("column" + "\t" + matriz.txtRowNames);
				}
				else
				{
					report.AppendLine("row" + "\t" + matriz.txtColumnNames);
				}
				for (int row = 0; row < matriz.namesRows.Count; row++)
				{
					string line = matriz.namesRows[row];
					for (int col = 0; col < matriz.namesColumns.Count; col++)
					{
						line += "\t" + matriz.contribResiduals[row, col].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.RowProfiles || options.RowChiSquare || options.RowMassInertia || options.RowStandardCoordinates || options.RowPrincipalCoordinates)
			{
				report.AppendLine("----------------------------------------");
				report.AppendLine();
				// With transposition the current rows are the original columns, hence the swapped
				// heading.
				if (transpose)
				{
					report.AppendLine("RESULTS FOR THE COLUMNS");
				}
				else
				{
					report.AppendLine("RESULTS FOR THE ROWS");
				}
				report.AppendLine();
			}

			if (options.RowProfiles)
			{
				report.AppendLine("Profiles");
				if (transpose)
				{
					report.AppendLine("column" + "\t" + matriz.txtRowNames);
				}
				else
				{
					report.AppendLine("row" + "\t" + matriz.txtColumnNames);
				}
				for (int row = 0; row < matriz.namesRows.Count; row++)
				{
					string line = matriz.namesRows[row];
					for (int col = 0; col < matriz.namesColumns.Count; col++)
					{
						line += "\t" + matriz.profilesRows[row, col].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.RowChiSquare)
			{
				report.AppendLine("Chi-square distances");
				if (transpose)
				{
					// Row distances form a square matrix over the current rows, and those carry
					// the original column labels when transposed.
					report.AppendLine("column" + "\t" + matriz.txtColumnNames);
				}
				else
				{
					report.AppendLine("row" + "\t" + matriz.txtRowNames);
				}
				for (int row1 = 0; row1 < matriz.namesRows.Count; row1++)
				{
					string line = matriz.namesRows[row1];
					for (int row2 = 0; row2 < matriz.namesRows.Count; row2++)
					{
						line += "\t" + matriz.sqrDistRows[row1, row2].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.RowMassInertia)
			{
				report.AppendLine("Mass and inertia");
				if (transpose)
				{
					report.AppendLine("column" + "\t" + "distanceSqrd" + "\t" + "mass" + "\t" + "inertia");
				}
				else
				{
					report.AppendLine("row" + "\t" + "distanceSqrd" + "\t" + "mass" + "\t" + "inertia");
				}
				for (int row = 0; row < matriz.namesRows.Count; row++)
				{
					// The stored distance is squared here, and inertia is that squared distance ×
					// mass.
					report.AppendLine(matriz.namesRows[row] + "\t" + Math.Pow(matriz.avgSqrDistRows[row], 2).ToString("N4", culture) + "\t" + matriz.massesRows[row].ToString("N4", culture) + "\t" + (Math.Pow(matriz.avgSqrDistRows[row], 2) * matriz.massesRows[row]).ToString("N4", culture));
				}
				report.AppendLine();
			}

			if (options.RowStandardCoordinates)
			{
				report.AppendLine("Standard coordinates");
				if (transpose)
				{
					report.AppendLine("column" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				else
				{
					report.AppendLine("row" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				for (int row = 0; row < matriz.namesRows.Count; row++)
				{
					string line = matriz.namesRows[row];
					for (int i = 0; i < 2; i++)
					{
						line += "\t" + matriz.standardCoordRows[row, i].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.RowPrincipalCoordinates)
			{
				report.AppendLine("Principal coordinates");
				if (transpose)
				{
					report.AppendLine("column" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				else
				{
					report.AppendLine("row" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				for (int row = 0; row < matriz.namesRows.Count; row++)
				{
					string line = matriz.namesRows[row];
					for (int i = 0; i < 2; i++)
					{
						line += "\t" + matriz.principalCoordRows[row, i].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.ColumnProfiles || options.ColumnChiSquare || options.ColumnMassInertia || options.ColumnStandardCoordinates || options.ColumnPrincipalCoordinates)
			{
				report.AppendLine("----------------------------------------");
				report.AppendLine();
				if (transpose)
				{
					report.AppendLine("RESULTS FOR THE ROWS");
				}
				else
				{
					report.AppendLine("RESULTS FOR THE COLUMNS");
				}
				report.AppendLine();
			}

			if (options.ColumnProfiles)
			{
				report.AppendLine("Profiles");
				if (transpose)
				{
					report.AppendLine("column" + "\t" + matriz.txtRowNames);
				}
				else
				{
					report.AppendLine("row" + "\t" + matriz.txtColumnNames);
				}
				for (int row = 0; row < matriz.namesRows.Count; row++)
				{
					string line = matriz.namesRows[row];
					for (int col = 0; col < matriz.namesColumns.Count; col++)
					{
						line += "\t" + matriz.profilesColumns[row, col].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.ColumnChiSquare)
			{
				report.AppendLine("Chi-square distances");
				if (transpose)
				{
					report.AppendLine("row" + "\t" + matriz.txtRowNames);
				}
				else
				{
					report.AppendLine("column" + "\t" + matriz.txtColumnNames);
				}
				for (int col1 = 0; col1 < matriz.namesColumns.Count; col1++)
				{
					string line = matriz.namesColumns[col1];
					for (int col2 = 0; col2 < matriz.namesColumns.Count; col2++)
					{
						line += "\t" + matriz.sqrDistColumns[col1, col2].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.ColumnMassInertia)
			{
				report.AppendLine("Mass and inertia");
				if (transpose)
				{
					report.AppendLine("row" + "\t" + "distanceSqrd" + "\t" + "mass" + "\t" + "inertia");
				}
				else
				{
					report.AppendLine("column" + "\t" + "distanceSqrd" + "\t" + "mass" + "\t" + "inertia");
				}
				for (int col = 0; col < matriz.namesColumns.Count; col++)
				{
					report.AppendLine(matriz.namesColumns[col] + "\t" + Math.Pow(matriz.avgSqrDistColumns[col], 2).ToString("N4", culture) + "\t" + matriz.massesColumns[col].ToString("N4", culture) + "\t" + (Math.Pow(matriz.avgSqrDistColumns[col], 2) * matriz.massesColumns[col]).ToString("N4", culture));
				}
				report.AppendLine();
			}

			if (options.ColumnStandardCoordinates)
			{
				report.AppendLine("Standard coordinates");
				if (transpose)
				{
					report.AppendLine("row" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				else
				{
					report.AppendLine("column" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				for (int col = 0; col < matriz.namesColumns.Count; col++)
				{
					string line = matriz.namesColumns[col];
					for (int i = 0; i < 2; i++)
					{
						line += "\t" + matriz.standardCoordColumns[col, i].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (options.ColumnPrincipalCoordinates)
			{
				report.AppendLine("Principal coordinates");
				if (transpose)
				{
					report.AppendLine("row" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				else
				{
					report.AppendLine("column" + "\t" + "dimension1" + "\t" + "dimension2");
				}
				for (int col = 0; col < matriz.namesColumns.Count; col++)
				{
					string line = matriz.namesColumns[col];
					for (int i = 0; i < 2; i++)
					{
						line += "\t" + matriz.principalCoordColumns[col, i].ToString("N4", culture);
					}
					report.AppendLine(line);
				}
				report.AppendLine();
			}

			if (newinput.Length > 0)
			{
				report.AppendLine("----------------------------------------");
				report.AppendLine();
				// newText ends with ", ". Trim removes the space and Substring the final comma, so
				// "a: 1, b: 2, " prints as {a: 1, b: 2}.
				report.AppendLine("New input: {" + newinput.Trim().Substring(0, newinput.Trim().Length - 1) + "}");
				report.AppendLine();
				report.AppendLine("Coordinates");
				report.AppendLine("dimension1" + "\t" + "dimension2");
				report.AppendLine(coordenadasNewInput[0].ToString("N4", culture) + "\t" + coordenadasNewInput[1].ToString("N4", culture));
			}

			return report;
		}

		/// <summary>
		/// Class <c>OptionsCA</c> models a set of options related to correspondence analysis.
		/// </summary>
		/// <remarks>
		/// Every options in this class means whether the user want to visualize all results or nothing about coordinates and distances, and then define the initial properties.
		/// </remarks>
		/// <example>
		/// The following code illustrates the convenience to this method.<br></br>
		/// <code>
		/// using RENRENIA.statistics;
		/// 
		/// void execute()
		/// {
		/// 	Exploration.OptionsCA options = new Exploration.OptionsCA();
		/// 
		/// 	options.Residuals = false;
		/// 	options.Contributions = false;
		/// 	options.RowProfiles = true;
		/// 	options.ColumnProfiles = true;
		/// 	options.RowChiSquare = true;
		/// 	options.ColumnChiSquare = true;
		/// 	options.RowMassInertia = true;
		/// 	options.ColumnMassInertia = true;
		/// 	options.RowStandardCoordinates = false;
		/// 	options.ColumnStandardCoordinates = false;
		/// 
		/// 	string result;
		/// 	Exploration.ApplyCorrespondenceAnalysis(dataset, true, options, out result);
		/// }
		/// </code>
		/// </example>
		public class OptionsCA
		{
			/// <summary>
			/// These three are get-only and true, so the variance table and both
			/// principal-coordinate sections always print, along with the row and column banners.
			/// Every other option defaults to false.
			/// </summary>
			public bool Variance { get; } = true;
			public bool Residuals { get; set; }
			public bool Contributions { get; set; }
			public bool RowProfiles { get; set; }
			public bool RowChiSquare { get; set; }
			public bool RowMassInertia { get; set; }
			public bool RowStandardCoordinates { get; set; }
			public bool RowPrincipalCoordinates { get; } = true;
			public bool ColumnProfiles { get; set; }
			public bool ColumnChiSquare { get; set; }
			public bool ColumnMassInertia { get; set; }
			public bool ColumnStandardCoordinates { get; set; }
			public bool ColumnPrincipalCoordinates { get; } = true;

			public OptionsCA() { }
		}

		/// <summary>
		/// This carries names and intermediate results between the steps. Each field stays null
		/// until the step that fills it has run.
		/// </summary>
		private class MatrixCA
		{
			public double totalGrand { get; set; }
			public string txtColumnNames { get; set; } // it is used as text to apply the method
			public string txtRowNames { get; set; } // it is used as text to apply the method
			public List<string> namesRows { get; set; }
			public List<string> namesColumns { get; set; }
			public double[,] residuals { get; set; }
			public double[,] contribResiduals { get; set; }
			public double[,] profilesRows { get; set; }
			public double[,] profilesColumns { get; set; }
			public double[] massesRows { get; set; }
			public double[] massesColumns { get; set; }
			public double[] eigenvalues { get; set; }
			public double[] cumulative { get; set; }
			public double[] variance { get; set; }
			public double[,] sqrDistRows { get; set; }
			public double[,] sqrDistColumns { get; set; }
			public double[] avgSqrDistRows { get; set; }
			public double[] avgSqrDistColumns { get; set; }
			public double[,] standardCoordRows { get; set; }
			public double[,] principalCoordRows { get; set; }
			public double[,] standardCoordColumns { get; set; }
			public double[,] principalCoordColumns { get; set; }
		}
		#endregion
	}
}
