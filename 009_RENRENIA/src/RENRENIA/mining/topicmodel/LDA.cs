/*
 * Runs Latent Dirichlet Allocation on a document-term count table and returns four tab-separated
 * text results. The public Apply checks that every non-ID column holds integer-typed values,
 * splits off the document IDs and the word headers, and hands an integer matrix to the private
 * Apply. The private Apply calls Lda.Experiments.PerformParameterEstimation and then reads the
 * topic-term weights from static fields on Lda.ParameterEstimation. It reads Lda.Experiments.Gamma
 * only after calling PerformVariationalInference. From these it builds the topic-word matrix, the
 * document-topic matrix, the mean topic probabilities, and a perplexity and coherence summary.
 */
using System.Data;
using System.Collections.Generic;
using System.Text;
using System;
using System.Globalization;
using System.Linq;

namespace RENRENIA.mining.topicmodel
{
    public class LDA
    {
        /// <summary>
        /// Latent Dirichlet Allocation
        /// </summary>
        public static void Apply(DataTable dataset, string docId, int topicNum, 
            out string topicNgramMatrix, out string docTopicMatrix, out string topicProbability, out string evaluation)
        {
            // CheckTypeValue returns as soon as one column is neither discrete nor binary, so a
            // single non-integer column rejects the whole table.
            string type = CheckTypeValue(dataset, docId);
            if(type != "discrete" && type != "binary")
            {
                throw new ArgumentException("Only integer values are allowed in the dataset (except for the ID).");
            }

            RENRENIA.data.Datatable.GetFieldValues(dataset, docId, out string[] docIds);

            RENRENIA.data.Datatable.GetFieldNames(dataset, out string[] words);
            // The ID is removed from the header list so that the words line up, in order, with the
            // columns left after DeleteField below.
            words = Accord.Math.Matrix.RemoveAll(words, docId);

            RENRENIA.data.Datatable.DeleteField(dataset, docId, out DataTable data);
            RENRENIA.data.Datatable.ConvertToJaggedArray(data, out int[][] input);
            Apply(input, docIds, words, topicNum, out topicNgramMatrix, out docTopicMatrix,
                out topicProbability, out evaluation);
        }

