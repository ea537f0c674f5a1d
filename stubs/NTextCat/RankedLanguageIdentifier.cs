// Stand-in for NTextCat (IvanAkcheurov.NTextCat.Lib), which is not served: RankedLanguageIdentifierFactory.Load reads a
// profile file of character n-grams per language and RankedLanguageIdentifier.Identify ranks the languages of a text
// by the out-of-place distance between the text's n-gram ranking and each language's ranking (Cavnar & Trenkle).
//
// Profile file (XML):
//   <LanguageProfiles maxNGramLength="3">
//     <Language iso639_3="eng" iso639_2T="eng" englishName="English">
//       e 112  _th 37  the 27 ...          (pairs "n-gram count" separated by white space; the counts give the ranking)
//     </Language>
//   </LanguageProfiles>
// Words are lower-cased runs of letters, padded with '_' at both ends; n-grams of 1 to maxNGramLength characters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace IvanAkcheurov.NTextCat.Lib
{
    /// <summary>A language of the profile.</summary>
    public class LanguageInfo
    {
        public LanguageInfo(string iso639_2T, string iso639_3, string englishName, string localName)
        {
            Iso639_2T = iso639_2T;
            Iso639_3 = iso639_3;
            EnglishName = englishName;
            LocalName = localName;
        }

        public string Iso639_2T { get; private set; }
        public string Iso639_3 { get; private set; }
        public string EnglishName { get; private set; }
        public string LocalName { get; private set; }

        public override string ToString()
        {
            return Iso639_3;
        }
    }

    /// <summary>Builds identifiers from profile files.</summary>
    public class RankedLanguageIdentifierFactory
    {
        /// <summary>Reads a profile file.</summary>
        public RankedLanguageIdentifier Load(string path)
        {
            XDocument document = XDocument.Load(path);
            XElement root = document.Root;
            int maxLength = 3;
            XAttribute lengthAttribute = root.Attribute("maxNGramLength");
            if (lengthAttribute != null)
                maxLength = int.Parse(lengthAttribute.Value, CultureInfo.InvariantCulture);

            var models = new List<Tuple<LanguageInfo, Dictionary<string, int>>>();
            foreach (XElement language in root.Elements("Language"))
            {
                var info = new LanguageInfo(
                    (string)language.Attribute("iso639_2T") ?? (string)language.Attribute("iso639_3"),
                    (string)language.Attribute("iso639_3"),
                    (string)language.Attribute("englishName"),
                    (string)language.Attribute("localName"));
                string[] pairs = language.Value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                var counts = new Dictionary<string, long>(StringComparer.Ordinal);
                for (int i = 0; i + 1 < pairs.Length; i += 2)
                    counts[pairs[i]] = long.Parse(pairs[i + 1], CultureInfo.InvariantCulture);
                models.Add(Tuple.Create(info, RankedLanguageIdentifier.Rank(counts)));
            }
            return new RankedLanguageIdentifier(models, maxLength);
        }
    }

    /// <summary>Ranks the languages of a profile for a text.</summary>
    public class RankedLanguageIdentifier
    {
        private readonly List<Tuple<LanguageInfo, Dictionary<string, int>>> models;
        private readonly int maxNGramLength;

        public RankedLanguageIdentifier(List<Tuple<LanguageInfo, Dictionary<string, int>>> models, int maxNGramLength)
        {
            this.models = models;
            this.maxNGramLength = maxNGramLength;
        }

        /// <summary>The languages of the profile, best first, with their distance to the text (lower is closer).</summary>
        public IEnumerable<Tuple<LanguageInfo, double>> Identify(string text)
        {
            Dictionary<string, long> counts = CountNGrams(text ?? "", maxNGramLength);
            if (counts.Count == 0)
                return Enumerable.Empty<Tuple<LanguageInfo, double>>();

            Dictionary<string, int> textRanks = Rank(counts);
            int limit = models.Count == 0 ? 0 : models.Max(m => m.Item2.Count);
            var result = new List<Tuple<LanguageInfo, double>>();
            foreach (var model in models)
            {
                int maxPenalty = model.Item2.Count;
                double distance = 0;
                foreach (var ngram in textRanks)
                {
                    if (ngram.Value >= limit)
                        continue;
                    if (model.Item2.TryGetValue(ngram.Key, out int rank))
                        distance += Math.Abs(rank - ngram.Value);
                    else
                        distance += maxPenalty;
                }
                result.Add(Tuple.Create(model.Item1, distance));
            }
            return result.OrderBy(r => r.Item2).ToList();
        }

        /// <summary>Counts the character n-grams of the words of a text.</summary>
        public static Dictionary<string, long> CountNGrams(string text, int maxLength)
        {
            var counts = new Dictionary<string, long>(StringComparer.Ordinal);
            var word = new StringBuilder();
            foreach (char c in text + " ")
            {
                if (char.IsLetter(c))
                {
                    word.Append(char.ToLowerInvariant(c));
                    continue;
                }
                if (word.Length == 0)
                    continue;
                string padded = "_" + word + "_";
                for (int n = 1; n <= maxLength; n++)
                {
                    for (int i = 0; i + n <= padded.Length; i++)
                    {
                        string ngram = padded.Substring(i, n);
                        if (ngram == "_")
                            continue;
                        counts.TryGetValue(ngram, out long count);
                        counts[ngram] = count + 1;
                    }
                }
                word.Clear();
            }
            return counts;
        }

        /// <summary>Ranks n-grams by count, most frequent first (ties by text).</summary>
        public static Dictionary<string, int> Rank(Dictionary<string, long> counts)
        {
            var ranks = new Dictionary<string, int>(StringComparer.Ordinal);
            int rank = 0;
            foreach (var ngram in counts.OrderByDescending(c => c.Value).ThenBy(c => c.Key, StringComparer.Ordinal))
                ranks[ngram.Key] = rank++;
            return ranks;
        }
    }
}
