/*
 * Fits a probabilistic latent semantic analysis model to an integer document-by-ngram count table
 * and reports the results as tab-separated text. The public Apply checks that every non-id column
 * is discrete or binary, drops the id column and passes the counts to the private Apply. The
 * private Apply runs the Plsa library and writes the topic-by-ngram values, document-by-topic
 * values, overall topic values and an evaluation line. That evaluation line combines the model's
 * perplexity with a coherence score for each topic, computed by TopicModel.GetCoherenceOfTopic
 * over up to ten highest-valued ngrams per topic.
 */
using Accord.Math;
using Plsa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

using RENRENIA.corpus.preprocessing;
using RENRENIA.data;

namespace RENRENIA.mining.topicmodel
{
    public class PLSA
    {
        /// <summary>
        /// Apply the algorithm
        /// </summary>
        /// <param name="dataset">The aggregated document-bigram matrix, should not be transposed</param>
        /// <param name="docId">The name of the document id column</param>
        /// <param name="topicNum">The desired number of topics for analysis</param>
        /// <param name="topicNgramMatrix">The topic-by-ngram distribuation matrix</param>
        /// <param name="docTopicMatrix">The document-by-topic distribuation matrix</param>
        /// <param name="topicProbability">Probability of all topic</param>
        /// <param name="evaluation">Topic evaluation by selecting 5-10 most probable words for each topic by examining the perplexity and coherence score</param>        
        public static void Apply(DataTable dataset, string docId, int topicNum, out string topicNgramMatrix, out string docTopicMatrix, out string topicProbability, out string evaluation)
        {
            // Every column except the id must be classed as discrete or binary by
            // DataMisc.GetVariableType; otherwise the method throws before touching the data.
            string type = CheckTypeValue(dataset, docId);
            if (type != "discrete" && type != "binary") throw new ArgumentException("Only integer values are allowed in the dataset (except for the ID).");
            Datatable.GetFieldValues(dataset, docId, out string[] docNames); //get document names

            Datatable.GetFieldNames(dataset, out string[] ngramNames); //get bi-gram names
            ngramNames = ngramNames.RemoveAll(docId);

            // What remains is the count matrix: one row per document and one column per ngram, in
            // the order of docNames and ngramNames.
            Datatable.DeleteField(dataset, docId, out DataTable dt); //delete doc in the dataset and leave only train

            Datatable.ConvertToJaggedArray(dt, out int[][] array);
            Apply(array, docNames, ngramNames, topicNum, out topicNgramMatrix, out docTopicMatrix, out topicProbability, out evaluation);
        }

