namespace RENRENIA.mining.classification {

    using Accord.MachineLearning.DecisionTrees;
    using Accord.Math.Optimization.Losses;
    using Accord.Statistics.Filters;
    using System.Data;
    using System.Globalization;
    using Accord.IO;
    using data;
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.Text;

    //---------------------------------------------
    //https://github.com/accord-net/framework/wiki/Classifying-Iris-flowers-(C%23)

    //---------------------------------------------
    /// <summary>
    /// Apply Random Forest classifier
    /// </summary>
    public class Randomforest {

        //-------------------------------------------
        /// <summary>
        /// Apply the random forest model (testset from application)
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <param name="trees">The number of trees</param>
        /// <param name="test">Test set</param>
        /// <param name="result">Result</param>
        /// <param name="error">Error between test and training sets</param>
        public static void Apply(DataTable training, string idName, string className, int trees
                            , List<Dictionary<string, string>> test, out string result, out string error) {

            //Create the model
            RandomForest forest;
            Dictionary<string, int> codes;
            // Passing true makes Create also compute the training error returned to the caller.
            Create(training, idName, className, trees, true, out forest, out codes, out error);

            //Apply the model
            Apply(forest, codes, idName, className, test, true, out result);

        } //Method: Apply


        //-------------------------------------------
        /// <summary>
        /// Apply the random forest model (without training error)
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <param name="trees">The number of trees</param>
        /// <param name="test">Test set</param>
        /// <param name="result">Result</param>
        public static void Apply(DataTable training, string idName, string className, int trees
                            , List<Dictionary<string, string>> test, out string result) {

            //Create the model
            RandomForest forest;
            Dictionary<string, int> codes;
            string error;
            // Passing false skips the training-error pass, and the empty error string is
            // discarded.
            Create(training, idName, className, trees, false, out forest, out codes, out error);

            //Apply the model
            Apply(forest, codes, idName, className, test, false, out result);

        } //Method: Apply


        //-------------------------------------------
        /// <summary>
        /// Create a random forest model (training phase)
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <param name="trees">The number of trees</param>
        /// <param name="modelFile">Model file</param>
        public static void CreateModel(DataTable training, string idName, string className, int trees,
                                  string modelFile, string codebookFile, out string error) {

            //Create the model
            RandomForest forest;
            Dictionary<string, int> codes;
            Create(training, idName, className, trees, true, out forest, out codes, out error);

            //Save the model to a file for future use
            string nameFile;
            // The forest is saved under the name returned by VerifyFileName, while the codebook
            // uses codebookFile unchanged.
            Editor.VerifyFileName(modelFile, out nameFile);
            Serializer.Save(forest, nameFile);

            //Save codes for future use 
            Editor.Save(codes, codebookFile);

        } //Method: CreateModel


        //-------------------------------------------
        /// <summary>
        /// Create a random forest model (training phase)
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <param name="trees">The number of trees</param>
        /// <param name="modelFile">Model file</param>
        /// <param name="codebookFile">Codes/Values for classes (no header file)</param>
        public static void CreateModel(DataTable training, string idName, string className, int trees,
                                  string modelFile, string codebookFile) {

            //Create the model
            RandomForest forest;
            Dictionary<string, int> codes;
            string error;
            Create(training, idName, className, trees, false, out forest, out codes, out error);

            //Save the model to a file for future use
            string nameFile;
            Editor.VerifyFileName(modelFile, out nameFile);
            Serializer.Save(forest, nameFile);

            //Save codes for future use 
            Editor.Save(codes, codebookFile);

        } //Method: CreateModel


        //-------------------------------------------
        /// <summary>
        /// Apply model from file
        /// </summary>
        /// <param name="modelFile">Model file name</param>
        /// <param name="codebookFile">File with codes</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <param name="test">Test set in list format</param>
        /// <param name="result">Results</param>
        public static void ApplyModel(string modelFile, string codebookFile, string idName, string className
                                   , List<Dictionary<string, string>> test, out string result) {

            // The codebook read below must come from the same training run as this forest, or the
            // codes will map to the wrong labels.
            RandomForest forest = Serializer.Load<RandomForest>(modelFile);

            //Reads the codes
            Dictionary<string, int> codes = new Dictionary<string, int>();
            List<string> codebook;
            Files.ReadLines(codebookFile, out codebook);
            foreach (var code in codebook) {
                string[] subcodes = code.Split(new char[] { Convert.ToChar("\t") }, StringSplitOptions.RemoveEmptyEntries);
                // Each codebook line must hold a class label and its code separated by a tab. A
                // line with fewer than two fields throws, a repeated label throws on Add, and a
                // code outside the Int16 range fails to convert.
                codes.Add(subcodes[0], Convert.ToInt16(subcodes[1]));
            }

            //Apply the model
            Apply(forest, codes, idName, className, test, true, out result);

        } //Method: ApplyModel


