/*
 * Runs latent semantic analysis on a document-by-ngram count table and answers similarity queries
 * from its saved text results. Apply drops the id column and transposes the matrix when there are
 * more ngrams than documents. It then takes a singular value decomposition, and prepareResult1
 * writes the singular values, their variance shares and the truncated left and right vectors as
 * tab-separated tables. The other public methods take those tables back as text and parse them:
 * GetNewVectorsForBiplot rescales two-dimensional vectors for plotting, and the four GetSimilarity
 * methods pick one named row and score rows against it through calculateSimilarityLSA. These
 * methods find the name columns by the headers "ngram" and "doc" and read the singular values from
 * the first data row, the layout prepareResult1 and prepareResult2 write.
 */
using Accord.Math;
using Accord.Math.Decompositions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

using RENRENIA.corpus.preprocessing;
using RENRENIA.data;

namespace RENRENIA.mining.topicmodel
{
    public class LSA
    {
        /// <summary>
        /// Apply the algorithm
        /// </summary> 
        /// <param name="dataset">The aggregated document-ngram matrix, should not be transposed</param>
        /// <param name="docId">The name of the document id column (name of first column in the dataset)</param>
        /// <param name="dimensions">The number of latent dimensions</param>
        /// <param name="variance">Variance, eigenvalue, and cumulative proportion for all singular values</param>
        /// <param name="singularValues">Latent dimensions with corresponding singular value for desired number of dimensions</param>
        /// <param name="termVectors">The matrix for term vectors</param>
        /// <param name="docVectors">The matrix for document vectors</param> 
        public static void Apply(DataTable dataset, string docId, int dimensions, out string variance, out string singularValues, out string termVectors, out string docVectors)
        {
            // The id column gives one name per row, in row order, so docNames[i] labels row i of
            // the matrix built below.
            Datatable.GetFieldValues(dataset, docId, out string[] docNames); //get document names

            Datatable.GetFieldNames(dataset, out string[] ngramNames); //get bi-gram names
            // Removing the id from the field list leaves one name per remaining column, in the
            // same order as the columns of the converted array.
            ngramNames = ngramNames.RemoveAll(docId);

            // With the id column gone, every cell converted into the matrix is an ngram count,
            // with documents as rows and ngrams as columns.
            Datatable.DeleteField(dataset, docId, out DataTable dt); //delete doc in the dataset and leave only train
            Datatable.ConvertTo2DArray(dt, out double[,] matrix);

            MatrizLSA result = new MatrizLSA
            {
                columnNames = ngramNames,
                rowNames = docNames
            };

            // When there are more ngrams than documents, the matrix is transposed and the name
            // lists are swapped, so the decomposed matrix never has more columns than rows; e.g. 3
            // documents by 5 ngrams becomes 5 ngram rows by 3 document columns. The flag tells
            // prepareResult1 which output each vector set belongs to.
            bool transposed = false;
            if (result.columnNames.Length > result.rowNames.Length)
            {
                result.columnNames = docNames;
                result.rowNames = ngramNames;

                DataMisc.Transpose2DArray(matrix, out matrix);
                transposed = true;
            }

            // Decomposes the matrix as U·Σ·V': U has one row per matrix row, V one row per matrix
            // column, and Σ holds the singular values.
            SingularValueDecomposition svd = new SingularValueDecomposition(matrix);

            // After a transpose these are ngram vectors rather than document vectors; the name
            // arrays in result keep track of which is which.
            result.rowVectors = svd.LeftSingularVectors; //get row vectors
            result.columnVectors = svd.RightSingularVectors; //get column vectors

            result.scales = svd.Diagonal;
            // Worked example for these steps: singular values [3, 1] give eigenvalues [9, 1],
            // variance shares [0.9, 0.1] and cumulative proportions [0.9, 1.0]. Each share is one
            // eigenvalue over the sum of all of them, so the shares add up to 1.
            result.eigenvalues = Elementwise.Pow(result.scales, 2); //get eigenvalues, e'
            result.variance = Elementwise.Divide(Elementwise.Abs(result.eigenvalues), Elementwise.Abs(result.eigenvalues).Sum()); //get variance
            result.cumulative = result.variance.CumulativeSum(); //get cumulative proportion
            prepareResult1(result, transposed, dimensions, out variance, out singularValues, out termVectors, out docVectors);
        }

