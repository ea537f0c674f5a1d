/*
 * Classifies texts with a local ONNX model. The language list fills the model list, and Analyse
 * loads the chosen model and runs the LocalAI.Emotion analysis over every non-blank input line.
 * The result text can then be saved to the project folder. The task name given to the constructor
 * sets the window's name and title and the saved file name, and derived windows can override
 * Models and Analyse to use another model family. A new inference session is created for each run
 * and disposed when the run ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.Tokenizers;

namespace TexMiLAB
{
    /// <summary>
    /// Emotion Analysis: classifies texts (one per line, typed or loaded from a TXT file) with a local ONNX model of
    /// LocalAI.Emotion (English or Spanish), installed from Plugins Admin; the result can be saved in the project folder.
    /// Sentiment Analysis is the same window over LocalAI.Sentiment.
    /// </summary>
    public class EmotionAnalysis : MetroForm
    {
        protected MetroLabel lbLanguage;
        protected MetroComboBox listLanguage;
        protected MetroLabel lbModel;
        protected MetroComboBox listModel;
        protected MetroCheckBox chkDetails;
        protected MetroLabel lbInput;
        protected TextBox txtInput;
        protected MetroButton btLoad;
        protected MetroButton btExecute;
        protected TextBox txtResult;
        protected MetroLabel lbNumItems;
        protected MetroButton btSave;
        protected MetroButton btReturn;
        protected OpenFileDialog openFile;

        /// <summary>
        /// Task name such as "Emotion"; it gives the title "Emotion Analysis" and the file name
        /// "emotion.csv".
        /// </summary>
        private readonly string task;

        public EmotionAnalysis() : this("Emotion")
        {
        }

        protected EmotionAnalysis(string task)
        {
            this.task = task;
            // InitializeComponent attaches listLanguage's handler first, so setting SelectedIndex
            // below fills listModel with the English models and selects the first.
            InitializeComponent();
            listLanguage.Items.Add("English");
            listLanguage.Items.Add("Spanish");
            listLanguage.SelectedIndex = 0;
        }

        /// <summary>Models of each language (folder names under resources\others\plugins\onnx).</summary>
        protected virtual string[] Models(string language)
        {
            // Any code other than "eng" gets the Spanish list.
            return language == "eng"
                ? new[] { "distilbert-base-uncased-emotion", "bert-base-uncased-emotion", "albert-base-v2-emotion", "roberta-base-emotion" }
                : new[] { "robertuito-emotion-analysis" };
        }

        protected void listLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            listModel.Items.Clear();
            // The language code is the first three letters, lowercased: "English" gives "eng" and
            // "Spanish" gives "spa".
            foreach (string model in Models(listLanguage.Text.Substring(0, 3).ToLower()))
                listModel.Items.Add(model);
            // Every list returned by Models needs at least one entry, or setting index 0 throws.
            listModel.SelectedIndex = 0;
        }

        protected void btLoad_Click(object sender, EventArgs e)
        {
            openFile.InitialDirectory = Program.projectFolder;
            if (openFile.ShowDialog(this) == DialogResult.OK)
            {
                RENRENIA.data.Files.ReadLines(openFile.FileName, out List<string> lines);
                txtInput.Text = string.Join(Environment.NewLine, lines);
            }
        }

        protected void btExecute_Click(object sender, EventArgs e)
        {
            try
            {
                // Lines are trimmed and blank ones dropped, so the count shown covers only
                // non-blank texts.
                string[] texts = txtInput.Lines.Select(t => t.Trim()).Where(t => t != "").ToArray();
                if (texts.Length == 0)
                    throw new ArgumentException("Please, write or load the texts to analyse (one per line).");

                Cursor.Current = Cursors.WaitCursor;
                Analyse(texts, listModel.Text, listLanguage.Text.Substring(0, 3).ToLower(), chkDetails.Checked, Program.resourcesPath, out string result);
                // TextBox needs CRLF line breaks. CRLF is first reduced to LF so it is not
                // doubled: "a\r\nb\nc" becomes a, b and c on three lines.
                txtResult.Text = result.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                lbNumItems.Text = texts.Length + " texts";
                // Save appears only after a successful run.
                btSave.Visible = true;
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                // Validation messages are shown as written; the wait cursor is reset on each path.
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                // Any other failure gets a generic message without details.
                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Loads the model of the language and analyses the texts with it.</summary>
        protected virtual void Analyse(string[] texts, string model, string language, bool details, string resourcesPath, out string result)
        {
            InferenceSession session = null;
            try
            {
                // English models come with a Tokenizer; the other language uses a vocabulary and
                // merge ranks, through different LoadModel and Analyse overloads.
                if (language == "eng")
                {
                    LocalAI.Emotion.LoadModel(model, language, resourcesPath, out session, out Tokenizer tokenizer);
                    LocalAI.Emotion.Analyse(texts, model, language, details, session, tokenizer, out result);
                }
                else
                {
                    LocalAI.Emotion.LoadModel(model, language, resourcesPath, out session, out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks);
                    LocalAI.Emotion.Analyse(texts, model, language, details, session, vocab, mergeRanks, out result);
                }
            }
            finally
            {
                // Runs even when loading or analysis throws; the null check covers a LoadModel
                // that throws before giving a session.
                session?.Dispose();
            }
        }

        protected void btSave_Click(object sender, EventArgs e)
        {
            // Written under the lowercased task name plus .csv, appended to Program.projectFolder.
            RENRENIA.Editor.Save(txtResult.Text, Program.projectFolder + task.ToLower() + ".csv");
            MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        protected void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the fixed layout; chkDetails becomes the details flag passed to Analyse.
        /// </summary>
        private void InitializeComponent()
        {
            lbLanguage = new MetroLabel();
            listLanguage = new MetroComboBox();
            lbModel = new MetroLabel();
            listModel = new MetroComboBox();
            chkDetails = new MetroCheckBox();
            lbInput = new MetroLabel();
            txtInput = new TextBox();
            btLoad = new MetroButton();
            btExecute = new MetroButton();
            txtResult = new TextBox();
            lbNumItems = new MetroLabel();
            btSave = new MetroButton();
            btReturn = new MetroButton();
            openFile = new OpenFileDialog();
            SuspendLayout();

            lbLanguage.AutoSize = true;
            lbLanguage.Location = new Point(23, 68);
            lbLanguage.Text = "Language";
            listLanguage.Location = new Point(110, 63);
            listLanguage.Size = new Size(150, 29);
            listLanguage.Name = "listLanguage";
            listLanguage.SelectedIndexChanged += new EventHandler(listLanguage_SelectedIndexChanged);

            lbModel.AutoSize = true;
            lbModel.Location = new Point(280, 68);
            lbModel.Text = "Model";
            listModel.Location = new Point(340, 63);
            listModel.Size = new Size(280, 29);
            listModel.Name = "listModel";

            chkDetails.AutoSize = true;
            chkDetails.Location = new Point(640, 70);
            chkDetails.Text = "Details";
            chkDetails.Name = "chkDetails";

            lbInput.AutoSize = true;
            lbInput.Location = new Point(23, 105);
            lbInput.Text = "Texts (one per line)";
            txtInput.Location = new Point(23, 128);
            txtInput.Size = new Size(747, 150);
            txtInput.Multiline = true;
            txtInput.ScrollBars = ScrollBars.Both;
            txtInput.WordWrap = false;
            txtInput.Name = "txtInput";

            btLoad.Location = new Point(23, 288);
            btLoad.Size = new Size(120, 30);
            btLoad.Text = "Load TXT file...";
            btLoad.Name = "btLoad";
            btLoad.Click += new EventHandler(btLoad_Click);

            btExecute.Location = new Point(650, 288);
            btExecute.Size = new Size(120, 30);
            btExecute.Text = "Analyse";
            btExecute.Name = "btExecute";
            btExecute.Click += new EventHandler(btExecute_Click);

            txtResult.Location = new Point(23, 330);
            txtResult.Size = new Size(747, 200);
            txtResult.Multiline = true;
            txtResult.ReadOnly = true;
            txtResult.BackColor = Color.White;
            txtResult.ScrollBars = ScrollBars.Both;
            txtResult.WordWrap = false;
            txtResult.Name = "txtResult";

            lbNumItems.AutoSize = true;
            lbNumItems.Location = new Point(23, 545);
            lbNumItems.Name = "lbNumItems";

            btSave.Location = new Point(560, 540);
            btSave.Size = new Size(100, 30);
            btSave.Text = "Save";
            btSave.Visible = false;
            btSave.Name = "btSave";
            btSave.Click += new EventHandler(btSave_Click);

            btReturn.Location = new Point(670, 540);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            openFile.Filter = "TXT files (*.txt)|*.txt";
            openFile.Title = "Open Texts";

            ClientSize = new Size(795, 585);
            Controls.AddRange(new Control[] { lbLanguage, listLanguage, lbModel, listModel, chkDetails, lbInput, txtInput, btLoad, btExecute, txtResult, lbNumItems, btSave, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = task + "Analysis";
            Text = task + " Analysis";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
