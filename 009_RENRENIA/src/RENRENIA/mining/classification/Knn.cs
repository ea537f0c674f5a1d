/*
 * Labels test observations with a k-nearest-neighbours classifier that uses Euclidean distance
 * over numeric features. Apply rejects non-numeric input columns, parses training rows and test
 * dictionaries into double vectors with en-US formatting, and encodes class labels as integers
 * through a Codification codebook. It then trains the model and, if asked, computes the error on
 * the training rows. Finally it predicts each test vector and returns a tab-separated table of ID
 * and predicted label, followed by the error block when details is set.
 */
using Accord.MachineLearning;
using Accord.MachineLearning.DecisionTrees;
using Accord.MachineLearning.DecisionTrees.Rules;
using Accord.Math.Distances;
using Accord.Math.Optimization.Losses;
using Accord.Statistics.Filters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using RENRENIA.data;

namespace RENRENIA.mining.classification
{
    public class Knn
    {
        /// <summary>
        /// k is the neighbour count handed to KNearestNeighbors; every test dictionary is expected
        /// to carry the ID key and one value per input field.
        /// </summary>
        public static void Apply(DataTable training, string idName, string className, int k, 
            List<Dictionary<string, string>> test, bool details, out string result)
        {
            // Accord have the following culture requirements to build their models:
            CultureInfo inglés = new CultureInfo("en-US");
            string n3d = "0.000";

            string[] fields;

            Datatable.GetFieldNames(training, out fields);

            // https://accord-framework.net/docs/html/T_Accord_Statistics_Filters_Codification.htm
            Codification codebook = new Codification(training, className);

            // The number of distinct class labels is passed to the classifier as its class count,
            // so codes 0 to totalsymbols-1 are valid outputs.
            int totalsymbols = codebook[className].NumberOfSymbols;

            int iIDName = Array.IndexOf(fields, idName);
            int iclass = Array.IndexOf(fields, className);

            for (int i = 0; i < fields.Length; i++)
            {
                if (i != iIDName)
                {
                    if (i != iclass)
                    {
                        string[] fieldvalues;
                        Datatable.GetFieldValues(training, fields[i], out fieldvalues);
                        string type;
                        DataMisc.GetVariableType(fieldvalues.ToList(), out type);

                        if (type != "binary" && type != "continuous")
                        {
                            throw new ArgumentException("Only numeric values are allowed in the dataset (except for the ID and Class fields).");
                        }
                    }
                }
            }

            // Inputs leave out the ID and class columns and keep table column order; with 6
            // columns each vector has 4 entries.
            int totaldimensions = fields.Length - 2;

            // Mover los valores del training-set a un double array compatible con el "classifier"
            double[][] inputs = new double[training.Rows.Count][];


            for (int i = 0; i < training.Rows.Count; i++)
            {
                inputs[i] = new double[totaldimensions];
                int j = 0;

                for (int o = 0; o < training.Columns.Count; o++)
                {
                    if (o != iIDName && o != iclass)
                    {
                        inputs[i][j] = double.Parse(training.Rows[i][o].ToString(), inglés);
                        j++;
                    }
                }
            }


            // Translate the training values to a string array compatible with the classifier
            int[] outputs = new int[training.Rows.Count];

            for (int i = 0; i < training.Rows.Count; i++)
            {
                outputs[i] = codebook.Transform(className, training.Rows[i][className].ToString());
            }

            // Also move the new instances into a double array compliant with the classifier
            string[] IDs = new string[test.Count];

            List<double[]> newinstances = new List<double[]>();

            int l = 0;
            foreach (Dictionary<string, string> instance in test)
            {
                int y = 0;
                double[] instancedata = new double[totaldimensions];

                // Non-ID values are written to consecutive positions in dictionary enumeration
                // order, which must agree with the column order of the training vectors because
                // the distance compares position by position.
                foreach (var value in instance)
                {
                    if (value.Key == idName)
                    {
                        IDs[l] = value.Value;
                    }
                    else
                    {
                        int iValue = Array.FindIndex(fields, delegate (string val) { return val.Equals(value.Key); });

                        instancedata[y] = double.Parse(value.Value, inglés);

                        y++;
                    }
                }

                newinstances.Add(instancedata);
                l++;
            }

            // Create a new KNN algorithm with the given k
            KNearestNeighbors knn = new KNearestNeighbors(k, totalsymbols, inputs, outputs, new Euclidean());
            
            // Let's now teach our model
            knn.Learn(inputs, outputs);

            StringBuilder stats = new StringBuilder();

            // Runs only when details is set; it classifies the training rows themselves and
            // reports the share mislabelled with three decimals, so 2 of 40 wrong gives 0.050.
            if (details)
            {
                // compute the model outputs
                int[] outputstest = knn.Decide(inputs);

                // compute the model error (zero should be expected)
                double error = new ZeroOneLoss(outputs).Loss(outputstest);

                stats.AppendLine();
                stats.Append("[Training classification error: " + error.ToString(n3d, inglés) + "]");
                stats.AppendLine();
                stats.AppendLine();
            }

            List<string> results = new List<string>();

            // Predictions are paired with IDs by position, so results keep the order of the test
            // list.
            int g = 0;
            foreach (double[] newinstance in newinstances)
            {
                // Classify the samples using the model
                int answer = knn.Decide(newinstance);

                string id = codebook.Revert(className, answer);
                results.Add(IDs[g] + "\t" + id);
                g++;
            }

            StringBuilder res = new StringBuilder();
            res.AppendLine(idName + "\t" + className);
            foreach (string result2 in results)
            {
                res.AppendLine(result2);
            }

            // The dashed separator is added only when the error block exists, and that block is
            // appended after the prediction table.
            if (stats.ToString() != "")
            {
                stats.Insert(0, Environment.NewLine +
                    "----------------------------------------" + Environment.NewLine +
                    "----------------------------------------" + Environment.NewLine);
            }

            result = res.ToString() + stats.ToString();
        }
    }
}
