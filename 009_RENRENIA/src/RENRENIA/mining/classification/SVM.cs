using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using RENRENIA.data;

/// <summary>
/// Support vector machine classification.
/// </summary>
namespace RENRENIA.mining.classification
{
    /// <summary>
    /// Apply support vector machine (SVM) classification (using "Accord.NET Framework").
    /// </summary>
    public class SVM
    {
        /// <summary>
        /// Create SVM model.
        /// </summary>
        /// <param name="training">Training dataset.</param>
        /// <param name="idName">Name of the ID field.</param>
        /// <param name="className">Name of the class field.</param>
        /// <param name="details">Set true for detailed output.</param>
        /// <param name="machine">SVM model.</param>
        /// <param name="codes">Variable codes.</param>
        /// <param name="error">Zero-one classification error (0-1).</param>
        private static void Create(System.Data.DataTable training, string idName, string className, bool details, out Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine, out Dictionary<string, int> codes, out string error)
        {
            // NuGet Package Manager: Accord.Statistics, Accord Framework Install

            // settings for parsing data
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
            // Parsing and output use en-US so a decimal point is always '.', whatever the
            // machine's locale; "0.000" prints three decimals, e.g. an error of 0.1234 becomes
            // "0.123".
            string format = "0.000";
                        
            // convert data set into input/output form
            string[] fields;
            RENRENIA.data.Datatable.GetFieldNames(training, out fields);

            // codify output (class) variable
            Accord.Statistics.Filters.Codification codebook = new Accord.Statistics.Filters.Codification(training, className);
            // The class symbols are numbered 0 to classCount-1; the codes dictionary at the end is
            // built over exactly this range.
            int classCount = codebook[className].NumberOfSymbols;

            // identify ID and class variables
            int fieldIndexId = Array.IndexOf(fields, idName);
            // Both idName and className must be field names, because inputCount below assumes
            // exactly two columns are left out of the input vectors.
            int fieldIndexClass = Array.IndexOf(fields, className);

            // test for only double values in dataset
            for (int col = 0; col < fields.Length; col++)
            {
                // The ID and class columns may hold text; every other column must pass the type
                // check.
                if (col != fieldIndexId && col != fieldIndexClass)
                {
                    string[] valuesString;
                    RENRENIA.data.Datatable.GetFieldValues(training, fields[col], out valuesString);

                    string dataType;
                    RENRENIA.data.DataMisc.GetVariableType(new List<string>(valuesString), out dataType);

                    // Any column typed other than binary or continuous stops training here, before
                    // any row is parsed.
                    if (dataType != "binary" && dataType != "continuous")
                    {
                        throw new System.ArgumentException("Only double values are allowed in the dataset (except for the ID and Class fields).");
                    }
                }
            }

            // create input array with double values
            int inputCount = fields.Length - 2;
            // There is one input vector per training row, with the same row order as outputs.
            double[][] inputs = new double[training.Rows.Count][];

            for (int row = 0; row < training.Rows.Count; row++)
            {
                inputs[row] = new double[inputCount];

                int col1 = 0;
                // col2 indexes DataTable columns but is compared with positions in fields, so the
                // field names must come back in column order.
                for (int col2 = 0; col2 < training.Columns.Count; col2++)
                {
                    if (col2 != fieldIndexId && col2 != fieldIndexClass)
                    {
                        // A value that is not a number in en-US format throws FormatException
                        // here.
                        inputs[row][col1] = double.Parse(training.Rows[row][col2].ToString(), culture);
                        col1++;
                    }
                }
            }

            // create classes array
            int[] outputs = new int[training.Rows.Count];
            for (int i = 0; i < training.Rows.Count; i++)
            {
                // Each class label is mapped to its integer symbol, so outputs holds values from 0
                // to classCount-1.
                outputs[i] = codebook.Transform(className, training.Rows[i][className].ToString());
            }

            // create and run full Support Vector Machine (SVM)
                        
            var teacher = new Accord.MachineLearning.VectorMachines.Learning.MulticlassSupportVectorLearning<Accord.Statistics.Kernels.Gaussian>()
            {
                // using sequential minimal optimization with kernel estimation for each SVM
                Learner = (param) => new Accord.MachineLearning.VectorMachines.Learning.SequentialMinimalOptimization<Accord.Statistics.Kernels.Gaussian>() 
                {
                    UseKernelEstimation = true
                }
            };

            // teacher learning process needs to know the input vectors and output classes
            machine = teacher.Learn(inputs, outputs); 

            // configure likelihood calculation
            Accord.MachineLearning.VectorMachines.Learning.MulticlassSupportVectorLearning<Accord.Statistics.Kernels.Gaussian> teacher2 = new Accord.MachineLearning.VectorMachines.Learning.MulticlassSupportVectorLearning<Accord.Statistics.Kernels.Gaussian>()
            {
                Model = machine, // We will start with an existing machine
                Learner = (param) => new Accord.MachineLearning.VectorMachines.Learning.ProbabilisticOutputCalibration<Accord.Statistics.Kernels.Gaussian>()
                {
                    Model = param.Model // Start calibration with the given model
                }
            };

            // single threaded likelihood calculation
            teacher2.ParallelOptions.MaxDegreeOfParallelism = 1;

            // calculation likelihoods from existing learning
            machine = teacher2.Learn(inputs, outputs);

            // measure error
            error = "";

            // Without details, error stays "" and no extra pass over the data is made.
            if (details)
            {
                // The model is scored on its own training rows, so the error is a training error,
                // not a held-out one.
                int[] outputs2 = machine.Decide(inputs);

                Accord.Math.Optimization.Losses.ZeroOneLoss zeroOneError = new Accord.Math.Optimization.Losses.ZeroOneLoss(outputs);
                
                // Zero-one loss is the share of wrong decisions, e.g. 3 wrong out of 20 rows gives
                // 0.15, written as "0.150".
                double errorValue = zeroOneError.Loss(outputs2);
                error = errorValue.ToString(format, culture);
            }

            // extract codes from codification
            codes = new Dictionary<string, int>();

            for (int symbol = 0; symbol < classCount; symbol++)
            {
                // Each label is stored as the key and its symbol as the value, so lookups by
                // symbol need a search over the values.
                codes.Add(codebook.Revert(className, symbol), symbol);
            }
        }

