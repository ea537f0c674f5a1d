using System;
using System.Collections.Generic;

namespace Lda
{
	/// <summary>
	/// Variational Bayesian EM for latent Dirichlet allocation, following
	/// Latent dirichlet allocation [JMLR 2003].
	/// </summary>
	public class ParameterEstimation
	{
		/// <summary>
		/// Whether to update alpha. The original LDA uses symmetric prior for the Dirichlet, and it uses fixed point
		/// interation to update alpha. Set IsUpdateAlpha to false to fix alpha.
		/// </summary>
		#region Constants
		const bool IsUpdateAlpha = true;

		/// <summary>
		/// Maximum iteration number for EM iteration.
		/// </summary>
		const int MaxIter = 20;

		/// <summary>
		/// UpdateAlpha assigns one value to every component, so alpha stays symmetric.
		/// </summary>
		const double InitialAlpha = 0.01;

		const double InitialBetaSparsity = 0.0;

		/// <summary>
		/// Convergence tolerance of parameter estimation EM iteration.
		/// </summary>
		const double ConvergenceTolerance = 1e-3;
		#endregion

		#region Fields
		bool isUsingMultiThread;

		int threadNum;

		/// <summary>
		/// The parameter beta in LDA, which is a V*K matrix. beta(i,k) means the probability of the ith
		/// word in the k-th topic.
		/// </summary>
		public static DenseMatrix beta;

		/// <summary>
		/// The parameter alpha in LDA, which is a vector of length K. It's the concentration parameter of prior of "topic
		/// mixtures" for each document.
		/// </summary>
		public static DenseVector alpha;

		/// <summary>
		/// K, V, beta and alpha are static, so every instance shares them. Constructing a new
		/// ParameterEstimation replaces the values read by Experiments.PerformVariationalInference.
		/// </summary>
		public static int K;

		public static int V;

		List<VariationalInference> perDocumentInference;
		#endregion

		#region Constructor
		public ParameterEstimation (List<List<int>> corpus, int topicNum, int vocabularySize, int threadNum = 1)
		{
			K = topicNum;
			V = vocabularySize;

			// Any value other than 1 selects the parallel E-step.
			if (threadNum == 1) {
				isUsingMultiThread = false;
			} else {
				isUsingMultiThread = true;
			}

			this.threadNum = threadNum;
			// Parameters must exist before the per-document objects are built, since each one
			// captures the current beta and alpha and takes K from alpha.Size.
			InitializeParameters ();
			perDocumentInference = new List<VariationalInference> ();

			for (int i = 0; i < corpus.Count; i++) {
				var doc = corpus [i];
				var per = new VariationalInference (ref doc, ref beta, ref alpha);
				perDocumentInference.Add (per);
			}
		}

