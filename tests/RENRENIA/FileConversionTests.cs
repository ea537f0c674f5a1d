/*
 * Sends content through the file conversion helpers. A one-page PDF is built in memory with
 * PdfPig, written out, converted to text, saved and read back. An XML file is turned into text by
 * an XSLT 1.0 sheet. Both tests work in a new folder from TestFolder.Create.
 */
using System.IO;
using RENRENIA;
using RENRENIA.corpus.preprocessing;
using RENRENIA.data;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace TexMiLAB.Tests.RENRENIA
{
    public class FileConversionTests
    {
        [Fact]
        public void ConvertsPdfToTextAndSavesIt()
        {
            string folder = TestFolder.Create();
            string pdf = Path.Combine(folder, "paper.pdf");
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfPageBuilder page = builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
            // Text is placed at (50, 700) in PDF points using standard Helvetica, one of the 14
            // standard fonts, which readers have without an embedded font file.
            page.AddText("Corpus linguistics", 12, new UglyToad.PdfPig.Core.PdfPoint(50, 700), builder.AddStandard14Font(Standard14Font.Helvetica));
            File.WriteAllBytes(pdf, builder.Build());

            FileConversion.ConvertPDFtoTXT(pdf, out string text);
            Editor.Save(text, Path.Combine(folder, "paper.txt"));
            Files.ReadText(Path.Combine(folder, "paper.txt"), out string saved);

            // Contains rather than Equal, so any spacing or line breaks that extraction adds
            // around the text do not fail the test.
            Assert.Contains("Corpus linguistics", saved);
        }

        [Fact]
        public void TransformsXmlThroughXslSheet()
        {
            string folder = TestFolder.Create();
            File.WriteAllText(Path.Combine(folder, "docs.xml"), "<docs><doc><title>First</title></doc><doc><title>Second</title></doc></docs>");
            // The sheet outputs plain text: each doc's title followed by a semicolon, which gives
            // "First;Second;".
            File.WriteAllText(Path.Combine(folder, "titles.xsl"),
                "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"text\"/>" +
                "<xsl:template match=\"/\"><xsl:for-each select=\"docs/doc\"><xsl:value-of select=\"title\"/>;</xsl:for-each></xsl:template></xsl:stylesheet>");

            FileConversion.ConvertXMLwithXSL(Path.Combine(folder, "docs.xml"), Path.Combine(folder, "titles.xsl"), out string result);

            Assert.Equal("First;Second;", result);
        }
    }
}
