// Stand-in for SharpLearning (not served): SharpLearning.Neural (NeuralNet), .Learners (ClassificationNeuralNetLearner),
// .Models (ClassificationNeuralNetModel), .Loss (AccuracyLoss), .Optimizers (OptimizerMethod) and
// SharpLearning.Common.Interfaces (IPredictorModel). The learner trains the network by mini-batch back-propagation of
// the cross-entropy loss with the chosen optimiser, learning rate, number of iterations (passes over the data) and batch size.
using System;
using System.Collections.Generic;
using System.Linq;
using SharpLearning.Containers;
using SharpLearning.Containers.Matrices;
using SharpLearning.Neural.Layers;

namespace SharpLearning.Common.Interfaces
{
    public interface IPredictorModel<TPrediction>
    {
        TPrediction Predict(double[] observation);
    }
}

namespace SharpLearning.Neural.Loss
{
    public interface ILoss
    {
        /// <summary>
        /// This stub's loss compares arrays of class labels held as doubles. SharpLearning.Neural's
        /// ILoss instead takes target and prediction matrices of floats.
        /// </summary>
        double Loss(double[] targets, double[] predictions);
    }

    /// <summary>The share of wrong predictions (1 - accuracy).</summary>
    [Serializable]
    public class AccuracyLoss : ILoss
    {
        public double Loss(double[] targets, double[] predictions)
        {
            int wrong = 0;
            for (int i = 0; i < targets.Length; i++)
                if (targets[i] != predictions[i]) wrong++;
            return targets.Length == 0 ? 0 : (double)wrong / targets.Length;
        }
    }
}

namespace SharpLearning.Neural.Optimizers
{
    public enum OptimizerMethod
    {
        Sgd,
        Nesterov,
        Adagrad,
        RMSProp,
        Adadelta,
        Adam,
        AdaMax,
        Nadam
    }

    /// <summary>Updates parameters from their (batch-averaged) gradients, keeping each method's running state.</summary>
    internal class Optimizer
    {
        private const double epsilon = 1e-8;
        private readonly OptimizerMethod method;
        private readonly double learningRate, momentum, rho, beta1, beta2, l1, l2;
        private readonly Dictionary<double[], double[]> first = new Dictionary<double[], double[]>();
        private readonly Dictionary<double[], double[]> second = new Dictionary<double[], double[]>();
        private int step;

        internal Optimizer(OptimizerMethod method, double learningRate, double momentum, double rho, double beta1, double beta2, double l1, double l2)
        {
            this.method = method;
            this.learningRate = learningRate;
            this.momentum = momentum;
            this.rho = rho;
            this.beta1 = beta1;
            this.beta2 = beta2;
            this.l1 = l1;
            this.l2 = l2;
        }

        internal void NextStep()
        {
            step++;
        }

        internal void Update(double[] parameters, double[] gradients)
        {
            if (!first.ContainsKey(parameters))
            {
                first[parameters] = new double[parameters.Length];
                second[parameters] = new double[parameters.Length];
            }
            double[] m = first[parameters], v = second[parameters];
            double c1 = 1 - Math.Pow(beta1, step), c2 = 1 - Math.Pow(beta2, step);

            for (int i = 0; i < parameters.Length; i++)
            {
                double g = gradients[i] + l2 * parameters[i] + l1 * Math.Sign(parameters[i]);
                switch (method)
                {
                    case OptimizerMethod.Sgd:
                        m[i] = momentum * m[i] - learningRate * g;
                        parameters[i] += m[i];
                        break;
                    case OptimizerMethod.Nesterov:
                        double previous = m[i];
                        m[i] = momentum * m[i] - learningRate * g;
                        parameters[i] += -momentum * previous + (1 + momentum) * m[i];
                        break;
                    case OptimizerMethod.Adagrad:
                        v[i] += g * g;
                        parameters[i] -= learningRate * g / (Math.Sqrt(v[i]) + epsilon);
                        break;
                    case OptimizerMethod.RMSProp:
                        v[i] = rho * v[i] + (1 - rho) * g * g;
                        parameters[i] -= learningRate * g / (Math.Sqrt(v[i]) + epsilon);
                        break;
                    case OptimizerMethod.Adadelta:
                        v[i] = rho * v[i] + (1 - rho) * g * g;
                        double delta = -Math.Sqrt(m[i] + 1e-6) / Math.Sqrt(v[i] + 1e-6) * g;
                        m[i] = rho * m[i] + (1 - rho) * delta * delta;
                        parameters[i] += delta;
                        break;
                    case OptimizerMethod.Adam:
                        m[i] = beta1 * m[i] + (1 - beta1) * g;
                        v[i] = beta2 * v[i] + (1 - beta2) * g * g;
                        parameters[i] -= learningRate * (m[i] / c1) / (Math.Sqrt(v[i] / c2) + epsilon);
                        break;
                    case OptimizerMethod.AdaMax:
                        m[i] = beta1 * m[i] + (1 - beta1) * g;
                        v[i] = Math.Max(beta2 * v[i], Math.Abs(g));
                        parameters[i] -= learningRate / c1 * m[i] / (v[i] + epsilon);
                        break;
                    case OptimizerMethod.Nadam:
                        m[i] = beta1 * m[i] + (1 - beta1) * g;
                        v[i] = beta2 * v[i] + (1 - beta2) * g * g;
                        double nesterovMoment = beta1 * m[i] / c1 + (1 - beta1) * g / c1;
                        parameters[i] -= learningRate * nesterovMoment / (Math.Sqrt(v[i] / c2) + epsilon);
                        break;
                }
            }
        }
    }
}

