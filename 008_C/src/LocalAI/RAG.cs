/*
 * Builds and queries a SPTAG nearest-neighbour index over text embeddings for retrieval-augmented
 * prompts. Documents get a "passage: " prefix, are turned into float vectors by
 * Embeddings.GenerateEmbedding, packed into one flat byte buffer and built into a BKT index scored
 * by cosine distance. The index is either kept in memory as a VectorStore or saved to a path and
 * reloaded later. Queries get a "query: " prefix, are embedded the same way and searched for the
 * topN nearest vector ids. BuildPrompt uses those ids directly as indexes into the caller's
 * documents array, so that array must stay in the order the vectors were indexed and added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using RENRENIA.data;
using Microsoft.ANN.SPTAGManaged;

namespace LocalAI
{
    public class RAG
    {
        /// <summary>
        /// Checks the collection size and word counts, embeds, then builds a new index in memory
        /// only; nothing is written to disk.
        /// </summary>
        public static void IndexDocuments(string[] documents, string model, string resourcesPath, out VectorStore store)
        {
            checkInput(documents);

            // The "passage: " prefix pairs with the "query: " prefix that RetrieveDocuments adds,
            // so documents and queries are embedded by the same model with their own markers.
            string[] model_documents = new string[documents.Length];
            for (int i = 0; i < documents.Length; i++)
                model_documents[i] = "passage: " + documents[i];

            float[][] vectors = getEmbeddings(model_documents, model, resourcesPath);
            store = createDocumentIndex(vectors);
        }

        /// <summary>
        /// Parameter order differs from the in-memory overload: storePath comes before
        /// resourcesPath here.
        /// </summary>
        public static void IndexDocuments(string[] documents, string model, string storePath, string resourcesPath)
        {
            IndexDocuments(documents, model, resourcesPath, out VectorStore store);
            store.documentIndex.Save(storePath);
        }

        /// <summary>
        /// Takes vectors that are already computed, so no prefix or word-count check applies; the
        /// index dimension comes from the first vector.
        /// </summary>
        public static void IndexDocuments(float[][] vectors, string storePath)
        {
            VectorStore store = createDocumentIndex(vectors);
            store.documentIndex.Save(storePath);
        }

        /// <summary>
        /// Embeds the new documents with the same passage prefix as indexing; unlike
        /// IndexDocuments, no checkInput step runs here.
        /// </summary>
        public static void AddDocuments(string[] documents, string model, string storePath, string resourcesPath)
        {
            string[] model_documents = new string[documents.Length];
            for (int i = 0; i < documents.Length; i++)
                model_documents[i] = "passage: " + documents[i];

            AddDocuments(getEmbeddings(model_documents, model, resourcesPath), storePath);
        }

        /// <summary>
        /// Loads the saved index, appends the vectors and saves back to the same path, so the index
        /// on disk grows with each call; the new vectors are packed using the first vector's length
        /// as dimension.
        /// </summary>
        public static void AddDocuments(float[][] vectors, string storePath)
        {
            byte[] input_vectors_bytes = createInputVectorBytes(vectors);
            int num_vectors = vectors.GetLength(0);

            LoadVectorStore(storePath, out VectorStore store);
            AnnIndex index = store.documentIndex;

            index.Add(input_vectors_bytes, num_vectors);

            index.Save(storePath);
        }

        public static void LoadVectorStore(string storePath, out VectorStore store)
        {
            AnnIndex index = AnnIndex.Load(storePath);
            store = new VectorStore();
            store.documentIndex = index;
        }

        /// <summary>
        /// Rejects queries over 250 words, the same limit checkInput sets for documents, then
        /// parses the space-separated embedding string into one float vector.
        /// </summary>
        public static void RetrieveDocuments(string query, string model, int topN, VectorStore store, string resourcesPath, out Dictionary<int, double> result)
        {
            DataMisc.CountWords(query, out int num_words);
            if (num_words > 250)
                throw new ArgumentException("The query is longer than 250 words.");

            string vector = "";
            // This reassigns the local parameter only, so the query that BuildPrompt places in the
            // prompt keeps no prefix.
            query = "query: " + query;
            Embeddings.GenerateEmbedding(new string[] { query }, model, resourcesPath, out string[] vectors);
            vector = vectors[0];

            float[][] queryVectors = new float[1][];
            queryVectors[0] = vector.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();

            result = retrieveDocuments(queryVectors, topN, store);
        }

        /// <summary>
        /// Wraps a query vector that is already computed as a one-row batch for the shared search.
        /// </summary>
        public static void RetrieveDocuments(float[] vector, int topN, VectorStore store, string resourcesPath, out Dictionary<int, double> result)
        {
            float[][] queryVectors = new float[1][];
            queryVectors[0] = vector;

            result = retrieveDocuments(queryVectors, topN, store);
        }

        public static void BuildPrompt(string template, string query, string model, int topN, VectorStore store, string[] documents, string resourcesPath, out string prompt)
        {
            // Both placeholders are checked before any embedding or search is done.
            if (!template.Contains("<DOCUMENTS>"))
                throw new ArgumentException("The prompt template does not include the placeholder <DOCUMENTS>.");
            if (!template.Contains("<QUERY>"))
                throw new ArgumentException("The prompt template does not include the placeholder <QUERY>.");
            
            RetrieveDocuments(query, model, topN, store, resourcesPath, out Dictionary<int, double> retrievedDocs);

            StringBuilder retrievedDocuments = new StringBuilder();
            // Each retrieved document is appended with a trailing space, in the dictionary's key
            // order; each key is a vector id used directly as an index into documents.
            foreach (int i in retrievedDocs.Keys)
                retrievedDocuments.Append(documents[i] + " ");

            // Every occurrence of each placeholder is replaced, and <QUERY> receives the query
            // without its "query: " prefix.
            prompt = template.Replace("<DOCUMENTS>", retrievedDocuments.ToString()).Replace("<QUERY>", query);
        }

        /// <summary>
        /// Holds the SPTAG index so it can be passed between the load, add and retrieve calls.
        /// </summary>
        public class VectorStore
        {
            public AnnIndex documentIndex;
        }

        /// <summary>
        /// Limits are at most 1,000,000 documents and at most 250 words each, as counted by
        /// DataMisc.CountWords; the message names the first document that fails.
        /// </summary>
        private static void checkInput(string[] documents)
        {
            if (documents.Length > 1_000_000)
                throw new ArgumentException("The collection has more than 1,000,000 documents.");

            for (int i = 0; i < documents.Length; i++)
            {
                DataMisc.CountWords(documents[i], out int num_words);
                if (num_words > 250)
                    throw new ArgumentException("Document " + i.ToString() + " is longer than 250 words.");
            }
        }

        /// <summary>
        /// Builds a BKT index of float vectors compared by cosine distance; an empty inputVectors
        /// throws when the first vector's length is read.
        /// </summary>
        private static VectorStore createDocumentIndex(float[][] inputVectors)
        {
            VectorStore store = new VectorStore();

            string algorithm = "BKT";
            string vecType = "Float";
            int dimension = inputVectors[0].Length;
            AnnIndex index = new AnnIndex(algorithm, vecType, dimension);
            string distCalcMethod = "DistCalcMethod";
            string cosine = "Cosine";
            index.SetBuildParam(distCalcMethod, cosine);

            byte[] input_vectors_bytes = createInputVectorBytes(inputVectors);
            int num_vectors = inputVectors.GetLength(0);
            index.Build(input_vectors_bytes, num_vectors);

            store.documentIndex = index;

            return store;
        }

        /// <summary>
        /// Flattens the vectors row by row into float32 bytes in the machine's byte order, with the
        /// first vector's length as the dimension. For 2 vectors of dimension 3 the buffer is 2*3*4
        /// = 24 bytes, and element [1][2] starts at offset (1*3+2)*4 = 20.
        /// </summary>
        private static byte[] createInputVectorBytes(float[][] inputVectors)
        {
            int numVectors = inputVectors.GetLength(0);
            int dimension = inputVectors[0].Length;
            int floatSizeInBytes = 4; // Assuming float32

            byte[] input_vectors_bytes = new byte[numVectors * dimension * floatSizeInBytes];
            for (int i = 0; i < numVectors; i++)
            {
                for (int j = 0; j < dimension; j++)
                {
                    Array.Copy(BitConverter.GetBytes(inputVectors[i][j]), 0, input_vectors_bytes, (i * dimension + j) * (floatSizeInBytes), floatSizeInBytes);
                }
            }
            return input_vectors_bytes;
        }


        private static float[][] getEmbeddings(string[] documents, string model, string resourcesPath)
        {
            int num_documents = documents.Length;

            float[][] vectors = new float[num_documents][];
            Embeddings.GenerateEmbedding(documents, model, resourcesPath, out string[] embeddings);
            // Each embedding string holds space-separated numbers; empty entries from repeated
            // spaces are dropped before parsing.
            for (int i = 0; i < num_documents; i++)
                vectors[i] = embeddings[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray();

            return vectors;
        }

        /// <summary>
        /// Maps each vector id to its distance rounded to five decimals; a null search result gives
        /// an empty dictionary, and Dictionary.Add throws if the same id comes back twice.
        /// </summary>
        private static Dictionary<int, double> retrieveDocuments(float[][] queryVector, int topN, VectorStore store)
        {
            byte[] input_vectors_bytes = createInputVectorBytes(queryVector);

            BasicResult[] collResult = store.documentIndex.Search(input_vectors_bytes, topN);

            var result = new Dictionary<int, double>();
            if (collResult != null)
            {
                for (int i = 0; i < collResult.Length; i++)
                    result.Add(collResult[i].VID, Math.Round(collResult[i].Dist, 5));
            }

            return result;
        }
    }
}
