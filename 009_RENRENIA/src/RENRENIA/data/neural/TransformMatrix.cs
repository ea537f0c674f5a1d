/*
 * Combines word vectors and reduces a word-vector matrix whose rows line up with the words array.
 * The CombineVectors overloads merge vectors element by element through combineVectors and
 * normalize the result with Accord's Matrix.Normalize. The reduction methods project the rows with
 * PCA, t-SNE or UMAP, or filter them by regex or word list through actionOnItems. Each of them
 * returns a dictionary in which row i of the data or projection belongs to words[i], and a
 * repeated word keeps its first row.
 */
using Accord.MachineLearning.Clustering;
using Accord.Math;
using Accord.Math.Random;
using Accord.Statistics.Analysis;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RENRENIA.data.neural;

namespace RENRENIA.data.neural
{
    public class TransformMatrix
    {
        /// <summary>
        /// paramA and paramB are read only by the weighted operation.
        /// </summary>
        public static void CombineVectors(double[] vectorA, double[] vectorB, string operation,
                                          string paramA, string paramB, out double[] vector)
        {
            
            vector = combineVectors(vectorA, vectorB, operation, paramA, paramB);
            vector = Matrix.Normalize(vector);
        }
        /// <summary>
        /// Folds the list into one running vector, rounding to seven decimals at each step. For
        /// averaged, the vectors are summed and divided by the count once at the end, giving a true
        /// mean: 3, 6, 9 give 6, whereas averaging pair by pair would give ((3+6)/2+9)/2 = 6.75.
        /// </summary>
        public static void CombineVectors(List<double[]> vectors, string operation, out double[] vector)
        {
            vector = null;
            foreach (var vectorB in vectors)
            {
                if (vector == null)
                {
                    vector = vectorB;
                }
                else
                {
                    var op = operation;
                    if (operation == "averaged") { op = "additive"; }
                    vector= combineVectors(vectorB, vector, op, null, null);
                }
            }
            if (operation == "averaged") { vector = divide(vector, vectors.Count); }
            vector = Matrix.Normalize(vector);
        }

        /// <summary>
        /// Picks the component count whose cumulative explained variance is closest to the target,
        /// not the first count to reach it; actualCumulative reports the proportion actually
        /// reached.
        /// </summary>
        public static void ReduceDimensionsPCA(string[] words, double[][] data, double cumulative,
                                               out Dictionary<string, double[]> matrix, out double actualCumulative)
        {

            PrincipalComponentAnalysis pca = new PrincipalComponentAnalysis()
            {
                Method = PrincipalComponentMethod.Center
            };

            // Learn a PCA algorithm
            pca.Learn(data);

            // Get the cumulative proportions for the first n principal components	
            double[] current = pca.CumulativeProportions;

            int numDimensions = 0;
            // Scans all components, and a tie keeps the earlier index because the comparison is
            // strict. Example: proportions 0.5, 0.8, 0.95, 1.0 with target 0.9 differ by 0.4, 0.1,
            // 0.05, 0.1, so index 2 wins, actualCumulative is 0.95 and 3 components are kept.
            double alfa = Math.Abs(current[0] - cumulative);
            for (int i = 1; i < current.Length; i++)
            {
                double newAlfa = Math.Abs(current[i] - cumulative);
                if (newAlfa < alfa)
                {
                    alfa = newAlfa;
                    numDimensions = i;
                }
            }

            actualCumulative = current[numDimensions];
            // The index is zero-based, so one is added to turn it into a component count.
            numDimensions += 1;

            // Set after Learn, so the learned model is cut to that many components before
            // Transform.
            pca.NumberOfOutputs = numDimensions;

            double[][] result = pca.Transform(data);

            matrix = new Dictionary<string, double[]>();
            for (int i = 0; i < words.Length; i++)
            {
                if (!matrix.ContainsKey(words[i]))
                {
                    matrix.Add(words[i], result[i]);
                }
            }
        }
        /// <summary>
        /// Works like the cumulative overload but with a component count chosen by the caller.
        /// </summary>
        public static void ReduceDimensionsPCA(string[] words, double[][] data, int numDimensions, 
        out Dictionary<string, double[]> matrix)
        {

            PrincipalComponentAnalysis pca = new PrincipalComponentAnalysis()
            {
                Method = PrincipalComponentMethod.Center
            };
            pca.Learn(data);

            pca.NumberOfOutputs = numDimensions;

            double[][] result = pca.Transform(data);

            matrix = new Dictionary<string, double[]>();
            for (int i = 0; i < words.Length; i++)
            {
                if (!matrix.ContainsKey(words[i]))
                {
                    matrix.Add(words[i], result[i]);
                }
            }
        }

        public static void ReduceDimensionsTSNE(string[] words, double[][] data, int numDimensions, int perplexity,
        out Dictionary<string, double[]> matrix)
        {
            // Seeds Accord's static random Generator so repeated runs on the same data give the
            // same embedding.
            Generator.Seed = 0;

            // Theta 0.5 sets the Barnes-Hut trade-off between speed and accuracy.
            var tsne = new TSNE()
            {
                NumberOfOutputs = numDimensions,
                Perplexity = perplexity,
                Theta = 0.5
            };

            double[][] result = tsne.Transform(data);

            matrix = new Dictionary<string, double[]>();
            for (int i = 0; i < words.Length; i++)
            {
                if (!matrix.ContainsKey(words[i]))
                {
                    matrix.Add(words[i], result[i]);
                }
            }
        }

