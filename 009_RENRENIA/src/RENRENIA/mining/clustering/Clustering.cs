/*
 * Maps each distinct cluster label to a consecutive index in ascending order, so labels {9, 2, 5,
 * 2} become 2→0, 5→1, 9→2; duplicate labels collapse to one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENRENIA.mining.clustering
{
    public class Clustering
    {
        public static Dictionary<int, int> reNumberClusters(int[] cluster)
        {
            int[] clusters = cluster.Distinct().ToArray();

            Array.Sort(clusters);

            Dictionary<int, int> cl = new Dictionary<int, int>();
            int c = 0;

            foreach (int clust in clusters)
            {
                cl.Add(clust, c);
                c++;
            }
            return cl;
        }
    }
}
