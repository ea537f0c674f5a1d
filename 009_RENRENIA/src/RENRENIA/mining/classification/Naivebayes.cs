namespace RENRENIA.mining.classification {

    using Accord.MachineLearning.Bayes;
    using Accord.Math.Optimization.Losses;
    using Accord.Statistics.Filters;
    using Accord.Statistics.Distributions.Fitting;
    using System.Data;
    using System.Linq;
    using System.Globalization;
    using System;
    using Accord.Statistics.Distributions.Univariate;
    using data;
    using System.Text;
    using System.Collections.Generic;

    //---------------------------------------------
    //https://github.com/accord-net/framework/wiki/Classifying-Iris-flowers-(C%23)
    //http://www.cs.waikato.ac.nz/ml/weka/

    //---------------------------------------------
    /// <summary>
    /// Apply Naive Bayes Classifier
    /// </summary>
    public class Naivebayes {

        //-------------------------------------------
        /// <summary>
        /// Bernoulli Naive Bayes Classifier
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of ID filed</param>
        /// <param name="className">Name of the class field</param>
        /// <param name="test">Test set</param>
        /// <param name="details">Save details</param>
        /// <param name="result">Output result</param>
        public static void ApplyBernoulli(DataTable training, string idName, string className,
                                     List<Dictionary<string, string>> test, bool details, out string result) {

            // "binary" selects the Bernoulli scorer.
            ApplyNaiveBayes(training, idName, className, "binary", test, details, out result);

        } //Method: ApplyBernoulli


        //-------------------------------------------
        /// <summary>
        /// Complement Naive Bayes Classifier
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of ID filed</param>
        /// <param name="className">Name of the class field</param>
        /// <param name="test">Test set</param>
        /// <param name="details">Save details</param>
        /// <param name="result">Output result</param>
        public static void ApplyComplement(DataTable training, string idName, string className,
                                      List<Dictionary<string, string>> test, bool details, out string result) {

            // "tfidf" selects the complement scorer.
            ApplyNaiveBayes(training, idName, className, "tfidf", test, details, out result);

        } //Method: ApplyComplement


        //-------------------------------------------
        /// <summary>
        /// Gaussian Naive Bayes Classifier
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of ID filed</param>
        /// <param name="className">Name of the class field</param>
        /// <param name="test">Test set</param>
        /// <param name="details">Save details</param>
        /// <param name="result">Output result</param>
        public static void ApplyGaussian(DataTable training, string idName, string className,
                                    List<Dictionary<string, string>> test, bool details, out string result) {

            // Values are parsed with en-US, so decimals must use "." as the separator.
            var culture = new CultureInfo("en-US");
            var mask = "0.###";

            //Fetching data attributes
            string[] fields;
            Datatable.GetFieldNames(training, out fields);
            // Codification maps each class label to a code 0..k-1. categorynames is k, which sets
            // the number of rows in the detail table.
            var columnnames = new Codification(training, className);
            var categorynames = columnnames[className].NumberOfSymbols;
            var idPos = Array.IndexOf(fields, idName);
            var classPos = Array.IndexOf(fields, className);

            //Check value type
            var valueType = CheckTypeValue(training, idName, className);
            // CheckTypeValue must report binary or continuous.
            if (valueType != "binary" && valueType != "continuous")
                throw new ArgumentException("Only double values are allowed in the dataset (except for the ID and Class fields).");

            //Predictor Features
            int ncolumns = fields.Length - 2;
            // ncolumns assumes both the ID and class columns exist. Features keep the table's
            // column order.
            double[][] featuresMatrix = new double[training.Rows.Count][];
            for (int row = 0; row < training.Rows.Count; row++) {
                featuresMatrix[row] = new double[ncolumns];
                int column = 0;
                for (int column2 = 0; column2 < training.Columns.Count; column2++) {
                    if (column2 != idPos && column2 != classPos) {
                        featuresMatrix[row][column] = double.Parse(training.Rows[row][column2].ToString(), culture);
                        column++;
                    }
                }
            }

            //Target Feature
            var target = new int[training.Rows.Count];
            for (int row = 0; row < training.Rows.Count; row++)
                target[row] = columnnames.Transform(className, training.Rows[row][className].ToString());

            //Testing set
            var idList = new string[test.Count];
            var matrix = new List<double[]>();
            int matrixrow = 0;
            // Test values are placed in the order the dictionary yields its non-ID keys, so that
            // order must match the training columns, as AlignDatasets builds them. More than
            // ncolumns non-ID keys throws IndexOutOfRangeException.
            foreach (Dictionary<string, string> instance in test) {
                var fieldindex = 0;
                double[] rowinstance = new double[ncolumns];
                foreach (KeyValuePair<string, string> field in instance) {
                    if (field.Key == idName)
                        idList[matrixrow] = field.Value;
                    else {
                        int index = Array.FindIndex(fields, val => val.Equals(field.Key));
                        rowinstance[fieldindex] = double.Parse(field.Value, culture);
                        fieldindex++;
                    }
                }
                matrix.Add(rowinstance);
                matrixrow++;
            }

            //Create the learning algorithm using the machine learning options
            var learning = new NaiveBayesLearning<NormalDistribution> {
                Options = {
                    InnerOption = new NormalOptions() { Regularization = 1e-5 }
                }
            };

            //Learn a naive bayes model
            var nb = learning.Learn(featuresMatrix, target);

            //Outputs
            var outputTest = new StringBuilder();

            //Compute training error when the expected labels are known
            if (details) {
                // This is the fraction of training rows the model misclassifies after learning
                // from them. For example, 3 wrong of 20 gives 0.15.
                var predicted = nb.Decide(featuresMatrix);
                double error = new ZeroOneLoss(target).Loss(predicted);
                outputTest.AppendLine();
                outputTest.Append("[Training classification error: " + error.ToString(mask, culture) + "]");
                outputTest.AppendLine();
                outputTest.AppendLine();
            }

            //Apply to testing set using the probabilistic output
            var answer = new List<string>();
            int rownumber = 0;
            foreach (var instance in matrix) {
                if (details) {
                    outputTest.AppendLine(idName + ": " + idList[rownumber]);
                    outputTest.AppendLine(className + "\tLog-likelihood\tProbability");

                    //Apply the probabilistic model to get a posteriori probabilities
                    var logLikelihoods = nb.LogLikelihoods(instance);
                    // Both arrays are indexed by class code, so Revert(className, i) labels row i.
                    var probabilities = nb.Probabilities(instance);

                    //Details
                    for (int i = 0; i < categorynames; i++)
                        outputTest.AppendLine(columnnames.Revert(className, i) + "\t"
                                                   + logLikelihoods[i].ToString(mask, culture) + "\t"
                                                   + probabilities[i].ToString(mask, culture));
                    outputTest.AppendLine("----------------------------------------" + Environment.NewLine);
                }
                // Decide returns the code of the class with the highest posterior.
                var label = nb.Decide(instance);
                var labelstr = columnnames.Revert(className, label);
                answer.Add(idList[rownumber] + "\t" + labelstr);
                rownumber++;
            }

            //Output textbox
            var data = new StringBuilder();
            data.AppendLine(idName + "\t" + className);
            foreach (string output in answer)
                data.AppendLine(output);

            //Details to second textbox
            if (outputTest.ToString() != "")
                outputTest.Insert(0, Environment.NewLine + "----------------------------------------" + Environment.NewLine +
                    "----------------------------------------" + Environment.NewLine);

            // The output is a header, one "id<TAB>label" row per test item, then the details after
            // two separator lines, but only if details were written.
            result = data.ToString() + outputTest.ToString();

        } //Method: ApplyGaussian


        //-------------------------------------------
        /// <summary>
        /// Multinomial Naive Bayes Classifier
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of ID filed</param>
        /// <param name="className">Name of the class field</param>
        /// <param name="test">Test set</param>
        /// <param name="details">Save details</param>
        /// <param name="result">Output result</param>
        public static void ApplyMultinomial(DataTable training, string idName, string className,
                                       List<Dictionary<string, string>> test, bool details, out string result) {

            // "frequency" selects the multinomial scorer.
            ApplyNaiveBayes(training, idName, className, "frequency", test, details, out result);


        } //Method: ApplyMultinomial


        //-------------------------------------------
        /// <summary>
        /// Naive Bayes Classifier
        /// </summary>
        /// <param name="training">Dataset for training model</param>
        /// <param name="idName">Name of ID filed</param>
        /// <param name="className">Name of the class field</param>
        /// <param name="test">Test set</param>
        /// <param name="details">Save details</param>
        /// <param name="result">Output result</param>
        private static void ApplyNaiveBayes(DataTable training, string idName, string className, string typeValue,
                                         List<Dictionary<string, string>> test, bool details, out string result) {

            //Check value type
            var valueType = CheckTypeValue(training, idName, className);
            // Bernoulli needs all-binary features and complement needs continuous ones.
            // Multinomial accepts discrete or binary, since 0/1 are valid counts.
            if (typeValue == "binary" && valueType != "binary")
                throw new ArgumentException("Only binary values are allowed in the dataset (except for the ID and Class fields).");
            if (typeValue == "tfidf" && valueType != "continuous")
                throw new ArgumentException("Only double values are allowed in the dataset (except for the ID and Class fields).");
            else if (typeValue == "frequency" && (valueType != "discrete" && valueType != "binary"))
                throw new ArgumentException("Only integer values are allowed in the dataset (except for the ID and Class fields).");

            //Applying model
            var documenttermmatrix = new List<Tuple<Dictionary<string, double>, List<string>>>();
            int[] ids = new int[test.Count];
            int instanceid = 0;
            foreach (Dictionary<string, string> instance in test) {
                // Every value, the ID included, is parsed as a double, so the ID must be numeric.
                // Convert.ToInt32 then rounds it to the nearest integer.
                var newInstance = instance.ToDictionary(kvp => kvp.Key, kvp => double.Parse(kvp.Value, CultureInfo.InvariantCulture));
                ids[instanceid] = Convert.ToInt32(newInstance[idName]);
                // The ID is removed so only term weights reach the scorers.
                newInstance.Remove(idName); ;

                documenttermmatrix.Add(Classify_SingleLabel(idName, className, training, newInstance, typeValue));
                instanceid++;
            }

            //Outputs
            var outputTest = new StringBuilder();
            //Output textbox
            var answer = new List<string>(); //saída padrão
            //Output precision
            var culture = new CultureInfo("en-US");
            var mask = "0.###"; //column formatting
            Dictionary<string, double> tablehead = null;

            instanceid = 0;
            foreach (var item in documenttermmatrix) {
                Dictionary<string, double> model = item.Item1; //Resultado
                //Tabela de detalhes
                tablehead = new Dictionary<string, double>();
                foreach (string head in item.Item2)
                    tablehead.Add(head, 0);

                var strInstanceid = ids[instanceid].ToString();
                var strTestLine = ids[instanceid].ToString() + "\t";
                var firstLine = true;
                // The highest score wins. OrderByDescending is stable, so on a tie the category
                // that comes first in the model's order is chosen.
                foreach (var instance in model.OrderByDescending(key => key.Value)) {
                    tablehead[instance.Key] = instance.Value;
                    if (firstLine) {
                        strTestLine += instance.Key;
                        firstLine = false;
                    }
                }
                answer.Add(strTestLine);

                if (details) {
                    foreach (var head in tablehead.Keys)
                        strInstanceid += "\t" + tablehead[head].ToString(mask, culture);
                    outputTest.AppendLine(strInstanceid);
                }
                instanceid++;
            }

            if (details) {
                //Cabeçalho da tabela
                var strTitle = idName;
                // The header comes from the last instance's categories. Every instance has the
                // same list because all come from the same training table.
                foreach (var item in tablehead.Keys)
                    strTitle += "\t" + item;

                //Áreas de saída
                if (outputTest.ToString() != "") //deixa "2 linhas" separando a predição da matriz
                    outputTest.Insert(0, Environment.NewLine + "----------------------------------------" + Environment.NewLine +
                    "----------------------------------------" + Environment.NewLine + Environment.NewLine + strTitle + Environment.NewLine);
            }

            //Output textbox
            var data = new StringBuilder();
            data.AppendLine(idName + "\t" + className);
            foreach (string output in answer)
                data.AppendLine(output);

            result = data.ToString() + outputTest.ToString();

        } //Method: ApplyNaiveBayes


        //-------------------------------------------
        /// <summary>
        /// Identifies the type of field
        /// </summary>
        /// <param name="training">Training set</param>
        /// <param name="idName">Name of id field</param>
        /// <param name="className">Name of class field</param>
        /// <returns>Return boolean variable type</returns>
        private static string CheckTypeValue(DataTable training, string idName, string className) {
            // The first feature column sets the type. A later column that is "categorical" or
            // "continuous" overrides it and stops the scan. With no feature columns the result is
            // "".
            string variableType = "";

            //Fetching data attributes
            string[] fields;
            Datatable.GetFieldNames(training, out fields);

            foreach (var field in fields) {
                if (field != idName && field != className) {
                    string[] terms;
                    Datatable.GetFieldValues(training, field, out terms);
                    string varType;
                    data.DataMisc.GetVariableType(new List<string>(terms), out varType);

                    if (variableType == "")
                        variableType = varType;
                    else {
                        // Example: columns binary, discrete, binary give "binary". Columns binary,
                        // continuous give "continuous".
                        if (varType == "categorical" || varType == "continuous") {
                            variableType = varType;
                            break;
                        }
                    }
                }
            }

            return variableType;

        } //Method: CheckTypeValue


        //-------------------------------------------
        /// <summary>
        /// Computes probabilities for a category
        /// </summary>
        /// <param name="ID">ID attribute</param>
        /// <param name="categoría">Category attribue</param>
        /// <param name="dataset">The Document-Term matrix</param>
        /// <param name="newInstance">The data set instance to analyze</param>
        /// <param name="typeValue">The variable type (binary, continuous, discrete)</param>
        private static Tuple<Dictionary<string, double>, List<string>> Classify_SingleLabel(string ID, string categoría, DataTable dataset,
                                                                                       Dictionary<string, double> newInstance, string typeValue) {

            var establishedprobabilities = new Dictionary<string, double>();
            var tableheading = new List<string>();

            //Compute categories
            using (DataView view = new DataView(dataset)) {
                DataTable categories = new DataTable();
                // Distinct values of the category column; each one is scored once.
                categories = view.ToTable(true, categoría); //Todos os valores assumidos pela categoria

                foreach (DataRow row in categories.Rows) {
                    var categorias = row[0].ToString(); //the string value (eg.: spam, not spam)
                    tableheading.Add(categorias);

                    // A typeValue outside these three cases adds no score.
                    switch (typeValue) {
                        case "binary":
                            //Compute probability Bernoulli
                            establishedprobabilities.Add(categorias, CalculateProbabilityBernoulli(ID, categoría, categorias, dataset, newInstance));
                            break;

                        case "frequency":
                            //Compute probability Multinomial
                            establishedprobabilities.Add(categorias, CalculateProbabilityMultinomial(ID, categoría, categorias, dataset, newInstance));
                            break;

                        case "tfidf":
                            //Compute probability Complement
                            establishedprobabilities.Add(categorias, CalculateProbabilityComplement(ID, categoría, categorias, dataset, newInstance));
                            break;
                    } //switch 
                } //foreach
                categories.Dispose();
            } //using

            return new Tuple<Dictionary<string, double>, List<string>>(establishedprobabilities, tableheading);

        } //Method: Classify_SingleLabel


        //-------------------------------------------
        /// <summary>
        /// Computes probabilities for a category (Bernoulli model)
        /// </summary>
        /// <param name="ID">ID attribute</param>
        /// <param name="categoría">Category attribute</param>
        /// <param name="valor">Value for category</param>
        /// <param name="dataset">The Document-Term matrix</param>
        /// <param name="newInstance">The data set instance to analyze</param>
        /// <returns></returns>
        private static double CalculateProbabilityBernoulli(string ID, string categoría, string valor, DataTable dataset,
                                                           Dictionary<string, double> newInstance) {

            // Counts the rows in this category. Single quotes are doubled to escape them inside
            // the filter literal.
            int totalTermOccurrencesInCategory = dataset.Select(categoría + " = '" + valor.Replace("'", "''") + "'").Length; //total de ocorrendias na coluna da categoria
            int totalTermOccurrences = dataset.Rows.Count;

            // The prior is log2(rows in category / all rows). For example, 10 of 40 gives -2.
            double probability = Math.Log((double)decimal.Divide(totalTermOccurrencesInCategory, totalTermOccurrences), 2);
            Dictionary<string, int> termFrequency = new Dictionary<string, int>();
            List<string> terms = new List<string>();

            //Create term vectors and compute the attribute frequency of occurrence for it
            for (int i = 0; i < dataset.Columns.Count; i++) {
                string término = dataset.Columns[i].ColumnName;

                if (término != ID && término != categoría) {
                    int value = 0;
                    // Sum reads the value written by the TryParse in the previous Where for the
                    // same row. This works because the query streams one row at a time.
                    // Non-integer cells are skipped.
                    int soma = dataset.AsEnumerable()
                        .Where(x => x.Field<string>(categoría) == valor)
                        .Where(y => int.TryParse(y[término].ToString(), out value))
                        .Sum(y => value);

                    termFrequency.Add(término, soma);
                    terms.Add(término);
                }
            }

            var establishedprobabilities = new List<double>(); //all probabilities established to a category
            foreach (string term in terms) {
                // Laplace smoothing. For example, a term count of 3 with 10 category rows gives
                // 4/12 ≈ 0.333.
                double X = (double)decimal.Divide(termFrequency[term] + 1, totalTermOccurrencesInCategory + 2);

                // Every training term contributes, whether present or absent. A term counts as
                // present only when the test value is > 0. For X = 0.333, present adds log2(0.333)
                // ≈ -1.585 and absent adds log2(0.667) ≈ -0.585.
                if (newInstance.ContainsKey(term) && newInstance[term] > 0)
                    X = Math.Log(X, 2);
                else
                    X = Math.Log((1.0 - X), 2);

                establishedprobabilities.Add(X);
            }

            return probability + establishedprobabilities.Aggregate(0.0, (a, b) => a + b);

        } //Method: CalculateProbabilityBernoulli


        //-------------------------------------------
        /// <summary>
        /// Computes probabilities for a category (Complement model)
        /// </summary>
        /// <param name="ID">ID attribute</param>
        /// <param name="categoría">Category attribute</param>
        /// <param name="valor">Value for category</param>
        /// <param name="dataset">The Document-Term matrix</param>
        /// <param name="newInstance">The data set instance to analyze</param>
        /// <returns></returns>
        private static double CalculateProbabilityComplement(string ID, string categoría, string valor, DataTable dataset,
                                                            Dictionary<string, double> newInstance) {

            var termFrequencyOfComplement = new Dictionary<string, double>();

            double all_other_complement = 0.0;
            // The vocabulary size V is the number of feature columns, used for smoothing.
            int denominatorComplement = dataset.Columns.Count - 2; //exceto ID e Category

            for (int i = 0; i < dataset.Columns.Count; i++) {
                string termo = dataset.Columns[i].ColumnName;

                if (termo != ID && termo != categoría) {
                    double value = 0.0;
                    // Sums the term over rows of all other categories, which is the complement of
                    // this one.
                    var soma = dataset.AsEnumerable()
                        .Where(x => x.Field<string>(categoría) != valor)
                        .Where(y => double.TryParse(y[termo].ToString(), out value))
                        .Sum(y => value);

                    all_other_complement += soma;

                    if (newInstance.ContainsKey(termo))
                        termFrequencyOfComplement.Add(termo, soma);
                }
            }

            var P = new List<double>(); //Probabilities by term
            foreach (KeyValuePair<string, double> instance in newInstance) {
                // X = (complement count + 1) / (complement total + V), weighted by the test value.
                // No class prior is added. Every test key must be a training column, or the lookup
                // throws KeyNotFoundException.
                double X = (double)decimal.Divide((decimal)(termFrequencyOfComplement[instance.Key] + 1), (decimal)(all_other_complement + denominatorComplement));
                X = Math.Log(X, 2) * instance.Value;
                P.Add(X);
            }

            double somaP = P.Aggregate(0.0, (a, b) => a + b);

            return -somaP; //the class whose complement fits worst is the best one

        } //Method: CalculateProbabilityComplement


        //-------------------------------------------
        /// <summary>
        /// Computes probabilities for a category (Multinomial model)
        /// </summary>
        /// <param name="ID">ID attribute</param>
        /// <param name="categoría">Category attribute</param>
        /// <param name="valor">Value for category</param>
        /// <param name="dataset">The Document-Term matrix</param>
        /// <param name="newInstance">The data set instance to analyze</param>
        /// <returns></returns>
        private static double CalculateProbabilityMultinomial(string ID, string categoría, string valor, DataTable dataset,
                                                             Dictionary<string, double> newInstance) {

            // Counts the rows in this category, with quotes escaped as in the Bernoulli model.
            int totalTermOccurrencesInCategory = dataset.Select(categoría + " = '" + valor.Replace("'", "''") + "'").Length;
            int totalTermOccurrences = dataset.Rows.Count;

            double probability = Math.Log((double)decimal.Divide(totalTermOccurrencesInCategory, totalTermOccurrences), 2);
            Dictionary<string, int> termFrequency = new Dictionary<string, int>();
            int denominator = 0;
            // The vocabulary size is the number of feature columns, excluding ID and class.
            int sizeVocabulary = dataset.Columns.Count - 2;

            //Create term vectors and compute the attribute frequency of occurrence for it
            for (int i = 0; i < dataset.Columns.Count; i++) {
                string termo = dataset.Columns[i].ColumnName;

                if (termo != ID && termo != categoría) {
                    int value = 0;
                    // Only integer cells count, so values like "0.5" are skipped. The Where/Sum
                    // pair shares value row by row.
                    var soma = dataset.AsEnumerable()
                        .Where(x => x.Field<string>(categoría) == valor)
                        .Where(y => int.TryParse(y[termo].ToString(), out value))
                        .Sum(y => value);

                    denominator += soma;

                    if (newInstance.ContainsKey(termo))
                        termFrequency.Add(termo, soma);
                }
            }

            var P = new List<double>(); //Probabilities by term
            foreach (KeyValuePair<string, double> instance in newInstance) {
                // For example, a term count of 4, category total of 96 and V = 100 give 5/196 ≈
                // 0.0255, and log2 ≈ -5.29. A test count of 2 doubles that to about -10.58. Every
                // test key must be a training column.
                double X = (double)decimal.Divide(termFrequency[instance.Key] + 1, denominator + sizeVocabulary);
                X = Math.Log(X, 2) * instance.Value;
                P.Add(X);
            }

            return (probability + P.Aggregate(0.0, (a, b) => a + b));

        } //Method: CalculateProbabilityMultinomial


    } //class Naivebayes


} //RENRENIA.mining.classification
