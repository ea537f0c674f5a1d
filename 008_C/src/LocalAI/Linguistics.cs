using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Microsoft.ML.Tokenizers;
using RENRENIA;
using RENRENIA.corpus;
using RENRENIA.data;

namespace LocalAI
{
    /// <summary>
    /// This class allows linguistic annotation by means of LLMs.
    /// </summary>
    public class Linguistics
    {

        #region NAMED ENTITIES
        /// <summary>
        /// Loads the Named Entity Recognition (NER) ONNX model for text analysis.
        /// </summary>
        /// <param name="language">
        /// The chosen model is language-independent and supports 10 European languages (ar, de, en, es, fr,
        /// it, lv, nl, pt, zh), but it is ready to run in English (eng) and Spanish (spa).
        /// </param>
        /// <param name="resourcesPath">
        /// The path to the directory containing the ONNX models and other resources required for NER.
        /// This path should point to the location where the models are stored.
        /// </param>
        /// <param name="onnxSession">An object model to process the ONNX models (output).</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components (output).</param>
        /// <param name="labelMap">
        /// A mapping from the NER model to the chosen language (i.e. English, Spanish) (output).
        /// </param>
        /// <exception cref="ArgumentException">
        /// Plugin 'ONNX XLM-RoBERTa base NER hrl' is not installed in TexMiLAB.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Please, select the right language (i.e. English, Spanish).
        /// </exception>
        /// <remarks>
        /// Example usage:
        /// <code>
        /// string inputText = "John Doe works at Microsoft.";
        /// string inputType = "single";
        /// LoadNerModel("eng", Program.Resources_path, out InferenceSession onnxSession,
        /// out Tokenizer tokenizer, out Dictionary<int, string> labelMap);
        /// RecognizeNamedEntities(inputText, inputType, onnxSession, tokenizer,
        /// labelMap, out Dictionary<int, List<Tuple<string, string>>> namedEntities);
        /// namedEntities.keys.foreach ... -> The dictionary keys are the document number, and the values are a list
        /// of entity/entity type (PER, LOC, ORG, MISC).
        /// </code>
        /// </remarks>
        public static void LoadNerModel(string language, string resourcesPath, out InferenceSession onnxSession,
            out Tokenizer tokenizer, out Dictionary<int, string> labelMap)
        {
            // Only gates the language: it is not passed on, and both values load the same
            // multilingual model.
            if (language != "eng" && language != "spa")
            {
                throw new ArgumentException("Please, select the right language (i.e. eng, spa).");
            }

            string nerModel = "xlm-roberta-base-ner-hrl";
            // resourcesPath is concatenated, not combined, so it must end with a path separator,
            // e.g. C:\app\resources\.
            string modelPath = resourcesPath + "others\\plugins\\onnx\\" + nerModel;
            if (!Directory.Exists(modelPath))
            {
                throw new ArgumentException("The method 'LoadNerModel' needs the plugin " +
                    "'ONNX XLM-RoBERTa base NER hrl', which is not installed in TexMiLAB." +
                    Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
            }
            NER.XlmRobertaBaseNerHrlModel.LoadNerModel(modelPath, out onnxSession, out tokenizer, out labelMap);
        }

        /// <summary>
        /// Recognizes named entities (NEs) in input text.
        /// The tagger recognizes the named entities PERSON, ORGANIZATION, LOCATION and MISCELLANEOUS.
        /// </summary>
        /// <param name="input">Input text.</param>
        /// <param name="inputType">
        /// The option varies depending on the option inputted. The options are:
        /// 'single' for a single document, or 'multiple' for several documents.
        /// </param>
        /// <param name="onnxSession">An object model to process the ONNX models.</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components.</param>
        /// <param name="labelMap">
        /// A mapping from the NER model to the chosen language (i.e. English, Spanish).
        /// </param>
        /// <param name="namedEntities">
        /// The dictionary keys are the document number, and the values are a list of entity/entity type
        /// (PER, LOC, ORG, MISC) (output).
        /// </param>
        /// <exception cref="ArgumentException">
        /// The text is longer than 1,500 characters. It needs to be split.
        /// </exception>
        public static void RecognizeNamedEntities(string input, string inputType, InferenceSession onnxSession,
            Tokenizer tokenizer, Dictionary<int, string> labelMap,
            out Dictionary<int, List<Tuple<string, string>>> namedEntities)
        {
            // Assigned up front so an inputType other than "single" or "multiple" returns an empty
            // dictionary instead of throwing.
            namedEntities = new Dictionary<int, List<Tuple<string, string>>>();

            if (inputType == "single")
            {
                // Line breaks become spaces so the text stays one document; the length is measured
                // afterwards, so each "\r\n" counts as one character.
                input = input.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                if (input.Length > 1500)
                {
                    throw new ArgumentException("The text is longer than 1,500 characters. You should split it.");
                }
                string[] inputSingle = new string[] { input };
                namedEntities = NER.XlmRobertaBaseNerHrlModel.RecogniseNamedEntities(inputSingle,
                    onnxSession, tokenizer, labelMap);
            }
            else if (inputType == "multiple")
            {
                // Each non-empty line is one document, numbered from 1 in order. Empty lines are
                // dropped and take no number, while whitespace-only lines are kept and yield no
                // entities.
                string[] inputMulti = input.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
                // All documents are checked before any inference, so one over-long line stops the
                // whole batch.
                validateDocLength(inputMulti);

                namedEntities = NER.XlmRobertaBaseNerHrlModel.RecogniseNamedEntities(inputMulti,
                    onnxSession, tokenizer, labelMap);
            }
            return;
        }

        /// <summary>
        /// Recognizes named entities (NEs) in input array of texts.
        /// The tagger recognizes the named entities PERSON, ORGANIZATION, LOCATION and MISCELLANEOUS.
        /// </summary>
        /// <param name="input">An array of input strings.</param>
        /// <param name="onnxSession">An object model to process the ONNX models.</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components.</param>
        /// <param name="labelMap">
        /// A mapping from the NER model to the chosen language (i.e. English, Spanish).
        /// </param>
        /// <param name="namedEntities">
        /// A data table containing three columns ('entity', 'type', 'frequency') (output).
        /// </param>
        public static void RecognizeNamedEntities(string[] input, InferenceSession onnxSession,
            Tokenizer tokenizer, Dictionary<int, string> labelMap, out DataTable namedEntities)
        {
            // Entities from all documents are pooled into one table.
            var arrayOfDictionaries = NER.XlmRobertaBaseNerHrlModel.RecogniseNamedEntities(input,
                    onnxSession, tokenizer, labelMap);
            // temp counts occurrences by exact, case-sensitive entity text. temp2 keeps the type
            // of the first occurrence, so the same text tagged differently later still reports its
            // first type.
            Dictionary<string, int> temp = new Dictionary<string, int>();
            Dictionary<string, string> temp2 = new Dictionary<string, string>();
            foreach (var docList in arrayOfDictionaries.Values)
            {
                foreach (var entityPair in docList)
                {
                    var ent = entityPair.Item1;
                    var entTag = entityPair.Item2;
                    if (temp.ContainsKey(ent))
                    {
                        temp[ent] += 1;
                    }
                    else
                    {
                        temp.Add(ent, 1);
                        temp2.Add(ent, entTag);
                    }
                }
            }

            // OrderByDescending is stable, so entities with equal counts keep their first-seen
            // order; rows are then added in this dictionary's enumeration order.
            temp = temp.OrderByDescending(key => key.Value).ToDictionary(pair => pair.Key, pair => pair.Value); ;

            Datatable.Create(new string[] { "entity", "type", "frequency" }, out namedEntities);
            foreach (string key in temp.Keys)
            {
                DataRow row = namedEntities.NewRow();
                row["entity"] = key;
                row["type"] = temp2[key];
                // Frequency is stored as text.
                row["frequency"] = temp[key].ToString();
                namedEntities.Rows.Add(row);
            }
        }
        #endregion

        #region POS TAGGING
        /// <summary>
        /// Loads the Part-Of-Speech Tagging (POSt) ONNX model for text analysis.
        /// </summary>
        /// <param name="language">
        /// Two languages are available with the POS tagger: (English: eng) and (Spanish: spa).
        /// </param>
        /// <param name="resourcesPath">
        /// The path to the directory containing the ONNX models and other resources required for POSt.
        /// This path should point to the location where the models are stored.
        /// </param>
        /// <param name="onnxSession">An object model to process the ONNX models (output).</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components (output).</param>
        /// <exception cref="ArgumentException">
        /// Plugin (ONNX BERT base multilingual cased POS English or ONNX BERT Spanish cased finetuned POS)
        /// is not installed in TexMiLAB.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Please, select the right language (i.e. English, Spanish).
        /// </exception>
        /// <remarks>
        /// Example usage:
        /// <code>
        /// string inputText = "this is an example";
        /// string inputType = "single";
        /// LoadPosModel("eng", Program.Resources_path, out InferenceSession onnxSession, out Tokenizer tokenizer);
        /// TagPOS(inputText, "eng", inputType, onnxSession, tokenizer, Program.Resources_path,
        /// out Dictionary<int, List<Tuple<string, string, string>>> docs); -> Item 1 word, Item 2 lemma, Item 3 tag.
        /// </code>
        /// </remarks>
        public static void LoadPosModel(string language, string resourcesPath, out InferenceSession onnxSession,
            out Tokenizer tokenizer)
        {
            // Out parameters must be assigned on every path, and the final if/else-if below has no
            // else branch.
            onnxSession = null;
            tokenizer = null;

            string posModel = "";
            if (language == "eng")
            {
                posModel = "bert-base-multilingual-cased-pos-english";
            }
            else if (language == "spa")
            {
                posModel = "bert-spanish-cased-finetuned-pos";
            }
            else
            {
                throw new ArgumentException("Please, select the right language (i.e. eng, spa).");
            }

            // Same concatenation rule as in LoadNerModel: resourcesPath needs a trailing
            // separator.
            string modelPath = resourcesPath + "others\\plugins\\onnx\\" + posModel;
            if (!Directory.Exists(modelPath))
            {
                throw new ArgumentException("The method 'LoadPosModel' needs the plugin " +
                    "'ONNX BERT base multilingual cased POS English' or 'ONNX BERT Spanish cased finetuned POS', " +
                    "which is not installed in TexMiLAB." +
                    Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
            }

            if (posModel == "bert-base-multilingual-cased-pos-english")
            {
                PosTagging.BertBaseMultilingualCasedPosEnglishModel.LoadPosModel(modelPath, out onnxSession, out tokenizer);
            }
            else if (posModel == "bert-spanish-cased-finetuned-pos")
            {
                PosTagging.BertSpanishCasedFinetunedPosModel.LoadPosModel(modelPath, out onnxSession, out tokenizer);
            }
        }

        /// <summary>
        /// Tags input string by means of POSt.
        /// </summary>
        /// <param name="input">Input text.</param>
        /// <param name="language">Language of the input text (options: English: eng, Spanish: spa).</param>
        /// <param name="inputType">
        /// The option varies depending on the option inputted. The options are:
        /// 'single' for a single document, or 'multiple' for several documents.
        /// </param>
        /// <param name="onnxSession">An object model to process the ONNX models.</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components.</param>
        /// <param name="resourcesPath">
        /// The path to the directory containing the ONNX model and other resources required for POSt.
        /// This path should point to the location where the models are stored.
        /// </param>
        /// <param name="docs">
        /// The dictionary keys are the document number, and the values are a list of word/lemma/tag.
        /// </param>
        public static void TagPOS(string input, string language, string inputType, InferenceSession onnxSession,
            Tokenizer tokenizer, string resourcesPath, out Dictionary<int, List<Tuple<string, string, string>>> docs)
        {
            DataTable morpho, frequency;
            List <string> stopwords;
            // The lemmatization tables are loaded once per call and shared by every document.
            RENRENIA.corpus.preprocessing.NLP.PrepareDBLemmatize(language, null, resourcesPath,
                out morpho, out frequency, out stopwords);

            docs = new Dictionary<int, List<Tuple<string, string, string>>>();
            // Any other inputType leaves docs empty.
            if (inputType == "single")
            {
                input = input.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                if (input.Length > 1500)
                {
                    throw new ArgumentException("The text is longer than 1,500 characters. You should split it.");
                }
                List<Tuple<string, string, string>> posTag = posTagger(input, language, onnxSession, tokenizer, morpho, frequency);
                docs.Add(1, posTag);
            }
            else if (inputType == "multiple")
            {
                // Split the input into lines
                string[] lines = input.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
                validateDocLength(lines);

                for (int i = 0; i < lines.Length; i++)
                {
                    var posTag = posTagger(lines[i], language, onnxSession, tokenizer, morpho, frequency);
                    // Keys are 1-based line positions counted after empty lines are removed.
                    docs.Add(i + 1, posTag);
                }
            }
        }

        /// <summary>
        /// Tags input string by means of POSt.
        /// </summary>
        /// <param name="input">Input text.</param>
        /// <param name="language">Language of the input text (options: English: eng, Spanish: spa).</param>
        /// <param name="inputType">
        /// The option varies depending on the option inputted. The options are:
        /// 'single' for a single document, or 'multiple' for several documents.
        /// </param>
        /// <param name="onnxSession">An object model to process the ONNX models.</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components.</param>
        /// <param name="resourcesPath">
        /// The path to the directory containing the ONNX model and other resources required for POSt.
        /// This path should point to the location where the models are stored.
        /// </param>
        /// <param name="result">POST-tagged text (output).</param>
        public static void TagPOS(string input, string language, string inputType, InferenceSession onnxSession,
            Tokenizer tokenizer, string resourcesPath, out string result)
        {

            // One output line per document, in key order and in the reconstructText format; the
            // result ends with a line break.
            TagPOS(input, language, inputType, onnxSession, tokenizer, resourcesPath,
                out Dictionary<int, List<Tuple<string, string, string>>> docs);

            StringBuilder sb = new StringBuilder();
            foreach (int key in docs.Keys)
            {
                string doc = reconstructText(docs[key]);
                sb.AppendLine(doc);
            }
            result = sb.ToString();
        }

        /// <summary>
        /// Tags an array of input texts by means of POSt.
        /// </summary>
        /// <param name="input">Array of input texts.</param>
        /// <param name="language">Language of the input text (options: English: eng, Spanish: spa).</param>
        /// <param name="onnxSession">An object model to process the ONNX models.</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components.</param>
        /// <param name="resourcesPath">
        /// The path to the directory containing the ONNX model and other resources required for POSt.
        /// This path should point to the location where the models are stored.
        /// </param>
        /// <param name="docs">List of tagged documents.</param>
        public static void TagPOS(string[] input, string language, InferenceSession onnxSession, Tokenizer tokenizer,
            string resourcesPath, out List<string> docs)
        {
            docs = new List<string>();
            // Length is checked before the lemmatization tables are loaded, so an over-long input
            // fails early. Output position i always matches input position i, and a blank input
            // yields an empty string.
            validateDocLength(input);

            DataTable morpho, frequency;
            RENRENIA.corpus.preprocessing.NLP.PrepareDBLemmatize(language, null, resourcesPath,
                out morpho, out frequency, out _);

            for (int i = 0; i < input.Length; i++)
            {
                var posTag = posTagger(input[i], language, onnxSession, tokenizer, morpho, frequency);
                docs.Add(reconstructText(posTag));
            }
        }

        /// <summary>
        /// Tags an array of input texts by means of POSt.
        /// </summary>
        /// <param name="input">Array of input texts.</param>
        /// <param name="language">Language of the input text (options: English: eng, Spanish: spa).</param>
        /// <param name="stopwords">
        /// If true, stopwords are not included in the output; if false, stopwords are included.
        /// </param>
        /// <param name="onnxSession">An object model to process the ONNX models.</param>
        /// <param name="tokenizer">An object model that splits raw text string into the single components.</param>
        /// <param name="resourcesPath">
        /// The path to the directory containing the ONNX model and other resources required for POSt.
        /// This path should point to the location where the models are stored.
        /// </param>
        /// <param name="words">
        /// A data table with four columns: word, lemma, pos, and frequency.
        /// </param>
        public static void TagPOS(string[] input, string language, bool stopwords, InferenceSession onnxSession,
            Tokenizer tokenizer, string resourcesPath, out DataTable words)
        {
            TagPOS(input, language, onnxSession, tokenizer, resourcesPath, out List<string> posTag);

            Dictionary<string, int> temp = new Dictionary<string, int>();
            foreach (string doc in posTag)
            {
                // Splits on the single spaces reconstructText puts between triples. Each item is
                // lowercased before counting, so "The/the/det" and "the/the/det" count as one.
                foreach (string wordPos in doc.Split(new[] { " " },
                    StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToLower()))
                {
                    if (temp.ContainsKey(wordPos))
                    {
                        temp[wordPos] += 1;
                    }
                    else
                    {
                        temp.Add(wordPos, 1);
                    }
                }
            }

            temp = temp.OrderByDescending(key => key.Value).ToDictionary(pair => pair.Key, pair => pair.Value);

            List<string> functionalWords = new List<string>();
            // The functional-word file, e.g. others\words\eng_functional.txt under resourcesPath,
            // is read only when stopwords is true.
            if (stopwords)
            {
                Files.ReadLines(resourcesPath + "others\\words\\" + language + "_functional.txt",
                    out functionalWords);
            }

            // Add words to the word list
            Datatable.Create(new string[] { "word", "lemma", "pos", "frequency" }, out words);
            foreach (string wordPos in temp.Keys)
            {

                DataRow row = words.NewRow();
                string[] wordPosSplit = wordPos.Split(new[] { "/" },
                    StringSplitOptions.RemoveEmptyEntries);
                // Exactly three parts are required. A word containing "/" is skipped, and so is a
                // triple with an empty lemma, since "word//tag" drops to two parts.
                if (wordPosSplit.Length == 3)
                {
                    // Words here are lowercase and List.Contains is case-sensitive, so only
                    // lowercase entries in the functional-word file take effect.
                    if (!stopwords || (stopwords && !functionalWords.Contains(wordPosSplit[0])))
                    {
                        if (isValidWord(wordPosSplit[0], wordPosSplit[2], stopwords, language))
                        {
                            row["word"] = wordPosSplit[0];
                            row["lemma"] = wordPosSplit[1];
                            row["pos"] = wordPosSplit[2].ToLower();
                            // Counts are per word/lemma/tag triple, so one word seen with two tags
                            // gives two rows.
                            row["frequency"] = temp[wordPos].ToString();
                            words.Rows.Add(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a word only if it has at least one ASCII letter A to Z. With stopwords true, its
        /// tag must also be in the content-word lists below.
        /// </summary>
        private static bool isValidWord(string word, string pos, bool stopwords, string language)
        {
            // Check if the word contains any uppercase or lowercase letters
            bool contains = Regex.IsMatch(word, @"[a-zA-Z]");

            if (contains)
            {
                if (stopwords)
                {
                    string[] targetPos = null;
                    if (language == "spa")
                    {
                        targetPos = new[] { "a", "n", "v", "r" };
                        // Spanish tags are reduced to their first letter, so "noun" gives "n",
                        // "verb" gives "v", and both "adj" and "adv" give "a". pos is never empty
                        // here because it comes from a split that removes empty entries.
                        pos = pos[0].ToString();
                    }
                    else
                    {
                        // Lists both word-class names and Penn-style codes, all lowercase; the tag
                        // is lowercased before the test.
                        targetPos = new[] { "adj", "adv", "noun", "propn", "verb", "jj", "jjr", "jjs", "rb", "rbr",
                                    "rbs", "nn", "nns", "nnp", "nnps", "vb", "vbd", "vbg", "vbn", "vbp", "vbz" };
                    }
                    contains = targetPos.Contains(pos.ToLower());
                }
            }
            return contains;
        }

        /// <summary>
        /// Converts a list of tuples (word, lemma, tag) to a list of tuples (word, modifiedLemma, tag)
        /// by accounting for grammatical variants.
        /// </summary>
        /// <param name="language">Language of the input text (options: English: eng, Spanish: spa).</param>
        /// <param name="tagged">List of tagged elements.</param>
        /// <param name="morpho">A data table with the column 'forms'.</param>
        /// <param name="frequency">A data table with the columns 'cat' and 'term'.</param>
        /// <returns>
        /// List of tagged elements mapping each variable (i.e. faster, fastest, faster than, fastest of all)
        /// to its canonical lemma (fast).
        /// </returns>
        private static List<Tuple<string, string, string>> lemmatizeTokens(string language,
            List<Tuple<string, string, string>> tagged, DataTable morpho, DataTable frequency)
        {
            string lemmatized = null;
            for (int i = 0; i < tagged.Count; i++)
            {
                // A null category means the lemma lookup runs without a category condition.
                string posTag = mapPOStag(language, tagged[i].Item3);
                string andCat = "";
                if (!string.IsNullOrEmpty(posTag))
                {
                    // posTag is always one of n, v, a or r here, so the quoted fragment holds only
                    // those letters.
                    andCat = " and cat = '" + posTag + "'";
                }
                RENRENIA.corpus.preprocessing.NLP.LemmatizeWord(tagged[i].Item1, language, andCat, morpho, frequency,
                    out lemmatized);
                // Tuples are immutable, so each entry is replaced; the caller's list itself is
                // modified and returned.
                tagged[i] = new Tuple<string, string, string>(tagged[i].Item1, lemmatized, tagged[i].Item3);
            }
            return tagged;
        }

        /// <summary>
        /// Maps a tag to n, v, a or r, or to null when no category applies. English tests are
        /// case-sensitive prefixes of uppercase codes, e.g. "NNS" gives "n", "MD" gives "v", "WRB"
        /// gives "r". Spanish uses the lowercased first letter, e.g. "VERB" gives "v".
        /// </summary>
        private static string mapPOStag(string language, string tag)
        {
            if (language == "eng")
            {
                if (tag.StartsWith("N")) return "n";   // nouns: NN, NNS, NNP, NNPS
                if (tag.StartsWith("V") || tag == "MD") return "v"; // verbs + modals
                if (tag.StartsWith("J")) return "a";   // adjectives: JJ, JJR, JJS
                if (tag.StartsWith("R") || tag == "WRB") return "r"; // adverbs: RB, RBR, RBS, WRB
            }
            else if (language == "spa")
            {
                // tag[0] requires a non-empty tag.
                char c = char.ToLowerInvariant(tag[0]);
                if (c == 'n' || c == 'v' || c == 'a' || c == 'r')
                    return c.ToString();
            }
            return null;
        }

        /// <summary>
        /// The session and tokenizer must come from LoadPosModel with the same language. Only the
        /// language string chooses which model class runs, and that class uses the label map from
        /// its own last LoadPosModel call.
        /// </summary>
        private static List<Tuple<string, string, string>> posTagger(string input, string language,
            InferenceSession onnxSession, Tokenizer tokenizer, DataTable morpho, DataTable frequency)
        {
            string posModel = "";
            if (language == "eng")
            {
                posModel = "bert-base-multilingual-cased-pos-english";
            }
            else if (language == "spa")
            {
                posModel = "bert-spanish-cased-finetuned-pos";
            }
            else
            {
                throw new ArgumentException("Please, select the right language (i.e. eng, spa).");
            }

            // Each returned tuple holds one of these words, except words dropped by the 512-ID
            // cap.
            var wordCollection = PosTagging.Tokenizer(input, language);
            List<Tuple<string, string, string>> posTag = null;
            switch (posModel)
            {
                case "bert-base-multilingual-cased-pos-english":
                    PosTagging.BertBaseMultilingualCasedPosEnglishModel.TagPOS(wordCollection,
                        onnxSession, tokenizer, out posTag);
                    break;
                case "bert-spanish-cased-finetuned-pos":
                    PosTagging.BertSpanishCasedFinetunedPosModel.TagPOS(wordCollection,
                        onnxSession, tokenizer, out posTag);
                    break;
            }
            // ProcessPosTagging leaves the lemma null; it is filled here.
            posTag = lemmatizeTokens(language, posTag, morpho, frequency);
            return posTag;
        }

        /// <summary>
        /// Reconstructs sentence in format input/word/pos tag.
        /// </summary>
        /// <param name="words">List of tuples containing token and corresponding POS tag.</param>
        /// <returns>
        /// Reconstructed sentence where each word is followed by its associated POS tag.
        /// </returns>
        private static string reconstructText(List<Tuple<string, string, string>> words)
        {
            // Triples are written as word/lemma/tag separated by single spaces, e.g.
            // "cats/cat/noun runs/run/verb"; a null lemma gives "word//tag". The DataTable
            // overload of TagPOS splits this format back apart.
            string text = "";
            foreach (Tuple<string, string, string> word in words)
            {
                text += word.Item1 + "/" + word.Item2 + "/" + word.Item3 + " ";
            }
            text = text.Trim();
            return text;
        }
        #endregion

        private static void validateDocLength(string[] docs)
        {
            // Collects every over-long document as a 1-based position, not just the first: if
            // documents 2 and 5 exceed 1,500 characters the message lists [2, 5].
            var longTexts = docs.Select((doc, index) => new { doc, index })
                   .Where(x => x.doc.Length > 1500)
                   .Select(x => x.index + 1) // Convert to 1-based indexing
                   .ToArray();

            if (longTexts.Length != 0)
            {
                string docNumbers = "[" + string.Join(", ", longTexts) + "]";
                throw new ArgumentException("The texts " + docNumbers + " are longer than 1,500 characters. " +
                    "You should split them.");
            }
        }

        private static class PosTagging
        {
            /// <summary>
            /// Alternatives are tried left to right at each position. URLs, e-mail addresses,
            /// abbreviations, times, dates and numbers are therefore kept whole before the generic
            /// letter-or-digit run. The final alternative takes any single remaining non-space
            /// character, so no visible character is lost. The URL branch is anchored with ^ and
            /// applies only at the very start of the sentence. Contractions split off the
            /// apostrophe part, e.g. "it's" gives "it" and "'s".
            /// </summary>
            private static readonly Regex TokenizeRegex =
                new Regex(
                    @"^(?:https?://|www\.)\S+[\w/]|[\w\.-]+@[\w\.-]+\.\w+|@\w+|(?:[A-Za-zÁÉÍÓÚáéíóúÑñ]{1,2}\.){2,}|(?:Dr|Dra|Sr|Sra|Srta|Prof|St|Mr|Mrs|Ms|Jan|Feb|Mar|Apr|Jun|Jul|Aug|Sep|Oct|Nov|Dec|pág|vol|cap)\.|\d{1,2}:\d{2}(?::\d{2})?(?:am|pm)?|\d{2,4}[-/.]\d{1,2}[-/.]\d{2,4}|\d+(?:\.\d+)?\.?[ºª]|\d+(?:[\.,]\d+)+%?|\d+%?|(?:re|co|pre|post|anti|non|multi|sub|un)-[\p{L}\p{M}]+|[\p{L}\p{M}]+(?=['’](?:n['’]t|t|s|re|ve|ll|d|m)\b)|['’](?:n['’]t|t|s|re|ve|ll|d|m)\b|[\p{L}\p{M}]+s(?=['’]\s)|['’](?=\s)|\.\.\.|--|——|==>|-->|<=|>=|[\p{L}\p{M}\d]+|\p{Cs}\p{Cs}?|[^\s\p{L}\p{M}\d]",
                    RegexOptions.IgnoreCase | RegexOptions.Compiled);

            /// <summary>
            /// A lazy stem followed by one or two pronouns that end the word. The shortest stem
            /// wins, so "dárselo" gives stem "dár" with clitics "se" and "lo".
            /// </summary>
            private static readonly Regex SpanishSafeClitics =
                new Regex(@"^([\p{L}\p{M}]+?)(me|te|se|nos|os|lo|la|los|las|le|les){1,2}$",
                    RegexOptions.IgnoreCase | RegexOptions.Compiled);

            public static string[] Tokenizer(string sentence, string language)
            {
                // Blank input gives no tokens, which ProcessPosTagging turns into an empty list
                // without running the model.
                if (string.IsNullOrWhiteSpace(sentence))
                    return new string[0];

                bool isSpanish = string.Equals(language, "spa", StringComparison.OrdinalIgnoreCase);
                // FormC merges a letter and its combining accent into one character, so the
                // accented letter classes match either spelling. Curly apostrophes become straight
                // ones so contraction splits treat both alike.
                string normalized = sentence.Normalize(NormalizationForm.FormC)
                           .Replace('’', '\'');

                var matches = TokenizeRegex.Match(normalized);
                var tokens = new List<string>(32);

                for (; matches.Success; matches = matches.NextMatch())
                {
                    string token = matches.Value;

                    if (isSpanish)
                    {
                        // Spanish contractions and con- pronouns are split into two lowercase
                        // tokens. The token count can therefore exceed the number of regex
                        // matches, and the original casing of these words is lost.
                        if (token.Equals("del", StringComparison.OrdinalIgnoreCase))
                        {
                            tokens.Add("de");
                            tokens.Add("el");
                        }
                        else if (token.Equals("al", StringComparison.OrdinalIgnoreCase))
                        {
                            tokens.Add("a");
                            tokens.Add("el");
                        }
                        else if (token.Equals("conmigo", StringComparison.OrdinalIgnoreCase))
                        {
                            tokens.Add("con"); tokens.Add("mí");
                        }
                        else if (token.Equals("contigo", StringComparison.OrdinalIgnoreCase))
                        {
                            tokens.Add("con"); tokens.Add("ti");
                        }
                        else if (token.Equals("consigo", StringComparison.OrdinalIgnoreCase))
                        {
                            tokens.Add("con"); tokens.Add("sí");
                        }
                        else if (SpanishSafeClitics.IsMatch(token))
                        {
                            var clitic = SpanishSafeClitics.Match(token);
                            var stem = clitic.Groups[1].Value;      // robar
                            // Only stems that look like an infinitive or gerund are split, e.g.
                            // "dárselo" gives "dar", "se", "lo"; other words ending in these
                            // syllables stay whole.
                            if (IsSpanishVerbStem(stem))
                            {
                                var unaccented = RemoveDiacritics(stem); // robar
                                tokens.Add(unaccented);
                                // Each repetition of the clitic group is a separate capture,
                                // giving one token per pronoun.
                                foreach (Capture cap in clitic.Groups[2].Captures)
                                    tokens.Add(cap.Value.ToLowerInvariant());          // me / te / se…
                            }
                            else
                            {
                                tokens.Add(token);                            // pı́deme – keep intact
                            }
                        }
                        else
                        {
                            tokens.Add(token);                                // ordinary Spanish word
                        }
                    }
                    else
                    {
                        tokens.Add(token);                                    // English etc.
                    }
                }

                return tokens.ToArray();
            }

            /// <summary>
            /// Compares without accents or case, so a stem such as "Dár" still counts as an
            /// infinitive.
            /// </summary>
            private static bool IsSpanishVerbStem(string stemGroupValue)
            {
                // remove diacritics & lower-case
                string plain = stemGroupValue.Normalize(NormalizationForm.FormD);
                var sb = new StringBuilder(plain.Length);
                foreach (char c in plain)
                    if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                        sb.Append(c);

                string s = sb.ToString().ToLowerInvariant();

                return s.EndsWith("ar") || s.EndsWith("er") || s.EndsWith("ir") ||   // infinitives
                       s.EndsWith("ando") || s.EndsWith("iendo") || s.EndsWith("yendo"); // gerunds
            }

            private static string RemoveDiacritics(string text)
            {
                // FormD splits letters from their marks and the marks are dropped, so "ñ" also
                // becomes "n" ("añadir" gives "anadir"). Case is kept.
                var norm = text.Normalize(NormalizationForm.FormD);
                var sb = new StringBuilder(norm.Length);
                foreach (char c in norm)
                    if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                        sb.Append(c);
                return sb.ToString().Normalize(NormalizationForm.FormC);
            }

            /// <summary>
            /// Non-numeric keys under id2label are skipped; a missing section throws
            /// InvalidOperationException.
            /// </summary>
            public static Dictionary<int, string> LoadId2Label(string modelFolder)
            {
                JObject cfg = JObject.Parse(File.ReadAllText(Path.Combine(modelFolder, "config.json")));
                JToken id2Label = cfg["id2label"];
                if (id2Label == null)
                    throw new InvalidOperationException("config.json does not contain an 'id2label' section.");

                var map = new Dictionary<int, string>();
                foreach (JProperty prop in id2Label.Children<JProperty>())
                {
                    if (int.TryParse(prop.Name, out int idx))
                        map[idx] = prop.Value.ToString();
                }
                return map;                       // { 0:"O", 1:"B-PER", 2:"I-PER", … }
            }

            public static class BertBaseMultilingualCasedPosEnglishModel
            {
                /// <summary>
                /// These IDs are written by hand around the word pieces and must match the
                /// vocabulary file the tokenizer loads.
                /// </summary>
                const int ClsId = 101, SepId = 102;                    // special IDs
                /// <summary>
                /// Static and shared: the last LoadPosModel call of this class decides the labels
                /// for every later TagPOS call, and TagPOS needs at least one LoadPosModel call
                /// first.
                /// </summary>
                static Dictionary<int, string> _id2Label;

                public static void LoadPosModel(string modelFolder, out InferenceSession onnxSession,
                    out Tokenizer tokenizer)
                {
                    string modelPath = Path.Combine(modelFolder, "model.onnx");
                    onnxSession = new InferenceSession(modelPath);
                    tokenizer = LoadWordPieceTokenizer(modelFolder);
                    _id2Label = PosTagging.LoadId2Label(modelFolder);
                }

                public static Tokenizer LoadWordPieceTokenizer(string modelFolder)
                {
                    string vocabPath = Path.Combine(modelFolder, "vocab.txt");          // vocab.txt from HuggingFace bert-base-multilingual-cased
                    return WordPieceTokenizer.Create(vocabPath);
                }

                /// <summary>
                /// Runs token-level POS tagging on the supplied word array.
                /// </summary>
                /// <param name="input">Pre-tokenized words</param>
                /// <param name="onnxSession"> An inference session of a ONNX model.</param>
                /// <param name="tokenizer">An object model that splits raw text string into the single components.</param>
                /// <param name="result"> A list of words with their corresponding POS tags.</param>
                public static void TagPOS(string[] input, InferenceSession onnxSession, Tokenizer tokenizer,
                    out List<Tuple<string, string, string>> result)
                {
                    result = ProcessPosTagging(input, onnxSession, tokenizer, _id2Label);
                }

                public static void GetEncodedInputAndWordIds(string[] words, Tokenizer tokenizer,
                    out List<long> inputIds, out List<int?> wordIds)
                {
                    // inputIds and wordIds always have the same length. wordIds[i] is the index of
                    // the word that piece i came from, or null for the special IDs. Example: "Hola
                    // mundo" with "mundo" in two pieces gives wordIds [null, 0, 1, 1, null].
                    inputIds = new List<long> { ClsId };          // start with [CLS]
                    wordIds = new List<int?> { null };           // align index 0 → null

                    for (int w = 0; w < words.Length; w++)
                    {
                        var pieces = tokenizer.EncodeToIds(words[w]);
                        // A word that encodes to no pieces gets no entry in wordIds and is later
                        // missing from the output.
                        if (pieces == null || pieces.Count == 0)
                            continue;

                        // The +1 reserves room for the closing ID so the total never exceeds 512:
                        // at 500 IDs, a 12-piece word gives 513 and stops. Every later word is
                        // dropped too, since this breaks rather than skips.
                        if (inputIds.Count + pieces.Count + 1 > 512)  // overflow
                            break;

                        foreach (int id in pieces)
                        {
                            inputIds.Add(id);
                            wordIds.Add(w);                         // to what original word does this token refer
                        }
                    }

                    inputIds.Add(SepId);                            // finish with [SEP]
                    wordIds.Add(null);
                }

                /// <summary>
                /// Takes an array of pre-tokenized words and tags each of them.
                /// </summary>
                /// <param name="tokens">An array of tokens.</param>
                /// <param name="session"> An inference session of a ONNX model.</param>
                /// <param name="tokenizer">An object model that splits each word into sub-word pieces.</param>
                /// <param name="id2Label">
                /// A dictionary containing the tags as values and the indexes as keys of the selected POS model.
                /// </param>
                /// <returns>
                /// A list containing the word as item 1, the lemma as item 2, and the POS-tag as item 3.
                /// </returns>
                public static List<Tuple<string, string, string>> ProcessPosTagging(string[] tokens,
                    InferenceSession session, Tokenizer tokenizer, Dictionary<int, string> id2Label)
                {
                    // Empty input returns an empty list without running the model.
                    if (tokens == null || tokens.Length == 0)
                        return new List<Tuple<string, string, string>>();

                    // 1) encode all tokens in one shot
                    GetEncodedInputAndWordIds(tokens, tokenizer, out List<long> inputIds, out List<int?> wordIds);

                    // 2) prepare ONNX tensors
                    int sequenceLength = inputIds.Count;
                    // Batch of one with no padding: shape [1, sequenceLength], an all-ones
                    // attention mask, and every piece in segment 0.
                    DenseTensor<long> inputIdsTensor = new DenseTensor<long>(new[] { 1, sequenceLength });
                    DenseTensor<long> attentionMaskTensor = new DenseTensor<long>(new[] { 1, sequenceLength });
                    DenseTensor<long> tokenTypeIdsTensor = new DenseTensor<long>(new[] { 1, sequenceLength });

                    for (int i = 0; i < sequenceLength; i++)
                    {
                        inputIdsTensor[0, i] = inputIds[i];
                        attentionMaskTensor[0, i] = 1;
                        tokenTypeIdsTensor[0, i] = 0;
                    }

                    List<NamedOnnxValue> inputs = new List<NamedOnnxValue>();
                    // Only inputs the graph declares are fed, so the same code serves models with
                    // or without token_type_ids.
                    foreach (var input in session.InputMetadata)
                    {
                        if (input.Key == "input_ids")
                        {
                            inputs.Add(NamedOnnxValue.CreateFromTensor("input_ids", inputIdsTensor));
                        }
                        else if (input.Key == "attention_mask")
                        {
                            inputs.Add(NamedOnnxValue.CreateFromTensor("attention_mask", attentionMaskTensor));
                        }
                        else if (input.Key == "token_type_ids")
                        {
                            inputs.Add(NamedOnnxValue.CreateFromTensor("token_type_ids", tokenTypeIdsTensor));
                        }
                    }

                    // 3) run model
                    using (var results = session.Run(inputs))
                    {
                        // The first output is read as logits shaped [batch, sequence, labels].
                        var logits = results.First().AsTensor<float>();
                        int labelCount = logits.Dimensions[2];                 // #labels

                        // 4) collect predictions roll-up to word level
                        List<Tuple<string, string, string>> output = new List<Tuple<string, string, string>>();

                        for (int w = 0; w < tokens.Length; w++)
                        {
                            // first piece that belongs to this word
                            int tokenIdx = -1;
                            // The first piece of a word decides its tag; later pieces are ignored.
                            for (int i = 0; i < sequenceLength; i++)
                                if (wordIds[i].HasValue && wordIds[i].Value == w)
                                {
                                    tokenIdx = i;
                                    break;
                                }

                            // Skipped words are left out, so the output can be shorter than tokens
                            // and positions need not line up.
                            if (tokenIdx == -1)    // skipped due to overflow
                                continue;

                            // argmax over labels
                            int best = 0; float bestScore = float.MinValue;
                            // Strict greater-than keeps the lowest label index on ties.
                            for (int l = 0; l < labelCount; l++)
                            {
                                float s = logits[0, tokenIdx, l];
                                if (s > bestScore) { bestScore = s; best = l; }
                            }

                            // map from ID to label
                            string tag = id2Label.ContainsKey(best) ? id2Label[best] : best.ToString();

                            // strip BIO prefixes if present
                            if (tag.Length > 2)
                                if (tag.StartsWith("B-") || tag.StartsWith("I-"))
                                    tag = tag.Substring(2);

                            // Labels missing from the map fall back to their numeric index. A BIO
                            // prefix is stripped only from tags longer than two characters, e.g.
                            // "B-NOUN" gives "noun". The lemma stays null until lemmatizeTokens.
                            output.Add(new Tuple<string, string, string>(tokens[w], null, tag.ToLower()));
                        }
                        return output;
                    }
                }
            }

            public static class BertSpanishCasedFinetunedPosModel
            {
                /// <summary>
                /// Hand-written start and end IDs for this model's vocabulary. They differ from the
                /// English model's and must match the vocab.txt loaded below.
                /// </summary>
                const int ClsId = 4, SepId = 5;                    // special IDs
                /// <summary>
                /// Same static sharing rule as the English model.
                /// </summary>
                static Dictionary<int, string> _id2Label;

                public static void LoadPosModel(string modelFolder, out InferenceSession onnxSession,
                    out Tokenizer tokenizer)
                {
                    string modelPath = Path.Combine(modelFolder, "model.onnx");
                    onnxSession = new InferenceSession(modelPath);
                    tokenizer = LoadWordPieceTokenizer(modelFolder);
                    _id2Label = PosTagging.LoadId2Label(modelFolder);
                }

                public static Tokenizer LoadWordPieceTokenizer(string modelFolder)
                {
                    string vocabPath = Path.Combine(modelFolder, "vocab.txt");
                    return WordPieceTokenizer.Create(vocabPath);
                }

                public static void TagPOS(string[] input, InferenceSession onnxSession, Tokenizer tokenizer,
                    out List<Tuple<string, string, string>> result)
                {
                    result = ProcessPosTagging(input, onnxSession, tokenizer, _id2Label);
                }

                public static void GetEncodedInputAndWordIds(string[] words, Tokenizer tokenizer,
                    out List<long> inputIds, out List<int?> wordIds)
                {
                    inputIds = new List<long> { ClsId };          // start with [CLS]
                    wordIds = new List<int?> { null };           // align index 0 → null

                    for (int w = 0; w < words.Length; w++)
                    {
                        var pieces = tokenizer.EncodeToIds(words[w]);   //return an IReadOnlyList<int>
                        if (pieces == null || pieces.Count == 0)
                            continue;

                        if (inputIds.Count + pieces.Count + 1 > 512)  // overflow
                            break;

                        foreach (int id in pieces)
                        {
                            inputIds.Add(id);
                            wordIds.Add(w);
                        }
                    }
                    inputIds.Add(SepId);                            // finish with [SEP]
                    wordIds.Add(null);
                }

                public static List<Tuple<string, string, string>> ProcessPosTagging(string[] tokens,
                    InferenceSession session, Tokenizer tokenizer, Dictionary<int, string> id2Label)
                {
                    if (tokens == null || tokens.Length == 0)
                        return new List<Tuple<string, string, string>>();

                    // 1) encode all tokens in one shot
                    GetEncodedInputAndWordIds(tokens, tokenizer, out List<long> inputIds, out List<int?> wordIds);

                    // 2) prepare ONNX tensors
                    int sequenceLength = inputIds.Count;
                    DenseTensor<long> inputIdsTensor = new DenseTensor<long>(new[] { 1, sequenceLength });
                    DenseTensor<long> attentionMaskTensor = new DenseTensor<long>(new[] { 1, sequenceLength });
                    DenseTensor<long> tokenTypeIdsTensor = new DenseTensor<long>(new[] { 1, sequenceLength });

                    for (int i = 0; i < sequenceLength; i++)
                    {
                        inputIdsTensor[0, i] = inputIds[i];
                        attentionMaskTensor[0, i] = 1;
                        tokenTypeIdsTensor[0, i] = 0;
                    }

                    List<NamedOnnxValue> inputs = new List<NamedOnnxValue>();
                    foreach (var input in session.InputMetadata)
                    {
                        if (input.Key == "input_ids")
                        {
                            inputs.Add(NamedOnnxValue.CreateFromTensor("input_ids", inputIdsTensor));
                        }
                        else if (input.Key == "attention_mask")
                        {
                            inputs.Add(NamedOnnxValue.CreateFromTensor("attention_mask", attentionMaskTensor));
                        }
                        else if (input.Key == "token_type_ids")
                        {
                            inputs.Add(NamedOnnxValue.CreateFromTensor("token_type_ids", tokenTypeIdsTensor));
                        }
                    }

                    // 3) run model
                    using (var results = session.Run(inputs))
                    {
                        var logits = results.First().AsTensor<float>();
                        int labelCount = logits.Dimensions[2];  // #labels

                        // 4) collect predictions
                        List<Tuple<string, string, string>> output = new List<Tuple<string, string, string>>();
                        for (int wordIdx = 0; wordIdx < tokens.Length; wordIdx++)   // loop over original words
                        {
                            // IndexOf finds the word's first piece, the same choice as the English
                            // model's explicit scan.
                            int tokenIdx = wordIds.IndexOf(wordIdx);
                            if (tokenIdx == -1) continue;       // skipped due to overflow

                            // find label with the highest score
                            int bestLabelIndex = 0;
                            float bestScore = float.MinValue;
                            for (int labelIdx = 0; labelIdx < labelCount; labelIdx++)
                            {
                                float score = logits[0, tokenIdx, labelIdx];
                                if (score > bestScore)
                                {
                                    bestScore = score;
                                    bestLabelIndex = labelIdx;
                                }
                            }

                            // Same numeric fallback and prefix stripping as the English model.
                            string tag = id2Label.TryGetValue(bestLabelIndex, out string m) ? m : bestLabelIndex.ToString();

                            // strip BIO prefixes if present
                            if (tag.Length > 2)
                                if (tag.StartsWith("B-") || tag.StartsWith("I-"))
                                    tag = tag.Substring(2);

                            output.Add(new Tuple<string, string, string>(tokens[wordIdx], null, tag.ToLower()));
                        }
                        return output;
                    }
                }
            }
        }

        private static class NER
        {
            /// <summary>
            /// NER model trained on the Multiconer and Johngibbs datasets.
            /// </summary>
            public static class XlmRobertaBaseNerHrlModel
            {
                /// <summary>
                /// model.onnx and sentencepiece.bpe.model are required, but label_map.json is
                /// optional. Without it, labels are numeric strings that neither equal "O" nor have
                /// the "B-X" form, so no entities are produced.
                /// </summary>
                public static void LoadNerModel(string modelFolder, out InferenceSession onnxSession,
                    out Tokenizer tokenizer, out Dictionary<int, string> labelMap)
                {
                    string modelPath = Path.Combine(modelFolder, "model.onnx");         // model.onnx from https://huggingface.co/onnx-models/xlm-roberta-base-ner-hrl-onnx
                    string spmPath = Path.Combine(modelFolder, "sentencepiece.bpe.model");   // sentencepiece.bpe.model from XLM-RoBERTa
                    string labelMapPath = Path.Combine(modelFolder, "label_map.json");   // label_map.json from https://huggingface.co/onnx-models/xlm-roberta-base-ner-hrl-onnx

                    // Load ONNX
                    if (!File.Exists(modelPath)) throw new ArgumentException("ONNX Model not found: " + modelPath);
                    if (!File.Exists(spmPath)) throw new ArgumentException("sentencepiece.bpe.model not found: " + spmPath);
                    onnxSession = new InferenceSession(modelPath);

                    // Load Label Map
                    labelMap = new Dictionary<int, string>();
                    if (File.Exists(labelMapPath))
                    {
                        var json = File.ReadAllText(labelMapPath).Trim();
                        // Two shapes are accepted: a JSON array whose positions are the label IDs,
                        // or an object whose numeric string keys are the IDs. Non-numeric keys are
                        // skipped.
                        if (json.StartsWith("[")) // Array format
                        {
                            var list = JsonConvert.DeserializeObject<List<string>>(json);
                            if (list != null)
                            {
                                for (int i = 0; i < list.Count; i++)
                                {
                                    labelMap[i] = list[i];
                                }
                            }
                        }
                        else // Dictionary format
                        {
                            var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
                            if (dict != null)
                            {
                                foreach (var kvp in dict)
                                {
                                    if (int.TryParse(kvp.Key, out int id))
                                    {
                                        labelMap[id] = kvp.Value;
                                    }
                                }
                            }
                        }
                    }

                    // Load SentencePiece Tokenizer
                    using (var stream = File.OpenRead(spmPath))
                    {
                        // Loading arguments: (stream, addBeginningOfSentence, addEndOfSentence)
                        tokenizer = SentencePieceTokenizer.Create(stream, true, true);
                    }

                }

                /// <summary>
                /// Shifts tokenizer IDs into the model's ID space, e.g. 10 becomes 11. The reverse
                /// switch in RecogniseNamedEntities must stay its exact inverse.
                /// </summary>
                private static int MapSpmIdToXlmRobertaId(int spmId)
                {
                    // SPP Mappings (Standard XLM-R):
                    // 0 -> <unk> -> 3
                    // 1 -> <s>   -> 0
                    // 2 -> </s>  -> 2
                    // Others     -> id + 1

                    switch (spmId)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 2;
                        default: return spmId + 1;
                    }
                }

                // Object model to guarantee alignment between the token identified by the tokenizer
                // and the ONNX model
                public static Dictionary<int, List<Tuple<string, string>>> RecogniseNamedEntities(string[] input,
                    InferenceSession onnxSession, Tokenizer tokenizer, Dictionary<int, string> labelMap)
                {
                    var results = new Dictionary<int, List<Tuple<string, string>>>();

                    // Null or empty input returns an empty dictionary.
                    if (input == null || input.Length == 0) return results;

                    // Process each document independently
                    for (int docIdx = 0; docIdx < input.Length; docIdx++)
                    {
                        string doc = input[docIdx];
                        var documentEntities = new List<Tuple<string, string>>();
                        results[docIdx + 1] = documentEntities; // +1 to match the previous 1-based indexing if needed

                        // Blank documents keep their key with an empty list, so keys always run
                        // from 1 to input.Length.
                        if (string.IsNullOrWhiteSpace(doc)) continue;

                        // Encode with both Id and String to guarantee alignment
                        var idsList = tokenizer.EncodeToIds(doc, true, true);
                        // Get parallel tokens using EncodeToTokens
                        var encodedTokensList = tokenizer.EncodeToTokens(doc, out _, true, true);

                        // Convert SPP IDs (0-based internal) to XLM-R IDs (Meta/Fairseq)
                        var inputIds = new List<long>();
                        foreach (var id in idsList) inputIds.Add(id);
                        // Done before the count check below, which is why decoding there must
                        // reverse this mapping.
                        for (int i = 0; i < inputIds.Count; i++) inputIds[i] = MapSpmIdToXlmRobertaId((int)inputIds[i]);

                        var tokensStr = new List<string>();
                        foreach (var et in encodedTokensList) tokensStr.Add(et.Value);

                        // If counts mismatch (could happen depending on flags), decode individually
                        if (inputIds.Count != tokensStr.Count)
                        {
                            // Rebuilt with one string per ID so tokensStr[i] always describes
                            // inputIds[i]; the tagging loop indexes both with the same i.
                            tokensStr.Clear();
                            foreach (var id in inputIds)
                            {
                                // Reverse map to SPP to decode
                                long sppId = id;
                                // Exact inverse of MapSpmIdToXlmRobertaId: 3 gives 0, 0 gives 1, 2
                                // gives 2, and anything else is reduced by one.
                                switch (id)
                                {
                                    case 3: sppId = 0; break; // unk
                                    case 0: sppId = 1; break; // s
                                    case 2: sppId = 2; break; // /s
                                    default: sppId = id - 1; break;
                                }
                                tokensStr.Add(tokenizer.Decode(new[] { (int)sppId })); // decoding single token
                            }
                        }

                        // No truncation is applied; the sequence is as long as the document's
                        // encoding.
                        int sequenceLength = inputIds.Count;
                        var inputIdsTensor = new DenseTensor<long>(new[] { 1, sequenceLength });
                        var attentionMaskTensor = new DenseTensor<long>(new[] { 1, sequenceLength });

                        for (int i = 0; i < sequenceLength; i++)
                        {
                            inputIdsTensor[0, i] = inputIds[i];
                            attentionMaskTensor[0, i] = 1;
                        }

                        // This model receives only these two inputs.
                        var inputs = new List<NamedOnnxValue>
                        {
                            NamedOnnxValue.CreateFromTensor("input_ids", inputIdsTensor),
                            NamedOnnxValue.CreateFromTensor("attention_mask", attentionMaskTensor)
                        };

                        // Run ONNX
                        using (var outputs = onnxSession.Run(inputs))
                        {
                            var logitsTensor = outputs.First().AsTensor<float>();

                            int numLabels;
                            // Without a label map, the label count is the last logits dimension.
                            if (labelMap.Count > 0) numLabels = labelMap.Count;
                            else
                            {
                                var dims = logitsTensor.Dimensions;
                                numLabels = dims[dims.Length - 1]; // Blind fallback
                            }

                            // A null builder means no entity is open.
                            StringBuilder currentEntity = null;
                            string currentType = null;

                            // Helper to finalize entity
                            Action finalizeEntity = () =>
                            {
                                if (currentEntity != null && currentEntity.Length > 0)
                                {
                                    documentEntities.Add(Tuple.Create(currentEntity.ToString(), currentType));
                                    currentEntity = null;
                                    currentType = null;
                                }
                            };

                            // Iterate over valid tokens (skip BOS at 0, EOS at end)
                            for (int i = 1; i < sequenceLength - 1; i++)
                            {
                                // Find max logit
                                int bestLabelIdx = 0;
                                // The loop skips position 0 and the last position as the begin and
                                // end markers requested by the true, true flags on Create and
                                // Encode. Starting from label 0 with strict greater-than keeps the
                                // lowest label on ties.
                                float maxScore = logitsTensor[0, i, 0];

                                // Iterate labels
                                for (int c = 1; c < numLabels; c++)
                                {
                                    float val = logitsTensor[0, i, c];
                                    if (val > maxScore)
                                    {
                                        maxScore = val;
                                        bestLabelIdx = c;
                                    }
                                }

                                string label;
                                if (labelMap.ContainsKey(bestLabelIdx))
                                    label = labelMap[bestLabelIdx];
                                else
                                    label = bestLabelIdx.ToString();

                                // token string and decode // Use tokensStr[i]
                                string tokenStr = tokensStr[i];
                                // '▁' marks a piece that starts a new word. It is stripped, and
                                // inside an open entity it becomes a space.
                                bool startsWithSpace = tokenStr.StartsWith('▁'.ToString());
                                if (startsWithSpace)
                                    tokenStr = tokenStr.Substring(1);

                                if (label == "O")
                                {
                                    finalizeEntity();
                                }
                                else if (label.Length >= 3) // Min length "B-X"
                                {
                                    // Labels have the form "B-PER" or "I-LOC": the first character
                                    // is the prefix and everything after the hyphen is the type.
                                    // Any prefix other than B is treated as a continuation.
                                    string prefix = label.Substring(0, 1); // B or I
                                    string type = label.Substring(2);      // Entity type (PER, LOC, etc.)

                                    if (prefix == "B")
                                    {
                                        // B always closes the open entity, even one of the same
                                        // type, so two consecutive B-PER pieces give two entities.
                                        finalizeEntity();
                                        currentEntity = new StringBuilder(tokenStr);
                                        currentType = type;
                                    }
                                    else
                                    {
                                        if (currentEntity == null)
                                        {
                                            // Start new if logic allows, or strict
                                            currentEntity = new StringBuilder(tokenStr);
                                            currentType = type;
                                        }
                                        else if (currentType != type)
                                        {
                                            // New entity type => new entity
                                            finalizeEntity();
                                            currentEntity = new StringBuilder(tokenStr);
                                            currentType = type;
                                        }
                                        else
                                        {
                                            // Pieces without the marker join directly, so "▁Barc"
                                            // + "elona" gives "Barcelona", while "▁New" + "▁York"
                                            // gives "New York".
                                            if (startsWithSpace) currentEntity.Append(' ');
                                            currentEntity.Append(tokenStr);
                                        }
                                    }
                                }
                            }
                            // Closes an entity that runs to the last tagged piece.
                            finalizeEntity(); // Handle EOS if last token was entity
                        }
                    }
                    return results;
                }
            }
        }
    }
}