        /// <summary>
        /// Builds the four text outputs. Only the first `dimension` columns of each vector matrix
        /// are written, and the transposed flag decides whether the V table becomes termVectors or
        /// docVectors.
        /// </summary>
        private static void prepareResult1(MatrizLSA matriz, bool transposed, int dimensions, out string variance, out string singularValues, out string termVectors, out string docVectors)
        {
            // A fixed en-US culture keeps '.' as the decimal mark whatever the machine's culture;
            // N4 rounds every number to four decimals.
            CultureInfo ci = new CultureInfo("en-US");
            StringBuilder strBld = new StringBuilder();

            int dimension = 0;
            termVectors = null;
            docVectors = null;

            strBld.AppendLine();
            strBld.AppendLine("dimension\teigenvalue\tvariance\tcumulative");
            // Writes one variance row per singular value and counts the rows in `dimension`. The
            // loop stops after the first row whose cumulative proportion rounds to 1.0000; e.g.
            // cumulative [0.9, 0.99996, 1.0] prints two rows.
            for (int i = 0; i < matriz.variance.Length; i++)
            {
                strBld.AppendLine((i + 1) + "\t" + matriz.eigenvalues[i].ToString("N4", ci) + "\t" + matriz.variance[i].ToString("N4", ci) + "\t" + matriz.cumulative[i].ToString("N4", ci));
                dimension++;

                if (matriz.cumulative[i].ToString("N4", ci) == "1.0000") break;
            }
            variance = strBld.ToString();

            // The count of written dimensions is then capped at the caller's request. Asking for 5
            // when only 3 rows were printed still gives 3, so outputs can have fewer columns than
            // requested.
            if (dimension > dimensions) dimension = dimensions;

            strBld = new StringBuilder();
            string dimensionHeader = "";

            // The values written are the singular values themselves, not their squares; the
            // similarity and biplot methods read this line back as the per-dimension scales.
            for (int dim = 1; dim <= dimension; dim++) //print Sigma
            {
                if (dimensionHeader == "")
                    dimensionHeader = "dimension" + dim;
                else
                    dimensionHeader += "\tdimension" + dim;
            }
            strBld.AppendLine(dimensionHeader);
            for (int i = 0; i < dimension; i++)
            {
                if (i == 0)
                    strBld.Append(matriz.scales[i].ToString("N4", ci));
                else
                    strBld.Append("\t" + matriz.scales[i].ToString("N4", ci));
            }
            singularValues = strBld.ToString();

            strBld = new StringBuilder();
            dimensionHeader = "";

            // Header for the V vectors; its name column is labelled after what V's rows are:
            // ngrams when not transposed, documents otherwise.
            for (int dim = 1; dim <= dimension; dim++) //print V'
            {
                dimensionHeader += "\tdimension" + dim;
            }

            if (!transposed)
                strBld.AppendLine("ngram" + dimensionHeader);
            else
                strBld.AppendLine("doc" + dimensionHeader);
            // V has one row per matrix column, so columnNames labels it row by row; each line is a
            // name followed by the first `dimension` coordinates.
            for (int i = 0; i < matriz.columnVectors.GetLength(0); i++)
            {
                strBld.Append(matriz.columnNames[i]);
                for (int j = 0; j < dimension; j++)
                {
                    strBld.Append("\t" + matriz.columnVectors[i, j].ToString("N4", ci));
                }
                strBld.Append(Environment.NewLine);
            }
            if (!transposed)
                termVectors = strBld.ToString();
            else
                docVectors = strBld.ToString();

            strBld = new StringBuilder();
            dimensionHeader = "";

            for (int dim = 1; dim <= dimension; dim++) //print U
            {
                dimensionHeader += "\tdimension" + dim;
            }

            // Same layout for U, whose rows follow rowNames; after a transpose these are ngrams,
            // so this table becomes termVectors.
            if (!transposed)
                strBld.AppendLine("doc" + dimensionHeader);
            else
                strBld.AppendLine("ngram" + dimensionHeader);

            for (int i = 0; i < matriz.rowVectors.GetLength(0); i++)
            {
                strBld.Append(matriz.rowNames[i]);
                for (int j = 0; j < dimension; j++)
                {
                    strBld.Append("\t" + matriz.rowVectors[i, j].ToString("N4", ci));
                }
                strBld.Append(Environment.NewLine);
            }
            if (!transposed)
                docVectors = strBld.ToString();
            else
                termVectors = strBld.ToString();
        }