        private static void Apply(int[][] input, string[] docIds, string[] words, int topicNum, 
            out string topicNgramMatrix, out string docTopicMatrix, out string topicProbability, out string evaluation)
        {
            int significant = 4;

            // A fixed culture makes the "0.00000" format write '.' as the decimal separator
            // whatever the machine locale is.
            CultureInfo culture = new CultureInfo("en-US");
            string digitFormat = "0.00000";

            RENRENIA.data.DataMisc.ConvertJaggedTo2DArray(input, out int[,] dtmData);

            List<List<int>> corpus =
               Lda.Experiments.PerformParameterEstimation(dtmData, topicNum, words, significant);

            // These values are read from static state filled by the estimation call above, so this
            // call order must be kept; beta is indexed [term, topic].
            Lda.DenseMatrix beta = Lda.ParameterEstimation.beta;
            int numberOfTopics = Lda.ParameterEstimation.K;
            int numberOfTerms = Lda.ParameterEstimation.V;

            StringBuilder st = new StringBuilder();
            List<int[]> wordsInTopic = new List<int[]>();

            string wordSet = string.Join("\t", words);
            st.AppendLine("topic" + "\t" + wordSet);
            for (int k = 0; k < numberOfTopics; k++)
            {
                Dictionary<int, double> phi = new Dictionary<int, double>();
                st.Append("topic" + (k + 1));
                for (int i = 0; i < numberOfTerms; i++)
                {
                    double value = beta[i, k];

                    st.Append("\t" + value.ToString(digitFormat, culture));
                    // Terms weighted below 0.00001 are left out of the top-word ranking, but the
                    // printed row still shows every term.
                    if (value >= 0.00001) { phi.Add(i, value); }
                }

                // Keeps the indices of at most the 10 heaviest terms; if fewer terms pass the
                // threshold, fewer are kept.
                Dictionary<int, double> sortedPhi
                    = phi.OrderByDescending(key => key.Value)
                    .Take(10)
                    .ToDictionary(x => x.Key, x => x.Value);
                wordsInTopic.Add(sortedPhi.Keys.ToArray());
                st.AppendLine();
            }
            // TrimEnd removes the trailing newline characters, so the text ends with the last
            // topic row.
            topicNgramMatrix = st.ToString().TrimEnd(Environment.NewLine.ToCharArray());

            double perplexity = Lda.Experiments.PerformVariationalInference(corpus);

            st = new StringBuilder();
            string colNames = "";
            string delimiter = "";
            // The tab is added only from the second topic on; for example, topicNum 3 gives
            // "topic1\ttopic2\ttopic3".
            for (int k = 0; k < topicNum; k++)
            {
                if (k > 0) { delimiter = "\t"; }
                colNames = colNames + delimiter + "topic" + (k + 1);
            }

            st.AppendLine("doc" + "\t" + colNames);
            foreach (var kvp in Lda.Experiments.Gamma)
            {
                Lda.DenseVector theta = kvp.Value;

                // Each Gamma key is used as a row position into docIds.
                st.Append(docIds[kvp.Key].ToString());
                for (int k = 0; k < theta.Size; k++)
                {
                    st.Append("\t" + theta[k].ToString(digitFormat, culture));
                }

                st.AppendLine();
            }
            docTopicMatrix = st.ToString().TrimEnd(Environment.NewLine.ToCharArray());

            st = new StringBuilder();

            delimiter = "";
            st.AppendLine(colNames);
            // Averages theta[k] over all documents in Gamma; for example, two documents with 0.2
            // and 0.6 give 0.40000. If Gamma is empty, decimal.Divide throws
            // DivideByZeroException.
            for (int k = 0; k < topicNum; k++)
            {
                double probability = 0;
                foreach (var kvp in Lda.Experiments.Gamma)
                {
                    Lda.DenseVector theta = kvp.Value;

                    probability = probability + theta[k];
                }
                if (k > 0) { delimiter = "\t"; }
                st.Append(delimiter + decimal.Divide((decimal)probability, (decimal)Lda.Experiments.Gamma.Count).ToString(digitFormat, culture));
            }
            topicProbability = st.ToString();

            st = new StringBuilder();
            colNames = "";
            delimiter = "";
            for (int k = 0; k < topicNum; k++)
            {
                if (k > 0) { delimiter = "\t"; }
                colNames = colNames + delimiter + "coherence-topic" + (k + 1);
            }

            st.AppendLine("perplexity" + "\t" + "coherence" + "\t" + colNames);

            string wordCoherence = "";
            double sumWordCoherence = 0;
            for (int k = 0; k < wordsInTopic.Count; k++)
            {
                // Coherence is scored for each topic's top-word indices against the full count
                // matrix.
                double topicCoherence = TopicModel.GetCoherenceOfTopic(wordsInTopic[k], dtmData, words);

                wordCoherence = wordCoherence + "\t" + topicCoherence.ToString(digitFormat, culture);
                sumWordCoherence = sumWordCoherence + topicCoherence;
            }
            // The mean coherence is placed before the per-topic values, so the row matches the
            // header order; for example, topic coherences -1.2 and -0.8 give
            // "-1.00000\t-1.20000\t-0.80000".
            wordCoherence = decimal.Divide((decimal)sumWordCoherence, (decimal)wordsInTopic.Count).ToString(digitFormat, culture) + wordCoherence;

            st.AppendLine(
                perplexity.ToString(digitFormat, culture) + "\t" +
                wordCoherence
            );

            evaluation = st.ToString();
        }

        /// <summary>
        /// Returns the type of the first offending column, otherwise the last checked type, or ""
        /// if there are no non-ID columns.
        /// </summary>
        private static string CheckTypeValue(DataTable training, string idName)
        {
            string type = "";
            RENRENIA.data.Datatable.GetFieldNames(training, out string[] column);
            foreach (string col in column)
            {
                if (col != idName)
                {
                    RENRENIA.data.Datatable.GetFieldValues(training, col, out string[] rowvalue);
                    RENRENIA.data.DataMisc.GetVariableType(
                        new List<string>(rowvalue),
                        out type
                    );
                    if (type != "discrete" && type != "binary") { return type; }
                }
            }
            return type;
        }
    }
}
