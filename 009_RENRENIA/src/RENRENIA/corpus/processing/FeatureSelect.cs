/*
 * Ranks the n-gram columns of a document table by how well they separate its categories, and
 * returns the top share of them with their scores. The five public wrappers only choose a measure
 * name for applyFeatureSelection. That method reads the last column as each row's category, skips
 * the first column and treats every column in between as an n-gram feature. For each category it
 * counts four document tallies per n-gram, passes them (mostly smoothed) to one scoring method,
 * and folds the per-category scores into a global score weighted by category share. The global
 * scores are sorted, cut to the requested percentage and written to a new two-column table.
 */
using MathNet.Numerics.Statistics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data;

namespace RENRENIA.corpus.processing
{
    public class FeatureSelect
    {
        /// <summary>
        /// percentage is the share of n-gram columns to keep, from 0 to 100, not a count; the same
        /// holds for every wrapper below.
        /// </summary>
        public static void ChiSquare(DataTable dataset, int percentage, out DataTable result)
        {
            result = applyFeatureSelection(dataset, "chi-square", percentage);
        }
        public static void DocFrequency(DataTable dataset, int percentage, out DataTable result)
        {
            result = applyFeatureSelection(dataset, "document frequency", percentage);
        }
        public static void InformationGain(DataTable dataset, int percentage, out DataTable result)
        {
            result = applyFeatureSelection(dataset, "information gain", percentage);
        }
        public static void PointwiseMutualInformation(DataTable dataset, int percentage, out DataTable result)
        {
            result = applyFeatureSelection(dataset, "pointwise mutual information", percentage);
        }
        public static void OddsRatio(DataTable dataset, int percentage, out DataTable result)
        {
            result = applyFeatureSelection(dataset, "odds ratio", percentage);
        }

