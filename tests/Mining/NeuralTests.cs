/*
 * Trains a CNN on a tab-separated file of synthetic 4x4 images, saves the model to disk and
 * applies it to unlabelled images. It also checks that a softmax layer sized for the wrong number
 * of classes is rejected. WriteImages builds each data file from a seed, and Settings builds the
 * layer stack with only the class count left open. Each step needs the file written by the step
 * before it: CreateModel reads the training file, and ApplyModel reads the saved model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using RENRENIA.neuralnet;
using Xunit;

namespace TexMiLAB.Tests.Mining
{
    public class NeuralTests
    {
        // 4x4 images: class 0 is bright on the left half, class 1 on the right half
        private static string WriteImages(string folder, string name, int count, int seed, bool withClass)
        {
            // A fixed seed makes the noise repeatable, so the same arguments always write the same
            // file.
            Random random = new Random(seed);
            StringBuilder text = new StringBuilder();
            text.AppendLine("ID\t" + string.Join("\t", Enumerable.Range(1, 16).Select(i => "p" + i)) + (withClass ? "\tClass" : ""));
            for (int n = 0; n < count; n++)
            {
                // Labels alternate with the row index, so 40 rows give 20 of each class, and an
                // image's ID number has the same parity as its class.
                int label = n % 2;
                double[] pixels = new double[16];
                for (int y = 0; y < 4; y++)
                    for (int x = 0; x < 4; x++)
                        pixels[y * 4 + x] = ((x < 2) == (label == 0) ? 0.8 : 0.1) + random.NextDouble() * 0.2;
                // Invariant culture keeps a decimal point on any machine locale; the "i" + n ID is
                // parsed back by the first test.
                text.AppendLine("i" + n + "\t" + string.Join("\t", pixels.Select(p => p.ToString("0.000", CultureInfo.InvariantCulture))) + (withClass ? "\t" + label : ""));
            }
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, text.ToString());
            return file;
        }

        private static CNNsettings Settings(int classes)
        {
            return new CNNsettings
            {
                inputLayer = new CNNsettings.InputLayer(4, 4, 1),
                conv2DLayer = new CNNsettings.Conv2DLayer(2, 2, 4),
                maxPool2DLayer = new CNNsettings.MaxPool2DLayer(2, 2),
                dropoutLayer = new CNNsettings.DropoutLayer(0.1),
                denseLayer = new CNNsettings.DenseLayer(8, "Relu"),
                softMaxLayer = new CNNsettings.SoftMaxLayer(classes),
                hyperparameters = new CNNsettings.Hyperparameters(0.01, 40, 8, 0.9, "Adam")
            };
        }

        [Fact]
        public void TrainsSavesAndAppliesCnnModel()
        {
            string folder = TestFolder.Create();
            string training = WriteImages(folder, "training.csv", 40, 1, true);
            string test = WriteImages(folder, "test.csv", 10, 2, false);
            string model = Path.Combine(folder, "CNN_model.bin");

            // The training file holds only classes 0 and 1, which matches Settings(2).
            CNN.CreateModel(training, "ID", "Class", Settings(2), model);
            CNN.ApplyModel(model, "ID", "Class", test, false, out string result);
            // The same model is applied again with the flag set to true, and this output is
            // expected to carry a Probability column after Class.
            CNN.ApplyModel(model, "ID", "Class", test, true, out string details);

            Assert.True(File.Exists(model));
            // Splitting on both '\n' and '\r' and dropping empty entries gives the same rows for
            // LF and CRLF output.
            string[] lines = result.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ID\tClass", lines[0]);
            Assert.Equal(10, lines.Length - 1);
            foreach (string line in lines.Skip(1))
            {
                string[] fields = line.Split('\t');
                // Example: ID "i7" becomes "7" and then 7 % 2 = 1, so the image must be classed
                // "1". Every test image must get its true class.
                Assert.Equal((int.Parse(fields[0].Substring(1)) % 2).ToString(), fields[1]);
            }
            Assert.StartsWith("ID\tClass\tProbability", details);
        }

        [Fact]
        public void RejectsSoftmaxLayerWithWrongNumberOfClasses()
        {
            string folder = TestFolder.Create();
            string training = WriteImages(folder, "training.csv", 10, 1, true);

            // The softmax layer asks for 3 classes but the data has only two labels, so
            // CreateModel must throw before writing a model.
            ArgumentException error = Assert.Throws<ArgumentException>(() =>
                CNN.CreateModel(training, "ID", "Class", Settings(3), Path.Combine(folder, "model.bin")));
            Assert.Equal("The Number of Classes is wrong.", error.Message);
        }
    }
}