        /// <summary>
        /// Apply the algorithm
        /// </summary> 
        /// <param name="singularValues">Latent dimensions with corresponding singular value, should be only two dimensions</param>
        /// <param name="termVectors">The matrix for term vectors</param>
        /// <param name="docVectors">The matrix for document vectors</param> 
        /// <param name="newTermVectors">The new term vectors in relation to the new distribution of the data</param>
        /// <param name="newDocVectors">The new document vectors in relation to the new distribution of the data</param>        
        public static void GetNewVectorsForBiplot(string singularValues, string termVectors, string docVectors, out string newTermVectors, out string newDocVectors)
        {
            // Parses the text tables written by prepareResult1; the headers "ngram" and "doc"
            // locate the name columns before they are dropped.
            DatasetConversion.ConvertCSVToDataTable(termVectors, out DataTable dtTerm);
            DatasetConversion.ConvertCSVToDataTable(docVectors, out DataTable dtDoc);
            DatasetConversion.ConvertCSVToDataTable(singularValues, out DataTable dtScale);

            Datatable.GetFieldValues(dtTerm, "ngram", out string[] ngrams);
            Datatable.DeleteField(dtTerm, "ngram", out dtTerm);
            Datatable.ConvertTo2DArray(dtTerm, out double[,] term);

            Datatable.GetFieldValues(dtDoc, "doc", out string[] docNames);
            Datatable.DeleteField(dtDoc, "doc", out dtDoc);
            Datatable.ConvertTo2DArray(dtDoc, out double[,] doc);

            // Row 0 of the parsed singular-value table is the values line. Only two-dimensional
            // results are accepted, and each singular value is replaced by its square root.
            Datatable.GetRowValues(dtScale, 0, out double[] scales);
            if (scales.Length != 2) throw new ArgumentException("The number of dimensions should be 2.");
            for (int i = 0; i < scales.Length; i++) scales[i] = Math.Sqrt(scales[i]);

            // Both vector sets are scaled by the square root of Σ. The dot product of a rescaled
            // term and a rescaled document then equals the matching entry of the two-dimensional
            // U·Σ·V'; e.g. a singular value of 4 gives a factor of 2, turning coordinate 0.3 into
            // 0.6.
            term = getNewVectors(term, scales);
            doc = getNewVectors(doc, scales);

            prepareResult2(ngrams, term, docNames, doc, out newTermVectors, out newDocVectors);
        }

        /// <summary>
        /// Get Similarity Docs - Docs
        /// </summary> 
        /// <param name="docID">Document ID</param>
        /// <param name="docVectors">The matrix for document vectors</param> 
        /// <param name="singularValues">Latent dimensions with corresponding singular value</param>
        /// <param name="sortedScores">Document similarity (score for docs)</param>
        public static void GetSimilarityDocDocs(string docID, string docVectors, string singularValues, out Dictionary<string, double> sortedScores)
        {
            DatasetConversion.ConvertCSVToDataTable(docVectors, out DataTable dtDoc);
            DatasetConversion.ConvertCSVToDataTable(singularValues, out DataTable dtScale);

            Datatable.GetFieldValues(dtDoc, "doc", out string[] docNames);
            Datatable.DeleteField(dtDoc, "doc", out dtDoc);
            Datatable.ConvertTo2DArray(dtDoc, out double[,] doc);

            Datatable.GetRowValues(dtScale, 0, out double[] scales);

            // The target is looked up among the document names, and every document, the target
            // included, is scored against it.
            List<double> targetVector = retrieveTargetVector(docID, docNames, doc);
            sortedScores = calculateSimilarityLSA(targetVector, "doc-doc", docNames, doc, scales);
        }

        /// <summary>
        /// Get Similarity Doc - Ngrams
        /// </summary> 
        /// <param name="doc">Document ID</param>
        /// <param name="termVectors">The matrix for term vectors</param> 
        /// <param name="docVectors">The matrix for document vectors</param> 
        /// <param name="singularValues">Latent dimensions with corresponding singular value</param>
        /// <param name="sortedScores">Document-ngram similarity (score for ngrams)</param>
        public static void GetSimilarityDocNgrams(string doc, string termVectors, string docVectors, string singularValues, out Dictionary<string, double> sortedScores)
        {
            DatasetConversion.ConvertCSVToDataTable(termVectors, out DataTable dtTerm);
            DatasetConversion.ConvertCSVToDataTable(docVectors, out DataTable dtDoc);
            DatasetConversion.ConvertCSVToDataTable(singularValues, out DataTable dtScale);

            Datatable.GetFieldValues(dtTerm, "ngram", out string[] ngrams);
            Datatable.DeleteField(dtTerm, "ngram", out dtTerm);
            Datatable.ConvertTo2DArray(dtTerm, out double[,] term);

            Datatable.GetFieldValues(dtDoc, "doc", out string[] docNames);
            Datatable.DeleteField(dtDoc, "doc", out dtDoc);
            Datatable.ConvertTo2DArray(dtDoc, out double[,] docs);

            Datatable.GetRowValues(dtScale, 0, out double[] scales);

            // The target comes from the document table but the scored rows are ngram rows, so the
            // cross-kind weighting with plain singular values applies.
            List<double> targetVector = retrieveTargetVector(doc, docNames, docs);
            sortedScores = calculateSimilarityLSA(targetVector, "doc-ngram", ngrams, term, scales);
        }

