using MathNet.Numerics;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RENRENIA.data;

namespace RENRENIA.statistics
{
    /// <summary>
    /// Provides various functions for statistical association/correlation measures.
    /// </summary>
    public class Association
    {
            /// <summary>
            /// Creates the contingency tables for all ngrams with the specified ngram.
            /// </summary>
            /// <param name="data">the dataset. Ngrams as rows.</param>
            /// <param name="ngrams">the ngrams of the dataset</param>
            /// <param name="ngram">the ngram</param>
            /// <param name="A">contains the "frequency of n-grams in n+ documents; in each row it contains the same values.</param>
            /// <param name="B">contains the "frequency of n-grams in n- documents; in each row it contains different values</param>
            /// <param name="C">contains the "number of documents in n+ without this n-gram; in each row it contains different values</param>
            /// <param name="D">contains the "number of documents n- without this n-gram; in each row it contains different values</param>
            public static void CreateContingencyTables(double[][] data, string[] ngrams, string ngram, out double[] A, out double[] B, out double[] C, out double[] D)
            {
                // The ngram must be one of ngrams. This lookup does not throw its own exception as
                // getNgramIndex does.
                int variableIndex = Array.IndexOf(ngrams, ngram);
                // data must hold at least one row, and every row must have one value per entry of
                // ngrams.
                int numNgrams = data[0].Length;
                int numDocs = data.Length;

                A = new double[numNgrams];
                B = new double[numNgrams];
                C = new double[numNgrams];
                D = new double[numNgrams];

                // Each thread counts into its own four arrays, so the parallel loop never writes
                // to shared memory. trackAllValues lets the merge below reach every thread's
                // arrays.
                var buffers = new ThreadLocal<double[][]>(() =>
                    new double[][] { new double[numNgrams], new double[numNgrams], new double[numNgrams], new double[numNgrams] },
                    trackAllValues: true);

                // Each document is counted once per other ngram. For each ng other than the given
                // ngram, A+B+C+D equals the number of documents. The given ngram's own entries
                // stay 0.
                Parallel.For(0, data.Length, doc =>
                {
                    double[][] local = buffers.Value;
                    double[] a = local[0], b = local[1], c = local[2], d = local[3];

                    var row = data[doc];
                    if (row[variableIndex] > 0)
                    {
                        for (int ng = 0; ng < numNgrams; ng++)
                        {
                            if (ng != variableIndex)
                            {
                                // A cell counts documents where the value is above 0, not
                                // frequencies. A is documents with both ngrams, and B is documents
                                // with the given ngram but without ng.
                                if (row[ng] > 0) a[ng]++;
                                else b[ng]++;
                            }
                        }
                    }
                    else
                    {
                        for (int ng = 0; ng < numNgrams; ng++)
                        {
                            if (ng != variableIndex)
                            {
                                // C is documents without the given ngram but with ng, and D is
                                // documents with neither.
                                if (row[ng] > 0) c[ng]++;
                                else d[ng]++;
                            }
                        }
                    }
                });

                // The merge runs only after Parallel.For returns, so no thread is still writing.
                foreach (var local in buffers.Values)
                {
                    var a  = local[0];
                    var b  = local[1];
                    var c= local[2];
                    var d = local[3];

                    for (int i = 0; i < numNgrams; i++)
                    {
                        A[i] += a[i];
                        B[i] += b[i];
                        C[i] += c[i];
                        D[i] += d[i];
                    }
                }
            }

