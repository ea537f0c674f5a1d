using System;

namespace Lda
{
	public class MathFunction
	{
		public static double Gamma (double x)
		{
			if (x <= 0.0) {
				string msg = String.Format ("Invalid input argument {0}. Argument must be positive.", x);
				throw new ArgumentOutOfRangeException (msg);
			}

			// For small x, 1/Gamma(x) has power series x + gamma x^2  - ...
			// So in this range, 1/Gamma(x) = x + gamma x^2 with error on the order of x^3.
			// The relative error over this interval is less than 6e-7.
			const double gamma = 0.577215664901532860606512090; // Euler's gamma constant

			if (x < 1e-3)
				return 1.0 / (x * (1.0 + gamma * x));

			// The algorithm directly approximates gamma over (1,2) and uses
			// reduction identities to reduce other arguments to this interval.
			if (x < 12.0) {
				double y = x;
				int n = 0;
				bool arg_was_less_than_one = (y < 1.0);

				// Add or subtract integers as necessary to bring y into (1,2)
				// Will correct for this below
				if (arg_was_less_than_one) {
					// For x in [0.001, 1), y = x + 1, and the result is later divided by y - 1,
					// which is the original x.
					y += 1.0;
				} else {
					// Example: for x = 5.3, n = 4 and y = 1.3. The loop below then multiplies by
					// 1.3, 2.3, 3.3 and 4.3 to recover Gamma(5.3).
					n = (int)Math.Floor (y) - 1;  // will use n later
					y -= n;
				}

				// numerator coefficients for approximation over the interval (1,2)
				double[] p =     {
						-1.71618513886549492533811E+0,
						2.47656508055759199108314E+1,
						-3.79804256470945635097577E+2,
						6.29331155312818442661052E+2,
						8.66966202790413211295064E+2,
						-3.14512729688483675254357E+4,
						-3.61444134186911729807069E+4,
						6.64561438202405440627855E+4
			     };

				// denominator coefficients for approximation over the interval (1,2)
				double[] q =     {
						-3.08402300119738975254353E+1,
						3.15350626979604161529144E+2,
						-1.01515636749021914166146E+3,
						-3.10777167157231109440444E+3,
						2.25381184209801510330112E+4,
						4.75584627752788110767815E+3,
						-1.34659959864969306392456E+5,
						-1.15132259675553483497211E+5
			     };

				double num = 0.0;
				double den = 1.0;
				int i;

				double z = y - 1;
				for (i = 0; i < 8; i++) {
					num = (num + p [i]) * z;
					den = den * z + q [i];
				}
				double result = num / den + 1.0;

				// Apply correction if argument was not initially in (1,2)
				if (arg_was_less_than_one) {
					// Use identity gamma(z) = gamma(z+1)/z
					result /= (y - 1.0);
				} else {
					// Use the identity gamma(z+n) = z*(z+1)* ... *(z+n-1)*gamma(z)
					for (i = 0; i < n; i++)
						result *= y++;
				}

				return result;
			}

			// Beyond about 171.624, Gamma(x) exceeds the largest double.
			if (x > 171.624) {
				// Correct answer too large to display.
				return Double.PositiveInfinity;
			}


			return Math.Exp (LogGamma (x));
		}

		public static double LogGamma (double x)
		{
			if (x <= 0.0) {
				string msg = String.Format ("Invalid input argument {0}. Argument must be positive.", x);
				throw new ArgumentOutOfRangeException (msg);
			}

			// Below 12, this uses Gamma directly, and Gamma uses LogGamma only at 12 and above, so
			// the two never call each other in a loop.
			if (x < 12.0) {
				return Math.Log (Math.Abs (Gamma (x)));
			}

			const int baseTableSize = 8;
			double[] coeffs =     {
					8.33333333333333333333E-2,
					-2.77777777777777777778E-3,
					7.93650793650793650794E-4,
					-5.95238095238095238095E-4,
					8.41750841750841750842E-4,
					-1.91752691752691752692E-3,
					6.41025641025641025641E-3,
					-2.95506535947712418301E-2
		     };

			double z = 1.0 / (x * x);
			double sum = coeffs [baseTableSize - 1];
			for (int i = baseTableSize - 2; i >= 0; --i) {
				sum *= z;
				sum += coeffs [i];
			}
			double series = sum / x;

			const double halfLogTwoPi = 0.91893853320467274178032973640562;
			// Stirling's series: (x - 0.5) ln x - x + 0.5 ln(2 pi) plus a correction in powers of
			// 1/x^2.
			double logGamma = (x - 0.5) * Math.Log (x) - x + halfLogTwoPi + series;
			return logGamma;
		}

		/// <summary>
		/// Evaluates the asymptotic series at x + 6, then subtracts 1/(x+5) ... 1/x, using psi(x) =
		/// psi(x+1) - 1/x six times.
		/// </summary>
		public static double Digamma (double x)
		{
			x += 6;
			var p = 1 / (x * x);
			p = ((((0.004166666666667 * p - 0.003968253986254) * p + 0.008333333333333) * p - 0.083333333333333) * p);
			p = p + Math.Log (x) - 0.5 / x - 1 / (x - 1) - 1 / (x - 2) - 1 / (x - 3) - 1 / (x - 4) - 1 / (x - 5) - 1 / (x - 6);
			return p;
		}

		/// <summary>
		/// Calculate chi(x) = exp(digamma(x))
		/// </summary>
		/// <param name="x">X.</param>
		public static double ExpDigamma (double x)
		{
			// This is the same series as Digamma, exponentiated. The Log(x) term becomes the
			// leading factor x.
			x += 6;
			var p = 1 / (x * x);
			p = ((((0.004166666666667 * p - 0.003968253986254) * p + 0.008333333333333) * p - 0.083333333333333) * p);
			p = x * Math.Exp (p - 1.0 / (2 * x) - 1 / (x - 1) - 1 / (x - 2) - 1 / (x - 3) - 1 / (x - 4) - 1 / (x - 5) - 1 / (x - 6));
			return p;
		}

		/// <summary>
		/// Evaluates the asymptotic series at x + 6, then adds back 1/x^2 for the six shifted
		/// values, using trigamma(x) = trigamma(x+1) + 1/x^2.
		/// </summary>
		public static double Trigamma (double x)
		{
			x += 6;
			var p = 1 / (x * x);
			p = (((((0.075757575757576 * p - 0.033333333333333) * p + 0.0238095238095238) * p - 0.033333333333333) * p + 0.166666666666667) * p + 1) / x + 0.5 * p;
			for (int i = 0; i < 6; i++) {
				x = x - 1;
				p = 1 / (x * x) + p;
			}
			return p;
		}

		/// <summary>
		/// Computes log(e^a + e^b) by factoring out the larger term, so the Exp argument is at most
		/// 0 and cannot overflow. Example: a = b = 1000 gives 1000 + ln 2.
		/// </summary>
		public static double LogSum (double log_a, double log_b)
		{
			double result;
			if (log_a < log_b) {
				result = log_b + Math.Log (1 + Math.Exp (log_a - log_b));
			} else {
				result = log_a + Math.Log (1 + Math.Exp (log_b - log_a));
			}
			                                                             
			return result;
		}
	}
}
