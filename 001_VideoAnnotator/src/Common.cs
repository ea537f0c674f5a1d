/*
 * Turns grid contents into DataTables, merges visual and linguistic marker tables into one
 * six-column table, and writes any table as tab-separated text. The merge reads the Start, End,
 * Label and Comment columns by name, plus Text for linguistic rows, so its input tables must carry
 * those columns, for example tables built from grids with those column names. None of the methods
 * keep state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace VideoAnnotator
{
    public class Common
    {
        /// <summary>
        /// Adds one table column per grid column, with the grid column's Name and its ValueType, or
        /// string when ValueType is null. Cells can then be copied by index in the same order.
        /// </summary>
        static public DataTable GetDataTableFromGrid(System.Windows.Forms.DataGridView grid)
        {
            DataTable dataTable = new DataTable();
            foreach (System.Windows.Forms.DataGridViewColumn column in grid.Columns)
                dataTable.Columns.Add(column.Name, column.ValueType != null ? column.ValueType : typeof(string));

            foreach (DataGridViewRow row in grid.Rows)
            {
                // Skips the placeholder row that the grid shows for entering a new row.
                if (!row.IsNewRow)
                {
                    DataRow dataRow = dataTable.NewRow();
                    for (int i = 0; i < grid.Columns.Count; ++i)
                    {
                        // Empty cells are stored as DBNull, the DataTable's marker for a missing
                        // value.
                        if (row.Cells[i].Value != null)
                            dataRow[i] = row.Cells[i].Value;
                        else
                            dataRow[i] = DBNull.Value;
                    }
                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// All visual rows come first, then all linguistic rows, each group in its input order. A
        /// missing source column makes the row indexer throw.
        /// </summary>
        public static DataTable MergeDataTablesFromGridViews(DataTable dtVisualMarkers, DataTable dtLinguisticMarkers)
        {
            DataTable mergedTable = new DataTable();
            mergedTable.Columns.Add("Start", typeof(string));
            mergedTable.Columns.Add("End", typeof(string));
            mergedTable.Columns.Add("Type", typeof(string));
            mergedTable.Columns.Add("Label", typeof(string));
            mergedTable.Columns.Add("Text", typeof(string));
            mergedTable.Columns.Add("Comment", typeof(string));
            // Suspends notifications, index upkeep and constraints while the rows are added in
            // bulk. EndLoadData restores them.
            mergedTable.BeginLoadData();

            foreach (DataRow row in dtVisualMarkers.Rows)
            {
                DataRow newRow = mergedTable.NewRow();
                newRow["Start"] = row["Start"];
                newRow["End"] = row["End"];
                newRow["Type"] = "Visual";
                newRow["Label"] = row["Label"];
                // Visual markers have no text, so their Text cell stays empty.
                newRow["Text"] = DBNull.Value;
                newRow["Comment"] = row["Comment"];
                mergedTable.Rows.Add(newRow);
            }

            foreach (DataRow row in dtLinguisticMarkers.Rows)
            {
                DataRow newRow = mergedTable.NewRow();
                newRow["Start"] = row["Start"];
                newRow["End"] = row["End"];
                newRow["Type"] = "Linguistic";
                newRow["Label"] = row["Label"];
                newRow["Text"] = row["Text"];
                newRow["Comment"] = row["Comment"];
                mergedTable.Rows.Add(newRow);
            }

            mergedTable.EndLoadData();
            return mergedTable;
        }

        /// <summary>
        /// Output is tab-separated: a header line of column names, then one line per row, and every
        /// line ends with a newline.
        /// </summary>
        public static string SaveDataTableAsCSV(DataTable table)
        {
            StringBuilder sb = new StringBuilder();

            // Add headers
            for (int i = 0; i < table.Columns.Count; i++)
            {
                sb.Append(table.Columns[i].ColumnName);
                if (i < table.Columns.Count - 1)
                    sb.Append('\t');
            }
            sb.AppendLine(); // End headers

            // Process each row
            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    object item = row[i];
                    string cellValue;
                    // Hours, minutes, seconds and milliseconds, so 1 minute 5.25 seconds becomes
                    // "00:01:05.250". The hh part holds only the hours component, so whole days
                    // are dropped.
                    if (item is TimeSpan ts)
                    {
                        cellValue = ts.ToString(@"hh\:mm\:ss\.fff", CultureInfo.InvariantCulture);
                    }
                    else if (item is double d)
                    {
                        // Invariant culture keeps a dot as the decimal separator, so 2.5 is
                        // written "2.5" under any locale.
                        cellValue = d.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Tabs and line breaks become spaces so a value cannot split a column or a
                        // row. DBNull and null are written as empty text.
                        cellValue = (item?.ToString() ?? string.Empty).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
                    }

                    sb.Append(cellValue);
                    if (i < table.Columns.Count - 1)
                        sb.Append('\t');
                }
                sb.AppendLine(); // Move to next line after the row
            }

            return sb.ToString();
        }
    }
}
