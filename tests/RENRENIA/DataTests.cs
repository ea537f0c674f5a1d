/*
 * Creates a project database file in a new folder, loads a tab-separated word list into it as
 * table "words", and queries it with SQL that calls Sqrt and RegExp. The table must be inserted
 * before the select, and its name is confirmed through GetTableNames.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using RENRENIA.data;
using Xunit;

namespace TexMiLAB.Tests.RENRENIA
{
    public class DataTests
    {
        [Fact]
        public void LoadsDatasetIntoProjectDatabaseAndQueriesWithCustomFunction()
        {
            string folder = TestFolder.Create();
            string dataset = Path.Combine(folder, "words.txt");
            // The first line is the header, so the table gets columns "word" and "freq" and three
            // rows.
            File.WriteAllText(dataset, "word\tfreq\nhouse\t4\nhorse\t9\ncat\t16\n");
            string database = Path.Combine(folder, "project.db");

            Database.CreateDatabase(database);
            Database.InsertDatasetAsTable(dataset, database, "words", out string result);
            Database.GetTableNames(database, out List<string> tables);
            // RegExp with '^ho' keeps house and horse and drops cat. ORDER BY word puts horse
            // first, and Sqrt(9) gives 3.
            Database.SelectFromDatabase(database, "SELECT word, Sqrt(freq) AS root FROM words WHERE RegExp(word, '^ho', 0) ORDER BY word", out DataTable table);

            Assert.Contains("words", tables);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("horse", table.Rows[0]["word"].ToString());
            Assert.Equal(3.0, double.Parse(table.Rows[0]["root"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
