/*
 * Maps a selected range of caption text to start and end times for the spoken words it covers. The
 * constructor reads two tab-separated files as ISO-8859-1: a words file of ID, start, end and
 * word, then a mapping file of caption ID, word ID and word. Each mapping row is linked to its
 * word record and grouped by caption in file order. GetSelectedTimecode splits a caption's text
 * into tokens and pairs token i with mapped word i. It then returns the start of the first fully
 * selected word and the end of the last one. All word comparisons use a normalized form:
 * lowercase, with only letters and digits kept.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace VideoAnnotator
{
    public class SubtitleWordTimeMapper
    {
        /// <summary>
        /// Filled by LoadWords and read by LoadMappings, which rejects any word ID missing from it.
        /// </summary>
        private readonly Dictionary<int, VoskWord> wordsById;
        /// <summary>
        /// Each list keeps mapping-file line order, and GetSelectedTimecode matches list index i
        /// with caption token i, so that order must follow the caption's word order.
        /// </summary>
        private readonly Dictionary<int, List<MappedWord>> mappingByCaptionId;
        private readonly Encoding isoEncoding = Encoding.GetEncoding("iso-8859-1");

        public SubtitleWordTimeMapper(string wordsFile, string mappingFile)
        {
            wordsById = new Dictionary<int, VoskWord>();
            mappingByCaptionId = new Dictionary<int, List<MappedWord>>();

            // LoadWords must run first, because every mapping row is checked against wordsById.
            LoadWords(wordsFile);
            LoadMappings(mappingFile);
        }

        private void LoadWords(string file)
        {
            string[] lines = File.ReadAllLines(file, isoEncoding);

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                if (string.IsNullOrWhiteSpace(line))
                    continue;

                // Skip header if present.
                if (i == 0 && line.StartsWith("ID\t", StringComparison.OrdinalIgnoreCase))
                    continue;

                // Fields past the fourth are ignored. A header is skipped only on the first line;
                // anywhere else it fails the ID parse below.
                string[] fields = line.Split('\t');

                // Errors report 1-based line numbers.
                if (fields.Length < 4)
                    throw new ArgumentException("Invalid Words line " + (i + 1).ToString(CultureInfo.InvariantCulture) + ".");

                int id;
                if (!int.TryParse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    throw new ArgumentException("Invalid word ID on line " + (i + 1).ToString(CultureInfo.InvariantCulture) + ".");

                TimeSpan start;
                // Times must match hh:mm:ss.fff, for example "00:01:02.345"; a comma before the
                // milliseconds fails the parse and throws.
                if (!TryParseTime(fields[1], out start))
                    throw new ArgumentException("Invalid start time on line " + (i + 1).ToString(CultureInfo.InvariantCulture) + ".");

                TimeSpan end;
                if (!TryParseTime(fields[2], out end))
                    throw new ArgumentException("Invalid end time on line " + (i + 1).ToString(CultureInfo.InvariantCulture) + ".");

                // A blank word skips the line before the order and duplicate checks, so its ID
                // never enters wordsById; any mapping that points to that ID then throws as
                // unknown.
                string word = fields[3].Trim();

                // Skip blank words.
                if (string.IsNullOrWhiteSpace(word))
                    continue;

                if (end < start)
                    throw new ArgumentException("Word end time is before start time.");

                // A repeated ID throws instead of replacing the earlier word.
                if (wordsById.ContainsKey(id))
                    throw new ArgumentException("Duplicate word ID: " + id.ToString(CultureInfo.InvariantCulture));

                wordsById.Add(id, new VoskWord
                {
                    Id = id,
                    Word = word,
                    Start = start,
                    End = end
                });
            }
        }

        // Loads Mapping.csv and links each mapped word to the corresponding
        // record in Words.csv.
        private void LoadMappings(string file)
        {
            string[] lines = File.ReadAllLines(file, isoEncoding);

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                if (string.IsNullOrWhiteSpace(line))
                    continue;

                // Skip header if present.
                if (i == 0 && line.StartsWith("captionID\t", StringComparison.OrdinalIgnoreCase))
                    continue;

                string[] fields = line.Split('\t');

                // Only the first three fields are read, so extra columns are ignored.
                if (fields.Length < 3)
                    throw new ArgumentException("Invalid Mapping line " + (i + 1).ToString(CultureInfo.InvariantCulture) + ".");

                int captionId;
                if (!int.TryParse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out captionId))
                    throw new ArgumentException("Invalid caption ID.");

                int wordId;
                if (!int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out wordId))
                    throw new ArgumentException("Invalid word ID.");

                string mappedWord = fields[2].Trim();

                VoskWord voskWord;
                if (!wordsById.TryGetValue(wordId, out voskWord))
                    throw new ArgumentException("Mapping refers to unknown word ID " + wordId.ToString(CultureInfo.InvariantCulture));

                // Compared after normalization, so "Aren't," matches "arent" because both become
                // "arent".
                if (!WordsAreEqual(mappedWord, voskWord.Word))
                    throw new ArgumentException("Word mismatch for word ID " + wordId.ToString(CultureInfo.InvariantCulture));

                List<MappedWord> words;
                // A caption's list is created the first time its ID appears; later rows for it are
                // appended even if other captions come between them.
                if (!mappingByCaptionId.TryGetValue(captionId, out words))
                {
                    words = new List<MappedWord>();
                    mappingByCaptionId.Add(captionId, words);
                }

                words.Add(new MappedWord
                {
                    WordId = wordId,
                    Word = mappedWord,
                    VoskWord = voskWord
                });
            }
        }

        public void GetSelectedTimecode(
            int currentCaptionID,
            string captionText,
            int startCharSelection,
            int endCharSelection,
            out string start,
            out string end
        )
        {
            if (string.IsNullOrEmpty(captionText))
                throw new ArgumentException("The current caption is empty.");

            // Selection is the half-open range [startCharSelection, endCharSelection): for "When
            // you", 5 and 8 select "you"; an empty range or one past the text length throws.
            if (startCharSelection < 0 ||
                endCharSelection <= startCharSelection ||
                endCharSelection > captionText.Length)
            {
                throw new ArgumentException("The start or end character positions are wrong.");
            }

            List<MappedWord> captionWords;

            if (!mappingByCaptionId.TryGetValue(currentCaptionID, out captionWords))
                throw new ArgumentException("The current caption ID was not found.");

            if (captionWords == null || captionWords.Count == 0)
                throw new ArgumentException("There are no mapped words.");

            start = String.Empty;
            end = String.Empty;

            // Tokens come from the live caption text, so punctuation and spacing differences don't
            // affect matching, but a different word count does.
            List<CaptionToken> captionTokens = TokenizeCaption(captionText);

            // Token and mapping counts must be equal, because the loop below pairs them by index.
            if (captionTokens.Count != captionWords.Count)
                throw new ArgumentException("The number of words in the caption does not agree with the number of mapped words.");

            MappedWord firstSelectedWord = null;
            MappedWord lastSelectedWord = null;

            for (int i = 0; i < captionTokens.Count; i++)
            {
                CaptionToken captionToken = captionTokens[i];
                MappedWord mappedWord = captionWords[i];

                if (!WordsAreEqual(captionToken.Word, mappedWord.Word))
                    throw new ArgumentException("The words in the caption do not match the mapped words.");

                // Store the caption range for this word.
                mappedWord.CharStart = captionToken.CharStart;
                // These ranges are written onto the shared MappedWord objects and are overwritten
                // on every call.
                mappedWord.CharEnd = captionToken.CharEnd;

                // For "When you release", the tokens are When [0,4), you [5,8) and release [9,16);
                // a selection of 4..9 (" you ") fully contains only "you", because spaces are
                // never part of a token.
                bool fullyInsideSelection =
                    startCharSelection <= captionToken.CharStart &&
                    endCharSelection >= captionToken.CharEnd;

                bool overlapsSelection =
                    startCharSelection < captionToken.CharEnd &&
                    endCharSelection > captionToken.CharStart;

                // Reject partially selected words.
                // Example:
                //   caption   = "When you release"
                //   selection = "you rele"
                //
                // "you" is fully selected.
                // "release" overlaps the selection but is not fully selected.
                if (overlapsSelection && !fullyInsideSelection)
                {
                    throw new ArgumentException("The selected text must contain complete words.");
                }

                // Tokens are visited left to right, so the first assignment holds the earliest
                // selected word and the last assignment holds the latest.
                if (fullyInsideSelection)
                {
                    if (firstSelectedWord == null)
                        firstSelectedWord = mappedWord;

                    lastSelectedWord = mappedWord;
                }
            }

            // Reached when the selection covers only spaces or punctuation, so no token falls
            // inside it.
            if (firstSelectedWord == null || lastSelectedWord == null)
                throw new ArgumentException("The first or last word is null.");

            // For "you release" selected, start is the start time of "you" and end is the end time
            // of "release", both taken from the words file.
            start = FormatTime(firstSelectedWord.VoskWord.Start);
            end = FormatTime(lastSelectedWord.VoskWord.End);
        }

        /// <summary>
        /// Tokens are runs of letters and digits. An apostrophe stays inside a token only when it
        /// follows at least one character of that token and a letter or digit comes right after it.
        /// So "America's" is one token, while the apostrophes in "'tis" and "dogs'" are dropped. A
        /// hyphen ends a token, so "well-known" gives two tokens.
        /// </summary>
        private static List<CaptionToken> TokenizeCaption(string text)
        {
            List<CaptionToken> result = new List<CaptionToken>();

            int i = 0;

            while (i < text.Length)
            {
                // Skip spaces, punctuation, etc.
                while (i < text.Length && !char.IsLetterOrDigit(text[i]))
                    i++;

                if (i >= text.Length)
                    break;

                int start = i;

                while (i < text.Length)
                {
                    char c = text[i];

                    if (char.IsLetterOrDigit(c))
                    {
                        i++;
                        continue;
                    }

                    // Keep apostrophes inside words:
                    // aren't, America's, we're, etc.
                    if (IsApostrophe(c) &&
                        i > start &&
                        i + 1 < text.Length &&
                        char.IsLetterOrDigit(text[i + 1]))
                    {
                        i++;
                        continue;
                    }

                    break;
                }

                int end = i;

                string word = NormalizeWord(text.Substring(start, end - start));

                if (!string.IsNullOrEmpty(word))
                {
                    result.Add(new CaptionToken
                    {
                        Word = word,
                        CharStart = start,
                        CharEnd = end
                    });
                }
            }

            return result;
        }

        // Compares caption words against words/mapping files using normalization.
        private static bool WordsAreEqual(string first, string second)
        {
            // Ordinal comparison is enough here, because both sides are already lowercased
            // invariantly.
            return string.Equals(
                NormalizeWord(first),
                NormalizeWord(second),
                StringComparison.Ordinal);
        }

        /// <summary>
        /// For example "We're!" becomes "were" and "ÉTÉ" becomes "été"; a word with no letters or
        /// digits becomes empty.
        /// </summary>
        private static string NormalizeWord(string word)
        {
            if (string.IsNullOrEmpty(word))
                return string.Empty;

            StringBuilder sb = new StringBuilder();

            foreach (char c in word)
            {
                if (!IsApostrophe(c) && char.IsLetterOrDigit(c))
                    sb.Append(char.ToLowerInvariant(c));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Accepts the ASCII apostrophe, left and right single quotation marks, and the modifier
        /// letter apostrophe.
        /// </summary>
        private static bool IsApostrophe(char c)
        {
            return c == '\'' ||
                   c == '‘' ||
                   c == '’' ||
                   c == 'ʼ';
        }

        private static bool TryParseTime(string value, out TimeSpan time)
        {
            // On any failure, time is left as zero.
            time = TimeSpan.Zero;

            if (string.IsNullOrWhiteSpace(value))
                return false;

            value = value.Trim();

            return TimeSpan.TryParseExact(
                value,
                @"hh\:mm\:ss\.fff",
                CultureInfo.InvariantCulture,
                out time);
        }

        private static string FormatTime(TimeSpan time)
        {
            // Uses the same pattern that TryParseTime accepts, so the output can be read back by
            // that parser.
            return time.ToString(@"hh\:mm\:ss\.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One parsed row of the words file, shared by every mapping that refers to its ID.
        /// </summary>
        private class VoskWord
        {
            public int Id;
            public string Word;
            public TimeSpan Start;
            public TimeSpan End;
        }

        /// <summary>
        /// One mapping row together with its linked word; CharStart and CharEnd are filled only
        /// during GetSelectedTimecode.
        /// </summary>
        private class MappedWord
        {
            public int WordId;
            public string Word;
            public VoskWord VoskWord;

            public int CharStart;
            public int CharEnd;
        }

        /// <summary>
        /// A token's normalized text and its half-open character span [CharStart, CharEnd) in the
        /// caption.
        /// </summary>
        private class CaptionToken
        {
            public string Word;
            public int CharStart;
            public int CharEnd;
        }
    }
}
