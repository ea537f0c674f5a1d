/*
 * Fits a probabilistic latent semantic analysis model to a document-by-word count matrix using
 * expectation–maximization. doPLSA first turns the dense matrix into per-document sparse lists of
 * positive counts, which are stored in row. EM then allocates the topic prior and the [topic, doc]
 * and [topic, word] tables, seeds them randomly, and alternates Estep and Mstep until the
 * log-likelihood settles. The final log-likelihood divided by the total count gives the
 * perplexity. Every step walks row, so InitializeDataStructure must run before EM.
 */
using System;
using System.Collections.Generic;

namespace Plsa
{
	public class Plsa
    {
        /// <summary>
        /// One list per document holding only the words with positive counts, in increasing word
        /// index; Estep, Mstep and calcLoglikelihood pair each entry with the matching slot of
        /// Pz_dw through a running cnt index, so this order must not change between calls.
        /// </summary>
        private List<PositionsAndWords>[] row = null;
        #region property
        public int nDocs { get; set; }
        public int nWords { get; set; }
        public int nTopics { get; set; }
        /// <summary>
        /// Indexed [topic, doc]; during EM each topic's row sums to 1 over documents, but after
        /// Normalize each document's column sums to 1 over topics instead.
        /// </summary>
        public double[,] Pz_d { get; set; }
        public double[,] Pz_w { get; set; }
        public double[] Pz { get; set; }
        public double perplexity { get; set; }
        #endregion

        /// <summary>
        /// doPLSA
        /// </summary>
        /// <param name="data">[docs, words]</param>
        public bool doPLSA(int[,] data, int ntopics, double accuracy)
        {
            this.nDocs = data.GetLength(0);
            this.nWords = data.GetLength(1);
            this.nTopics = ntopics;

            InitializeDataStructure(data);

            //ここでData構造体に格納
            double Like = 0;
            bool isFinish = EM(accuracy, out Like);

            double t = SumArray(data);
            // For example, Like = -1000 over t = 500 counts gives exp(2) ≈ 7.39.
            perplexity = Math.Exp(-Like / t);

            return isFinish;
        }