            /// <summary>
            /// Computes the co-occurrence score for all ngrams with the specified ngram.
            /// </summary>
            /// <param name="ngrams">the ngrams of the dataset</param>
            /// <param name="ngram">the ngram</param>
            /// <param name="numDocs">the number of documents</param>
            /// <param name="A">contains the "frequency of n-grams in n+ documents; in each row it contains the same values.</param>
            /// <param name="B">contains the "frequency of n-grams in n- documents; in each row it contains different values</param>
            /// <param name="C">contains the "number of documents in n+ without this n-gram; in each row it contains different values</param>
            /// <param name="D">contains the "number of documents n- without this n-gram; in each row it contains different values</param>
            /// <param name="measure">the association measure that should be computed</param>
            /// <param name="result">the association measure for all ngrams</param>
            public static void ComputeCooccurrenceScore(string[] ngrams, string ngram, double numDocs, double[] A, double[] B, double[] C, double[] D, string measure, out Dictionary<string, double> result)
            {
                int variableIndex = getNgramIndex(ngrams, ngram);
                int numNgrams = ngrams.Length;
                double[] scores = new double[numNgrams];

                // add a small value in order to avoid getting values as 0.
                double z = 0.001;
                // Each of the four cells gets z, so the total grows by 4z to stay equal to their
                // sum. For example, numDocs 10 gives totalZ 10.004. This keeps every cell above
                // zero, so the logs and divisions below stay finite.
                double totalZ = numDocs + (z * 4.0);

                Parallel.For(0, numNgrams, ng =>
                {
                    if (ng == variableIndex)
                    {
                        return;
                    }

                    // calculate coocurrences
                    double dTemp = computeCooccurrenceScore(A[ng] + z, B[ng] + z, C[ng] + z, D[ng] + z, totalZ, measure);
                    scores[ng] = dTemp;
                });

                List<KeyValuePair<string, double>> list = new List<KeyValuePair<string, double>>();

                for (int ng = 0; ng < numNgrams; ng++)
                {
                    // Only positive scores are kept. This drops the ngram itself, negative PMI or
                    // log-likelihood values, NaN, and every ngram when the measure name is unknown
                    // (score 0).
                    if (ng != variableIndex && scores[ng] > 0.0)
                    {
                        list.Add(new KeyValuePair<string, double>(ngrams[ng], scores[ng]));
                    }
                }

                // Sorted in descending score order before the dictionary is filled, so enumerating
                // the result gives a ranked list. Ties have no fixed order.
                list.Sort((x, y) => (y.Value).CompareTo(x.Value));

                result = new Dictionary<string, double>(list.Count);

                foreach (var val in list)
                {
                    // Add throws if ngrams contains the same name twice.
                    result.Add(val.Key, val.Value);
                }
            }

            /// <summary>
            /// Computes the co-occurrence score for two ngrams.
            /// </summary>
            /// <param name="ngrams">The ngrams.</param>
            /// <param name="source_ngram">The base ngram.</param>
            /// <param name="target_ngram">The ngram that should be compared to the source.</param>
            /// <param name="numDocs">The number of documents.</param>
            /// <param name="A">contains the "frequency of n-grams in n+ documents; in each row it contains the same values.</param>
            /// <param name="B">contains the "frequency of n-grams in n- documents; in each row it contains different values</param>
            /// <param name="C">contains the "number of documents in n+ without this n-gram; in each row it contains different values</param>
            /// <param name="D">contains the "number of documents n- without this n-gram; in each row it contains different values</param>
            /// <param name="measure">the association measure that should be computed</param>
            /// <param name="result">the association measure for the two ngrams</param>
            public static void ComputeCooccurrenceScore(string[] ngrams, string source_ngram, string target_ngram, double numDocs, double[] A, double[] B, double[] C, double[] D, string measure, out double result)
            {
                // The source index is only checked for existence. A to D must already have been
                // built for the source ngram, and only the target's cells are read.
                int indexSourceNgram = getNgramIndex(ngrams, source_ngram);
                int indexTargetNgram = getNgramIndex(ngrams, target_ngram);

                // add a small value in order to avoid getting values as 0.
                double z = 0.001;
                double totalZ = numDocs + (z * 4.0);

                // calculate coocurrences
                result = computeCooccurrenceScore(A[indexTargetNgram] + z, B[indexTargetNgram] + z, C[indexTargetNgram] + z, D[indexTargetNgram] + z, totalZ, measure);
            }