		void InitializeParameters ()
		{
			alpha = new DenseVector (K);
			beta = new DenseMatrix (V, K);
			alpha.SetValue (InitialAlpha);
			beta.RandomFill (InitialBetaSparsity);
			// Each column, one topic, becomes a distribution over words summing to 1.
			beta.NormalizeColumns ();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Run variational EM to estimate parameters.
		/// </summary>
		public void RunEM ()
		{
			var beta_pre = new DenseMatrix (beta.RowNumber, beta.ColNumber);
			// Starting at 1 means at most MaxIter - 1 = 19 passes.
			for (int iter = 1; iter < MaxIter; iter++) {
				if (!beta_pre.Copy (beta)) {
					throw new Exception ("Error in copying matrix: matrices of different dimensions!");
				}

				if (!isUsingMultiThread)
					UpdateVariationalParameters ();
				else {
					UpdateVariationalParametersMultiThread ();
				}

				// The E-step runs first, so phi and gamma reflect the current beta and alpha. Beta
				// and alpha are then re-estimated from them.
				UpdateBeta ();

				if (IsUpdateAlpha) {
					UpdateAlpha ();
				}
                
				// Only the Frobenius change in beta is tested; changes in alpha do not affect
				// stopping.
				var diff = DenseMatrix.EuclideanDistance (beta, beta_pre);                
				if (diff < ConvergenceTolerance) {
					return;
				}
			}
		}

		/// <summary>
		/// Fixed point interation for updating Dirichlet parameter alpha.
		/// Make sure you obtain all the per-document gammas before calling UpdateAlpha();
		/// </summary>
		void UpdateAlpha ()
		{
			double SufficientStatistics = 0;

			for (int i = 0; i < perDocumentInference.Count; i++) {
				double sumOfGamma = 0;
				DenseVector gamma = perDocumentInference [i].Gamma;
				sumOfGamma += gamma.Sum ();
                
				for (int j = 0; j < gamma.Size; j++) {
					SufficientStatistics += MathFunction.Digamma (gamma [j]);                    
				}
				// Adds sum_k psi(gamma_k) - K psi(sum_k gamma_k) for this document.
				SufficientStatistics -= K * MathFunction.Digamma (sumOfGamma);
			}

			SufficientStatistics = OptimizeAlpha (SufficientStatistics);
			alpha.SetValue (SufficientStatistics);
		}

		/// <summary>
		/// Newton iteration on log(alpha) for the symmetric Dirichlet prior.
		/// </summary>
		/// <param name="SufficientStatistics">Sufficient statistics.</param>
		double OptimizeAlpha (double SufficientStatistics)
		{
			// This is Newton's method on log a. Since d/dlog a = a f' and d2/dlog a2 = a^2 f'' + a
			// f', the step is f' / (a f'' + f'). It starts at a = 100 and stops after 100 steps or
			// once log a moves less than 1e-5.
			int D = perDocumentInference.Count;
			double a, log_a;
			double initial_a = 100;
			double likelihood, df, d2f;
			double log_a_old = 0;

			log_a = Math.Log (initial_a);

			const int Max_iter = 100;

			for (int iter = 0; iter < Max_iter; iter++) {
				log_a_old = log_a;

				a = Math.Exp (log_a);

				likelihood = alhood (a, SufficientStatistics, D, K);
				df = d_alhood (a, SufficientStatistics, D, K);
				d2f = d2_alhood (a, D, K);
				log_a -= df / (d2f * a + df);

				double diff = Math.Abs (log_a - log_a_old);
				if (diff < 1e-5) {
					break;
				}
			}

			return Math.Exp (log_a);
		}

		/// <summary>
		/// likelihood, c represent the u and \gamma in K-N's paper, Estimating and
		/// Using Relevance Feedback in Information retrieval.
		/// </summary>
		/// <returns>The hood.</returns>
		/// <param name="a">alpha(prior).</param>
		/// <param name="ss">gamma(posterior).</param>
		/// <param name="D">The number of documents.</param>
		/// <param name="K">The number of topics.</param>
		double alhood (double a, double ss, int D, int K)
		{
			// D (lnGamma(K a) - K lnGamma(a)) + (a - 1) ss.
			return D * (MathFunction.LogGamma (K * a) - K * MathFunction.LogGamma (a)) + (a - 1) * ss;
		}

		/// <summary>
		/// The derivative of the likelihood function w.r.t alpha. 
		/// </summary>
		/// <returns>The hood.</returns>
		/// <param name="a">alpha.</param>
		/// <param name="ss">gamma.</param>
		/// <param name="D">The number of documents.</param>
		/// <param name="K">The number of topics.</param>
		double d_alhood (double a, double ss, int D, int K)
		{
			return D * (K * MathFunction.Digamma (K * a) - K * MathFunction.Digamma (a)) + ss;
		}

		/// <summary>
		/// The derivative^2 of the likelihood.
		/// </summary>
		/// <returns>The hood.</returns>
		/// <param name="a">alpha.</param>
		/// <param name="D">The number of documents.</param>
		/// <param name="K">The number of topics.</param>
		double d2_alhood (double a, int D, int K)
		{
			// D (K^2 trigamma(K a) - K trigamma(a)).
			return D * (K * K * MathFunction.Trigamma (K * a) - K * MathFunction.Trigamma (a));
		}

		/// <summary>
		/// VB EM update for beta
		/// </summary>
		void UpdateBeta ()
		{
			int wordIndex;            
			List<int> document = null;
			for (int i = 0; i < perDocumentInference.Count; i++) {
				document = perDocumentInference [i].Document;    
				DenseMatrix phi = perDocumentInference [i].Phi;

				// Row j of phi belongs to position j of the document, so a word that repeats
				// contributes once per occurrence.
				for (int j = 0; j < document.Count; j++) {
					wordIndex = document [j];
					for (int k = 0; k < K; k++)
						beta [wordIndex, k] = beta [wordIndex, k] + phi [j, k];
				}
			}
			beta.NormalizeColumns ();
		}

		/// <summary>
		/// E-step of learning LDA. VB inference for phi and gamma
		/// </summary>
		void UpdateVariationalParameters ()
		{
			for (int i = 0; i < perDocumentInference.Count; i++) {
				perDocumentInference [i].ParameterUpdate (ref beta, ref alpha);            
				perDocumentInference [i].Inference ();
			}
		}

		void UpdateVariationalParametersMultiThread ()
		{
			int total = perDocumentInference.Count;
			// Caps the thread count at total/50 + 1. Example: 120 documents with threadNum 8 gives
			// 3 threads and intervals [0, 40, 80, 120].
			if (threadNum > total / 50) {
				threadNum = total / 50 + 1;
			}                

			int[] interval = new int[threadNum + 1];
			for (int i = 0; i < threadNum; i++) {
				interval [i] = i * total / threadNum;
			}
			interval [threadNum] = total;
			// Each task handles only its own document range. The static beta and alpha are only
			// read during this step.
			System.Threading.Tasks.Parallel.For (0, threadNum,
				i => {
					UpdateVariationalParametersPerThread (interval [i], interval [i + 1], i);
				});
		}

		void UpdateVariationalParametersPerThread (int begin, int end, int i)
		{            
			for (int j = begin; j < end; j++) {
				perDocumentInference [j].ParameterUpdate (ref beta, ref alpha);            
				perDocumentInference [j].Inference ();
			}
		}

		#endregion

	}

}
