/*
 * Manages the tables of the project database file at Program.projectDatabase through a MetroForm
 * with an Explore tab and a Help tab. The constructor builds a ScintillaNET SQL editor in code and
 * fills the Explore_listTables combo box from the database, and from then on that combo box is
 * kept as the list of table names. The handlers import a CSV file as a new table, view, rename or
 * drop the table named in the combo box, wipe the whole database, or run SELECT statements from
 * the editor and store each named result as a new table. Each step goes through
 * RENRENIA.data.Database calls that report through out parameters, where an error string of "OK"
 * means success. quoteName escapes every table name put into SQL text, and the public methods
 * changeTableName, exportTable and updateTable work on the same database and list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using ScottPlot;

namespace TexMiLAB
{
    public partial class DatabaseExplorer : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Created by loadSQLEditor, not by InitializeComponent, so it stays null until the
        /// constructor has called loadSQLEditor.
        /// </summary>
        private ScintillaNET.Scintilla Explore_txtSQL;

        public DatabaseExplorer()
        {
            InitializeComponent();

            openFile.InitialDirectory = Program.projectFolder;

            // The designer leaves SelectedIndex at 1 (Help), so the Explore tab is chosen here on
            // startup.
            tabPanel.SelectedTab = tabPanel.TabPages["panelExplore"];

            // Loads theory.htm because the designer checks Help_rbTheory by default, so the page
            // matches the radio button.
            Help_Browser.Url = new Uri(Application.StartupPath + @"\help\sql\theory.htm");

            // The editor must exist before any handler reads Explore_txtSQL.Text, and loadTables
            // fills the combo box, which starts empty.
            loadSQLEditor();
            loadTables();
        }

        #region events
        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Explore_btLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog leaves the database and the list unchanged.
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    string path = openFile.FileName;

                    // The table is named after the file, so C:\data\sales.csv becomes the table
                    // "sales".
                    string tablename = Path.GetFileNameWithoutExtension(path);

                    // The existence check is skipped when the list is empty, on the assumption
                    // that the database then has no tables.
                    if (Explore_listTables.Items.Count > 0)
                    {
                        RENRENIA.data.Database.ExistsTable(Program.projectDatabase, tablename, out bool existsTable);

                        if (existsTable)
                        {
                            // Thrown inside the try, so the catch below resets the cursor and
                            // shows this message.
                            throw new ArgumentException("Sorry, the table already exists. Change the name of the new table.");
                        }
                    }

                    List<string> tableNames = Explore_listTables.Items.OfType<string>().ToList();
                    // The insert on the next line runs whatever CheckTableName returns. Its result
                    // only decides whether the name is added to the list and success is shown.
                    RENRENIA.data.Database.CheckTableName(tablename, tableNames, out bool checkTableName);

                    RENRENIA.data.Database.InsertDatasetAsTable(path, Program.projectDatabase, tablename, out string error_insert);

                    if (checkTableName && error_insert == "OK")
                    {
                        Explore_listTables.Items.Add(tablename);
                        // The combo box is Sorted, so index 0 is the alphabetically first table,
                        // not always the one just added.
                        Explore_listTables.SelectedIndex = 0;

                        MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }

                    // When the check or insert did not succeed, the handler ends here with no
                    // message at all.
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Explore_btClear_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole database file is deleted and recreated empty, so every table is lost,
                // not only those shown in the list.
                if (MetroMessageBox.Show(this, "\n\nAre you sure you want to delete the entire database?", "QUESTION", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    if (File.Exists(Program.projectDatabase))
                    {
                        File.Delete(Program.projectDatabase);
                    }

                    RENRENIA.data.Database.CreateDatabase(Program.projectDatabase);

                    // The list is emptied to match the new empty database.
                    Explore_listTables.Items.Clear();

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStrip1ViewTable_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The combo box text names the table that every context-menu action works on.
                string tablename = Explore_listTables.Text;

                RENRENIA.data.Database.ExistsTable(Program.projectDatabase, tablename, out bool existsTable);
                // The existence check comes before any SQL is built, so a missing name gives this
                // specific message instead of a database error.
                if (!existsTable) { throw new ArgumentException("Sorry, the table does not exist."); }

                // quoteName wraps the name in double quotes, so names with spaces or quotes still
                // form one identifier.
                string update = "Select * from " + quoteName(tablename);

                RENRENIA.data.Database.SelectFromDatabase(Program.projectDatabase, update, out DataTable dtTable);

                TableExplorer tableExplorer = new TableExplorer();
                tableExplorer.showDatatable(dtTable, tablename);

                // ShowDialog is modal, so the DataTable is cleared only after the viewer closes.
                tableExplorer.ShowDialog(this);

                RENRENIA.data.Datatable.Clear(dtTable);

                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ae)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\n" + ae.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStrip1RenameTable_Click(object sender, EventArgs e)
        {
            try
            {
                string tablename = Explore_listTables.Text;

                RENRENIA.data.Database.ExistsTable(Program.projectDatabase, tablename, out bool existsTable);
                if (!existsTable) { throw new ArgumentException("Sorry, the table does not exist."); }

                // This handler only checks the table and opens InputMessage modally. It runs no
                // SQL itself, and the renaming code is changeTableName.
                InputMessage inputMessage = new InputMessage();
                inputMessage.ShowDialog(this);
            }
            catch (ArgumentException ae)
            {
                MetroMessageBox.Show(this, "\n\n" + ae.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStrip1DeleteTable_Click(object sender, EventArgs e)
        {
            try
            {
                // The user confirms before the existence check, so a missing table is reported
                // only after answering Yes.
                if (MetroMessageBox.Show(this, "\n\nAre you sure you want to remove this table?", "QUESTION", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string tablename = Explore_listTables.Text;

                    RENRENIA.data.Database.ExistsTable(Program.projectDatabase, tablename, out bool existsTable);
                    if (!existsTable) { throw new ArgumentException("Sorry, the table does not exist."); }

                    Cursor.Current = Cursors.WaitCursor;

                    string command = "DROP TABLE " + quoteName(tablename);
                    RENRENIA.data.Database.ExecuteNonQuery(Program.projectDatabase, command, out string error_did);

                    // The list changes only when the drop reports "OK". Any other result ends with
                    // no message.
                    if (error_did == "OK")
                    {
                        Explore_listTables.Items.Remove(tablename);
                        // This guard is needed because setting SelectedIndex to 0 on an empty
                        // combo box would throw.
                        if (Explore_listTables.Items.Count > 0) { Explore_listTables.SelectedIndex = 0; }

                        MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (ArgumentException ae)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\n" + ae.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Explore_btApply_Click(object sender, EventArgs e)
        {
            // Declared outside the try so both catch blocks can report the number of the statement
            // that failed.
            int counter = 0;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                Explore_lbProcessingStatus.Visible = true;
                updateCounter("processing...");

                DataTable dt = null;
                string tablename = "";

                if (Explore_listTables.Items.Count == 0)
                    { throw new ArgumentException("There is no table."); }

                if (Explore_txtSQL.Text.Length == 0)
                    { throw new ArgumentException("There is no SQL statement."); }

                // Each non-empty line is one statement, so a statement cannot span lines. "\r\n"
                // is listed first so Windows line endings do not leave a stray '\r'. Lines of only
                // spaces are kept here, and Substring(0, 1) on their trimmed empty text throws
                // ArgumentOutOfRangeException. That exception is an ArgumentException and is
                // reported by the first catch.
                List<string> statements = new List<string>(Explore_txtSQL.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));

                foreach (string statement in statements)
                {
                    counter += 1;

                    tablename = "";
                    string command = statement.Trim();

                    // Splits an optional "[name]" prefix from the SQL. For "[top10] select * from
                    // sales limit 10", indexOf is 6, so tablename is Substring(1, 5) = "top10" and
                    // command starts after index 6. A line starting with '[' but having no ']'
                    // makes indexOf -1 and Substring throws.
                    if (statement.Trim().Substring(0, 1) == "[")
                    {
                        int indexOf = statement.Trim().IndexOf("]");
                        tablename = statement.Trim().Substring(1, indexOf - 1).Trim();
                        command = statement.Trim().Substring(indexOf + 1, statement.Trim().Length - (indexOf + 1)).Trim();
                    }

                    // A single line may run without a name. With two or more lines, every line
                    // needs a [name], so each result is stored.
                    if (tablename == "" && statements.Count > 1)
                        { throw new ArgumentException("Error in line " + counter + ". With multiple SELECT statements, each should be preceded by a table name, i.e. [tablename] statement.");  }

                    // Only commands starting with "select" (any case) run. Anything else stops the
                    // loop and the statements after it.
                    if (command.ToLower().StartsWith("select"))
                    {
                    
                        RENRENIA.data.Database.SelectFromDatabase(Program.projectDatabase, command, out dt);

                        // An unnamed single SELECT is not stored. "temptable" is only the title
                        // passed to the viewer.
                        if (tablename == "")
                        {
                            tablename = "temptable";
                        }
                        else
                        {
                            List<string> tableNames = Explore_listTables.Items.OfType<string>().ToList();
                            RENRENIA.data.Database.CheckTableName(tablename, tableNames, out bool checkTableName);

                            RENRENIA.data.Database.ExistsTable(Program.projectDatabase, tablename, out bool existsTable);

                            // This check runs after the SELECT has already been executed, so the
                            // query runs even when the name is taken.
                            if (existsTable)
                                { throw new ArgumentException("Sorry, the table already exists. Change the name of the new table in line " + counter + "."); }

                            // The store is attempted whatever CheckTableName returned. Both
                            // results only decide whether the new name joins the list.
                            RENRENIA.data.Database.InsertDataTable(dt, Program.projectDatabase, tablename, out string error_insert);

                            if (checkTableName && error_insert == "OK")
                            {
                                Explore_listTables.Items.Add(tablename);
                                Explore_listTables.SelectedIndex = 0;
                            }
                        }

                        // After the second of three lines this reads "2 out of 3 statements
                        // processed".
                        updateCounter(counter.ToString() + " out of " + statements.Count.ToString() + " statements processed");
                    }
                    else { throw new ArgumentException("This SQL command is not allowed."); }
                }

                updateCounter("all statements processed");

                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);

                // Only the last statement's DataTable and name are shown, and tables stored by
                // earlier lines are listed but not opened.
                TableExplorer tableExplorer = new TableExplorer();
                tableExplorer.showDatatable(dt, tablename);

                tableExplorer.ShowDialog(this);
            }
            catch (ArgumentException ae)
            {
                Cursor.Current = Cursors.Default;

                // counter is 0 if the failure came before the loop (no table or empty editor), and
                // otherwise it is the 1-based number of the failing non-empty line.
                updateCounter("error in statement #" + counter.ToString());

                MetroMessageBox.Show(this, "\n\n" + ae.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                updateCounter("error in statement #" + counter.ToString());

                MetroMessageBox.Show(this, "\n\nLine " + counter.ToString() + ": the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Help_rb_CheckedChanged(object sender, EventArgs e)
        {
            // The radio text chooses the page, so "Examples" loads help\sql\examples.htm. Both
            // radio buttons share this handler.
            string identifier = ((MetroFramework.Controls.MetroRadioButton)sender).Text.ToLower();

            Help_Browser.Url = new Uri(Application.StartupPath + @"\help\sql\" + identifier + ".htm");
        }

        #endregion

        #region functions
        /// <summary>
        /// Renames the table named in the combo box text to newName. The list is updated and
        /// success is shown whatever CheckTableName and ExecuteNonQuery return, and only an
        /// exception leads to an error message.
        /// </summary>
        public void changeTableName(string newName)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string tableName = Explore_listTables.Text;

                List<string> tableNames = Explore_listTables.Items.OfType<string>().ToList();
                RENRENIA.data.Database.CheckTableName(newName, tableNames, out bool checkTableName);

                RENRENIA.data.Database.ExecuteNonQuery(Program.projectDatabase, "ALTER TABLE " + quoteName(tableName) + " RENAME TO " + quoteName(newName), out string error_exportDB);

                Explore_listTables.Items.Remove(tableName);
                Explore_listTables.Items.Add(newName);
                // Sets the text to the first item of the sorted list, which need not be the
                // renamed table.
                Explore_listTables.Text = Explore_listTables.Items[0].ToString();

                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);

                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ae)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\n" + ae.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\nThere was an error when changing the name of the table.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the given DataTable to a CSV file named after the table in the project folder.
        /// </summary>
        public void exportTable(DataTable table, string tablename)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // No separator is added, so with projectFolder "C:\proj\" and tablename "sales"
                // the path is "C:\proj\sales.csv".
                string path = Program.projectFolder + tablename + ".csv";

                RENRENIA.Editor.Save(table, path);

                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\nThere was an error when exporting the table.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds names without clearing the list first, so it relies on the list being empty, as it
        /// is when the constructor calls it.
        /// </summary>
        void loadTables()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                RENRENIA.data.Database.GetTableNames(Program.projectDatabase, out List<string> tableNames);

                if (tableNames.Count > 0)
                {
                    foreach (string tableName in tableNames)
                    {
                        Explore_listTables.Items.Add(tableName);
                    }

                    Explore_listTables.SelectedIndex = 0;
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                // This message counts as an empty database and is passed over silently. Because
                // the check compares message text, other failures show the generic error.
                if (ex.Message != "No records were found!!!")
                    { MetroMessageBox.Show(this, "\n\nThere was an error when loading the tables.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// Builds the SQL editor inside TextPanel and sets its fonts, colours, keywords and
        /// line-number margin.
        /// </summary>
        void loadSQLEditor()
        {
            //dynamically create a Scintilla SQL editor
            Explore_txtSQL = new ScintillaNET.Scintilla();
            TextPanel.Controls.Add(Explore_txtSQL);
            Explore_txtSQL.Dock = DockStyle.Fill;

            Explore_txtSQL.WrapMode = ScintillaNET.WrapMode.Word;
            Explore_txtSQL.IndentationGuides = ScintillaNET.IndentView.LookBoth;
            Explore_txtSQL.SetSelectionBackColor(true, Color.Yellow);

            // Reset the styles
            Explore_txtSQL.StyleResetDefault();
            Explore_txtSQL.Styles[ScintillaNET.Style.Default].Font = "Courier New";
            Explore_txtSQL.Styles[ScintillaNET.Style.Default].Size = 18;
            Explore_txtSQL.StyleClearAll();

            // Set the SQL styles
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.Comment].ForeColor = Color.Green;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.CommentLine].ForeColor = Color.Green;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.CommentLineDoc].ForeColor = Color.Green;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.Number].ForeColor = Color.Maroon;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.Word].ForeColor = Color.Blue;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.Word].Bold = true;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.String].ForeColor = Color.Red;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.Character].ForeColor = Color.Red;
            Explore_txtSQL.Styles[ScintillaNET.Style.Sql.Operator].ForeColor = Color.Fuchsia;
            Explore_txtSQL.Lexer = ScintillaNET.Lexer.Sql;

            //some sample keywords
            Explore_txtSQL.SetKeywords(0, @"select distinct from where as and or group order by limit is in not like case when then else end drop alter table rename to rowid min max count avg sum between inner left right full self join union having exists any all into some cast random abs upper lower length on using round trim exp log2 log10 pow sqrt rand randnorm regexp replace instr substr text real integer numeric ");

            Explore_txtSQL.Styles[ScintillaNET.Style.LineNumber].BackColor = Color.Moccasin;
            Explore_txtSQL.Styles[ScintillaNET.Style.LineNumber].ForeColor = Color.Black;
            // Margin 1 shows editor line numbers. Error messages count only non-empty lines, so
            // after blank lines a "statement #3" can sit on a higher editor line.
            ScintillaNET.Margin margin = Explore_txtSQL.Margins[1];
            margin.Width = 45;
            margin.Type = ScintillaNET.MarginType.Number;
            margin.Sensitive = true;
            // Mask 0 keeps symbol markers out of this margin, so it shows only numbers.
            margin.Mask = 0;
        }

        /// <summary>
        /// Shows a progress or error message in the status label under the editor.
        /// </summary>
        void updateCounter(string message)
        {
            Explore_lbProcessingStatus.Text = message;
            // Refresh repaints at once, because the handlers run on the UI thread and the label
            // would otherwise update only after the whole loop ends.
            Explore_lbProcessingStatus.Refresh();
        }

        /// <summary>
        /// Doubles any embedded quote and wraps the name in quotes, so my"tab becomes "my""tab" and
        /// null becomes "".
        /// </summary>
        static string quoteName(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Replaces a table's contents in three steps: store the data as "&lt;name&gt;_update" (for
        /// example "sales_update"), drop the original, then rename the copy to the original name.
        /// The drop runs whatever InsertDataTable reports. If the drop fails, the copy stays in the
        /// database under its temporary name. A success message appears only when both the drop and
        /// the rename report "OK", and any other result ends with no message.
        /// </summary>
        public void updateTable(DataTable table, string tablename)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string tempname = tablename + "_update";

                RENRENIA.data.Database.InsertDataTable(table, Program.projectDatabase, tempname, out string error_insert);

                RENRENIA.data.Database.ExecuteNonQuery(Program.projectDatabase, "DROP TABLE " + quoteName(tablename), out string error_didDrop);

                if (error_didDrop == "OK")
                {
                    RENRENIA.data.Database.ExecuteNonQuery(Program.projectDatabase, "ALTER TABLE " + quoteName(tempname) + " RENAME TO " + quoteName(tablename), out string error_rename);

                    if (error_rename == "OK")
                        { MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question); }
                }
                
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;

                MetroMessageBox.Show(this, "\n\nThere was an error when updating the table.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
