// Stand-in for Accord.NET (not served): Accord.MachineLearning.Text.Stemmers.EnglishStemmer (Porter's algorithm)
// and SpanishStemmer (suffix removal in the RV/R2 regions of the Snowball Spanish stemmer, without the rarer steps).
using System;
using System.Linq;

namespace Accord.MachineLearning.Text.Stemmers
{
    /// <summary>English stemmer: Porter's algorithm (steps 1a to 5b).</summary>
    public class EnglishStemmer
    {
        private string b;

        /// <summary>
        /// Runs the original Porter steps. Accord's EnglishStemmer follows the Snowball English
        /// rules, whose steps and exceptions differ, so some words get other stems.
        /// </summary>
        public string Stem(string word)
        {
            b = (word ?? "").ToLowerInvariant();
            if (b.Length <= 2) return b;
            step1ab(); step1c(); step2(); step3(); step4(); step5();
            return b;
        }

        private bool cons(int i)
        {
            switch (b[i])
            {
                case 'a': case 'e': case 'i': case 'o': case 'u': return false;
                case 'y': return i == 0 || !cons(i - 1);
                default: return true;
            }
        }

        // number of VC sequences in b[0..j]
        private int m(int j)
        {
            int n = 0, i = 0;
            while (true) { if (i > j) return n; if (!cons(i)) break; i++; }
            i++;
            while (true)
            {
                while (true) { if (i > j) return n; if (cons(i)) break; i++; }
                i++; n++;
                while (true) { if (i > j) return n; if (!cons(i)) break; i++; }
                i++;
            }
        }

        private bool vowelInStem(int j)
        {
            for (int i = 0; i <= j; i++) if (!cons(i)) return true;
            return false;
        }

        private bool doublec(int j)
        {
            return j >= 1 && b[j] == b[j - 1] && cons(j);
        }

        private bool cvc(int i)
        {
            if (i < 2 || !cons(i) || cons(i - 1) || !cons(i - 2)) return false;
            char ch = b[i];
            return ch != 'w' && ch != 'x' && ch != 'y';
        }

        private bool ends(string s)
        {
            return b.EndsWith(s, StringComparison.Ordinal);
        }

        // stem length before suffix s
        private int stemEnd(string s)
        {
            return b.Length - s.Length - 1;
        }

        private bool replace(string suffix, string with, int minM)
        {
            if (!ends(suffix)) return false;
            if (m(stemEnd(suffix)) > minM) b = b.Substring(0, b.Length - suffix.Length) + with;
            return true;
        }

        private void step1ab()
        {
            if (ends("sses")) b = b.Substring(0, b.Length - 2);
            else if (ends("ies")) b = b.Substring(0, b.Length - 2);
            else if (ends("ss")) { }
            else if (ends("s")) b = b.Substring(0, b.Length - 1);

            if (ends("eed")) { if (m(stemEnd("eed")) > 0) b = b.Substring(0, b.Length - 1); }
            else if ((ends("ed") && vowelInStem(stemEnd("ed"))) || (ends("ing") && vowelInStem(stemEnd("ing"))))
            {
                b = b.Substring(0, b.Length - (ends("ed") ? 2 : 3));
                if (ends("at") || ends("bl") || ends("iz")) b += "e";
                else if (doublec(b.Length - 1))
                {
                    char ch = b[b.Length - 1];
                    if (ch != 'l' && ch != 's' && ch != 'z') b = b.Substring(0, b.Length - 1);
                }
                else if (m(b.Length - 1) == 1 && cvc(b.Length - 1)) b += "e";
            }
        }

        private void step1c()
        {
            if (ends("y") && b.Length > 1 && vowelInStem(b.Length - 2)) b = b.Substring(0, b.Length - 1) + "i";
        }

        private static readonly string[,] step2Rules =
        {
            {"ational","ate"},{"tional","tion"},{"enci","ence"},{"anci","ance"},{"izer","ize"},{"bli","ble"},{"alli","al"},
            {"entli","ent"},{"eli","e"},{"ousli","ous"},{"ization","ize"},{"ation","ate"},{"ator","ate"},{"alism","al"},
            {"iveness","ive"},{"fulness","ful"},{"ousness","ous"},{"aliti","al"},{"iviti","ive"},{"biliti","ble"},{"logi","log"}
        };

        private static readonly string[,] step3Rules =
        {
            {"icate","ic"},{"ative",""},{"alize","al"},{"iciti","ic"},{"ical","ic"},{"ful",""},{"ness",""}
        };

        private static readonly string[] step4Suffixes =
        {
            "al","ance","ence","er","ic","able","ible","ant","ement","ment","ent","ion","ou","ism","ate","iti","ous","ive","ize"
        };

        private void step2()
        {
            for (int i = 0; i < step2Rules.GetLength(0); i++)
                if (replace(step2Rules[i, 0], step2Rules[i, 1], 0)) return;
        }

        private void step3()
        {
            for (int i = 0; i < step3Rules.GetLength(0); i++)
                if (replace(step3Rules[i, 0], step3Rules[i, 1], 0)) return;
        }

        private void step4()
        {
            foreach (string suffix in step4Suffixes.OrderByDescending(s => s.Length))
            {
                if (!ends(suffix)) continue;
                int j = stemEnd(suffix);
                if (suffix == "ion" && (j < 0 || (b[j] != 's' && b[j] != 't'))) return;
                if (m(j) > 1) b = b.Substring(0, j + 1);
                return;
            }
        }

