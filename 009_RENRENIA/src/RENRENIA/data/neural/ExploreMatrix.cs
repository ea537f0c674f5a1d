using System;
using System.Collections.Generic;

namespace RENRENIA.data.neural
{
    /// <summary>
    /// Provides methods to explore an embedding matrix: distances and similarities between vectors and words.
    /// </summary>
    public class ExploreMatrix
    {
        /// <summary>
        /// Gets the Euclidean distance between two vectors.
        /// </summary>
        /// <param name="vectorA">The first vector</param>
        /// <param name="vectorB">The second vector (same length)</param>
        /// <param name="distance">The square root of the summed squared differences</param>
        public static void GetEuclideanDistance(double[] vectorA, double[] vectorB, out double distance)
        {
            double sum = 0;
            // The loop follows vectorA's length, so vectorB must be at least as long, and any
            // extra elements of vectorB are ignored.
            for (int i = 0; i < vectorA.Length; i++)
            {
                double diff = vectorA[i] - vectorB[i];
                sum += diff * diff;
            }
            // Example: (0, 0) and (3, 4) give sqrt(9 + 16) = 5.
            distance = Math.Sqrt(sum);
        }

        /// <summary>
        /// Gets the cosine similarity between two vectors.
        /// </summary>
        /// <param name="vectorA">The first vector</param>
        /// <param name="vectorB">The second vector (same length)</param>
        /// <param name="similarity">The cosine of the angle between the vectors, from -1 to 1 (0 if a vector is all zeros)</param>
        public static void GetCosineSimilarity(double[] vectorA, double[] vectorB, out double similarity)
        {
            double dot = 0, normA = 0, normB = 0;
            for (int i = 0; i < vectorA.Length; i++)
            {
                dot += vectorA[i] * vectorB[i];
                normA += vectorA[i] * vectorA[i];
                normB += vectorB[i] * vectorB[i];
            }
            // The zero-norm check avoids dividing by zero. Example: (1, 0) and (1, 1) give 1 /
            // sqrt(2), about 0.707.
            similarity = normA == 0 || normB == 0 ? 0 : dot / (Math.Sqrt(normA) * Math.Sqrt(normB));
        }

        /// <summary>
        /// Gets the cosine similarity between two vectors of single-precision values (e.g. sentence embeddings).
        /// </summary>
        /// <param name="vectorA">The first vector</param>
        /// <param name="vectorB">The second vector (same length)</param>
        /// <param name="similarity">The cosine of the angle between the vectors, from -1 to 1 (0 if a vector is all zeros)</param>
        public static void GetCosineSimilarity(float[] vectorA, float[] vectorB, out double similarity)
        {
            double dot = 0, normA = 0, normB = 0;
            for (int i = 0; i < vectorA.Length; i++)
            {
                // Casting before multiplying keeps the products and sums in double precision
                // instead of float.
                dot += (double)vectorA[i] * vectorB[i];
                normA += (double)vectorA[i] * vectorA[i];
                normB += (double)vectorB[i] * vectorB[i];
            }
            similarity = normA == 0 || normB == 0 ? 0 : dot / (Math.Sqrt(normA) * Math.Sqrt(normB));
        }

        /// <summary>
        /// Gets the orthographic similarity between two words, from the Levenshtein (edit) distance.
        /// </summary>
        /// <param name="wordA">The first word</param>
        /// <param name="wordB">The second word</param>
        /// <param name="similarity">1 - distance / length of the longer word: 1 for equal words, 0 for words with nothing in common</param>
        public static void GetLevenshteinSimilarity(string wordA, string wordB, out double similarity)
        {
            int longest = Math.Max(wordA.Length, wordB.Length);
            // Two empty strings count as identical, and this also keeps the division below from
            // using zero.
            if (longest == 0)
            {
                similarity = 1;
                return;
            }

            // Only two rows of the edit table are kept, so memory grows with wordB's length only.
            int[] previous = new int[wordB.Length + 1];
            int[] current = new int[wordB.Length + 1];
            for (int j = 0; j <= wordB.Length; j++) previous[j] = j;

            for (int i = 1; i <= wordA.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= wordB.Length; j++)
                {
                    int cost = wordA[i - 1] == wordB[j - 1] ? 0 : 1;
                    // The three terms are insertion, deletion and substitution (free when the
                    // characters match).
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                // After the swap, previous holds the finished row. If wordA is empty, it stays the
                // first row, so the distance equals wordB's length.
                int[] swap = previous;
                previous = current;
                current = swap;
            }

            // Example: "kitten" and "sitting" have distance 3 and longest 7, giving 1 - 3/7, about
            // 0.571.
            similarity = 1 - (double)previous[wordB.Length] / longest;
        }

        /// <summary>
        /// Selects the vectors of some words of an embedding matrix.
        /// </summary>
        /// <param name="words">The words of the matrix</param>
        /// <param name="data">The vectors of the matrix (one per word)</param>
        /// <param name="selectedWords">The words whose vectors are wanted</param>
        /// <param name="selectedData">The vectors of the selected words, in the same order</param>
        public static void SelectEmbeddings(string[] words, double[][] data, string[] selectedWords, out double[][] selectedData)
        {
            Dictionary<string, int> index = new Dictionary<string, int>();
            for (int i = 0; i < words.Length; i++)
            {
                // If a word appears more than once, its first row is used.
                if (!index.ContainsKey(words[i])) index.Add(words[i], i);
            }

            selectedData = new double[selectedWords.Length][];
            for (int i = 0; i < selectedWords.Length; i++)
            {
                if (!index.TryGetValue(selectedWords[i], out int position))
                    throw new ArgumentException("The word '" + selectedWords[i] + "' is not in the matrix.");
                // The row array is shared, not copied, so changing it also changes data.
                selectedData[i] = data[position];
            }
        }
    }
}