namespace SharpLearning.Neural
{
    /// <summary>A feed-forward network: an input layer, then the added layers in order, ending in a softmax layer.</summary>
    [Serializable]
    public class NeuralNet
    {
        internal readonly List<NetworkLayer> Layers = new List<NetworkLayer>();

        public void Add(ILayer layer)
        {
            // In this stub, a layer that is not a NetworkLayer throws InvalidCastException here,
            // while SharpLearning's NeuralNet accepts any ILayer.
            Layers.Add((NetworkLayer)layer);
        }

        internal void Initialize(int inputs, Random random)
        {
            if (Layers.Count < 2 || !(Layers[0] is InputLayer)) throw new ArgumentException("A network starts with an input layer.");
            if (!(Layers[Layers.Count - 1] is SoftMaxLayer)) throw new ArgumentException("A classification network ends with a softmax layer.");
            if (Layers[0].OutputSize != inputs)
                throw new ArgumentException("The input layer expects " + Layers[0].OutputSize + " values (" + Layers[0].Width + "x" + Layers[0].Height + "x" + Layers[0].Depth + ") but the observations have " + inputs + ".");
            for (int i = 1; i < Layers.Count; i++)
                Layers[i].Initialize(Layers[i - 1].Width, Layers[i - 1].Height, Layers[i - 1].Depth, random);
        }

        internal double[] Forward(double[] observation, bool training, Random random)
        {
            double[] values = observation;
            foreach (NetworkLayer layer in Layers) values = layer.Forward(values, training, random);
            return values;
        }

        internal void Backward(double[] scoreGradient)
        {
            double[] gradient = scoreGradient;
            for (int i = Layers.Count - 1; i >= 1; i--) gradient = Layers[i].Backward(gradient);
        }
    }
}

namespace SharpLearning.Neural.Models
{
    using SharpLearning.Common.Interfaces;

    [Serializable]
    public class ClassificationNeuralNetModel : IPredictorModel<double>
    {
        private readonly NeuralNet network;
        private readonly double[] targetNames;

        internal ClassificationNeuralNetModel(NeuralNet network, double[] targetNames)
        {
            this.network = network;
            this.targetNames = targetNames;
        }

        /// <summary>The class with the highest probability.</summary>
        public double Predict(double[] observation)
        {
            double[] probabilities = network.Forward(observation, false, null);
            int best = 0;
            for (int i = 1; i < probabilities.Length; i++)
                if (probabilities[i] > probabilities[best]) best = i;
            return targetNames[best];
        }

        public double[] Predict(F64Matrix observations)
        {
            double[] predictions = new double[observations.RowCount];
            for (int i = 0; i < observations.RowCount; i++) predictions[i] = Predict(observations.Row(i));
            return predictions;
        }

        public ProbabilityPrediction PredictProbability(double[] observation)
        {
            double[] probabilities = network.Forward(observation, false, null);
            Dictionary<double, double> byClass = new Dictionary<double, double>();
            for (int i = 0; i < probabilities.Length; i++) byClass[targetNames[i]] = probabilities[i];
            return new ProbabilityPrediction(Predict(observation), byClass);
        }
    }
}

