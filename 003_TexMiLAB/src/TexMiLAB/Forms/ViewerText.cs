/*
 * All three showText overloads end in the five-argument one. It reads the text from the argument
 * or from a file, normalises line breaks, stores the file name and title, and sets whether Select
 * and Save are visible. Select uses the title to choose which method to call on the owner, then
 * closes. Save builds its name from the title or the owner, choosing .csv when the first line
 * contains a tab. Unwrap toggles word wrap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// Shows a text (given, or read from a file). Optionally offers "Select", which hands the file back to the
    /// window that opened the viewer, and "Save", which saves the text in the project folder.
    /// </summary>
    public class ViewerText : MetroForm
    {
        private TextBox txtViewer;
        private MetroButton btSelect;
        private MetroButton btSave;
        private MetroButton btUnwrap;
        private MetroButton btReturn;

        /// <summary>
        /// Holds the file name only when the text came from a file, for Select to hand back; it
        /// stays empty for plain content.
        /// </summary>
        private string filename = "";
        /// <summary>
        /// Drives both the owner method chosen by Select and the file name used by Save.
        /// </summary>
        private string title = "";

        public ViewerText()
        {
            InitializeComponent();
        }

        /// <summary>Shows a text.</summary>
        public void showText(string text)
        {
            showText(text, "content", false, false, "");
        }

        /// <summary>Shows a text given as content ("content") or as the name of a file to read ("filename").</summary>
        public void showText(string input, string inputType)
        {
            showText(input, inputType, false, false, "");
        }

        /// <summary>
        /// Shows a text given as content ("content") or as the name of a file to read ("filename").
        /// </summary>
        /// <param name="input">The text, or the name of the file.</param>
        /// <param name="inputType">"content" or "filename".</param>
        /// <param name="selectButtonVisible">Offer to select the file for the calling window.</param>
        /// <param name="saveButtonVisible">Offer to save the text in the project folder.</param>
        /// <param name="title">What is shown: classificationTrain, classificationTest, clustering, neuralNetwork, evaluation...</param>
        public void showText(string input, string inputType, bool selectButtonVisible, bool saveButtonVisible, string title)
        {
            // A null title becomes empty, which sends Select to the default branch and makes Save
            // fall back to the owner's name.
            this.title = title ?? "";
            if (inputType == "filename")
            {
                filename = input;
                RENRENIA.data.Files.ReadText(input, out string text);
                txtViewer.Text = normalizeNewLines(text);
                // Only text read from a file changes the window caption; plain content keeps the
                // caption already set.
                Text = "Text Viewer - " + Path.GetFileName(input);
            }
            else
            {
                // Reset, so a file name from an earlier call is not handed back with plain
                // content.
                filename = "";
                txtViewer.Text = normalizeNewLines(input ?? "");
            }
            // Puts the caret at the start without selecting, so the view opens at the top.
            txtViewer.Select(0, 0);
            btSelect.Visible = selectButtonVisible;
            btSave.Visible = saveButtonVisible;
        }

        static string normalizeNewLines(string text)
        {
            // Converting CRLF first avoids producing "\r\r\n": "a\r\nb\nc" becomes "a\nb\nc" and
            // then has Environment.NewLine at both breaks.
            return text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void btSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // With dynamic, the method is looked up at run time, so an owner without it, or a
                // null owner, throws; the catch block shows the error and the viewer stays open.
                dynamic owner = Owner;
                switch (title)
                {
                    case "classificationTrain":
                        owner.adaptInterface(filename, "btTrainingExample");
                        break;
                    case "classificationTest":
                        owner.adaptInterface(filename, "btTestExample");
                        break;
                    // Clustering calls the one-argument adaptInterface, unlike the two
                    // classification cases.
                    case "clustering":
                        owner.adaptInterface(filename);
                        break;
                    default:
                        owner.showFilename(filename);
                        break;
                }
                Close();
            }
            catch (Exception ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The title is used first, then the owner's Name in lower case, then "result"; an
                // untitled viewer owned by "Clustering" saves as "clustering".
                string name = title != "" ? title : (Owner != null ? Owner.Name.ToLower() : "result");
                string text = txtViewer.Text;
                // Splitting into at most two parts keeps only the first line; the \r left at its
                // end does not affect the tab test.
                string firstLine = text.Split(new[] { '\n' }, 2)[0];
                // A header such as "word\tcount" saves as .csv, and any first line without a tab
                // saves as .txt.
                string extension = firstLine.Contains("\t") ? ".csv" : ".txt";
                RENRENIA.Editor.Save(text, Program.projectFolder + name + extension);
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btUnwrap_Click(object sender, EventArgs e)
        {
            // The button shows the action the next click performs, so it starts as "Wrap" because
            // wrapping starts off.
            txtViewer.WordWrap = !txtViewer.WordWrap;
            btUnwrap.Text = txtViewer.WordWrap ? "Unwrap" : "Wrap";
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            txtViewer = new TextBox();
            btSelect = new MetroButton();
            btSave = new MetroButton();
            btUnwrap = new MetroButton();
            btReturn = new MetroButton();
            SuspendLayout();

            txtViewer.Location = new Point(23, 63);
            txtViewer.Size = new Size(854, 480);
            txtViewer.Multiline = true;
            txtViewer.ReadOnly = true;
            txtViewer.BackColor = Color.White;
            txtViewer.ScrollBars = ScrollBars.Both;
            txtViewer.WordWrap = false;
            txtViewer.Font = new Font(FontFamily.GenericMonospace, 9.75f);
            txtViewer.Name = "txtViewer";

            btSelect.Location = new Point(23, 555);
            btSelect.Size = new Size(100, 30);
            btSelect.Text = "Select";
            btSelect.Name = "btSelect";
            btSelect.Visible = false;
            btSelect.Click += new EventHandler(btSelect_Click);

            btSave.Location = new Point(133, 555);
            btSave.Size = new Size(100, 30);
            btSave.Text = "Save";
            btSave.Name = "btSave";
            btSave.Visible = false;
            btSave.Click += new EventHandler(btSave_Click);

            btUnwrap.Location = new Point(667, 555);
            btUnwrap.Size = new Size(100, 30);
            btUnwrap.Text = "Wrap";
            btUnwrap.Name = "btUnwrap";
            btUnwrap.Click += new EventHandler(btUnwrap_Click);

            btReturn.Location = new Point(777, 555);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            ClientSize = new Size(900, 600);
            Controls.AddRange(new Control[] { txtViewer, btSelect, btSave, btUnwrap, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ViewerText";
            Text = "Text Viewer";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
