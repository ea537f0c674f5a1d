/*
 * Trains and applies a SharpLearning convolutional neural network classifier on tab-separated
 * files. CreateModel reads features and class labels through readData. It checks the distinct
 * label count against the configured softmax size, builds a fixed layer stack from CNNsettings,
 * picks an optimizer and learns. It then writes the model with the binary serializer. ApplyModel
 * reads a test file through readData with "-" as the class name, deserializes the model, and
 * writes either one predicted class per ID or the class with its rounded probability. CNNsettings
 * and its nested classes are plain configuration holders read by createNeuralNetwork and
 * CreateModel.
 */
using Newtonsoft.Json;
using SharpLearning.Common.Interfaces;
using SharpLearning.Containers.Extensions;
using SharpLearning.Containers.Matrices;
using SharpLearning.Neural;
using SharpLearning.Neural.Activations;
using SharpLearning.Neural.Layers;
using SharpLearning.Neural.Learners;
using SharpLearning.Neural.Loss;
using SharpLearning.Neural.Models;
using SharpLearning.Neural.Optimizers;
using System.Data;
using System.IO;
using SharpLearning.InputOutput.Csv;
using System.Collections.Generic;
using System;
using SharpLearning.InputOutput.Serialization;
using System.Linq;
using System.Text;
using System.Data.Common;
using SharpLearning.Containers;

namespace RENRENIA.neuralnet
{
    public class CNN
    {
        public static void ApplyModel(string modelFile, string idName, string className, string testFile, bool details, out string result)
        {
            // create test data
            Tuple<F64Matrix, double[], string[]> testData = readData(testFile, idName, "-");
            F64Matrix x_test = testData.Item1;
            string[] ids = testData.Item3;

            // read from disk
            var learner = (ClassificationNeuralNetModel)new GenericBinarySerializer().Deserialize<IPredictorModel<double>>(() => new StreamReader(modelFile));

            // predict on future data
            StringBuilder stringBuilder = new StringBuilder();
            if (!details)
            {
                // One predicted class value per row, in file order, so predictions[i] pairs with
                // ids[i].
                double[] predictions = learner.Predict(x_test);
                stringBuilder.AppendLine(idName + "\t" + className);
                for (int i = 0; i < predictions.Length; i++)
                {
                    stringBuilder.AppendLine(ids[i] + "\t" + predictions[i]);
                }
            }
            else
            {
                int maxI = x_test.RowCount;
                var pred = new SharpLearning.Containers.ProbabilityPrediction[maxI];
                for (int i = 0; i < maxI; i++)
                {
                    // Each row is scored on its own; Probabilities is keyed by class value, which
                    // lets the predicted class look up its own probability below.
                    pred[i] = learner.PredictProbability(x_test.Row(i));
                }

                stringBuilder.AppendLine(idName + "\t" + "Class" + "\t" + "Probability");
                for (int i = 0; i < maxI; i++)
                {
                    var classValue = pred[i].Prediction;

                    // Shows only the winning class's probability, rounded to 3 places; for
                    // example, 0.87654 becomes 0.877.
                    stringBuilder.AppendLine(ids[i] + "\t" + classValue + "\t" + Math.Round(pred[i].Probabilities[classValue], 3));
                }
            }

            result = stringBuilder.ToString();
        }

