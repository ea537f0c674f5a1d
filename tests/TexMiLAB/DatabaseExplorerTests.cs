extern alias texmilab;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using DatabaseExplorer = texmilab::TexMiLAB.DatabaseExplorer;
using Database = global::RENRENIA.data.Database;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Dataset Exploration (DatabaseExplorer) on the project's database: a dataset the test writes is loaded as a table,
    /// viewed, updated and exported from the table viewer, renamed, queried into new tables, deleted, and the database cleared.
    /// </summary>
    public class DatabaseExplorerTests
    {
        [Fact]
        public void DatasetExploration_LoadViewRenameSelectDeleteAndClear()
        {
            TextAnalyticsTests.Setup(out string project, out string input, "");
            // Setup leaves exactly one file in the project folder, the database. Single() throws
            // if there are more.
            string dbFile = Directory.GetFiles(project).Single();
            string dataset = Path.Combine(TestFolder.Create(), "reviews.csv");
            // Tab-separated. The ids are matched as text later (id = '2').
            File.WriteAllLines(dataset, new[] { "id\ttext\tclass", "1\tgood film\tpos", "2\tbad film\tneg", "3\tgood music\tpos" });

            UiThread.Run(() =>
            {
                DatabaseExplorer form = new DatabaseExplorer();
                form.Show();
                ComboBox tables = UiThread.Get<ComboBox>(form, "Explore_listTables");
                using (var answers = new ModalAnswers())
                {
                    // load the dataset as a table named after the file
                    answers.QueuePath(dataset);
                    UiThread.Call(form, "Explore_btLoad_Click");
                    // The table is named after the file, without its extension.
                    Assert.Equal(new[] { "reviews" }, tables.Items.Cast<string>());
                    Assert.Equal(3, Select(dbFile, "SELECT * FROM reviews").Rows.Count);
                }

                // view it; the viewer updates the table with an edited row, and exports it to the project folder
                FormHook.WhenShown<texmilab::TexMiLAB.TableExplorer>(viewer =>
                {
                    DataTable shown = (DataTable)UiThread.Get<DataGridView>(viewer, "gridTable").DataSource;
                    Assert.Equal(3, shown.Rows.Count);
                    // Row 1 is the row with id 2, which is the one checked after the update.
                    shown.Rows[1]["text"] = "awful film";
                    UiThread.Call(viewer, "btUpdate_Click");
                    UiThread.Call(viewer, "btExport_Click");
                    viewer.Close();
                }, () => UiThread.Call(form, "toolStrip1ViewTable_Click"));
                Assert.Equal("awful film", Select(dbFile, "SELECT text FROM reviews WHERE id = '2'").Rows[0][0].ToString());
                // The export writes reviews.csv into the project folder.
                Assert.Contains("awful film", File.ReadAllText(Path.Combine(project, "reviews.csv")));

                // rename it through the input window
                FormHook.WhenShown<texmilab::TexMiLAB.InputMessage>(input =>
                {
                    UiThread.Get<Control>(input, "txtInput").Text = "films";
                    UiThread.Call(input, "btAccept_Click");
                }, () => UiThread.Call(form, "toolStrip1RenameTable_Click"));
                Assert.Equal(new[] { "films" }, tables.Items.Cast<string>());

                // SELECT statements saved as new tables, the last result shown in the viewer
                using (var answers = new ModalAnswers())
                {
                    Control sql = UiThread.Get<Control>(form, "Explore_txtSQL");
                    // Each line is "[name] SELECT ...", and the bracketed name becomes the new
                    // table.
                    sql.Text = "[positive] SELECT * FROM films WHERE class = 'pos'" + Environment.NewLine + "[negative] SELECT id, text FROM films WHERE class = 'neg'";
                    UiThread.Call(form, "Explore_btApply_Click");
                    Assert.Contains("SUCCESSFULLY", answers.Messages.Single());
                    // Two tables are created but only one viewer window opens, for the last
                    // result.
                    Assert.Single(answers.Windows);
                    Assert.Equal(new[] { "films", "negative", "positive" }, tables.Items.Cast<string>());   // the list is sorted
                    Assert.Equal(2, Select(dbFile, "SELECT * FROM positive").Rows.Count);

                    // other statements than SELECT are refused
                    sql.Text = "DELETE FROM films";
                    UiThread.Call(form, "Explore_btApply_Click");
                    Assert.Contains("This SQL command is not allowed.", answers.Messages.Last());
                    // The refused DELETE leaves all three rows in films.
                    Assert.Equal(3, Select(dbFile, "SELECT * FROM films").Rows.Count);
                }

                // delete one table, then clear the database (both confirmed)
                tables.SelectedItem = "negative";
                // An empty action answers the confirmation as accepted.
                FormHook.Answering(f => { }, () => UiThread.Call(form, "toolStrip1DeleteTable_Click"));
                Assert.Equal(new[] { "films", "positive" }, tables.Items.Cast<string>());
                FormHook.Answering(f => { }, () => UiThread.Call(form, "Explore_btClear_Click"));
                Assert.Empty(tables.Items);
                // Checked in the database file itself, not only in the list.
                Database.GetTableNames(dbFile, out List<string> left);
                Assert.Empty(left);
                form.Close();
            });
        }

        [Fact]
        public void DatasetExploration_AnUpdateThatCannotBeWrittenKeepsTheTable()
        {
            TextAnalyticsTests.Setup(out string project, out string input, "");
            string dbFile = Directory.GetFiles(project).Single();
            string dataset = Path.Combine(TestFolder.Create(), "scores.csv");
            File.WriteAllLines(dataset, new[] { "word\tscore", "good\t2", "bad\t3" });

            UiThread.Run(() =>
            {
                DatabaseExplorer form = new DatabaseExplorer();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    answers.QueuePath(dataset);
                    UiThread.Call(form, "Explore_btLoad_Click");
                }

                // a negative first score is not written back (its column is taken for text): the table stays as it was
                FormHook.WhenShown<texmilab::TexMiLAB.TableExplorer>(viewer =>
                {
                    ((DataTable)UiThread.Get<DataGridView>(viewer, "gridTable").DataSource).Rows[0]["score"] = -2;
                    // The update is attempted with -2 in a column typed from its first value.
                    UiThread.Call(viewer, "btUpdate_Click");
                    viewer.Close();
                }, () => UiThread.Call(form, "toolStrip1ViewTable_Click"));
                // Read back as strings: the stored scores are unchanged.
                Assert.Equal(new[] { "2", "3" }, Select(dbFile, "SELECT score FROM scores").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                form.Close();
            });
        }

        static DataTable Select(string db, string sql)
        {
            Database.SelectFromDatabase(db, sql, out DataTable dt);
            return dt;
        }
    }
}
