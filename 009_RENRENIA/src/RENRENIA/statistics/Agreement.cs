using Accord.Statistics.Analysis;
using Accord.Statistics.Testing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using RENRENIA.data;

namespace RENRENIA.statistics
{
    /// <summary>
    /// Provides methods to compute the (average) Cohen's Kappa test. 
    /// </summary>
    public class Agreement
    {
        /// <summary>
        /// Applies the Kappa test on a dataset.
        /// </summary>
        /// <param name="dataset">the dataset with annotatins of two raters</param>
        /// <param name="raterA">the name of the variable with annotations of the first rater</param>
        /// <param name="raterB">the name of the variable with annotations of the second rater</param>
        /// <param name="numClasses">the number of classes</param>
        /// <param name="result">the output as string</param>
        /// <seealso cref="GeneralConfusionMatrix"/>
        public static void ApplyKappaTest(DataTable dataset, string raterA, string raterB, int numClasses, out string result)
        {
            // put them into a datatable
            string[] selected = new string[] { raterA, raterB };
            // Passing false for distinct keeps every row, so each row stays one item rated by both
            // raters and the pairing is preserved. Only the named columns are copied, in the order
            // given.
            DataTable subselectDataTable = new DataView(dataset).ToTable(false, selected);

            // convert dataset to double[][]
            Datatable.ConvertToJaggedArray(subselectDataTable, out double[][] data);

            // get the fieldnames of the dataset
            Datatable.GetFieldNames(subselectDataTable, out string[] fieldnames);

            // Positions are looked up in the copy rather than in the original dataset, because the
            // jagged array is built from the copy.
            int index1 = Array.IndexOf(fieldnames, raterA);
            int index2 = Array.IndexOf(fieldnames, raterB);

            // compute the kappa
            GeneralConfusionMatrix test = GetKappa(data, index1, index2, numClasses);

            double k = test.Kappa;

            string strength = prepareStrength(k);

            // prepare the output
            StringBuilder output = new StringBuilder();
            // A fixed en-US culture keeps the decimal point on any machine. "0.#####" keeps at
            // most five decimals and drops trailing zeros, so 0.5 prints as "0.5" and 0.123456 as
            // "0.12346".
            CultureInfo us = new CultureInfo("en-US");
            output.AppendLine("Kappa: " + k.ToString("0.#####", us));
            output.AppendLine("Strength of agreement: " + strength);
            output.AppendLine("Variance: " + test.Variance.ToString("0.#####", us));
            output.AppendLine("Standard error: " + test.StandardError.ToString("0.#####", us));
            result = output.ToString();
        }

        /// <summary>
        /// Applies the Kappa test on a dataset.
        /// </summary>
        /// <param name="dataset">the dataset with annotatins of two raters</param>
        /// <param name="raters">The names of the raters.</param>
        /// <param name="numClasses">the number of classes</param>
        /// <param name="result">the output as string</param>
        /// <seealso cref="AverageKappaTest"/>
        public static void ApplyKappaTest(DataTable dataset, string[] raters, int numClasses, out string result)
        {
            // Pairs of raters go through the other overload, so this path refuses fewer than
            // three.
            if (raters.Length < 3)
            {
                throw new ArgumentException("ERROR: There should be at least three raters.");
            }
            // put them into a datatable
            DataTable subselectDataTable = new DataView(dataset).ToTable(false, raters);

            // convert dataset to double[][]
            Datatable.ConvertToJaggedArray(subselectDataTable, out double[][] data);

            // get the fieldnames of the dataset
            Datatable.GetFieldNames(subselectDataTable, out string[] fieldnames);

            // find indices of raters
            string[] indices = new string[raters.Length];
            for (int i = 0; i < raters.Length; i++)
            {
                // Indices are kept as strings only because GetCombinations takes a string array;
                // they are parsed back to integers below.
                indices[i] = Array.IndexOf(fieldnames, raters[i]).ToString();
            }
            Numerics.GetCombinations(indices, 2, false, out List<string[]> combinations);

            // for multiple raters, the Cohen's kappa is not defined - thus the average kappa test is used
            double[] kappas = new double[combinations.Count];
            double[] variances = new double[combinations.Count];
            for (int i = 0; i < combinations.Count; i++)
            {
                // Each combination is read as one pair of column positions, so kappa is computed
                // for two raters at a time.
                int rater1Index = Convert.ToInt16(combinations[i][0]);
                int rater2Index = Convert.ToInt16(combinations[i][1]);
                GeneralConfusionMatrix test = GetKappa(data, rater1Index, rater2Index, numClasses);
                kappas[i] = test.Kappa;
                variances[i] = test.Variance;
            }

            // The per-pair kappas and their variances are combined into one overall value. Unlike
            // the two-rater output, no variance or standard error is reported here.
            AverageKappaTest avgTest = new AverageKappaTest(kappas, variances);
            double avgKappa = avgTest.OverallKappa;
            string strength = prepareStrength(avgKappa);

            // prepare the output
            StringBuilder output = new StringBuilder();
            CultureInfo us = new CultureInfo("en-US");
            output.AppendLine("Overall kappa: " + avgKappa.ToString("0.#####", us));
            output.AppendLine("Strength of agreement: " + strength);

            result = output.ToString();
        }

        /// <summary>
        /// Creates the general confusion matrix and computes the Kappa index accordingly.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="variableIndex1">Index 1 of the variable.</param>
        /// <param name="variableIndex2">Index 2 of the variable.</param>
        /// <param name="numClasses">the number of classes</param>
        /// <returns>the general confusion matrix</returns>
        /// <seealso cref="GeneralConfusionMatrix"/>
        private static GeneralConfusionMatrix GetKappa(double[][] Data, int variableIndex1, int variableIndex2, int numClasses)
        {
            int[] observedY = new int[Data.Length];
            int[] expectedY = new int[Data.Length];
            for (int i = 0; i < Data.Length; i++)
            {
                // Convert.ToInt16 rounds each code to the nearest whole number, with halves going
                // to even. It throws OverflowException for NaN or for values outside the Int16
                // range, so annotations must be numeric class codes.
                observedY[i] = Convert.ToInt16(Data[i][variableIndex1]);
                expectedY[i] = Convert.ToInt16(Data[i][variableIndex2]);
            }

            // Element i of each array is the class the two raters gave to the same item, so both
            // arrays must stay aligned by row.
            return new GeneralConfusionMatrix(numClasses, observedY, expectedY);
        }

        /// <summary>
        /// Prepares the strength.
        /// </summary>
        /// <param name="k">The kappa value.</param>
        /// <returns>the strength as string</returns>
        private static string prepareStrength(double k)
        {
            string strength = "";
            // Each band includes its upper end, so 0.4 is "fair" and 0.41 is "moderate". A
            // negative kappa falls under "poor". A kappa above 1.0 or NaN matches no branch and
            // returns the empty string.
            if (k <= 0.2)
            {
                strength = "poor";
            }
            else if (k <= 0.4)
            {
                strength = "fair";
            }
            else if (k <= 0.6)
            {
                strength = "moderate";
            }
            else if (k <= 0.8)
            {
                strength = "good";
            }
            else if (k <= 1.0)
            {
                strength = "very good";
            }

            return strength;
        }
    }
}