            /// <summary>
            /// Gets the cooccurrence for an ngram and the rest of the provided features.
            /// </summary>
            /// <param name="dataset">the created dataset</param>
            /// <param name="ngram">the ngram</param>
            /// <param name="excluded">featuers excluded from the cooccurrence test</param>
            /// <param name="measure">one of chi_square, chi_square_Yates, log_like_ratio, or point_mutual_info</param>
            /// <param name="result">the association measure for all ngrams</param>
            public static void GetCooccurrence(DataTable dataset, string ngram, string[] excluded, string measure, out string result)
            {
                Datatable.ConvertToJaggedArray(dataset, excluded, out double[][] data);
                Datatable.GetFieldNames(dataset, out string[] ngrams);
                // Except also removes duplicate names. ngrams lines up with the columns of data
                // only if the conversion drops the same excluded columns in the same order.
                ngrams = ngrams.Except(excluded).ToArray();
                GetCooccurrence(data, ngrams, ngram, measure, out result);
            }

            /// <summary>
            /// Gets the cooccurrence.
            /// </summary>
            /// <param name="data">the specified dataset</param>
            /// <param name="ngrams">the ngrams</param>
            /// <param name="ngram">the ngram</param>
            /// <param name="measure">the association measure</param>
            /// <param name="result">the output</param>
            public static void GetCooccurrence(double[][] data, string[] ngrams, string ngram, string measure, out string result)
            {
                // en-US fixes the decimal point. "0.#####" keeps up to five decimals, for example
                // 3.1415926 becomes "3.14159".
                CultureInfo us = new CultureInfo("en-US");
                StringBuilder sb = new StringBuilder();
            GetCooccurrence(data, ngrams, ngram, measure, out Dictionary<string, double> cooccurrence);

                foreach (string key in cooccurrence.Keys)
                {
                    sb.AppendLine(key + "\t" + cooccurrence[key].ToString("0.#####", us));
                }

                result = sb.ToString();
            // The header is added only when at least one row was written, so an empty result stays
            // empty.
            if (result.Length > 0)
            {
                result = "ngram\tscore" + Environment.NewLine + result;
            }
        }

        /// <summary>
        /// Gets the cooccurrence.
        /// </summary>
        /// <param name="data">The specified dataset.</param>
        /// <param name="ngrams">The ngrams.</param>
        /// <param name="topNgrams">the number of returned ngrams</param>
        /// <param name="topLinks">the number of top links</param>
        /// <param name="measure">The measure.</param>
        /// <param name="result">The result.</param>
        public static void GetCooccurrence(double[][] data, string[] ngrams, int topNgrams, int topLinks, string measure, out string result)
        {
            // Column sums give each ngram's total value. OrderByDescending is stable, so equal
            // totals keep their column order.
            var orderedFeatures = Enumerable.Select(Enumerable.Range(0, data[0].Length), i => Enumerable.Sum(data, a => a[i])).ToArray().Select((value, index) => new { Value = value, Index = index }).OrderByDescending(x => x.Value).ToArray();

            // Reorder the ngrams
            int c = 0;
            string[] temp_ngrams = new string[orderedFeatures.Length];
            foreach (var a in orderedFeatures)
            {
                temp_ngrams[c] = ngrams[a.Index];
                c++;
            }

            CultureInfo us = new CultureInfo("en-US");
            StringBuilder sb = new StringBuilder();
            int countRows = 0;

            // 0 means no limit. A negative value never equals the count either, so it also means
            // no limit.
            if (topNgrams == 0)
            {
                topNgrams = int.MaxValue;
            }

            if (topLinks == 0)
            {
                topLinks = int.MaxValue;
            }

            foreach (var ngram in temp_ngrams)
            {
                bool add = false;
                int countLinks = 0;
                // The contingency tables are rebuilt for every ngram, so the work grows with
                // ngrams squared times documents. A symmetric measure lists each pair twice, once
                // from each side.
                GetCooccurrence(data, ngrams, ngram, measure, out Dictionary<string, double> cooccurrence);

                foreach (string key in cooccurrence.Keys)
                {
                    sb.AppendLine(ngram + "\t" + key + "\t" + cooccurrence[key].ToString("0.#####", us));
                    add = true;
                    countLinks++;
                    if (countLinks == topLinks)
                    {
                        break;
                    }
                }

                // Only ngrams with at least one positive link count toward topNgrams.
                if (add)
                {
                    countRows++;
                    if (countRows == topNgrams)
                    {
                        break;
                    }
                }
            }

            result = sb.ToString();
            if (result.Length > 0)
            {
                result = "ngram1\tngram2\tscore" + Environment.NewLine + result;
            }
        }