        /// <summary>
        /// Apply SVM model.
        /// </summary>
        /// <param name="machine">SVM model.</param>
        /// <param name="codes">Variable codes.</param>
        /// <param name="idName">ID name.</param>
        /// <param name="className">Class name.</param>
        /// <param name="test">Test dataset.</param>
        /// <param name="details">Set true for detailed output.</param>
        /// <param name="result">Scores per documents.</param>
        /// <param name="evaluation">Detailed evaluation scores.</param>
        private static void Apply(Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine, Dictionary<string, int> codes, string idName, string className, List<Dictionary<string, string>> test, bool details, out string result, out string evaluation)
        {
            // settings for parsing data
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
            string format = "0.000";

            // test must hold at least one instance, because its first entry supplies the field
            // names.
            result = "";
            evaluation = "";

            // retrieve number of classes 
            int classCount = codes.Count;

            // retrieve input variable names
            string[] keysAll = test[0].Keys.ToArray();
            // Test instances hold the ID plus the inputs but no class field, hence one key less;
            // e.g. 4 keys give 3 inputs.
            int inputCount = keysAll.Length - 1;

            // create test input
            string[] ids = new string[test.Count];
            List<double[]> inputs = new List<double[]>();
            
            // apply to test
            int row = 0;
            foreach (Dictionary<string, string> instance in test)
            {
                int col = 0;
                double[] vector = new double[inputCount];

                // Inputs are placed in the dictionary's enumeration order, which must match the
                // training column order with the ID and class columns removed.
                foreach (KeyValuePair<string, string> element in instance)
                {
                    if (element.Key == idName)
                    {
                        ids[row] = element.Value;
                    }
                    else
                    {
                        int keyIndex = Array.FindIndex(keysAll, val => val.Equals(element.Key));
                        // Every non-ID value must parse as an en-US number, or FormatException is
                        // thrown.
                        vector[col] = double.Parse(element.Value, culture);
                        col++;
                    }
                }

                // add to list
                inputs.Add(vector);
                row++;
            }

            // membership estimates: likelihood-values
            StringBuilder detailsBuilder = new StringBuilder();

            // classification
            List<string> classification = new List<string>();
            // i walks inputs in the same order as ids, so each result line keeps its row's ID.
            int i = 0;

            // apply modeL
            foreach (var input in inputs)
            {
                // calculate membership estimates and classification
                if (details)
                {
                    // Both arrays are indexed by class symbol, so j also selects the label from
                    // codes.
                    double[] logLikelihoods = machine.LogLikelihoods(input);
                    double[] probabilities = machine.Probabilities(input);

                    for (int j = 0; j < classCount; j++)
                    {
                        // One line per class for each instance, e.g. 3 classes and 10 instances
                        // give 30 lines.
                        detailsBuilder.AppendLine(ids[i] + "\t" + codes.FirstOrDefault(x => x.Value == j).Key + "\t" + logLikelihoods[j].ToString(format, culture) + "\t" + probabilities[j].ToString(format, culture));
                    }
                }

                int resultCode = machine.Decide(input);
                // If no label has this symbol, FirstOrDefault yields a null key and the line ends
                // in an empty class.
                string resultClass = codes.FirstOrDefault(x => x.Value == resultCode).Key;

                // save to list
                classification.Add(ids[i] + "\t" + resultClass);
                i++;
            }

            // create scores outputs
            StringBuilder resultBuilder = new StringBuilder();
            // The header uses the ID and class names, matching the two tab-separated columns
            // below.
            resultBuilder.AppendLine(idName + "\t" + className);
            foreach (string line in classification)
            {
                resultBuilder.AppendLine(line);
            }

            result = resultBuilder.ToString();

            if (details)
            {
                // evaluation is only filled with details, with a header naming the four columns of
                // each line.
                evaluation = idName + "\t" + className + "\tLog-likelihood\tProbability" + Environment.NewLine + detailsBuilder.ToString();
            }
        }

