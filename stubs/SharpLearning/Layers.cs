// Stand-in for SharpLearning (not served): SharpLearning.Neural.Layers and .Activations — input, 2-D convolution
// (valid borders, stride 1, ReLU), max pooling (stride = pool size), dropout, dense and softmax layers, each with its
// forward pass and back-propagation. Values are laid out depth by depth, row by row.
using System;

namespace SharpLearning.Neural.Activations
{
    public enum Activation
    {
        Relu,
        Sigmoid
    }
}

namespace SharpLearning.Neural.Layers
{
    using SharpLearning.Neural.Activations;

    /// <summary>
    /// Declares no members in this stub; SharpLearning's ILayer carries the shape, initialization
    /// and forward and backward passes that this stub puts on NetworkLayer.
    /// </summary>
    public interface ILayer
    {
    }

    /// <summary>
    /// Each layer here handles one observation as a flat double array and keeps what its last
    /// Forward call saw for Backward; SharpLearning's layers pass float matrices holding a whole
    /// batch.
    /// </summary>
    [Serializable]
    public abstract class NetworkLayer : ILayer
    {
        public int Width { get; protected set; }
        public int Height { get; protected set; }
        public int Depth { get; protected set; }

        internal double[][] Parameters = new double[0][];
        [NonSerialized] internal double[][] Gradients;

        internal int OutputSize
        {
            get { return Width * Height * Depth; }
        }

        /// <summary>Sets the layer up after a layer with the given output shape.</summary>
        internal abstract void Initialize(int inputWidth, int inputHeight, int inputDepth, Random random);

        internal abstract double[] Forward(double[] input, bool training, Random random);

        /// <summary>Adds the parameter gradients of the last forward pass and returns the gradient for the input.</summary>
        internal abstract double[] Backward(double[] outputGradient);

        internal void ClearGradients()
        {
            Gradients = new double[Parameters.Length][];
            for (int i = 0; i < Parameters.Length; i++) Gradients[i] = new double[Parameters[i].Length];
        }

        protected static double[] NormalWeights(int count, double deviation, Random random)
        {
            double[] weights = new double[count];
            for (int i = 0; i < count; i++)
            {
                double u1 = 1.0 - random.NextDouble(), u2 = random.NextDouble();
                weights[i] = deviation * Math.Sqrt(-2 * Math.Log(u1)) * Math.Cos(2 * Math.PI * u2);
            }
            return weights;
        }

        protected static double Activate(Activation activation, double z)
        {
            return activation == Activation.Sigmoid ? 1 / (1 + Math.Exp(-z)) : Math.Max(0, z);
        }

        protected static double Derivative(Activation activation, double a)
        {
            return activation == Activation.Sigmoid ? a * (1 - a) : (a > 0 ? 1 : 0);
        }
    }

    [Serializable]
    public class InputLayer : NetworkLayer
    {
        public InputLayer(int width, int height, int depth)
        {
            Width = width;
            Height = height;
            Depth = depth;
        }

        internal override void Initialize(int inputWidth, int inputHeight, int inputDepth, Random random)
        {
        }

        internal override double[] Forward(double[] input, bool training, Random random)
        {
            if (input.Length != OutputSize)
                throw new ArgumentException("The input layer expects " + OutputSize + " values (" + Width + "x" + Height + "x" + Depth + ") but an observation has " + input.Length + ".");
            return input;
        }

        internal override double[] Backward(double[] outputGradient)
        {
            return outputGradient;
        }
    }

    [Serializable]
    public class Conv2DLayer : NetworkLayer
    {
        private readonly int filterWidth, filterHeight, filterCount;
        private int inWidth, inHeight, inDepth;
        [NonSerialized] private double[] input, output;

        public Conv2DLayer(int filterWidth, int filterHeight, int filterCount)
        {
            this.filterWidth = filterWidth;
            this.filterHeight = filterHeight;
            this.filterCount = filterCount;
        }

        internal override void Initialize(int inputWidth, int inputHeight, int inputDepth, Random random)
        {
            if (filterWidth > inputWidth || filterHeight > inputHeight)
                throw new ArgumentException("The convolution filter (" + filterWidth + "x" + filterHeight + ") is larger than its input (" + inputWidth + "x" + inputHeight + ").");
            inWidth = inputWidth;
            inHeight = inputHeight;
            inDepth = inputDepth;
            Width = inputWidth - filterWidth + 1;
            Height = inputHeight - filterHeight + 1;
            Depth = filterCount;
            int fanIn = inDepth * filterWidth * filterHeight;
            Parameters = new[] { NormalWeights(filterCount * fanIn, Math.Sqrt(2.0 / fanIn), random), new double[filterCount] };
        }

