/*
 * Trains a C4.5 decision tree on a training table and uses it to label a list of test
 * observations, returning a tab-separated table of ID and predicted class. Apply checks that every
 * input column is binary or continuous. It converts the training rows and the test dictionaries to
 * double vectors and encodes class labels as integers through a Codification codebook. It then
 * learns the tree and measures its error on the training rows. prepararResultadoDecisionTree
 * predicts each test vector and maps codes back to labels. When details are requested, it also
 * appends the tree height, the learned rules written with field names, and the training error.
 */
using Accord.MachineLearning;
using Accord.MachineLearning.DecisionTrees;
using Accord.MachineLearning.DecisionTrees.Learning;
using Accord.MachineLearning.DecisionTrees.Rules;
using Accord.Math.Optimization.Losses;
using Accord.Statistics.Filters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using RENRENIA;
using RENRENIA.data;

namespace RENRENIA.mining.classification
{
    public class Decisiontree
    {
        /// <summary>
        /// Expects training to hold the ID column, the class column and numeric input columns, and
        /// every test dictionary to hold the ID key plus one value per input field; a value that
        /// cannot be read as a double makes double.Parse throw.
        /// </summary>
        public static void Apply(DataTable training, string idName, string className, List<Dictionary<string, string>> test, 
            bool details, out string result)
        {
            // Parsing with the en-US culture makes the dot the decimal separator on any machine,
            // so "0.5" reads as one half even where the local culture uses a comma.
            CultureInfo inglés = new CultureInfo("en-US");
            result = "";


            string[] fields;

            Datatable.GetFieldNames(training, out fields);

            // https://accord-framework.net/docs/html/T_Accord_Statistics_Filters_Codification.htm
            Codification codebook = new Codification(training, className);

            int totalsymbols = codebook[className].NumberOfSymbols;

            int iIDName = Array.IndexOf(fields, idName);
            int iclass = Array.IndexOf(fields, className);

            // Each column other than ID and class is classified by DataMisc.GetVariableType, and
            // anything other than binary or continuous stops the run before any value is parsed.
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
                            throw new ArgumentException("Only double values are allowed in the dataset (except for the ID and Class fields).");
                        }
                    }
                }
            }

            // Two columns, ID and class, are left out of the feature vector; for example 7 columns
            // give 5 inputs, taken in table column order.
            int totaldimensions = fields.Length - 2;

            // Move all training-set values to a double jagged array compatible with the classifier
            double[][] inputs = new double[training.Rows.Count][];

            
            for (int i = 0; i < training.Rows.Count; i++)
            {
                inputs[i] = new double[totaldimensions];
                int j = 0;

                for (int k = 0; k < training.Columns.Count; k++)
                {
                    if (k != iIDName && k != iclass)
                    {
                        inputs[i][j] = double.Parse(training.Rows[i][k].ToString(), inglés);
                        j++;
                    }
                }
            }

            // Translate the training values to a string array compatible with the classifier
            int[] outputs = new int[training.Rows.Count];

            for (int i = 0; i < training.Rows.Count; i++)
            {
                // Transform gives each distinct class label an integer code; the same codebook
                // turns these codes back into labels when predictions and rules are printed.
                outputs[i] = codebook.Transform(className, training.Rows[i][className].ToString());
            }

            // Also move the new instances into a double jagged array compliant with the classifier
            string[] IDs = new string[test.Count];

            List<double[]> newinstances = new List<double[]>();

            // Map each input position to its field index
            Dictionary<int, int> mapping = new Dictionary<int, int>();

            int l = 0;
            // Test vector positions follow the order in which each dictionary enumerates its
            // non-ID keys, and that order must match the column order used for inputs, because the
            // tree only sees positions.
            foreach (Dictionary<string, string> instance in test)
            {
                int y = 0;
                double[] instancedata = new double[totaldimensions];

                foreach (KeyValuePair<string, string> value in instance)
                {
                    if (value.Key == idName)
                    {
                        IDs[l] = value.Value;
                    }
                    else
                    {
                        // i is the position of this key in fields, so it counts the ID and class
                        // columns too.
                        int i = Array.FindIndex(fields, delegate (string val) { return val.Equals(value.Key); });

                        instancedata[y] = double.Parse(value.Value, inglés);

                        // Only the first observation fills the mapping from vector position y to
                        // column index, so later observations are expected to share its key order;
                        // the rule printer relies on this mapping to name fields.
                        if (mapping.Count < totaldimensions)
                        {
                            mapping.Add(y, i);
                        }

                        y++;
                    }
                }

                newinstances.Add(instancedata);
                l++;
            }

            // Create a new learning algorithm
            C45Learning teacher = new C45Learning();

            // Let's now teach our model
            DecisionTree tree = teacher.Learn(inputs, outputs);

            // Classify the samples using the model
            int[] answers = tree.Decide(inputs);

            // Compute the classification error between the model output and the correct labels:
            double error = new ZeroOneLoss(outputs).Loss(answers);

            // The error is the zero-one loss on the training rows themselves, the share of rows
            // the tree mislabels: 3 wrong out of 20 gives 0.15.
            result = prepararResultadoDecisionTree(tree, newinstances, mapping, IDs, codebook, idName, className, fields, error, details);
        }

        private static DecisionVariable[] getAttributesForTree(string[] fields, Dictionary<int,string> inputfields, Codification codebook)
        {
            DecisionVariable[] attributes = new DecisionVariable[fields.Length - 2];

            int y = 0;
            for (int i = 0; i < inputfields.Count; i++)
            {
                if (inputfields[i] != null)
                {
                    attributes[y] = new DecisionVariable(fields[i], codebook[fields[i]].NumberOfSymbols); // Input: "Test" variables (e.g. "politics", "sports"...)
                    y++;
                }
            }

            return attributes;
        }

        /// <summary>
        /// Builds the text returned by Apply: a header line of ID and class names, then one
        /// tab-separated line per test observation in input order, then, when details is set, a
        /// block preceded by two dashed lines.
        /// </summary>
        private static string prepararResultadoDecisionTree(DecisionTree tree, List<double[]> newinstances, 
            Dictionary<int, int> mapping, string[] IDs, Codification codebook, string ID, string categoría, 
            string[] fields, double error, bool details)
        {
            StringBuilder info = new StringBuilder();
            CultureInfo inglés = new CultureInfo("en-US");
            string n3d = "0.000";
            List<string> results = new List<string>();

            if (details)
            {
                info.AppendLine();
                info.AppendLine("[Height of the tree: " + tree.GetHeight().ToString() + "]");
                info.AppendLine();

                info.AppendLine("[Decision rules:");

                // Now, Let's see if the tree can specify the factors that influence each decision.
                // Please take a look at the decision rule list:
                DecisionSet rules = tree.ToRules();
                
                int n = 1;
                // Each DecisionRule becomes one line such as "IF f1 >= 0.5 AND f2 < 2 THEN class =
                // sports"; the antecedent Index is a vector position, and mapping turns it into
                // the column whose name fields holds.
                foreach (DecisionRule rule in rules)
                {
                    StringBuilder texto = new StringBuilder();
                    texto.Append("IF ");
                    for (int i = 0; i < rule.Antecedents.Count; i++)
                    {
                        string operador = "";

                        int index = rule.Antecedents[i].Index;
                        int fieldIndex = mapping[index];
                        string comparator = rule.Antecedents[i].Comparison.ToString();

                        // The comparison enum name is turned into a symbol; a kind not listed here
                        // leaves the operator empty.
                        switch (comparator)
                        {
                            case "Equal":
                                operador = " = ";
                                break;
                            case "NotEqual":
                                operador = " != ";
                                break;
                            case "GreaterThanOrEqual":
                                operador = " >= ";
                                break;
                            case "GreaterThan":
                                operador = " > ";
                                break;
                            case "LessThan":
                                operador = " < ";
                                break;
                            case "LessThanOrEqual":
                                operador = " <= ";
                                break;
                        }

                        texto.Append(fields[fieldIndex] + operador + rule.Antecedents[i].Value.ToString(inglés));


                        if (i < rule.Antecedents.Count - 1)
                        {
                            texto.Append(" AND ");
                        }
                    }

                    // rule.Output holds a class code, which is converted to an int before Revert
                    // looks up its label.
                    texto.Append(" THEN " + categoría + " = " + codebook.Revert(categoría, Convert.ToInt32(rule.Output)));
                    info.Append(texto.ToString());

                    // The counter adds a line break between rules but not after the last one, so
                    // the closing bracket sits on the last rule's line.
                    if (n < rules.Count)
                    {
                        info.AppendLine();
                        n++;
                    }
                }

                info.Append("]");
                info.AppendLine();
                info.AppendLine();
                info.Append("[Training classification error: " + error.ToString(n3d, inglés) + "]");
            }

            int g = 0;
            foreach (double[] newinstance in newinstances)
            {
                // Classify the samples using the model
                int answer = tree.Decide(newinstance);

                string id = codebook.Revert(categoría, answer);
                results.Add(IDs[g] + "\t" + id);
                g++;
            }

            StringBuilder res = new StringBuilder();
            res.AppendLine(ID + "\t" + categoría);
            foreach (string result in results)
            {
                res.AppendLine(result);
            }

            // The separator is prepended only when details produced text, so without details the
            // result is just the prediction table.
            if (info.ToString() != "")
            {
                info.Insert(0, Environment.NewLine +
                    "----------------------------------------" + Environment.NewLine +
                    "----------------------------------------" + Environment.NewLine);
            }

            return res.ToString() + info.ToString();
        }
    }
}