        private int SumArray(int[,] array)
        {
            int Sum = 0;
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    Sum += array[i, j];
                }
            }
            return Sum;
        }

        private void InitializeDataStructure(int[,] data)
        {
            row = new List<PositionsAndWords>[nDocs];
            for (int d = 0; d < nDocs; d++)
            {
                row[d] = new List<PositionsAndWords>();
                for (int w = 0; w < nWords; w++)
                {
                    // Zero and negative counts are left out, so they add nothing to the likelihood
                    // or the estimates.
                    if (data[d, w] > 0)
                    {
                        row[d].Add(new PositionsAndWords(w, data[d, w]));
                    }
                }
            }
        }


        bool EM(double Accuracy, out double Likelihood)
        {

            Pz = new double[nTopics];

            Pz_d = new double[nTopics, nDocs];

            Pz_w = new double[nTopics, nWords];

            // Each Pz_dw[z, d] is an array parallel to row[d], holding the posterior of topic z
            // for each stored word of document d.
            double[,][] Pz_dw = new double[nTopics, nDocs][];

            init(Pz, Pz_d, Pz_w, Pz_dw);

            Likelihood = calcLoglikelihood(Pz, Pz_d, Pz_w);


            // Passed to Mstep as isEqualPz, this holds Pz at 1/nTopics until the first time the
            // convergence test passes.
            bool isFirst = true;//Pzを均一にする
            bool isFinish = false;

            while (true)
            {
                if (!Estep(Pz, Pz_d, Pz_w, Pz_dw))
                {
                    return false;
                }

                if (!Mstep(Pz, Pz_d, Pz_w, Pz_dw, isFirst))
                {
                    return false;
                }

                double cLikelihood = calcLoglikelihood(Pz, Pz_d, Pz_w);
                // The relative change test: Likelihood -1000 against cLikelihood -999 gives
                // |1000/999 - 1| ≈ 0.001. The first pass under Accuracy frees Pz and continues.
                // Because isFinish is never reset, the next pass that is under Accuracy again
                // breaks the loop, even if it is not the very next pass.
                if (Math.Abs(Likelihood / cLikelihood - 1) < Accuracy)
                {
                    if (!isFinish)
                    {
                        isFinish = true;
                        isFirst = false;
                    }
                    else
                    {
                        break;
                    }
                }
                Likelihood = cLikelihood;

            }

            // Recomputed because the break skips the assignment above, which would otherwise leave
            // the value from the previous pass.
            Likelihood = calcLoglikelihood(Pz, Pz_d, Pz_w);
            // Runs after the likelihood is taken, so the stored likelihood reflects the EM
            // parameters rather than the rescaled tables.
            Normalize(Pz_d, Pz_w);

            return true;
        }



        bool init(double[] Pz, double[,] Pz_d, double[,] Pz_w, double[,][] Pz_dw)
        {
            // The unseeded generator gives different starting tables, and possibly different
            // results, on each run.
            Random r = new Random();
            double val = 1.0 / nTopics;
            for (int z = 0; z < nTopics; z++)
            {
                Pz[z] = val;
            }

            for (int z = 0; z < nTopics; z++)
            {
                double sum = 0;
                for (int d = 0; d < nDocs; d++)
                {
                    {
                        // Values range from 0.01 to 1.00, so no entry starts at zero and each
                        // normalized row sums to 1 over documents.
                        Pz_d[z, d] = r.Next(1, 101) / 100.0;
                        sum += Pz_d[z, d];
                    }
                }
                for (int d = 0; d < nDocs; d++)
                {
                    Pz_d[z, d] = Pz_d[z, d] / sum;
                }
            }

            for (int z = 0; z < nTopics; z++)
            {
                double sum = 0;
                for (int w = 0; w < nWords; w++)
                {
                    {
                        Pz_w[z, w] = r.Next(1, 101) / 100.0;
                        sum += Pz_w[z, w];
                    }
                }
                for (int w = 0; w < nWords; w++)
                {
                    Pz_w[z, w] = Pz_w[z, w] / sum;
                }
            }

            for (int z = 0; z < nTopics; z++)
            {
                for (int d = 0; d < nDocs; d++)
                {
                    // Sized to row[d].Count so that the cnt index used in Estep and Mstep stays
                    // within bounds.
                    Pz_dw[z, d] = new double[row[d].Count];
                }
            }

            return false;
        }


        bool Estep(double[] Pz, double[,] Pz_d, double[,] Pz_w, double[,][] Pz_dw)
        {
            for (int d = 0; d < nDocs; d++)
            {
                int cnt = 0;
                foreach (PositionsAndWords dw in row[d])
                {
                    int w = dw.position;

                    double sum = 0;
                    for (int z = 0; z < nTopics; z++)
                    {
                        // This is Bayes' rule: the posterior is proportional to
                        // P(z)·P(d|z)·P(w|z). For example, products of 0.02 and 0.06 for two
                        // topics normalize to 0.25 and 0.75.
                        Pz_dw[z, d][cnt] = Pz[z] * Pz_d[z, d] * Pz_w[z, w];
                        sum += Pz_dw[z, d][cnt];
                    }
                    for (int z = 0; z < nTopics; z++)
                    {
                        Pz_dw[z, d][cnt] /= sum;
                    }
                    cnt++;

                }
            }

            return true;

        }


        /// <summary>
        /// Re-estimates all three tables from the posteriors left by Estep, weighting each one by
        /// the word's count.
        /// </summary>
        bool Mstep(double[] Pz, double[,] Pz_d, double[,] Pz_w, double[,][] Pz_dw, bool isEqualPz)
        {
            for (int z = 0; z < nTopics; z++)
            {
                for (int w = 0; w < nWords; w++)
                {
                    Pz_w[z, w] = 0;
                }
            }

            for (int z = 0; z < nTopics; z++)
            {
                for (int d = 0; d < nDocs; d++)
                {
                    int cnt = 0;
                    foreach (PositionsAndWords dw in row[d])
                    {
                        // Adds n(d,w)·P(z|d,w) for this word; the totals are normalized per topic
                        // below.
                        Pz_w[z, dw.position] = Pz_w[z, dw.position] + (dw.nWords * Pz_dw[z, d][cnt++]);
                    }

                }
            }

            for (int z = 0; z < nTopics; z++)
            {
                double sum = 0;
                for (int w = 0; w < nWords; w++)
                {
                    sum += Pz_w[z, w];
                }
                for (int w = 0; w < nWords; w++)
                {
                    Pz_w[z, w] = Pz_w[z, w] / sum;
                }
            }


            for (int z = 0; z < nTopics; z++)
            {
                Pz[z] = 0;

                for (int d = 0; d < nDocs; d++)
                {
                    Pz_d[z, d] = 0;
                    int cnt = 0;
                    foreach (PositionsAndWords dw in row[d])
                    {
                        Pz_d[z, d] = Pz_d[z, d] + (dw.nWords * Pz_dw[z, d][cnt++]);

                    }
                    // Before Pz is normalized, it holds the total expected count assigned to topic
                    // z.
                    Pz[z] += Pz_d[z, d];
                }
            }

            for (int z = 0; z < nTopics; z++)
            {
                double l_sum = 0;
                for (int d = 0; d < nDocs; d++)
                {
                    l_sum += Pz_d[z, d];
                }
                for (int d = 0; d < nDocs; d++)
                {
                    Pz_d[z, d] = Pz_d[z, d] / l_sum;
                }
            }

            // Keeps the uniform prior and discards the totals gathered above; the Pz_d totals are
            // still normalized.
            if (isEqualPz)
            {
                for (int z = 0; z < nTopics; z++)
                {
                    Pz[z] = 1.0 / nTopics;
                }
            }
            else
            {
                double sum = 0;
                for (int z = 0; z < nTopics; z++)
                {
                    sum += Pz[z];
                }
                for (int z = 0; z < nTopics; z++)
                {
                    // For example, totals of 30 and 70 become 0.3 and 0.7.
                    Pz[z] = Pz[z] / sum;
                }
            }
            return true;
        }


        double calcLoglikelihood(double[] Pz, double[,] Pz_d, double[,] Pz_w)
        {
            double sum = 0;
            for (int d = 0; d < nDocs; d++)
            {
                foreach (PositionsAndWords dw in row[d])
                {
                    double l_sum = 0;
                    for (int z = 0; z < nTopics; z++)
                    {
                        l_sum += (Pz[z] * Pz_d[z, d] * Pz_w[z, dw.position]);
                    }
                    // Each stored word adds its count times the log of the mixture probability.
                    // Zero counts were dropped earlier, so they never reach Math.Log.
                    sum += dw.nWords * Math.Log(l_sum);
                }
            }

            return sum;
        }

        void Normalize(double[,] Pz_d, double[,] Pz_w)
        {
            for (int d = 0; d < nDocs; d++)
            {
                double l_sum = 0;

                for (int z = 0; z < nTopics; z++)
                {
                    l_sum += Pz_d[z, d];
                }
                // If a column sums to zero, it is divided by 1 and left as zeros instead of
                // producing NaN.
                if (l_sum <= 0) l_sum = 1;
                for (int z = 0; z < nTopics; z++)
                {
                    Pz_d[z, d] = Pz_d[z, d] / l_sum;
                }
            }
            for (int w = 0; w < nWords; w++)
            {
                double l_sum = 0;

                for (int z = 0; z < nTopics; z++)
                {
                    l_sum += Pz_w[z, w];
                }

                if (l_sum <= 0) l_sum = 1;
                for (int z = 0; z < nTopics; z++)
                {
                    Pz_w[z, w] = Pz_w[z, w] / l_sum;
                }
            }
        }

        /// <summary>
        /// position is the word's column in the input matrix, and nWords is its count in that
        /// document.
        /// </summary>
        class PositionsAndWords
        {
            public int position;
            public int nWords;
            public PositionsAndWords(int pos, int nW)
            {
                position = pos;
                nWords = nW;
            }
        }



    }
}
