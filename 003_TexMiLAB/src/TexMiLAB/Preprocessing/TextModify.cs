/*
 * Applies one of four text operations to a single file, or to every .txt, .csv, .json and .xml
 * file found under a folder, and writes the results into a separate target folder. The two search
 * handlers fill the shared `archivos` list, and the radio-button handlers switch which option
 * panel is visible. The execute handler reads every listed file into memory, then branches on the
 * checked operation to join, split, replace or encode through the RENRENIA library, saving the
 * output under the target folder. Placeholders such as [NEWLINE] in the separator and replacement
 * texts are turned into real characters by the `codes` dictionary before use.
 */
using MetroFramework;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TexMiLAB.Preprocessing
{
    public partial class TextModify : MetroForm
    {
        // List to store file paths selected by the user.
        public List<string> archivos = new List<string>();
        // Dictionary to replace special code sequences with corresponding characters.
        private Dictionary<string, string> codes = new Dictionary<string, string>();

        /// <summary>
        /// Represents a form for modifying text, including operations like splitting, joining, replacing, and encoding.
        /// </summary>
        public TextModify()
        {
            // PrepareCodes uses Dictionary.Add, so it runs once per form; a second call would
            // throw on the duplicate keys.
            InitializeComponent();
            // Initialize special character replacement dictionary.
            PrepareCodes();
        }

        /// <summary>
        /// Returns to the previous view by closing the current form.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void btReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the click event for the source path search button.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void btSearchSource_Click(object sender, EventArgs e)
        {
            try
            {
                // Single mode asks for one file; any other state (the multiple option) asks for a
                // folder and collects files from it.
                if (this.rbSingle.Checked)
                {
                    this.openFile.Filter = "TXT files|*.txt|CSV files|*.csv|JSON files|*.json|XML files|*.xml";
                    this.openFile.FileName = "";
                    this.openFile.InitialDirectory = Program.projectFolder;
                    if (this.openFile.ShowDialog() == DialogResult.OK)
                    {
                        this.txtSource.Text = this.openFile.FileName;
                        // Clearing first leaves exactly the chosen file in the list, discarding
                        // any earlier folder scan.
                        this.archivos.Clear();
                        this.archivos.Add(this.txtSource.Text);
                    }
                }
                else
                {
                    // The folder dialog opens at the current source when one is set, otherwise at
                    // the project folder.
                    if (this.txtSource.Text == "")
                    {
                        this.folderBrowser.SelectedPath = Program.projectFolder;
                    }
                    else
                    {
                        this.folderBrowser.SelectedPath = this.txtSource.Text;
                    }
                    if (this.folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        this.txtSource.Text = this.folderBrowser.SelectedPath;
                        // The search is recursive, and EndsWith is case-sensitive, so a file named
                        // "A.TXT" is not collected. The field is assigned a new list object here
                        // instead of being refilled.
                        this.archivos = Directory.GetFiles(this.txtSource.Text, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".txt") || s.EndsWith(".csv") || s.EndsWith(".json") || s.EndsWith(".xml")).ToList();
                    }
                }
            }
            catch (Exception)
            {
                // If the scan throws, archivos keeps its previous contents.
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the click event for the target path's search button.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void btSearchTarget_Click(object sender, EventArgs e)
        {
            // Opens at the current target folder when one is set, otherwise at the project folder.
            if (this.txtTarget.Text == "")
            {
                this.folderBrowser.SelectedPath = Program.projectFolder;
            }
            else
            {
                this.folderBrowser.SelectedPath = this.txtTarget.Text;
            }
            if (this.folderBrowser.ShowDialog() == DialogResult.OK)
            {
                this.txtTarget.Text = this.folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Handles the checked change event for the join option.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void rbJoin_CheckedChanged(object sender, EventArgs e)
        {
            // Join shows the separator panel with the down/right direction choice and hides the
            // Length field.
            this.panel2.Visible = true;
            this.panel3.Visible = false;
            this.panel4.Visible = false;
            this.lbTypeSeparator.Text = "[literal]";
            this.rbDirectionRight.Visible = true;
            this.rbDirectionDown.Visible = true;
            this.lbMaxLength.Visible = false;
            this.txtMaxLength.Visible = false;
        }

        /// <summary>
        /// Handles the checked change event for the split option.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void rbSplit_CheckedChanged(object sender, EventArgs e)
        {
            // Split reuses the separator panel, but the separator is labelled as a regex and the
            // Length field is offered instead of the direction choice.
            this.panel2.Visible = true;
            this.panel3.Visible = false;
            this.panel4.Visible = false;
            this.lbTypeSeparator.Text = "[regex]";
            this.rbDirectionRight.Visible = false;
            this.rbDirectionDown.Visible = false;
            this.lbMaxLength.Visible = true;
            this.txtMaxLength.Visible = true;
        }

        /// <summary>
        /// Handles the checked change event for the modify option.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void rbModify_CheckedChanged(object sender, EventArgs e)
        {
            // Replace shows only the multiline statement box.
            this.panel2.Visible = false;
            this.panel3.Visible = true;
            this.panel4.Visible = false;
        }

        /// <summary>
        /// Handles the checked change event for the encode option.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void rbEncode_CheckedChanged(object sender, EventArgs e)
        {
            // Encode has no inputs, so only its explanatory label panel is shown.
            this.panel2.Visible = false;
            this.panel3.Visible = false;
            this.panel4.Visible = true;
        }

        /// <summary>
        /// Handles the click event for the regex tester button.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void btRegexTester_Click(object sender, EventArgs e)
        {
            // The tester receives the current file list as it stands when the button is clicked.
            RegexTester f = new RegexTester(archivos);
            f.ShowDialog(this);
        }

        /// <summary>
        /// Handles the click event for the execute button. Executes the selected operation (Join, Split, Replace, Encode) to the opened files.
        /// </summary>
        private void btExecute_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtSource.Text != "" && this.txtTarget.Text != "")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string path = this.txtSource.Text;
                    if (this.rbSingle.Checked)
                    {
                        // In single mode the source box holds a file path, so its folder becomes
                        // the base used for relative output names and for the same-folder check
                        // below.
                        path = Path.GetDirectoryName(path);
                    }
                    // This is a plain string comparison, so "C:\data" and "C:\data\" count as
                    // different folders.
                    if (path == this.txtTarget.Text)
                    {
                        throw new ArgumentException("Source and target directories are the same.");
                    }
                    if (archivos.Count > 0)
                    {
                        List<string> corpuses = new List<string>();
                        List<string> names = new List<string>();
                        // Every file is read into memory before any operation runs; corpuses,
                        // names and archivos stay aligned by index.
                        foreach (var archivo in archivos)
                        {
                            RENRENIA.data.Files.ReadText(archivo, out string corpus);
                            corpuses.Add(corpus);
                            names.Add(Path.GetFileName(archivo));
                        }

                        // Join multiple corpuses
                        if (this.rbJoin.Checked)
                        {
                            string direction = "down";
                            string separator = this.txtSeparator.Text;
                            separator = ApplyCodes(separator);
                            if (this.rbDirectionRight.Checked)
                            {
                                direction = "right";
                            }
                            // Join always writes one file, named after the extension of the first
                            // file, e.g. a first file "a.csv" gives "joined_docs.csv".
                            RENRENIA.corpus.preprocessing.TextModification.JoinTXT(corpuses.ToArray(), direction, separator, out string joinedCorpus);
                            string typefile = Path.GetExtension(names[0]).TrimStart('.');
                            RENRENIA.Editor.Save(joinedCorpus, this.txtTarget.Text + @"\joined_docs." + typefile);
                        }

                        // Split multiple corpuses
                        else if (this.rbSplit.Checked)
                        {
                            // The separator is trimmed, so a separator made only of spaces counts
                            // as no separator.
                            var regexSeparator = this.txtSeparator.Text.Trim();
                            var regexMaxLength = this.txtMaxLength.Text.Trim();
                            int maxLength = 0;
                            // An empty Length leaves maxLength at 0, and text that is not an
                            // integer is rejected. A zero or negative number parses but is treated
                            // like no length.
                            if (regexMaxLength != "" && !Int32.TryParse(regexMaxLength, out maxLength))
                            {
                                throw new ArgumentException("Wrong maximum number of characters.");
                            }
                            else if (regexSeparator.Length > 0 && maxLength > 0)
                            {
                                throw new ArgumentException("Separator and Length cannot be both selected.");
                            }
                            for (int i = 0; i < corpuses.Count; i++)
                            {
                                string corpus = corpuses[i];
                                string typeorig = Path.GetExtension(names[i]);
                                // Builds the output name relative to the source folder with the
                                // extension removed. For example, base "C:\in" and file
                                // "C:\in\sub\a.txt" give "sub\a"; files outside the base fall back
                                // to their bare name.
                                string orig_adj = (archivos[i].StartsWith(path) ? archivos[i].Substring(path.Length).TrimStart('\\') : names[i]).Replace(typeorig, "");
                                string[] splitCorpuses = null;

                                if (regexSeparator.Length > 0)
                                {
                                    // A non-empty separator takes precedence here and is passed as
                                    // a regular expression.
                                    RENRENIA.corpus.preprocessing.TextModification.SplitTXT(corpus, regexSeparator, "regex", out splitCorpuses);
                                }
                                else if (maxLength > 0)
                                {
                                    RENRENIA.corpus.preprocessing.TextModification.SplitTXT(corpus, maxLength, Program.resourcesPath, out splitCorpuses);
                                }
                                // Recreates the source subfolder under the target so relative
                                // names like "sub\a" can be written.
                                Directory.CreateDirectory(Path.GetDirectoryName(this.txtTarget.Text + @"\" + orig_adj));
                                for (int j = 0; j < splitCorpuses.Length; j++)
                                {
                                    string doc = splitCorpuses[j];
                                    // Pieces are numbered from 1 with three digits and keep the
                                    // original extension, e.g. "sub\a_001.txt", "sub\a_002.txt".
                                    RENRENIA.Editor.Save(doc, this.txtTarget.Text + @"\" + orig_adj + "_" + (j + 1).ToString("D3") + typeorig);
                                }
                            }
                        }
                        // Modify a corpus
                        else if (this.rbReplace.Checked)
                        {
                            // Each non-empty line of the box is one replacement statement.
                            string[] sentences = this.txtRegex.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            List<string> regex = new List<string>();
                            List<string> literal = new List<string>();
                            foreach (string sentence in sentences)
                            {
                                // A statement must split into exactly two pieces on " with " or "
                                // WITH ". A regex or literal containing that word therefore fails.
                                // An empty literal also fails because empty entries are dropped,
                                // so an empty replacement must be written as [EMPTY]. For example,
                                // "\s+ WITH [SPACE]" gives regex "\s+" and literal " ".
                                var items = sentence.Split(new string[] { " with ", " WITH " }, StringSplitOptions.RemoveEmptyEntries);
                                if (items.Length != 2)
                                {
                                    throw new ArgumentException("The syntax of replacement statements is wrong; it should be 'regular expression' WITH 'literal string'.");
                                }
                                else
                                {
                                    regex.Add(items[0].Trim());
                                    // The literal is trimmed, so leading or trailing spaces only
                                    // survive when written as [SPACE].
                                    var literalTrim = items[1].Trim();
                                    literalTrim = ApplyCodes(literalTrim);
                                    literal.Add(literalTrim);
                                }
                            }
                            for (int i = 0; i < corpuses.Count; i++)
                            {
                                string corpus = corpuses[i];
                                // Unlike split, the relative name keeps its extension, so the
                                // output tree mirrors the input tree file for file.
                                string name = archivos[i].StartsWith(path) ? archivos[i].Substring(path.Length).TrimStart('\\') : names[i];
                                // Statements apply in the order they are written, each one to the
                                // output of the previous one.
                                for (int j = 0; j < regex.Count; j++)
                                {
                                    RENRENIA.corpus.preprocessing.TextModification.ReplaceTXT(corpus, regex[j], "regex", literal[j], out corpus);
                                }
                                Directory.CreateDirectory(Path.GetDirectoryName(this.txtTarget.Text + @"\" + name));
                                RENRENIA.Editor.Save(corpus, this.txtTarget.Text + @"\" + name);
                            }

                        }
                        else if (this.rbEncode.Checked)
                        {
                            for (int i = 0; i < corpuses.Count; i++)
                            {
                                string corpus = corpuses[i];
                                string name = archivos[i].StartsWith(path) ? archivos[i].Substring(path.Length).TrimStart('\\') : names[i];
                                // Each file is encoded on its own and saved under the same
                                // relative name.
                                RENRENIA.corpus.preprocessing.TextModification.EncodeTXT(corpus, out corpus);
                                Directory.CreateDirectory(Path.GetDirectoryName(this.txtTarget.Text + @"\" + name));
                                RENRENIA.Editor.Save(corpus, this.txtTarget.Text + @"\" + name);
                            }

                        }
                        // Reached after whichever branch ran; the success box is shown once for
                        // the whole batch.
                        Cursor.Current = Cursors.Default;
                        MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        // The source was set but the file list is empty, for example a folder with
                        // none of the four extensions.
                        MetroMessageBox.Show(this, "\n\nNo file has been found.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    MetroMessageBox.Show(this, "\n\nSource and target directories should not be empty.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Validation errors thrown above and any library or I/O failure end here with
                // their message. Files already saved before the failure stay on disk.
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies character replacement rules defined in the codes dictionary to the input string.
        /// </summary>
        /// <param name="cadena">The input string.</param>
        /// <returns>The string after applying code replacements.</returns>
        private string ApplyCodes(string cadena)
        {
            // Placeholders are matched case-sensitively and each key is replaced everywhere in the
            // string. For example, "[TAB]|[NEWLINE]" becomes a tab, a bar and a line feed.
            foreach (string code in codes.Keys)
            {
                if (cadena.Contains(code))
                {
                    cadena = cadena.Replace(code, codes[code]);
                }
            }
            return cadena;
        }

        /// <summary>
        /// Appends one statement in the same "regex WITH literal" form that the execute handler
        /// parses, adding a line break first unless the box is empty. A literal containing " WITH "
        /// would make that statement fail to parse at execution.
        /// </summary>
        public void LoadRegexStatement(string regex, string literal)
        {
            if (this.txtRegex.Text != "")
            {
                this.txtRegex.Text += Environment.NewLine;
            }
            this.txtRegex.Text += regex + " WITH " + literal;
        }

        /// <summary>
        /// Initializes the codes dictionary for special character replacements.
        /// </summary>
        private void PrepareCodes()
        {
            // [EMPTY] removes itself, letting a user express an empty separator or replacement
            // that trimming and parsing would otherwise drop.
            this.codes.Add("[EMPTY]", "");
            this.codes.Add("[NEWLINE]", "\n");
            this.codes.Add("[SPACE]", " ");
            this.codes.Add("[TAB]", "\t");
        }
    }
}