        //-------------------------------------------
        /// <summary>
        /// Create a random forest model (training phase)
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <param name="trees">The number of trees</param>
        private static void Create(DataTable training, string idName, string className, int trees, bool details,
                            out RandomForest forest, out Dictionary<string, int> codes, out string error) {

            // en-US is used both for parsing the inputs and for formatting the error value.
            var culture = new CultureInfo("en-US");
            var mask = "0.000";

            //Fetching data attributes
            string[] fields;
            Datatable.GetFieldNames(training, out fields);
            var columnnames = new Codification(training, className);
            // This is the number of distinct class values, which are coded 0 to NumberOfSymbols -
            // 1.
            var categorynames = columnnames[className].NumberOfSymbols;
            var idPos = Array.IndexOf(fields, idName);
            var classPos = Array.IndexOf(fields, className);

            //Check if all fields are continuous or categorical
            string[] columndata;
            for (int i = 0; i < fields.Length; i++) {
                if (i != idPos && i != classPos) {
                    Datatable.GetFieldValues(training, fields[i], out columndata);
                    string variabletype;
                    data.DataMisc.GetVariableType(new List<string>(columndata), out variabletype);
                    // Every feature column is checked before any parsing, so a non-numeric column
                    // is rejected with a clear message instead of failing partway through
                    // double.Parse below.
                    if (variabletype != "binary" & variabletype != "continuous")
                        throw new ArgumentException("Only double values are allowed in the dataset (except for the ID and Class fields).");
                }
            }

            //Predictor Features
            int columns = fields.Length - 2;
            // One row per training record, with two fewer columns than fields because the id and
            // class columns are skipped.
            double[][] featuresMatrix = new double[training.Rows.Count][];
            for (int row = 0; row < training.Rows.Count; row++) {
                featuresMatrix[row] = new double[columns];
                int column = 0;
                for (int column2 = 0; column2 < training.Columns.Count; column2++) {
                    if (column2 != idPos && column2 != classPos) {
                        // Values are parsed with en-US so a '.' decimal separator is read the same
                        // on any machine locale.
                        featuresMatrix[row][column] = double.Parse(training.Rows[row][column2].ToString(), culture);
                        column++;
                    }
                }
            }

            //Target Feature
            var target = new int[training.Rows.Count];
            // Class labels become the integer codes from the Codification. The codes dictionary
            // below maps back to the same integers, so predictions can be turned into labels.
            for (int row = 0; row < training.Rows.Count; row++)
                target[row] = columnnames.Transform(className, training.Rows[row][className].ToString());

            //Teach the random forest
            var teacher = new RandomForestLearning() {
                NumberOfTrees = trees
            };

            //Learn the forest
            forest = teacher.Learn(featuresMatrix, target);

            //Compute training error when the expected labels are known
            error = ""; //errors are only calculated if there are details
            // Predicting on the whole training set is extra work, so it only runs when details are
            // requested.
            if (details) {
                var predicted = forest.Decide(featuresMatrix);
                // ZeroOneLoss gives the fraction of misclassified training rows. For example, 3
                // wrong out of 50 gives 0.06, formatted as "0.060".
                double err = new ZeroOneLoss(target).Loss(predicted);
                error = err.ToString(mask, culture);
            }

            //Codes
            codes = new Dictionary<string, int>();
            // The label-to-code pairs are saved so a forest loaded later can turn its integer
            // outputs back into class labels.
            for (int i = 0; i < categorynames; i++)
                codes.Add(columnnames.Revert(className, i), i);

        } //Method: Create


        //-------------------------------------------
        /// <summary>
        /// Apply model
        /// </summary>
        /// <param name="forest">Model forest</param>
        /// <param name="codes">Class codes</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <param name="test">Test set as a list</param>
        /// <param name="result">Results</param>
        private static void Apply(RandomForest forest, Dictionary<string, int> codes, string idName, string className
                                , List<Dictionary<string, string>> test, bool details, out string result) {

            //Output precision
            var culture = new CultureInfo("en-US");
            result = "";

            var number_of_classes = codes.Count;
            // The feature layout is taken from the first instance, so an empty test list throws
            // here. Each instance is expected to carry the id field and no class field, which
            // leaves Count - 1 features.
            string[] fields = test[0].Keys.ToArray();
            int columns = fields.Length - 1;

            //Output textbox
            var idList = new string[test.Count];
            var matrix = new List<double[]>();

            //Fetching data from test set
            int rownumber = 0;
            foreach (Dictionary<string, string> instance in test) {
                var fieldindex = 0;
                double[] rowinstance = new double[columns];
                // Non-id values fill the row in the dictionary's enumeration order. That order
                // must match the training column order, with the id and class columns left out, or
                // features reach the forest under the wrong positions.
                foreach (KeyValuePair<string, string> field in instance) {
                    if (field.Key == idName)
                        idList[rownumber] = field.Value;
                    else {
                        int index = Array.FindIndex(fields, val => val.Equals(field.Key));
                        rowinstance[fieldindex] = double.Parse(field.Value, culture);
                        fieldindex++;
                    }
                }
                matrix.Add(rowinstance);
                rownumber++;
            }

            //Apply the random forest model
            var responsestr = new StringBuilder();
            var answer = new List<string>();
            //Classify in order to see the output class for each instance 
            int number = 0;
            foreach (var instance in matrix) {
                //Score this new instance
                int output = forest.Decide(instance);
                // This is a reverse lookup of the label from its code. If no code matches, Key is
                // null and the label is written as an empty string.
                var labelstr = codes.FirstOrDefault(x => x.Value == output).Key;
                // number advances in step with rownumber, so each prediction pairs with the id
                // read from the same instance.
                answer.Add(idList[number] + "\t" + labelstr);

                number++;
            }

            //Output textbox
            var data = new StringBuilder();
            // The result has a header of the id and class names, then one "id<TAB>label" line per
            // test instance in input order.
            data.AppendLine(idName + "\t" + className);
            foreach (string output in answer)
                data.AppendLine(output);

            result = data.ToString() + Environment.NewLine + responsestr.ToString();

        } //Method: Apply


    } //class Randomforest


} //RENRENIA.mining.classification
