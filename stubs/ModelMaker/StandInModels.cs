// Stands in for the ONNX plugins of LocalAI (multilingual-e5, bge-reranker-v2-m3, sentiment, emotion, opus-mt,
// xlm-roberta NER and BERT POS models), which cannot be downloaded here. Each folder gets the files the LocalAI code
// loads: a tiny ONNX graph with the input and output names and shapes that the code feeds and reads, and the tokenizer
// files of the kind it reads (sentencepiece models, BPE vocab.json + merges.txt, tokenizer.json, vocab.txt,
// config.json, label_map.json). The graphs compute real, simple functions of the token ids: a table embedding,
// keyword-weighted classifiers, a shared-token reranker and a word-by-word translation table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ModelMaker
{
    public static class StandInModels
    {
        /// <summary>Every model folder the LocalAI code knows.</summary>
        public static readonly string[] ModelNames =
        {
            "multilingual-e5-small", "multilingual-e5-base", "multilingual-e5-large", "bge-reranker-v2-m3",
            "twitter-roberta-base-sentiment-latest", "robertuito-sentiment-analysis",
            "albert-base-v2-emotion", "bert-base-uncased-emotion", "distilbert-base-uncased-emotion",
            "roberta-base-emotion", "robertuito-emotion-analysis",
            "opus-mt-en-es", "opus-mt-es-en",
            "xlm-roberta-base-ner-hrl", "bert-base-multilingual-cased-pos-english", "bert-spanish-cased-finetuned-pos"
        };

        /// <summary>
        /// Writes the named model folders (all of them when none is named) under
        /// &lt;resourcesPath&gt;/others/plugins/onnx/ and returns the folder of the models.
        /// </summary>
        public static string Write(string resourcesPath, params string[] models)
        {
            string root = Path.Combine(resourcesPath, "others", "plugins", "onnx");
            string parent = Path.GetDirectoryName(Path.GetFullPath(resourcesPath).TrimEnd('/')), name = Path.GetFileName(Path.GetFullPath(resourcesPath).TrimEnd('/'));
            foreach (string model in models == null || models.Length == 0 ? ModelNames : models)
            {
                string folder = Path.Combine(root, model);
                Directory.CreateDirectory(folder);
                switch (model)
                {
                    case "multilingual-e5-small": e5(folder, 16); break;
                    case "multilingual-e5-base": e5(folder, 32); break;
                    case "multilingual-e5-large": e5(folder, 48); break;
                    case "bge-reranker-v2-m3": reranker(folder); break;
                    case "twitter-roberta-base-sentiment-latest": robertaBpe(folder, SentimentEng, 3, 1, false); break;
                    case "robertuito-sentiment-analysis": robertuito(folder, SentimentSpa, 3, 1); break;
                    case "albert-base-v2-emotion": albert(folder); break;
                    case "bert-base-uncased-emotion": bertUncased(folder, true); break;
                    case "distilbert-base-uncased-emotion": bertUncased(folder, false); break;
                    case "roberta-base-emotion": robertaBpe(folder, EmotionEng, 6, 1, false); break;
                    case "robertuito-emotion-analysis": robertuito(folder, EmotionSpa, 7, 0); break;
                    case "opus-mt-en-es": marian(folder, EnEs); break;
                    case "opus-mt-es-en": marian(folder, EnEs.ToDictionary(p => p.Value, p => p.Key)); break;
                    case "xlm-roberta-base-ner-hrl": ner(folder); break;
                    case "bert-base-multilingual-cased-pos-english": pos(folder, PosEng, false); break;
                    case "bert-spanish-cased-finetuned-pos": pos(folder, PosSpa, true); break;
                    default: throw new ArgumentException("Unknown model: " + model);
                }
                windowsPathLink(resourcesPath, "others\\plugins\\onnx\\" + model, "others/plugins/onnx/" + model);
                // TexMiLAB's resources path ends in "\\" (as the code needs): the same link beside the resources folder.
                windowsPathLink(parent, name + "\\others\\plugins\\onnx\\" + model, name + "/others/plugins/onnx/" + model);
            }
            windowsPathLink(resourcesPath, "others\\plugins\\onnx\\", "others/plugins/onnx");
            return root;
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        /// <summary>
        /// LocalAI hands its Windows model paths (resourcesPath + "others\\plugins\\onnx\\" + model) to the native
        /// ONNX Runtime, where MONO_IOMAP does not reach: on Linux a link whose name is that Windows path leads to the folder.
        /// </summary>
        private static void windowsPathLink(string resourcesPath, string windowsName, string target)
        {
            if (Path.DirectorySeparatorChar == '\\')
                return;
            string link = Path.Combine(resourcesPath, windowsName);
            // (File.Exists cannot tell whether the link is there: MONO_IOMAP maps the name to the folder itself.)
            if (symlink(target, link) != 0 && System.Runtime.InteropServices.Marshal.GetLastWin32Error() != 17 /* EEXIST */)
                throw new IOException("Could not link " + link + " to " + target);
        }

        // ------------------------------------------------------------------ word lists

        static readonly string[] EnglishWords =
        {
            "the", "The", "a", "an", "and", "is", "are", "I", "i", "you", "it", "this", "This", "that", "in", "on", "of",
            "to", "for", "with", "my", "was", "very", "so", "not", "cat", "dog", "fish", "eats", "drinks", "water",
            "house", "big", "works", "lives", "city", "weather", "today", "movie", "day", "food", "people", "rain",
            "sun", "runs", "quickly", "query", "passage", "John", "Smith", "Microsoft", "Madrid", "London", "Google"
        };

        static readonly string[] SpanishWords =
        {
            "el", "El", "la", "La", "los", "las", "un", "una", "y", "es", "en", "de", "que", "muy", "no", "me", "mi",
            "gato", "perro", "pescado", "come", "bebe", "agua", "casa", "grande", "día", "película", "comida", "hoy",
            "vive", "trabaja", "María", "López", "amigo"
        };

        static readonly string Characters =
            "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789áéíóúñüÁÉÍÓÚÑ.,;:!?¿¡'\"()-";

        /// <summary>Label index of each keyword: negative 0, neutral 1, positive 2.</summary>
        static readonly Dictionary<string, int> SentimentEng = new Dictionary<string, int>
        {
            { "love", 2 }, { "great", 2 }, { "good", 2 }, { "happy", 2 }, { "wonderful", 2 }, { "excellent", 2 }, { "like", 2 },
            { "hate", 0 }, { "bad", 0 }, { "terrible", 0 }, { "awful", 0 }, { "sad", 0 }, { "horrible", 0 }
        };

        static readonly Dictionary<string, int> SentimentSpa = new Dictionary<string, int>
        {
            { "encanta", 2 }, { "genial", 2 }, { "bueno", 2 }, { "buena", 2 }, { "feliz", 2 }, { "excelente", 2 },
            { "odio", 0 }, { "malo", 0 }, { "mala", 0 }, { "terrible", 0 }, { "triste", 0 }, { "horrible", 0 }
        };

        /// <summary>sadness 0, joy 1, love 2, anger 3, fear 4, surprise 5.</summary>
        static readonly Dictionary<string, int> EmotionEng = new Dictionary<string, int>
        {
            { "sad", 0 }, { "lonely", 0 }, { "cry", 0 }, { "happy", 1 }, { "glad", 1 }, { "great", 1 },
            { "love", 2 }, { "adore", 2 }, { "angry", 3 }, { "hate", 3 }, { "furious", 3 },
            { "afraid", 4 }, { "scared", 4 }, { "fear", 4 }, { "surprised", 5 }, { "wow", 5 }, { "amazing", 5 }
        };

        /// <summary>others 0, joy 1, sadness 2, anger 3, surprise 4, disgust 5, fear 6.</summary>
        static readonly Dictionary<string, int> EmotionSpa = new Dictionary<string, int>
        {
            { "feliz", 1 }, { "alegre", 1 }, { "genial", 1 }, { "triste", 2 }, { "llorar", 2 },
            { "odio", 3 }, { "enfadado", 3 }, { "furioso", 3 }, { "sorpresa", 4 }, { "increíble", 4 },
            { "asco", 5 }, { "repugnante", 5 }, { "miedo", 6 }, { "asustado", 6 }
        };

        /// <summary>English to Spanish, word by word (pieces with their leading '▁').</summary>
        static readonly Dictionary<string, string> EnEs = new Dictionary<string, string>
        {
            { "▁the", "▁el" }, { "▁The", "▁El" }, { "▁cat", "▁gato" }, { "▁dog", "▁perro" }, { "▁eats", "▁come" },
            { "▁drinks", "▁bebe" }, { "▁fish", "▁pescado" }, { "▁water", "▁agua" }, { "▁house", "▁casa" },
            { "▁is", "▁es" }, { "▁big", "▁grande" }, { "▁a", "▁un" }, { "▁and", "▁y" }, { "▁my", "▁mi" },
            { "▁friend", "▁amigo" }, { "▁lives", "▁vive" }, { "▁in", "▁en" }
        };

        static readonly string[] NerLabels = { "O", "B-DATE", "I-DATE", "B-PER", "I-PER", "B-ORG", "I-ORG", "B-LOC", "I-LOC" };

        static readonly Dictionary<string, string> NerWords = new Dictionary<string, string>
        {
            { "▁John", "B-PER" }, { "▁Smith", "I-PER" }, { "▁María", "B-PER" }, { "▁López", "I-PER" },
            { "▁Microsoft", "B-ORG" }, { "▁Google", "B-ORG" }, { "▁Madrid", "B-LOC" }, { "▁London", "B-LOC" }
        };

        static readonly string[] PosEngLabels = { "NN", "NNS", "NNP", "VB", "VBZ", "VBD", "DT", "IN", "JJ", "RB", "CC", "PRP", "." };
        static readonly Dictionary<string, string> PosEng = new Dictionary<string, string>
        {
            { "the", "DT" }, { "The", "DT" }, { "a", "DT" }, { "cat", "NN" }, { "dog", "NN" }, { "fish", "NN" },
            { "cats", "NNS" }, { "eats", "VBZ" }, { "runs", "VBZ" }, { "ate", "VBD" }, { "big", "JJ" },
            { "quickly", "RB" }, { "in", "IN" }, { "and", "CC" }, { "he", "PRP" }, { "John", "NNP" }, { ".", "." }
        };

        static readonly string[] PosSpaLabels = { "NC", "NP", "VMI", "VMN", "DA", "AQ", "RG", "SP", "CC", "PP", "Fp" };
        static readonly Dictionary<string, string> PosSpa = new Dictionary<string, string>
        {
            { "el", "DA" }, { "El", "DA" }, { "la", "DA" }, { "gato", "NC" }, { "perro", "NC" }, { "pescado", "NC" },
            { "gatos", "NC" }, { "come", "VMI" }, { "corre", "VMI" }, { "comer", "VMN" }, { "grande", "AQ" },
            { "rápidamente", "RG" }, { "en", "SP" }, { "y", "CC" }, { "él", "PP" }, { "María", "NP" }, { ".", "Fp" }
        };

        // ------------------------------------------------------------------ graphs

        /// <summary>Deterministic pseudo-random normal values.</summary>
        static float[] randomValues(int count, int seed, float scale)
        {
            var random = new Random(seed);
            var values = new float[count];
            for (int i = 0; i < count; i++)
            {
                double u1 = 1.0 - random.NextDouble(), u2 = random.NextDouble();
                values[i] = (float)(Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Cos(2 * Math.PI * u2)) * scale;
            }
            return values;
        }

        /// <summary>Token ids taken modulo the table size, and the attention mask as float [1, seq, 1].</summary>
        static void idsAndMask(OnnxGraph g, int tableSize)
        {
            g.Input("input_ids", OnnxGraph.INT64, "batch", "sequence");
            g.Input("attention_mask", OnnxGraph.INT64, "batch", "sequence");
            g.Int64s("table_size", new long[0], new long[] { tableSize });
            g.Int64s("axis_2", new long[] { 1 }, new long[] { 2 });
            g.Node("Mod", new[] { "input_ids", "table_size" }, new[] { "ids" });
            g.Node("Cast", new[] { "attention_mask" }, new[] { "mask_float" }, ("to", OnnxGraph.FLOAT));
            g.Node("Unsqueeze", new[] { "mask_float", "axis_2" }, new[] { "mask" });
        }

        /// <summary>
        /// Sequence classifier: logits [batch, labels] = sum over the unmasked tokens of the token's row of the weights, plus a bias.
        /// Like the real model, it has a table of as many (zero) position rows as the model's positions, and fails on a longer sequence.
        /// </summary>
        static OnnxGraph sequenceClassifier(float[] weights, int tableSize, float[] bias, bool tokenTypes, int positions)
        {
            int labels = bias.Length;
            var g = new OnnxGraph("sequence_classifier");
            idsAndMask(g, tableSize);
            g.Floats("weights", new long[] { tableSize, labels }, weights);
            g.Floats("bias", new long[] { labels }, bias);
            g.Node("Gather", new[] { "weights", "ids" }, new[] { "word_scores" }, ("axis", 0));
            g.Floats("position_weights", new long[] { positions, labels }, new float[positions * labels]);
            g.Int64s("zero", new long[0], new long[] { 0 });
            g.Int64s("one", new long[0], new long[] { 1 });
            g.Node("Shape", new[] { "input_ids" }, new[] { "ids_shape" });
            g.Node("Gather", new[] { "ids_shape", "one" }, new[] { "sequence_length" }, ("axis", 0));
            g.Node("Range", new[] { "zero", "sequence_length", "one" }, new[] { "position_ids" });
            g.Node("Gather", new[] { "position_weights", "position_ids" }, new[] { "position_scores" }, ("axis", 0));
            g.Node("Add", new[] { "word_scores", "position_scores" }, new[] { "token_scores" });
            string scores = "token_scores";
            if (tokenTypes)
            {
                g.Input("token_type_ids", OnnxGraph.INT64, "batch", "sequence");
                // The type rows are all zero, so token_type_ids never change the logits here. The
                // real models' token type embeddings are trained values.
                g.Floats("type_weights", new long[] { 2, labels }, new float[2 * labels]);
                g.Node("Gather", new[] { "type_weights", "token_type_ids" }, new[] { "type_scores" }, ("axis", 0));
                g.Node("Add", new[] { "token_scores", "type_scores" }, new[] { "all_scores" });
                scores = "all_scores";
            }
            g.Node("Mul", new[] { scores, "mask" }, new[] { "masked_scores" });
            g.Int64s("axis_1", new long[] { 1 }, new long[] { 1 });
            g.Node("ReduceSum", new[] { "masked_scores", "axis_1" }, new[] { "summed" }, ("keepdims", 0));
            g.Node("Add", new[] { "summed", "bias" }, new[] { "logits" });
            g.Output("logits", OnnxGraph.FLOAT, "batch", labels);
            return g;
        }

        /// <summary>Token classifier: logits [batch, sequence, labels] = the token's row of the weights plus a bias.</summary>
        static OnnxGraph tokenClassifier(float[] weights, int tableSize, float[] bias, bool tokenTypes)
        {
            int labels = bias.Length;
            var g = new OnnxGraph("token_classifier");
            idsAndMask(g, tableSize);
            if (tokenTypes)
                g.Input("token_type_ids", OnnxGraph.INT64, "batch", "sequence");
            g.Floats("weights", new long[] { tableSize, labels }, weights);
            g.Floats("bias", new long[] { labels }, bias);
            g.Node("Gather", new[] { "weights", "ids" }, new[] { "token_scores" }, ("axis", 0));
            string scores = "token_scores";
            if (tokenTypes)
            {
                g.Floats("type_weights", new long[] { 2, labels }, new float[2 * labels]);
                g.Node("Gather", new[] { "type_weights", "token_type_ids" }, new[] { "type_scores" }, ("axis", 0));
                g.Node("Add", new[] { "token_scores", "type_scores" }, new[] { "all_scores" });
                scores = "all_scores";
            }
            g.Node("Add", new[] { scores, "bias" }, new[] { "biased" });
            g.Node("Mul", new[] { "biased", "mask" }, new[] { "logits" });
            g.Output("logits", OnnxGraph.FLOAT, "batch", "sequence", labels);
            return g;
        }

        /// <summary>Weights with 4.0 for the keyword tokens of each label.</summary>
        static float[] keywordWeights(int tableSize, int labels, IEnumerable<KeyValuePair<int, int>> tokenLabels)
        {
            var w = new float[tableSize * labels];
            foreach (var tl in tokenLabels)
                w[tl.Key * labels + tl.Value] = 4f;
            return w;
        }

        static float[] defaultBias(int labels, int defaultLabel)
        {
            var b = new float[labels];
            b[defaultLabel] = 0.5f;
            return b;
        }

        // ------------------------------------------------------------------ multilingual-e5 and bge-reranker

        static List<string> xlmPieces()
        {
            var words = EnglishWords.Concat(SpanishWords).Select(w => "▁" + w).ToList();
            words.AddRange(new[] { "▁query", "▁passage", ":" });
            return SentencePiece.Pieces(words, new[] { "▁" }.Concat(Characters.Select(c => c.ToString())));
        }

        /// <summary>input_ids, attention_mask, token_type_ids -> last_hidden_state [batch, sequence, hidden] (token + type embeddings, masked).</summary>
        static void e5(string folder, int hidden)
        {
            List<string> pieces = xlmPieces();
            SentencePiece.Write(Path.Combine(folder, "sentencepiece.bpe.model"), pieces);
            int size = pieces.Count + 1;

            var g = new OnnxGraph("e5_embedding");
            idsAndMask(g, size);
            g.Input("token_type_ids", OnnxGraph.INT64, "batch", "sequence");
            // In the real model, last_hidden_state comes from transformer layers, so a token's
            // vector depends on its neighbours. Here it depends only on its id (modulo the table
            // size) and its type, and the values are seeded random numbers rather than trained
            // ones.
            g.Floats("word_embeddings", new long[] { size, hidden }, randomValues(size * hidden, 17, 1f));
            g.Floats("type_embeddings", new long[] { 2, hidden }, randomValues(2 * hidden, 29, 0.02f));
            g.Node("Gather", new[] { "word_embeddings", "ids" }, new[] { "words" }, ("axis", 0));
            g.Node("Gather", new[] { "type_embeddings", "token_type_ids" }, new[] { "types" }, ("axis", 0));
            g.Node("Add", new[] { "words", "types" }, new[] { "embeddings" });
            g.Node("Mul", new[] { "embeddings", "mask" }, new[] { "last_hidden_state" });
            g.Output("last_hidden_state", OnnxGraph.FLOAT, "batch", "sequence", hidden);
            g.Save(Path.Combine(folder, "model.onnx"));
        }

        /// <summary>
        /// Cross-encoder: input_ids, attention_mask -> logits [batch, 1] = (number of repeated word pieces in
        /// "&lt;s&gt; query &lt;/s&gt;&lt;/s&gt; passage &lt;/s&gt;") - 1, so passages sharing words with the query score higher.
        /// </summary>
        static void reranker(string folder)
        {
            List<string> pieces = xlmPieces();
            SentencePiece.Write(Path.Combine(folder, "sentencepiece.bpe.model"), pieces);
            int size = pieces.Count + 1;

            var g = new OnnxGraph("bge_reranker");
            idsAndMask(g, size);
            g.Int64s("depth", new long[0], new long[] { size });
            g.Floats("one_hot_values", new long[] { 2 }, new float[] { 0f, 1f });
            g.Floats("one", new long[0], new float[] { 1f });
            var wordPieces = new float[size];
            for (int i = 3; i < pieces.Count; i++)
                wordPieces[i] = pieces[i].Length > 1 && pieces[i].StartsWith("▁") ? 1f : 0f;
            g.Floats("word_pieces", new long[] { size, 1 }, wordPieces);
            g.Floats("bias", new long[] { 1 }, new float[] { -1f });
            g.Node("OneHot", new[] { "ids", "depth", "one_hot_values" }, new[] { "one_hot" }, ("axis", -1));
            g.Node("Mul", new[] { "one_hot", "mask" }, new[] { "masked" });
            g.Int64s("axis_1", new long[] { 1 }, new long[] { 1 });
            g.Node("ReduceSum", new[] { "masked", "axis_1" }, new[] { "counts" }, ("keepdims", 0));
            g.Node("Sub", new[] { "counts", "one" }, new[] { "repeats_raw" });
            g.Node("Relu", new[] { "repeats_raw" }, new[] { "repeats" });
            g.Node("MatMul", new[] { "repeats", "word_pieces" }, new[] { "shared" });
            g.Node("Add", new[] { "shared", "bias" }, new[] { "logits" });
            g.Output("logits", OnnxGraph.FLOAT, "batch", 1);
            g.Save(Path.Combine(folder, "model_q4.onnx"));
        }

        // ------------------------------------------------------------------ BPE tokenizers

        /// <summary>
        /// A BPE vocabulary and merges that build each word from its characters, left to right; the words that begin
        /// with the space marker are merged first, so a marked word never falls apart into a plain word.
        /// </summary>
        static void bpe(IEnumerable<string> specials, string marker, IEnumerable<string> words, bool plainWords,
            out List<string> vocab, out List<string> merges)
        {
            var vocabList = new List<string>(specials);
            var mergeList = new List<string>();
            var known = new HashSet<string>(vocabList);
            Action<string> add = t => { if (known.Add(t)) vocabList.Add(t); };
            add(marker);
            foreach (char c in Characters) add(c.ToString());

            var mergeSet = new HashSet<string>();
            Action<string> chain = word =>
            {
                var chars = System.Globalization.StringInfo.GetTextElementEnumerator(word);
                string left = null;
                while (chars.MoveNext())
                {
                    string c = (string)chars.Current;
                    add(c);
                    if (left != null)
                    {
                        if (mergeSet.Add(left + " " + c)) mergeList.Add(left + " " + c);
                        left += c;
                        add(left);
                    }
                    else left = c;
                }
            };
            var list = words.Distinct().ToList();
            foreach (string w in list) chain(marker + w);
            if (plainWords)
                foreach (string w in list) chain(w);
            vocab = vocabList;
            merges = mergeList;
        }

        static string json(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }

        static string jsonVocab(List<string> vocab)
        {
            return "{" + string.Join(",", vocab.Select((t, i) => json(t) + ":" + i)) + "}";
        }

        /// <summary>RoBERTa: vocab.json + merges.txt ('Ġ' marks a leading space), input_ids, attention_mask -> logits.</summary>
        static void robertaBpe(string folder, Dictionary<string, int> keywords, int labels, int defaultLabel, bool tokenTypes)
        {
            var words = EnglishWords.Concat(keywords.Keys);
            bpe(new[] { "<s>", "<pad>", "</s>", "<unk>", "<mask>" }, "Ġ", words, true, out List<string> vocab, out List<string> merges);
            File.WriteAllText(Path.Combine(folder, "vocab.json"), jsonVocab(vocab), new UTF8Encoding(false));
            File.WriteAllLines(Path.Combine(folder, "merges.txt"), new[] { "#version: 0.2" }.Concat(merges), new UTF8Encoding(false));

            int size = vocab.Count;
            var tokenLabels = keywords.SelectMany(k => new[] { k.Key, "Ġ" + k.Key }
                .Select(t => new KeyValuePair<int, int>(vocab.IndexOf(t), k.Value)));
            sequenceClassifier(keywordWeights(size, labels, tokenLabels), size, defaultBias(labels, defaultLabel), tokenTypes, 512)
                .Save(Path.Combine(folder, "model.onnx"));
        }

        /// <summary>RoBERTuito: tokenizer.json with model.vocab and model.merges ('▁' marks a leading space), lower-case.</summary>
        static void robertuito(string folder, Dictionary<string, int> keywords, int labels, int defaultLabel)
        {
            var words = SpanishWords.Select(w => w.ToLowerInvariant()).Concat(keywords.Keys);
            bpe(new[] { "<s>", "<pad>", "</s>", "<unk>", "<mask>" }, "▁", words, false, out List<string> vocab, out List<string> merges);
            string tokenizer = "{\"version\":\"1.0\",\"model\":{\"type\":\"BPE\",\"unk_token\":\"<unk>\",\"vocab\":" + jsonVocab(vocab) +
                ",\"merges\":[" + string.Join(",", merges.Select(json)) + "]}}";
            File.WriteAllText(Path.Combine(folder, "tokenizer.json"), tokenizer, new UTF8Encoding(false));

            int size = vocab.Count;
            var tokenLabels = keywords.Select(k => new KeyValuePair<int, int>(vocab.IndexOf("▁" + k.Key), k.Value));
            sequenceClassifier(keywordWeights(size, labels, tokenLabels), size, defaultBias(labels, defaultLabel), false, 128)
                .Save(Path.Combine(folder, "model.onnx"));
        }

        // ------------------------------------------------------------------ WordPiece tokenizers

        /// <summary>
        /// A BERT vocab.txt: [PAD] 0, [UNK] 100, [CLS] 101, [SEP] 102, [MASK] 103, the punctuation at BERT's ids
        /// (! 999 ... ? 1029), [unused] fillers, then characters, '##' characters and the words.
        /// </summary>
        static List<string> bertVocab(IEnumerable<string> words)
        {
            var punctuation = new Dictionary<int, string>
            {
                { 999, "!" }, { 1000, "\"" }, { 1005, "'" }, { 1006, "(" }, { 1007, ")" }, { 1010, "," }, { 1011, "-" },
                { 1012, "." }, { 1024, ":" }, { 1025, ";" }, { 1029, "?" }
            };
            var vocab = new List<string>();
            // The real BERT vocabularies hold tens of thousands of entries, each word at its own
            // fixed id. Here every id from 1030 on is this list's own characters and words, so
            // word ids do not match the real tokenizer's.
            for (int i = 0; i < 1030; i++)
            {
                if (i == 0) vocab.Add("[PAD]");
                else if (i == 100) vocab.Add("[UNK]");
                else if (i == 101) vocab.Add("[CLS]");
                else if (i == 102) vocab.Add("[SEP]");
                else if (i == 103) vocab.Add("[MASK]");
                else if (punctuation.ContainsKey(i)) vocab.Add(punctuation[i]);
                else vocab.Add("[unused" + i + "]");
            }
            appendPieces(vocab, words);
            return vocab;
        }

        static void appendPieces(List<string> vocab, IEnumerable<string> words)
        {
            var known = new HashSet<string>(vocab);
            foreach (char c in Characters)
            {
                if (known.Add(c.ToString())) vocab.Add(c.ToString());
                if (known.Add("##" + c)) vocab.Add("##" + c);
            }
            foreach (string w in words)
                if (known.Add(w)) vocab.Add(w);
        }

        /// <summary>bert-base-uncased-emotion (with token_type_ids) and distilbert-base-uncased-emotion (without): vocab.txt.</summary>
        static void bertUncased(string folder, bool tokenTypes)
        {
            var words = EnglishWords.Select(w => w.ToLowerInvariant()).Concat(EmotionEng.Keys);
            List<string> vocab = bertVocab(words);
            File.WriteAllLines(Path.Combine(folder, "vocab.txt"), vocab, new UTF8Encoding(false));
            int size = vocab.Count;
            var tokenLabels = EmotionEng.Select(k => new KeyValuePair<int, int>(vocab.IndexOf(k.Key), k.Value));
            sequenceClassifier(keywordWeights(size, 6, tokenLabels), size, defaultBias(6, 1), tokenTypes, 512)
                .Save(Path.Combine(folder, "model.onnx"));
        }

        /// <summary>
        /// albert-base-v2-emotion: tokenizer.json with a unigram vocab of [piece, score] pairs
        /// (&lt;pad&gt; 0, &lt;unk&gt; 1, [CLS] 2, [SEP] 3, [MASK] 4, fillers up to 200, then the pieces).
        /// </summary>
        static void albert(string folder)
        {
            var pieces = new List<string> { "<pad>", "<unk>", "[CLS]", "[SEP]", "[MASK]" };
            while (pieces.Count < 200) pieces.Add("<unused" + pieces.Count + ">");
            foreach (string w in EnglishWords.Select(w => w.ToLowerInvariant()).Concat(EmotionEng.Keys).Distinct())
                pieces.Add("▁" + w);
            foreach (char c in Characters.ToLowerInvariant().Distinct())
            {
                pieces.Add("▁" + c);
                pieces.Add(c.ToString());
            }
            pieces = pieces.Distinct().ToList();
            // Real unigram scores are trained log probabilities. Here the score is -10 + 0.5 ×
            // length, so a whole piece always beats its split: "▁cat" scores -8.0, against -9.0 -
            // 9.5 - 9.5 for "▁c", "a" and "t".
            string vocab = string.Join(",", pieces.Select(p => "[" + json(p) + "," +
                (p.StartsWith("<") || p.StartsWith("[") ? "0.0" : (-10 + p.Length * 0.5).ToString("0.0", CultureInfo.InvariantCulture)) + "]"));
            File.WriteAllText(Path.Combine(folder, "tokenizer.json"),
                "{\"version\":\"1.0\",\"model\":{\"type\":\"Unigram\",\"unk_id\":1,\"vocab\":[" + vocab + "]}}", new UTF8Encoding(false));

            int size = pieces.Count;
            var tokenLabels = EmotionEng.Select(k => new KeyValuePair<int, int>(pieces.IndexOf("▁" + k.Key), k.Value));
            sequenceClassifier(keywordWeights(size, 6, tokenLabels), size, defaultBias(6, 1), true, 512)
                .Save(Path.Combine(folder, "model.onnx"));
        }

        // ------------------------------------------------------------------ translation

        /// <summary>
        /// opus-mt: source.spm (the source words), vocab.json (&lt;/s&gt; 0, &lt;unk&gt; 1, the words of both languages,
        /// the characters, &lt;pad&gt; 65000), an encoder whose last_hidden_state holds, for each source token, the
        /// one-hot of its translation, and a decoder whose logits at step t are the encoder state t (then &lt;/s&gt;).
        /// </summary>
        static void marian(string folder, Dictionary<string, string> dictionary)
        {
            List<string> sourcePieces = SentencePiece.Pieces(dictionary.Keys, new[] { "▁" }.Concat(Characters.Select(c => c.ToString())));
            SentencePiece.Write(Path.Combine(folder, "source.spm"), sourcePieces);

            var vocab = new List<string> { "</s>", "<unk>" };
            foreach (string t in EnEs.Keys.Concat(EnEs.Values).Concat(new[] { "▁" }).Concat(Characters.Select(c => c.ToString())))
                if (!vocab.Contains(t)) vocab.Add(t);
            File.WriteAllText(Path.Combine(folder, "vocab.json"),
                jsonVocab(vocab).TrimEnd('}') + ",\"<pad>\":65000}", new UTF8Encoding(false));

            int size = vocab.Count + 1;        // the last row stands for every id outside the vocabulary
            var table = new float[size * size];
            for (int i = 0; i < size; i++)
            {
                int target = i < vocab.Count && dictionary.TryGetValue(vocab[i], out string translation) ? vocab.IndexOf(translation) : i;
                table[i * size + target] = 10f;
            }

            var enc = new OnnxGraph("marian_encoder");
            enc.Input("input_ids", OnnxGraph.INT64, "batch", "encoder_sequence");
            enc.Input("attention_mask", OnnxGraph.INT64, "batch", "encoder_sequence");
            enc.Int64s("last_id", new long[0], new long[] { size - 1 });
            enc.Int64s("axis_2", new long[] { 1 }, new long[] { 2 });
            enc.Floats("translations", new long[] { size, size }, table);
            enc.Node("Min", new[] { "input_ids", "last_id" }, new[] { "ids" });
            enc.Node("Gather", new[] { "translations", "ids" }, new[] { "states" }, ("axis", 0));
            enc.Node("Cast", new[] { "attention_mask" }, new[] { "mask_float" }, ("to", OnnxGraph.FLOAT));
            enc.Node("Unsqueeze", new[] { "mask_float", "axis_2" }, new[] { "mask" });
            enc.Node("Mul", new[] { "states", "mask" }, new[] { "last_hidden_state" });
            enc.Output("last_hidden_state", OnnxGraph.FLOAT, "batch", "encoder_sequence", size);
            enc.Save(Path.Combine(folder, "encoder_model.onnx"));

            var eos = new float[size];
            eos[0] = 10f;
            var dec = new OnnxGraph("marian_decoder");
            dec.Input("encoder_attention_mask", OnnxGraph.INT64, "batch", "encoder_sequence");
            // A real decoder predicts from the tokens fed to it so far. This one reads only their
            // count, through the Shape below.
            dec.Input("input_ids", OnnxGraph.INT64, "batch", "decoder_sequence");
            dec.Input("encoder_hidden_states", OnnxGraph.FLOAT, "batch", "encoder_sequence", size);
            dec.Int64s("axis_2", new long[] { 1 }, new long[] { 2 });
            dec.Int64s("one", new long[] { 1 }, new long[] { 1 });
            dec.Int64s("two", new long[] { 1 }, new long[] { 2 });
            dec.Int64s("zero", new long[] { 1 }, new long[] { 0 });
            dec.Int64s("vocab_size", new long[] { 1 }, new long[] { size });
            dec.Floats("eos_row", new long[] { 1, 1, size }, eos);
            dec.Node("Cast", new[] { "encoder_attention_mask" }, new[] { "mask_float" }, ("to", OnnxGraph.FLOAT));
            dec.Node("Unsqueeze", new[] { "mask_float", "axis_2" }, new[] { "mask" });
            dec.Node("Mul", new[] { "encoder_hidden_states", "mask" }, new[] { "states" });
            dec.Node("Shape", new[] { "input_ids" }, new[] { "decoder_shape" });
            dec.Node("Slice", new[] { "decoder_shape", "one", "two" }, new[] { "decoder_length" });
            dec.Node("Concat", new[] { "one", "decoder_length", "vocab_size" }, new[] { "eos_shape" }, ("axis", 0));
            dec.Node("Expand", new[] { "eos_row", "eos_shape" }, new[] { "eos_rows" });
            dec.Node("Concat", new[] { "states", "eos_rows" }, new[] { "steps" }, ("axis", 1));
            dec.Node("Slice", new[] { "steps", "zero", "decoder_length", "one" }, new[] { "logits" });
            dec.Output("logits", OnnxGraph.FLOAT, "batch", "decoder_sequence", size);
            dec.Save(Path.Combine(folder, "decoder_model.onnx"));
        }

        // ------------------------------------------------------------------ NER and POS

        /// <summary>xlm-roberta-base-ner-hrl: sentencepiece.bpe.model, label_map.json, model.onnx over fairseq ids (SentencePiece id + 1).</summary>
        static void ner(string folder)
        {
            var words = EnglishWords.Concat(SpanishWords).Select(w => "▁" + w).Concat(new[] { "▁for" });
            List<string> pieces = SentencePiece.Pieces(words, new[] { "▁" }.Concat(Characters.Select(c => c.ToString())));
            SentencePiece.Write(Path.Combine(folder, "sentencepiece.bpe.model"), pieces);
            File.WriteAllText(Path.Combine(folder, "label_map.json"),
                "{" + string.Join(",", NerLabels.Select((l, i) => json(i.ToString()) + ":" + json(l))) + "}");

            int size = pieces.Count + 2;
            var tokenLabels = NerWords.Select(k => new KeyValuePair<int, int>(pieces.IndexOf(k.Key) + 1, Array.IndexOf(NerLabels, k.Value)));
            tokenClassifier(keywordWeights(size, NerLabels.Length, tokenLabels), size, defaultBias(NerLabels.Length, 0), false)
                .Save(Path.Combine(folder, "model.onnx"));
        }

        /// <summary>POS: vocab.txt (BERT ids for English; [CLS] 4, [SEP] 5 for the Spanish model), config.json with id2label, model.onnx.</summary>
        static void pos(string folder, Dictionary<string, string> lexicon, bool spanish)
        {
            string[] labels = spanish ? PosSpaLabels : PosEngLabels;
            List<string> vocab;
            if (spanish)
            {
                vocab = new List<string> { "[MASK]", "[PAD]", "[unused2]", "[UNK]", "[CLS]", "[SEP]" };
                appendPieces(vocab, SpanishWords.Concat(lexicon.Keys));
            }
            else
                vocab = bertVocab(EnglishWords.Concat(lexicon.Keys));
            File.WriteAllLines(Path.Combine(folder, "vocab.txt"), vocab, new UTF8Encoding(false));
            File.WriteAllText(Path.Combine(folder, "config.json"),
                "{\"architectures\":[\"BertForTokenClassification\"],\"id2label\":{" +
                string.Join(",", labels.Select((l, i) => json(i.ToString()) + ":" + json(l))) + "}}", new UTF8Encoding(false));

            int size = vocab.Count;
            var tokenLabels = lexicon.Select(k => new KeyValuePair<int, int>(vocab.IndexOf(k.Key), Array.IndexOf(labels, k.Value)));
            tokenClassifier(keywordWeights(size, labels.Length, tokenLabels), size, defaultBias(labels.Length, 0), true)
                .Save(Path.Combine(folder, "model.onnx"));
        }
    }
}
