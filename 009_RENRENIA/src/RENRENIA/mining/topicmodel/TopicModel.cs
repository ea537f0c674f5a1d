using Accord.Math;
using Plsa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using RENRENIA.corpus.preprocessing;
using RENRENIA.data;

namespace RENRENIA.mining.topicmodel
{
    public class TopicModel
    {
        /// <summary>
        /// Get the best ngrams of a topic
        /// </summary>
        /// <param name="topicNgramMatrix">The topic-by-ngram matrix</param>
        /// <param name="topic">The topic that best ngrams are requested</param>
        /// <param name="k">The number of best ngrams perferred, using '0' select all terms</param>
        /// <param name="ngrams">A dictionary of top ngrams, in relation to the specified topic, keeping term weights</param>
        public static void GetBestNgramsForTopic(DataTable topicNgramMatrix, string topic, int k, out Dictionary<string, double> ngrams)
        {
            ngrams = new Dictionary<string, double>();

            // Single quotes are doubled so the topic name stays one string literal in the filter
            // expression. If no row matches, rdr[0] throws.
            DataRow[] rdr = topicNgramMatrix.Select("topic = '" + topic?.Replace("'", "''") + "'");

            // Column 0 holds the topic label, so weights start at column 1.
            for (int i = 1; i <= topicNgramMatrix.Columns.Count - 1; i++)
            {
                ngrams.Add(topicNgramMatrix.Columns[i].ColumnName, Convert.ToDouble(rdr[0][i]));
            }

            // Only positive weights are kept, and k of 0 keeps them all. Result order is carried
            // by dictionary enumeration, highest first.
            ngrams = ngrams.Where(kvp => kvp.Value > 0)
                .ToDictionary(x => x.Key, x => x.Value);

            if (k == 0) ngrams = ngrams.OrderByDescending(key => key.Value)
                .ToDictionary(x => x.Key, x => x.Value);
            else ngrams = ngrams.OrderByDescending(key => key.Value).Take(k)
                .ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Get the best topic for a document
        /// </summary>
        /// <param name="docTopicMatrix">The document-by-topic matrix</param>
        /// <param name="docTopics">A dictionary of documents consisting of their corresponding topic name</param>
        public static void GetBestTopicForDocs(DataTable docTopicMatrix, out Dictionary<string, string> docTopics)
        {
            docTopics = new Dictionary<string, string>();
            foreach (DataRow rec in docTopicMatrix.Rows)
            {
                string topic = "";
                // Starting at 0 with a strict comparison means a document whose scores are all 0
                // or less maps to "", and ties keep the earlier topic. Duplicate document ids make
                // Add throw.
                double bestScore = 0;

                for (int i = 1; i <= docTopicMatrix.Columns.Count - 1; i++)
                {
                    double score = Convert.ToDouble(rec[i]);
                    if (score > bestScore)
                    {
                        topic = docTopicMatrix.Columns[i].ColumnName;
                        bestScore = score;
                    }
                }
                docTopics.Add(rec[0].ToString(), topic);
            }
        }

        private static int GetCoDocumentFreq(int t1, int t2, int[,] dataset)
        {
            int num = 0;
            for (int i = 0; i < dataset.GetLength(0); i++)
            {
                // Counts documents in which both ngrams occur; the result is the same with t1 and
                // t2 swapped.
                if (dataset[i, t1] > 0 && dataset[i, t2] > 0) num++;
            }
            return num;
        }

        /// <summary>
        /// Get the coherence score of a topic
        /// </summary>
        /// <param name="words">Selected ngrams from PLSA algorithm to calculate the coherence score of a topic</param>
        /// <param name="dataset">Intact dataset</param>
        /// <param name="variables">Variables in dataset</param>
        /// <returns>Coherence score</returns>
        public static double GetCoherenceOfTopic(int[] words, int[,] dataset, string[] variables)
        {
            // Document frequency per word: rows with a positive count, not occurrences. A word
            // found in no document gets no entry here.
            Dictionary<int, int> wordFreqs = new Dictionary<int, int>();
            for (int i = 0; i < dataset.GetLength(0); i++)
            {
                foreach (int x in words)
                {
                    if (dataset[i, x] > 0)
                    {
                        if (wordFreqs.ContainsKey(x)) wordFreqs[x] = wordFreqs[x] + 1;
                        else wordFreqs.Add(x, 1);
                    }
                }
            }

            double coherence = 0;
            int[][] combination = words.Combinations(2).ToArray();

            foreach (var comb in combination)
            {
                int frequency = GetCoDocumentFreq(comb[1], comb[0], dataset);
                // Each pair adds log2((co-document count + 1) / document count of comb[0]). For
                // example, 3 shared documents and 8 for comb[0] add log2(4/8) = -1. Decimal
                // division keeps the two ints from dividing as integers.
                coherence += Math.Log(decimal.ToDouble(decimal.Divide(frequency + 1, wordFreqs[comb[0]])), 2);
            }

            return coherence;
        }
    }
}