        /// <summary>
        /// Creat and apply SVM model.
        /// </summary>
        /// <param name="training">Training dataset.</param>
        /// <param name="idName">Name of the ID field.</param>
        /// <param name="className">Name of the class field.</param>
        /// <param name="test">Test dataset.</param>
        /// <param name="result">Index column, document classification, and zero-one error.</param>
        /// <param name="evaluation">Membership estimates.</param>
        /// <param name="error">Zero-one classification error (0-1).</param>
        public static void Apply(System.Data.DataTable training, string idName, string className, List<Dictionary<string, string>> test, out string result, out string evaluation, out string error)
        {
            // create model
            Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine;             
            Dictionary<string, int> codes;
            // details is true, so error holds the training zero-one loss.
            Create(training, idName, className, true, out machine, out codes, out error);

            // apply model
            Apply(machine, codes, idName, className, test, true, out result, out evaluation);
        }

        /// <summary>
        /// Creat and apply SVM model.
        /// </summary>
        /// <param name="training">Training dataset.</param>
        /// <param name="idName">Name of the ID field.</param>
        /// <param name="className">Name of the class field.</param>
        /// <param name="test">Test dataset.</param>
        /// <param name="result">Index column, document classification, and zero-one error.</param>
        public static void Apply(System.Data.DataTable training, string idName, string className, List<Dictionary<string, string>> test, out string result)
        {
            // create model
            Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine;
            Dictionary<string, int> codes;
            string error;
            // details is false, so error is "" and no training decisions are made.
            Create(training, idName, className, false, out machine, out codes, out error);

            string evaluation;
            Apply(machine, codes, idName, className, test, false, out result, out evaluation);
        }

