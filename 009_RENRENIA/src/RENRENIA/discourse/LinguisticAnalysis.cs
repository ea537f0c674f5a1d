/*
 * Extracts one kind of linguistic marker at a time from a set of documents and turns the results
 * into analysis material. Each Get method checks the language of the first document. It then lets
 * NLP build a tab-separated marker table with a header row and appends a quotation column showing
 * each marker in context. Finally prepareFeatures drops rows with no quotation and normalises the
 * labels. InterpretData asks the language model to explain each marker and writes an Analysis XML
 * document, and DisplayData reads that XML back, together with a context XML, to assemble a
 * sectioned report through further model calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using RENRENIA.corpus.preprocessing;
using RENRENIA.data;

namespace RENRENIA.discourse
{
    /// <summary>
    /// Holds only static methods with no shared state; tables pass between them as strings, so each
    /// stage splits them again on line breaks and tab characters.
    /// </summary>
    public class LinguisticAnalysis
    {
        /// <summary>
        /// Intensifier rows take their quotations from the tagged text. docs and posTaggedDocs are
        /// read by the same index, so entry d of each must be the same document.
        /// </summary>
        public static void GetIntensifiers(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string markers)
        {
            // Only docs[0] is checked, so the language of later documents is not verified; an
            // empty docs array fails here with an index error.
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetIntensifiers(posTaggedDocs, out markers);
            // Uses a dedicated matcher because an intensifier is located by lemma inside a pair of
            // tagged tokens, not by its own text.
            markers = getQuotationsForIntensifiers(docs, posTaggedDocs, language, markers);

            // The feature name selects a relabelling branch in prepareFeatures; intensifier has
            // none, so this call only drops rows whose quotation is '-'.
            markers = prepareFeatures(markers, "intensifier");
        }

        /// <summary>
        /// Repetition quotations are whole paragraph items rather than 100-character windows,
        /// covering the first and last occurrence of one lemma.
        /// </summary>
        public static void GetLexicalRepetitions(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetLexicalRepetitions(docs, posTaggedDocs, language, out markers);
            markers = getQuotationsForRepetitions(docs, posTaggedDocs, language, markers);

            // repetition has no relabelling branch, so only rows without a quotation are removed.
            markers = prepareFeatures(markers, "repetition");
        }

        /// <summary>
        /// Modality, negation, tense and voice all attach quotations through the tagged-text
        /// matcher, so a marker may match either a token's word or its lemma.
        /// </summary>
        public static void GetModality(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetModality(posTaggedDocs, language, resourcesPath, out markers);
            markers = getQuotations(docs, posTaggedDocs, language, markers);

            // After rows without a quotation are removed, the modality- prefix is stripped from
            // the second column.
            markers = prepareFeatures(markers, "modality");
        }

        public static void GetNegation(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetNegation(posTaggedDocs, language, resourcesPath, out markers);
            markers = getQuotations(docs, posTaggedDocs, language, markers);

            markers = prepareFeatures(markers, "negation");
        }

        /// <summary>
        /// Nominalisations, numerals and pronouns need no tagged text: their markers are looked up
        /// directly as whole words in the raw documents.
        /// </summary>
        public static void GetNominalisations(string[] docs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetNominalisations(docs, language, resourcesPath, out markers);
            markers = getQuotations(docs, language, markers);

            markers = prepareFeatures(markers, "nominalisation");
        }

        public static void GetNumerals(string[] docs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetNumerals(docs, language, out markers);
            markers = getQuotations(docs, language, markers);

            markers = prepareFeatures(markers, "number");
        }

        public static void GetPronouns(string[] docs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetPronouns(docs, language, out markers);
            markers = getQuotations(docs, language, markers);

            // Pronoun relabelling removes the pronoun- prefix and turns underscores into spaces in
            // the second column.
            markers = prepareFeatures(markers, "pronoun");
        }

        /// <summary>
        /// Produces three tables from one synset lookup: process rows are filtered and rewritten
        /// before their quotations are added, while sentiment and emotion rows are quoted and
        /// filtered as they come.
        /// </summary>
        public static void GetSynsetDatasets(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string groups, out string sentiments, out string emotions)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetSynsetDatasets(docs, language, resourcesPath, out groups, out string group2, out sentiments, out emotions);

            #region Process

            // Splitting on all three line-break forms accepts any platform's input; the rebuilt
            // table is joined with Environment.NewLine, the separator getQuotations and
            // prepareFeatures split on.
            string[] parts = groups.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> processActions = new List<string>();

            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                // Row 0 is the header and is copied unchanged.
                if (i == 0)
                {
                    processActions.Add(part);
                    continue;
                }

                string[] parts2 = part.Split(new string[] { "\t" }, StringSplitOptions.None);
                // Each data row needs at least three tab-separated fields, or parts2[1] or
                // parts2[2] throws.
                string actorProcess = parts2[1];
                // A value of exactly '-' drops the row, and the next test also drops any value
                // without a dash.
                if (actorProcess == "-")
                {
                    continue;
                }

                if (actorProcess.Contains("-"))
                {
                    // Prefixing 'process-' guarantees at least two dashes in column 1, which
                    // prepareFeatures relies on when cutting out the text between the first and
                    // second dash; 'x-y' becomes 'process-x-y'. Only the first three columns are
                    // kept.
                    processActions.Add(parts2[0] + "\tprocess-" + parts2[1] + "\t" + parts2[2]);
                }
            }

            // If only the header survived, the table is emptied so the quotation and feature steps
            // return an empty string instead of a bare header.
            if (processActions.Count <= 1)
            {
                groups = "";
            }
            else
            {
                groups = string.Join(Environment.NewLine, processActions);
            }

            groups = getQuotations(docs, posTaggedDocs, language, groups);
            groups = prepareFeatures(groups, "process");

            #endregion

            // Sentiment and emotion tables go straight to matching against the tagged text;
            // neither label has a relabelling branch.
            sentiments = getQuotations(docs, posTaggedDocs, language, sentiments);
            sentiments = prepareFeatures(sentiments, "sentiment");

            emotions = getQuotations(docs, posTaggedDocs, language, emotions);
            emotions = prepareFeatures(emotions, "emotion");
        }

        public static void GetTense(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetTense(posTaggedDocs, language, out markers);
            markers = getQuotations(docs, posTaggedDocs, language, markers);

            markers = prepareFeatures(markers, "tense");
        }

        public static void GetVoice(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string markers)
        {
            NLP.CheckLanguage(docs[0], language, resourcesPath, out bool res);
            if (!res)
            {
                throw new ArgumentException("Are you sure this is the right language?");
            }

            NLP.GetVoice(posTaggedDocs, language, out markers);
            markers = getQuotations(docs, posTaggedDocs, language, markers);

            markers = prepareFeatures(markers, "voice");
        }

        /// <summary>
        /// Asks the language model for one explanation per marker row and records marker, quotation
        /// and explanation as Item elements under an Analysis root. DisplayData reads this exact
        /// element layout, so renaming an element breaks the report.
        /// </summary>
        public static void InterpretData(string markers, string feature, string themes, Discourse.Parameters parameters, string resourcesPath, out string result)
        {
            if (parameters == null)
            {
                throw new ArgumentException("The Parameters should not be null.");
            }

            // The prompt language comes from parameters, not from the documents.
            string language = Discourse.identifyLanguage(parameters.language);
            // Underscores become spaces only for the prompt text.
            string feature2 = feature.Replace("_", " ");

            // Each row needs at least four columns, since column 0 is read as the marker and
            // column 3 as the quotation; a shorter row throws an index error.
            DataMisc.ConvertCSVToJagged(markers, out string[][] markersJagged);

            List<string> themesList = Discourse.getThemes(themes);
            string themes2 = string.Join(Environment.NewLine, themesList);

            // The template path is built by plain concatenation, so resourcesPath must end with a
            // separator.
            Files.ReadText(resourcesPath + @"prompts\cda\linguistic1.txt", out string p);

            var res = new XDocument(
                new XDeclaration("1.0", "UTF-8", null),
                new XElement("Analysis"));
            var root = res.Root;

            // One model call is made per row, so the number of calls equals the number of rows.
            for (int i = 0; i < markersJagged.Length; i++)
            {
                string mkr = markersJagged[i][0];
                string quo = markersJagged[i][3];
                // Each Replace fills one placeholder; values are inserted as they stand, and a
                // placeholder the template lacks has no effect.
                string exp = Discourse.getLLMResult(
                    p.Replace("[LANGUAGE]", language)
                     .Replace("[DESCRIPTION]", parameters.description)
                     .Replace("[DOMAIN]", parameters.domain)
                     .Replace("[LOCATION]", parameters.location)
                     .Replace("[FEATURE]", feature2)
                     .Replace("[MARKER]", mkr)
                     .Replace("[QUOTATION]", quo)
                     .Replace("[THEMES]", themes2),
                    parameters);

                // XElement escapes the marker, quotation and explanation text, so model output
                // containing angle brackets still yields well-formed XML.
                root.Add(
                    new XElement("Item",
                        new XElement("Marker", mkr),
                        new XElement("Quotation",
                            new XElement("Text", quo),
                            new XElement("Explanation", exp)
                        )));
            }

            // XDocument.ToString omits the XML declaration, so the result starts at the Analysis
            // element.
            result = res.ToString();
        }

        /// <summary>
        /// Builds the report in three parts. Part A is the quantitative text as given, and part B.1
        /// lists the items from the Analysis XML. Parts B.2 and B.3 come from model calls, and the
        /// B.2 macro-frames feed every B.3 prompt. context must be XML whose root has one child per
        /// context, each becoming a lettered subsection.
        /// </summary>
        public static void DisplayData(string quantitative, string qualitative, string context, string feature, string examples1, Dictionary<string, string> examples2, Discourse.Parameters parameters, string resourcesPath, out string report)
        {
            // Only the two analyses are validated; a null feature fails at ToUpper.
            if (quantitative == null || quantitative.Length == 0)
            {
                throw new ArgumentException("The quantitative analysis should not be empty.");
            }
            if (qualitative == null || qualitative.Length == 0)
            {
                throw new ArgumentException("The qualitative analysis should not be empty.");
            }

            StringBuilder res = new StringBuilder();

            res.AppendLine("Report of the Linguistic Analysis: " + feature.ToUpper() + Environment.NewLine);

            res.AppendLine("A- Quantitative analysis" + Environment.NewLine);
            res.AppendLine(quantitative + Environment.NewLine);

            res.AppendLine("B- Qualitative analysis" + Environment.NewLine);
            res.AppendLine("B.1 Describing linguistic markers" + Environment.NewLine);

            StringBuilder itemsContent = new StringBuilder();
            XmlDocument doc = new XmlDocument();
            // LoadXml throws on malformed input; an Item lacking Marker, Quotation/Text or
            // Quotation/Explanation fails with a null reference at InnerText.
            doc.LoadXml(qualitative);
            XmlNodeList items = doc.SelectNodes("/Analysis/Item");

            int i = 1;
            foreach (XmlNode item in items)
            {
                string mkr = item.SelectSingleNode("Marker").InnerText;
                string quo = item.SelectSingleNode("Quotation/Text").InnerText;
                string exp = item.SelectSingleNode("Quotation/Explanation").InnerText;

                res.AppendLine(i + "- " + mkr + Environment.NewLine);
                res.AppendLine("Quotation: " + quo + Environment.NewLine);
                res.AppendLine(exp);
                res.AppendLine();

                // A labelled copy of each item is kept apart from the report text and becomes the
                // [DATA] block of the B.2 prompt.
                itemsContent.AppendLine("Marker: " + mkr);
                itemsContent.AppendLine("Quotation: " + quo);
                itemsContent.AppendLine("Explanation: " + exp);
                itemsContent.AppendLine();

                i += 1;
            }

            res.AppendLine("B.2 Discovering and interpreting macro-frames" + Environment.NewLine);

            Files.ReadText(resourcesPath + @"prompts\cda\linguistic2.txt", out string p);
            p = p.Replace("[DOMAIN]", parameters.domain);
            p = p.Replace("[LOCATION]", parameters.location);
            p = p.Replace("[FEATURE]", feature);
            p = p.Replace("[DATA]", itemsContent.ToString().Trim());
            // Normalises a null examples1 to an empty string before it fills [EXAMPLES].
            if (string.IsNullOrEmpty(examples1))
            {
                examples1 = "";
            }
            p = p.Replace("[EXAMPLES]", examples1);

            // b2 is reused, trimmed, as [MACRO-FRAMES] in every B.3 call, so all of B.3 depends on
            // this single response.
            string b2 = Discourse.getLLMResult(p, parameters);
            res.AppendLine(b2);
            res.AppendLine();

            res.AppendLine("B.3 Explaining macro-frames" + Environment.NewLine);

            // p is reassigned to the third template.
            Files.ReadText(resourcesPath + @"prompts\cda\linguistic3.txt", out p);

            XmlDocument doc2 = new XmlDocument();
            doc2.LoadXml(context);
            XmlElement ctx = doc2.DocumentElement;

            string sitCtxEx = "";
            // Only the keys events and actors are read, in that order; other keys in examples2 are
            // ignored.
            if (examples2 != null)
            {
                string[] labels = { "events", "actors" };
                foreach (string lbl in labels)
                {
                    if (examples2.ContainsKey(lbl))
                    {
                        sitCtxEx += ("The " + lbl + " of the situational context:" + Environment.NewLine
                            + examples2[lbl] + Environment.NewLine + Environment.NewLine);
                    }
                }

                // When at least one key was found, the entries are wrapped in a lead-in sentence
                // and *** lines, with trailing line breaks trimmed so the closing *** sits on the
                // next line; otherwise [EXAMPLES] is filled with an empty string.
                if (sitCtxEx != "")
                {
                    sitCtxEx = ("Also, consider the following situational context in the analysis:" + Environment.NewLine + Environment.NewLine
                        + "***" + Environment.NewLine + sitCtxEx.TrimEnd(new char[] { '\r', '\n' }) + Environment.NewLine + "***" + Environment.NewLine + Environment.NewLine);
                }
            }

            // Supplies the subsection letters; the context root may have at most four child nodes,
            // since a fifth would index past this array.
            string[] charRange = { "a", "b", "c", "d" };
            i = 0;

            // Each child node of the context root is one context: its name becomes the heading and
            // [CONTEXT_NAME], its trimmed inner text the [CONTEXT_DESCRIPTION].
            foreach (XmlNode ctxItem in ctx.ChildNodes)
            {
                string ctxLabel = ctxItem.Name;
                string ctxDescription = ctxItem.InnerText.Trim();

                res.AppendLine(charRange[i] + ") " + ctxLabel + " Context" + Environment.NewLine);

                string b3 = Discourse.getLLMResult(
                    p.Replace("[DOMAIN]", parameters.domain)
                     .Replace("[LOCATION]", parameters.location)
                     .Replace("[FEATURE]", feature)
                     .Replace("[MACRO-FRAMES]", b2.Trim())
                     .Replace("[CONTEXT_NAME]", ctxLabel)
                     .Replace("[CONTEXT_DESCRIPTION]", ctxDescription)
                     .Replace("[EXAMPLES]", sitCtxEx),
                    parameters);
                res.AppendLine(b3 + Environment.NewLine);

                i += 1;
            }

            // Trimming removes the blank line after the last subsection before recoverSpecialChars
            // processes the whole report.
            report = res.ToString().Trim();
            report = Discourse.recoverSpecialChars(report);
        }

        /// <summary>
        /// Returns the first case-insensitive whole-word occurrence of target with up to 100
        /// characters on each side, each side passed through NLP's context processors, or '-' when
        /// target is absent. target goes into the pattern as it stands, so regex characters in it
        /// act as pattern syntax.
        /// </summary>
        private static string buildQuotation(string document, string target, string language)
        {
            // The lookarounds reject a match touching a letter, digit or apostrophe, so 'art' does
            // not match inside 'cart' or "art's".
            Match match = Regex.Match(document, @"(?<![\p{L}\d'])" + target + @"(?![\p{L}\d'])", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return "-";
            }

            // Defina o número de caracteres para pegar antes e depois do termo
            int caracteresExtras = 100;

            // Encontrar o índice inicial do match
            int indiceInicio = match.Index;
            int indiceFim = match.Index + match.Length;

            // Clamping at 0 keeps the window inside the text: a match at index 30 takes the 30
            // characters before it, not 100.
            int indiceInicioExtra = Math.Max(0, indiceInicio - caracteresExtras);
            int tamanhoInicial = indiceInicio - indiceInicioExtra;
            string contextoAntes = document.Substring(indiceInicioExtra, tamanhoInicial);

            // The right window is bounded by what remains: in a 200-character document with a
            // match ending at 35, it takes min(100, 165) = 100 characters, indexes 35 to 134.
            int tamanhoFinal = Math.Min(caracteresExtras, document.Length - indiceFim);
            string contextoDepois = document.Substring(indiceFim, tamanhoFinal);

            // Trim removes any whitespace at either end of the joined quotation.
            return (NLP.processLeftContext(contextoAntes, language) + match.Value + NLP.processRightContext(contextoDepois, language)).Trim();
        }

        /// <summary>
        /// Converts a marker table to a DataTable, keeps 10 records as chosen by
        /// Datatable.GetTopRecords, and converts them back to a string.
        /// </summary>
        public static string getFirstMarkers(string markers)
        {
            DataMisc.ConvertCSVToTable(markers, out DataTable markersT);
            Datatable.GetTopRecords(markersT, 10, out markersT);
            Datatable.ConvertToString(markersT, out markers);

            return markers;
        }

        /// <summary>
        /// Finds a quotation for each marker row by matching the marker against POS-tagged
        /// documents, where each token is three slash-separated fields, then cutting the quotation
        /// from the raw document at the same index. Rows whose first column holds characters other
        /// than letters, digits, hyphens and spaces are left out of the result, not given '-'.
        /// </summary>
        private static string getQuotations(string[] docs, List<string> posTaggedDocs, string language, string markers)
        {
            // An empty table is returned unchanged, with no quotation column added.
            if (markers == "")
            {
                return markers;
            }

            StringBuilder markersQuot = new StringBuilder();
            string[] lines = markers.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (i == 0)
                {
                    markersQuot.AppendLine(line + "\tquotation");
                    continue;
                }

                // Each data row must contain a tab; otherwise IndexOf returns -1 and Substring
                // throws.
                string marker = line.Substring(0, line.IndexOf('\t'));
                // Filter out POS tags and only proceed with valid markers
                if (!Regex.IsMatch(marker, @"^[\p{L}\p{N}\- ]+$"))
                {
                    continue;
                }

                // A multiword marker is matched word by word against consecutive tokens.
                string[] parts = marker.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                string regex = "";
                for (int t = 0; t < parts.Length; t++)
                {
                    string part = Regex.Escape(parts[t]);
                    // Together with the lookahead, this anchors a whole token between whitespace
                    // or the ends of the text, so a word cannot match part of a token.
                    string lookbehind = "(?:(?<=\\s)|(?<=^))";
                    // Each word may match a token's first field or its second field, so the marker
                    // 'be' finds 'was/be/VBD' through its middle field.
                    string matchPattern = @"(?:(?:" + part + @")/[\p{L}_]+/[\w_]+|[^/\s]+/" + part + @"/[\w_]+)";
                    string lookahead = "(?=(?:\\s|$))";
                    string pattern = lookbehind + matchPattern + lookahead;
                    // Words after the first require whitespace before their token, keeping the
                    // tokens adjacent.
                    if (t > 0)
                    {
                        regex += "\\s+";
                    }

                    regex += pattern;
                }

                string quotation = "-";
                // The first document containing the marker supplies the quotation; later documents
                // are not searched.
                for (int d = 0; d < posTaggedDocs.Count; d++)
                {
                    string document = posTaggedDocs[d];

                    // remove clitic
                    if (language == "eng")
                    {
                        // For English, a 'n't/not/RB' token is deleted together with the token
                        // just before it, if present, only in this working copy; docs[d] keeps its
                        // full text.
                        document = Regex.Replace(document, @"(\p{L}+/\p{L}+/\w+\s)?n't/not/RB", "").Trim();
                    }

                    Match match = Regex.Match(document, regex, RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        string mkr = "";
                        // Rebuilds the surface text from each matched token's first field, so the
                        // 'was/be/VBD' match yields 'was', the form that occurs in the raw
                        // document.
                        MatchCollection matches = Regex.Matches(match.Value, @"([^/\s]+)/[^/\s]+/[\w_]+");
                        foreach (Match match2 in matches)
                        {
                            if (mkr.Length > 0)
                            {
                                mkr += " ";
                            }
                            mkr += match2.Groups[1].Value;
                        }

                        // apply change
                        if (mkr != "")
                        {
                            // docs[d] must be the raw form of posTaggedDocs[d]; if the surface
                            // text is not found there, quotation becomes '-'.
                            quotation = buildQuotation(docs[d], mkr, language);
                        }

                        // The loop stops at the first tagged match even if the raw lookup returned
                        // '-'.
                        break;
                    }
                }

                // Every kept row gains a quotation column, '-' when nothing was found.
                markersQuot.AppendLine(line + "\t" + quotation);
            }

            return markersQuot.ToString();
        }

        /// <summary>
        /// Raw-text counterpart: the marker itself is the whole-word pattern, so there is no lemma
        /// matching, and the first document with a case-insensitive match supplies the quotation.
        /// </summary>
        private static string getQuotations(string[] docs, string language, string markers)
        {
            if (markers == "")
            {
                return markers;
            }

            StringBuilder markersQuot = new StringBuilder();
            string[] lines = markers.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (i == 0)
                {
                    markersQuot.AppendLine(line + "\tquotation");
                    continue;
                }

                string marker = line.Substring(0, line.IndexOf('\t'));
                // Filter out POS tags and only proceed with valid markers
                if (!Regex.IsMatch(marker, @"^[\p{L}\p{N}\- ]+$"))
                {
                    continue;
                }

                string pattern = @"(?<![\p{L}\d'])" + marker + @"(?![\p{L}\d'])";
                string quotation = "-";
                foreach (string doc in docs)
                {
                    Match match = Regex.Match(doc, pattern, RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        // match.Value keeps the document's own casing, so the quotation is cut
                        // around the text as written.
                        quotation = buildQuotation(doc, match.Value, language);
                        break;
                    }
                }

                markersQuot.AppendLine(line + "\t" + quotation);
            }

            return markersQuot.ToString();
        }

        /// <summary>
        /// Locates an intensifier by lemma inside a pair of tagged tokens and quotes the two
        /// surface words together from the raw document at the same index.
        /// </summary>
        private static string getQuotationsForIntensifiers(string[] docs, List<string> posTaggedDocs, string language, string markers)
        {
            if (markers == "")
            {
                return markers;
            }

            StringBuilder markersQuot = new StringBuilder();
            string[] lines = markers.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (i == 0)
                {
                    markersQuot.AppendLine(line + "\tquotation");
                    continue;
                }

                string marker = line.Substring(0, line.IndexOf('\t'));
                // Filter out POS tags and only proceed with valid markers
                if (!Regex.IsMatch(marker, @"^[\p{L}\p{N}\- ]+$"))
                {
                    continue;
                }

                // The marker must be the second field of a token whose tag starts with lowercase
                // r, followed by a token whose tag starts with a or j; without IgnoreCase the tag
                // letters are case-sensitive. In 'Very/very/rg good/good/aq' the marker 'very'
                // captures 'Very' and 'good'.
                string pattern = @"\b([^\s/]+)/" + marker + @"/r\w+\s([^\s/]+)/[^\s/]+/(?:a|j)\w+";
                string quotation = "-";
                for (int d = 0; d < posTaggedDocs.Count; d++)
                {
                    Match match = Regex.Match(posTaggedDocs[d], pattern);
                    if (match.Success)
                    {
                        // Lowercasing does not affect the lookup, which is case-insensitive; the
                        // example above searches for 'very good'.
                        string tok1 = match.Groups[1].Value.ToLower();
                        string tok2 = match.Groups[2].Value.ToLower();
                        quotation = buildQuotation(docs[d], tok1 + " " + tok2, language);
                        break;
                    }
                }

                markersQuot.AppendLine(line + "\t" + quotation);
            }

            return markersQuot.ToString();
        }


        /// <summary>
        /// Quotes a repetition with the first raw paragraph item containing both the first and the
        /// last surface form of the repeated lemma as found within one tagged item.
        /// </summary>
        private static string getQuotationsForRepetitions(string[] docs, List<string> posTaggedDocs, string language, string markers)
        {
            // Null or empty input gives an empty string.
            if (string.IsNullOrEmpty(markers))
            {
                return "";
            }

            // Get the paragraphs from the documents
            NLP.GetParagraphs(docs, out List<string[]> paragraphs);

            // Get the POS tagged paragraphs
            List<List<List<string>>> posTaggedParagraphs = new List<List<List<string>>>();
            // paragraphs and posTaggedDocs are read by the same index, so NLP.GetParagraphs must
            // return an entry for every tagged document.
            for (int j = 0; j < posTaggedDocs.Count; j++)
            {
                NLP.GetParagraphsFromTaggedText(paragraphs[j], posTaggedDocs[j], out List<List<string>> posTaggedItems);
                posTaggedParagraphs.Add(posTaggedItems);
            }

            // Process markers and create output
            StringBuilder markersQuot = new StringBuilder();
            string[] lines = markers.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (i == 0)
                {
                    markersQuot.AppendLine(line + "\tquotation");
                    continue;
                }

                // Each data row must contain a tab, or Substring throws on the -1 position.
                int pos = line.IndexOf('\t');
                string rep = line.Substring(0, pos);
                // Filter out POS tags and only proceed with valid markers
                if (!Regex.IsMatch(rep, @"^[\p{L}\p{N}\- ]+$"))
                {
                    continue;
                }


                // Matches any token whose second field equals the repetition, case-insensitively,
                // capturing its first field.
                string pattern1 = @"\b([^/\s]+)/" + rep + @"/[^/\s]+\b";
                Regex regex1 = new Regex(pattern1, RegexOptions.IgnoreCase);

                string firstWord = null, lastWord = null;

                // Find markers with ambiguous POS tags and match them to the syntactic sentences/items
                for (int p = 0; p < posTaggedParagraphs.Count; p++) // text level
                {
                    foreach (List<string> posTaggedItems in posTaggedParagraphs[p]) // all items in paragraph
                    {
                        string joinedItem = string.Join(" ", posTaggedItems);
                        MatchCollection allMatches = regex1.Matches(joinedItem);
                        // Only an item with two or more occurrences counts, and the first such
                        // item in document order supplies the forms; for 'trust/trust/NN ...
                        // trusted/trust/VBD' they are 'trust' and 'trusted'.
                        if (allMatches.Count > 1)
                        {
                            firstWord = allMatches[0].Groups[1].Value;
                            lastWord = allMatches[allMatches.Count - 1].Groups[1].Value;
                            break;
                        }
                    }

                    // Leaves the document loop once a pair is found.
                    if (!string.IsNullOrEmpty(firstWord))
                    {
                        break;
                    }
                }

                string pattern2 = "-";
                if (!string.IsNullOrEmpty(firstWord))
                {
                    // The pair becomes a pattern such as 'trust.+trusted', requiring text between
                    // the two forms; the forms are inserted as they stand.
                    pattern2 = firstWord + @".+" + lastWord;
                }

                Regex regex2 = new Regex(pattern2, RegexOptions.IgnoreCase);

                // Match formatted ¿propositions? with original syntactic items
                string quotation = "-";
                if (!string.IsNullOrEmpty(firstWord))
                {
                    // Raw items of every document are searched, not only the document where the
                    // tagged pair was found, and the first match wins.
                    for (int d = 0; d < paragraphs.Count; d++)
                    {
                        foreach (string item in paragraphs[d])
                        {
                            Match m = regex2.Match(item);
                            if (m.Success)
                            {
                                // The whole item becomes the quotation; no 100-character window is
                                // applied.
                                quotation = item;
                                break;
                            }
                        }

                        if (quotation != "-")
                        {
                            break;
                        }
                    }
                }

                markersQuot.AppendLine(line + "\t" + quotation);
            }

            return markersQuot.ToString();
        }

        /// <summary>
        /// Removes rows without a quotation and rewrites column 1 for modality, process, pronoun,
        /// tense and voice. Rewritten rows keep exactly four fields, so those tables need at least
        /// four tab-separated fields per row and lose any beyond the fourth. Empty input returns an
        /// empty string; a header-only table returns the header.
        /// </summary>
        private static string prepareFeatures(string markers, string feature)
        {
            StringBuilder newContent = new StringBuilder();
            string[] lines = markers.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int r = 0; r < lines.Length; r++)
            {
                if (r == 0)
                {
                    newContent.AppendLine(lines[r]);
                    continue;
                }

                bool skip = false;
                string marker = lines[r];

                // remove if dash
                if (marker.EndsWith("\t-"))
                {
                    // A last field of '-' means no quotation was found, so the row is dropped.
                    continue;
                }

                // rename key terms
                if (feature == "modality" || feature == "process" || feature == "pronoun" || feature == "tense" || feature == "voice")
                {
                    // The split removes empty fields, so an empty column shifts later fields left.
                    string[] tokens = marker.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    if (feature == "modality")
                    {
                        marker = tokens[0] + "\t" + tokens[1].Replace("modality-", "") + "\t" + tokens[2] + "\t" + tokens[3];
                    }
                    else if (feature == "process")
                    {
                        // Takes the text between the first and second dash: 'process-x-y' gives
                        // 'x'. The prefix added in GetSynsetDatasets ensures a second dash exists.
                        int secondDash = tokens[1].IndexOf('-');
                        int thirdDash = tokens[1].IndexOf('-', secondDash + 1);
                        string mkr = tokens[1].Substring(secondDash + 1, thirdDash - secondDash - 1);
                        marker = tokens[0] + "\t" + mkr + "\t" + tokens[2] + "\t" + tokens[3];
                    }
                    else if (feature == "pronoun")
                    {
                        marker = tokens[0] + "\t" + tokens[1].Replace("pronoun-", "").Replace("_", " ") + "\t" + tokens[2] + "\t" + tokens[3];
                    }
                    else if (feature == "tense")
                    {
                        string mkr = "";
                        // Checks run in order: '_subj' anywhere drops the row, 'past' or
                        // 'present_perfect' gives past before the 'present' test can claim it,
                        // then present, then future; anything else is dropped.
                        if (tokens[1].Contains("_subj"))
                        {
                            skip = true;
                        }
                        else if (tokens[1].Contains("past") || tokens[1].Contains("present_perfect"))
                        {
                            mkr = "past";
                        }
                        else if (tokens[1].Contains("present"))
                        {
                            mkr = "present";
                        }
                        else if (tokens[1].Contains("future"))
                        {
                            mkr = "future";
                        }
                        else
                        {
                            skip = true;
                        }

                        marker = tokens[0] + "\t" + mkr + "\t" + tokens[2] + "\t" + tokens[3];
                    }
                    else if (feature == "voice")
                    {
                        string mkr = "";
                        // Only these three suffixes get a label; any other value leaves column 1
                        // empty, but the row is kept.
                        if (tokens[1].EndsWith("-passive") || tokens[1].EndsWith("-passive_neg"))
                        {
                            mkr = "passive";
                        }
                        else if (tokens[1].EndsWith("-passive_refleja"))
                        {
                            mkr = "'pasiva refleja' with 'se' [Spanish]";
                        }

                        marker = tokens[0] + "\t" + mkr + "\t" + tokens[2] + "\t" + tokens[3];
                    }
                }

                // add content
                if (!skip)
                {
                    newContent.AppendLine(marker);
                }
            }

            return newContent.ToString();
        }

    }


}