        /// <summary>
        /// Gets the cooccurrence score for a specified ngram and all other ngrams.
        /// </summary>
        /// <param name="data">the specified dataset</param>
        /// <param name="ngrams">the ngrams</param>
        /// <param name="ngram">the ngram</param>
        /// <param name="measure">the association measure</param>
        /// <param name="result">the output</param>
        public static void GetCooccurrence(double[][] data, string[] ngrams, string ngram, string measure, out Dictionary<string, double> result)
            {
            CreateContingencyTables(data, ngrams, ngram, out double[] A, out double[] B, out double[] C, out double[] D);
            double numDocs = data.Length;
            ComputeCooccurrenceScore(ngrams, ngram, numDocs, A, B, C, D, measure, out result);
            }

        /// <summary>
        /// Computes the specified correlation.
        /// </summary>
        /// <param name="variable1">the first variable</param>
        /// <param name="variable2">the second variable</param>
        /// <param name="measure">the measure</param>
        /// <param name="result">The result.</param>
        public static void GetCorrelation(List<double> variable1, List<double> variable2, string measure, out double result)
        {
            // Any measure other than "Pearson" or "Spearman" returns 0.
            result = 0;

            if (measure == "Pearson")
            {
                result = MathNet.Numerics.Statistics.Correlation.Pearson(variable1, variable2);
            }
            else if (measure == "Spearman")
            {
                result = MathNet.Numerics.Statistics.Correlation.Spearman(variable1, variable2);
            }
            // Rounding to five decimals matches the five-decimal output of the co-occurrence text.
            result = Math.Round(result, 5);
        }

        private static double computeCooccurrenceScore(double a, double b, double c, double d, double totalZ, string measure)
            {
                double dTemp = 0d;
                switch (measure)
                {
                    case "chi_square":
                        // N(ad-bc)^2 / ((a+c)(b+d)(a+b)(c+d)). For example, a=5, b=5, c=5, d=85
                        // and N=100 gives 100*400^2/(10*90*10*90) ≈ 19.75.
                        dTemp = ((totalZ) * (Math.Pow((a * d - c * b), 2.0))) / ((a + c) * (b + d) * (a + b) * (c + d));
                        break;

                    case "chi_square_Yates":
                        // Same as chi_square, but N/2 is subtracted from |ad-bc| before squaring.
                        dTemp = ((totalZ) * (Math.Pow(Math.Abs(a * d - c * b) - (totalZ / 2.0), 2.0))) / ((a + c) * (b + d) * (a + b) * (c + d));
                        break;

                    case "log_like_ratio":
                        // Logs are base 2. Each cell is compared with the count expected from its
                        // row and column totals.
                        dTemp = 2 * (a * Math.Log(a * totalZ / ((a + b) * (a + c)), 2.0) + b * Math.Log(b * totalZ / ((a + b) * (b + d)), 2.0) +
                        c * Math.Log(c * totalZ / ((c + d) * (a + c)), 2.0) + d * Math.Log(d * totalZ / ((c + d) * (b + d)), 2.0));
                        break;

                    case "point_mutual_info":
                        // log2 of a*N/((a+b)(a+c)). With the numbers above, this is log2(500/100)
                        // ≈ 2.32. It is negative when the pair occurs less often than expected.
                        dTemp = Math.Log(a * totalZ / ((a + b) * (a + c)), 2.0);
                        break;
                }

                // An unknown measure returns 0.
                return dTemp;
            }

        /// <summary>
        /// Gets the index of the ngram.
        /// </summary>
        /// <param name="ngrams">the ngrams</param>
        /// <param name="ngram">the ngram</param>
        /// <returns>the index of the specified ngram</returns>
        private static int getNgramIndex(string[] ngrams, string ngram)
            {
                int variableIndex = Array.IndexOf(ngrams, ngram);
                if (variableIndex < 0)
                {
                    throw new ArgumentException("The specified ngram was not found in the ngrams array.");
                }
                return variableIndex;
            }
    }
}