namespace SharpLearning.Neural.Learners
{
    using SharpLearning.Neural.Loss;
    using SharpLearning.Neural.Models;
    using SharpLearning.Neural.Optimizers;

    public class ClassificationNeuralNetLearner
    {
        private readonly NeuralNet network;
        private readonly ILoss loss;
        private readonly double learningRate, l1decay, l2decay, momentum, rho, beta1, beta2;
        private readonly int iterations, batchSize;
        private readonly OptimizerMethod optimizerMethod;

        public ClassificationNeuralNetLearner(NeuralNet net, ILoss loss, double learningRate = 0.001, int iterations = 100, int batchSize = 128,
            double l1decay = 0, double l2decay = 0, OptimizerMethod optimizerMethod = OptimizerMethod.RMSProp, double momentum = 0.9,
            double rho = 0.95, double beta1 = 0.9, double beta2 = 0.999)
        {
            if (learningRate <= 0) throw new ArgumentException("The learning rate should be larger than 0.");
            if (iterations < 1) throw new ArgumentException("The number of iterations should be 1 or more.");
            if (batchSize < 1) throw new ArgumentException("The batch size should be 1 or more.");
            network = net;
            this.loss = loss;
            this.learningRate = learningRate;
            this.iterations = iterations;
            this.batchSize = batchSize;
            this.l1decay = l1decay;
            this.l2decay = l2decay;
            this.optimizerMethod = optimizerMethod;
            this.momentum = momentum;
            this.rho = rho;
            this.beta1 = beta1;
            this.beta2 = beta2;
        }

        /// <summary>The training loss (the given loss, on the training data) after each iteration.</summary>
        public List<double> TrainingLosses { get; } = new List<double>();

        public ClassificationNeuralNetModel Learn(F64Matrix observations, double[] targets)
        {
            if (observations.RowCount != targets.Length) throw new ArgumentException("There should be one target per observation.");
            double[] targetNames = targets.Distinct().OrderBy(t => t).ToArray();
            Dictionary<double, int> classIndex = new Dictionary<double, int>();
            for (int i = 0; i < targetNames.Length; i++) classIndex[targetNames[i]] = i;

            Random random = new Random(42);
            network.Initialize(observations.ColumnCount, random);
            SoftMaxLayer output = (SoftMaxLayer)network.Layers[network.Layers.Count - 1];
            if (output.Classes != targetNames.Length)
                throw new ArgumentException("The softmax layer has " + output.Classes + " units for " + targetNames.Length + " classes.");

            Optimizer optimizer = new Optimizer(optimizerMethod, learningRate, momentum, rho, beta1, beta2, l1decay, l2decay);
            double[][] rows = Enumerable.Range(0, observations.RowCount).Select(observations.Row).ToArray();
            int[] order = Enumerable.Range(0, rows.Length).ToArray();
            ClassificationNeuralNetModel model = new ClassificationNeuralNetModel(network, targetNames);

            for (int iteration = 0; iteration < iterations; iteration++)
            {
                for (int i = order.Length - 1; i > 0; i--)
                {
                    int j = random.Next(i + 1);
                    int swap = order[i];
                    order[i] = order[j];
                    order[j] = swap;
                }

                for (int start = 0; start < order.Length; start += batchSize)
                {
                    int end = Math.Min(start + batchSize, order.Length);
                    foreach (NetworkLayer layer in network.Layers) layer.ClearGradients();
                    for (int b = start; b < end; b++)
                    {
                        double[] probabilities = network.Forward(rows[order[b]], true, random);
                        double[] gradient = (double[])probabilities.Clone();
                        gradient[classIndex[targets[order[b]]]] -= 1;
                        network.Backward(gradient);
                    }

                    optimizer.NextStep();
                    int count = end - start;
                    foreach (NetworkLayer layer in network.Layers)
                        for (int p = 0; p < layer.Parameters.Length; p++)
                        {
                            double[] averaged = layer.Gradients[p].Select(g => g / count).ToArray();
                            optimizer.Update(layer.Parameters[p], averaged);
                        }
                }

                TrainingLosses.Add(loss.Loss(targets, model.Predict(observations)));
            }
            return model;
        }
    }
}
