// Stand-in for Accord.NET (not served): Accord.Math.Combinatorics.Combinations, every k-item combination of an array
// (items kept in array order, combinations in lexicographic order of positions, a new array for each).
using System.Collections.Generic;

namespace Accord.Math
{
    public static class Combinatorics
    {
        public static IEnumerable<T[]> Combinations<T>(this T[] values, int k)
        {
            if (k > values.Length || k < 0) yield break;
            int[] positions = new int[k];
            for (int i = 0; i < k; i++) positions[i] = i;
            while (true)
            {
                T[] combination = new T[k];
                for (int i = 0; i < k; i++) combination[i] = values[positions[i]];
                yield return combination;

                int p = k - 1;
                while (p >= 0 && positions[p] == values.Length - k + p) p--;
                if (p < 0) yield break;
                positions[p]++;
                for (int i = p + 1; i < k; i++) positions[i] = positions[i - 1] + 1;
            }
        }
    }
}
