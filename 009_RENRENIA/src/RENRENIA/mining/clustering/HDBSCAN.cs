using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENRENIA.mining.clustering
{
    /// <summary>
    /// HDBSCAN (Campello, Moulavi and Sander 2013): density-based clustering over the mutual reachability distance;
    /// the clusters are the most stable ones of the condensed hierarchy, and the items in no cluster are noise (-1).
    /// </summary>
    public class HDBSCAN
    {
        /// <summary>
        /// Caps 1 / height for zero heights, which duplicate items produce.
        /// </summary>
        private const double maxLambda = 1e10;

        /// <summary>
        /// Clusters the instances of a dataset.
        /// </summary>
        /// <param name="dataset">The dataset: an ID field and numeric fields</param>
        /// <param name="idName">The name of the ID field</param>
        /// <param name="minClusterSize">The minimum number of instances in a cluster (also the number of neighbours of the core distance)</param>
        /// <param name="details">If true, the membership probability of each instance, the cluster sizes and stabilities are added</param>
        /// <param name="result">"ID\tcluster" lines (clusters numbered from 0, noise -1)</param>
        public static void Apply(DataTable dataset, string idName, int minClusterSize, bool details, out string result)
        {
            ClusteringData.Read(dataset, idName, out string[] ids, out string[] features, out double[][] data);
            if (minClusterSize < 2) throw new ArgumentException("The minimum number of items in a cluster should be 2 or more.");
            if (minClusterSize > data.Length) throw new ArgumentException("The minimum number of items in a cluster is larger than the number of instances.");

            int[] labels = Run(data, minClusterSize, out double[] probabilities, out Dictionary<int, double> stabilities);

            StringBuilder text = ClusteringData.GetResult(idName, ids, labels, details ? "probability" : null, details ? probabilities : null);
            if (details)
            {
                CultureInfo ci = new CultureInfo("en-US");
                text.AppendLine(ClusteringData.Separator);
                text.AppendLine(ClusteringData.GetSizes(labels));
                text.AppendLine("cluster\tstability");
                foreach (var s in stabilities.OrderBy(s => s.Key))
                    text.AppendLine(s.Key + "\t" + s.Value.ToString("0.00000", ci));
            }
            result = text.ToString();
        }

        /// <summary>
        /// HDBSCAN on the rows; returns the cluster of each row (0..k-1, noise -1).
        /// </summary>
        internal static int[] Run(double[][] data, int minClusterSize, out double[] probabilities, out Dictionary<int, double> selectedStabilities)
        {
            int n = data.Length;
            double[,] distances = ClusteringData.GetDistances(data);

            // Core distance: distance to the minClusterSize-th nearest item (the item itself counts)
            double[] core = new double[n];
            for (int i = 0; i < n; i++)
            {
                double[] row = new double[n];
                for (int j = 0; j < n; j++) row[j] = distances[i, j];
                Array.Sort(row);
                // The sorted row starts with the item itself at 0, so minClusterSize 2 gives the
                // distance to the nearest other item.
                core[i] = row[Math.Min(minClusterSize - 1, n - 1)];
            }

            // Minimum spanning tree of the mutual reachability graph (Prim)
            List<Tuple<int, int, double>> edges = new List<Tuple<int, int, double>>();
            bool[] inTree = new bool[n];
            double[] best = Enumerable.Repeat(double.MaxValue, n).ToArray();
            int[] from = new int[n];
            int current = 0;
            inTree[0] = true;
            for (int step = 1; step < n; step++)
            {
                int next = -1;
                for (int j = 0; j < n; j++)
                {
                    if (inTree[j]) continue;
                    // Mutual reachability: the largest of the distance and both core distances.
                    // Only distances from the item just added are updated, which makes this Prim
                    // O(n²).
                    double reach = Math.Max(distances[current, j], Math.Max(core[current], core[j]));
                    if (reach < best[j])
                    {
                        best[j] = reach;
                        from[j] = current;
                    }
                    // The nearest item outside the tree is picked after the update; n - 1 steps
                    // give n - 1 edges.
                    if (next < 0 || best[j] < best[next]) next = j;
                }
                inTree[next] = true;
                edges.Add(Tuple.Create(from[next], next, best[next]));
                current = next;
            }

            // Single-linkage hierarchy: node n + m joins the two groups of the m-th shortest edge
            edges = edges.OrderBy(e => e.Item3).ToList();
            int nodes = 2 * n - 1;
            int[] left = new int[nodes], right = new int[nodes], size = new int[nodes];
            double[] height = new double[nodes];
            int[] group = Enumerable.Range(0, nodes).ToArray();
            Func<int, int> find = null;
            // Union-find with path compression; group[x] == x marks the current top node of a
            // group.
            find = x => group[x] == x ? x : (group[x] = find(group[x]));
            for (int i = 0; i < n; i++) size[i] = 1;
            for (int m = 0; m < edges.Count; m++)
            {
                int a = find(edges[m].Item1), b = find(edges[m].Item2);
                int node = n + m;
                left[node] = a;
                right[node] = b;
                size[node] = size[a] + size[b];
                height[node] = edges[m].Item3;
                // Both old tops point to the new node, which becomes the top of the joined group.
                group[a] = node;
                group[b] = node;
            }

            // Condensed tree: a split counts only when both sides have minClusterSize items; smaller sides fall out as items
            int root = nodes - 1;
            List<int> parentOf = new List<int>();           // cluster -> parent cluster
            List<double> birth = new List<double>();        // cluster -> lambda where it appears
            List<double> stability = new List<double>();
            List<List<int>> children = new List<List<int>>();
            int[] pointCluster = new int[n];
            double[] pointLambda = new double[n];

            // Cluster 0 is the root, born at lambda 0; it is never selected, so items that stay in
            // it are noise.
            parentOf.Add(-1);
            birth.Add(0);
            stability.Add(0);
            children.Add(new List<int>());
            Stack<Tuple<int, int>> pending = new Stack<Tuple<int, int>>();  // (hierarchy node, cluster)
            if (n > 1) pending.Push(Tuple.Create(root, 0));
            else
            {
                pointCluster[0] = 0;
                pointLambda[0] = maxLambda;
            }

            while (pending.Count > 0)
            {
                var item = pending.Pop();
                int node = item.Item1, cluster = item.Item2;
                // Lambda is the inverse of the merge height, e.g. height 0.5 gives 2; splits
                // higher up have smaller lambda.
                double lambda = height[node] > 0 ? Math.Min(1 / height[node], maxLambda) : maxLambda;
                int l = left[node], r = right[node];
                bool bigLeft = size[l] >= minClusterSize, bigRight = size[r] >= minClusterSize;

                // A true split: the parent ends here and each side becomes a new child cluster.
                if (bigLeft && bigRight)
                {
                    foreach (int child in new[] { l, r })
                    {
                        // Ids grow in creation order, so every child has a larger id than its
                        // parent.
                        int id = parentOf.Count;
                        parentOf.Add(cluster);
                        birth.Add(lambda);
                        stability.Add(0);
                        children.Add(new List<int>());
                        children[cluster].Add(id);
                        // Every item of the child leaves the parent at this lambda and adds
                        // (lambda - birth) to its stability.
                        stability[cluster] += (lambda - birth[cluster]) * size[child];
                        continueWith(child, id, n, pending, pointCluster, pointLambda, lambda, stability, birth);
                    }
                }
                else
                {
                    foreach (int child in new[] { l, r })
                    {
                        if (size[child] >= minClusterSize) continueWith(child, cluster, n, pending, pointCluster, pointLambda, lambda, stability, birth);
                        else
                        {
                            foreach (int p in leaves(child, n, left, right))
                            {
                                pointCluster[p] = cluster;
                                pointLambda[p] = lambda;
                                // Each shed item adds its lifetime in the cluster.
                                stability[cluster] += lambda - birth[cluster];
                            }
                        }
                    }
                }
            }

            // Excess of mass: keep a cluster when it is more stable than its selected descendants (the root never counts)
            int count = parentOf.Count;
            bool[] selected = new bool[count];
            double[] subtree = stability.ToArray();
            // Descending ids visit children before parents, so subtree already holds each child's
            // best total; stopping at 1 leaves the root out.
            for (int c = count - 1; c >= 1; c--)
            {
                double childSum = children[c].Sum(ch => subtree[ch]);
                // Ties keep the parent; a cluster without children is always selected at this
                // point.
                if (children[c].Count > 0 && childSum > stability[c]) subtree[c] = childSum;
                else
                {
                    selected[c] = true;
                    // Selecting a cluster clears every descendant selected earlier.
                    Stack<int> below = new Stack<int>(children[c]);
                    while (below.Count > 0)
                    {
                        int d = below.Pop();
                        selected[d] = false;
                        foreach (int e in children[d]) below.Push(e);
                    }
                }
            }

            // Label each item with the selected cluster it falls out of (or that holds the cluster it falls out of)
            int[] raw = new int[n];
            for (int p = 0; p < n; p++)
            {
                int c = pointCluster[p];
                while (c > 0 && !selected[c]) c = parentOf[c];
                raw[p] = c > 0 ? c : -1;
            }

            // Only non-noise ids are renumbered, so noise stays -1 and clusters run 0..k-1 in
            // ascending id order.
            Dictionary<int, int> map = Clustering.reNumberClusters(raw.Where(c => c >= 0).ToArray());
            int[] labels = raw.Select(c => c >= 0 ? map[c] : -1).ToArray();

            // Membership probability: the item's lambda relative to the largest lambda in its cluster
            probabilities = new double[n];
            selectedStabilities = new Dictionary<int, double>();
            foreach (var pair in map)
            {
                int[] members = Enumerable.Range(0, n).Where(p => raw[p] == pair.Key).ToArray();
                double max = members.Max(p => pointLambda[p]);
                // Noise keeps probability 0. The lambda is the one where the item left its own
                // condensed cluster, which may lie below the selected one.
                foreach (int p in members) probabilities[p] = max > 0 ? Math.Min(pointLambda[p], max) / max : 1;
                // The reported stability is that of the selected cluster alone, not of its
                // subtree.
                selectedStabilities.Add(pair.Value, stability[pair.Key]);
            }
            return labels;
        }

        private static void continueWith(int node, int cluster, int n, Stack<Tuple<int, int>> pending, int[] pointCluster,
            double[] pointLambda, double lambda, List<double> stability, List<double> birth)
        {
            if (node >= n) pending.Push(Tuple.Create(node, cluster));
            else
            {
                // a single item that is a cluster on its own (minClusterSize 1) stays until the end
                pointCluster[node] = cluster;
                pointLambda[node] = lambda;
            }
        }

        /// <summary>
        /// Iterative, so a tall hierarchy cannot overflow the call stack; callers do not depend on
        /// the order of the items.
        /// </summary>
        private static IEnumerable<int> leaves(int node, int n, int[] left, int[] right)
        {
            Stack<int> stack = new Stack<int>();
            stack.Push(node);
            while (stack.Count > 0)
            {
                int x = stack.Pop();
                if (x < n) yield return x;
                else
                {
                    stack.Push(left[x]);
                    stack.Push(right[x]);
                }
            }
        }
    }
}
