/*
 * Tests the corpus text utilities with xUnit in four groups: joining, splitting, replacing and
 * re-encoding text; n-gram matrices built from three short documents; five feature-selection
 * measures on a small labelled table; and principal component analysis on nearly collinear data.
 * Each method under test is static and returns its result through an out parameter. The assertions
 * compare that result as strings, so column names, row order and number formatting all matter. The
 * n-gram and length-based splitting calls read resources from the folder given by
 * NlpResources.Path.
 */
using System.Data;
using System.Linq;
using RENRENIA.corpus.preprocessing;
using RENRENIA.corpus.processing;
using Xunit;

namespace TexMiLAB.Tests.NLP
{
    public class ProcessingTests
    {
        /// <summary>
        /// The first document has "river" twice, which is why the frequency matrix expects 2, 0, 1
        /// for "river".
        /// </summary>
        private static readonly string[] docs = { "The river was calm. The river bank.", "The bank gave a loan.", "The government built a house near the river." };

        /// <summary>
        /// Reads one column from every row, in row order, as strings, so a cell expected as "0.5"
        /// must be formatted exactly that way.
        /// </summary>
        private static string[] column(DataTable table, string name) => table.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();

        [Fact]
        public void JoinsSplitsReplacesAndReencodesTexts()
        {
            // "right" pairs the texts line by line with the tab separator: "river\trío" then
            // "bank\torilla", each ending with Environment.NewLine.
            TextModification.JoinTXT(new[] { "river\nbank", "río\norilla" }, "right", "\t", out string joined);
            TextModification.JoinTXT(new[] { "first", "second" }, "down", "", out string stacked);
            // The blank second line of the first text pairs with "mar" and leaves an empty left
            // cell, and trailing newlines add no extra row.
            TextModification.JoinTXT(new[] { "river\n\nbank\n", "río\nmar\norilla\n" }, "right", "\t", out string withBlankLine);
            // In "regex" mode the pattern is the separator, so the two-digit "22" counts as one
            // cut and the result is a, b, c.
            TextModification.SplitTXT("a1b22c", @"\d+", "regex", out string[] byRegex);
            // The first two sentences together are 41 characters, one over the limit of 40, so the
            // first chunk stops after "calm." and carries the "[...]" marker. The line break stays
            // with the second chunk.
            TextModification.SplitTXT("The river was calm. The bank gave a loan.\nThe city grew quickly.", 40, NlpResources.Path, out string[] byLength);
            string longer = "The government built a very large house near the river. The river was calm. The sea. The bank gave a loan.";
            // The first sentence alone is 56 characters, so with a limit of 30 it has to be cut
            // inside the sentence.
            TextModification.SplitTXT(longer, 30, NlpResources.Path, out string[] cut);
            TextModification.ReplaceTXT("The bank and the bank.", @"\bbank\b", "regex", "river", out string replaced);
            // Each accented letter arrives as its UTF-8 bytes read as two Latin-1 characters; the
            // result must be the single letters again.
            TextModification.EncodeTXT("cafÃ© espaÃ±ol", out string encoded);

            Assert.Equal("river\trío" + System.Environment.NewLine + "bank\torilla" + System.Environment.NewLine, joined);
            Assert.Equal("first" + System.Environment.NewLine + "second" + System.Environment.NewLine, stacked);
            Assert.Equal("river\trío" + System.Environment.NewLine + "\tmar" + System.Environment.NewLine + "bank\torilla" + System.Environment.NewLine, withBlankLine);
            Assert.Equal(new[] { "a", "b", "c" }, byRegex);
            Assert.Equal(new[] { "The river was calm. [...]", "The bank gave a loan." + System.Environment.NewLine, "The city grew quickly." }, byLength);
            // a sentence or a chunk cut to fit hands the rest of its text on to the next chunk
            Assert.All(cut, chunk => Assert.True(chunk.Length <= 30, chunk));
            // Joining the chunks without their "[...]" markers and spaces gives back the original
            // text, so chunking drops and reorders nothing but spaces.
            Assert.Equal(longer.Replace(" ", ""), string.Concat(cut).Replace("[...]", "").Replace(" ", ""));
            Assert.Equal("The river and the river.", replaced);
            Assert.Equal("café español", encoded);
        }

