// Stand-in for the Combinatorics package (Combinatorics.Collections.Combinations<T>), which is not served.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Combinatorics.Collections
{
    /// <summary>
    /// The combinations without repetition of a given size taken from a list of values, in lexicographic order of their positions.
    /// </summary>
    public class Combinations<T> : IEnumerable<IReadOnlyList<T>>
    {
        private readonly List<T> values;

        public Combinations(IEnumerable<T> values, int lowerIndex)
        {
            this.values = values.ToList();
            LowerIndex = lowerIndex;
        }

        /// <summary>The size of each combination.</summary>
        public int LowerIndex { get; }

        public IEnumerator<IReadOnlyList<T>> GetEnumerator()
        {
            int n = values.Count, k = LowerIndex;
            if (k < 0 || k > n)
                yield break;

            int[] positions = Enumerable.Range(0, k).ToArray();
            while (true)
            {
                yield return positions.Select(p => values[p]).ToList();

                int i = k - 1;
                while (i >= 0 && positions[i] == n - k + i)
                    i--;
                if (i < 0)
                    yield break;
                positions[i]++;
                for (int j = i + 1; j < k; j++)
                    positions[j] = positions[j - 1] + 1;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
