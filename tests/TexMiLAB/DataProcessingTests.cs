/*
 * Drives the data-processing window through its private handlers on the UI thread, with
 * ModalAnswers answering file dialogs from queued paths and recording every message box. The first
 * test builds a document-term matrix with a class column from a tab-separated corpus and saves it.
 * It then runs each feature-selection method on the saved file, builds and saves a matrix without
 * the class column, and runs the feature transform and its eigenvalue and eigenvector views on it.
 * The second test turns a folder of six documents and a start list into n-gram matrices, and the
 * third checks the message shown when no start list exists. All row counts go through Lines, which
 * drops blank lines.
 */
extern alias texmilab;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using DataProcessing = texmilab::TexMiLAB.DataProcessing;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Data Processing (DataProcessing): document-term matrices from a corpus the test writes, then feature selection,
    /// PCA and its eigenvalues and eigenvectors on the saved matrix, through the window's own handlers.
    /// </summary>
    public class DataProcessingTests
    {
        /// <summary>
        /// Three "pos" reviews then three "neg" ones, each as "class&lt;tab&gt;text". The first
        /// test writes them under a header, the second writes only their texts as separate files,
        /// and the third joins the texts into one input. Shared words such as "film", "good", "bad"
        /// and "story" give the documents overlapping columns.
        /// </summary>
        static readonly string[] Reviews =
        {
            "pos\tThe film was a beautiful and happy story with good actors.",
            "pos\tA good film, the story was beautiful and the music was good.",
            "pos\tHappy people will love this good and beautiful film.",
            "neg\tThe film was a terrible and sad story with bad actors.",
            "neg\tA bad film, the story was terrible and the music was bad.",
            "neg\tSad people will hate this bad and terrible film.",
        };

        [Fact]
        public void DataProcessing_MatrixWithClassFromCsv_ThenFeatureSelectionPcaAndSave()
        {
            // Setup yields a project and an empty input file; only the input's folder is used, as
            // the home of reviews.csv and of the output folder the saves create.
            TextAnalyticsTests.Setup(out string project, out string input, "");
            string csv = Path.Combine(Path.GetDirectoryName(input), "reviews.csv");
            // Header plus six reviews makes a seven-line file whose field names are "class" and
            // "text".
            File.WriteAllLines(csv, new[] { "class\ttext" }.Concat(Reviews));
            UiThread.Run(() =>
            {
                DataProcessing form = new DataProcessing();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    // the corpus: one CSV with a text field and a class field, stop words removed
                    answers.QueuePath(csv);
                    // The search must come first: it consumes the queued path, and the attribute
                    // lists below are then set to that file's field names.
                    UiThread.Call(form, "btSearch_Click");
                    UiThread.Get<RadioButton>(form, "rbCSVinput").Checked = true;
                    UiThread.Get<ComboBox>(form, "listTextAttribute").SelectedItem = "text";
                    UiThread.Get<ComboBox>(form, "listClassAttribute").SelectedItem = "class";
                    UiThread.Get<RadioButton>(form, "rbOutputMatrixClass").Checked = true;
                    UiThread.Call(form, "btProcess_Click");
                    string[] matrix = Lines(UiThread.Get<Control>(form, "txtResultDataset").Text);
                    string[] header = matrix[0].Split('\t');
                    Assert.Equal("ID", header[0]);
                    Assert.Equal("class", header.Last());
                    Assert.Contains("beautiful", header);
                    Assert.DoesNotContain("the", header);
                    // One header row plus one row per review: 6 + 1 = 7.
                    Assert.Equal(Reviews.Length + 1, matrix.Length);
                    // The last review is a "neg" one, and the class is the matrix's last column.
                    Assert.EndsWith("\tneg", matrix.Last());

                    UiThread.Call(form, "btSaveDataset_Click");
                    // The first save lands in an "output" folder beside the CSV, named matrix.csv.
                    string saved = Path.Combine(Path.GetDirectoryName(csv), "output", "matrix.csv");
                    Assert.Equal(matrix, Lines(File.ReadAllText(saved)));

                    // dimension reduction on the saved matrix: the five feature selections keep the top 50%
                    answers.QueuePath(saved);
                    UiThread.Call(form, "btSearchDimension_Click");
                    UiThread.Get<Control>(form, "txtTopFeatureSelect").Text = "50";
                    ComboBox methods = UiThread.Get<ComboBox>(form, "listFeatureSelect");
                    // Every entry of the method list is tried in turn, so a method added to the
                    // list is covered here too.
                    for (int i = 0; i < methods.Items.Count; i++)
                    {
                        methods.SelectedIndex = i;
                        UiThread.Call(form, "btFeatureSelect_Click");
                        string[] selected = Lines(UiThread.Get<Control>(form, "txtResultDimension").Text);
                        // the top half of the n-grams (all but ID and class), each with its score
                        Assert.StartsWith("ngram\t", selected[0]);
                        // The count excludes ID and class and uses integer division, so 21 n-grams
                        // would give 10 rows under the header.
                        Assert.Equal((header.Length - 2) / 2, selected.Length - 1);
                    }

                    // the matrix without its class column, saved beside the first one, for PCA and its eigenvalues and eigenvectors
                    UiThread.Get<RadioButton>(form, "rbOutputMatrix").Checked = true;
                    UiThread.Call(form, "btProcess_Click");
                    UiThread.Call(form, "btSaveDataset_Click");
                    // A second save into the same output folder is named matrix1.csv, so the
                    // class-column matrix is not overwritten.
                    saved = Path.Combine(Path.GetDirectoryName(saved), "matrix1.csv");
                    Assert.DoesNotContain("class", File.ReadAllLines(saved)[0].Split('\t'));
                    answers.QueuePath(saved);
                    UiThread.Call(form, "btSearchDimension_Click");
                    UiThread.Get<RadioButton>(form, "rbFeatureTransform").Checked = true;
                    // At most two principal components are requested.
                    UiThread.Get<Control>(form, "txtMaxNumberPC").Text = "2";
                    UiThread.Call(form, "btFeatureTransform_Click");
                    string[] pca = Lines(UiThread.Get<Control>(form, "txtResultDimension").Text);
                    Assert.Equal("attribute\tcommunality", pca[0]);
                    // The communality table still has one row per n-gram, whatever the number of
                    // components.
                    Assert.Equal(header.Length - 2, pca.Length - 1);       // one row per n-gram

                    // The one eigen handler decides what to show from the button passed as sender.
                    UiThread.Call(form, "btEigen_Click", UiThread.Get<Button>(form, "btEigenvalues"));
                    string eigenvalues = UiThread.Get<Control>(form, "txtResultDimension").Text;
                    UiThread.Call(form, "btEigen_Click", UiThread.Get<Button>(form, "btEigenvectors"));
                    string eigenvectors = UiThread.Get<Control>(form, "txtResultDimension").Text;
                    Assert.NotEqual(eigenvalues, eigenvectors);

                    UiThread.Call(form, "btSaveDimension_Click");
                    // This save writes to an "output" folder beside matrix1.csv, which is itself
                    // in an output folder. It holds what was last shown, the eigenvectors.
                    Assert.Equal(Lines(eigenvectors), Lines(File.ReadAllText(Path.Combine(Path.GetDirectoryName(saved), "output", "matrix.csv"))));
                    // "rror" matches both "Error" and "error".
                    Assert.DoesNotContain(answers.Messages, m => m.Contains("rror"));
                }
                form.Close();
            });
        }

        [Fact]
        public void DataProcessing_FolderWithStartList_NgramDocAndNgramNgramMatrices()
        {
            // The first review's text is the input file; the loop below writes the other five as
            // text1.txt to text5.txt beside it, six documents in all.
            TextAnalyticsTests.Setup(out string project, out string input, Reviews[0].Split('\t')[1]);
            string folder = Path.GetDirectoryName(input);
            for (int i = 1; i < Reviews.Length; i++) { File.WriteAllText(Path.Combine(folder, "text" + i + ".txt"), Reviews[i].Split('\t')[1]); }
            // The start list restricts the matrices to these three words.
            File.WriteAllLines(Path.Combine(folder, "startlist.txt"), new[] { "good", "bad", "film" });
            UiThread.Run(() =>
            {
                DataProcessing form = new DataProcessing();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    // Index 1 selects the folder input, whose path is typed in directly instead of
                    // through a dialog.
                    UiThread.Get<ComboBox>(form, "listInput").SelectedIndex = 1;
                    UiThread.Get<Control>(form, "txtOpenDialogDataset").Text = folder;
                    UiThread.Get<RadioButton>(form, "rbStartList").Checked = true;

                    UiThread.Get<ComboBox>(form, "listOutput").SelectedItem = "ngram-doc matrix";
                    UiThread.Call(form, "btProcess_Click");
                    string[] ngramDoc = Lines(UiThread.Get<Control>(form, "txtResultDataset").Text);
                    // One header row plus one row per start-list word: 1 + 3 = 4.
                    Assert.Equal(4, ngramDoc.Length);                                  // header + the three words of the start list
                    // Six document columns plus the leading label column makes seven, so
                    // startlist.txt in the same folder is not counted.
                    Assert.Equal(Reviews.Length + 1, ngramDoc[0].Split('\t').Length);  // the start list itself is not a document

                    UiThread.Get<ComboBox>(form, "listOutput").SelectedItem = "ngram-ngram matrix";
                    UiThread.Call(form, "btProcess_Click");
                    string[] ngramNgram = Lines(UiThread.Get<Control>(form, "txtResultDataset").Text);
                    Assert.Equal(4, ngramNgram.Length);
                    // The n-gram by n-gram matrix is square, three by three, with a label column
                    // and a header row.
                    Assert.Equal(4, ngramNgram[0].Split('\t').Length);
                    Assert.Equal("3 unigrams", UiThread.Get<Control>(form, "lbNumResultDataset").Text);
                    Assert.DoesNotContain(answers.Messages, m => m.Contains("rror"));
                }
                form.Close();
            });
        }

        [Fact]
        public void DataProcessing_StartListMissing_IsReportedAndNoMatrixShown()
        {
            // All six texts go into one input file, with no start list beside it.
            TextAnalyticsTests.Setup(out string project, out string input, string.Join(Environment.NewLine, Reviews.Select(r => r.Split('\t')[1])));
            UiThread.Run(() =>
            {
                DataProcessing form = new DataProcessing();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    UiThread.Get<Control>(form, "txtOpenDialogDataset").Text = input;
                    UiThread.Get<RadioButton>(form, "rbStartList").Checked = true;
                    UiThread.Call(form, "btProcess_Click");
                    // Exactly one message is raised; Single fails if there are more.
                    Assert.Equal("You should have a TXT/CSV file named 'startlist' in the same directory as the input.", answers.Messages.Single().Trim());
                    // The result panel stays hidden after the refused run.
                    Assert.False(UiThread.Get<Control>(form, "panelResultDataset").Visible);
                }
                form.Close();
            });
        }

        /// <summary>
        /// Splits on CRLF or LF and drops empty entries, so a trailing newline or a blank line
        /// never counts as a row, and file and text box contents compare equal despite line-ending
        /// differences.
        /// </summary>
        static string[] Lines(string text)
        {
            return text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
