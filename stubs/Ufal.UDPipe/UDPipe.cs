// Stand-in for the UDPipe 1 C# binding (namespace Ufal.UDPipe), which is not served. Model.load reads a plain-text
// model, Pipeline.process tokenizes the text, splits sentences, tags every token and writes CoNLL-U (no parsing).
//
// Model file (UTF-8 text, one entry per line, tab-separated, '#' starts a comment line):
//   form  lemma  UPOS  XPOS  FEATS        a word form of the lexicon (looked up lower-cased)
//   ~suffix  lemmaSuffix  UPOS  XPOS  FEATS    a rule for unknown words ending in suffix (longest suffix wins);
//                                         the lemma is the form minus the suffix plus lemmaSuffix ('-' = nothing)
// Unknown words without a rule: digits NUM, capitalised words PROPN, other words NOUN; punctuation PUNCT.
// In context: a verb tagged VBD after a form of be or have (lemma be or have, adverbs between) is a participle (VBN); a word
// tagged NNS right after a subject pronoun or a singular noun is a verb (VERB VBZ, Number=Sing|Person=3|Tense=Pres).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ufal.UDPipe
{
    /// <summary>A tagging model.</summary>
    public class Model : IDisposable
    {
        internal readonly Dictionary<string, string[]> Lexicon = new Dictionary<string, string[]>(StringComparer.Ordinal);
        internal readonly List<Tuple<string, string[]>> SuffixRules = new List<Tuple<string, string[]>>();

        /// <summary>Loads a model; null when the file cannot be read.</summary>
        public static Model load(string path)
        {
            if (!File.Exists(path))
                return null;
            var model = new Model();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                string[] fields = line.Split('\t');
                if (fields.Length < 5)
                    continue;
                string[] analysis = { fields[1], fields[2], fields[3], fields[4] };
                if (fields[0].StartsWith("~"))
                    model.SuffixRules.Add(Tuple.Create(fields[0].Substring(1), analysis));
                else if (!model.Lexicon.ContainsKey(fields[0].ToLowerInvariant()))
                    model.Lexicon.Add(fields[0].ToLowerInvariant(), analysis);
            }
            model.SuffixRules.Sort((a, b) => b.Item1.Length.CompareTo(a.Item1.Length));
            return model;
        }

        /// <summary>Tags one token: lemma, UPOS, XPOS, FEATS.</summary>
        internal string[] Tag(string form)
        {
            string lower = form.ToLowerInvariant();
            if (Lexicon.TryGetValue(lower, out string[] analysis))
                return analysis;
            if (Regex.IsMatch(form, @"^\d+([.,]\d+)*$"))
                return new[] { form, "NUM", "CD", "NumType=Card" };
            if (!Regex.IsMatch(form, @"\p{L}"))
                return new[] { form, "PUNCT", form, "_" };
            if (char.IsUpper(form[0]))
                return new[] { form, "PROPN", "NNP", "Number=Sing" };
            foreach (var rule in SuffixRules)
            {
                if (lower.Length > rule.Item1.Length + 1 && lower.EndsWith(rule.Item1, StringComparison.Ordinal))
                {
                    string lemmaSuffix = rule.Item2[0] == "-" ? "" : rule.Item2[0];
                    return new[] { lower.Substring(0, lower.Length - rule.Item1.Length) + lemmaSuffix, rule.Item2[1], rule.Item2[2], rule.Item2[3] };
                }
            }
            return new[] { lower, "NOUN", "NN", "Number=Sing" };
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The error of a processing run.</summary>
    public class ProcessingError : IDisposable
    {
        public string message = "";

        public bool occurred()
        {
            return message != "";
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A processing pipeline: tokenizer, tagger, (no) parser, output format.</summary>
    public class Pipeline : IDisposable
    {
        private static readonly Regex tokenRegex = new Regex(@"\p{L}+(?=n't\b)|n't\b|\p{L}+(?:['’-]\p{L}+)*|\d+(?:[.,]\d+)*|[^\s\p{L}\d]", RegexOptions.Compiled);
        private readonly Model model;
        private readonly string output;

        public Pipeline(Model model, string input, string tagger, string parser, string output)
        {
            this.model = model;
            this.output = output;
        }

        /// <summary>Tokenizes, tags and writes the text in CoNLL-U.</summary>
        public string process(string text, ProcessingError error)
        {
            var conllu = new StringBuilder();
            var sentence = new List<string>();
            int sentenceId = 1;
            foreach (Match token in tokenRegex.Matches(text ?? ""))
            {
                sentence.Add(token.Value);
                if (token.Value == "." || token.Value == "!" || token.Value == "?")
                {
                    writeSentence(conllu, sentence, sentenceId++);
                    sentence.Clear();
                }
            }
            if (sentence.Count > 0)
                writeSentence(conllu, sentence, sentenceId);
            return conllu.ToString();
        }

        private void writeSentence(StringBuilder conllu, List<string> tokens, int sentenceId)
        {
            conllu.Append("# sent_id = ").Append(sentenceId).Append('\n');
            conllu.Append("# text = ").Append(string.Join(" ", tokens)).Append('\n');
            var analyses = new List<string[]>();
            for (int i = 0; i < tokens.Count; i++)
            {
                string[] analysis = (string[])model.Tag(tokens[i]).Clone();
                if (i > 0) inContext(analysis, tokens[i - 1], analyses);
                analyses.Add(analysis);
                conllu.Append(i + 1).Append('\t').Append(tokens[i]).Append('\t').Append(analysis[0]).Append('\t')
                      .Append(analysis[1]).Append('\t').Append(analysis[2]).Append('\t').Append(analysis[3])
                      .Append("\t_\t_\t_\t_\n");
            }
            conllu.Append('\n');
        }

        private static readonly string[] subjectPronouns = { "he", "she", "it", "who", "which" };

        /// <summary>Retags a word after the words before it (see the top of this file).</summary>
        private static void inContext(string[] analysis, string previousForm, List<string[]> before)
        {
            string[] auxiliary = before.AsEnumerable().Reverse().SkipWhile(a => a[2] == "RB").FirstOrDefault();
            string[] previous = before[before.Count - 1];
            if (analysis[1] == "VERB" && analysis[2] == "VBD" && auxiliary != null && (auxiliary[0] == "be" || auxiliary[0] == "have"))
            {
                analysis[2] = "VBN";
                analysis[3] = "Tense=Past|VerbForm=Part";
            }
            else if (analysis[2] == "NNS" && (subjectPronouns.Contains(previousForm.ToLowerInvariant()) || previous[2] == "NN" || previous[2] == "NNP"))
            {
                analysis[1] = "VERB";
                analysis[2] = "VBZ";
                analysis[3] = "Number=Sing|Person=3|Tense=Pres";
            }
        }

        public void Dispose()
        {
        }
    }
}
