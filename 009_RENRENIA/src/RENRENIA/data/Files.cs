using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RENRENIA.data
{
    /// <summary>
    /// To read the files that the library and its programs work with. Text is read as ISO-8859-1, the encoding that Editor.Save writes.
    /// </summary>
    public static class Files
    {
        private static readonly Encoding encoding = Encoding.GetEncoding("iso-8859-1");

        /// <summary>
        /// To read the whole text of a file.
        /// </summary>
        public static void ReadText(string fileName, out string text)
        {
            text = File.ReadAllText(fileName, encoding);
        }

        /// <summary>
        /// To read the texts of all the files of a folder, in the order of Directory.GetFiles.
        /// </summary>
        public static void ReadTexts(string folder, out string[] texts)
        {
            ReadTexts(folder, out texts, out _);
        }

        /// <summary>
        /// To read the texts of all the files of a folder and their names, in the order of Directory.GetFiles.
        /// </summary>
        public static void ReadTexts(string folder, out string[] texts, out string[] fileNames)
        {
            string[] files = Directory.GetFiles(folder);
            texts = files.Select(file => File.ReadAllText(file, encoding)).ToArray();
            fileNames = files.Select(Path.GetFileName).ToArray();
        }

        /// <summary>
        /// To read the lines of a text file, trimmed; empty lines are left out.
        /// </summary>
        public static void ReadLines(string fileName, out List<string> lines)
        {
            lines = File.ReadAllLines(fileName, encoding).Select(line => line.Trim()).Where(line => line != "").ToList();
        }

        /// <summary>
        /// To read a tab-separated file whose first line holds the field names into a table of text fields.
        /// </summary>
        public static void ReadDataTable(string fileName, out DataTable table)
        {
            string[] lines = File.ReadAllLines(fileName, encoding).Where(line => line.Trim() != "").ToArray();
            Datatable.Create(lines[0].Split('\t'), out table);
            table.BeginLoadData();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] values = lines[i].Split('\t');
                DataRow row = table.NewRow();
                for (int j = 0; j < table.Columns.Count && j < values.Length; j++)
                    row[j] = values[j];
                table.Rows.Add(row);
            }
            table.EndLoadData();
        }

        /// <summary>
        /// To read the instances of a tab-separated file, one dictionary (field name to value) per instance.
        /// </summary>
        public static void ReadNewInstances(string fileName, out List<Dictionary<string, string>> instances)
        {
            ReadDataTable(fileName, out DataTable table);
            instances = new List<Dictionary<string, string>>();
            foreach (DataRow row in table.Rows)
                instances.Add(table.Columns.Cast<DataColumn>().ToDictionary(column => column.ColumnName, column => row[column].ToString()));
        }

        /// <summary>
        /// To read an embedding model in word2vec text format (an optional header line "count dimensions", then a term and its values per line).
        /// </summary>
        public static void ReadEmbeddingModel(string fileName, out string[] terms, out double[][] vectors)
        {
            List<string> termList = new List<string>();
            List<double[]> vectorList = new List<double[]>();
            foreach (string line in File.ReadLines(fileName, encoding))
            {
                string[] values = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (values.Length < 3) continue;
                termList.Add(values[0]);
                vectorList.Add(values.Skip(1).Select(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray());
            }
            terms = termList.ToArray();
            vectors = vectorList.ToArray();
        }

        /// <summary>
        /// To list the files of a folder whose name matches a regular expression.
        /// </summary>
        public static void GetFilesFromDirectory(string folder, string regex, out List<string> files)
        {
            files = Directory.GetFiles(folder).Where(file => Regex.IsMatch(Path.GetFileName(file), regex)).ToList();
        }

        /// <summary>
        /// To convert the bytes of a file to Base64.
        /// </summary>
        public static void ConvertToBase64(string fileName, out string base64)
        {
            base64 = Convert.ToBase64String(File.ReadAllBytes(fileName));
        }
    }
}
