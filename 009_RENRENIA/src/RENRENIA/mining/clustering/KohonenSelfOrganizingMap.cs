/*
 * Trains a Kohonen self-organizing map with Accord's SOMLearning, saves the network to a file, and
 * measures how vectors relate to it. CreateModel must run first, because the similarity,
 * quantization-error and topographic-error methods each load the network from the model file. The
 * width and height passed to those methods must match the ones used in training. All distances
 * come from ExploreMatrix.GetEuclideanDistance. The grid helpers copy neuron weights into a
 * width×height array and search it for the closest and second-closest units, whose adjacency
 * drives the topographic error.
 */
using Accord.IO;
using Accord.Math.Distances;
using Accord.Neuro;
using Accord.Neuro.Learning;
using Accord.Neuro.Neurons;
using Accord.Neuro.Networks;
using Newtonsoft.Json;
using System;
using System.Drawing.Drawing2D;

namespace RENRENIA.mining.clustering
{
    public class SOM
    {
        /// <summary>
        /// The network has one neuron per grid cell and as many inputs as the first training row
        /// has values, so all rows must share that length; training runs the given number of full
        /// epochs over the data.
        /// </summary>
        public static void CreateModel(double[][] trainingData, int width, int height, double learningRate, double learningRadius, int iterations, string modelFile)
        {
            DistanceNetwork network = new DistanceNetwork(trainingData[0].Length, width * height);

            var teacher = new SOMLearning(network, width, height);
            teacher.LearningRate = learningRate;
            teacher.LearningRadius = learningRadius;

            for (int i = 0; i < iterations; i++)
            {
                teacher.RunEpoch(trainingData);
            }

            Accord.IO.Serializer.Save(network, modelFile);
        }

        /// <summary>
        /// Density is the share of training embeddings whose distance to the BMU embedding is at
        /// most radius, so 3 of 12 within range gives 0.25; an empty array gives 0/0, which is NaN
        /// in double arithmetic.
        /// </summary>
        public static void GetDensity(double[] BMUembedding, double radius, double[][] trainingEmbeddings, out double density)
        {
            var pointsWithinRadius = 0;
            var denominator = trainingEmbeddings.Length;

            for (int i = 0; i < denominator; i++)
            {
                double dist;
                RENRENIA.data.neural.ExploreMatrix.GetEuclideanDistance(trainingEmbeddings[i], BMUembedding, out dist);

                if (dist <= radius)
                {
                    pointsWithinRadius += 1;
                }

            }

            density = (double)pointsWithinRadius / denominator;
        }

        /// <summary>
        /// Scans every neuron for the smallest distance to instance, and ties keep the earlier
        /// neuron. The score is a Gaussian of that distance, so it is 1 for an exact match and
        /// falls toward 0 as the distance grows relative to sigma.
        /// </summary>
        public static void GetSimilarity(string modelFile, double[] instance, double sigma, out int BMUindex, out double[] BMUembedding, out double score)
        {
            DistanceNetwork network = Serializer.Load<DistanceNetwork>(modelFile);
            BMUindex = -1;
            BMUembedding = null;
            double minDist = double.MaxValue;

            for (int i = 0; i < network.Layers[0].Neurons.Length; i++)
            {
                double[] weights = network.Layers[0].Neurons[i].Weights;

                double dist;
                RENRENIA.data.neural.ExploreMatrix.GetEuclideanDistance(weights, instance, out dist);

                if (dist < minDist)
                {
                    minDist = dist;
                    BMUindex = i;
                    BMUembedding = weights;
                }
            }
            // Example: minDist 1 with sigma 1 gives exp(-0.5), rounded to 0.60653; minDist 2 with
            // sigma 1 gives exp(-2), rounded to 0.13534.
            score = Math.Round(Math.Exp(-Math.Pow(minDist, 2) / (2 * Math.Pow(sigma, 2))), 5);

        }
        /// <summary>
        /// Quantization error is the mean distance from each training row to the weights of its
        /// winning neuron, rounded to five decimals; distances 1, 2 and 3 give 2.0.
        /// </summary>
        public static void GetQuantizationError(string modelFile, double[][] trainingData, int width, int height, out double score)
        {
            DistanceNetwork network = Accord.IO.Serializer.Load<DistanceNetwork>(modelFile);
            var Qerror = 0.0;
            int dimensions = trainingData[0].Length;
            double[][][] weights = GetWeights(network, width, height, dimensions);

            foreach (double[] trainingInstance in trainingData)
            {
                // Encontrar BMU para la instancia de entrada actual
                int BMUindex = GetWinner(network, trainingInstance);

                // Calcular la distancia euclidiana entre la instancia de entrada y la BMU
                // (está correctamente asociada con sus pesos sinápticos)
                var bmuWeights = network.Layers[0].Neurons[BMUindex].Weights;
                double euclidean;
                RENRENIA.data.neural.ExploreMatrix.GetEuclideanDistance(trainingInstance, bmuWeights, out euclidean);

                Qerror += euclidean;
            }

            // Calcular el valor de la cuantización de error en promedio
            score = Math.Round(Qerror / trainingData.Length, 5);
        }

