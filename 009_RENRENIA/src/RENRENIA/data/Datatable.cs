using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace RENRENIA.data
{
    /// <summary>
    /// To create, query and convert data tables.
    /// </summary>
    public static class Datatable
    {
        /// <summary>
        /// To create a table with one text field per name.
        /// </summary>
        public static void Create(string[] fieldNames, out DataTable table)
        {
            table = new DataTable();
            foreach (string fieldName in fieldNames)
                table.Columns.Add(fieldName, typeof(string));
        }

        /// <summary>
        /// To copy a table with a first field "ID" numbered from 1.
        /// </summary>
        public static void InsertIDFieldandValues(DataTable input, out DataTable output)
        {
            output = input.Copy();
            output.Columns.Add("ID", typeof(string)).SetOrdinal(0);
            for (int i = 0; i < output.Rows.Count; i++)
                output.Rows[i]["ID"] = (i + 1).ToString();
        }

        /// <summary>
        /// To copy a table with a last field filled with the given values.
        /// </summary>
        public static void InsertFieldandValues(DataTable input, string fieldName, string[] values, out DataTable output)
        {
            output = input.Copy();
            output.Columns.Add(fieldName, typeof(string));
            for (int i = 0; i < output.Rows.Count && i < values.Length; i++)
                output.Rows[i][fieldName] = values[i];
        }

        /// <summary>
        /// To convert a table to tab-separated text with a header line.
        /// </summary>
        public static void ConvertToString(DataTable table, out string text)
        {
            GetFieldNames(table, out string[] fieldNames);
            text = string.Join("\t", fieldNames) + Environment.NewLine
                + string.Concat(table.Rows.Cast<DataRow>().Select(row => string.Join("\t", row.ItemArray) + Environment.NewLine));
        }

        public static void GetFieldNames(DataTable table, out string[] fieldNames)
        {
            fieldNames = table.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();
        }

        public static void GetFieldValues(DataTable table, string fieldName, out string[] values)
        {
            values = table.Rows.Cast<DataRow>().Select(row => row[fieldName].ToString()).ToArray();
        }

        public static void GetRowValues(DataTable table, int rowIndex, out double[] values)
        {
            values = table.Rows[rowIndex].ItemArray.Select(toDouble).ToArray();
        }

        /// <summary>
        /// To copy a table without the given field.
        /// </summary>
        public static void DeleteField(DataTable input, string fieldName, out DataTable output)
        {
            output = input.Copy();
            output.Columns.Remove(fieldName);
        }

        public static void ConvertTo2DArray(DataTable table, out double[,] values)
        {
            values = new double[table.Rows.Count, table.Columns.Count];
            for (int i = 0; i < table.Rows.Count; i++)
                for (int j = 0; j < table.Columns.Count; j++)
                    values[i, j] = toDouble(table.Rows[i][j]);
        }

        public static void ConvertToJaggedArray(DataTable table, out double[][] values)
        {
            ConvertToJaggedArray(table, new string[0], out values);
        }

        public static void ConvertToJaggedArray(DataTable table, out int[][] values)
        {
            ConvertToJaggedArray(table, out double[][] doubles);
            values = doubles.Select(row => row.Select(value => (int)Math.Round(value)).ToArray()).ToArray();
        }

        /// <summary>
        /// To convert the values of a table to numbers, leaving out the named fields.
        /// </summary>
        public static void ConvertToJaggedArray(DataTable table, string[] excludedFields, out double[][] values)
        {
            int[] ordinals = table.Columns.Cast<DataColumn>().Where(column => !excludedFields.Contains(column.ColumnName)).Select(column => column.Ordinal).ToArray();
            values = table.Rows.Cast<DataRow>().Select(row => ordinals.Select(j => toDouble(row[j])).ToArray()).ToArray();
        }

        public static void GetTopRecords(DataTable input, int count, out DataTable output)
        {
            output = input.Clone();
            foreach (DataRow row in input.Rows.Cast<DataRow>().Take(count))
                output.ImportRow(row);
        }

        public static void Clear(DataTable table)
        {
            table.Clear();
            table.Dispose();
        }

        private static double toDouble(object value)
        {
            return value is DBNull || value.ToString() == "" ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
