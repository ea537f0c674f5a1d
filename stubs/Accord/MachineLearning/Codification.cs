// Stand-in for Accord.NET (not served): Accord.Statistics.Filters.Codification, which turns the labels of a table column
// into the codes 0..k-1 (in order of first appearance) and back.
using System.Collections.Generic;
using System.Data;

namespace Accord.Statistics.Filters
{
    public class Codification
    {
        private readonly Dictionary<string, Options> columns = new Dictionary<string, Options>();

        public Codification(DataTable data, params string[] columnNames)
        {
            foreach (string columnName in columnNames)
            {
                Options options = new Options(columnName);
                foreach (DataRow row in data.Rows)
                    options.Add(row[columnName].ToString());
                columns[columnName] = options;
            }
        }

        public Options this[string columnName] => columns[columnName];

        public int Transform(string columnName, string value)
        {
            Options options = columns[columnName];
            if (!options.Mapping.TryGetValue(value, out int code))
                throw new KeyNotFoundException("The value '" + value + "' was not seen in column '" + columnName + "'.");
            return code;
        }

        public string Revert(string columnName, int code)
        {
            return columns[columnName].Symbols[code];
        }

        public class Options
        {
            internal readonly Dictionary<string, int> Mapping = new Dictionary<string, int>();
            internal readonly List<string> Symbols = new List<string>();

            internal Options(string columnName)
            {
                ColumnName = columnName;
            }

            public string ColumnName { get; }

            public int NumberOfSymbols => Symbols.Count;

            internal void Add(string value)
            {
                if (Mapping.ContainsKey(value)) return;
                Mapping.Add(value, Symbols.Count);
                Symbols.Add(value);
            }
        }
    }
}
