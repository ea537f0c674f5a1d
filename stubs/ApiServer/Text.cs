// Stand-in for the outside web services: the text helpers the answers are computed with (tokens, key words, sentences, stable hashes).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ApiServer
{
    public static class Text
    {
        private static readonly HashSet<string> stopWords = new HashSet<string>(
            ("a an the and or but if of in on at to from by for with about into over under between through during without within " +
             "is are was were be been being am do does did have has had will would can could should may might must shall " +
             "this that these those it its they them their there here what which who whom whose when where why how all any both each " +
             "few more most other some such no nor not only own same so than too very just also as your you our we us i me my he she his her " +
             "answer write give text following only form below above using use must each least one two three four five " +
             "el la los las un una unos unas y o pero de del en a al por para con sin sobre entre que se su sus es son fue ser como " +
             "este esta estos estas ese esa lo le les mas más muy ya no ni yo tu usted nosotros ellos ellas").Split(' '));

        public static bool IsStopWord(string word) { return stopWords.Contains(word.ToLowerInvariant()); }

        /// <summary>Words, numbers and punctuation marks, in order.</summary>
        public static List<string> Tokens(string text)
        {
            return Regex.Matches(text ?? "", @"\w+(?:['’\-]\w+)*|[^\w\s]").Cast<Match>().Select(m => m.Value).ToList();
        }

        /// <summary>The most frequent content words (letters only, 4+ letters, no stop words), ties in order of appearance.</summary>
        public static List<string> KeyWords(string text, int count)
        {
            var words = Tokens(text).Where(t => t.Length >= 4 && t.All(char.IsLetter) && !IsStopWord(t))
                .Select(t => t.ToLowerInvariant()).ToList();
            return words.Select((w, i) => new { w, i }).GroupBy(x => x.w)
                .OrderByDescending(g => g.Count()).ThenBy(g => g.First().i)
                .Select(g => g.Key).Take(count).ToList();
        }

        public static List<string> Sentences(string text)
        {
            return Regex.Split((text ?? "").Trim(), @"(?<=[.!?])\s+").Select(s => Regex.Replace(s, @"\s+", " ").Trim())
                .Where(s => s.Length > 0).ToList();
        }

        /// <summary>A stable, non-negative hash (FNV-1a) of a text.</summary>
        public static int Hash(string text)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in text ?? "") { h ^= c; h *= 16777619; }
                // Only the low 31 bits of the 32-bit FNV-1a value are kept, so whenever its top
                // bit is set the result differs from plain FNV-1a.
                return (int)(h & 0x7FFFFFFF);
            }
        }

        /// <summary>An identifier of the given length made of letters and digits, taken from the hash of a text.</summary>
        public static string Id(string text, int length)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            var result = new char[length];
            int h = Hash(text);
            for (int i = 0; i < length; i++)
            {
                result[i] = chars[h % chars.Length];
                h = Hash(text + i + h);
            }
            return new string(result);
        }

        public static string Capitalize(string word)
        {
            return string.IsNullOrEmpty(word) ? word : char.ToUpperInvariant(word[0]) + word.Substring(1);
        }

        public static string Title(string text)
        {
            return string.Join(" ", (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Capitalize));
        }

        public static string Slug(string text)
        {
            string slug = Regex.Replace((text ?? "").ToLowerInvariant(), @"[^\p{L}\p{N}]+", "-").Trim('-');
            return slug == "" ? "page" : slug;
        }

        public static string Iso(DateTime date)
        {
            return date.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        /// <summary>Removes the search operators (e.g. sourcelang:eng) from a query.</summary>
        public static string PlainQuery(string query)
        {
            return Regex.Replace(query ?? "", @"\b\w+:\S+", " ").Replace("\"", " ").Trim().Replace("  ", " ");
        }
    }
}