        public static void CreateModel(string trainingFile, string idName, string className, CNNsettings cnnSettings, string modelFile)
        {
            // step 1. create training data
            Tuple<F64Matrix, double[], string[]> trainingData = readData(trainingFile, idName, className);
            F64Matrix x_train = trainingData.Item1;
            double[] y_train = trainingData.Item2;

            // Counts the distinct label values; for example, labels {0, 1, 2, 1} give 3. If this
            // does not equal the configured softmax classes, training stops before the network is
            // built.
            int numberOfClasses = y_train.Distinct().Count();
            if (numberOfClasses != cnnSettings.softMaxLayer.Classes)
            {
                throw new ArgumentException("The Number of Classes is wrong.");
            }

            // step 2. create neural network
            var neuralNetwork = createNeuralNetwork(cnnSettings, numberOfClasses);

            // step 3. select optimizer
            OptimizerMethod optimizerMethod = selectOptimizer(cnnSettings.hyperparameters.Optimizer);

            // The unnamed numeric literals fill the learner constructor's remaining tuning
            // parameters and are fixed here, not taken from cnnSettings; AccuracyLoss is the loss
            // passed to the learner.
            var learner = new ClassificationNeuralNetLearner(
                neuralNetwork,
                new AccuracyLoss(),
                cnnSettings.hyperparameters.LearningRate,
                cnnSettings.hyperparameters.Iterations,
                cnnSettings.hyperparameters.BatchSize,
                0.0,
                0.0,
                optimizerMethod,
                cnnSettings.hyperparameters.Momentum,
                0.95,
                0.9,
                0.999);

            // Learns on every training row; there is no hold-out split here.
            var model = learner.Learn(x_train, y_train);

            // step 5. save model to file
            new GenericBinarySerializer().Serialize<IPredictorModel<double>>(model, () => new StreamWriter(modelFile));
        }

        /// <summary>
        /// Builds a tab-separated text with a header line of column names and then one line per row
        /// of cell ToString values.
        /// </summary>
        private static TextReader convertDataTableToTextReader(DataTable table)
        {
            StringBuilder stringBuilder = new StringBuilder();

            RENRENIA.data.Datatable.GetFieldNames(table, out string[] column);

            string header = "";
            foreach (string col in column)
            {
                // An empty accumulator marks the first column, so no leading tab is written; the
                // same pattern is used for row values below.
                if (header == "")
                {
                    header = col;
                }
                else
                {
                    header = header + "\t" + col;
                }
            }
            stringBuilder.AppendLine(header);

            foreach (DataRow row in table.Rows)
            {
                string rowvalue = "";
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (rowvalue == "")
                    {
                        rowvalue = row[i].ToString();
                    }
                    else
                    {
                        rowvalue = rowvalue + "\t" + row[i].ToString();
                    }
                }
                stringBuilder.AppendLine(rowvalue);
            }

            return new StringReader(stringBuilder.ToString());
        }

        private static NeuralNet createNeuralNetwork(CNNsettings cnnSettings, int numberOfClasses)
        {
            // Any activation name other than exactly "Sigmoid" gives Relu.
            Activation activation = selectActivationFunc(cnnSettings.denseLayer.Activation);
            var net = new NeuralNet();
            // Each feature row is fed to the network as one input of this width, height and depth.
            net.Add(new InputLayer(cnnSettings.inputLayer.Width, cnnSettings.inputLayer.Height, cnnSettings.inputLayer.Depth));
            net.Add(new Conv2DLayer(cnnSettings.conv2DLayer.Width, cnnSettings.conv2DLayer.Height, cnnSettings.conv2DLayer.Count));
            net.Add(new MaxPool2DLayer(cnnSettings.maxPool2DLayer.Width, cnnSettings.maxPool2DLayer.Height));
            // The same dropout rate is applied both before and after the dense layer.
            net.Add(new DropoutLayer(cnnSettings.dropoutLayer.Dropout));
            net.Add(new DenseLayer(cnnSettings.denseLayer.Neurons, activation));
            net.Add(new DropoutLayer(cnnSettings.dropoutLayer.Dropout));
            // Uses the configured class count; CreateModel has already checked that it equals the
            // number of distinct labels.
            net.Add(new SoftMaxLayer(cnnSettings.softMaxLayer.Classes));
            return net;
        }

        private static Tuple<F64Matrix, double[], string[]> readData(string file, string instanceID, string classAttribute)
        {
            // read data
            var parser = new CsvParser(() => new StreamReader(file), '\t', false, true);
            var parserEnumerator = parser.EnumerateRows().GetEnumerator();
            List<string> ids_list = new List<string>();
            // The first pass collects the ID value of every row, in file order.
            while (parserEnumerator.MoveNext())
            {
                ids_list.Add(parserEnumerator.Current.GetValue(instanceID));
            }
            string[] ids = ids_list.ToArray();

            // Only the first row is read here, to learn the feature column names: every column
            // except the ID and the class.
            string[] param = parser.EnumerateRows((string c) => c != instanceID && c != classAttribute)
                .First().ColumnNameToIndex.Keys.ToArray();
            // Builds the feature matrix from only those columns, in the order they appear in the
            // header.
            var x_train = parser.EnumerateRows(param).ToF64Matrix();
            double[] y_train = null;
            // With "-" no target is read, and y_train stays null.
            if (classAttribute != "-")
            {
                y_train = parser.EnumerateRows(classAttribute).ToF64Vector(); ;
            }

            return Tuple.Create(x_train, y_train, ids);
        }