        private int weight(int c, int d, int ky, int kx)
        {
            return ((c * inDepth + d) * filterHeight + ky) * filterWidth + kx;
        }

        internal override double[] Forward(double[] input, bool training, Random random)
        {
            this.input = input;
            double[] w = Parameters[0], b = Parameters[1];
            output = new double[OutputSize];
            for (int c = 0; c < filterCount; c++)
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                    {
                        double z = b[c];
                        for (int d = 0; d < inDepth; d++)
                            for (int ky = 0; ky < filterHeight; ky++)
                                for (int kx = 0; kx < filterWidth; kx++)
                                    z += w[weight(c, d, ky, kx)] * input[(d * inHeight + y + ky) * inWidth + x + kx];
                        output[(c * Height + y) * Width + x] = Activate(Activation.Relu, z);
                    }
            return output;
        }

        internal override double[] Backward(double[] outputGradient)
        {
            double[] w = Parameters[0];
            double[] gw = Gradients[0], gb = Gradients[1];
            double[] inputGradient = new double[input.Length];
            for (int c = 0; c < filterCount; c++)
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                    {
                        int o = (c * Height + y) * Width + x;
                        double gz = outputGradient[o] * Derivative(Activation.Relu, output[o]);
                        if (gz == 0) continue;
                        gb[c] += gz;
                        for (int d = 0; d < inDepth; d++)
                            for (int ky = 0; ky < filterHeight; ky++)
                                for (int kx = 0; kx < filterWidth; kx++)
                                {
                                    int i = (d * inHeight + y + ky) * inWidth + x + kx;
                                    int k = weight(c, d, ky, kx);
                                    gw[k] += gz * input[i];
                                    inputGradient[i] += gz * w[k];
                                }
                    }
            return inputGradient;
        }
    }

    [Serializable]
    public class MaxPool2DLayer : NetworkLayer
    {
        private readonly int poolWidth, poolHeight;
        private int inWidth, inHeight;
        [NonSerialized] private int[] winners;
        [NonSerialized] private int inputLength;

        public MaxPool2DLayer(int poolWidth, int poolHeight)
        {
            this.poolWidth = poolWidth;
            this.poolHeight = poolHeight;
        }

        internal override void Initialize(int inputWidth, int inputHeight, int inputDepth, Random random)
        {
            if (poolWidth > inputWidth || poolHeight > inputHeight)
                throw new ArgumentException("The pooling window (" + poolWidth + "x" + poolHeight + ") is larger than its input (" + inputWidth + "x" + inputHeight + ").");
            inWidth = inputWidth;
            inHeight = inputHeight;
            Width = (inputWidth - poolWidth) / poolWidth + 1;
            Height = (inputHeight - poolHeight) / poolHeight + 1;
            Depth = inputDepth;
        }

        internal override double[] Forward(double[] input, bool training, Random random)
        {
            inputLength = input.Length;
            double[] output = new double[OutputSize];
            winners = new int[OutputSize];
            for (int d = 0; d < Depth; d++)
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                    {
                        int best = -1;
                        for (int py = 0; py < poolHeight; py++)
                            for (int px = 0; px < poolWidth; px++)
                            {
                                int i = (d * inHeight + y * poolHeight + py) * inWidth + x * poolWidth + px;
                                if (best < 0 || input[i] > input[best]) best = i;
                            }
                        int o = (d * Height + y) * Width + x;
                        output[o] = input[best];
                        winners[o] = best;
                    }
            return output;
        }

        internal override double[] Backward(double[] outputGradient)
        {
            double[] inputGradient = new double[inputLength];
            for (int o = 0; o < outputGradient.Length; o++) inputGradient[winners[o]] += outputGradient[o];
            return inputGradient;
        }
    }

    [Serializable]
    public class DropoutLayer : NetworkLayer
    {
        private readonly double dropout;
        [NonSerialized] private double[] mask;

        public DropoutLayer(double dropout)
        {
            if (dropout < 0 || dropout >= 1) throw new ArgumentException("The dropout should be in [0, 1).");
            this.dropout = dropout;
        }

        internal override void Initialize(int inputWidth, int inputHeight, int inputDepth, Random random)
        {
            Width = inputWidth;
            Height = inputHeight;
            Depth = inputDepth;
        }

