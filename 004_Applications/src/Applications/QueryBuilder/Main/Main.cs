/*
 * Turns a schema of word-synset terms joined by logic operators into lines of word combinations,
 * in two user-driven steps. When the form is first shown, a background task loads the embedding
 * vectors, opens the SQLite tables and builds the WordNet relation structures into fields that the
 * later steps read. The first button builds, for each synset in the schema, a score-ordered
 * profile of related synsets from WordNet relations and paraphrases, stores it in the profile
 * fields and prints the profile words. The second button needs those stored profiles: it expands
 * the schema into conjunctive contexts, samples or augments them up to a maximum, filters them by
 * embedding similarity and prints every word combination. The filter button then drops printed
 * lines that hold a given word.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Accord.Math;
using System.Data.SQLite;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using ConceptualScheme;
using System.Threading.Tasks;
using AngouriMath;
using Combinatorics.Collections;
using Rivers;
using Rivers.Analysis.Traversal;

namespace demo
{
    public partial class Main : Form
    {
        // *** Global variables
        // - english & spanish databases
        public static SQLiteConnection connEng, connSpa;               //...WordNet databases

        // *** ... Database connections
        // ...LessLex database
        // ...common WordNet synsets
        // ...WordNet rels
        // ...paraphrases
        // ...frequency words in corpus, eng, spa
        private SQLiteConnection connLesslex, connCommonSynsets, connWNrels, connParaphrases, connEngFreq, connSpaFreq;

        // ...LESSLEX data and WordNet graphs and dataTables
        // Map<relation, graph>
        // Map<relation, dataTable>
        private Dictionary<string, double[]> embeddings;
        /// <summary>
        /// Relations kept as directed graphs from synset1 to synset2, keyed as wn_hyponyms and
        /// wn_subevents; the first completeList overload walks them and collects every synset the
        /// traversal reaches, not only direct neighbours.
        /// </summary>
        private Dictionary<string, Graph> WordNet1;
        /// <summary>
        /// Relations kept as row tables with a stored score; the second completeList overload looks
        /// up only direct neighbours here and reuses that score instead of computing a cosine.
        /// </summary>
        private Dictionary<string, DataTable> WordNet2;
        // - conceptual profiles
        private Dictionary<string, List<KeyValuePair<string, double>>> profiles;
        /// <summary>
        /// Inner values are W for synsets added by WordNet expansion and P for paraphrases; the
        /// inner keys are kept in step with the synsets of the same source's profile list, which
        /// convertSynsetsToWords1 relies on when it looks up sources.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> profileSource;         // Map<synset, Map<newSynset, changeSource>>
        /// <summary>
        /// Filled from the schema text, and the first word wins when a synset appears twice.
        /// Synsets starting with 0 are never looked up in WordNet and are printed with this word
        /// instead.
        /// </summary>
        private Dictionary<string, string> sourceWords;                               // Map<sourceSynset, sourceWord>

        /// <summary>
        /// Data loading is hooked to Shown rather than run here, so the window is drawn before the
        /// large files are read.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            Shown += async (s, e) => await LoadDataAsync();
        }

        /// <summary>
        /// Shows the wait cursor while prepareDatasets runs; the finally block restores it whether
        /// loading finishes or throws.
        /// </summary>
        async Task LoadDataAsync()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                UseWaitCursor = true;

                // Runs on a thread-pool thread so the UI stays responsive; the fields it fills are
                // read by the button handlers.
                await Task.Run(() => prepareDatasets());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Order matters: resourcesPath must be read before any path is combined with it, and
        /// loadWordNet must run last because it queries the connWNrels connection opened above it.
        /// </summary>
        private void prepareDatasets()
        {
            // read system configuration
            Program.resourcesPath = Common.readSetting("resources_path");

            // read the LessLex embeddings
            embeddings = readEmbeddingMatrix(Path.Combine(Program.resourcesPath, @"datasets\lesslex\lesslex_wn.txt"));

            // connect to the databases
            connEng = Common.createDBConnection(Path.Combine(Program.resourcesPath, @"datasets\wordnet\eng.csv"), "eng");
            connSpa = Common.createDBConnection(Path.Combine(Program.resourcesPath, @"datasets\wordnet\spa.csv"), "spa");
            connLesslex = Common.createDBConnection(Path.Combine(Program.resourcesPath, @"datasets\lesslex\synsets.csv"), "synsets");
            // These three tables come from the application's own data folder, the others from the
            // configured resources path.
            connCommonSynsets = Common.createDBConnection(Path.Combine(Program.appDirectory, @"data\common_synsets.csv"), "synsets");
            connWNrels = Common.createDBConnection(Path.Combine(Program.appDirectory, @"data\wordnet_rels.csv"), "wnrels");
            connParaphrases = Common.createDBConnection(Path.Combine(Program.appDirectory, @"data\paraphrases.csv"), "paraphrases");
            connEngFreq = Common.createDBConnection(Path.Combine(Program.resourcesPath, @"datasets\frequency\eng_lemma_freq.csv"), "eng");
            connSpaFreq = Common.createDBConnection(Path.Combine(Program.resourcesPath, @"datasets\frequency\spa_lemma_freq.csv"), "spa");

            // prepare WordNet
            loadWordNet();
        }

        /// <summary>
        /// The null-conditional calls cover a form closed before loading has assigned every
        /// connection.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            connEng?.Dispose();
            connSpa?.Dispose();
            connLesslex?.Dispose();
            connCommonSynsets?.Dispose();
            connWNrels?.Dispose();
            connParaphrases?.Dispose();
            connEngFreq?.Dispose();
            connSpaFreq?.Dispose();
            base.OnFormClosed(e);
        }

        //
        // Events
        //
        private void btProfiles_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // get parameters' value
                string scheme = txtInput.Text;
                // rbEnglish is checked at design time, so one button is checked; its text English
                // or Spanish becomes eng or spa through the first three letters, which is the
                // table name and language switch used by convertSynsetsToWords2.
                string language = groupLanguage.Controls.OfType<RadioButton>().FirstOrDefault(rb => rb.Checked).Text;   // rbEnglish or rbSpanish
                // Invariant culture means the decimal separator must be a dot, so 0.65 parses on
                // any system locale while 0,65 does not.
                if (!double.TryParse(txtWNExpandedSynsetSim.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var WNExpandedSynsetSim))
                    throw new ArgumentException("Wrong value in the first parameter.");
                if (!double.TryParse(txtParaphraseSynsetSim.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var ParaphraseSynsetSim))
                    throw new ArgumentException("Wrong value in the second parameter.");
                if (!int.TryParse(txtCorpusFrequencyThreshold1.Text, out int CorpusFrequencyThreshold1))
                    throw new ArgumentException("Wrong value in the third parameter.");
                // The threshold travels as text because it is concatenated into the frequency
                // query; the round trip through int leaves only the digits of the parsed number,
                // so input with surrounding spaces such as ' 2' becomes 2.
                string CorpusFrequencyThreshold1s = CorpusFrequencyThreshold1.ToString();

                // get the conceptual profiles
                getConceptualProfiles(scheme, language.Substring(0, 3).ToLower(), WNExpandedSynsetSim, ParaphraseSynsetSim, CorpusFrequencyThreshold1s, out var output);

                // show the results
                txtOutput.Text = output;
                // The filter panel belongs to the lexical-context output, so it is hidden while
                // profile text is shown.
                panelFilter.Visible = false;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Any parsing or processing error ends here; the output box keeps its previous
                // text.
                MessageBox.Show($"Error: {ex.Message}", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btContexts_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // check the stored conceptual profiles
                if (profiles == null || profileSource == null)
                    throw new ArgumentException("First, construct conceptual profiles.");

                // get parameters' value
                string scheme = txtInput.Text;
                string language = groupLanguage.Controls.OfType<RadioButton>().FirstOrDefault(rb => rb.Checked).Text;   // rbEnglish or rbSpanish
                // The counts are parsed with int.TryParse under the current culture, unlike the
                // similarity value below, which is read with invariant culture.
                if (!int.TryParse(txtMaxNumConceptContexts.Text, out int MaxNumConceptContexts))
                    throw new ArgumentException("Wrong value in the first parameter.");
                if (!int.TryParse(txtMaxNumSynsetsConceptContext.Text, out int MaxNumSynsetsConceptContext))
                    throw new ArgumentException("Wrong value in the second parameter.");
                if (!double.TryParse(txtSyntagmaticAssociation.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var SyntagmaticAssociation))
                    throw new ArgumentException("Wrong value in the third parameter.");
                // Compares raw text, so 2 and 02 are rejected even though they parse to the same
                // number; passing means both steps filter words by the same frequency.
                if (txtCorpusFrequencyThreshold1.Text != txtCorpusFrequencyThreshold2.Text)
                    throw new ArgumentException("Both frequency thresholds should have the same value.");
                if (!int.TryParse(txtCorpusFrequencyThreshold2.Text, out int CorpusFrequencyThreshold2))
                    throw new ArgumentException("Wrong value in the fourth parameter.");
                string CorpusFrequencyThreshold2s = CorpusFrequencyThreshold2.ToString();

                // get the lexical contexts
                getLexicalContexts(scheme, language.Substring(0, 3).ToLower(), MaxNumConceptContexts, MaxNumSynsetsConceptContext, SyntagmaticAssociation, CorpusFrequencyThreshold2s, out var output);

                // show the results
                txtOutput.Text = output;
                // Each output line is now one context, so the filter panel is shown.
                panelFilter.Visible = true;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show($"Error: {ex.Message}", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btFilter_Click(object sender, EventArgs e)
        {
            string wordToRemove = (string)txtFilter.Text.Clone();
            // The filter text is matched literally, since Regex.Escape neutralises its special
            // characters, and only as a whole word because of the \b anchors, ignoring case: cat
            // removes a line reading cat dog but not one reading category.
            string[] filteredLines = txtOutput.Text.Split(new[] {Environment.NewLine}, StringSplitOptions.None).Where(line => !Regex.IsMatch(line, @"\b" + Regex.Escape(wordToRemove) + @"\b", RegexOptions.IgnoreCase)).ToArray();
            txtOutput.Text = string.Join(Environment.NewLine, filteredLines);
            // The count includes any empty lines kept by the split, since StringSplitOptions.None
            // keeps them.
            lbNumLexicalContexts.Text = $"{filteredLines.Length} lexical contexts";
        }

        /// <summary>
        /// Both menu items open their window modally, owned by this form.
        /// </summary>
        private void assistantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Assistant frm = new Assistant();
            frm.ShowDialog(this);
        }

        private void instructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Instructions frm = new Instructions();
            frm.ShowDialog(this);
        }

        //
        //  Conceptual Profiles
        //
        private void getConceptualProfiles(string scheme, string language, double WNExpandedSynsetSim, double ParaphraseSynsetSim, string CorpusFrequencyThreshold1, out string output)
        {
            //
            // Construct conceptual profiles
            //
            // second parameters should be in {"eng","spa"}

            // create data structures
            profiles = new Dictionary<string, List<KeyValuePair<string, double>>>();                // Map<sourceSynset, List<newSynset, newSynsetScore>>
            profileSource = new Dictionary<string, Dictionary<string, string>>();                    // Map<synset, Map<newSynset, changeSource>>
            sourceWords = new Dictionary<string, string>();                                                // Map<sourceSynset, sourceString>

            // for each sourceSynset, build the conceptual profile
            StringBuilder issues = new StringBuilder();
            // Each term is letters, a hyphen and digits, e.g. cat-123456789 gives word cat and
            // synset 123456789; operators and any other text between terms are ignored here.
            foreach (Match item in Regex.Matches(scheme, @"(\p{L}+)-(\d+)"))
            {
                string sourceWord = item.Groups[1].Value;
                string sourceSynset = item.Groups[2].Value;

                if (!sourceWords.ContainsKey(sourceSynset))
                    sourceWords.Add(sourceSynset, sourceWord);

                // A wrong length aborts the whole run with an exception, while the checks below
                // only collect warnings and let the synset be processed.
                if (sourceSynset.Length != 9)
                    throw new ArgumentException($"The synset {sourceSynset} does not have 9 digits.");

                if (!isLessLex(sourceSynset))
                    issues.AppendLine($"The synset {sourceSynset} does not have a LessLex embedding.");

                if (isCommonSynset(sourceSynset))
                    issues.AppendLine($"The synset {sourceSynset} is a common WordNet synset.");

                if (!isWordNetSynset(sourceSynset))
                    issues.AppendLine($"The synset {sourceSynset} does not exist in WordNet.");

                // A synset repeated in the schema is expanded once.
                if (!profiles.ContainsKey(sourceSynset))
                {
                    List<KeyValuePair<string, double>> profile = new List<KeyValuePair<string, double>>();
                    Dictionary<string, string> source = new Dictionary<string, string>();

                    // The expansion contains the source synset itself with score 1, and each
                    // expanded synset also contributes its paraphrases.
                    Dictionary<string, double> resultado = expandSynset(sourceSynset, WNExpandedSynsetSim);
                    foreach (string synset in resultado.Keys)
                    {
                        // A synset already in the profile keeps its first score and source, so a W
                        // entry is never replaced by a P one; common WordNet synsets are left out,
                        // which can exclude the source synset too.
                        if (profile.Where(kvp => kvp.Key == synset).ToList().Count == 0 && !isCommonSynset(synset))
                        {
                            profile.Add(new KeyValuePair<string, double>(synset, resultado[synset]));
                            source.Add(synset, "W");
                        }
                        Dictionary<string, double> paraphrases = getParaphrases(synset, ParaphraseSynsetSim);
                        foreach (string paraphrase in paraphrases.Keys)
                        {
                            if (profile.Where(kvp => kvp.Key == paraphrase).ToList().Count == 0 && !isCommonSynset(paraphrase))
                            {
                                profile.Add(new KeyValuePair<string, double>(paraphrase, paraphrases[paraphrase]));
                                source.Add(paraphrase, "P");
                            }
                        }
                    }

                    // Sorted by score, highest first; OrderByDescending is stable, so equal scores
                    // keep insertion order.
                    profiles.Add(sourceSynset, profile.OrderByDescending(kvp => kvp.Value).ToList());
                    profileSource.Add(sourceSynset, source);
                }
            }

            // convert synsets to words
            StringBuilder result = new StringBuilder();
            foreach (string synset in profiles.Keys)
            {
                string content;
                // Synsets starting with 0 have no WordNet words, so the line is built from the
                // schema word with fixed score 1 and source W.
                if (synset.StartsWith("0"))
                    content = $"[{synset}, 1, W] " + sourceWords[synset] + Environment.NewLine;
                else
                    convertSynsetsToWords1(profiles[synset], profileSource[synset], language, CorpusFrequencyThreshold1, out content);
                result.AppendLine(content);
            }

            // return the output
            if (issues.Length > 0)
                result.Append("WARNING!!!" + Environment.NewLine + issues);
            // Warnings go after the profiles; the lexical-context count is hidden because this
            // output is not a context list.
            output = result.ToString().Trim();
            lbNumLexicalContexts.Visible = false;
        }

        //
        //  Lexical Contexts
        //
        private void getLexicalContexts(string scheme, string language, int MaxNumConceptContexts, int MaxNumSynsetsConceptContext, double SyntagmaticAssociation, string CorpusFrequencyThreshold2, out string output)
        {
            //
            // Process the conceptual profiles to get lexical contexts
            //
            // second parameters should be in {"eng","spa"}

            // truth-table process
            //
            List<string[]> result = new List<string[]>();
            // Each returned array is one conjunction of synset ids from the expanded schema; for
            // synsets a, b and c, (a | b) & c gives [a, c] and [b, c].
            List<string[]> contextos = truthTableProcess(scheme);

            // clean-up synset expressions
            //
            for (int i=contextos.Count-1; i>-1; i--)
            {
                // Walks backwards so RemoveAt does not shift entries not yet visited. Contexts
                // longer than the limit or holding a synset without a LessLex entry, 0-headed ones
                // excepted, are dropped.
                if (contextos[i].Length > MaxNumSynsetsConceptContext || !isLessLex(contextos[i]))
                    contextos.RemoveAt(i);
            }

            // only for a non-empty set
            //
            if (contextos.Count > 0)
            {
                // Only the augmentation branch applies the collocation filter; contexts sampled
                // here are kept without it.
                if (contextos.Count > MaxNumConceptContexts)
                {
                    // too many contexts
                    result = shuffleAndSelect(contextos, MaxNumConceptContexts);
                }
                else
                {
                    // few contexts, augmentation needed
                    List<string[]> result2 = new List<string[]>(contextos);

                    // Asks only for the number still missing: with 1000 allowed and 40 contexts,
                    // up to 960 new ones are built.
                    List<string[]> expanded = augmentWithReplacement(contextos, MaxNumConceptContexts - result2.Count, MaxNumSynsetsConceptContext);

                    if (expanded.Count > 0)
                    {
                        // add shuffled new contexts
                        addContexts(result2, expanded, MaxNumConceptContexts, out var contextos2);
                        result2 = new List<string[]>(contextos2);
                    }

                    // Every context, original or added, stays only if all its synset pairs are
                    // similar enough in embedding space.
                    List<string[]> filtrados = new List<string[]>();
                    foreach (string[] items in result2)
                    {
                        if (areCollocates(items.ToList(), SyntagmaticAssociation))
                            filtrados.Add(items);
                    }
                    result = filtrados;
                }
            }

            // convert synsets to words
            //
            StringBuilder sb = new StringBuilder();
            List<string> source = new List<string>();
            foreach (string[] items in result)
            {
                Dictionary<string, List<string>> words = convertSynsetsToWords2(items.ToList(), language, CorpusFrequencyThreshold2);
                // A context is printed only if every synset kept at least one word after frequency
                // filtering; otherwise its product of words would be empty anyway.
                if (words.Values.All(lst => lst.Count > 0))
                {
                    List<string> possibles = getAllPossibleCombinations(words);
                    source.AddRange(possibles);
                }
            }
            // Duplicates arise when different contexts share words; after removing them the list
            // is sorted alphabetically.
            List<string> source_aux = source.Distinct().OrderBy(x => x).ToList();

            // eliminate irrelevant words
            List<string> ParaEliminar = new List<string>();
            foreach (string prompt in source_aux)
            {
                // Matches the trimmed prompt as part of an underscore-joined word: between
                // underscores, before an underscore, or after one. Example: with both bank and
                // river_bank water present, the second contains _bank and is marked for removal.
                string pattern = @"(_" + prompt.Trim() + "_|" + @"\s?" + prompt.Trim() + @"_|_" + prompt.Trim() + @"\s?)";
                List<string> matches = source_aux.Where(x => Regex.Match(x.Trim(), pattern).Success && x.Trim() != prompt.Trim()).ToList();
                if (matches.Count > 0)
                    ParaEliminar.AddRange(matches);
            }
            // Removal happens after all comparisons, so an entry marked by one prompt still acts
            // as a prompt for others.
            source_aux.RemoveAll(x => ParaEliminar.Contains(x));

            // build text output
            foreach (string result3 in source_aux)
                sb.AppendLine(result3.Trim());

            output = sb.ToString().Trim();
            // The trimmed text has no trailing newline, so countLines counts exactly the printed
            // lines.
            lbNumLexicalContexts.Text = $"{countLines(output)} lexical contexts";
            lbNumLexicalContexts.Visible = true;
        }

        /// <summary>
        /// Returns a copy of contexts extended by those new_contexts not already present element by
        /// element, stopping at max entries. Example: 3 contexts, max 5 and new contexts x, x, y,
        /// z: x and y are added, the second x is skipped as a duplicate, and the loop returns
        /// before z.
        /// </summary>
        private void addContexts(List<string[]> contexts, List<string[]> new_contexts, int max, out List<string[]> contexts_salida)
        {
            contexts_salida = new List<string[]>(contexts);
            foreach (string[] context in new_contexts)
            {
                if (contexts_salida.Count == max) return;

                if (!contexts_salida.Any(p => p.SequenceEqual(context)))
                {
                    contexts_salida.Add(context);
                }
            }
        }

        /// <summary>
        /// True when every unordered pair of synsets has cosine similarity of at least threshold; a
        /// pair where either side lacks an embedding fails. A list with fewer than two synsets has
        /// no pairs and passes; three synsets give three pairs to check.
        /// </summary>
        private bool areCollocates(List<string> synsets, double threshold)
        {
            Combinations<string> combinations_2 = new Combinations<string>(synsets, 2);
            foreach (IReadOnlyList<string> items in combinations_2)
            {
                // Pairs involving a 0-headed schema synset are not tested.
                if (items[0].StartsWith("0") || items[1].StartsWith("0"))
                    continue;

                if (embeddings.ContainsKey(items[0]) && embeddings.ContainsKey(items[1]))
                {
                    if (getCosine(embeddings[items[0]], embeddings[items[1]]) >= threshold)
                        continue;
                    else
                        return false;
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds new contexts by replacing each synset of each context with members of its
        /// conceptual profile, collecting at most max results across all contexts; results arrive
        /// as hyphen-joined strings and are split back into arrays.
        /// </summary>
        private List<string[]> augmentWithReplacement(List<string[]> contextos, int max, int MaxNumSynsetsConceptContext)
        {
            // build list of contexts
            List<string[]> lstContexts = new List<string[]>();
            List<string> result = new List<string>();

            // conceptual expansion
            //
            foreach (string[] contexto in contextos)
            {
                if (contexto.Length <= MaxNumSynsetsConceptContext)
                {
                    List<List<string>> lstProfiles = new List<List<string>>();
                    // Every synset in the context must be a key of profiles, so the schema must
                    // not have gained synsets since the profiles were built, or the dictionary
                    // lookup throws.
                    foreach (string synset in contexto)
                        lstProfiles.Add(profiles[synset].Select(kvp => kvp.Key).ToList());
                    // result is a shared accumulator: createExpandedContexts appends to it and
                    // checks max against its total, so earlier contexts use up the budget for
                    // later ones.
                    result = createExpandedContexts(lstProfiles, result, max);

                    if (result.Count >= max)
                        break;
                }
            }

            // convert result to list<string[]>
            //
            foreach (string item in result)
            {
                // Terms end with a hyphen, so RemoveEmptyEntries drops the empty last piece: a-b-
                // gives [a, b].
                string[] subitems = item.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                lstContexts.Add(subitems);
            }

            return lstContexts;
        }

        //
        // WordNet expanded synsets
        //
        private Dictionary<string, double> completeList(Dictionary<string, double> lista, string synset, string relation)
        {
            // Collects every node the depth-first traversal records from the synset, scoring each
            // by cosine similarity to the source embedding. Nodes already in lista keep their
            // earlier score, nothing is added when the source or the node lacks an embedding, and
            // a synset absent from the graph leaves lista unchanged.
            Graph gr = WordNet1["wn_" + relation];
            DepthFirstTraversal dft = new DepthFirstTraversal();
            TraversalOrderRecorder traversal = new TraversalOrderRecorder(dft);
            if (gr.Nodes.Contains(synset))
            {
                dft.Run(gr.Nodes[synset]);
                foreach (Node node in traversal.GetTraversal())
                {
                    if (!lista.ContainsKey(node.Name) && embeddings.ContainsKey(synset) && embeddings.ContainsKey(node.Name))
                    {
                        double valor = getCosine(embeddings[synset], embeddings[node.Name]);
                        lista.Add(node.Name, valor);
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Adds the direct neighbours found in the relation table with their stored score: S1
        /// follows rows where synset is synset1, S2 rows where it is synset2, and BOTH does both.
        /// Existing entries are not overwritten, so the first score seen wins; lista itself is
        /// changed and returned.
        /// </summary>
        private Dictionary<string, double> completeList(Dictionary<string, double> lista, string synset, string relation, string direction)
        {
            DataTable dt = WordNet2["wn_" + relation];
            if (direction == "S1" || direction == "BOTH")
            {
                DataRow[] dr = dt.Select("synset1 = '" + synset + "'");
                foreach (DataRow row in dr)
                {
                    string synset2 = row["synset2"].ToString();
                    double value = Convert.ToDouble(row["score"]);
                    if (!lista.ContainsKey(synset2))
                        lista.Add(synset2, value);
                }
            }
            if (direction == "S2" || direction == "BOTH")
            {
                DataRow[] dr = dt.Select("synset2 = '" + synset + "'");
                foreach (DataRow row in dr)
                {
                    string synset1 = row["synset1"].ToString();
                    double value = Convert.ToDouble(row["score"]);
                    if (!lista.ContainsKey(synset1))
                        lista.Add(synset1, value);
                }
            }
            return lista;
        }

        /// <summary>
        /// Formats a profile as one line per synset that still has words, e.g. [123456789, 0.8, W]
        /// word1 word2; the score is that of the first matching pair, and sources must contain
        /// every profile synset.
        /// </summary>
        private void convertSynsetsToWords1(List<KeyValuePair<string, double>> profiles, Dictionary<string, string> sources, string lang, string CorpusFrequencyThreshold1, out string resultado)
        {
            List<string> synsets = profiles.Select(kvp => kvp.Key).Distinct().ToList();

            Dictionary<string, List<string>> diccionario = convertSynsetsToWords2(synsets, lang, CorpusFrequencyThreshold1);

            StringBuilder sb = new StringBuilder();
            foreach (string synset in diccionario.Keys)
            {
                List<string> result = diccionario[synset];
                if (result.Count > 0)
                    sb.AppendLine($"[{synset}, {profiles.FirstOrDefault(kvp => kvp.Key == synset).Value}, {sources[synset]}] " + string.Join(" ", result));
            }
            resultado = sb.ToString();
        }

        /// <summary>
        /// Maps each synset to its sorted words in the chosen language, keeping only words whose
        /// parts all reach the corpus frequency threshold and dropping overlapping entries. lang
        /// must be eng or spa, and a synset's first digit must be 0 to 4 because it picks the
        /// category through part_of_speech.
        /// </summary>
        private Dictionary<string, List<string>> convertSynsetsToWords2(List<string> synsets, string lang, string CorpusFrequencyThreshold2)
        {
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();

            Dictionary<string, string> part_of_speech = new Dictionary<string, string>();
            part_of_speech.Add("1", "n");
            part_of_speech.Add("2", "v");
            part_of_speech.Add("3", "a");
            part_of_speech.Add("4", "r");

            foreach (string synset in synsets)
            {
                string head = synset.Substring(0, 1);
                List<string> ls = new List<string>();

                // 0-headed synsets come from the schema and map only to their source word.
                if (head == "0")
                    ls.Add(sourceWords[synset]);
                else
                {
                    DataTable dt = null;
                    // Rows are ordered by word, which fixes the order in which the overlap rule
                    // below sees them.
                    string query = "select word from " + lang + " where synset = '" + synset + "' order by word";
                    if (lang == "eng")
                        dt = Common.readDataTable(connEng, query);
                    else if (lang == "spa")
                        dt = Common.readDataTable(connSpa, query);

                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        string word = dt.Rows[j]["word"].ToString();
                        // Compound words are checked part by part, e.g. river_bank gives river and
                        // bank.
                        string[] subwords = word.Split(new string[] { "_", "-" }, StringSplitOptions.RemoveEmptyEntries);
                        bool extrae = true;
                        foreach (string subword in subwords)
                        {
                            // Parts containing an apostrophe skip the frequency check and count as
                            // passing; a word made only of such parts is kept.
                            if (!subword.Contains("'"))
                            {
                                query = "select * from " + lang + " where lemma = '" + subword + "' and cat = '" + part_of_speech[head] + "' and freq >= " + CorpusFrequencyThreshold2;
                                if (lang == "eng")
                                    extrae = Common.createDataReader(connEngFreq, query).HasRows;
                                else if (lang == "spa")
                                    extrae = Common.createDataReader(connSpaFreq, query).HasRows;

                                // One part below the threshold is enough to reject the whole word.
                                if (!extrae)
                                    break;
                            }
                        }

                        if (extrae)
                        {
                            // A single-part word removes earlier entries that contain it as a
                            // substring; a multi-part word is rejected if it contains an earlier
                            // entry. Example in sorted order: bank is kept, then bank_account is
                            // rejected because it contains bank.
                            for (int i = ls.Count - 1; i >= 0; i--)
                            {
                                if (subwords.Length == 1)
                                {
                                    if (ls[i].Contains(subwords[0]))
                                        ls.RemoveAt(i);
                                }
                                else
                                {
                                    if (word.Contains(ls[i]))
                                    {
                                        extrae = false;
                                        break;
                                    }
                                }
                            }
                            if (extrae) ls.Add(word);
                        }
                    }
                }
                ls.Sort();
                dic.Add(synset, ls);
            }
            return dic;
        }

        /// <summary>
        /// Counts newline characters plus one, so a, newline, b gives 2; empty or null text gives
        /// 0.
        /// </summary>
        private int countLines(string s)
        {
            if (string.IsNullOrEmpty(s))
                return 0;

            int numLines = 1;
            foreach (var c in s) if (c == '\n') numLines++;
            return numLines;
        }

        /// <summary>
        /// Walks the Cartesian product of the profile lists like an odometer, last list fastest,
        /// and appends each combination as ids each followed by a hyphen. Combinations with a
        /// synset that is neither 0-headed nor in LessLex are skipped, repeats are skipped, and the
        /// method returns when a new term would exceed max. Example: [[a, b], [c]] produces a-c-
        /// then b-c-.
        /// </summary>
        private List<string> createExpandedContexts(List<List<string>> lstProfiles, List<string> lstResult, int max)
        {
            int numProfiles = lstProfiles.Count;
            int[] indices = new int[numProfiles];
            int[] counts = new int[numProfiles];
            bool finished;

            // Initialize arrays
            for (int i = 0; i < numProfiles; i++)
                indices[i] = 0;

            for (int j = 0; j < numProfiles; j++)
                counts[j] = lstProfiles[j].Count;

            // An empty profile means no combination exists, so lstResult is returned unchanged.
            if (Array.IndexOf(counts, 0) >= 0)
                return lstResult;

            finished = false;
            while (!finished)
            {
                string term = "";
                bool haveVariable = false;
                int i = numProfiles - 1;

                for (int j = 0; j < numProfiles; j++)
                {
                    // Get the current term
                    string item = lstProfiles[j][indices[j]];

                    // accumulate
                    if (item.StartsWith("0") || isLessLex(item))
                        term = term + lstProfiles[j][indices[j]] + "-";
                    else
                        haveVariable = true;
                }

                // discard repetitions and terms with variables
                if (!haveVariable && !lstResult.Contains(term))
                {
                    // Save the current term
                    if (lstResult.Count < max)
                        lstResult.Add(term);
                    else
                        return lstResult;
                }

                // Update indices
                do
                {
                    // Advance the last index; on overflow reset it and carry into the previous
                    // one. When the first index overflows, i drops below zero and every
                    // combination has been visited.
                    indices[i]++;
                    if (indices[i] < counts[i]) break;

                    indices[i] = 0;
                    i--;
                } while (i >= 0);

                finished = (i < 0);
            }

            return lstResult;
        }

        /// <summary>
        /// Returns the synset with score 1 plus related synsets chosen by its first digit, keeping
        /// only scores at or above threshold, so the source survives any threshold up to 1. A
        /// synset whose first digit is not 1 to 4 comes back alone.
        /// </summary>
        private Dictionary<string, double> expandSynset(string synset, double threshold)
        {
            Dictionary<string, double> resultado = new Dictionary<string, double>();
            resultado.Add(synset, 1);

            string head = synset[0].ToString();
            // Call order matters, because a synset reached through two relations keeps the score
            // of the first one.
            switch (head)
            {
                case "1":
                    resultado = completeList(resultado, synset, "hyponyms");
                    resultado = completeList(resultado, synset, "pertains_to", "S2");
                    resultado = completeList(resultado, synset, "related_to", "BOTH");
                    break;
                case "2":
                    resultado = completeList(resultado, synset, "hyponyms");
                    resultado = completeList(resultado, synset, "subevents");
                    resultado = completeList(resultado, synset, "related_to", "BOTH");
                    break;
                case "3":
                    resultado = completeList(resultado, synset, "near_synonyms", "BOTH");
                    resultado = completeList(resultado, synset, "pertains_to", "S1");
                    resultado = completeList(resultado, synset, "is_derived_from", "S2");
                    resultado = completeList(resultado, synset, "related_to", "BOTH");
                    break;
                case "4":
                    resultado = completeList(resultado, synset, "is_derived_from", "S1");
                    break;
            }

            return resultado.Where(x => x.Value >= threshold).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Cartesian product of the word lists in dictionary order; every string starts with a
        /// space from the empty seed. Example: lists [a, b] and [c] give ' a c' and ' b c'; an
        /// empty dictionary gives one empty string.
        /// </summary>
        private List<string> getAllPossibleCombinations(Dictionary<string, List<string>> strings)
        {
            IEnumerable<string> r = new[] { "" };

            foreach (var inner in strings.Values)
                r = r.SelectMany(_ => inner.Select(x => _ + " " + x));

            return r.ToList();
        }

        /// <summary>
        /// Accord's Distance.Cosine returns a distance, so similarity is 1 minus it, rounded to
        /// three decimals and clamped to 0..1. Example: distance 0.2 gives 0.8, and distance 2 for
        /// opposite vectors gives -1, clamped to 0. A NaN distance is taken as 1, giving 0, and a
        /// null vector also gives 0.
        /// </summary>
        private double getCosine(double[] vectorA, double[] vectorB)
        {
            double result = 0;
            if (vectorA != null && vectorB != null)
            {
                result = Distance.Cosine(vectorA, vectorB);
                if (double.IsNaN(result))
                    result = 1;
                result = Math.Round(1 - result, 3);
                if (result < 0)
                    result = 0;
                else if (result > 1)
                    result = 1;
            }
            return result;
        }

        /// <summary>
        /// Reads the space-separated paraphrase tokens stored for this synset and keeps those whose
        /// id has the same first digit as the synset and whose score is at least threshold.
        /// </summary>
        private Dictionary<string, double> getParaphrases(string synset, double threshold)
        {
            Dictionary<string, double> resultado = new Dictionary<string, double>();
            SQLiteDataReader dr = Common.createDataReader(connParaphrases, "select * from paraphrases where synset = '" + synset + "'");
            while (dr.Read())
            {
                List<string> paraphrases = dr["paraphrases"].ToString().Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (string paraphrase in paraphrases)
                {
                    // The id is the text before the first hyphen and the score the rest, e.g.
                    // 123456789-0.82 gives id 123456789 and score 0.82.
                    string newsynset = paraphrase.Substring(0, paraphrase.IndexOf("-"));
                    if (synset[0] == newsynset[0])   // same head
                    {
                        double score = Convert.ToDouble(paraphrase.Substring(newsynset.Length + 1));
                        if (score >= threshold)
                            resultado.Add(newsynset, score);
                    }
                }
            }
            return resultado;
        }

        /// <summary>
        /// True when the synset is listed among the common synsets; only the existence of a row is
        /// checked.
        /// </summary>
        private bool isCommonSynset(string synset)
        {
            SQLiteDataReader dr = Common.createDataReader(connCommonSynsets, "select synset from synsets where synset = '" + synset + "'");
            return dr.HasRows;
        }

        private bool isLessLex(string synset)
        {
            SQLiteDataReader dr = Common.createDataReader(connLesslex, "select synset from synsets where synset = '" + synset + "'");
            return dr.HasRows;
        }

        /// <summary>
        /// 0-headed schema synsets are exempt; the first other synset without a LessLex entry makes
        /// the result false.
        /// </summary>
        private bool isLessLex(string[] synsets)
        {
            bool val = true;
            foreach (string synset in synsets)
            {
                if (!synset.StartsWith("0") && !isLessLex(synset))
                {
                    val = false;
                    break;
                }
            }

            return val;
        }

        /// <summary>
        /// Always looks in the English table, whichever language is chosen.
        /// </summary>
        private bool isWordNetSynset(string synset)
        {
            SQLiteDataReader dr = Common.createDataReader(connEng, "select synset from eng where synset = '" + synset + "'");
            return dr.HasRows;
        }

        /// <summary>
        /// Relations walked transitively are built as graphs and those used for direct lookups as
        /// tables; the number passed to each builder is the relation code stored in the wnrels
        /// table.
        /// </summary>
        private void loadWordNet()
        {
            WordNet1 = new Dictionary<string, Graph>();
            WordNet1.Add("wn_hyponyms", prepareTree("12"));
            WordNet1.Add("wn_subevents", prepareTree("19"));

            WordNet2 = new Dictionary<string, DataTable>();
            WordNet2.Add("wn_is_derived_from", prepareTable("31"));
            WordNet2.Add("wn_near_synonyms", prepareTable("34"));
            WordNet2.Add("wn_pertains_to", prepareTable("47"));
            WordNet2.Add("wn_related_to", prepareTable("64"));
        }

        private DataTable prepareTable(string relation)
        {
            string query = "select * from wnrels where relation = '" + relation + "' order by score";
            return Common.readDataTable(connWNrels, query);
        }

        /// <summary>
        /// Each row becomes a directed edge from synset1 to synset2, with nodes created the first
        /// time an id is seen.
        /// </summary>
        private Graph prepareTree(string relation)
        {
            Graph gr = new Graph();
            string query = "select * from wnrels where relation = '" + relation + "' order by score";
            using (SQLiteDataReader dr = Common.createDataReader(connWNrels, query))
            {
                while (dr.Read())
                {
                    string head = dr["synset1"].ToString();
                    string tail = dr["synset2"].ToString();
                    if (!gr.Nodes.Contains(head)) gr.Nodes.Add(new Node(head));
                    if (!gr.Nodes.Contains(tail)) gr.Nodes.Add(new Node(tail));
                    gr.Edges.Add(head, tail);
                }
            }
            return gr;
        }

        /// <summary>
        /// Reads a text embedding file: a two-token header whose second token is the vector size,
        /// then one line per entry with its key and that many numbers. Tokens beyond the size are
        /// ignored.
        /// </summary>
        private Dictionary<string, double[]> readEmbeddingMatrix(string file)
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");    // force a thread culture

            Dictionary<string, double[]> dic = new Dictionary<string, double[]>();

            using (StreamReader sr = new StreamReader(file, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                int n = 0;

                // Loop through the source file
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Read every token in the line and store it in a list
                    string[] array = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // Any two-token line is taken as a header and resets the vector size.
                    if (array.Length == 2)
                    {
                        // first line
                        n = Convert.ToInt16(array[1]);
                        continue;
                    }

                    // Apostrophes in keys become underscores; each key must be unique, since
                    // Dictionary.Add throws on a repeat.
                    string key = array[0].Replace("'", "_");
                    double[] val = new double[n];
                    for (int i = 0; i < n; ++i)
                        val[i] = Convert.ToDouble(array[i + 1]);
                    dic.Add(key, val);
                }
            }

            return dic;
        }

        /// <summary>
        /// Returns up to max contexts in random order, keeping only those that pass the LessLex
        /// check; ordering by a random key per item shuffles the list.
        /// </summary>
        private List<string[]> shuffleAndSelect(List<string[]> contexts, int max)
        {
            Random rnd = new Random();
            List<string[]> result = new List<string[]>();
            foreach (string[] item in contexts.OrderBy(x => rnd.Next()).ToList())
            {
                if (isLessLex(item))
                {
                    result.Add(item);
                    if (result.Count == max)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Turns each product term, single-letter variables separated by spaces, back into synset
        /// ids through mappings, so 'a c' gives the ids mapped to a and c.
        /// </summary>
        private List<string[]> truthTableConvertToContexts(List<string> patrones, Dictionary<string, string> mappings)
        {
            List<string[]> contextos = new List<string[]>();

            foreach (string item in patrones)
            {
                List<string> context = new List<string>();
                foreach (string subitem in item.Split(new [] { " " }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray())
                    context.Add(mappings[subitem]);
                contextos.Add(context.ToArray());
            }

            return contextos;
        }

        /// <summary>
        /// Expands the schema into a sum of products with AngouriMath and returns each product as
        /// an array of synset ids.
        /// </summary>
        private List<string[]> truthTableProcess(string logicExpression)
        {
            // Simplify expression
            // 
            truthTableTransform(logicExpression, out string expr, out Dictionary<string, string> mappings);

            // Truth-table process
            Entity results = expr;

            // The expanded text is split into terms by replacing ' * ' with a space and splitting
            // on +, so a * c + b * c gives 'a c' and 'b c'.
            List<string> patrones = results.Expand(2).ToString().Replace(" * ", " ").Split(new[] {"+"}, StringSplitOptions.RemoveEmptyEntries).ToList();
            return truthTableConvertToContexts(patrones, mappings);
        }

        /// <summary>
        /// Rewrites a schema as an algebraic expression over single letters: word prefixes and $
        /// terms are removed and each nine-digit synset is replaced by the next letter, with
        /// mappings recording letter to synset.
        /// </summary>
        private void truthTableTransform(string logicExpression, out string expr, out Dictionary<string, string> mappings)
        {
            // Split into tokens so only terms remain
            string[] temp = logicExpression.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            expr = "";
            // With a colon present, only the second non-empty piece is used.
            if (temp.Length == 1)
                expr = temp[0];
            else
                expr = temp[1];
            // ^ becomes + just like |, so both act as a sum in the expansion, while & becomes a
            // product.
            expr = expr.Replace("&", "*").Replace("|", "+").Replace("^", "+");

            // Strip off prefixes
            expr = Regex.Replace(expr, @"(P-|N-)?\w+-", "");

            // Strip out $xxx prefixes
            expr = Regex.Replace(expr, @"(\+\s|\*\s|\^\s)?\$\w+", "").Trim();

            // Swap out terms for single char
            mappings = new Dictionary<string, string>();
            string[] destinations = "abcdefghijklmnopqrstuvwxyz".ToCharArray().Select(c => c.ToString()).ToArray();
            int i = 0;
            // Letters are handed out in match order from a to z, so at most 26 synset occurrences
            // fit; Regex.Replace swaps every occurrence of the id, and a later duplicate match
            // uses up a letter without changing expr.
            foreach (Match match in Regex.Matches(expr, @"\d{9}"))
            {
                string source = match.Value;
                string destination = destinations[i];

                expr = Regex.Replace(expr, source, destination);
                mappings.Add(destination, source);

                i++;
            }
        }
    }
}