        private static void Apply(int[][] input, string[] docIds, string[] words, int topicNum, out string topicNgramMatrix, out string docTopicMatrix, out string topicProbability, out string evaluation)
        {
            CultureInfo ci = new CultureInfo("en-US");
            string format = "0.00000";

            // The jagged rows are copied into a rectangular array for doPLSA; the same array is
            // used again later for the coherence scores.
            DataMisc.ConvertJaggedTo2DArray(input, out int[,] dataset);
            Plsa.Plsa plsa = new Plsa.Plsa();

            bool result = plsa.doPLSA(dataset, topicNum, 0.0000001);
            // When the fit reports failure, every output holds the same failure text instead of a
            // table, and nothing else runs.
            if (!result)
            {
                topicNgramMatrix = "PLSA failed!!!";
                docTopicMatrix = "PLSA failed!!!";
                topicProbability = "PLSA failed!!!";
                evaluation = "PLSA failed!!!";
                return;
            }

            StringBuilder strBld = new StringBuilder();
            List<int[]> topicToWord = new List<int[]>();
            string ngramHeader = string.Join("\t", words);
            strBld.AppendLine("topic\t" + ngramHeader);

            // Writes one line per topic with plsa.Pz_w for every ngram, using five fixed decimals.
            // For the coherence step it also keeps, per topic, the indices of at most ten ngrams
            // with the highest values of at least 0.00001.
            for (int i = 0; i < plsa.nTopics; i++)
            {
                Dictionary<int, double> tmpDict = new Dictionary<int, double>();
                strBld.Append("topic" + (i + 1));

                for (int j = 0; j < plsa.nWords; j++)
                {
                    double value = plsa.Pz_w[i, j];
                    strBld.Append("\t" + value.ToString(format, ci));

                    if (value >= 0.00001) tmpDict.Add(j, value);
                }

                Dictionary<int, double> list = tmpDict.OrderByDescending(key => key.Value).Take(10) //10 best ngram term for each topic
                .ToDictionary(x => x.Key, x => x.Value);
                topicToWord.Add(list.Keys.ToArray());

                strBld.AppendLine();
            }

            // Trailing newline characters are trimmed so the table ends on its last data line.
            topicNgramMatrix = strBld.ToString().TrimEnd(Environment.NewLine.ToCharArray());

            strBld = new StringBuilder();
            string topicHeader = "";
            string separator = "";
            for (int i = 0; i < plsa.nTopics; i++)
            {
                if (i > 0) separator = "\t";
                topicHeader = topicHeader + separator + "topic" + (i + 1);
            }
            strBld.AppendLine("doc\t" + topicHeader);
            // Pz_d is indexed topic first and document second, so each document line reads down
            // column i of it.
            for (int i = 0; i < plsa.nDocs; i++)
            {
                strBld.Append(docIds[i].ToString());

                for (int j = 0; j < plsa.nTopics; j++)
                {
                    strBld.Append("\t" + plsa.Pz_d[j, i].ToString(format, ci));
                }
                strBld.AppendLine();
            }

            docTopicMatrix = strBld.ToString().TrimEnd(Environment.NewLine.ToCharArray());

            strBld = new StringBuilder();
            separator = "";
            strBld.AppendLine(topicHeader);
            for (int i = 0; i < plsa.nTopics; i++)
            {
                if (i > 0) separator = "\t";
                strBld.Append(separator + plsa.Pz[i].ToString(format, ci));
            }
            topicProbability = strBld.ToString();

            strBld = new StringBuilder();
            topicHeader = "";
            separator = "";
            // The coherence header is sized from topicNum, while the scores below come from
            // topicToWord, one entry per fitted topic.
            for (int i = 0; i < topicNum; i++)
            {
                if (i > 0) separator = "\t";
                topicHeader = topicHeader + separator + "coherence-topic" + (i + 1);
            }
            strBld.AppendLine("perplexity\tcoherence\t" + topicHeader);
            string coherenceOfTopics = "";
            double coherenceMean = 0;
            // Each score sums log2((co-document count + 1) / document count of one word) over
            // every pair of the topic's kept ngrams. A topic with fewer than two kept ngrams has
            // no pairs and scores 0.
            for (int cls = 0; cls < topicToWord.Count; cls++)
            {
                double score = TopicModel.GetCoherenceOfTopic(topicToWord[cls], dataset, words);
                coherenceOfTopics = coherenceOfTopics + "\t" + score.ToString(format, ci);
                coherenceMean += score;
            }
            // The mean comes first, then the per-topic scores; e.g. scores -2 and -4 give
            // "-3.00000\t-2.00000\t-4.00000".
            coherenceOfTopics = decimal.Divide(Convert.ToDecimal(coherenceMean), topicToWord.Count).ToString(format, ci) + coherenceOfTopics;
            strBld.AppendLine(plsa.perplexity.ToString(format, ci) + "\t" + coherenceOfTopics);

            evaluation = strBld.ToString();
        }

        /// <summary>
        /// Returns the type of the first non-id column that is neither discrete nor binary, or else
        /// the type of the last column checked. A table with only the id column returns an empty
        /// string, which Apply rejects.
        /// </summary>
        private static string CheckTypeValue(DataTable training, string idName)
        {

            string type = "";
            Datatable.GetFieldNames(training, out string[] names);
            foreach (string name in names)
            {
                if (name != idName)
                {
                    Datatable.GetFieldValues(training, name, out string[] fieldsArray);
                    DataMisc.GetVariableType(fieldsArray.ToList(), out type);
                    if (type != "discrete" && type != "binary") { return type; }
                }
            }

            return type;
        }
    }
}
