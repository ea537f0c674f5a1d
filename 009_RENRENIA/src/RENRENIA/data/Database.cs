using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Accord.Statistics.Distributions.Univariate;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace RENRENIA.data
{
    /// @brief Provides methods to perform operations on SQLite database.
    public class Database
    {
        /// @brief Checks the name of a table in a database.
        /// @param tableName Name of the table to be created.
        /// @param tables Tables in the database.
        /// @param valid Output parameter. True if the name is valid, false otherwise.
        public static void CheckTableName(string tableName, List<string> tables, out bool valid)
        {
            // Verificar que el nombre de la tabla no contenga espacios.
            if (tableName.Contains(" "))
            {
                // Only the space character is checked here; other whitespace is left to the
                // pattern.
                throw new ArgumentException("No whitespace can be used in the table name.");
            }

            // Verificar que el nombre de la tabla comience con una letra minúscula y que solo contenga caracteres alfanuméricos y guion bajo.
            Match valid_1 = Regex.Match(tableName, @"\b[a-z][a-zA-Z0-9_]*\b");
            if (!valid_1.Success)
            {
                throw new ArgumentException("Invalid name for the new table. Only alphanumerical" +
                    " characters and the underscore are allowed." +
                    " Moreover, the first character must be a lowercase letter.");
            }

            // Validar que la tabla no se encuentre ya en la base de datos.
            if (tables.Contains(tableName))
            {
                throw new ArgumentException("The name of the new table already exists.");
            }
            // valid is never set to false, because every rejection throws ArgumentException
            // instead.
            valid = true;
        }

        /// @brief Creates a database.
        /// @param fileName Name of the file of the database to be created.
        public static void CreateDatabase(string fileName)
        {
            // Create the file
            SQLiteConnection.CreateFile(fileName);
        }

        /// @brief Executes a SQL query in the database.
        /// @param database File of the existing database.
        /// @param sqlCommand SQL command.
        /// @param result Output parameter. ok or error message.
        public static void ExecuteNonQuery(string database, string sqlCommand, out string result)
        {
            // The command runs inside a transaction. If it throws, Commit is skipped and disposing
            // the transaction discards the change. Because failures surface as exceptions, result
            // is only ever "OK".
            using (var conn = new SQLiteConnection("Data Source=" + database + ";Version=3;"))
            {
                conn.Open();
                using (var tr = conn.BeginTransaction())
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.Transaction = tr;
                        cmd.CommandText = sqlCommand;
                        cmd.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
                conn.Close();
            }
            result = "OK";
        }

        /// @brief Checks whether a table exists in the database.
        /// @param database Name of the file of the database.
        /// @param tableName Name of the table.
        /// @param exists Output parameter. True if the table exists, false otherwise.
        public static void ExistsTable(string database, string tableName, out bool exists)
        {
            List<string> tableNames;
            GetTableNames(database, out tableNames);
            // The input name is lowercased because GetTableNames lowercases every name, which
            // makes the comparison case-insensitive.
            exists = tableNames.Contains(tableName.ToLower());
        }

        /// @brief Gets the names of the tables of a database.
        /// @param database Name of the file of the database.
        /// @param tableNames Output parameter. Names of the tables in the database.
        public static void GetTableNames(string database, out List<string> tableNames)
        {
            tableNames = new List<string>();
            string sqlCommand = "Select name " +
                        "From sqlite_master " +
                        "where type='table' " +
                        "order by name";
            DataTable res;
            try
            {
                // SelectFromDatabase throws ArgumentException when there are no rows. A database
                // without tables therefore yields an empty list here.
                SelectFromDatabase(database, sqlCommand, out res);
            }
            catch (ArgumentException)
            {
                return;
            }
            foreach (DataRow row in res.Rows)
            {
                tableNames.Add(row["name"].ToString().ToLower());
            }
        }

        /// @brief Inserts a dataset as a table in the database.
        /// @param fileName Name of the file of the dataset.
        /// @param database Name of the file of the database.
        /// @param tableName Name of the table to be created in the database.
        /// @param result Output parameter. ok or error message.
        public static void InsertDatasetAsTable(string fileName, string database, string tableName, out string result)
        {
            DataTable table;
            Files.ReadDataTable(fileName, out table);
            InsertDataTable(table, database, tableName, out result);
        }

        /// @brief Inserts a data table as a table in the database.
        /// @param table Data table.
        /// @param database Name of the file of the database.
        /// @param tableName Name of the table to be created in the database.
        /// @param result Output parameter. ok or error message.
        public static void InsertDataTable(DataTable table, string database, string tableName, out string result)
        {
            // Create table in database.
            using (var conn = new SQLiteConnection("Data Source=" + database + ";Version=3;"))
            {
                // The CREATE TABLE is committed before any rows are written, on a separate
                // connection. A failure during insertion leaves the new table in place.
                conn.Open();
                using (var tr = conn.BeginTransaction())
                {
                    createTableInDatabase(conn, tr, table, tableName);
                    tr.Commit();
                }
                conn.Close();
            }

            // Insert data in the table.
            insertDataInDatabase(table, database, tableName);
            result = "OK";
        }

        /// @brief Selects all content of a SQLite database according to a query.
        /// @param database File of the existing database.
        /// @param sqlCommand SQL command.
        /// @param dataTable Output parameter. Data retrieved from the database.
        public static void SelectFromDatabase(string database, string sqlCommand, out DataTable dataTable)
        {
            // Recuperar la información de la base de datos.
            dataTable = new DataTable();
            dataTable.TableName = "dataTable";

            // Registrar funciones en la base de datos
            SQLiteFunction.RegisterFunction(typeof(Exp));
            // Registration happens before the connection opens. This lets the query below call
            // Exp, Log2, Log10, Pow, Sqrt, Rand, RandNorm and RegExp.
            SQLiteFunction.RegisterFunction(typeof(Log2));
            SQLiteFunction.RegisterFunction(typeof(Log10));
            SQLiteFunction.RegisterFunction(typeof(Pow));
            SQLiteFunction.RegisterFunction(typeof(Sqrt));
            SQLiteFunction.RegisterFunction(typeof(Rand));
            SQLiteFunction.RegisterFunction(typeof(RandNorm));
            SQLiteFunction.RegisterFunction(typeof(RegExp));


            using (var conn = new SQLiteConnection("Data Source=" + database + ";Version=3;"))
            {
                conn.Open();
                using (var tr = conn.BeginTransaction())
                {
                    // Recuperar dataset de la tabla.
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.Transaction = tr;
                        cmd.CommandText = sqlCommand;
                        using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                            da.Fill(dataTable);
                    }
                    tr.Commit();
                }
                conn.Close();
            }

            // Manejar la devolución de vacíos o nulos.
            if (dataTable == null)
            {
                throw new ArgumentException("No table was created.");
            }
            // An empty result is reported as ArgumentException rather than an empty table.
            // GetTableNames relies on this.
            if (dataTable.Rows.Count == 0)
            {
                throw new ArgumentException("No records were found!!!");
            }
        }

        /// @brief Creates a table in the SQLite database.
        /// @param conn SQLite connection.
        /// @param tr SQLite transaction.
        /// @param table Data table.
        /// @param tablename Name of the table to be created in the database.
        /// @return The result of the method. OK.
        private static string createTableInDatabase(SQLiteConnection conn, SQLiteTransaction tr, DataTable table, string tablename)
        {
            int numColumns = table.Columns.Count;
            // Tables with more than 1,500 columns are rejected before any SQL runs.
            if (numColumns > 1500)
            {
                throw new ArgumentException("The number of columns should be lower than 1,500.");
            }
            string query2 = "";
            for (int col = 0; col < numColumns; col++)
            {
                List<string> data = new List<string>();
                foreach (DataRow row in table.Rows)
                {
                    data.Add(row[col].ToString());
                }
                string type;
                DataMisc.GetVariableType(data, out type);
                switch (type)
                {
                    case "continuous":
                        type = "DOUBLE";
                        break;
                    case "discrete":
                        type = "INTEGER";
                        break;
                    case "binary":
                        type = "INTEGER";
                        break;
                    case "categorical":
                        // OfType<string> skips non-string cells such as DBNull. If a column has no
                        // string values, Max throws InvalidOperationException. For values "ab" and
                        // "abcd" the type is VARCHAR(4). SQLite gives this TEXT affinity and does
                        // not enforce the length.
                        int maxLength = table.AsEnumerable()
                                         .Select(row => row[col])
                                         .OfType<string>()
                                         .Max(val => val.Length);
                        type = "VARCHAR(" + maxLength.ToString() + ")";
                        break;
                    default:
                        break;
                }
                if (query2 == "")
                {
                    // Column names go in brackets with "]" doubled, so a name containing "]" still
                    // parses as one identifier.
                    query2 = "[" + table.Columns[col].ColumnName.Replace("]", "]]") + "] " + type;
                }
                else
                {
                    query2 += ", [" + table.Columns[col].ColumnName.Replace("]", "]]") + "] " + type;
                }
            }
            using (var cmd = conn.CreateCommand())
            {

                cmd.Transaction = tr;
                // The table name is double-quoted, with embedded quotes doubled.
                cmd.CommandText = "CREATE TABLE \"" + tablename.Replace("\"", "\"\"") + "\" (" + query2 + ")";
                cmd.ExecuteNonQuery();
            }
            return "OK";
        }

        /// @brief Inserts the rows of data of a table in the database.
        /// @param table DataTable with new records to insert.
        /// @param database Name of the database file.
        /// @param tablename Name of the table to which the records will be added.
        /// @return Result of the operation OK or an error message.
        private static string insertDataInDatabase(DataTable table, string database, string tablename)
        {
            using (var conn = new SQLiteConnection("Data Source=" + database + ";Version=3;"))
            {
                conn.Open();
                using (var tr = conn.BeginTransaction())
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        // Insert data using parameters.
                        Datatable.GetFieldNames(table, out string[] fields);
                        string fieldNames = "";
                        foreach (string field in fields)
                        {
                            if (fieldNames == "")
                            {
                                fieldNames = "[" + field.Replace("]", "]]") + "]";
                            }
                            else
                            {
                                fieldNames += ", [" + field.Replace("]", "]]") + "]";
                            }
                        }
                        int numColumns = table.Columns.Count;
                        foreach (DataRow row in table.Rows)
                        {
                            string variables = "";
                            // Parameters are cleared for each row. @p0..@pN-1 line up with the
                            // columns by position, in the same order as fieldNames.
                            cmd.Parameters.Clear();
                            for (int i = 0; i < numColumns; i++)
                            {
                                string columnName = "@p" + i.ToString();
                                // Every value is bound as text. SQLite's column affinity converts
                                // numeric text when storing it in DOUBLE or INTEGER columns.
                                string value = row[i].ToString();
                                if (i == numColumns - 1)
                                {
                                    variables += columnName;
                                }
                                else
                                {
                                    variables += columnName + ", ";
                                }
                                cmd.Parameters.AddWithValue(columnName, value);
                            }
                            cmd.Prepare();
                            cmd.CommandText = "INSERT INTO \"" + tablename.Replace("\"", "\"\"") + "\" (" + fieldNames + ") VALUES (" + variables + ")";
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // All rows are committed together, so a failing row leaves none of this batch
                    // stored.
                    tr.Commit();
                }
                conn.Close();
            }
            return "OK";
        }





        /// @brief Custom function to calculate the exponential.
        [SQLiteFunction(Name = "Exp", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Exp : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                // Arguments are parsed with the current culture. Non-numeric input throws
                // FormatException.
                return Math.Exp(Double.Parse(args[0].ToString()));
            }
        }

        /// @brief Custom function to calculate the base 2 logarithm from a value.
        [SQLiteFunction(Name = "Log2", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Log2 : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                // 0 gives -Infinity and negative values give NaN.
                return Math.Log(Double.Parse(args[0].ToString()), 2);
            }
        }

        /// @brief Custom function to calculate the base 10 logarithm from a value.
        [SQLiteFunction(Name = "Log10", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Log10 : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                return Math.Log(Double.Parse(args[0].ToString()), 10);
            }
        }

        /// @brief Custom function to calculate power.
        [SQLiteFunction(Name = "Pow", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Pow : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                return Math.Pow(Double.Parse(args[0].ToString()), Double.Parse(args[1].ToString()));
            }
        }

        /// @brief Custom function to calculate the square root
        [SQLiteFunction(Name = "Sqrt", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Sqrt : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                // A negative argument gives NaN.
                return Math.Sqrt(double.Parse(args[0].ToString()));
            }
        }

        /// @brief Custom function to generate a set of random integer numbers.
        [SQLiteFunction(Name = "Rand", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class Rand : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                // The arguments are (min, max, count). Random.Next excludes max, and each argument
                // must fit in a short. Rand(1, 7, 3) returns three values from 1 to 6, joined by
                // newlines into one text value.
                int[] arr = new int[Convert.ToInt16(args[2].ToString())];
                Random random = new Random();
                int i;
                for (i = 0; i < arr.Length; i++)
                {
                    arr[i] = random.Next(Convert.ToInt16(args[0].ToString()), Convert.ToInt16(args[1].ToString()));
                }
                string[] array1 = Array.ConvertAll(arr, element => element.ToString());
                return String.Join(Environment.NewLine, array1);
            }
        }

        /// @brief Custom function to generate random values from a normal distribution.
        [SQLiteFunction(Name = "RandNorm", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class RandNorm : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                var culture = new System.Globalization.CultureInfo("en-US");
                NormalDistribution zd = new NormalDistribution();
                // The count must fit in a short. Each value uses N4 en-US formatting, so it has
                // four decimals and a "," thousands separator.
                string[] array1 = Array.ConvertAll(zd.Generate(Convert.ToInt16(args[0].ToString())), element => element.ToString("N4", culture));
                return String.Join(Environment.NewLine, array1);
            }
        }

        /// @brief Custom function to identify if a text matches a regular expression.
        [SQLiteFunction(Name = "RegExp", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class RegExp : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                // When the third argument is true, the result is every match joined by spaces.
                // RegExp('a1b22', '\d+', 1) gives "1 22". When it is false, the result is only
                // whether the pattern matches.
                if (Convert.ToBoolean(args[2]))
                {
                    StringBuilder matches = new StringBuilder();
                    foreach (Match match in Regex.Matches(args[0].ToString(), args[1].ToString()))
                    {
                        matches.Append(match.Value + " ");
                    }
                    return matches.ToString().Trim();
                }
                else
                {
                    return Regex.IsMatch(args[0].ToString(), args[1].ToString());
                }
            }
        }
    }
}
