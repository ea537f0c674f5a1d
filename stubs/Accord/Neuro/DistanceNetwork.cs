// Stand-in for Accord.NET (not served): Accord.Neuro's distance network, one layer of distance neurons (a Kohonen map's grid, row by row).
using System;
using Accord.Neuro.Neurons;

namespace Accord.Neuro.Networks
{
    [Serializable]
    public class DistanceNetwork : Network
    {
        public DistanceNetwork(int inputsCount, int neuronsCount)
        {
            InputsCount = inputsCount;
            Neuron[] neurons = new Neuron[neuronsCount];
            for (int i = 0; i < neuronsCount; i++) neurons[i] = new DistanceNeuron(inputsCount);
            Layers = new[] { new Layer(neurons) };
        }

        /// <summary>Index of the neuron nearest to the input (the winner).</summary>
        public int GetWinner(double[] input)
        {
            int winner = 0;
            double min = double.MaxValue;
            for (int i = 0; i < Layers[0].Neurons.Length; i++)
            {
                double distance = ((DistanceNeuron)Layers[0].Neurons[i]).Compute(input);
                if (distance < min)
                {
                    min = distance;
                    winner = i;
                }
            }
            return winner;
        }
    }
}
