using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using global::LocalAI;
using Xunit;

namespace TexMiLAB.Tests.LocalAI
{
    public class RAGTests
    {
        private static readonly string[] documents =
        {
            "the dog drinks water", "the cat eats fish", "the house is big", "my friend lives in Madrid"
        };

        [Fact]
        public void IndexSaveLoadRetrieveAndBuildPrompt()
        {
            string res = StandInModelFolder.ResourcesPath;
            string storePath = Path.Combine(TestFolder.Create(), "vector_store");

            RAG.IndexDocuments(documents, "E5", storePath, res);
            // These five files must exist in the store folder after indexing. The file name is
            // passed as the assertion message, so a failure names the file that is absent.
            foreach (string file in new[] { "deletes.bin", "graph.bin", "indexloader.ini", "tree.bin", "vectors.bin" })
                Assert.True(File.Exists(Path.Combine(storePath, file)), file);

            RAG.LoadVectorStore(storePath, out RAG.VectorStore store);
            RAG.RetrieveDocuments("where does my friend live", "E5", 2, store, res, out Dictionary<int, double> found);
            Assert.Equal(2, found.Count);
            // Key 3 is the position of "my friend lives in Madrid" in documents, so the question
            // about the friend must rank that sentence first.
            Assert.Equal(3, found.Keys.First());
            Assert.True(found.Values.First() < found.Values.Last());          // cosine distance, nearest first

            RAG.BuildPrompt("Context: <DOCUMENTS>\nQuestion: <QUERY>", "what does the cat eat", "SBERT", 1, store, documents, res,
                out string prompt);
            // With one result, the cat sentence replaces the documents placeholder followed by a
            // single space, and the query text replaces the query placeholder.
            Assert.Equal("Context: the cat eats fish \nQuestion: what does the cat eat", prompt);
        }

        [Fact]
        public void AddDocuments_ExtendsTheSavedStore()
        {
            string storePath = Path.Combine(TestFolder.Create(), "vector_store");
            RAG.IndexDocuments(new[] { new float[] { 1, 0, 0 }, new float[] { 0, 1, 0 } }, storePath);

            RAG.AddDocuments(new[] { new float[] { 0, 0, 1 } }, storePath);

            RAG.LoadVectorStore(storePath, out RAG.VectorStore store);
            // The query (0, 0.1, 2) points mostly along the third axis, then slightly along the
            // second. That makes the added vector nearest, then the second indexed one, then the
            // first. The order 2, 1, 0 also shows that the added vector's index continues after
            // the two indexed ones.
            RAG.RetrieveDocuments(new float[] { 0, 0.1f, 2 }, 3, store, StandInModelFolder.ResourcesPath, out Dictionary<int, double> found);
            Assert.Equal(new[] { 2, 1, 0 }, found.Keys.ToArray());
        }

        [Fact]
        public void BuildPrompt_NeedsBothPlaceholders()
        {
            var error = Assert.Throws<ArgumentException>(() =>
                RAG.BuildPrompt("Context: <DOCUMENTS>", "query", "E5", 1, null, documents, StandInModelFolder.ResourcesPath, out string p));
            Assert.Equal("The prompt template does not include the placeholder <QUERY>.", error.Message);
        }
    }
}