        private void step5()
        {
            if (ends("e"))
            {
                int a = m(b.Length - 2);
                if (a > 1 || (a == 1 && !cvc(b.Length - 2))) b = b.Substring(0, b.Length - 1);
            }
            if (ends("ll") && m(b.Length - 1) > 1) b = b.Substring(0, b.Length - 1);
        }
    }

    /// <summary>Spanish stemmer: attached pronouns, standard suffixes, verb suffixes and residual vowels (Snowball regions RV, R1, R2).</summary>
    public class SpanishStemmer
    {
        private const string vowels = "aeiouáéíóúü";

        private static readonly string[] pronouns = { "selas", "selos", "sela", "selo", "las", "les", "los", "nos", "me", "se", "la", "le", "lo" };
        private static readonly string[] standard =
        {
            "amientos", "imientos", "amiento", "imiento", "aciones", "uciones", "adoras", "adores", "ancias", "logías", "encias",
            "idades", "anzas", "ismos", "ables", "ibles", "istas", "adora", "ación", "antes", "ancia", "logía", "ución", "encia",
            "mente", "idad", "anza", "icos", "icas", "ismo", "able", "ible", "ista", "osos", "osas", "ador", "ante", "ivas",
            "ivos", "ico", "ica", "oso", "osa", "iva", "ivo"
        };
        private static readonly string[] verbs =
        {
            "aríamos", "eríamos", "iríamos", "iéramos", "iésemos", "aremos", "eremos", "iremos", "ábamos", "áramos", "ásemos",
            "asteis", "isteis", "aríais", "eríais", "iríais", "ierais", "ieseis", "abais", "arais", "aseis", "aréis", "eréis",
            "iréis", "aban", "aran", "asen", "aron", "ieron", "arán", "erán", "irán", "arás", "erás", "irás", "aría", "ería",
            "iría", "iera", "iese", "ando", "iendo", "aste", "iste", "amos", "emos", "imos", "aba", "ada", "ida", "ara", "ase",
            "ado", "ido", "ar", "er", "ir", "an", "en", "as", "es", "ía", "ían", "ías", "aré", "eré", "iré", "ó", "ió", "a", "e", "o"
        };

        public string Stem(string word)
        {
            string w = (word ?? "").ToLowerInvariant();
            // Words of up to three letters skip every step and only lose their accents here,
            // whereas the Snowball Spanish rules apply to words of any length.
            if (w.Length <= 3) return removeAccents(w);
            int rv = regionRV(w), r1 = regionR(w, 0), r2 = regionR(w, r1);

            foreach (string p in pronouns)
            {
                if (!w.EndsWith(p, StringComparison.Ordinal) || w.Length - p.Length < rv) continue;
                string before = w.Substring(0, w.Length - p.Length);
                if (before.EndsWith("ando") || before.EndsWith("iendo") || before.EndsWith("ar") || before.EndsWith("er") || before.EndsWith("ir")
                    || before.EndsWith("ándo") || before.EndsWith("iéndo") || before.EndsWith("ár") || before.EndsWith("ér") || before.EndsWith("ír"))
                {
                    w = removeAccents(before);
                    break;
                }
            }

            bool done = false;
            // The first listed suffix that ends the word and lies in R2 is removed, so a shorter
            // one can match when a longer one falls outside R2. Snowball takes the longest suffix
            // and removes nothing if it lies outside its region. Snowball also deletes a preceding
            // ic, at or abil, which this loop does not.
            foreach (string s in standard)
            {
                if (w.EndsWith(s, StringComparison.Ordinal) && w.Length - s.Length >= r2)
                {
                    w = w.Substring(0, w.Length - s.Length);
                    if (s.StartsWith("log")) w += "log";
                    else if (s.StartsWith("uci")) w += "u";
                    else if (s.StartsWith("enci")) w += "ente";
                    done = true;
                    break;
                }
            }
            if (!done)
            {
                // Verb suffixes are tried in list order, not longest first. The Snowball cases for
                // y-forms after u, and for a gu before en, es, éis or emos, are absent.
                foreach (string s in verbs)
                {
                    if (w.EndsWith(s, StringComparison.Ordinal) && w.Length - s.Length >= rv)
                    {
                        w = w.Substring(0, w.Length - s.Length);
                        break;
                    }
                }
            }
            // Only one final a, e, o, á, í or ó is dropped. Snowball also drops os and é, and
            // after a dropped e or é it drops a u preceded by g.
            if (w.Length - 1 >= rv && w.Length > 0 && "aeoáíó".IndexOf(w[w.Length - 1]) >= 0) w = w.Substring(0, w.Length - 1);
            return removeAccents(w);
        }

        private static int regionR(string w, int start)
        {
            for (int i = System.Math.Max(start, 1); i < w.Length; i++)
                if (vowels.IndexOf(w[i]) < 0 && vowels.IndexOf(w[i - 1]) >= 0) return i + 1;
            return w.Length;
        }

        private static int regionRV(string w)
        {
            if (w.Length < 2) return w.Length;
            if (vowels.IndexOf(w[1]) < 0)
            {
                for (int i = 2; i < w.Length; i++) if (vowels.IndexOf(w[i]) >= 0) return i + 1;
                return w.Length;
            }
            if (vowels.IndexOf(w[0]) >= 0)
            {
                for (int i = 2; i < w.Length; i++) if (vowels.IndexOf(w[i]) < 0) return i + 1;
                return w.Length;
            }
            return 3;
        }

        private static string removeAccents(string w)
        {
            return w.Replace('á', 'a').Replace('é', 'e').Replace('í', 'i').Replace('ó', 'o').Replace('ú', 'u');
        }
    }
}
