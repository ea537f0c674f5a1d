/*
 * Exercises the matrix and network utilities. TransformMatrix filters, reduces and combines word
 * vectors, ExploreMatrix picks vectors and scores similarity, SOM trains a map stored in a file
 * that the later calls read, and Graph builds a weighted directed graph. Words and Vectors are
 * parallel arrays: Words[i] labels Vectors[i]. Most methods return their results through out
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using QuikGraph;
using RENRENIA.data.network;
using RENRENIA.data.neural;
using RENRENIA.mining.clustering;
using Xunit;

namespace TexMiLAB.Tests.Mining
{
    public class MatrixTests
    {
        /// <summary>
        /// house and home point almost the same way, horse, cat and dog lean towards the second
        /// axis, and car towards the third.
        /// </summary>
        private static readonly string[] Words = { "house", "home", "horse", "cat", "dog", "car" };
        private static readonly double[][] Vectors =
        {
            new[] { 0.9, 0.1, 0.0 }, new[] { 0.85, 0.15, 0.05 }, new[] { 0.2, 0.8, 0.1 },
            new[] { 0.1, 0.9, 0.2 }, new[] { 0.15, 0.85, 0.1 }, new[] { 0.5, 0.1, 0.9 }
        };

        // Three groups of four points, far apart, in 5 dimensions
        private static double[][] Groups(out string[] names)
        {
            // The fixed seed makes the noise, and so every test that uses these points,
            // repeatable.
            Random random = new Random(3);
            List<double[]> points = new List<double[]>();
            List<string> labels = new List<string>();
            for (int g = 0; g < 3; g++)
                for (int i = 0; i < 4; i++)
                {
                    // Coordinate g gets 10 plus noise in [0, 1). Points within a group differ by
                    // less than 1 per coordinate, so less than sqrt(5) overall. Points of two
                    // groups differ by more than 9 in two coordinates, so more than about 12.7.
                    points.Add(Enumerable.Range(0, 5).Select(d => (d == g ? 10.0 : 0.0) + random.NextDouble()).ToArray());
                    labels.Add("g" + g + "_" + i);
                }
            names = labels.ToArray();
            return points.ToArray();
        }

        /// <summary>
        /// This wraps the out-parameter distance so it can be used inside expressions.
        /// </summary>
        private static double Distance(double[] a, double[] b)
        {
            ExploreMatrix.GetEuclideanDistance(a, b, out double d);
            return d;
        }

        [Fact]
        public void FiltersMatrixByRegexAndWordList()
        {
            string wordlist = Path.Combine(TestFolder.Create(), "list.txt");
            File.WriteAllLines(wordlist, new[] { "cat", "dog" });

            // "Retain" keeps the names matching the pattern and "Remove" drops them. Both keep the
            // input order.
            TransformMatrix.ReduceItemsByRegex(Words, Vectors, "Retain", "^ho", out Dictionary<string, double[]> retained);
            TransformMatrix.ReduceItemsByRegex(Words, Vectors, "Remove", "^ho", out Dictionary<string, double[]> removed);
            TransformMatrix.ReduceItemsByWordList(Words, Vectors, "Remove", wordlist, out Dictionary<string, double[]> listed);
            // "^z" matches no word, giving an empty dictionary whose saved file is still written.
            TransformMatrix.ReduceItemsByRegex(Words, Vectors, "Retain", "^z", out Dictionary<string, double[]> none);
            string noneFile = Path.Combine(Path.GetDirectoryName(wordlist), "none.txt");
            global::RENRENIA.Editor.Save(none, noneFile);

            Assert.Equal(new[] { "house", "home", "horse" }, retained.Keys.ToArray());
            Assert.Equal(new[] { "cat", "dog", "car" }, removed.Keys.ToArray());
            Assert.Equal(new[] { "house", "home", "horse", "car" }, listed.Keys.ToArray());
            // The result holds the very array from Vectors, not a copy.
            Assert.Same(Vectors[5], listed["car"]);
            Assert.Equal(new[] { "0 0" }, File.ReadAllLines(noneFile));
        }

        [Fact]
        public void ReducesDimensionsWithPcaAndTsne()
        {
            // Points on a plane inside 3-D space: two principal components keep every distance
            string[] planeWords = Enumerable.Range(0, 8).Select(i => "w" + i).ToArray();
            // Point i is (i, 2(i%3), i + 2(i%3)), so the third coordinate always equals the sum of
            // the first two. For example, i = 4 gives (4, 2, 6). All points lie on one plane,
            // which two components can hold without distortion.
            double[][] plane = Enumerable.Range(0, 8).Select(i => new[] { i * 1.0, (i % 3) * 2.0, i + (i % 3) * 2.0 }).ToArray();
            double[][] groups = Groups(out string[] names);

            TransformMatrix.ReduceDimensionsPCA(planeWords, plane, 2, out Dictionary<string, double[]> pca);
            // The length check below shows that the first 2 is the output dimension.
            TransformMatrix.ReduceDimensionsTSNE(names, groups, 2, 3, out Dictionary<string, double[]> tsne);

            Assert.Equal(2, pca["w0"].Length);
            for (int i = 0; i < 8; i++)
                for (int j = i + 1; j < 8; j++)
                    Assert.Equal(Distance(plane[i], plane[j]), Distance(pca["w" + i], pca["w" + j]), 6);

            Assert.Equal(2, tsne["g0_0"].Length);
            // Names look like "g1_3", so a[1] is the group digit. "within" is the largest distance
            // inside a group, and "between" is the smallest distance across groups.
            double within = names.SelectMany(a => names.Where(b => a != b && a[1] == b[1]).Select(b => Distance(tsne[a], tsne[b]))).Max();
            double between = names.SelectMany(a => names.Where(b => a[1] != b[1]).Select(b => Distance(tsne[a], tsne[b]))).Min();
            Assert.True(within < between, "t-SNE should keep the three groups apart: " + within + " vs " + between);
        }

        [Fact]
        public void CombinesTwoVectorsIntoAUnitVector()
        {
            // 0.25·(1,0) + 0.75·(0,1) = (0.25, 0.75), whose length is sqrt(0.0625 + 0.5625) =
            // sqrt(0.625). The result is that vector divided by its length.
            TransformMatrix.CombineVectors(new[] { 1.0, 0.0 }, new[] { 0.0, 1.0 }, "weighted", "0.25", "0.75", out double[] weighted);
            // The element-wise product is (3, 3), and normalised each element becomes sqrt(0.5).
            TransformMatrix.CombineVectors(new[] { 3.0, 1.0 }, new[] { 1.0, 3.0 }, "multiplicative", null, null, out double[] product);

            Assert.Equal(0.25 / Math.Sqrt(0.625), weighted[0], 6);
            Assert.Equal(0.75 / Math.Sqrt(0.625), weighted[1], 6);
            Assert.Equal(Math.Sqrt(0.5), product[0], 6);
            // The two weights must add up to 1, and 0.5 + 0.6 does not.
            ArgumentException error = Assert.Throws<ArgumentException>(() =>
                TransformMatrix.CombineVectors(new[] { 1.0 }, new[] { 2.0 }, "weighted", "0.5", "0.6", out double[] wrong));
            Assert.Equal("Parameter #1 plus parameter #2 should be 1.", error.Message);
        }

        [Fact]
        public void ComparesWordsByVectorsAndSpelling()
        {
            // As the Network Matrix Utilities explore tab does (one to one)
            string[] source = { "house", "cat" };
            string[] target = { "home", "car" };

            // Rows come back in the order of the requested words. A word absent from Words throws,
            // as the last assertion shows.
            ExploreMatrix.SelectEmbeddings(Words, Vectors, source, out double[][] sourceData);
            ExploreMatrix.SelectEmbeddings(Words, Vectors, target, out double[][] targetData);
            ExploreMatrix.GetCosineSimilarity(sourceData[0], targetData[0], out double houseHome);
            ExploreMatrix.GetCosineSimilarity(sourceData[1], targetData[1], out double catCar);
            ExploreMatrix.GetCosineSimilarity(new[] { 1f, 2f }, new[] { 2f, 4f }, out double parallel);
            // house and horse differ by one substitution over five letters: 1 − 1/5 = 0.8.
            ExploreMatrix.GetLevenshteinSimilarity("house", "horse", out double spelling);

            Assert.True(houseHome > 0.99);
            Assert.True(catCar < 0.5);
            Assert.Equal(1.0, parallel, 6);
            Assert.Equal(0.8, spelling, 6);
            Assert.Throws<ArgumentException>(() => ExploreMatrix.SelectEmbeddings(Words, Vectors, new[] { "zebra" }, out double[][] missing));
        }

        [Fact]
        public void TrainsSelfOrganizingMapAndMeasuresIt()
        {
            double[][] groups = Groups(out string[] names);
            string model = Path.Combine(TestFolder.Create(), "som.bin");

            // This builds a 3×3 map and writes it to the model file. The calls below read that
            // file, so they must come after it.
            SOM.CreateModel(groups, 3, 3, 0.3, 0.3, 100, model);
            SOM.GetSimilarity(model, groups[0], 1.0, out int bmu, out double[] bmuEmbedding, out double score);
            SOM.GetQuantizationError(model, groups, 3, 3, out double quantization);
            SOM.GetTopographicError(model, groups, 3, 3, out double topographic);
            SOM.GetDensity(bmuEmbedding, 2.0, groups, out double density);

            // A 3×3 map has nine units, indexed 0 to 8.
            Assert.InRange(bmu, 0, 8);
            Assert.True(score > 0.5, "score " + score);
            Assert.True(quantization < 1.5, "quantization error " + quantization);
            Assert.InRange(topographic, 0.0, 1.0);
            // Within radius 2 of the first point's best unit lie only the four points of its own
            // group, out of 12.
            Assert.Equal(4.0 / 12, density, 6);
        }

        [Fact]
        public void BuildsDirectedGraphAndMeasuresIt()
        {
            // All columns hold strings, so the weights arrive as text such as "0.5".
            DataTable edges = new DataTable();
            edges.Columns.Add("source");
            edges.Columns.Add("target");
            edges.Columns.Add("weight");
            edges.Rows.Add("a", "b", "0.5");
            edges.Rows.Add("a", "c", "1.5");
            edges.Rows.Add("b", "c", "2");
            // A second a→b edge repeats an existing pair. The graph keeps three edges, and a→b
            // keeps the first weight, 0.5.
            edges.Rows.Add("a", "b", "9");

            Graph.CreateDirectedGraph(edges, "source", "target", "weight", out AdjacencyGraph<string, Edge<string>> graph, out Dictionary<Edge<string>, double> weights);
            Graph.GetDensity(graph, out double density);
            Graph.GetDegreeDistributionEntropy(graph, true, out double entropy);

            Assert.Equal(3, graph.VertexCount);
            Assert.Equal(3, graph.EdgeCount);
            Assert.Equal(0.5, weights[graph.OutEdges("a").First(e => e.Target == "b")]);
            // 3 edges out of 3·2 possible directed edges among 3 vertices gives 0.5.
            Assert.Equal(0.5, density, 6);
            Assert.Equal(1.0, entropy, 6);   // out-degrees 2, 1, 0: three equally likely values
        }
    }
}
