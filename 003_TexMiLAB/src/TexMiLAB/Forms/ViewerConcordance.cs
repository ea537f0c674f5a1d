/*
 * Searches the docs array, which the caller must set before Search, by passing the trimmed query
 * and chosen window size to NLP.GetConcordances. The returned table is bound to a read-only grid
 * and its row count is shown. Save appears only for a non-empty result and writes the table as
 * text to concordances.csv in the project folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using RENRENIA.corpus.preprocessing;

namespace TexMiLAB.Preprocessing
{
    /// <summary>
    /// KWIC concordancer of Text Analytics: finds a word or an n-gram (with "*" as a wildcard) in the documents
    /// and shows each occurrence with its left and right context (NLP.GetConcordances).
    /// </summary>
    public class ViewerConcordance : MetroForm
    {
        /// <summary>The documents to search.</summary>
        public string[] docs;
        /// <summary>The names of the documents.</summary>
        public string[] fileNames;

        private MetroLabel lbQuery;
        private MetroTextBox txtQuery;
        private MetroLabel lbWindow;
        private MetroComboBox listWindow;
        private MetroButton btSearch;
        private DataGridView gridResult;
        private MetroLabel lbNumItems;
        private MetroButton btSave;
        private MetroButton btReturn;

        private DataTable result;

        public ViewerConcordance()
        {
            InitializeComponent();
            // Window sizes offered to the user; index 1 makes 10 the default.
            foreach (int size in new[] { 5, 10, 15, 20, 30, 50 })
                listWindow.Items.Add(size.ToString());
            listWindow.SelectedIndex = 1;
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only query is rejected, and the message reaches the user
                // through the catch block.
                if (txtQuery.Text.Trim() == "")
                    throw new ArgumentException("Please, write the word to search.");
                Cursor.Current = Cursors.WaitCursor;
                // The window size is parsed from the combo text, so a value that fails conversion
                // also ends in the catch block.
                NLP.GetConcordances(txtQuery.Text.Trim(), docs, Convert.ToInt32(listWindow.Text), true, out result);
                gridResult.DataSource = result;
                lbNumItems.Text = result.Rows.Count + " items";
                // Hiding Save for an empty or missing result means btSave_Click only runs once a
                // search has returned rows.
                btSave.Visible = result.Rows.Count > 0;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            RENRENIA.data.Datatable.ConvertToString(result, out string text);
            // The file name is fixed, so every save targets the same path in the project folder.
            RENRENIA.Editor.Save(text, Program.projectFolder + "concordances.csv");
            MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lbQuery = new MetroLabel();
            txtQuery = new MetroTextBox();
            lbWindow = new MetroLabel();
            listWindow = new MetroComboBox();
            btSearch = new MetroButton();
            gridResult = new DataGridView();
            lbNumItems = new MetroLabel();
            btSave = new MetroButton();
            btReturn = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)gridResult).BeginInit();
            SuspendLayout();

            lbQuery.AutoSize = true;
            lbQuery.Location = new Point(23, 68);
            lbQuery.Text = "Query";
            txtQuery.Location = new Point(90, 65);
            txtQuery.Size = new Size(300, 26);
            txtQuery.Name = "txtQuery";

            lbWindow.AutoSize = true;
            lbWindow.Location = new Point(410, 68);
            lbWindow.Text = "Window";
            listWindow.Location = new Point(480, 63);
            listWindow.Size = new Size(80, 29);
            listWindow.Name = "listWindow";

            btSearch.Location = new Point(580, 63);
            btSearch.Size = new Size(100, 30);
            btSearch.Text = "Search";
            btSearch.Name = "btSearch";
            btSearch.Click += new EventHandler(btSearch_Click);

            gridResult.Location = new Point(23, 105);
            gridResult.Size = new Size(854, 430);
            gridResult.ReadOnly = true;
            gridResult.AllowUserToAddRows = false;
            gridResult.BackgroundColor = Color.White;
            gridResult.Name = "gridResult";

            lbNumItems.AutoSize = true;
            lbNumItems.Location = new Point(23, 553);
            lbNumItems.Name = "lbNumItems";

            btSave.Location = new Point(667, 548);
            btSave.Size = new Size(100, 30);
            btSave.Text = "Save";
            btSave.Visible = false;
            btSave.Name = "btSave";
            btSave.Click += new EventHandler(btSave_Click);

            btReturn.Location = new Point(777, 548);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            ClientSize = new Size(900, 595);
            Controls.AddRange(new Control[] { lbQuery, txtQuery, lbWindow, listWindow, btSearch, gridResult, lbNumItems, btSave, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ViewerConcordance";
            Text = "KWIC Concordancer";
            AcceptButton = btSearch;
            ((System.ComponentModel.ISupportInitialize)gridResult).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