        /// <summary>
        /// Get Similarity Ngram - Docs
        /// </summary> 
        /// <param name="ngram">ngram</param>
        /// <param name="termVectors">The matrix for term vectors</param> 
        /// <param name="docVectors">The matrix for document vectors</param> 
        /// <param name="singularValues">Latent dimensions with corresponding singular value</param>
        /// <param name="sortedScores">Ngram-document similarity (score for docs)</param>
        public static void GetSimilarityNgramDocs(string ngram, string termVectors, string docVectors, string singularValues, out Dictionary<string, double> sortedScores)
        {
            DatasetConversion.ConvertCSVToDataTable(termVectors, out DataTable dtTerm);
            DatasetConversion.ConvertCSVToDataTable(docVectors, out DataTable dtDoc);
            DatasetConversion.ConvertCSVToDataTable(singularValues, out DataTable dtScale);

            Datatable.GetFieldValues(dtTerm, "ngram", out string[] ngrams);
            Datatable.DeleteField(dtTerm, "ngram", out dtTerm);
            Datatable.ConvertTo2DArray(dtTerm, out double[,] term);

            Datatable.GetFieldValues(dtDoc, "doc", out string[] docNames);
            Datatable.DeleteField(dtDoc, "doc", out dtDoc);
            Datatable.ConvertTo2DArray(dtDoc, out double[,] doc);

            Datatable.GetRowValues(dtScale, 0, out double[] scales);

            // Mirror of the doc-ngram query: the target is an ngram row and every document row is
            // scored.
            List<double> targetVector = retrieveTargetVector(ngram, ngrams, term);
            sortedScores = calculateSimilarityLSA(targetVector, "ngram-doc", docNames, doc, scales);
        }

        /// <summary>
        /// Get Similarity Ngram - Ngrams
        /// </summary> 
        /// <param name="ngram">ngram</param>
        /// <param name="termVectors">The matrix for term vectors</param> 
        /// <param name="singularValues">Latent dimensions with corresponding singular value</param>
        /// <param name="sortedScores">Ngram-ngram similarity (score for ngrams)</param>
        public static void GetSimilarityNgramNgrams(string ngram, string termVectors, string singularValues, out Dictionary<string, double> sortedScores)
        {
            DatasetConversion.ConvertCSVToDataTable(termVectors, out DataTable dtTerm);
            DatasetConversion.ConvertCSVToDataTable(singularValues, out DataTable dtScale);

            Datatable.GetFieldValues(dtTerm, "ngram", out string[] ngrams);
            Datatable.DeleteField(dtTerm, "ngram", out dtTerm);
            Datatable.ConvertTo2DArray(dtTerm, out double[,] term);

            Datatable.GetRowValues(dtScale, 0, out double[] scales);

            // Both sides come from the ngram table, so the target ngram also appears in its own
            // result.
            List<double> targetVector = retrieveTargetVector(ngram, ngrams, term);
            sortedScores = calculateSimilarityLSA(targetVector, "ngram-ngram", ngrams, term, scales);
        }

