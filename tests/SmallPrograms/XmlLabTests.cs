/*
 * Drives XML Lab's XML form on small UTF-8 documents written into a project folder. NewXmlLab sets
 * the static appDirectory and projectFolder of Program, then creates and shows the form. Handlers
 * are invoked by name, and the dialogs they raise are answered by a ModalAnswers instance: each
 * open or save dialog takes the next path queued with QueuePath, so a path must be queued before
 * the click that opens its dialog. Message texts are then checked in the order they were shown,
 * and results are read from the form's controls and from the files written.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TexMiLAB.Tests.SmallPrograms
{
    public class XmlLabTests
    {
        /// <summary>
        /// Instance and non-public only: the handlers and designer fields reached here are private
        /// instance members, and anything else makes GetField or GetMethod return null.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// The second title holds a non-ASCII letter, which checks encodings on read and write.
        /// </summary>
        private const string Books =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<library>\n<book id=\"b1\" lang=\"en\"><title>Corpus</title><year>2019</year></book>\n" +
            "<book id=\"b2\" lang=\"es\"><title>Minería</title><year>2021</year></book>\n</library>\n";

        /// <summary>
        /// A text-output sheet: an "id,title" header, then one id,title line per book; &amp;#10; is
        /// the newline.
        /// </summary>
        private const string ToCsv =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">\n" +
            "<xsl:output method=\"text\" encoding=\"utf-8\"/>\n<xsl:template match=\"/\"><xsl:text>id,title&#10;</xsl:text>" +
            "<xsl:for-each select=\"//book\"><xsl:value-of select=\"@id\"/>,<xsl:value-of select=\"title\"/><xsl:text>&#10;</xsl:text></xsl:for-each>" +
            "</xsl:template>\n</xsl:stylesheet>\n";

        // XML Lab with its folders set before the form is made, as Main does.
        private static XmlVisualizer.XML NewXmlLab(out string project)
        {
            // The app folder gets an empty examples subfolder, and the project folder receives
            // each test's documents.
            string folder = TestFolder.Create();
            string app = Path.Combine(folder, "xmllab");
            project = Path.Combine(folder, "project");
            Directory.CreateDirectory(Path.Combine(app, "examples"));
            Directory.CreateDirectory(project);
            Type program = typeof(XmlVisualizer.XML).Assembly.GetType("XmlVisualizer.Program");
            // These statics persist for the whole process, so each test sets them again.
            program.GetField("appDirectory").SetValue(null, app);
            program.GetField("projectFolder").SetValue(null, project);
            XmlVisualizer.XML form = new XmlVisualizer.XML();
            // Show creates the handles the editors and dialogs need.
            form.Show();
            return form;
        }

        private static T Get<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        private static void Click(Form form, string handler, object args = null)
        {
            // The argument array is typed object[], and it defaults to EventArgs.Empty when args
            // is null.
            form.GetType().GetMethod(handler, Private).Invoke(form, new[] { form, args ?? EventArgs.Empty });
        }

        private static string Read(string file)
        {
            // CRLF is normalised, so comparisons hold whatever line endings the program writes.
            return File.ReadAllText(file, Encoding.UTF8).Replace("\r\n", "\n");
        }

        [Fact]
        public void OpensEditsValidatesAndSavesXml()
        {
            XmlVisualizer.XML form = NewXmlLab(out string project);
            string file = Path.Combine(project, "books.xml");
            // UTF8Encoding(false) writes no byte order mark.
            File.WriteAllText(file, Books, new UTF8Encoding(false));
            Control editor = Get<Control>(form, "XMLEditorControl");

            using (ModalAnswers answers = new ModalAnswers())
            {
                // The path is queued before the click, because the dialog takes it while the
                // handler is still running.
                answers.QueuePath(file);
                Click(form, "selectXMLFileButton_Click");
                Assert.Contains("<title>Minería</title>", editor.Text);

                // The closing tag no longer matches, so validation must fail and name "yr".
                editor.Text = editor.Text.Replace("<year>2021</year>", "<year>2022</yr>");
                Click(form, "validateButton1_Click");
                Assert.Contains("yr", answers.Messages.Single());
                // Caret lines are zero-based, so 3 is the fourth line, the second book's line
                // where the bad tag sits.
                Assert.Equal(3, ((ICSharpCode.TextEditor.TextEditorControl)editor).ActiveTextAreaControl.Caret.Line);

                editor.Text = editor.Text.Replace("</yr>", "</year>");
                Click(form, "validateButton1_Click");
                Click(form, "saveEditButton1_Click");
                // Messages[0] is the validation error, and these are the two that follow it.
                Assert.Equal("The XML document has been successfully validated.", answers.Messages[1]);
                Assert.Equal("The XML document has been correctly saved.", answers.Messages[2]);
                Assert.Contains("<title>Minería</title><year>2022</year>", Read(file));

                // A new document, saved under a new name.
                string copy = Path.Combine(project, "new.xml");
                // A new document holds a default text containing <root>, saved below under the
                // queued name.
                Click(form, "newFileXmlButton_Click");
                answers.QueuePath(copy);
                Click(form, "saveAsEditButton1_Click");
                Assert.Equal(copy, Get<TextBox>(form, "XMLFileTextBox").Text);
                Assert.Contains("<root>", Read(copy));
            }
            form.Close();
        }

        [Fact]
        public void RunsXPathQueryShowsTreeAndSavesItAsText()
        {
            XmlVisualizer.XML form = NewXmlLab(out string project);
            string file = Path.Combine(project, "books.xml");
            File.WriteAllText(file, Books, new UTF8Encoding(false));
            string output = Path.Combine(project, "titles.txt");

            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(file);
                // The XPath tab has its own open button and text box.
                Click(form, "btAbrirXml2_Click");
                Get<TextBox>(form, "XPathFileTextBox").Text = "//book[@lang='en']";
                Click(form, "applyXpathButton_Click");

                // A single top-level node, whose first two children are the matched element's
                // opening and closing tags.
                TreeNode root = Get<TreeView>(form, "treeResult").Nodes.Cast<TreeNode>().Single();
                Assert.Equal("<book id=\"b1\" lang=\"en\">", root.Nodes[0].Text);
                Assert.Equal("</book>", root.Nodes[1].Text);

                answers.QueuePath(output);
                // The save dialog takes the queued path, and a message confirms the save.
                Click(form, "saveAsEditButton3_Click");
                Assert.Equal("The output of the XPath query has been correctly saved.", answers.Messages.Single());
            }
            // The tree is written with one tab per nesting level; the text is ASCII, so reading it
            // as Latin-1 does not change it.
            Assert.Equal("<book id=\"b1\" lang=\"en\">\n\t<title>\n\t\tCorpus\n\t</title>\n\t<year>\n\t\t2019\n\t</year>\n</book>\n",
                File.ReadAllText(output, Encoding.GetEncoding("iso-8859-1")));
            form.Close();
        }

        [Fact]
        public void EditsValidatesAndSavesXslSheet()
        {
            XmlVisualizer.XML form = NewXmlLab(out string project);
            string file = Path.Combine(project, "to_csv.xsl");
            File.WriteAllText(file, ToCsv, new UTF8Encoding(false));
            Control editor = Get<Control>(form, "XSLEditorControl");

            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(file);
                Click(form, "SelectXSLFileButton_Click");
                // Only the header's separator changes, which the saved file is checked for after
                // the dialogs close.
                editor.Text = editor.Text.Replace("id,title", "id;title");
                Click(form, "validateButton2_Click");
                Click(form, "saveEditButton2_Click");
                // Exactly these two messages: validation passed and the save succeeded.
                Assert.Equal(new[] { "The XSL document has been successfully validated.", "The XSL document has been correctly saved." }, answers.Messages);
            }
            Assert.Contains("<xsl:text>id;title&#10;</xsl:text>", Read(file));
            form.Close();
        }

        [Fact]
        public void TransformsOneFileAndAFolderAndSavesTheResult()
        {
            XmlVisualizer.XML form = NewXmlLab(out string project);
            string xsl = Path.Combine(project, "to_csv.xsl");
            File.WriteAllText(xsl, ToCsv, new UTF8Encoding(false));
            File.WriteAllText(Path.Combine(project, "books.xml"), Books, new UTF8Encoding(false));
            Directory.CreateDirectory(Path.Combine(project, "more"));
            // A second document in a subfolder, without an XML declaration, is found only by the
            // folder run.
            File.WriteAllText(Path.Combine(project, "more", "other.xml"), "<library><book id=\"b3\"><title>Lexicon</title></book></library>");
            TextBox result = Get<TextBox>(form, "txtTransformResult");
            string saved = Path.Combine(project, "books.csv");

            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(Path.Combine(project, "books.xml"));
                Click(form, "btAbrirXml_Click");
                answers.QueuePath(xsl);
                Click(form, "btAbrirXsl_Click");
                // The output type also sets the wording of the save message, as "CSV document"
                // below shows.
                Get<ComboBox>(form, "outputTypes").SelectedItem = "CSV";
                Click(form, "btAplicar_Click");
                // The sheet emits "\n", yet the box shows CRLF.
                Assert.Equal("id,title\r\nb1,Corpus\r\nb2,Minería\r\n", result.Text);

                answers.QueuePath(saved);
                Click(form, "btSaveXSLTransform_Click");
                Assert.Equal("The CSV document has been correctly saved.", answers.Messages.Single());

                // Every XML file of the folder, the header kept once.
                Get<RadioButton>(form, "rbMultiple").Checked = true;
                // No path is queued: the folder dialog is accepted as it opens, and the assertion
                // expects that to be the project folder.
                Get<TextBox>(form, "txtXML").Text = "";
                Click(form, "btAbrirXml_Click");
                Assert.Equal(project, Get<TextBox>(form, "txtXML").Text);
                Click(form, "btAplicar_Click");
                // The folder run adds no message.
                Assert.Single(answers.Messages);
            }
            Assert.Equal("id,title\nb1,Corpus\nb2,Minería\n", File.ReadAllText(saved, Encoding.GetEncoding("iso-8859-1")).Replace("\r\n", "\n"));
            // The rows are sorted because the folder's files come in no fixed order; b3 shows that
            // the subfolder was searched.
            string[] lines = result.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("id,title", lines[0]);
            Assert.Equal(new[] { "b1,Corpus", "b2,Minería", "b3,Lexicon" }, lines.Skip(1).OrderBy(l => l));
            form.Close();
        }

        [Fact]
        public void ShowsHelpAndCredits()
        {
            XmlVisualizer.XML form = NewXmlLab(out string project);
            using (ModalAnswers answers = new ModalAnswers())
            {
                // Help opens a non-modal window owned by the form, while About opens a modal
                // credits window that ModalAnswers reads and closes as "title | texts".
                Click(form, "helpToolStripMenuItem_Click");
                Click(form, "aboutToolStripMenuItem_Click");
                Assert.StartsWith("Credits | XML Lab", answers.Windows.Single());
            }
            // The help window is still open after the answers are disposed, so it is closed
            // explicitly.
            Form help = form.OwnedForms.Single();
            Assert.Contains("XPath", help.Controls[0].Text);
            help.Close();
            form.Close();
        }
    }
}