        /// <summary>
        /// Creat and save SVM model.
        /// </summary>
        /// <param name="training">Training dataset.</param>
        /// <param name="idName">Name of the ID field.</param>
        /// <param name="className">Name of the class field.</param>
        /// <param name="modelFile">Solution model file.</param>
        /// <param name="codebookFile">Codebook file.</param>
        /// <param name="error">Zero-one classification error (0-1).</param>
        public static void CreateModel(System.Data.DataTable training, string idName, string className, string modelFile, string codebookFile, out string error)
        {
            // create model
            Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine;
            Dictionary<string, int> codes;
            Create(training, idName, className, true, out machine, out codes, out error);

            // save model, codes
            string fileImage;
            // The model is written to the checked name in fileImage, while the codebook path is
            // passed on unchanged.
            Editor.VerifyFileName(modelFile, out fileImage);
            Accord.IO.Serializer.Save(machine, fileImage);

            // ApplyModel reads this file back as one "label<TAB>code" line per class, so the two
            // formats must agree.
            Editor.Save(codes, codebookFile);
        }

        /// <summary>
        /// Creat and save SVM model.
        /// </summary>
        /// <param name="training">Training dataset.</param>
        /// <param name="idName">Name of the ID field.</param>
        /// <param name="className">Name of the class field.</param>
        /// <param name="modelFile">Solution model file.</param>
        /// <param name="codebookFile">Codebook file.</param>
        public static void CreateModel(System.Data.DataTable training, string idName, string className, string modelFile, string codebookFile)
        {
            // create model
            Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine;
            Dictionary<string, int> codes;
            string error;
            Create(training, idName, className, false, out machine, out codes, out error);

            // save model, codes
            string fileImage;
            Editor.VerifyFileName(modelFile, out fileImage);
            Accord.IO.Serializer.Save(machine, fileImage);

            Editor.Save(codes, codebookFile);
        }        

        /// <summary>
        /// Apply saved SVM model.
        /// </summary>
        /// <param name="modelFile">Solution model file.</param>
        /// <param name="codebookFile">Codebook file.</param>
        /// <param name="idName">Name of the ID field.</param>
        /// <param name="className">Name of the class field.</param>
        /// <param name="test">Test dataset.</param>
        /// <param name="result">Index column, document classification, and zero-one error.</param>
        /// <param name="evaluation">Membership estimates.</param>
        public static void ApplyModel(string modelFile, string codebookFile, string idName, string className, List<Dictionary<string, string>> test, out string result, out string evaluation)
        {
            // load model
            Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine1 = Accord.IO.Serializer.Load<Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian>>(modelFile);

            // load codes
            Dictionary<string, int> codes = new Dictionary<string, int>();
            List<string> lines;
            // Each line must hold a label and a code separated by a tab, or parts[1] throws.
            data.Files.ReadLines(codebookFile, out lines);

            foreach (string line in lines)
            {
                string[] parts = line.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Codes are read as Int16, so a code above 32767 throws OverflowException; a
                // repeated label throws in Add.
                codes.Add(parts[0], Convert.ToInt16(parts[1]));
            }

            // apply model
            Apply(machine1, codes, idName, className, test, true, out result, out evaluation);
        }

        /// <summary>
        /// Apply saved SVM model.
        /// </summary>
        /// <param name="modelFile">Solution model file.</param>
        /// <param name="codebookFile">Codebook file.</param>
        /// <param name="idName">Name of the ID field.</param>
        /// <param name="className">Name of the class field.</param>
        /// <param name="test">Test dataset.</param>
        /// <param name="result">Index column, document classification, and zero-one error.</param>
        public static void ApplyModel(string modelFile, string codebookFile, string idName, string className, List<Dictionary<string, string>> test, out string result)
        {
            // load model
            Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian> machine1 = Accord.IO.Serializer.Load<Accord.MachineLearning.VectorMachines.MulticlassSupportVectorMachine<Accord.Statistics.Kernels.Gaussian>>(modelFile);

            // load codes
            Dictionary<string, int> codes = new Dictionary<string, int>();
            List<string> lines;
            data.Files.ReadLines(codebookFile, out lines);

            foreach (string line in lines)
            {
                string[] parts = line.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Same codebook format as in the overload above: label, tab, Int16 code, with no
                // repeated labels.
                codes.Add(parts[0], Convert.ToInt16(parts[1]));
            }

            // apply model
            string evaluation;
            // details is false, so evaluation comes back as "" and no likelihoods are computed.
            Apply(machine1, codes, idName, className, test, false, out result, out evaluation);
        }
    }
}
