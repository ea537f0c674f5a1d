/*
 * Turns a document-by-word count matrix into word-index lists, trains the model by EM, then scores
 * every document against the trained parameters. The trained beta and alpha are static fields of
 * ParameterEstimation, so PerformParameterEstimation must run before PerformVariationalInference.
 */
using System;
using System.Collections.Generic;

namespace Lda
{
	public class Experiments
	{
		public static Dictionary<int, DenseVector> Gamma;

		/// <summary>
		/// Trains the model with given dataset.
		/// </summary>
		public static List<List<int>> PerformParameterEstimation (int[,] dataset, int topicNum, string[] variables, int threadNum)
		{
			var corpus = new List<List<int>> ();
			for (int i = 0; i <= dataset.GetUpperBound (0); i++) {
				var list = new List<int> ();
				for (int j = 0; j <= dataset.GetUpperBound (1); j++) {
					// A positive count adds index j once, whatever its size; each word therefore
					// counts once per document.
					if (dataset [i, j] > 0)
						list.Add (j);
				}
				corpus.Add (list);
			}

			//lda learning               
			var pa = new ParameterEstimation (corpus, topicNum, variables.Length, threadNum: threadNum);
			pa.RunEM ();

			return corpus;
		}

		public static double PerformVariationalInference (List<List<int>> corpus)
		{
			var beta = ParameterEstimation.beta;
			var alpha = ParameterEstimation.alpha;
			// Replaced on each call and keyed by corpus position.
			Gamma = new Dictionary<int, DenseVector> ();
			DenseVector gamma;
			double likelihood = 0;
			double numOfWords = 0;
			for (int i = 0; i < corpus.Count; i++) {
				var doc = corpus [i];
				var phi = new VariationalInference (ref doc, ref beta, ref alpha);
				phi.Inference ();
				likelihood += phi.Likelihood ();
				numOfWords += doc.Count;
				gamma = phi.Gamma;
				gamma.Normalize ();
				Gamma.Add (i, gamma);
			}
			// Gives perplexity, the exponential of minus the total bound per word. For example, a
			// bound of -200 over 100 words gives e^2, about 7.39. An empty corpus gives 0/0, so
			// the result is NaN.
			return Math.Exp (-likelihood / numOfWords);
		}
	}
}
