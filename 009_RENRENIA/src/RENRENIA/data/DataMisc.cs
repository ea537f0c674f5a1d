/*
 * Static helpers that reshape data between rectangular and jagged arrays, tab-separated text,
 * dictionaries and DataTable objects, plus a few standalone utilities: a word counter, an MD5 hex
 * digest, a guess at a column's variable type and an XML well-formedness check. Every public
 * method returns its result through out parameters and keeps no state between calls. The
 * tab-separated readers treat the first line as a header. ConvertDocNgramMatrixToDataTable picks
 * one of the two private builders at the bottom, and those builders and the ngram-ngram converter
 * get an empty table from Datatable.Create and then fill its rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace RENRENIA.data
{
    /// <summary>
    /// All members are static, so callers use the class without creating an instance.
    /// </summary>
    public class DataMisc
    {
        public static void Convert2DArrayToJagged(int[,] sourceArray, out int[][] targetArray)
        {
            var lowerBound = sourceArray.GetLowerBound(0);
            var upperBound = sourceArray.GetUpperBound(0);

            // Row and column counts come from the upper bound plus one, so a zero-based 3x4 source
            // gives rows = 3 and columns = 4.
            var rows = upperBound + 1;

            var columnLowerBound = sourceArray.GetLowerBound(1);
            var columnUpperBound = sourceArray.GetUpperBound(1);

            var columns = columnUpperBound + 1;

            targetArray = new int[rows][];

            for (int i = lowerBound; i <= upperBound; i++)
            {
                // Each row gets its own int[columns] array, so every jagged row has the same
                // length as the source's second dimension.
                targetArray[i] = new int[columns];

                for (int j = columnLowerBound; j <= columnUpperBound; j++)
                {
                    targetArray[i][j] = sourceArray[i, j];
                }
            }
        }

        public static void ConvertCSVTo2DArray(string CSV, out string[,] targetArray)
        {
            var rows = CSV.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries); // removeEmptyEntries sometimes is safer to us TrimEnd('\n') to properly convert the CSV to table
            // The first line is the header, so it is not counted as a data row. For
            // "a\tb\n1\t2\n3\t4", rows has 3 entries, rowCount is 2 and columnCount is 2.
            var rowCount = rows.Length - 1;
            // The header is used only to size the columns. A data row with fewer tab fields leaves
            // its trailing cells null.
            var columnCount = rows[0].Split('\t').Length;

            targetArray = new string[rowCount, columnCount];

            for (int i = 1; i < rows.Length; i++)
            {
                var values = rows[i].Split('\t');

                for (int j = 0; j < values.Length; j++)
                {
                    // Data line i is stored at row i - 1 because the header at index 0 is skipped.
                    targetArray[i - 1, j] = values[j];
                }
            }
        }

        public static void ConvertCSVToJagged(string CSV, out string[][] targetArray)
        {
            var rows = CSV.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The header line is dropped. Each data line keeps its own tab-split array, so rows
            // can differ in length.
            targetArray = new string[rows.Length - 1][];

            for (int i = 1; i < rows.Length; i++)
            {
                var values = rows[i].Split('\t');

                targetArray[i - 1] = values;
            }
        }

        public static void ConvertCSVToTable(string CSV, out DataTable dataTable)
        {
            dataTable = new DataTable();

            // Unlike the other text readers, this one also splits on a lone "\r".
            var rows = CSV.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
            // Empty header names produced by consecutive tabs are dropped here, so only named
            // columns are created, all typed as string.
            var headers = rows[0].Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < headers.Length; i++)
            {
                dataTable.Columns.Add(headers[i], Type.GetType("System.String"));
            }

            for (int i = 1; i < rows.Length; i++)
            {
                // Data fields keep empty entries, so an empty field becomes "" in its cell and
                // stays aligned with its header by position.
                var rowValues = rows[i].Split(new[] { "\t" }, StringSplitOptions.None);
                var row = dataTable.NewRow(); // Create a new row for each iteration

                // Exactly as many cells as there are headers are filled from each line.
                for (int j = 0; j < headers.Length; j++)
                {
                    row[j] = rowValues[j];
                }

                dataTable.Rows.Add(row);
            }
        }

        public static void ConvertDictionaryToCSV(Dictionary<string, double> dictionary, string[] fields, out string CSV)
        {
            StringBuilder sb = new StringBuilder();

            foreach (var key in dictionary.Keys)
            {
                // Each entry becomes "key<TAB>value". The double is turned into text by string
                // concatenation, which uses the current culture's number format.
                sb.AppendLine(key + "\t" + dictionary[key]); // Use sb.AppendLine() instead of sb.Append() to ensure proper formatting. - AppendLine method appends the specified string to the current StringBuilder instance, and an end-of-line marker is appended after the appended string.
            }

            CSV = sb.ToString();
            
            // The header line built from fields is added only when at least one entry was written,
            // so an empty dictionary yields "". The field names are not checked against the two
            // columns written.
            if(CSV != "")
            {
                string fieldsLine = string.Join("\t", fields);
                CSV = fieldsLine + Environment.NewLine + CSV;
            }
        }

        public static void ConvertDictionaryToJaggedArray(Dictionary<string, double[]> dictionary, out string[] keys, out double[][] jaggedArray)
        {
            int count = dictionary.Count;
            keys = new string[count];
            jaggedArray = new double[count][];

            int index = 0;
            // keys[i] and jaggedArray[i] come from the same entry in the dictionary's enumeration
            // order. The inner arrays are the dictionary's own array references, so changes to
            // them show through both.
            foreach (var kvp in dictionary)
            {
                keys[index] = kvp.Key;
                jaggedArray[index] = kvp.Value;
                index++;
            }
        }

        public static void ConvertDocNgramMatrixToDataTable(Dictionary<int, Dictionary<string, double>> docNgramMatrix, bool transpose, out DataTable table)
        {
            // When transpose is true the table has one row per ngram and one column per document,
            // named "doc" plus the id. Otherwise it has one row per document, an "ID" column and
            // one column per ngram.
            if (transpose)
            {
                convertFromDocNgramMatrixTranspose(docNgramMatrix, out table);
            }
            else
            {
                convertFromDocNgramMatrix(docNgramMatrix, out table);
            }
        }

        public static void ConvertDoubleJaggedArrayToFloat(double[][] sourceArray, out float[][] targetArray)
        {
            targetArray = new float[sourceArray.Length][];

            for (int i = 0; i < targetArray.Length; i++)
            {
                targetArray[i] = new float[sourceArray[i].Length];

                for (int j = 0; j < targetArray[i].Length; j++)
                {
                    // Each double is rounded to the nearest float, so precision beyond float's
                    // roughly seven significant digits is lost.
                    targetArray[i][j] = Convert.ToSingle(sourceArray[i][j]);
                }
            }
        }

        public static void ConvertFloatJaggedArrayToDouble(float[][] sourceArray, out double[][] targetArray)
        {
            targetArray = new double[sourceArray.Length][];

            for (int i = 0; i < targetArray.Length; i++)
            {
                targetArray[i] = new double[sourceArray[i].Length];

                for (int j = 0; j < targetArray[i].Length; j++)
                {
                    // Widening from float to double keeps every value exactly.
                    targetArray[i][j] = Convert.ToDouble(sourceArray[i][j]);
                }
            }
        }

        public static void ConvertJaggedTo2DArray(int[][] sourceArray, out int[,] targetArray)
        {
            int rows = sourceArray.Length;
            // Grouping rows by length and taking Single requires every row to have the same
            // length. For [[1,2],[3,4]] there is one group, so cols = 2. Rows of different
            // lengths, or an empty source, throw InvalidOperationException.
            int cols = sourceArray.GroupBy(row => row.Length).Single().Key;
            targetArray = new int[rows, cols];

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    targetArray[i, j] = sourceArray[i][j];
                }
            }
        }

        public static void ConvertNgramNgramMatrixToDataTable(Dictionary<string, Dictionary<string, double>> ngramNgramMatrix, out DataTable table)
        {
            // The outer keys supply both the row labels and the column names. "ngram" is taken
            // out, the rest are sorted, and "ngram" is then put first so it becomes the label
            // column.
            var fields = ngramNgramMatrix.Keys.ToList();
            fields.Remove("ngram");
            fields.Sort();
            fields.Insert(0, "ngram");

            Datatable.Create(fields.ToArray(), out table);

            // The label column is removed again so that only real ngram keys are used as rows.
            fields.RemoveAt(0);

            foreach (string row in fields)
            {
                var dr = table.NewRow();

                dr["ngram"] = row;

                foreach (string column in ngramNgramMatrix[row].Keys)
                    dr[column] = ngramNgramMatrix[row][column].ToString();

                table.Rows.Add(dr);
            }
        }

        public static void ConvertStringArrayToDouble(string[] sourceArray, out double[] targetArray)
        {
            // Fixing "." as the decimal separator makes "3.5" parse as 3.5 whatever the machine's
            // culture. Malformed text throws FormatException, and a null entry converts to 0.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            targetArray = new double[sourceArray.Length];

            for (int i = 0; i < sourceArray.Length; i++)
            {
                targetArray[i] = Convert.ToDouble(sourceArray[i], nfi);
            }
        }

        public static void ConvertStringArrayToInteger(string[] sourceArray, out int[] targetArray)
        {
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            targetArray = new int[sourceArray.Length];

            for (int i = 0; i < sourceArray.Length; i++)
            {
                // Convert.ToInt32 accepts only integer text such as "-42". Text like "3.5" throws
                // FormatException, and a null entry gives 0.
                targetArray[i] = Convert.ToInt32(sourceArray[i], nfi);
            }
        }

        public static void CountWords(string text, out int count)
        {
            count = 0;
            if (!string.IsNullOrWhiteSpace(text))
            {
                bool inWord = false;
                ReadOnlySpan<char> span = text.AsSpan();

                // A word is counted when a non-whitespace character follows whitespace or the
                // start of the text. " hello  world\n" gives 2. Null or all-whitespace text leaves
                // count at 0.
                foreach (char c in span)
                {
                    if (char.IsWhiteSpace(c))
                    {
                        if (inWord)
                        {
                            inWord = false;
                        }
                    }
                    else
                    {
                        if (!inWord)
                        {
                            inWord = true;
                            count++;
                        }
                    }
                }
            }
        }

        public static void CreateHashValue(string value, out string hashValue)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The digest is computed over the UTF-8 bytes of value.
                byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(value));
                // BitConverter produces uppercase pairs joined by dashes, such as "9E-10".
                // Removing the dashes leaves a 32-character uppercase hex string.
                hashValue = BitConverter.ToString(hashBytes).Replace("-", string.Empty);
            }
        }

        public static void GetVariableType(List<string> values, out string variableType)
        {
            // The result stays "binary" when the list is empty or every parsable value is "0" or
            // "1".
            variableType = "binary";

            foreach (string value in values)
            {
                // Check if any elements of values are letters. 
                if (value.Any(x => Char.IsLetter(x)) || value.IndexOfAny(new[] { ':', '-', '/' }) != -1)
                {
                    // Any letter, or any ':', '-' or '/', ends the scan at once as categorical.
                    // Because of '-', a negative number such as "-3" is also categorical.
                    variableType = "categorical";
                    return;
                }

                // Check if all values are numeric or decimal.
                if (double.TryParse(value, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US"), out double numValue))
                {
                    if (value.Contains("."))
                    {
                        variableType = "continuous";
                        return;
                    }
                    else if (value != "0" && value != "1")
                    {
                        // Discrete does not return, so a later value can still make the result
                        // categorical or continuous. ["0","1","2"] gives discrete, ["2","2.5"]
                        // gives continuous and ["3","x"] gives categorical.
                        variableType = "discrete";
                    }
                }
            }
        }

        public static void Transpose2DArray(double[,] sourceDoubleArray, out double[,] targetDoubleArray)
        {
            // The dimensions are swapped, so a 2x3 source yields a 3x2 target, and source element
            // [i, j] lands at [j, i].
            var targetArray = new double[sourceDoubleArray.GetLength(1), sourceDoubleArray.GetLength(0)];

            for (int i = 0; i < sourceDoubleArray.GetLength(0); i++)
            {
                for (int j = 0; j < sourceDoubleArray.GetLength(1); j++)
                {
                    targetArray[j, i] = sourceDoubleArray[i, j];
                }
            }

            targetDoubleArray = targetArray;
        }

        public static void Transpose2DArray(int[,] sourceIntArray, out int[,] targetIntArray)
        {
            // Same swap as the double overload: [i, j] goes to [j, i] in an array with swapped
            // dimensions.
            var targetArray = new int[sourceIntArray.GetLength(1), sourceIntArray.GetLength(0)];

            for (int i = 0; i < sourceIntArray.GetLength(0); i++)
            {
                for (int j = 0; j < sourceIntArray.GetLength(1); j++)
                {
                    targetArray[j, i] = sourceIntArray[i, j];
                }
            }

            targetIntArray = targetArray;
        }

        public static void TransposeJaggedArray(double[][] sourceDoubleArray, out double[][] targetDoubleArray)
        {
            int maxLength = 0;

            // Find the length of the longest inner array
            foreach (var innerArray in sourceDoubleArray)
            {
                if (innerArray.Length > maxLength)
                {
                    maxLength = innerArray.Length;
                }
            }

            int outerLength = sourceDoubleArray.Length;

            // Initialize the transposed array with the correct number of rows
            double[][] targetArray = new double[maxLength][];

            // Source rows can differ in length, so short rows are padded. [[1,2,3],[4]] becomes
            // [[1,4],[2,0],[3,0]].
            for (int i = 0; i < maxLength; i++)
            {
                targetArray[i] = new double[outerLength];

                for (int j = 0; j < outerLength; j++)
                {
                    if (i < sourceDoubleArray[j].Length)
                    {
                        targetArray[i][j] = sourceDoubleArray[j][i];
                    }
                    else
                    {
                        targetArray[i][j] = 0; // Default value if inner array doesn't have enough elements
                    }
                }
            }

            targetDoubleArray = targetArray;
        }

        public static void ValidateXml(string xmlContent, out bool valid)
        {
            // Blank input throws instead of returning false, so callers must handle the exception
            // separately from valid = false.
            if (string.IsNullOrWhiteSpace(xmlContent))
            {
                throw new ArgumentException("XML content cannot be null or empty.");
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                // LoadXml only checks that the text is well-formed XML; no schema is applied. Any
                // exception it raises sets valid to false.
                doc.LoadXml(xmlContent);
                valid = true;
            }
            catch
            {
                valid = false;
            }
        }

        private static void convertFromDocNgramMatrix(Dictionary<int, Dictionary<string, double>> docNgramMatrix, out DataTable table)
        {
            // Ngram names from all documents are merged here. Duplicates are detected ignoring
            // case, and the first spelling seen is kept.
            List<string> fields = new List<string>();

            foreach (var doc in docNgramMatrix.Keys)
            {
                foreach (string key in docNgramMatrix[doc].Keys)
                {
                    // A key spelled "ID" in any case is skipped so it cannot clash with the
                    // document id column.
                    if (key.ToUpper() == "ID" || fields.Contains(key, StringComparer.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // add the new ngram
                    fields.Add(key);
                }
            }

            fields.Sort();
            fields.Insert(0, "ID");  // Move ID to the first position

            // this will generate a table with the columns fields
            Datatable.Create(fields.ToArray(), out table);

            fields.RemoveAt(0); // exclude ID first element

            // we add the sorted info to the table
            foreach (var doc in docNgramMatrix.Keys)
            {
                DataRow dr = table.NewRow();
                // The dictionary key of each document becomes the text of its "ID" cell.
                dr["ID"] = doc.ToString();

                foreach (var column in fields)
                {
                    if (docNgramMatrix[doc].ContainsKey(column))
                    {
                        dr[column] = docNgramMatrix[doc][column].ToString();
                    }
                    else
                    {
                        // Ngrams missing from a document are filled with "0", so every cell holds
                        // text.
                        dr[column] = "0";
                    }
                }

                table.Rows.Add(dr);
            }
        }

        private static void convertFromDocNgramMatrixTranspose(Dictionary<int, Dictionary<string, double>> docNgramMatrix, out DataTable table)
        {
            // The document order from Keys sets both the column order and the order in which cells
            // are filled for each ngram row.
            var docs = docNgramMatrix.Keys.ToList();

            // Collect all ngram keys
            List<string> ngramKeys = new List<string>();
            foreach (var doc in docNgramMatrix.Keys)
            {
                foreach (string key in docNgramMatrix[doc].Keys)
                {
                    // Keys are merged ignoring case, as in the non-transposed builder, but "ID" is
                    // not excluded here.
                    if (!ngramKeys.Contains(key, StringComparer.OrdinalIgnoreCase))
                    {
                        ngramKeys.Add(key);
                    }
                }
            }

            ngramKeys.Sort();

            // Columns: Start with "ngram" and add each document ID dynamically
            List<string> columns = docs.Select(i => $"doc{i}").ToList();
            columns.Insert(0, "ngram"); // Insert "ngram" at the start

            // Create the DataTable with dynamic columns
            Datatable.Create(columns.ToArray(), out table);

            // Populate rows with ngram data
            foreach (string ngram in ngramKeys)
            {
                DataRow dr = table.NewRow();
                dr["ngram"] = ngram;

                foreach (var doc in docs)
                {
                    if (docNgramMatrix[doc].ContainsKey(ngram))
                    {
                        dr["doc" + doc] = docNgramMatrix[doc][ngram].ToString();
                    }
                    else
                    {
                        dr["doc" + doc] = "0";
                    }
                }

                table.Rows.Add(dr);
            }
        }
    }
}
