/*
 * Tests three preprocessing windows (file conversion, dataset conversion and text modification) by
 * calling their private handlers with the Click, Get, Set, Answering and NewProject helpers. Input
 * files are written into fresh folders first. ModalAnswers supplies paths to the file dialogs in
 * the order they are queued and collects the message texts. Each path must be queued before the
 * handler that opens the dialog, and the collected messages are compared in order. Results are
 * read back from disk through Saved, so the checks cover what was written and not only what the
 * window shows.
 */
extern alias texmilab;

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RENRENIA.data;
using TexMiLAB.Tests.SmallPrograms;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.CorpusCompilationTests;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Data Pre-processing (jobs 5-7 of the corpus tools): file conversion, dataset conversion and text modification,
    /// run through their windows' own handlers on files the tests write.
    /// </summary>
    public class PreprocessingTests
    {
        /// <summary>
        /// Saved files are read as ISO-8859-1. The re-encoding check depends on this: "café" and
        /// "mañana" only compare equal if the output bytes are Latin-1.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        /// <summary>
        /// Turns CRLF into LF and trims the text, so comparisons ignore the line-ending style and
        /// any trailing newline.
        /// </summary>
        private static string Saved(string file)
        {
            return File.ReadAllText(file, Latin1).Replace("\r\n", "\n").Trim();
        }

        // ---------- file conversion

        [Fact]
        public void FileConvert_TurnsPdfIntoTextAndXmlThroughXsl_SavingInTheTarget()
        {
            string project = NewProject(out string resources);
            string sources = TestFolder.Create();
            string pdf = Path.Combine(sources, "paper.pdf");
            // PdfPig builds a one-page A4 PDF with the phrase at point (50, 700) in 12-point
            // Helvetica, so the conversion has real page text to extract.
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText("Corpus linguistics today", 12,
                new UglyToad.PdfPig.Core.PdfPoint(50, 700), builder.AddStandard14Font(Standard14Font.Helvetica));
            File.WriteAllBytes(pdf, builder.Build());
            string xml = Path.Combine(sources, "docs.xml");
            File.WriteAllText(xml, "<docs><doc><title>First</title></doc><doc><title>Second</title></doc></docs>");
            string xsl = Path.Combine(sources, "titles.xsl");
            // The stylesheet writes plain text, each title followed by ';'. The two docs therefore
            // give exactly "First;Second;".
            File.WriteAllText(xsl, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"text\"/>" +
                "<xsl:template match=\"/\"><xsl:for-each select=\"docs/doc\"><xsl:value-of select=\"title\"/>;</xsl:for-each></xsl:template></xsl:stylesheet>");

            var form = new texmilab::TexMiLAB.FileConvert();
            form.Show();
            using (ModalAnswers answers = new ModalAnswers())
            {
                // Queued before btSource_Click, because that handler's open dialog takes the next
                // queued path.
                answers.QueuePath(pdf);
                Click(form, "btSource_Click");
                Click(form, "btConvert_Click");
                Assert.Contains("Corpus linguistics today", Get<TextBox>(form, "txtResult").Text);
                // Saves into the project folder under the source's base name with .txt, as the
                // checks on paper.txt and docs.txt after the block expect.
                Click(form, "btSave_Click");

                // The XML mode is chosen before the source and stylesheet are picked and before
                // conversion runs.
                Get<RadioButton>(form, "rbXML").Checked = true;
                answers.QueuePath(xml);
                Click(form, "btSource_Click");
                answers.QueuePath(xsl);
                Click(form, "btXSL_Click");
                Click(form, "btConvert_Click");
                Assert.Equal("First;Second;", Get<TextBox>(form, "txtResult").Text);
                Click(form, "btSave_Click");
                // One success message per save, and the conversions themselves add none, so
                // exactly two are collected.
                Assert.Equal(new[] { "The operation was SUCCESSFULLY DONE!!!!", "The operation was SUCCESSFULLY DONE!!!!" }, answers.Messages);
            }
            Assert.Contains("Corpus linguistics today", Saved(Path.Combine(project, "paper.txt")));
            Assert.Equal("First;Second;", Saved(Path.Combine(project, "docs.txt")));
            form.Close();
        }

        // ---------- dataset conversion

        private const string Dataset = "ID\ttitle\tyear\n1\tCorpus\t2019\n2\tMining\t2021";

        /// <summary>
        /// The dataset is tab-separated despite the .csv name: a header and two rows, (1, Corpus,
        /// 2019) and (2, Mining, 2021).
        /// </summary>
        [Fact]
        public void DatasetConvert_PreviewsConvertsCsvJsonXmlSavesTargets_AndOverwritesTheSourceWhenConfirmed()
        {
            string project = NewProject(out string resources);
            string source = Path.Combine(TestFolder.Create(), "books.csv");
            File.WriteAllText(source, Dataset);
            var form = new texmilab::TexMiLAB.Preprocessing.DatasetConvert();
            form.Show();
            TextBox result = Get<TextBox>(form, "txtResult");
            using (ModalAnswers answers = new ModalAnswers())
            {
                // preview of the source, target folder chosen (the project folder is offered)
                answers.QueuePath(source);
                Click(form, "btSource_Click");
                // Before any conversion the preview shows the source text exactly, labelled as the
                // source file.
                Assert.Equal(Dataset, result.Text);
                Assert.Equal("Source file", Get<Control>(form, "lbDocType").Text);
                Click(form, "btTarget_Click");
                // TrimEnd drops a trailing path separator, so the offered target equals the
                // project folder with or without one.
                Assert.Equal(project, Get<Control>(form, "txtTarget").Text.TrimEnd('\\', '/'));

                // CSV -> JSON, saved; the JSON -> XML, saved; the XML -> CSV, saved
                Get<RadioButton>(form, "rbJSON").Checked = true;
                Click(form, "btConvert_Click");
                Assert.Equal("Target file", Get<Control>(form, "lbDocType").Text);
                // Each save writes books.<format> into the target, and the next step reopens that
                // file as the source. The formats form a chain CSV -> JSON -> XML -> CSV, so a
                // failing save breaks every later stage.
                Click(form, "btSave_Click");
                answers.QueuePath(Path.Combine(project, "books.json"));
                Click(form, "btSource_Click");
                Get<RadioButton>(form, "rbXML").Checked = true;
                Click(form, "btConvert_Click");
                Click(form, "btSave_Click");
                answers.QueuePath(Path.Combine(project, "books.xml"));
                Click(form, "btSource_Click");
                Get<RadioButton>(form, "rbCSV").Checked = true;
                Click(form, "btConvert_Click");
                Click(form, "btSave_Click");
                // Rejects messages starting with "ERROR" as well as any containing lowercase
                // "error".
                Assert.DoesNotContain(answers.Messages, m => m.StartsWith("ERROR") || m.Contains("error"));
            }
            // The Replace makes "title":"Corpus" and "title": "Corpus" compare the same, so either
            // JSON spacing passes.
            Assert.Contains("\"title\": \"Corpus\"", Saved(Path.Combine(project, "books.json")).Replace("\"title\":\"", "\"title\": \""));
            Assert.Contains("<title>Mining</title>", Saved(Path.Combine(project, "books.xml")));
            // The final CSV is parsed back into a DataTable, and its title column must hold the
            // two original titles in order.
            Files.ReadDataTable(Path.Combine(project, "books.csv"), out DataTable roundTrip);
            Assert.Equal(new[] { "Corpus", "Mining" }, roundTrip.Rows.Cast<DataRow>().Select(r => r["title"].ToString()));

            // the source edited in the preview overwrites the source only once the user confirms
            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(source);
                Click(form, "btSource_Click");
            }
            result.Text = Dataset + "\n3\tLexicon\t2024";
            // The first returned message must be the overwrite question and the second the result,
            // so the source is written only after the confirmation.
            var messages = Answering<Form>(() => Click(form, "btSave_Click"), f => { }, text => text.Contains("overwrite"));
            Assert.Equal("You try to save the SOURCE file.\nDo you really want to overwrite this file?", messages[0]);
            Assert.Equal("The SOURCE file has been saved correctly.", messages[1]);
            Assert.Equal(Dataset + "\n3\tLexicon\t2024", Saved(source));
            form.Close();
        }

        [Fact]
        public void DatasetConvert_ASourceTooLongToPreviewIsNotOverwrittenByTheNotice()
        {
            NewProject(out string resources);
            string source = Path.Combine(TestFolder.Create(), "long.csv");
            // The header plus 10,001 data lines exceeds the 10,000-line preview limit, so the text
            // box gets a notice instead of the file.
            File.WriteAllText(source, "ID\tvalue\n" + string.Join("\n", Enumerable.Range(1, 10001).Select(i => i + "\tv" + i)));
            string before = File.ReadAllText(source);
            var form = new texmilab::TexMiLAB.Preprocessing.DatasetConvert();
            form.Show();
            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(source);
                Click(form, "btSource_Click");
                Click(form, "btTarget_Click");
            }
            Assert.StartsWith("[As the result was longer than 10,000 lines", Get<TextBox>(form, "txtResult").Text);

            // The notice must not be saved over the source: the save shows no message at all and
            // the file's text stays byte for byte the same.
            var messages = Answering<Form>(() => Click(form, "btSave_Click"), f => { }, text => true);

            Assert.Empty(messages);
            Assert.Equal(before, File.ReadAllText(source));
            form.Close();
        }

        // ---------- text modification

        [Fact]
        public void TextModify_JoinsSplitsReplacesWithTheTestersRuleAndReencodes()
        {
            string project = NewProject(out string resources);
            string sources = TestFolder.Create();
            File.WriteAllText(Path.Combine(sources, "a.txt"), "The first text. It has two sentences.");
            File.WriteAllText(Path.Combine(sources, "b.txt"), "The second text is here. And the end.");
            string output = TestFolder.Create();
            // Creates a named subfolder of the output folder and returns it, so each operation's
            // files can be checked apart.
            Func<string, string> target = name => { string t = Path.Combine(output, name); Directory.CreateDirectory(t); return t; };

            var form = new texmilab::TexMiLAB.Preprocessing.TextModify();
            form.Show();
            using (ModalAnswers answers = new ModalAnswers())
            {
                // a folder of files as the source (the folder dialog starts in the folder already written)
                Get<RadioButton>(form, "rbMultiple").Checked = true;
                // The source folder is typed before the search handler runs, so the folder dialog
                // starts in it. archivos then lists both files.
                Set(form, "txtSource", sources);
                Click(form, "btSearchSource_Click");
                Assert.Equal(2, form.archivos.Count);

                Get<RadioButton>(form, "rbJoin").Checked = true;
                Get<RadioButton>(form, "rbDirectionRight").Checked = true;
                // The "[TAB]" separator joins the files, so joined_docs.txt must equal both files'
                // texts joined by a tab in archivos order.
                Set(form, "txtSeparator", "[TAB]");
                Set(form, "txtTarget", target("join"));
                Click(form, "btExecute_Click");

                Get<RadioButton>(form, "rbSplit").Checked = true;
                // Splits after each period followed by whitespace. Each file has two sentences,
                // giving the _001 and _002 parts checked below.
                Set(form, "txtSeparator", @"(?<=\.)\s+");
                Set(form, "txtTarget", target("regex"));
                Click(form, "btExecute_Click");

                Set(form, "txtSeparator", "");
                // With no separator and a maximum of 30, b.txt (37 characters) must be cut into
                // exactly two parts, each at most 30 characters long.
                Set(form, "txtMaxLength", "30");
                Set(form, "txtTarget", target("length"));
                Click(form, "btExecute_Click");
                Assert.Equal(Enumerable.Repeat("The operation was SUCCESSFULLY DONE!!!!", 3), answers.Messages);
            }
            Assert.Equal(string.Join("\t", form.archivos.Select(File.ReadAllText)), Saved(Path.Combine(output, "join", "joined_docs.txt")));
            Assert.Equal(new[] { "a_001.txt", "a_002.txt", "b_001.txt", "b_002.txt" }, Directory.GetFiles(Path.Combine(output, "regex")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("It has two sentences.", Saved(Path.Combine(output, "regex", "a_002.txt")));
            string[] parts = Directory.GetFiles(Path.Combine(output, "length"), "b_*.txt").OrderBy(n => n).ToArray();
            Assert.Equal(2, parts.Length);
            Assert.All(parts, p => Assert.True(Saved(p).Length <= 30));

            // the regex tester hands its rule back to the replacement rules
            Get<RadioButton>(form, "rbReplace").Checked = true;
            // The tester's pattern and literal come back into the replacement rules as "pattern
            // WITH literal".
            Answering<texmilab::TexMiLAB.Preprocessing.RegexTester>(() => Click(form, "btRegexTester_Click"), tester =>
            {
                Set(tester, "txtRegex", @"\btext\b");
                Set(tester, "txtLiteral", "document");
                Click(tester, "btAccept_Click");
            });
            Assert.Equal(@"\btext\b WITH document", Get<Control>(form, "txtRegex").Text);
            using (ModalAnswers answers = new ModalAnswers())
            {
                // A second rule on its own line replaces the whitespace after each period with
                // [NEWLINE]. Both files' outputs then have "text" replaced and a line break after
                // each sentence.
                Set(form, "txtRegex", Get<Control>(form, "txtRegex").Text + "\r\n" + @"(?<=\.)\s WITH [NEWLINE]");
                Set(form, "txtTarget", target("replace"));
                Click(form, "btExecute_Click");

                // a UTF-8 file read as Latin-1 is turned back into its characters and saved as Latin-1
                File.WriteAllText(Path.Combine(sources, "a.txt"), "Un café en la mañana.\n", new UTF8Encoding(false));
                Get<RadioButton>(form, "rbSingle").Checked = true;
                answers.QueuePath(Path.Combine(sources, "a.txt"));
                Click(form, "btSearchSource_Click");
                Get<RadioButton>(form, "rbEncode").Checked = true;
                Set(form, "txtTarget", target("encode"));
                Click(form, "btExecute_Click");
                // Two successes: one for the replace and one for the encode.
                Assert.Equal(Enumerable.Repeat("The operation was SUCCESSFULLY DONE!!!!", 2), answers.Messages);
            }
            Assert.Equal("The first document.\nIt has two sentences.", Saved(Path.Combine(output, "replace", "a.txt")));
            Assert.Equal("The second document is here.\nAnd the end.", Saved(Path.Combine(output, "replace", "b.txt")));
            Assert.Equal("Un café en la mañana.", Saved(Path.Combine(output, "encode", "a.txt")));
            form.Close();
        }

        [Fact]
        public void TextModify_KeepsFilesOfTheSameNameInSubfoldersApart()
        {
            NewProject(out string resources);
            string sources = TestFolder.Create();
            Directory.CreateDirectory(Path.Combine(sources, "more"));
            File.WriteAllText(Path.Combine(sources, "a.txt"), "The first text.");
            // Two files named a.txt, one in a subfolder. The output must keep both by mirroring
            // their relative paths instead of writing one over the other.
            File.WriteAllText(Path.Combine(sources, "more", "a.txt"), "The second text.");
            string output = TestFolder.Create();

            var form = new texmilab::TexMiLAB.Preprocessing.TextModify();
            form.Show();
            using (ModalAnswers answers = new ModalAnswers())
            {
                Get<RadioButton>(form, "rbMultiple").Checked = true;
                Set(form, "txtSource", sources);
                Click(form, "btSearchSource_Click");
                Get<RadioButton>(form, "rbReplace").Checked = true;
                Set(form, "txtRegex", @"\btext\b WITH document");
                Set(form, "txtTarget", output);
                Click(form, "btExecute_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Single());
            }
            // Each file gets its own replacement result at the matching path under the output
            // folder.
            Assert.Equal("The first document.", Saved(Path.Combine(output, "a.txt")));
            Assert.Equal("The second document.", Saved(Path.Combine(output, "more", "a.txt")));
            form.Close();
        }
    }
}
