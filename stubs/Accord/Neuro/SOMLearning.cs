// Stand-in for Accord.NET (not served): Accord.Neuro.Learning.SOMLearning, Kohonen training of a distance network laid out
// as a width x height grid (neuron j at column j % width, row j / width): each input pulls the winner and its grid neighbours
// towards it, weighted by exp(-d^2 / (2 r^2)).
using System;
using Accord.Neuro.Networks;

namespace Accord.Neuro.Learning
{
    public class SOMLearning
    {
        private readonly DistanceNetwork network;
        private readonly int width;
        private double learningRadius = 7;

        public SOMLearning(DistanceNetwork network, int width, int height)
        {
            if (width * height != network.Layers[0].Neurons.Length)
                throw new ArgumentException("Invalid network size.");
            this.network = network;
            this.width = width;
        }

        public double LearningRate { get; set; } = 0.1;

        public double LearningRadius
        {
            get { return learningRadius; }
            set { learningRadius = value; }
        }

        /// <summary>One pass over the inputs; returns the summed size of the weight changes.</summary>
        public double RunEpoch(double[][] input)
        {
            double error = 0;
            foreach (double[] sample in input) error += Run(sample);
            return error;
        }

        public double Run(double[] input)
        {
            int winner = network.GetWinner(input);
            int wx = winner % width, wy = winner / width;
            double twoSquaredRadius = 2 * learningRadius * learningRadius;
            double error = 0;

            Neuron[] neurons = network.Layers[0].Neurons;
            for (int j = 0; j < neurons.Length; j++)
            {
                double factor;
                if (learningRadius == 0)
                {
                    if (j != winner) continue;
                    factor = 1;
                }
                else
                {
                    int dx = j % width - wx, dy = j / width - wy;
                    factor = System.Math.Exp(-(dx * dx + dy * dy) / twoSquaredRadius);
                }

                double[] weights = neurons[j].Weights;
                for (int i = 0; i < weights.Length; i++)
                {
                    double change = (input[i] - weights[i]) * factor * LearningRate;
                    weights[i] += change;
                    // The error here sums the changes after they are scaled by LearningRate, while
                    // Accord adds them up before that scaling.
                    error += System.Math.Abs(change);
                }
            }
            return error;
        }
    }
}