        [Fact]
        public void BuildsDocumentNgramAndNgramNgramMatrices()
        {
            string resources = NlpResources.Path;
            // The path is built with Windows separators under the resources folder.
            string stoplist = resources + "others\\words\\eng_functional.txt";

            NgramMatrices.GetDocNgramMatrix(docs, "eng", "frequency", stoplist, null, resources, out DataTable docNgram);
            NgramMatrices.GetNgramDocMatrix(docs, "eng", "tfidf", stoplist, null, resources, out DataTable ngramDoc);
            NgramMatrices.GetNgramNgramMatrix(docs, "eng", "binary", stoplist, null, resources, out DataTable ngramNgram);

            // Columns follow "ID" in alphabetical order, and function words such as "The", "was"
            // and "a" are removed by the stoplist.
            Assert.Equal(new[] { "ID", "bank", "built", "calm", "gave", "government", "house", "loan", "near", "river" }, docNgram.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(new[] { "2", "0", "1" }, column(docNgram, "river"));
            Assert.Equal(new[] { "0", "1", "0" }, column(docNgram, "loan"));
            // The transposed form has one row per n-gram and one column per document, doc0 to
            // doc2.
            Assert.Equal(new[] { "ngram", "doc0", "doc1", "doc2" }, ngramDoc.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // "loan" does not occur in the first document, so its tf-idf there is 0.
            Assert.Equal("0", ngramDoc.Rows.Cast<DataRow>().First(r => r["ngram"].ToString() == "loan")["doc0"].ToString());
            // river and bank share the first document, loan and river share none
            DataRow river = ngramNgram.Rows.Cast<DataRow>().First(r => r["ngram"].ToString() == "river");
            // In the binary co-occurrence matrix a cell is 1 when both n-grams appear in the same
            // document.
            Assert.Equal("1", river["bank"].ToString());
            Assert.Equal("0", river["loan"].ToString());
        }

        [Fact]
        public void SelectsFeaturesByFiveMeasures()
        {
            DataTable dataset = new DataTable();
            dataset.Columns.Add("ID");
            // The last column, "class", holds the label, and every column before it is a term
            // count.
            foreach (string name in new[] { "river", "bank", "loan", "money", "water", "class" }) dataset.Columns.Add(name);
            dataset.Rows.Add("1", "2", "1", "0", "0", "1", "nature");
            dataset.Rows.Add("2", "1", "1", "0", "0", "2", "nature");
            dataset.Rows.Add("3", "0", "2", "1", "1", "0", "finance");
            dataset.Rows.Add("4", "0", "1", "2", "1", "0", "finance");

            // Each measure gets its own copy, so whatever one call does to its input stays out of
            // the next call.
            FeatureSelect.ChiSquare(dataset.Copy(), 100, out DataTable chi);
            FeatureSelect.DocFrequency(dataset.Copy(), 60, out DataTable df);
            FeatureSelect.InformationGain(dataset.Copy(), 100, out DataTable ig);
            FeatureSelect.PointwiseMutualInformation(dataset.Copy(), 100, out DataTable mi);
            FeatureSelect.OddsRatio(dataset.Copy(), 100, out DataTable or);

            // "bank" is in every document of both classes: it tells nothing about the class
            Assert.Equal(new[] { "ngram", "CHI" }, chi.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // "bank" scores 0 and comes last, so these results are ordered from highest to lowest
            // score.
            Assert.Equal("bank", column(chi, "ngram").Last());
            Assert.Equal("0", column(chi, "CHI").Last());
            // With 60, three of the five terms remain: "bank", in all four rows (DF 1), then
            // "river" and "loan" in two rows each. "money" and "water" also have 0.5 but are left
            // out.
            Assert.Equal(new[] { "bank", "river", "loan" }, column(df, "ngram"));
            Assert.Equal(new[] { "1", "0.5", "0.5" }, column(df, "DF"));
            Assert.Equal("bank", column(ig, "ngram").Last());
            Assert.Equal("0", column(ig, "IG").Last());
            // Pointwise mutual information ranks "bank" first, the opposite of chi-square and
            // information gain.
            Assert.Equal("bank", column(mi, "ngram").First());
            // An odds ratio of 1 marks a term that is equally likely in both classes.
            Assert.Equal("1", column(or, "OR").Last());
        }

        [Fact]
        public void ComputesPrincipalComponents()
        {
            DataTable dataset = new DataTable();
            foreach (string name in new[] { "ID", "x", "y", "z" }) dataset.Columns.Add(name);
            dataset.Rows.Add("1", "1", "2", "0.5");
            dataset.Rows.Add("2", "2", "4.1", "0.4");
            dataset.Rows.Add("3", "3", "5.9", "0.6");
            dataset.Rows.Add("4", "4", "8.1", "0.5");

            FeatureTransform.PCAeigenvalues(dataset.Copy(), out DataTable eigenvalues);
            FeatureTransform.PCAeigenvectors(dataset.Copy(), out DataTable eigenvectors);
            FeatureTransform.applyPCA(dataset.Copy(), 1, 90, out DataTable communalities);

            // y = 2x almost exactly: one component holds nearly all the variance, along (1, 2, 0)/sqrt(5)
            Assert.Equal(new[] { "PC", "eigenvalue", "variance", "cumulative" }, eigenvalues.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // The first component explains over 99% of the variance.
            Assert.True(double.Parse(column(eigenvalues, "variance")[0], System.Globalization.CultureInfo.InvariantCulture) > 0.99);
            Assert.Equal("1", column(eigenvalues, "cumulative").Last());
            // The absolute value is used because an eigenvector's sign is arbitrary. 1/sqrt(5) ≈
            // 0.447 and 2/sqrt(5) ≈ 0.894 fall inside these ranges.
            Assert.InRange(System.Math.Abs(double.Parse(column(eigenvectors, "PC1")[0], System.Globalization.CultureInfo.InvariantCulture)), 0.43, 0.46);
            Assert.InRange(System.Math.Abs(double.Parse(column(eigenvectors, "PC1")[1], System.Globalization.CultureInfo.InvariantCulture)), 0.88, 0.91);
            // Only "y" and "x" are listed, "y" first; "z" does not appear.
            Assert.Equal(new[] { "y", "x" }, column(communalities, "attribute"));
        }
    }
}