        /// <summary>
        /// numTop arrives as a percentage and is later overwritten with the number of rows to
        /// return. Categories are compared as the strings ToString gives, so cells that print alike
        /// fall in one category.
        /// </summary>
        private static DataTable applyFeatureSelection(DataTable dataset, string measure, int numTop)
        {
            // en-US fixes the decimal point in the score strings written at the end, whatever the
            // current culture.
            var provider = new CultureInfo("en-US");

            int totalDocs = dataset.Rows.Count;
            // The last column holds the category label; column 0 is never read as a feature.
            int categoryIndex = dataset.Columns.Count - 1;

            // Holds per-category document counts at first, then, after the division below, each
            // category's share of all rows.
            Dictionary<string, double> Categories = new Dictionary<string, double>();
            for (int i = 0; i < totalDocs; i++)
            {
                string category = dataset.Rows[i][categoryIndex].ToString();
                if (!Categories.ContainsKey(category))
                {
                    Categories.Add(category, 1.0);
                }
                else
                {
                    Categories[category] = Categories[category] + 1.0;
                }
            }
            // Keys are copied to a list so the loop does not enumerate the dictionary it writes
            // to.
            var ToDivide = new List<string>(Categories.Keys);
            foreach (string c in ToDivide)
            {
                // Counts become priors through decimal division; example: 10 rows with 3 labelled
                // pos gives pos 0.3.
                Categories[c] = (double)decimal.Divide((decimal)Categories[c], totalDocs);
            }

            // Feature names in column order, from column 1 to the column before the label; every
            // per-n-gram dictionary below is keyed by these.
            List<string> Ngrams = new List<string>();

            for (int i = 1; i < categoryIndex; i++)
            {
                Ngrams.Add(dataset.Columns[i].ColumnName);
            }

            // Accumulates the final score per n-gram across categories, starting at zero.
            Dictionary<string, double> globalScores = initializeFSvector(Ngrams);
            
            // Set inside the switch to the header of the score column; stays empty if measure
            // matches no case.
            string columnName = "";

            // One pass per category: the four tallies are rebuilt from zero, so each category gets
            // its own one-against-the-rest table.
            foreach (var Category in Categories)
            {
                // A counts documents of this category containing the n-gram, B other documents
                // containing it, C documents of this category lacking it, D other documents
                // lacking it. Each document adds exactly 1 to one of the four, so A+B+C+D equals
                // the row count.
                var A = initializeFSvector(Ngrams);
                var B = initializeFSvector(Ngrams);
                var C = initializeFSvector(Ngrams);
                var D = initializeFSvector(Ngrams);

                foreach (DataRow row in dataset.Rows)
                {
                    string docCategory = row[categoryIndex].ToString();
                    for (int j = 1; j < categoryIndex; j++)
                    {
                        string ngramName = dataset.Columns[j].ColumnName;
                        double value = Convert.ToDouble(row[j]);

                        // Any positive cell counts as presence, so binary, frequency or tf-idf
                        // weights give the same tallies; zero or negative counts as absence.
                        if (value > 0.0)
                        {
                            if (docCategory == Category.Key)
                            {
                                A[ngramName] = A[ngramName] + 1.0;
                            }
                            else
                            {
                                B[ngramName] = B[ngramName] + 1.0;
                            }
                        }
                        else
                        {
                            if (docCategory == Category.Key)
                            {
                                C[ngramName] = C[ngramName] + 1.0;
                            }
                            else
                            {
                                D[ngramName] = D[ngramName] + 1.0;
                            }
                        }
                    }
                }

                dataset.Dispose();

                Dictionary<string, double> currentScores = new Dictionary<string, double>();

                switch (measure)
                {
                    case "chi-square":
                        columnName = "CHI"; 
                        // Every tally is raised by 0.001 before scoring, so no denominator or log
                        // argument in the scoring methods is zero; decimal.Divide would throw
                        // DivideByZeroException on a zero divisor.
                        currentScores = getChiSquared(Ngrams, smoothFSvector(A), smoothFSvector(B), smoothFSvector(C),
                                                      smoothFSvector(D));
                        break;

                    case "document frequency":
                        columnName = "DF"; 
                        // Document frequency uses the raw A and B with the real row count, so it
                        // stays an exact fraction of documents.
                        currentScores = getDocFreq(Ngrams, A, B, totalDocs);
                        break;

                    case "information gain":
                        columnName = "IG";
                        currentScores = getInfoGain(Ngrams, smoothFSvector(A), smoothFSvector(B), smoothFSvector(C),
                                                    smoothFSvector(D));
                        break;

                    case "pointwise mutual information":
                        columnName = "MI";
                        currentScores = getPointwiseMutualInfo(Ngrams, smoothFSvector(A), smoothFSvector(B),
                                                               smoothFSvector(C), smoothFSvector(D));
                        break;

                    case "odds ratio":
                        columnName = "OR";
                        currentScores = getOddsRatio(Ngrams, smoothFSvector(A), smoothFSvector(B), smoothFSvector(C),
                                                     smoothFSvector(D));
                        break;

                }

                // A+B counts every document holding the n-gram, whatever its category, so document
                // frequency is the same for every category; it is added once and the loop ends
                // after the first category.
                if (measure == "document frequency")
                {
                    foreach (var key in currentScores)
                    {
                        globalScores[key.Key] += currentScores[key.Key];
                    }
                    break;
                }
                else
                {
                    // Other measures are averaged over categories, weighted by prior; example:
                    // scores 4 for pos (0.3) and 1 for neg (0.7) give 0.3*4 + 0.7*1 = 1.9.
                    foreach (var kv in currentScores)
                    {
                        globalScores[kv.Key] = globalScores[kv.Key] + currentScores[kv.Key] * Category.Value;
                    }
                }
            }
            // The percentage becomes a count truncated toward zero: 25 percent of 10 n-grams is
            // 2.5, cast to 2.
            numTop = (int)decimal.Divide((numTop * globalScores.Count), 100);

            // At least one n-gram is requested, even when the percentage rounds down to zero.
            if (numTop == 0) { numTop = 1; }

            // Highest scores first; Take returns fewer rows when fewer n-grams exist than
            // requested.
            Dictionary<string, double> result = globalScores.OrderByDescending(x => x.Value).Take(numTop).
                                                             ToDictionary(x => x.Key, x => x.Value);

            
            DataTable dt = new DataTable();

            dt.Columns.Add("ngram", System.Type.GetType("System.String"));
            // Both columns are typed string, so scores leave this method as formatted text, not
            // numbers.
            dt.Columns.Add(columnName, System.Type.GetType("System.String"));

            foreach (var item in result)
            {
                DataRow dr = dt.NewRow();
                dr[0] = item.Key;
                // Up to five decimals with trailing zeros dropped: 0.123456 becomes 0.12346 and
                // 2.0 becomes 2.
                dr[1] = item.Value.ToString("0.#####", provider);
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Chi-square of the 2x2 table: N(AD - CB)^2 / ((A+C)(B+D)(A+B)(C+D)). Example ignoring
        /// smoothing: A=4, B=1, C=1, D=4 gives 10 * 225 / 625 = 3.6.
        /// </summary>
        private static Dictionary<string, double> getChiSquared(List<string> Ngrams,
                                                                Dictionary<string, double> A, Dictionary<string, double> B,
                                                                Dictionary<string, double> C, Dictionary<string, double> D)
        {
            Dictionary<string, double> values = new Dictionary<string, double>();
            foreach (var ngram in Ngrams)
            {
                double wordYesCatLocal = A[ngram];
                double wordYesCatNonLocal = B[ngram];
                double wordNoCatLocal = C[ngram];
                double wordNoCatNonLocal = D[ngram];

                double chi = 
                (double)decimal.Divide((decimal)((wordYesCatLocal + wordYesCatNonLocal + wordNoCatLocal + wordNoCatNonLocal) *
                                                    Math.Pow((wordYesCatLocal * wordNoCatNonLocal - wordNoCatLocal * wordYesCatNonLocal),2)),
                                        (decimal)((wordYesCatLocal + wordNoCatLocal) * (wordYesCatNonLocal + wordNoCatNonLocal) *
                                        (wordYesCatLocal + wordYesCatNonLocal) * (wordNoCatLocal + wordNoCatNonLocal)));
                
                values.Add(ngram, chi);
            }

            return values;
        }

        /// <summary>
        /// Share of all N rows that contain the n-gram; example: present in 3 of 10 rows gives 0.3.
        /// </summary>
        private static Dictionary<string, double> getDocFreq(List<string> Ngrams,
                                                            Dictionary<string, double> A, Dictionary<string, double> B,
                                                            int N)
        {
            Dictionary<string, double> values = new Dictionary<string, double>();
            foreach (var ngram in Ngrams)
            {
                double df = (double)decimal.Divide((decimal)(A[ngram] + B[ngram]), (decimal)N);

                values.Add(ngram, df);
            }

            return values;
        }

        /// <summary>
        /// Sums three terms per n-gram: -P(c)log2 P(c) with P(c) = (A+C)/N, then (A/N)log2(A/(A+B))
        /// and (C/N)log2(C/(C+D)). The last two terms are never positive, so they lower the label
        /// entropy term.
        /// </summary>
        private static Dictionary<string, double> getInfoGain(List<string> Ngrams,
                                                               Dictionary<string, double> A, Dictionary<string, double> B,
                                                               Dictionary<string, double> C, Dictionary<string, double> D)
        {
            Dictionary<string, double> values = new Dictionary<string, double>();
            foreach (var ngram in Ngrams)
            {
                double wordYesCatLocal = A[ngram];
                double wordYesCatNonLocal = B[ngram];
                double wordNoCatLocal = C[ngram];
                double wordNoCatNonLocal = D[ngram];

                double N = wordYesCatLocal + wordYesCatNonLocal + wordNoCatLocal + wordNoCatNonLocal;

                double prob_label = (double)decimal.Divide( ((decimal)(wordYesCatLocal + wordNoCatLocal)), (decimal)N);
                double entropy_label = -(prob_label) * (Math.Log(prob_label, 2));

                double prob_ngram_class = (double)decimal.Divide((decimal)wordYesCatLocal, (decimal)N) *
                                      (Math.Log((double)decimal.Divide((decimal)wordYesCatLocal,
                                                (decimal)(wordYesCatLocal + wordYesCatNonLocal)), 2));

                double prob_ngram_no_class = (double)decimal.Divide((decimal)wordNoCatLocal, (decimal)N) *
                                         (Math.Log((double)decimal.Divide((decimal)wordNoCatLocal,
                                         (decimal)(wordNoCatLocal + wordNoCatNonLocal)), 2));

                double ig = entropy_label + prob_ngram_class + prob_ngram_no_class;

                values.Add(ngram, ig);
            }

            return values;
        }

        /// <summary>
        /// log2 of A*N / ((A+B)(A+C)), the joint count set against the product of the n-gram and
        /// category totals. Example ignoring smoothing: A=2, B=0, C=2, D=6 gives 2*10/(2*4) = 2.5,
        /// about 1.32.
        /// </summary>
        private static Dictionary<string, double> getPointwiseMutualInfo(List<string> Ngrams,
                                                               Dictionary<string, double> A, Dictionary<string, double> B,
                                                               Dictionary<string, double> C, Dictionary<string, double> D)
        {
            Dictionary<string, double> values = new Dictionary<string, double>();
            foreach (var ngram in Ngrams)
            {
                double wordYesCatLocal = A[ngram];
                double wordYesCatNonLocal = B[ngram];
                double wordNoCatLocal = C[ngram];
                double wordNoCatNonLocal = D[ngram];
                double N = wordYesCatLocal + wordYesCatNonLocal + wordNoCatLocal + wordNoCatNonLocal;

                double pmi = 
                Math.Log((double)decimal.Divide( (decimal)(wordYesCatLocal * N ), 
                                               (decimal)((wordYesCatLocal + wordYesCatNonLocal) *
                                               (wordYesCatLocal + wordNoCatLocal))), 2);
                
                values.Add(ngram, pmi);
            }

            return values;
        }

        /// <summary>
        /// AD / (BC); example: A=4, B=1, C=1, D=4 gives 16. Values above 1 mean presence goes with
        /// this category more than with the rest.
        /// </summary>
        private static Dictionary<string, double> getOddsRatio(List<string> Ngrams,
                                                               Dictionary<string, double> A, Dictionary<string, double> B,
                                                               Dictionary<string, double> C, Dictionary<string, double> D)
        {
            Dictionary<string, double> values = new Dictionary<string, double>();
            foreach (var ngram in Ngrams)
            {
                double wordYesCatLocal = A[ngram];
                double wordYesCatNonLocal = B[ngram];
                double wordNoCatLocal = C[ngram];
                double wordNoCatNonLocal = D[ngram];

                double OR = (double)decimal.Divide((decimal)(wordYesCatLocal * wordNoCatNonLocal),
                                                   (decimal)(wordYesCatNonLocal * wordNoCatLocal));
                
                values.Add(ngram, OR);
            }

            return values;
        }

        /// <summary>
        /// Every n-gram starts at 0, so the tally code can read and add through the indexer without
        /// checking for the key.
        /// </summary>
        private static Dictionary<string, double> initializeFSvector(List<string> Ngrams)
        {
            Dictionary<string, double> vectorInit = new Dictionary<string, double>();
            foreach (string ngram in Ngrams)
            {
                vectorInit.Add(ngram, 0.0);
            }
            return vectorInit;
        }

        /// <summary>
        /// Returns a new dictionary with 0.001 added to each count; the input tallies are not
        /// changed.
        /// </summary>
        private static Dictionary<string, double> smoothFSvector(Dictionary<string, double> vector)
        {
            Dictionary<string, double> vectorSmooth = new Dictionary<string, double>();
            foreach (var item in vector)
            {
                vectorSmooth.Add(item.Key, item.Value + 0.001);
            }
            return vectorSmooth;
        }
    }
}
