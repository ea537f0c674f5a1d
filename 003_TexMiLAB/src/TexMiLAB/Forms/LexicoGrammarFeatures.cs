/*
 * Lets the user tick lexico-grammatical features and runs the owner's getLexicoGrammarMarkers on
 * them on a worker thread. FillListViews must run first, since it stores the documents, language
 * and resources path that Run passes on. While the task runs, the controls are disabled and the
 * running flag blocks closing, because the owner reports progress to this window through
 * UpdateProgressLabel. The continuation runs on the UI thread: it re-enables the controls and then
 * either closes the dialog or shows a warning or error.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB.Preprocessing
{
    /// <summary>
    /// Lexico-grammatical features of Text Analytics: the user ticks the features to look for; Text Analytics
    /// (getLexicoGrammarMarkers) finds their markers on a worker thread, reporting its progress here, and shows
    /// the merged result in its own panel.
    /// </summary>
    public class LexicoGrammarFeatures : MetroForm
    {
        /// <summary>The features, under the names getLexicoGrammarMarkers knows.</summary>
        public static readonly string[] Features =
        {
            "Emotion", "Evaluative lexis", "Intensifier", "Lexical repetition", "Modality", "Negation",
            "Nominalisation", "Numeral", "Pronoun", "Type of process", "Tense", "Voice"
        };

        private CheckedListBox listFeatures;
        private MetroButton btSelectAll;
        private MetroButton btRun;
        private MetroButton btReturn;
        private MetroLabel lbProgress;

        /// <summary>
        /// Kept from FillListViews until Run hands them to the owner.
        /// </summary>
        private string[] docs;
        private string language;
        private string resourcesPath;
        /// <summary>
        /// True from Run until the task ends; OnFormClosing reads it to refuse closing.
        /// </summary>
        private bool running;

        public LexicoGrammarFeatures()
        {
            InitializeComponent();
        }

        /// <summary>Fills the list of features and keeps the documents to explore.</summary>
        public void FillListViews(string[] docs, string language, string resourcesPath)
        {
            this.docs = docs;
            this.language = language;
            this.resourcesPath = resourcesPath;
            // Each call rebuilds the list from Features with every item unchecked.
            listFeatures.Items.Clear();
            foreach (string feature in Features)
                listFeatures.Items.Add(feature, false);
        }

        /// <summary>Shows the progress of the exploration.</summary>
        public void UpdateProgressLabel(string text)
        {
            lbProgress.Text = text;
            // Refresh repaints the label at once rather than waiting for the next paint.
            lbProgress.Refresh();
        }

        private void btSelectAll_Click(object sender, EventArgs e)
        {
            // Checks all when any item is unchecked and unchecks all when every item is checked:
            // with 3 of 12 ticked, 3 < 12 checks all; with 12 of 12 it clears them. An empty list
            // does nothing.
            bool check = listFeatures.CheckedItems.Count < listFeatures.Items.Count;
            for (int i = 0; i < listFeatures.Items.Count; i++)
                listFeatures.SetItemChecked(i, check);
        }

        private void btRun_Click(object sender, EventArgs e)
        {
            // The ticks are copied into a list on the UI thread, so the worker gets plain strings
            // in list order and never reads the control.
            List<string> selected = listFeatures.CheckedItems.OfType<string>().ToList();
            if (selected.Count == 0)
            {
                MetroMessageBox.Show(this, "\n\nPlease, select at least one feature.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Owner is read and cast before the task starts; it must be an NLProcess.
            NLProcess owner = (NLProcess)Owner;
            running = true;
            // Disabling the controls stops a second run or a change of ticks while the first run
            // works.
            btRun.Enabled = btSelectAll.Enabled = btReturn.Enabled = listFeatures.Enabled = false;
            Cursor = Cursors.WaitCursor;

            // Continuing on the current synchronisation context brings the result back to the UI
            // thread, where the controls can be touched.
            Task.Run(() => owner.getLexicoGrammarMarkers(docs, language, selected, resourcesPath, this))
                .ContinueWith(t =>
                {
                    // running must be false before the Close below; otherwise OnFormClosing would
                    // cancel it.
                    running = false;
                    Cursor = Cursors.Default;
                    btRun.Enabled = btSelectAll.Enabled = btReturn.Enabled = listFeatures.Enabled = true;
                    if (t.Exception == null)
                    {
                        Close();
                        return;
                    }
                    // GetBaseException unwraps the task's AggregateException. Only an
                    // ArgumentException whose message starts with "WARNING:" is shown as a
                    // warning, and every other failure gets a generic error.
                    Exception ex = t.Exception.GetBaseException();
                    UpdateProgressLabel("");
                    if (ex is ArgumentException && ex.Message.StartsWith("WARNING:"))
                        MetroMessageBox.Show(this, "\n\n" + ex.Message, "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // the exploration reports back to this window: it stays open until the exploration ends
            if (running)
                e.Cancel = true;
            // The cancel also covers the title-bar close, and base still raises FormClosing for
            // any handlers.
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            listFeatures = new CheckedListBox();
            btSelectAll = new MetroButton();
            btRun = new MetroButton();
            btReturn = new MetroButton();
            lbProgress = new MetroLabel();
            SuspendLayout();

            listFeatures.Location = new Point(23, 63);
            listFeatures.Size = new Size(354, 260);
            listFeatures.CheckOnClick = true;
            listFeatures.Name = "listFeatures";

            btSelectAll.Location = new Point(23, 335);
            btSelectAll.Size = new Size(100, 30);
            btSelectAll.Text = "(Un)select all";
            btSelectAll.Name = "btSelectAll";
            btSelectAll.Click += new EventHandler(btSelectAll_Click);

            btRun.Location = new Point(167, 335);
            btRun.Size = new Size(100, 30);
            btRun.Text = "Run";
            btRun.Name = "btRun";
            btRun.Click += new EventHandler(btRun_Click);

            btReturn.Location = new Point(277, 335);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            lbProgress.AutoSize = true;
            lbProgress.Location = new Point(23, 378);
            lbProgress.Name = "lbProgress";

            ClientSize = new Size(400, 410);
            Controls.AddRange(new Control[] { listFeatures, btSelectAll, btRun, btReturn, lbProgress });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LexicoGrammarFeatures";
            Text = "Lexico-grammatical Features";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