        // Inverted dropout: while training, each value is dropped with the given probability and the rest scaled up
        internal override double[] Forward(double[] input, bool training, Random random)
        {
            if (!training)
            {
                mask = null;
                return input;
            }
            mask = new double[input.Length];
            double[] output = new double[input.Length];
            for (int i = 0; i < input.Length; i++)
            {
                mask[i] = random.NextDouble() < dropout ? 0 : 1 / (1 - dropout);
                output[i] = input[i] * mask[i];
            }
            return output;
        }

        internal override double[] Backward(double[] outputGradient)
        {
            if (mask == null) return outputGradient;
            double[] inputGradient = new double[outputGradient.Length];
            for (int i = 0; i < outputGradient.Length; i++) inputGradient[i] = outputGradient[i] * mask[i];
            return inputGradient;
        }
    }

    [Serializable]
    public class DenseLayer : NetworkLayer
    {
        protected readonly int units;
        protected int inputs;
        private readonly Activation activation;
        [NonSerialized] protected double[] input;
        [NonSerialized] protected double[] output;

        public DenseLayer(int units, Activation activation = Activation.Relu)
        {
            this.units = units;
            this.activation = activation;
        }

        internal override void Initialize(int inputWidth, int inputHeight, int inputDepth, Random random)
        {
            inputs = inputWidth * inputHeight * inputDepth;
            Width = 1;
            Height = 1;
            Depth = units;
            double deviation = activation == Activation.Relu ? Math.Sqrt(2.0 / inputs) : Math.Sqrt(1.0 / inputs);
            Parameters = new[] { NormalWeights(units * inputs, deviation, random), new double[units] };
        }

        protected double[] Affine(double[] input)
        {
            this.input = input;
            double[] w = Parameters[0], b = Parameters[1];
            double[] z = new double[units];
            for (int u = 0; u < units; u++)
            {
                double sum = b[u];
                for (int i = 0; i < inputs; i++) sum += w[u * inputs + i] * input[i];
                z[u] = sum;
            }
            return z;
        }

        protected double[] AffineBackward(double[] gz)
        {
            double[] w = Parameters[0];
            double[] gw = Gradients[0], gb = Gradients[1];
            double[] inputGradient = new double[inputs];
            for (int u = 0; u < units; u++)
            {
                if (gz[u] == 0) continue;
                gb[u] += gz[u];
                for (int i = 0; i < inputs; i++)
                {
                    gw[u * inputs + i] += gz[u] * input[i];
                    inputGradient[i] += gz[u] * w[u * inputs + i];
                }
            }
            return inputGradient;
        }

        internal override double[] Forward(double[] input, bool training, Random random)
        {
            double[] z = Affine(input);
            output = new double[units];
            for (int u = 0; u < units; u++) output[u] = Activate(activation, z[u]);
            return output;
        }

        internal override double[] Backward(double[] outputGradient)
        {
            double[] gz = new double[units];
            for (int u = 0; u < units; u++) gz[u] = outputGradient[u] * Derivative(activation, output[u]);
            return AffineBackward(gz);
        }
    }

    /// <summary>A dense layer with one unit per class and softmax outputs (class probabilities).</summary>
    [Serializable]
    public class SoftMaxLayer : DenseLayer
    {
        public SoftMaxLayer(int numberOfClasses) : base(numberOfClasses)
        {
        }

        internal int Classes
        {
            get { return units; }
        }

        internal override void Initialize(int inputWidth, int inputHeight, int inputDepth, Random random)
        {
            base.Initialize(inputWidth, inputHeight, inputDepth, random);
            Parameters[0] = NormalWeights(units * inputs, Math.Sqrt(1.0 / inputs), random);
        }

        internal override double[] Forward(double[] input, bool training, Random random)
        {
            double[] z = Affine(input);
            double max = double.MinValue;
            foreach (double v in z) max = Math.Max(max, v);
            double sum = 0;
            output = new double[units];
            for (int u = 0; u < units; u++)
            {
                output[u] = Math.Exp(z[u] - max);
                sum += output[u];
            }
            for (int u = 0; u < units; u++) output[u] /= sum;
            return output;
        }

        /// <summary>Takes the gradient of the cross-entropy loss with respect to the scores (probabilities minus targets).</summary>
        internal override double[] Backward(double[] scoreGradient)
        {
            return AffineBackward(scoreGradient);
        }
    }
}
