/*
 * Lists the given files by name and loads the selected one into a read-only rich text box. Test
 * calls the static Test method, paints each match yellow in the source and shows the replaced text
 * alongside it. Accept hands the pattern and literal to the owning TextModify window, sending an
 * empty literal as [EMPTY]. Test does not depend on the form and can be called on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Preprocessing
{
    /// <summary>
    /// Tries a regular expression and its replacement on the files chosen in Text Modification, showing the
    /// matches and the replaced text; an accepted rule is handed back to Text Modification (LoadRegexStatement).
    /// </summary>
    public class RegexTester : MetroForm
    {
        /// <summary>
        /// Full paths whose order matches the combo items, so a SelectedIndex is also an index into
        /// this list.
        /// </summary>
        private readonly List<string> files;

        private MetroComboBox listFiles;
        private MetroLabel lbRegex;
        private MetroTextBox txtRegex;
        private MetroLabel lbLiteral;
        private MetroTextBox txtLiteral;
        private MetroButton btTest;
        private MetroButton btAccept;
        private MetroButton btReturn;
        private RichTextBox txtSource;
        private TextBox txtReplaced;
        private MetroLabel lbMatches;

        public RegexTester(List<string> archivos)
        {
            // A null list becomes empty, so the loop adds nothing, no file is selected and the
            // source stays blank.
            files = archivos ?? new List<string>();
            InitializeComponent();
            foreach (string file in files)
                listFiles.Items.Add(Path.GetFileName(file));
            // Setting the index raises SelectedIndexChanged, which is already wired by
            // InitializeComponent, so the first file loads right away.
            if (listFiles.Items.Count > 0)
                listFiles.SelectedIndex = 0;
        }

        private void listFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            RENRENIA.data.Files.ReadText(files[listFiles.SelectedIndex], out string text);
            // CRLF pairs are collapsed to LF, so match offsets computed on txtSource.Text line up
            // with the character positions used by Select.
            txtSource.Text = text.Replace("\r\n", "\n");
            // Results from the previously selected file are cleared, so they are not shown next to
            // new text.
            txtReplaced.Text = "";
            lbMatches.Text = "";
        }

        private void btTest_Click(object sender, EventArgs e)
        {
            try
            {
                string source = txtSource.Text;
                // An empty pattern or a pattern the Regex constructor rejects raises an
                // ArgumentException, which is caught below and shown.
                Test(source, txtRegex.Text, txtLiteral.Text, out MatchCollection matches, out string replaced);

                // Earlier highlighting is reset to white first, so only the matches of this run
                // stay yellow.
                txtSource.SelectAll();
                txtSource.SelectionBackColor = Color.White;
                foreach (Match m in matches)
                {
                    txtSource.Select(m.Index, m.Length);
                    txtSource.SelectionBackColor = Color.Yellow;
                }
                // Collapsing the selection stops the last match from staying selected and hiding
                // its yellow background.
                txtSource.Select(0, 0);
                // The plain TextBox needs CRLF to break lines, so the LF breaks are widened back
                // here.
                txtReplaced.Text = replaced.Replace("\n", Environment.NewLine);
                lbMatches.Text = matches.Count + " matches";
            }
            catch (ArgumentException ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Finds the matches of a regular expression in a text and replaces them with the literal, after turning
        /// the codes [EMPTY], [NEWLINE], [SPACE] and [TAB] of Text Modification into their characters.
        /// </summary>
        public static void Test(string text, string regex, string literal, out MatchCollection matches, out string replaced)
        {
            if (string.IsNullOrEmpty(regex))
                throw new ArgumentException("Please, write a regular expression.");
            Regex r = new Regex(regex);
            // [EMPTY] is removed before the other codes, and a null literal counts as empty;
            // "[SPACE]-[SPACE]" becomes " - ". Regex.Replace still reads $ substitutions such as
            // $1 in the result.
            string replacement = (literal ?? "").Replace("[EMPTY]", "").Replace("[NEWLINE]", "\n").Replace("[SPACE]", " ").Replace("[TAB]", "\t");
            matches = r.Matches(text);
            replaced = r.Replace(text, replacement);
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here; the pattern is passed on even if it has never been
            // tested.
            if (txtRegex.Text == "")
            {
                MetroMessageBox.Show(this, "\n\nPlease, write a regular expression.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ((TextModify)Owner).LoadRegexStatement(txtRegex.Text, txtLiteral.Text == "" ? "[EMPTY]" : txtLiteral.Text);
            Close();
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            listFiles = new MetroComboBox();
            lbRegex = new MetroLabel();
            txtRegex = new MetroTextBox();
            lbLiteral = new MetroLabel();
            txtLiteral = new MetroTextBox();
            btTest = new MetroButton();
            btAccept = new MetroButton();
            btReturn = new MetroButton();
            txtSource = new RichTextBox();
            txtReplaced = new TextBox();
            lbMatches = new MetroLabel();
            SuspendLayout();

            listFiles.Location = new Point(23, 63);
            listFiles.Size = new Size(420, 29);
            listFiles.Name = "listFiles";
            listFiles.SelectedIndexChanged += new EventHandler(listFiles_SelectedIndexChanged);

            lbRegex.AutoSize = true;
            lbRegex.Location = new Point(23, 108);
            lbRegex.Text = "Regex";
            txtRegex.Location = new Point(90, 105);
            txtRegex.Size = new Size(353, 26);
            txtRegex.Name = "txtRegex";

            lbLiteral.AutoSize = true;
            lbLiteral.Location = new Point(460, 108);
            lbLiteral.Text = "WITH";
            txtLiteral.Location = new Point(510, 105);
            txtLiteral.Size = new Size(220, 26);
            txtLiteral.Name = "txtLiteral";

            btTest.Location = new Point(740, 103);
            btTest.Size = new Size(80, 30);
            btTest.Text = "Test";
            btTest.Name = "btTest";
            btTest.Click += new EventHandler(btTest_Click);

            txtSource.Location = new Point(23, 145);
            txtSource.Size = new Size(400, 380);
            txtSource.ReadOnly = true;
            txtSource.BackColor = Color.White;
            txtSource.WordWrap = false;
            txtSource.Name = "txtSource";

            txtReplaced.Location = new Point(433, 145);
            txtReplaced.Size = new Size(387, 380);
            txtReplaced.Multiline = true;
            txtReplaced.ReadOnly = true;
            txtReplaced.BackColor = Color.White;
            txtReplaced.ScrollBars = ScrollBars.Both;
            txtReplaced.WordWrap = false;
            txtReplaced.Name = "txtReplaced";

            lbMatches.AutoSize = true;
            lbMatches.Location = new Point(23, 540);
            lbMatches.Name = "lbMatches";

            btAccept.Location = new Point(610, 535);
            btAccept.Size = new Size(100, 30);
            btAccept.Text = "Accept rule";
            btAccept.Name = "btAccept";
            btAccept.Click += new EventHandler(btAccept_Click);

            btReturn.Location = new Point(720, 535);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            ClientSize = new Size(845, 580);
            Controls.AddRange(new Control[] { listFiles, lbRegex, txtRegex, lbLiteral, txtLiteral, btTest, txtSource, txtReplaced, lbMatches, btAccept, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RegexTester";
            Text = "Regex Tester";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
