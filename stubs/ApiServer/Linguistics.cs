// Stand-in for the language services (LINDAT UDPipe /process, LINDAT NameTag /recognize, TextRazor): a small rule tagger for
// English and Spanish (closed-class word lists, suffixes and capitals) gives tokens, lemmas, UPOS/XPOS tags, named entities and
// word senses for the text received, in the services' own formats (CoNLL-U, vertical entities, TextRazor JSON). In English, the
// forms of be, have and do and the modals get their own lemmas and tags, an -ed form or an irregular participle after a form of
// be or have is a participle (VBN), and an -s form right after a subject pronoun or a singular noun is a verb (VBZ).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ApiServer
{
    public static class Linguistics
    {
        public class Word
        {
            public string Form, Lemma, UPos, XPos;
            public int Start, End;
        }

        private static readonly Dictionary<string, string[]> english = new Dictionary<string, string[]>
        {
            { "DET", new[] { "DT", "the", "a", "an", "this", "that", "these", "those", "every", "each", "some", "any", "no" } },
            { "PRON", new[] { "PRP", "i", "you", "he", "she", "it", "we", "they", "me", "him", "her", "us", "them", "my", "your", "his", "its", "our", "their" } },
            { "ADP", new[] { "IN", "of", "in", "on", "at", "to", "from", "by", "for", "with", "about", "into", "over", "under", "between", "through", "after", "before", "during" } },
            { "CCONJ", new[] { "CC", "and", "or", "but", "nor" } },
            { "SCONJ", new[] { "IN", "because", "although", "if", "while", "since", "whether" } },
            { "AUX", new[] { "MD", "will", "would", "can", "could", "should", "may", "might", "must", "shall" } },
            { "ADV", new[] { "RB", "not", "very", "also", "too", "often", "always", "never", "here", "there", "now", "then", "again", "already" } },
            { "ADJ", new[] { "JJ", "good", "bad", "new", "old", "big", "small", "great", "high", "low", "important", "different", "large", "long", "young" } },
        };

        /// <summary>The forms of be, have and do: lemma and tag.</summary>
        private static readonly Dictionary<string, string[]> englishAuxiliaries = table("be:be:VB is:be:VBZ are:be:VBP am:be:VBP was:be:VBD " +
            "were:be:VBD been:be:VBN being:be:VBG have:have:VBP has:have:VBZ had:have:VBD having:have:VBG do:do:VBP does:do:VBZ did:do:VBD done:do:VBN");

        /// <summary>Irregular verbs: participles (VBN), past forms that are participles too (VBD, VBN after be or have), other past forms (VBD).</summary>
        private static readonly Dictionary<string, string[]> englishIrregular = table("taken:take:VBN given:give:VBN seen:see:VBN known:know:VBN " +
            "shown:show:VBN written:write:VBN driven:drive:VBN broken:break:VBN spoken:speak:VBN chosen:choose:VBN stolen:steal:VBN " +
            "forgotten:forget:VBN begun:begin:VBN drawn:draw:VBN eaten:eat:VBN fallen:fall:VBN grown:grow:VBN thrown:throw:VBN " +
            "hidden:hide:VBN gone:go:VBN born:bear:VBN made:make:VBD said:say:VBD built:build:VBD held:hold:VBD found:find:VBD " +
            "sold:sell:VBD told:tell:VBD paid:pay:VBD brought:bring:VBD bought:buy:VBD thought:think:VBD left:leave:VBD sent:send:VBD " +
            "spent:spend:VBD kept:keep:VBD led:lead:VBD won:win:VBD lost:lose:VBD heard:hear:VBD met:meet:VBD felt:feel:VBD " +
            "caught:catch:VBD taught:teach:VBD fought:fight:VBD used:use:VBD got:get:VBD took:take:VBD gave:give:VBD saw:see:VBD " +
            "knew:know:VBD wrote:write:VBD broke:break:VBD spoke:speak:VBD chose:choose:VBD began:begin:VBD fell:fall:VBD " +
            "grew:grow:VBD went:go:VBD came:come:VBD became:become:VBD ran:run:VBD");

        /// <summary>Endings of -ed forms and what stands in their place in the lemma, the longest ending first.</summary>
        private static readonly string[][] edEndings = ("ained:ain oined:oin eared:ear oided:oid aimed:aim ooked:ook ssed:ss lled:ll pped:p " +
            "tted:t nned:n mmed:m rred:r gged:g bbed:b ated:ate uted:ute oted:ote ided:ide uded:ude ired:ire ured:ure ared:are ored:ore " +
            "ined:ine iked:ike aked:ake oked:oke amed:ame omed:ome umed:ume bled:ble tled:tle dled:dle pled:ple gled:gle cled:cle " +
            "ied:y ced:ce ved:ve zed:ze ued:ue sed:se ged:ge ed:").Split(' ').Select(e => e.Split(':')).ToArray();

        private static readonly string[] subjectPronouns = { "he", "she", "it", "who", "which" };

        private static Dictionary<string, string[]> table(string entries)
        {
            return entries.Split(' ').Select(e => e.Split(':')).ToDictionary(e => e[0], e => new[] { e[1], e[2] });
        }

        private static readonly Dictionary<string, string[]> spanish = new Dictionary<string, string[]>
        {
            { "DET", new[] { "da0000", "el", "la", "los", "las", "un", "una", "unos", "unas", "este", "esta", "estos", "estas", "ese", "esa", "su", "sus" } },
            { "PRON", new[] { "pp000000", "yo", "tú", "él", "ella", "nosotros", "ellos", "ellas", "se", "me", "te", "le", "les", "lo", "que" } },
            { "ADP", new[] { "sp000", "de", "en", "a", "por", "para", "con", "sin", "sobre", "entre", "desde", "hasta", "hacia", "del", "al" } },
            { "CCONJ", new[] { "cc", "y", "e", "o", "u", "pero", "ni" } },
            { "AUX", new[] { "va00000", "es", "son", "era", "eran", "fue", "ser", "ha", "han", "había", "está", "están", "estar" } },
            { "ADV", new[] { "rg", "no", "muy", "también", "siempre", "nunca", "ya", "aquí", "ahora", "más" } },
            { "ADJ", new[] { "aq0000", "bueno", "buena", "malo", "nuevo", "nueva", "grande", "pequeño", "importante", "alto", "alta" } },
        };

        private static readonly string[] organisationWords = { "inc", "corp", "ltd", "university", "universidad", "bank", "banco", "party", "partido",
            "ministry", "ministerio", "council", "consejo", "union", "unión", "company", "agency", "agencia", "institute", "instituto" };
        private static readonly string[] placeWords = { "in", "at", "from", "to", "en", "desde", "hacia" };

        /// <summary>Tokens of a text with their offsets, lemmas and tags (language "eng" or "spa").</summary>
        public static List<List<Word>> Tag(string text, string language)
        {
            bool es = language == "spa";
            var lexicon = es ? spanish : english;
            var sentences = new List<List<Word>>();
            var sentence = new List<Word>();

            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(text ?? "", @"\w+(?:['’\-]\w+)*|[^\w\s]"))
            {
                string form = m.Value, lower = form.ToLowerInvariant();
                var word = new Word { Form = form, Start = m.Index, End = m.Index + m.Length - 1, Lemma = lower };
                var closed = lexicon.FirstOrDefault(p => p.Value.Skip(1).Contains(lower));

                if (!char.IsLetterOrDigit(form[0])) { word.UPos = "PUNCT"; word.XPos = es ? (form == "," ? "fc" : "fp") : (form == "," ? "," : "."); }
                else if (form.All(c => char.IsDigit(c) || c == '.' || c == ',')) { word.UPos = "NUM"; word.XPos = es ? "z" : "CD"; }
                else if (!es && englishAuxiliaries.TryGetValue(lower, out string[] aux)) { word.UPos = "AUX"; word.Lemma = aux[0]; word.XPos = aux[1]; }
                else if (!es && englishIrregular.TryGetValue(lower, out string[] irregular)) { word.UPos = "VERB"; word.Lemma = irregular[0]; word.XPos = irregular[1]; }
                else if (closed.Key != null) { word.UPos = closed.Key; word.XPos = closed.Value[0]; }
                else if (char.IsUpper(form[0]) && sentence.Count > 0) { word.UPos = "PROPN"; word.XPos = es ? "np00000" : "NNP"; word.Lemma = form; }
                else if (es) tagSpanish(word, lower);
                else tagEnglish(word, lower);

                if (!es && sentence.Count > 0) inContext(word, sentence);
                sentence.Add(word);
                if (form == "." || form == "!" || form == "?") { sentences.Add(sentence); sentence = new List<Word>(); }
            }
            if (sentence.Count > 0) sentences.Add(sentence);
            return sentences;
        }

        /// <summary>An English word after the words before it: a past form after be or have (adverbs between) is a participle; an
        /// -s form right after a subject pronoun or a singular noun is a verb.</summary>
        private static void inContext(Word word, List<Word> before)
        {
            Word auxiliary = before.AsEnumerable().Reverse().SkipWhile(w => w.XPos == "RB").FirstOrDefault();
            Word previous = before[before.Count - 1];
            if (word.XPos == "VBD" && word.UPos == "VERB" && auxiliary != null && (auxiliary.Lemma == "be" || auxiliary.Lemma == "have") && auxiliary.UPos == "AUX")
                word.XPos = "VBN";
            else if (word.XPos == "NNS" && (subjectPronouns.Contains(previous.Form.ToLowerInvariant()) || previous.XPos == "NN" || previous.XPos == "NNP"))
            {
                word.UPos = "VERB";
                word.XPos = "VBZ";
            }
        }

        private static void tagEnglish(Word w, string lower)
        {
            if (lower.EndsWith("ly") && lower.Length > 4) { w.UPos = "ADV"; w.XPos = "RB"; }
            else if (lower.EndsWith("ing") && lower.Length > 5) { w.UPos = "VERB"; w.XPos = "VBG"; w.Lemma = lower.Substring(0, lower.Length - 3); }
            else if (lower.EndsWith("ed") && lower.Length > 4)
            {
                string[] ending = edEndings.First(e => lower.EndsWith(e[0]) && lower.Length > e[0].Length + 1);
                w.UPos = "VERB"; w.XPos = "VBD"; w.Lemma = lower.Substring(0, lower.Length - ending[0].Length) + ending[1];
            }
            else if (new[] { "ous", "ful", "ive", "al", "ic", "able", "less" }.Any(s => lower.EndsWith(s)) && lower.Length > 4) { w.UPos = "ADJ"; w.XPos = "JJ"; }
            else if (lower.EndsWith("s") && !lower.EndsWith("ss") && lower.Length > 3) { w.UPos = "NOUN"; w.XPos = "NNS"; w.Lemma = lower.EndsWith("ies") ? lower.Substring(0, lower.Length - 3) + "y" : lower.Substring(0, lower.Length - 1); }
            else { w.UPos = "NOUN"; w.XPos = "NN"; }
        }

        private static void tagSpanish(Word w, string lower)
        {
            if (lower.EndsWith("mente")) { w.UPos = "ADV"; w.XPos = "rg"; }
            else if ((lower.EndsWith("ar") || lower.EndsWith("er") || lower.EndsWith("ir")) && lower.Length > 4) { w.UPos = "VERB"; w.XPos = "vmn0000"; }
            else if ((lower.EndsWith("an") || lower.EndsWith("en")) && lower.Length > 5) { w.UPos = "VERB"; w.XPos = "vmip3p0"; }
            else if (lower.EndsWith("ando") || lower.EndsWith("iendo")) { w.UPos = "VERB"; w.XPos = "vmg0000"; }
            else if (new[] { "oso", "osa", "ble", "ivo", "iva", "al", "ico", "ica" }.Any(s => lower.EndsWith(s)) && lower.Length > 4) { w.UPos = "ADJ"; w.XPos = "aq0000"; }
            else if (lower.EndsWith("s") && lower.Length > 3) { w.UPos = "NOUN"; w.XPos = "ncmp000"; w.Lemma = lower.EndsWith("es") && lower.Length > 5 ? lower.Substring(0, lower.Length - 2) : lower.Substring(0, lower.Length - 1); }
            else { w.UPos = "NOUN"; w.XPos = "ncms000"; }
        }

        private static string languageOf(string model)
        {
            return (model ?? "").StartsWith("spanish") ? "spa" : "eng";
        }

        // ---------------------------------------------------------------- UDPipe: POST /services/udpipe/api/process (tokenizer, tagger, model, data)
        public static Response UDPipe(Request r)
        {
            if (!r.Path.EndsWith("/process")) return Response.Error(404, "Unknown UDPipe path " + r.Path);
            // Tokenizer, tagger and parser arguments are ignored in this stub: the text is always
            // tokenized and tagged and never parsed, whereas UDPipe runs only the steps that the
            // request asks for.
            string data = r.F("data") ?? r.Q("data");
            if (data == null) return Response.Error(400, "No data given.");
            string model = r.F("model") ?? "english-ewt-ud-2.15-241121";

            var conllu = new StringBuilder("# generator = UDPipe 2 stand-in\n# udpipe_model = " + model + "\n");
            int n = 1;
            foreach (var sentence in Tag(data, languageOf(model)))
            {
                // The # text line holds the tokens joined by single spaces, not the sentence as it
                // stood in the input, which is what UDPipe writes. No newdoc or newpar lines are
                // written.
                conllu.Append("# sent_id = " + n++ + "\n# text = " + string.Join(" ", sentence.Select(w => w.Form)) + "\n");
                int id = 1;
                foreach (var w in sentence)
                    conllu.Append(id++ + "\t" + w.Form + "\t" + w.Lemma + "\t" + w.UPos + "\t" + w.XPos + "\t_\t_\t_\t_\t_\n");
                conllu.Append("\n");
            }

            return Response.Json(new { model = model, acknowledgements = new[] { "stand-in" }, result = conllu.ToString() });
        }

        // ---------------------------------------------------------------- NameTag: POST /services/nametag/api/recognize (data, output=vertical)
        public static Response NameTag(Request r)
        {
            if (!r.Path.EndsWith("/recognize")) return Response.Error(404, "Unknown NameTag path " + r.Path);
            string data = r.F("data") ?? r.Q("data");
            if (data == null) return Response.Error(400, "No data given.");

            var result = new StringBuilder();
            int offset = 0;
            // Every text is tagged as English whatever model is named. Entities are runs of
            // capitalised words typed by two word lists, not by a trained recognizer.
            foreach (var sentence in Tag(data, "eng"))
            {
                for (int i = 0; i < sentence.Count; i++)
                {
                    // a run of capitalised words, the first word of a sentence only when another capitalised word follows it
                    if (!char.IsUpper(sentence[i].Form[0])) continue;
                    int j = i;
                    while (j + 1 < sentence.Count && char.IsUpper(sentence[j + 1].Form[0])) j++;
                    if (i == 0 && j == 0) continue;

                    var words = sentence.Skip(i).Take(j - i + 1).ToList();
                    string type = words.Any(w => organisationWords.Contains(w.Form.ToLowerInvariant())) ? "ORG"
                        : i > 0 && placeWords.Contains(sentence[i - 1].Form.ToLowerInvariant()) ? "LOC" : "PER";
                    result.Append(string.Join(",", Enumerable.Range(offset + i + 1, j - i + 1)) + "\t" + type + "\t" + string.Join(" ", words.Select(w => w.Form)) + "\n");
                    i = j;
                }
                offset += sentence.Count;
            }

            // Only output=vertical is answered; any other value, or none, gives 400, while NameTag
            // also serves other output formats.
            if (r.F("output") != "vertical")
                return Response.Error(400, "Only the vertical output is served by the stand-in.");

            return Response.Json(new { model = r.F("model") ?? "english-conll", acknowledgements = new[] { "stand-in" }, result = result.ToString() });
        }

        // ---------------------------------------------------------------- TextRazor: POST / (extractors=words[,senses], text) with x-textrazor-key
        public static Response TextRazor(Request r)
        {
            // Any non-empty key is accepted; the key is never checked.
            if (string.IsNullOrEmpty(r.Headers["x-textrazor-key"]))
                return Response.Json(new { ok = false, error = "Please provide your TextRazor API key in the x-textrazor-key header." }, 401);
            string text = r.F("text");
            if (string.IsNullOrEmpty(text)) return Response.Json(new { ok = false, error = "No text given." }, 400);

            var extractors = (r.F("extractors") ?? "").Split(',');
            bool senses = extractors.Contains("senses");
            string[] wordnet = { "NOUN", "VERB", "ADJ", "ADV" };
            int position = 0;

            // Only words, and senses when asked, are returned whatever extractors are named:
            // entities, topics and the rest are never filled. The language is always English and
            // is reported as reliable, with no detection.
            var sentences = Tag(text, "eng").Select((sentence, s) => new
            {
                position = s,
                words = sentence.Select(w =>
                {
                    var word = new Dictionary<string, object>
                    {
                        { "position", position++ }, { "startingPos", w.Start }, { "endingPos", w.End + 1 }, { "stem", w.Lemma },
                        { "lemma", w.Lemma }, { "token", w.Form }, { "partOfSpeech", w.XPos }
                    };
                    if (senses && wordnet.Contains(w.UPos))
                    {
                        string pos = w.UPos == "NOUN" ? "n" : w.UPos == "VERB" ? "v" : w.UPos == "ADJ" ? "s" : "r";
                        // Synset names are built from the lemma and a part-of-speech letter, with
                        // scores taken from its hash, instead of being looked up in WordNet. So a
                        // name such as the lemma plus ".n.02" need not exist there.
                        word["senses"] = new[]
                        {
                            new { synset = w.Lemma + "." + pos + ".01", score = 0.6 + (Text.Hash(w.Lemma) % 30) / 100.0 },
                            new { synset = w.Lemma + "." + pos + ".02", score = 0.1 + (Text.Hash(w.Lemma) % 20) / 100.0 }
                        };
                    }
                    return word;
                }).ToList()
            }).ToList();

            return Response.Json(new { response = new { sentences = sentences, language = "eng", languageIsReliable = true }, time = 0.01, ok = true });
        }
    }
}
