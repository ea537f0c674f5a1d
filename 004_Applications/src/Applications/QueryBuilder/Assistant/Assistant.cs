/*
 * Builds a conceptual schema step by step and passes it to the window that owns this form. A word
 * search queries the English or Spanish WordNet table for the word's synsets and lists each one
 * with all the words that share it. Chosen list entries become concepts, optionally marked as
 * positive or negative instances. Adding or removing a concept, changing the operator or editing
 * the function rebuilds the schema text through buildSchema. Checking the schema and using it both
 * run it through a fresh MyParser, and the schema is copied into the owner's txtInput box only if
 * it parses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConceptualScheme;

namespace demo
{
    /// <summary>
    /// Helps to write a conceptual schema: looks up the WordNet synsets of a word, joins the chosen concepts with
    /// one operator, checks the schema with the schema grammar and hands it to the main window.
    /// </summary>
    public partial class Assistant : Form
    {
        public Assistant()
        {
            InitializeComponent();
            // An operator is selected from the start, so buildSchema has one even before the user
            // picks one.
            cbOperator.SelectedIndex = 0;
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Both connections are held by Main and stay null until their databases have
                // loaded, so a search before then shows this message.
                if (Main.connEng == null || Main.connSpa == null)
                    throw new InvalidOperationException("The WordNet databases are still loading.");

                // Spaces become underscores to match multiword WordNet entries, and single quotes
                // are doubled so the word fits inside the quoted SQL literal; for example
                // "o'clock" becomes "o''clock".
                string word = txtWord.Text.Trim().Replace(' ', '_').Replace("'", "''");
                string lang = rbSpanish.Checked ? "spa" : "eng";
                // The table is named after the language code, so the same query text serves both
                // databases.
                DataTable synsets = Common.readDataTable(lang == "eng" ? Main.connEng : Main.connSpa, "select synset from " + lang + " where word = '" + word + "' order by synset");

                lstSynsets.Items.Clear();
                foreach (DataRow row in synsets.Rows)
                {
                    string synset = row["synset"].ToString();
                    // For each synset, all the words that share it are read so that the entry
                    // shows the meaning.
                    DataTable words = Common.readDataTable(lang == "eng" ? Main.connEng : Main.connSpa, "select word from " + lang + " where synset = '" + synset + "' order by word");
                    // Entries look like "dog-102084071  (dog, domestic_dog)"; btAdd_Click later
                    // keeps the text before the first space.
                    lstSynsets.Items.Add($"{word}-{synset}  ({string.Join(", ", words.Rows.Cast<DataRow>().Select(r => r["word"].ToString()))})");
                }
                // The placeholder has no hyphen, so btAdd_Click ignores it if it is selected.
                if (lstSynsets.Items.Count == 0)
                    lstSynsets.Items.Add("(no synsets)");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error: {ex.Message}", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (lstSynsets.SelectedItem == null || !lstSynsets.SelectedItem.ToString().Contains("-"))
                return;
            // "dog-102084071  (dog, domestic_dog)" gives "dog-102084071"; the P- or N- prefix then
            // turns it into an instance, and with neither button checked it stays a plain concept.
            string concept = lstSynsets.SelectedItem.ToString().Split(' ')[0];
            if (rbPositive.Checked)
                concept = "P-" + concept;
            else if (rbNegative.Checked)
                concept = "N-" + concept;
            lstConcepts.Items.Add(concept);
            buildSchema();
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            if (lstConcepts.SelectedIndex >= 0)
                lstConcepts.Items.RemoveAt(lstConcepts.SelectedIndex);
            // The schema is rebuilt even when nothing was selected, which leaves it unchanged.
            buildSchema();
        }

        private void cbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            buildSchema();
        }

        private void btCheck_Click(object sender, EventArgs e)
        {
            try
            {
                lbCheck.Text = isValidSchema(txtSchema.Text) ? "The schema is well formed." : "The schema is not well formed.";
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error: {ex.Message}", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btUse_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isValidSchema(txtSchema.Text))
                    throw new ArgumentException("The schema is not well formed.");
                // The search covers every nested control of the owner; if no TextBox named
                // txtInput exists, the form still closes without copying the schema.
                if (Owner != null && Owner.Controls.Find("txtInput", true).FirstOrDefault() is TextBox input)
                    input.Text = txtSchema.Text;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error: {ex.Message}", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // function part (optional) ':' the concepts joined with the chosen operator
        private void buildSchema()
        {
            List<string> concepts = lstConcepts.Items.Cast<object>().Select(o => o.ToString()).ToList();
            string op = cbOperator.SelectedItem?.ToString() ?? "&";
            // One concept is used as it is; two or more are wrapped in parentheses with the
            // operator between them, so a, b and "&" give "(a & b)"; no concepts give "".
            string conceptPart = concepts.Count == 1 ? concepts[0] : concepts.Count > 1 ? "(" + string.Join(" " + op + " ", concepts) + ")" : "";
            string function = txtFunction.Text.Trim();
            // The function and colon are added only when both parts have text, e.g. "$describe :
            // (a & b)".
            txtSchema.Text = function != "" && conceptPart != "" ? function + " : " + conceptPart : conceptPart;
            // The previous check result no longer applies to the new text, so it is cleared.
            lbCheck.Text = "";
        }

        private void txtFunction_TextChanged(object sender, EventArgs e)
        {
            buildSchema();
        }

        private static bool isValidSchema(string schema)
        {
            // A new parser is set up on every call, and Setup must run before Parse.
            MyParser parser = new MyParser();
            parser.Setup();
            return parser.Parse(new StringReader(schema));
        }
    }
}
