// Stand-in for Accord.NET (not served): Accord.Neuro's distance neuron, whose output is the Euclidean distance of the input to its weights.
using System;

namespace Accord.Neuro.Neurons
{
    [Serializable]
    public class DistanceNeuron : Neuron
    {
        public DistanceNeuron(int inputs) : base(inputs)
        {
        }

        public double Compute(double[] input)
        {
            double sum = 0;
            for (int i = 0; i < Weights.Length; i++)
            {
                double diff = input[i] - Weights[i];
                sum += diff * diff;
            }
            return System.Math.Sqrt(sum);
        }
    }
}