        public static void ReduceDimensionsUMAP(string[] words, double[][] data, int numDimensions,
                                                int numNeighbors, out Dictionary<string, double[]> matrix)
        {
            //https://arxiv.org/pdf/1802.03426.pdf?ref=etctop

            float[][] trainData;
            // The UMAP library works on float arrays, so the data is converted to float here and
            // the embedding back to double below.
            DataMisc.ConvertDoubleJaggedArrayToFloat(data, out trainData);

            var umap = new UMAP.Umap(new UMAP.DistanceCalculation(UMAP.Umap.DistanceFunctions.CosineForNormalizedVectors),
                                     null, numDimensions, numNeighbors, null, null);

            // InitializeFit returns the number of optimization epochs; each Step runs one, and the
            // embedding is read only after all of them.
            int n = umap.InitializeFit(trainData);
            for (int i = 0; i < n; i++)
            {
                umap.Step();
            }

            double[][] result;
            DataMisc.ConvertFloatJaggedArrayToDouble(umap.GetEmbedding(), out result);

            matrix = new Dictionary<string, double[]>();
            for (int i = 0; i < words.Length; i++)
            {
                if (!matrix.ContainsKey(words[i]))
                {
                    matrix.Add(words[i], result[i]);
                }
            }
        }

        /// <summary>
        /// task Retain keeps words the regex matches and Remove keeps those it does not; any other
        /// task keeps nothing.
        /// </summary>
        public static void ReduceItemsByRegex(string[] words, double[][] data, string task, string regex,
                                              out Dictionary<string, double[]> matrix)
        {
            matrix = new Dictionary<string, double[]>();
            for (int i = 0; i < words.Length; i++)
            {
                if (!matrix.ContainsKey(words[i]) && actionOnItems(words[i], task, regex, null))
                {
                    matrix.Add(words[i], data[i]);
                }
            }
        }
        /// <summary>
        /// The word list file is read once per call, and words are matched against it by exact,
        /// case-sensitive string comparison.
        /// </summary>
        public static void ReduceItemsByWordList(string[] words, double[][] data, string task, string wordlist,
                                                 out Dictionary<string, double[]> matrix)
        {
            List<string> lines = new List<string>();
            Files.ReadLines(wordlist, out lines);

            matrix = new Dictionary<string, double[]>();
            for (int i = 0; i < words.Length; i++)
            {
                if (!matrix.ContainsKey(words[i]) && actionOnItems(words[i], task, null, lines))
                {
                    matrix.Add(words[i], data[i]);
                }
            }
        }

        /// <summary>
        /// A true result adds the item to the result. An empty word list counts as no match, so
        /// Retain keeps nothing and Remove keeps every word.
        /// </summary>
        private static bool actionOnItems(string word, string task, string regex, List<string> wordlist)
        {
            bool removeItem = false;
            bool conditionFound = false;

            if (regex != null)
            {
                // The pattern is built again for each word, and Match succeeds on a match anywhere
                // in the word unless the pattern is anchored.
                Regex re = new Regex(regex);
                if (re.Match(word).Success) { conditionFound = true; }
            }
            else
            {
                if (wordlist.Count > 0)
                {
                    if (wordlist.Contains(word)) { conditionFound = true; }
                }
            }

            if (task == "Retain") { removeItem = conditionFound; }
            else if (task == "Remove") { removeItem = !conditionFound; }

            return removeItem;
        }
        /// <summary>
        /// Output length follows vectorA, so vectorB must be at least as long; an operation
        /// matching no case leaves the output all zeros. Every element is rounded to seven
        /// decimals.
        /// </summary>
        private static double[] combineVectors(double[] vectorA, double[] vectorB, string operation, 
                                               string paramA, string paramB)
        {
            double[] vector = new double[vectorA.Length];

            for (int i = 0; i < vectorA.Length; i++)
            {
                switch (operation)
                {
                    case "additive":
                        vector[i] = Math.Round(vectorA[i] + vectorB[i], 7);
                        break;

                    case "averaged":
                        vector[i] = Math.Round((vectorA[i] + vectorB[i]) / 2, 7);
                        break;

                    case "multiplicative":
                        vector[i] = Math.Round(vectorA[i] * vectorB[i], 7);
                        break;

                    case "weighted":

                        double a;
                        double b;

                        // Weights are parsed with the current culture and checked inside the loop,
                        // once per element; with an empty vectorA no check runs.
                        if (!double.TryParse(paramA, out a))
                        {
                            throw new ArgumentException("Wrong paramater #1.");
                        }

                        if (a < 0 || a > 1)
                        {
                            throw new ArgumentException("Parameter #1 should be between 0 and 1.");
                        }

                        if (!double.TryParse(paramB, out b))
                        {
                            throw new ArgumentException("Wrong paramater #2.");
                        }

                        if (b < 0 || b > 1)
                        {
                            throw new ArgumentException("Parameter #2 should be between 0 and 1.");
                        }

                        // Both weights must lie in [0, 1] and sum to exactly 1, for example 0.25
                        // and 0.75.
                        if (a + b != 1)
                        {
                            throw new ArgumentException("Parameter #1 plus parameter #2 should be 1.");
                        }

                        vector[i] = Math.Round((vectorA[i] * a) + (vectorB[i] * b), 7);

                        break;
                }
            }

            return vector;
        }

        /// <summary>
        /// Divides in place and returns the same array, rounding each element to seven decimals.
        /// </summary>
        private static double[] divide(double[] vector, int N)
        {
            for (int i = 0; i < vector.Length; i++)
            {
                vector[i] = Math.Round(vector[i] / N, 7);
            }
            return vector;
        }
    }
}
