using System.Collections.Generic;

namespace RENRENIA.data
{
    /// <summary>
    /// Numeric helpers (combinatorics).
    /// </summary>
    public static class Numerics
    {
        /// <summary>
        /// To get all the combinations of k items of an array, each in the order of the array (e.g. {a,b,c}, k = 2: ab, ac, bc;
        /// with repetition also aa, bb, cc).
        /// </summary>
        /// <param name="items">The items to combine.</param>
        /// <param name="k">The number of items in each combination.</param>
        /// <param name="withRepetition">If true, an item may appear more than once in a combination.</param>
        /// <param name="combinations">The combinations, in lexicographic order of the item positions.</param>
        public static void GetCombinations(string[] items, int k, bool withRepetition, out List<string[]> combinations)
        {
            combinations = new List<string[]>();
            if (k <= 0 || (!withRepetition && k > items.Length)) return;
            combine(items, k, withRepetition, 0, new List<string>(), combinations);
        }

        private static void combine(string[] items, int k, bool withRepetition, int start, List<string> current, List<string[]> combinations)
        {
            if (current.Count == k)
            {
                combinations.Add(current.ToArray());
                return;
            }
            for (int i = start; i < items.Length; i++)
            {
                current.Add(items[i]);
                combine(items, k, withRepetition, withRepetition ? i : i + 1, current, combinations);
                current.RemoveAt(current.Count - 1);
            }
        }
    }
}
