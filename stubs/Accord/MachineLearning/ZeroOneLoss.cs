// Stand-in for Accord.NET (not served): Accord.Math.Optimization.Losses.ZeroOneLoss, the fraction of wrong decisions.
using System;

namespace Accord.Math.Optimization.Losses
{
    public class ZeroOneLoss
    {
        private readonly int[] expected;

        public ZeroOneLoss(int[] expected)
        {
            this.expected = expected;
        }

        public double Loss(int[] actual)
        {
            if (actual.Length != expected.Length)
                throw new ArgumentException("The expected and actual outputs differ in length.");
            if (expected.Length == 0) return 0;
            int errors = 0;
            for (int i = 0; i < expected.Length; i++)
                if (expected[i] != actual[i]) errors++;
            return errors / (double)expected.Length;
        }
    }
}
