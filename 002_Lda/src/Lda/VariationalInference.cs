/*
 * Runs mean-field updates for one document. Phi holds each word's topic weights and gamma holds
 * the document's topic Dirichlet parameters, and the two are updated in turn until gamma stops
 * moving. Likelihood then returns the lower bound on the log probability. During EM,
 * ParameterUpdate swaps in the current shared beta and alpha before each Inference, and the
 * trainer then reads Gamma and Phi.
 */
using System;
using System.Collections.Generic;

namespace Lda
{
	public class VariationalInference
	{
		#region Constants
		const int MaxIter = 30;
		const double ConvergenceTolerance = 1e-3;
		#endregion

		#region Fields
		List<int> document;
		DenseVector gamma;
		DenseMatrix phi;
		int K;
		int N;

		DenseMatrix beta;
		DenseVector alpha;
		#endregion

		#region Properties
		public DenseVector Gamma {
			get { return gamma; }
		}

		public DenseMatrix Phi {
			get { return phi; }
		}

		public List<int> Document {
			get {
				return document;
			}
		}
		#endregion

		#region Constructors
		public VariationalInference (ref List<string> strDocument, ref Dictionary<string, int> wordDictionary, ref DenseMatrix beta, ref DenseVector alpha)
		{
			this.beta = beta;
			this.alpha = alpha;
            
			document = new List<int> ();
			foreach (string word in strDocument) {
				int index;
				// Words missing from the dictionary are dropped, so N counts only known words.
				if (wordDictionary.TryGetValue (word, out index)) {
					document.Add (index);
				}
			}

			N = document.Count;
			K = alpha.Size;

			Initialization ();
		}

		public VariationalInference (ref List<int> document, ref DenseMatrix beta, ref DenseVector alpha)
		{
			this.beta = beta;
			this.alpha = alpha;
			this.document = document;
			N = document.Count;
			K = alpha.Size;

			Initialization ();
		}

		void Initialization ()
		{
			/* initialize gamma */
			gamma = new DenseVector (alpha);
			// For example, alpha 0.01, N = 20 and K = 4 give a start of 5.01 in every entry.
			gamma.Plus ((double)N / K);

			phi = new DenseMatrix (N, K);
			phi.Plus (1.0 / K);
		}
		#endregion

		#region Methods
		public void ParameterUpdate (ref DenseMatrix beta, ref DenseVector alpha)
		{
			this.beta = beta;
			this.alpha = alpha;
		}

		public void Inference ()
		{
			var gamma_pre = new DenseVector (gamma);                        
			
			for (int i = 1; i <= MaxIter; i++) {
				// Snapshot taken at the start of each pass, for the convergence test below.
				gamma_pre.Copy (gamma);
				
				/* compute phi */
				for (int j = 0; j < N; j++) {
					int word = document [j];
					for (int k = 0; k < K; k++) {
                        
						// The factor exp(digamma(gamma_k)) is used because the digamma of the
						// gamma sum is the same for every k and cancels in the row normalization.
						phi [j, k] = beta [word, k] * MathFunction.ExpDigamma (gamma [k]);
                   
					}
					// Runs after each word and renormalizes every row. Rows already summing to one
					// are unchanged.
					phi.NormalizeRows ();
				}

				/* update gamma */
				gamma.SetValue (alpha);                 
				// The column sums are the expected word counts per topic, so gamma becomes alpha
				// plus those counts.
				var sumOfRow = phi.ColumnSum ();                
				gamma.Plus (sumOfRow);                
                
				// Convergence is tested only on passes 10, 20 and 30, against that pass's starting
				// gamma.
				if (i % 10 == 0) {
					var diff = DenseVector.EuclideanDistance (gamma, gamma_pre);
                    
					if (diff < ConvergenceTolerance) {                        
						return;
					}
				}
			}
		}

		/// <summary>
		/// Computes the lower bound of log probability
		/// </summary>
		/// <returns>The log prob.</returns>
		public double Likelihood ()
		{
			/* E_q[log p(\theta | alpha)] - E_q[log q(theta | gamma)] */
			double likelihood = MathFunction.LogGamma (alpha.Sum ()) - MathFunction.LogGamma (gamma.Sum ());
			// dg[k] is the expected log topic proportion, digamma(gamma_k) minus digamma(sum of
			// gamma).
			var dgSum = MathFunction.Digamma (gamma.Sum ());
			var dg = new double[K];
			for (int i = 0; i < K; i++) {
				dg [i] = MathFunction.Digamma (gamma [i]) - dgSum;
			}            
            
			for (int i = 0; i < K; i++) {
				likelihood -= MathFunction.LogGamma (alpha [i]);
				likelihood += (alpha [i] - 1) * dg [i];
				likelihood += MathFunction.LogGamma (gamma [i]);
				likelihood -= (gamma [i] - 1) * dg [i];
			}

			/* E_q[log p(z_n | theta)] + E_q[log p(w_n | z_n, beta)] - E_q[log q(z_n)] */
			for (int i = 0; i < N; i++) {
				var word = document [i];
				for (int j = 0; j < K; j++) {
					likelihood += phi [i, j] * dg [j];
					likelihood += phi [i, j] * Math.Log (beta [word, j]);
					likelihood -= phi [i, j] * Math.Log (phi [i, j]);
				}
			}

			return likelihood;
		}

		#endregion
	}
}
