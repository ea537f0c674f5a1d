// Stand-in for Accord.NET (not served): Accord.MachineLearning.KNearestNeighbors (each of the k nearest training
// points votes for its class with weight 1/(1+distance); the class with the highest score wins).
using System;
using System.Linq;
using Accord.Math.Distances;

namespace Accord.MachineLearning
{
    [Serializable]
    public class KNearestNeighbors
    {
        private double[][] inputs;
        private int[] outputs;
        private readonly IDistance<double[]> distance;

        public KNearestNeighbors(int k, int classes, double[][] inputs, int[] outputs, IDistance<double[]> distance)
        {
            if (k < 1)
                throw new ArgumentOutOfRangeException(nameof(k), "The number of neighbours must be at least 1.");
            K = k;
            NumberOfClasses = classes;
            this.distance = distance;
            Learn(inputs, outputs);
        }

        public int K { get; set; }
        public int NumberOfClasses { get; }

        public KNearestNeighbors Learn(double[][] inputs, int[] outputs)
        {
            if (inputs.Length != outputs.Length)
                throw new ArgumentException("The inputs and outputs must have the same length.");
            this.inputs = inputs;
            this.outputs = outputs;
            return this;
        }

        public double[] Scores(double[] input)
        {
            double[] scores = new double[NumberOfClasses];
            var nearest = Enumerable.Range(0, inputs.Length)
                .Select(i => new { i, d = distance.Distance(input, inputs[i]) })
                .OrderBy(x => x.d).ThenBy(x => x.i).Take(K);
            foreach (var n in nearest)
                scores[outputs[n.i]] += 1.0 / (1.0 + n.d);
            return scores;
        }

        public int Decide(double[] input)
        {
            double[] scores = Scores(input);
            return Array.IndexOf(scores, scores.Max());
        }

        public int[] Decide(double[][] inputs)
        {
            return inputs.Select(Decide).ToArray();
        }
    }
}
