// Stand-in for SharpLearning (not served): SharpLearning.InputOutput.Csv — a separated-values reader with a header line
// that enumerates rows, all columns or only some of them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SharpLearning.InputOutput.Csv
{
    [Serializable]
    public class CsvRow
    {
        public CsvRow(Dictionary<string, int> columnNameToIndex, string[] values)
        {
            ColumnNameToIndex = columnNameToIndex;
            Values = values;
        }

        public Dictionary<string, int> ColumnNameToIndex { get; }
        public string[] Values { get; }

        public string GetValue(string columnName)
        {
            if (!ColumnNameToIndex.TryGetValue(columnName, out int index))
                throw new ArgumentException("The column '" + columnName + "' is not in the file.");
            return Values[index];
        }
    }

    public class CsvParser
    {
        private readonly Func<TextReader> reader;
        private readonly char separator;
        private readonly bool quoteInclosedColumns;
        private readonly bool hasHeader;

        public CsvParser(Func<TextReader> reader, char separator = ',', bool quoteInclosedColumns = false, bool hasHeader = true)
        {
            this.reader = reader;
            this.separator = separator;
            this.quoteInclosedColumns = quoteInclosedColumns;
            this.hasHeader = hasHeader;
        }

        public IEnumerable<CsvRow> EnumerateRows()
        {
            return EnumerateRows(name => true);
        }

        public IEnumerable<CsvRow> EnumerateRows(params string[] columnNames)
        {
            return enumerate(header =>
            {
                foreach (string name in columnNames)
                    if (!header.Contains(name)) throw new ArgumentException("The column '" + name + "' is not in the file.");
                return columnNames;
            });
        }

        public IEnumerable<CsvRow> EnumerateRows(Func<string, bool> selectColumnNames)
        {
            return enumerate(header => header.Where(selectColumnNames).ToArray());
        }

        private IEnumerable<CsvRow> enumerate(Func<string[], string[]> select)
        {
            using (TextReader text = reader())
            {
                string line = text.ReadLine();
                if (line == null) yield break;
                string[] header = split(line);
                if (!hasHeader) header = Enumerable.Range(0, header.Length).Select(i => i.ToString()).ToArray();
                Dictionary<string, int> all = new Dictionary<string, int>();
                for (int i = 0; i < header.Length; i++) all[header[i]] = i;

                string[] selected = select(header);
                int[] positions = selected.Select(name => all[name]).ToArray();
                Dictionary<string, int> index = new Dictionary<string, int>();
                for (int i = 0; i < selected.Length; i++) index[selected[i]] = i;

                if (!hasHeader) yield return new CsvRow(index, positions.Select(p => split(line)[p]).ToArray());
                while ((line = text.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0) continue;
                    string[] values = split(line);
                    if (values.Length != header.Length) throw new InvalidDataException("A row has " + values.Length + " values for " + header.Length + " columns.");
                    yield return new CsvRow(index, positions.Select(p => values[p]).ToArray());
                }
            }
        }

        private string[] split(string line)
        {
            // This stub splits the line at every separator, even inside quotes, so a quoted value
            // that holds the separator becomes several values and the row then fails the
            // column-count check. SharpLearning keeps such a value whole when quoteInclosedColumns
            // is set.
            string[] values = line.Split(separator);
            if (quoteInclosedColumns)
                values = values.Select(v => v.Length >= 2 && v[0] == '"' && v[v.Length - 1] == '"' ? v.Substring(1, v.Length - 2) : v).ToArray();
            return values;
        }
    }
}