        private static Activation selectActivationFunc(string activationFunc)
        {
            // Relu is the default; only an exact, case-sensitive "Sigmoid" changes it.
            Activation activation = Activation.Relu;
            if (activationFunc == "Sigmoid")
            {
                activation = Activation.Sigmoid;
            }
            return activation;
        }

        private static OptimizerMethod selectOptimizer(string method)
        {
            // RMSProp is used for any name not matched below, including null.
            OptimizerMethod optimizerMethod = OptimizerMethod.RMSProp;
            switch (method)
            {
                case "Adadelta":
                    optimizerMethod = OptimizerMethod.Adadelta;
                    break;
                case "Adagrad":
                    optimizerMethod = OptimizerMethod.Adagrad;
                    break;
                case "Adam":
                    optimizerMethod = OptimizerMethod.Adam;
                    break;
                case "AdaMax":
                    optimizerMethod = OptimizerMethod.AdaMax;
                    break;
                case "Nadam":
                    optimizerMethod = OptimizerMethod.Nadam;
                    break;
                case "Netsterov":
                    optimizerMethod = OptimizerMethod.Nesterov;
                    break;
                case "Sgd":
                    optimizerMethod = OptimizerMethod.Sgd;
                    break;
            }
            return optimizerMethod;
        }
    }

    /// <summary>
    /// Network configuration read by CNN. The nested classes share names with SharpLearning layer
    /// types but only hold settings, so SharpLearning builds the real layers from their values.
    /// </summary>
    public class CNNsettings
    {
        public InputLayer inputLayer;
        public Conv2DLayer conv2DLayer;
        public MaxPool2DLayer maxPool2DLayer;
        public DropoutLayer dropoutLayer;
        public DenseLayer denseLayer;
        /// <summary>
        /// Classes must equal the number of distinct training labels, or CreateModel throws.
        /// </summary>
        public SoftMaxLayer softMaxLayer;
        public Hyperparameters hyperparameters;

        public class InputLayer
        {
            public int Width;
            public int Height;
            public int Depth;

            public InputLayer(int width, int height, int depth)
            {
                this.Width = width;
                this.Height = height;
                this.Depth = depth;
            }
        }

        public class Conv2DLayer
        {
            public int Width;
            public int Height;
            public int Count;

            public Conv2DLayer(int width, int height, int count)
            {
                this.Width = width;
                this.Height = height;
                this.Count = count;
            }
        }

        public class MaxPool2DLayer
        {
            public int Width;
            public int Height;

            public MaxPool2DLayer(int width, int height)
            {
                this.Width = width;
                this.Height = height;
            }
        }

        public class DropoutLayer
        {
            public double Dropout;

            public DropoutLayer(double dropout)
            {
                this.Dropout = dropout;
            }
        }

        public class DenseLayer
        {
            public int Neurons;
            public string Activation;

            public DenseLayer(int neurons, string activation)
            {
                this.Neurons = neurons;
                this.Activation = activation;
            }
        }

        public class SoftMaxLayer
        {
            public int Classes;

            public SoftMaxLayer(int classes)
            {
                this.Classes = classes;
            }
        }

        /// <summary>
        /// Optimizer is matched by exact string in selectOptimizer; Momentum, LearningRate,
        /// Iterations and BatchSize go straight to the learner.
        /// </summary>
        public class Hyperparameters
        {
            public double LearningRate;
            public int Iterations;
            public int BatchSize;
            public double Momentum;
            public string Optimizer;

            public Hyperparameters(double learningRate, int iterations, int batchSize, double momentum, string optimizer)
            {
                this.LearningRate = learningRate;
                this.Iterations = iterations;
                this.BatchSize = batchSize;
                this.Momentum = momentum;
                this.Optimizer = optimizer;
            }
        }
    }
}
