// Stand-in for Accord.NET (not served): Accord.Neuro's network, layer and neuron (the weights a self-organising map keeps).
using System;

namespace Accord.Neuro
{
    [Serializable]
    public abstract class Network
    {
        public Layer[] Layers { get; protected set; }
        public int InputsCount { get; protected set; }
    }

    [Serializable]
    public class Layer
    {
        public Neuron[] Neurons { get; protected set; }

        public Layer(Neuron[] neurons)
        {
            Neurons = neurons;
        }
    }

    [Serializable]
    public abstract class Neuron
    {
        /// <summary>The neuron's weights, one per input; new neurons start with random weights in [0, 1).</summary>
        public double[] Weights { get; protected set; }

        protected Neuron(int inputs)
        {
            Weights = new double[inputs];
            for (int i = 0; i < inputs; i++) Weights[i] = Accord.Math.Random.Generator.Random.NextDouble();
        }
    }
}
