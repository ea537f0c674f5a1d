using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace demo
{
    internal static class Common
    {
        /// <summary>
        /// To read an attribute of the settings file QueryBuilder_settings.txt in the application folder
        /// (lines "attribute value", one separator character). A relative folder is taken from the application folder.
        /// </summary>
        /// <param name="attribute"> Name of the attribute. </param>
        /// <returns> The value of the attribute, or "" when it is not in the file. </returns>
        public static string readSetting(string attribute)
        {
            string value = "";
            foreach (string line in File.ReadAllLines(Path.Combine(Program.appDirectory, "QueryBuilder_settings.txt")))
            {
                if (line.StartsWith(attribute) && line.Length > attribute.Length)
                {
                    value = line.Substring(attribute.Length + 1).Trim();
                    break;
                }
            }
            return value == "" ? value : Path.Combine(Program.appDirectory, value);
        }

        /// <summary>
        /// To load a tab-separated file (first line: field names) into a table of an in-memory SQLite database.
        /// A field whose values are all numbers (without leading zeros) is an INTEGER or REAL field; any other, a TEXT field.
        /// </summary>
        /// <param name="csvFile"> Tab-separated file, ISO-8859-1. </param>
        /// <param name="tableName"> Name of the table. </param>
        /// <returns> The open connection to the database. </returns>
        public static SQLiteConnection createDBConnection(string csvFile, string tableName)
        {
            string[] lines = File.ReadAllLines(csvFile, Encoding.GetEncoding("iso-8859-1")).Where(line => line.Trim() != "").ToArray();
            string[] fields = lines[0].Split('\t');
            string[][] rows = lines.Skip(1).Select(line => line.Split('\t')).ToArray();

            string[] types = new string[fields.Length];
            for (int j = 0; j < fields.Length; j++)
            {
                string[] values = rows.Select(row => j < row.Length ? row[j] : "").ToArray();
                bool numeric = values.Length > 0 && values.All(v => double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out _) && !(v.Length > 1 && v.StartsWith("0") && !v.StartsWith("0.")));
                types[j] = !numeric ? "TEXT" : values.All(v => long.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out _)) ? "INTEGER" : "REAL";
            }

            SQLiteConnection conn = new SQLiteConnection("Data Source=:memory:");
            conn.Open();
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = $"create table {tableName} (" + string.Join(", ", fields.Select((f, j) => $"[{f}] {types[j]}")) + ")";
                cmd.ExecuteNonQuery();
            }

            using (SQLiteTransaction tr = conn.BeginTransaction())
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = $"insert into {tableName} values (" + string.Join(", ", fields.Select((f, j) => "@p" + j)) + ")";
                for (int j = 0; j < fields.Length; j++)
                    cmd.Parameters.Add(new SQLiteParameter("@p" + j));
                foreach (string[] row in rows)
                {
                    for (int j = 0; j < fields.Length; j++)
                        cmd.Parameters[j].Value = j < row.Length ? (object)row[j] : DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
                tr.Commit();
            }

            return conn;
        }

        /// <summary>
        /// To run a query and read its rows one by one.
        /// </summary>
        public static SQLiteDataReader createDataReader(SQLiteConnection conn, string query)
        {
            SQLiteCommand cmd = new SQLiteCommand(query, conn);
            return cmd.ExecuteReader();
        }

        /// <summary>
        /// To run a query and read all its rows into a table.
        /// </summary>
        public static DataTable readDataTable(SQLiteConnection conn, string query)
        {
            DataTable dt = new DataTable();
            using (SQLiteDataReader dr = createDataReader(conn, query))
                dt.Load(dr);
            return dt;
        }
    }
}
