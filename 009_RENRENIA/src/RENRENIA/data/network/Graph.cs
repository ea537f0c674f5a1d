/*
 * Builds a directed QuikGraph graph from table rows and computes two whole-graph measures on it:
 * density and the entropy of the out-degree distribution. CreateDirectedGraph keeps one edge per
 * source-target pair, with an optional weight map beside the graph. The measure methods read only
 * vertex and edge counts and out-degrees.
 */
using QuikGraph;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace RENRENIA.data.network
{
    public class Graph
    {
        /// <summary>
        /// A repeated source-target pair keeps its first edge and first weight; later rows for it
        /// are ignored. When weightField is null no weight is read and weights stays empty.
        /// </summary>
        public static void CreateDirectedGraph(DataTable data, 
                                               string sourceVertexField, string targetVertexField, string weightField,
                                               out AdjacencyGraph<string, Edge<string>> graph,
                                               out Dictionary<Edge<string>, double> weights)
        {
            CultureInfo provider = new CultureInfo("en-US");

            graph = new AdjacencyGraph<string, Edge<string>>();
            weights = new Dictionary<Edge<string>, double>();

            foreach (DataRow element in data.Rows)
            {
                string source = element[sourceVertexField].ToString();
                string target = element[targetVertexField].ToString();
                double weight = 0.0;
                
                if (weightField != null)
                {
                    // Parsed with en-US rules, so the decimal separator must be a point.
                    weight = Convert.ToDouble(element[weightField].ToString(), provider);
                }

                if (!graph.ContainsVertex(source)) { graph.AddVertex(source); }
                if (!graph.ContainsVertex(target)) { graph.AddVertex(target); }

                Edge<string> edge;
                if (!graph.TryGetEdge(source, target, out edge))
                {
                    edge = new Edge<string>(source, target);
                    graph.AddEdge(edge);
                    if (weightField != null) { weights.Add(edge, weight); }
                }
            }
        }

        public static void GetDegreeDistributionEntropy(AdjacencyGraph<string, Edge<string>> graph, bool normalized,
                                                        out double score)
        {
            // Normalizing divides by log2 of the vertex count, the entropy reached when every
            // vertex has a different out-degree.
            double entropy = CalculateEntropy(CalculateDegreeDistribution(graph));

            if (normalized) { score = NormalizeEntropy(entropy, graph.VertexCount); }
            else { score = entropy; }
        }
        /// <summary>
        /// With fewer than two vertices the denominator is zero, so the double result is NaN or
        /// infinity instead of an exception. Example: 3 edges among 3 vertices give 3/6 = 0.5.
        /// </summary>
        public static void GetDensity(AdjacencyGraph<string, Edge<string>> graph, out double score)
        {
            int edges = graph.EdgeCount;
            int nodes = graph.VertexCount;
            //Directed Graph, E/(N*(N-1))
            score = (double)edges / ((double)nodes * (nodes - 1));
        }

        /// <summary>
        /// Share of vertices with each out-degree; example: out-degrees 1, 1, 2, 0 give {1: 0.5, 2:
        /// 0.25, 0: 0.25}.
        /// </summary>
        private static Dictionary<int, double> CalculateDegreeDistribution(AdjacencyGraph<string, Edge<string>> graph)
        {
            Dictionary<int, int> degreeCounts = new Dictionary<int, int>();

            int totalVertices = graph.VertexCount;
            foreach (string vertex in graph.Vertices)
            {
                int degree = graph.OutDegree(vertex);

                if (degreeCounts.ContainsKey(degree)) degreeCounts[degree]++;
                else degreeCounts[degree] = 1;
            }

            return degreeCounts.ToDictionary(pair => pair.Key, pair => (double)pair.Value / totalVertices);
        }

        /// <summary>
        /// Shannon entropy in bits; the example distribution gives 1.5, which normalizes to 1.5 /
        /// log2 4 = 0.75.
        /// </summary>
        private static double CalculateEntropy(Dictionary<int, double> degreeDistribution)
        {
            double entropy = 0.0;

            foreach (double probability in degreeDistribution.Values)
            {
                if (probability > 0.0) entropy -= probability * Math.Log(probability, 2);
            }

            return entropy;
        }

        /// <summary>
        /// With one vertex maxEntropy is 0 and the entropy is 0, so the result is NaN.
        /// </summary>
        private static double NormalizeEntropy(double entropy, int numberOfNodes)
        {
            double maxEntropy = Math.Log(numberOfNodes, 2);
            return entropy / maxEntropy;
        }
    }
}