        /// <summary>
        /// Scores every row of vectors against targetVector with a dot product weighted per
        /// dimension. Same-kind pairs are weighted by the squared singular value, matching
        /// (UΣ)(UΣ)'; cross pairs are weighted by the singular value once, matching an entry of
        /// UΣV'. targetVector and scales need at least as many entries as vectors has columns.
        /// </summary>
        private static Dictionary<string, double> calculateSimilarityLSA(List<double> targetVector, string type, string[] names, double[,] vectors, double[] scales)
        {
            Dictionary<string, double> tmpDict = new Dictionary<string, double>();
            int dimension;
            double[] vector;
            double sum;
            for (int i = 0; i < vectors.GetLength(0); i++)
            {
                dimension = vectors.GetLength(1);
                vector = new double[dimension];

                for (int j = 0; j < dimension; j++)
                {
                    vector[j] = vectors[i, j];
                }

                sum = 0;
                for (int j = 0; j < dimension; j++)
                {
                    // Example with target [0.5, 0.2], row [0.4, -0.1] and scales [3, 1]: doc-doc
                    // gives 0.5·0.4·9 + 0.2·(-0.1)·1 = 1.78, and doc-ngram gives 0.5·0.4·3 − 0.02
                    // = 0.58. Any other type string matches no case and leaves the score at 0.
                    switch (type)
                    {
                        case "doc-doc":
                        case "ngram-ngram":
                            sum = sum + targetVector[j] * vector[j] * Math.Pow(scales[j], 2);
                            break;
                        case "doc-ngram":
                        case "ngram-doc":
                            sum = sum + targetVector[j] * vector[j] * scales[j];
                            break;
                    }
                }

                // Scores are rounded to five decimals; Add throws ArgumentException if two rows
                // share a name.
                tmpDict.Add(names[i], Math.Round(sum, 5));
            }

            // Entries are copied into a new dictionary in descending score order.
            Dictionary<string, double> sortedScores = new Dictionary<string, double>();
            foreach (KeyValuePair<string, double> item in tmpDict.OrderByDescending(i => i.Value))
            {
                sortedScores.Add(item.Key, item.Value);
            }
            return sortedScores;
        }

        /// <summary>
        /// Multiplies the first two coordinates of every row by the matching scale, in place; the
        /// returned array is the same one passed in, and any further columns are left untouched.
        /// </summary>
        private static double[,] getNewVectors(double[,] vectors, double[] scales)
        {
            for (int i = 0; i < vectors.GetLength(0); i++)
            {
                vectors[i, 0] = vectors[i, 0] * scales[0];
                vectors[i, 1] = vectors[i, 1] * scales[1];
            }
            return vectors;
        }

        /// <summary>
        /// Carries one decomposition from Apply to prepareResult1. The row fields describe the rows
        /// of the decomposed matrix, so after a transpose rowNames and rowVectors refer to ngrams
        /// and the column fields to documents.
        /// </summary>
        public class MatrizLSA
        {
            public string[] columnNames;
            public string[] rowNames;
            public double[] eigenvalues; //eigenvalues (square of scales)
            public double[] variance; //Proportion of Variance
            public double[] cumulative; //Cumulative Proportion
            public double[] scales; //singular values
            public double[,] columnVectors;
            public double[,] rowVectors;
            public double[,] columnCoord;
            public double[,] rowCoord;
        }

        /// <summary>
        /// Writes the rescaled vectors in the same tab-separated layout as prepareResult1: an
        /// "ngram" or "doc" name column, then dimension1 and dimension2.
        /// </summary>
        private static void prepareResult2(string[] ngrams, double[,] termVectors_, string[] docNames, double[,] docVectors_, out string newTermVectors, out string newDocVectors)
        {
            CultureInfo ci = new CultureInfo("en-US");
            string format = "N4";
            StringBuilder strBld = new StringBuilder();
            int dimension = 2;
            strBld = new StringBuilder();
            string dimensionHeader = "";

            for (int dim = 1; dim <= dimension; dim++)
            {
                dimensionHeader += "\tdimension" + dim;
            }

            strBld.AppendLine("ngram" + dimensionHeader);

            for (int i = 0; i < termVectors_.GetLength(0); i++)
            {
                strBld.Append(ngrams[i]);
                for (int j = 0; j < dimension; j++)
                {
                    strBld.Append("\t" + termVectors_[i, j].ToString(format, ci));
                }
                strBld.Append(Environment.NewLine);
            }

            newTermVectors = strBld.ToString();

            strBld = new StringBuilder();
            strBld.AppendLine("doc" + dimensionHeader);

            for (int i = 0; i < docVectors_.GetLength(0); i++)
            {
                strBld.Append(docNames[i]);
                for (int j = 0; j < dimension; j++)
                {
                    strBld.Append("\t" + docVectors_[i, j].ToString(format, ci));
                }
                strBld.Append(Environment.NewLine);
            }

            newDocVectors = strBld.ToString();
        }

        /// <summary>
        /// Returns a copy of the first row whose name equals target exactly. A name not in the list
        /// gives index -1, and the row access then throws IndexOutOfRangeException.
        /// </summary>
        private static List<double> retrieveTargetVector(string target, string[] names, double[,] vectors)
        {
            int index = names.ToList().FindIndex(s => s == target);
            List<double> vector = new List<double>();
            for (int i = 0, dim = vectors.GetLength(1); i < dim; i++)
            {
                vector.Add(vectors[index, i]);
            }
            return vector;
        }
    }
}