        /// <summary>
        /// Topographic error is the share of training rows whose best and second-best units are not
        /// grid neighbours, rounded to five decimals; 1 such row out of 4 gives 0.25.
        /// </summary>
        public static void GetTopographicError(string modelFile, double[][] trainingData, int width, int height, out double score)
        {
            DistanceNetwork network = Accord.IO.Serializer.Load<DistanceNetwork>(modelFile);
            var error = 0;
            int denominator = trainingData.Length;
            int dimensions = trainingData[0].Length;
            double[][][] weights = GetWeights(network, width, height, dimensions);

            foreach (double[] instanceData in trainingData)
            {
                // Encontrar BMU para la instancia de entrada actual
                int[] bmu = GetBestMatchingUnit(instanceData, weights);

                // Encontrar la segunda mejor unidad para la instancia de entrada actual
                int[] secondbmu = GetSecondBestMatchingUnit(instanceData, weights);

                // Verificar si las dos unidades mejor emparejadas
                // son adyacentes en el grid de la SOM
                if (!AreAdjacent(bmu, secondbmu))
                {
                    error += 1;
                }
            }

            // Calcular la topographic error map
            score = Math.Round((double)error / denominator, 5);

        }
        /// <summary>
        /// Adjacency means a Manhattan distance of exactly 1 on the grid, so only the four edge
        /// neighbours count; diagonal cells such as (1,1) and (2,2) give 2 and are not adjacent.
        /// </summary>
        private static bool AreAdjacent(int[] bmu1, int[] bmu2)
        {
            int dx = Math.Abs(bmu1[0] - bmu2[0]);
            int dy = Math.Abs(bmu1[1] - bmu2[1]);
            return dx + dy == 1;
        }

        /// <summary>
        /// Returns the [i, j] grid coordinates of the closest unit; the strict comparison keeps the
        /// first cell found on ties.
        /// </summary>
        private static int[] GetBestMatchingUnit(double[] input, double[][][] weights)
        {
            double minDistance = double.MaxValue;
            int[] bmu = null;

            // Buscar la mejor unidad de emparejamiento (BMU) trabajando con los pesos sinápticos de cada posición en el grid SOM
            for (int i = 0; i < weights.Length; i++)
            {
                for (int j = 0; j < weights[i].Length; j++)
                {
                    double distance;
                    RENRENIA.data.neural.ExploreMatrix.GetEuclideanDistance(weights[i][j], input, out distance);

                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        bmu = new int[2] { i, j };
                    }
                }
            }

            return bmu;
        }
        /// <summary>
        /// One pass tracks both the best unit and the runner-up: when a new best appears, the old
        /// best becomes second, and otherwise a distance closer than the second replaces only the
        /// second.
        /// </summary>
        private static int[] GetSecondBestMatchingUnit(double[] input, double[][][] weights)
        {
            double minDistance = double.MaxValue;
            double secondMinDistance = double.MaxValue;
            int[] bmu = null;
            int[] secondbmu = null;

            // Buscar la segunda mejor unidad de emparejamiento trabajando con los pesos sinápticos de cada posición en el grid SOM
            for (int i = 0; i < weights.Length; i++)
            {
                for (int j = 0; j < weights[i].Length; j++)
                {
                    double distance;
                    RENRENIA.data.neural.ExploreMatrix.GetEuclideanDistance(weights[i][j], input, out distance);

                    if (distance < minDistance)
                    {
                        secondMinDistance = minDistance;
                        secondbmu = bmu;
                        minDistance = distance;
                        bmu = new int[2] { i, j };
                    }
                    else if (distance < secondMinDistance)
                    {
                        secondMinDistance = distance;
                        secondbmu = new int[2] { i, j };
                    }
                }
            }

            return secondbmu;
        }
        /// <summary>
        /// Neuron i * height + j is placed at grid cell [i][j], so with height 4 the cell (2,1)
        /// reads neuron 9; this layout must agree with the one SOMLearning used for the same width
        /// and height.
        /// </summary>
        private static double[][][] GetWeights(DistanceNetwork network, int width, int height, int dimensions)
        {
            double[][][] weights = new double[width][][];

            // Obtener los pesos sinápticos de cada posición en el grid SOM
            for (int i = 0; i < width; i++)
            {
                weights[i] = new double[height][];

                for (int j = 0; j < height; j++)
                {
                    int index = i * height + j;
                    weights[i][j] = new double[dimensions];

                    for (int k = 0; k < dimensions; k++)
                    {
                        weights[i][j][k] = network.Layers[0].Neurons[index].Weights[k];
                    }
                }
            }

            return weights;
        }

        /// <summary>
        /// Returns the index of the neuron closest to input, or -1 if the layer has no neurons.
        /// </summary>
        private static int GetWinner(DistanceNetwork som, double[] input)
        {
            double minDistance = double.MaxValue;
            int winner = -1;

            int numNeurons = som.Layers[0].Neurons.Length;

            // Recorrer todas las neuronas del mapa SOM
            for (int i = 0; i < numNeurons; i++)
            {
                DistanceNeuron neuron = (DistanceNeuron)som.Layers[0].Neurons[i];
                double[] weights = neuron.Weights;

                double euclideanDist;
                RENRENIA.data.neural.ExploreMatrix.GetEuclideanDistance(weights, input, out euclideanDist);

                // Calcular la distancia euclidiana entre los pesos de la neurona y la instancia de entrada
                if (euclideanDist < minDistance)
                {
                    minDistance = euclideanDist;
                    winner = i;
                }
            }

            return winner;
        }
    }
}
