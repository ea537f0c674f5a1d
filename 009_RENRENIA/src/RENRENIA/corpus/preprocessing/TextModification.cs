using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RENRENIA.corpus.preprocessing
{
    public class TextModification
    {
        /// <summary>
        /// Normalize the text to a uniform format for processing (e.g., `\r\n`).
        /// </summary>
        /// <param name="input">String</param>
        /// <param name="result">Normalized string</param>
        public static void NormalizeDocument(string input, out string result)
        {
            //replace all types of line breaks
            input = Regex.Replace(input, @"\r\n|\n\r|\n|\r", "\r\n");

            input = Regex.Replace(input, @"\bhttps?\S+\b", "");
            input = Regex.Replace(input, @"\b\S+@\S+\b", "");
            input = Regex.Replace(input, @"(?<=\s)#\w+\b", "");
            input = Regex.Replace(input, @"(?<=\s)@\w+\b", "");

            result = input;
        }

        /// <summary>
        /// Clean the document.
        /// </summary>
        /// <param name="input">String</param>
        /// <param name="result">Clean string</param>
        public static void CleanDocument(string input, out string result)
        {
            //replace all line breaks
            input = Regex.Replace(input, @"\t|\r\n|\n\r|\n|\r", " ");

            //replace double quotes
            input = Regex.Replace(input, @"""|'", " ");

            //remove double spaces
            input = Regex.Replace(input, @"\s{2,}", " ");

            result = input;
        }

        /// <summary>
        /// Encode text files.
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="result">Text with UTF-8 encoding</param>
        public static void EncodeTXT(string text, out string result)
        {
            //replace all types of line breaks
            text = Regex.Replace(text, @"\r\n|\n\r|\n|\r", "\r\n");

            if (!needsConversion(text))
            {
                result = text;
                return;
            }

            byte[] iso_8859_1Bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(text);
            result = Encoding.UTF8.GetString(iso_8859_1Bytes);
        }

        /// <summary>
        /// Join a list of text files.
        /// </summary>
        /// <param name="texts">List of texts</param>
        /// <param name="direction">Side of the join</param>
        /// <param name="separator">The separator between the columns</param>
        /// <param name="result">Final text</param>
        /// <exception cref="System.ArgumentException"></exception>
        public static void JoinTXT(string[] texts, string direction, string separator, out string result)
        {
            if (texts.Length < 2) throw new ArgumentException("Please, insert multiple texts.");

            if (direction != "down" && direction != "right") throw new ArgumentException("Please, insert a direction.");

            if (separator.Length == 0 && direction != "down") throw new ArgumentException("Please, insert a separator.");

            StringBuilder b = new StringBuilder();

            for (int t = 0; t < texts.Length; t++)
            {
                // join an additional vertical span of text
                if (direction == "down")
                {
                    b.AppendLine(texts[t] + separator);
                }
                // horizontal join
                else if (direction == "right")
                {
                    string[] auxText;
                    auxText = Regex.Replace(texts[t], @"\r?\n\z", "").Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                    string[] combText;
                    combText = Regex.Replace(b.ToString(), @"\r?\n\z", "").Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                    if (b.Length == 0)
                    {
                        b.Append(texts[t]);
                    }
                    else
                    {
                        if (auxText.Length != combText.Length)
                            throw new ArgumentException("files do not have the same number of lines.");

                        b = new StringBuilder();

                        for (var i = 0; i < auxText.Length; i++)
                        {
                            b.AppendLine(combText[i] + separator + auxText[i]);
                        }
                    }
                }
            }

            result = b.ToString();
        }

        /// <summary>
        /// Replace Text.
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="pattern">Pattern (optional to use regex or literal)</param>
        /// <param name="type">`literal` or `regex` to specify type of replacing</param>
        /// <param name="newString">Text to replace the pattern</param>
        /// <param name="result">Resulting text</param>
        /// <exception cref="System.ArgumentException"></exception>
        public static void ReplaceTXT(string text, string pattern, string type, string newString, out string result)
        {
            if (text == "")
                throw new ArgumentException("Please, insert an input text.");

            if (pattern == "")
                throw new ArgumentException("Please, insert a regex-based pattern.");

            if (type != "literal" && type != "regex")
                throw new ArgumentException("Please, insert a type.");

            result = "";

            if (type == "literal")
            {
                result = text.Replace(pattern, newString);
            }
            else if (type == "regex")
            {
                text = Regex.Replace(text, @"\r\n|\n\r|\n|\r", "\n");
                result = Regex.Replace(text, pattern, newString);
            }
        }

        /// <summary>
        /// Split Text.
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="pattern">Pattern (optional to use regex or literal)</param>
        /// <param name="type">`literal` or `regex` to specify type of splitting</param>
        /// <param name="result">Resulting text</param>
        /// <exception cref="System.ArgumentException"></exception>
        public static void SplitTXT(string text, string pattern, string type, out string[] result)
        {
            if (text == "")
                throw new ArgumentException("Please, insert an input text.");

            if (pattern == "")
                throw new ArgumentException("Please, insert a regex-based pattern.");

            if (type != "literal" && type != "regex")
                throw new ArgumentException("Please, insert a type.");

            result = null;

            if (type == "literal")
            {
                string[] split = { pattern };
                result = text.Split(split, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (type == "regex")
            {
                result = Regex.Split(text, pattern).Where(s => s != String.Empty).ToArray();
            }
        }

        public static void SplitTXT(string text, int maxLength, string resourcesPath, out string[] result)
        {
            if (text.Trim() == "")
                throw new ArgumentException("Please, insert an input text.");
            if (maxLength == 0)
                throw new ArgumentException("The maxLength should be higher than 0.");

            // Build a small sample for language detection to avoid processing very large texts repeatedly
            string sampleText = text;
            if (text.Length > 1000)
                sampleText = text.Substring(0, 1000);

            NLP.CheckLanguage(sampleText, "spa", resourcesPath, out var isInputInSpanish);
            string language = isInputInSpanish ? "spa" : "eng";

            // Split by explicit newlines first (we preserve whether a sentence is followed by a newline)
            string[] lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            System.Collections.ArrayList sentencesList = new System.Collections.ArrayList();
            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                if (string.IsNullOrWhiteSpace(line))
                    continue; // skip empty lines

                // NLP.SentenceSplitter is expected to return the sentences tokenized from the given line
                NLP.SentenceSplitter(line, language, out var tokenizedSentences);
                sentencesList.AddRange(tokenizedSentences);
            }

            string[] allSentences = (string[])sentencesList.ToArray(typeof(string));

            // Filter: keep only sentences that contain letters or digits (avoid punctuation-only tokens)
            string[] filteredSentences = new string[allSentences.Length];
            int filteredCount = 0;
            for (int i = 0; i < allSentences.Length; i++)
            {
                var s = allSentences[i];
                bool hasLetterOrDigit = false;
                for (int c = 0; c < s.Length; c++)
                {
                    if (char.IsLetterOrDigit(s[c]))
                    {
                        hasLetterOrDigit = true;
                        break;
                    }
                }

                if (hasLetterOrDigit)
                {
                    filteredSentences[filteredCount] = s;
                    filteredCount++;
                }
            }

            Array.Resize(ref filteredSentences, filteredCount);

            // Determine which sentences are followed by a newline in the original text.
            // We'll search forward in the original text for each sentence so results preserve order.
            int sCount = filteredCount;
            bool[] followedByNewline = new bool[sCount];
            int searchPos = 0;
            int textLen = text.Length;
            for (int i = 0; i < sCount; i++)
            {
                var sent = filteredSentences[i];
                int found = -1;

                // fast-path: if the sentence exactly appears at current searchPos
                if (searchPos + sent.Length <= textLen && string.Compare(text, searchPos, sent, 0, sent.Length, StringComparison.Ordinal) == 0)
                {
                    found = searchPos;
                }
                else
                {
                    // forward search from searchPos to find the next occurrence of the sentence
                    found = text.IndexOf(sent, searchPos, StringComparison.Ordinal);
                }

                if (found >= 0)
                {
                    int end = found + sent.Length;
                    followedByNewline[i] = end < textLen && (text[end] == '\n' || text[end] == '\r');
                    searchPos = end; // continue searching after this sentence
                }
                else
                {
                    followedByNewline[i] = false;
                }
            }

            // Process sentences sequentially and create chunks with sizes `<= maxLength`.
            // A chunk keeps the line break of a sentence that was followed by a `\n` in the original text.
            string[] resultTemp = new string[sCount + 10];
            int resultCount = 0;
            int idx = 0;
            while (idx < sCount)
            {
                var sb = new StringBuilder();
                bool chunkEndsWithNewline = false;

                // record the first sentence index of this chunk and ensure progress
                int chunkStartIdx = idx;
                while (idx < sCount)
                {
                    string sentence = filteredSentences[idx];
                    int addLen = sentence.Length;
                    if (sb.Length > 0 && !chunkEndsWithNewline)
                    {
                        addLen += 1; // for the separating space
                    }

                    if (sb.Length + addLen <= maxLength)
                    {
                        if (sb.Length > 0 && !chunkEndsWithNewline)
                        {
                            sb.Append(" ");
                        }

                        sb.Append(sentence);

                        if (followedByNewline[idx])
                        {
                            sb.Append(Environment.NewLine);
                            chunkEndsWithNewline = true;
                        }
                        else
                        {
                            chunkEndsWithNewline = false;
                        }

                        idx++;
                    }
                    else
                    {
                        // If current sb is empty, this sentence alone is too long -> split it into pieces
                        if (sb.Length == 0)
                        {
                            string longSentence = sentence;
                            string toAdd = longSentence.Substring(0, Math.Max(0, maxLength - 6));
                            if (resultCount >= resultTemp.Length)
                                Array.Resize(ref resultTemp, resultTemp.Length * 2);
                            resultTemp[resultCount] = toAdd + " [...]";
                            resultCount++;
                            string remainder = longSentence.Substring(Math.Max(0, maxLength - 6));
                            filteredSentences[idx] = remainder;
                            if (maxLength > 6)
                                continue;
                            break;
                        }
                        else
                        {
                            break; // stop adding to current chunk, start a new one
                        }
                    }
                }

                // If we still have sentences remaining, ensure chunk fits and store
                if (sb.Length > 0)
                {
                    bool noMoreSentences = false;
                    if (idx < sCount)
                        noMoreSentences = false;
                    else
                        noMoreSentences = true;

                    string chunk = sb.ToString();

                    if (!noMoreSentences && !chunkEndsWithNewline)
                    {
                        // ensure chunk fits when adding the continuation marker
                        if (chunk.Length + 6 > maxLength)
                        {
                            int cut = Math.Max(0, maxLength - 6);
                            if (cut > 0)
                            {
                                idx--;
                                filteredSentences[idx] = chunk.Substring(cut).TrimStart();
                                chunkStartIdx = -1;
                            }
                            chunk = chunk.Substring(0, cut);
                        }

                        chunk = chunk + " [...]";
                    }

                    if (resultCount >= resultTemp.Length)
                        Array.Resize(ref resultTemp, resultTemp.Length * 2);
                    resultTemp[resultCount] = chunk;
                    resultCount++;
                }

                // Ensure forward progress: if idx hasn't advanced, force-advance to avoid an infinite loop.
                // This can happen when a single sentence is longer than maxLength and we replaced it
                // with a truncated chunk (which was added above). We must advance idx by one so the
                // next outer-loop iteration processes the next sentence.
                if (idx == chunkStartIdx)
                {
                    idx++;
                }
            }

            // Trim the output array to the actual number of elements added
            Array.Resize(ref resultTemp, resultCount);
            result = resultTemp;
        }

        private static bool needsConversion(string input)
        {
            bool needsConverting = false;

            int byteCount = Encoding.GetEncoding("iso-8859-1").GetByteCount(input);
            int charCount = Encoding.UTF8.GetByteCount(input);

            if (byteCount != charCount && Regex.Match(input, "Ã[¡©\u00AD³º¨¬²¹¢ª®´»¤«¯¶¼±§]").Success)
            {
                needsConverting = true;
            }

            return needsConverting;
        }
    }
}
