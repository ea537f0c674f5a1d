/*
 * Shows help for a library's methods, read from an XML documentation file named after `library` in
 * the startup folder. PopulateMethodList reads every "M:" member and builds Methods, keyed by the
 * signature text in its <c> child. It also builds Topics, which groups those signatures by
 * namespace prefix, and then fills the topic list. Picking a topic fills the class list, picking a
 * class fills the method list, and picking a method fills the info box. All of these read the two
 * dictionaries, so `library` must be set and PopulateMethodList run before any selection. The
 * buttons copy all method keys, or one method's snippet file, to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using RENRENIA.data;

namespace CSharpScripting
{
    public partial class Help : Form
    {
        /// <summary>
        /// Chooses both the XML file name and the topic map; only "RENRENIA" and "LocalAI" have
        /// topic maps, so any other value leaves every method outside a topic.
        /// </summary>
        public string library;
        /// <summary>
        /// Topic display name mapped to the signatures filed under it; rebuilt on each
        /// PopulateMethodList call.
        /// </summary>
        Dictionary<string, List<string>> Topics;
        Dictionary<string, Tuple<string, string, string, string>> Methods;

        public Help()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The class name is the text before the first '.' of each signature, so
        /// "Corpus.Load(string path)" yields "Corpus"; this needs every signature to contain a '.'.
        /// </summary>
        void lbTopics_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbClasses.Items.Clear();
            lbMethods.Items.Clear();
            if (lbTopics.SelectedItem == null)
                return;
            string topic = lbTopics.SelectedItem.ToString();
            foreach (string s in Topics[topic])
            {
                string className = s.Substring(0, s.IndexOf('.'));
                if (!lbClasses.Items.Contains(className))
                    lbClasses.Items.Add(className);
            }
        }

        /// <summary>
        /// Needs both a topic and a class selected; it lists signatures starting with the class
        /// name plus '.', so class "Corpus" does not also match "CorpusTools.X".
        /// </summary>
        void lbClasses_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbMethods.Items.Clear();
            if (lbTopics.SelectedItem == null || lbClasses.SelectedItem == null)
                return;
            string topic = lbTopics.SelectedItem.ToString();
            string className = lbClasses.SelectedItem.ToString();

            foreach (string s in Topics[topic])
            {
                if (s.StartsWith(className + "."))
                    lbMethods.Items.Add(s);
            }
        }
        
        void lbMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbMethods.SelectedItem == null)
                return;
            string plugin = "";
            // The plugin note depends only on the window title, which is set outside this class.
            if (this.Text.Contains("LocalAI methods"))
                plugin = "--- [this method requires a plugin to be installed from Plugins Admin in TexMiLAB] ---" + Environment.NewLine + Environment.NewLine;
            string method = lbMethods.SelectedItem.ToString();
            // Shows the summary, then the out declarations (each already ending in a newline),
            // then the signature plus ";", a blank line and the parameter lines; for example
            // "double a, b;" appears right above "Calc(out double a, out double b);".
            txtMethodInfo.Text = plugin + Methods[method].Item1 + Environment.NewLine + Methods[method].Item2 + method + ";" + Environment.NewLine + Environment.NewLine + Methods[method].Item3;
            // The Get code button is shown only when the member had a <code> child.
            if (Methods[method].Item4 != "")
                btGetCode.Visible = true;
            else
                btGetCode.Visible = false;
        }

        /// <summary>
        /// Filtering reloads and reparses the whole XML file with the typed text.
        /// </summary>
        void btFilter_Click(object sender, EventArgs e)
        {
            PopulateMethodList(txtFilter.Text);
        }

        /// <summary>
        /// Copies every key of Methods, so after a filter only the matching methods are copied, and
        /// they come in dictionary order rather than the sorted list order.
        /// </summary>
        void btGetResults_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string method in Methods.Keys)
                sb.AppendLine(method.ToString());

            Clipboard.SetText(sb.ToString());
            MessageBox.Show(@"Copied to clipboard.", @"List of methods", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void btGetCode_Click(object sender, EventArgs e)
        {
            if (lbMethods.SelectedItem == null)
                return;
            string method = lbMethods.SelectedItem.ToString();
            string codePath = Methods[method].Item4;
            string code;
            // The snippet path from <code> is taken as relative to the code folder under
            // resourcesPath.
            Files.ReadText(Program.resourcesPath + @"code\" + codePath, out code);
            Clipboard.SetText(code);
            MessageBox.Show(@"Copied to clipboard.", @"Code snippet", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void PopulateMethodList(string filter)
        {
            try
            {
                lbClasses.Items.Clear();
                lbMethods.Items.Clear();
                txtMethodInfo.Text = "";
                // Both dictionaries are replaced before parsing; if an exception stops the loop,
                // they keep whatever was added up to that point.
                Topics = new Dictionary<string, List<string>>();
                Methods = new Dictionary<string, Tuple<string, string, string, string>>();
                Dictionary<string, string> dictionaryTopic = new Dictionary<string, string>();
                // The topic lookup below takes the first key that prefixes the member name, so
                // specific namespaces come before their parents and "RENRENIA." comes last; this
                // relies on the keys being enumerated in the order they were added.
                if (library == "RENRENIA")
                {
                    dictionaryTopic.Add("RENRENIA.api.", "API services");
                    dictionaryTopic.Add("RENRENIA.corpus.compilation.", "Corpus compilation");
                    dictionaryTopic.Add("RENRENIA.corpus.preprocessing.", "Corpus pre-processing");
                    dictionaryTopic.Add("RENRENIA.corpus.processing.", "Corpus processing");
                    dictionaryTopic.Add("RENRENIA.data.network.", "Data: graph");
                    dictionaryTopic.Add("RENRENIA.data.neural.", "Data: neural network");
                    dictionaryTopic.Add("RENRENIA.data.", "Data");
                    dictionaryTopic.Add("RENRENIA.discourse.", "Discourse analysis");
                    dictionaryTopic.Add("RENRENIA.evaluation.", "Evaluation");
                    dictionaryTopic.Add("RENRENIA.mining.rulelearning.", "Mining: association rule learning");
                    dictionaryTopic.Add("RENRENIA.mining.classification.", "Mining: classification");
                    dictionaryTopic.Add("RENRENIA.mining.clustering.", "Mining: clustering");
                    dictionaryTopic.Add("RENRENIA.mining.topicmodel.", "Mining: topic modeling");
                    dictionaryTopic.Add("RENRENIA.neuralnet.", "Neural network");
                    dictionaryTopic.Add("RENRENIA.statistics.", "Statistics");
                    dictionaryTopic.Add("RENRENIA.", "Editor");
                }
                else if (library == "LocalAI")
                {
                    dictionaryTopic.Add("LocalAI.Linguistics", "Linguistics");
                    dictionaryTopic.Add("LocalAI.", "Transfer learning");
                }

                XmlDocument xmldoc = new XmlDocument();
                // A missing or malformed file goes to the general catch, which shows only the
                // generic load error.
                string path = Application.StartupPath + @"\" + library + ".xml";
                xmldoc.Load(path);

                XmlNodeList xmlNodes = xmldoc.SelectNodes("/doc/members/member");

                foreach (XmlNode xmlNode in xmlNodes)
                {
                    string method = "";
                    string codePath = "";
                    string description = "";

                    StringBuilder sbParameters = new StringBuilder();

                    Dictionary<string, List<string>> outClause = new Dictionary<string, List<string>>();

                    string name = xmlNode.Attributes["name"].Value;
                    // Only method members ("M:" prefix) are read; type, property and field entries
                    // are skipped.
                    if (name.Substring(0, 2) == "M:")
                    {
                        foreach (XmlNode xmlChild in xmlNode.ChildNodes)
                        {
                            // The displayed signature and dictionary key come from the <c> text,
                            // not from the name attribute.
                            if (xmlChild.Name == "c")
                                method = xmlChild.InnerText;
                            if (xmlChild.Name == "code")
                                codePath = xmlChild.InnerText;
                            else if (xmlChild.Name == "param")
                            {
                                string op = "- ";
                                // A parameter whose text begins with "Returns" is treated as an
                                // out parameter and marked "*** ". Its out clause is searched in
                                // `method`, so the <c> child must appear before such a <param>.
                                if (xmlChild.InnerText.StartsWith("Returns"))
                                    op = "*** ";
                                sbParameters.AppendLine(op + xmlChild.Attributes["name"].Value + ": " + xmlChild.InnerText);

                                // check which are out parameters (for those which have "out" clause)
                                if (op == "*** ")
                                {
                                    // For parameter "result" in "Run(string text, out List<string>
                                    // result)", this matches ", out List<string> result)".
                                    Regex rxOut = new Regex(@"[,(]\s*out\s((?!out).)*\s" + xmlChild.Attributes["name"].Value + @"[,)]");
                                    var matches = rxOut.Match(method);
                                    if (matches.Success)
                                    {
                                        // Continuing the example, dropping the first and last
                                        // characters, removing the name and "out ", then trimming
                                        // leaves "List<string>" as the key that groups out
                                        // parameters of the same type.
                                        string castType = matches.Value.Substring(1, matches.Value.Length - 2).Replace(xmlChild.Attributes["name"].Value, "").Replace("out ", "").Trim();
                                        if (!outClause.ContainsKey(castType))
                                            outClause.Add(castType, new List<string>());
                                        List<string> parameters = outClause[castType];
                                        parameters.Add(xmlChild.Attributes["name"].Value);
                                        outClause[castType] = parameters;
                                    }
                                    else
                                        throw new ArgumentException("There was a problem with the parameter '" + xmlChild.Attributes["name"].Value + "' in the method " + method + ".");
                                }
                            }
                            else if (xmlChild.Name == "summary")
                                description += xmlChild.InnerText + Environment.NewLine;
                        }

                        // check whether we want to show the method (filter)
                        bool showMethod = true;
                        // A non-empty filter keeps a method when the signature, summary or
                        // parameter text contains it, ignoring case. With no filter, methods that
                        // have no summary are hidden.
                        if (filter != null && filter != "")
                        {
                            showMethod = false;
                            string[] fields = new string[] { method, description, sbParameters.ToString() };
                            foreach (string field in fields)
                            {
                                if (field.ToLower().Contains(filter.ToLower()))
                                {
                                    showMethod = true;
                                    break;
                                }
                            }
                        }
                        else if (description == "")
                            showMethod = false;

                        if (showMethod)
                        {
                            // A repeated signature stops the whole load. The topic list is cleared
                            // and the ArgumentException handler shows the message.
                            if (Methods.ContainsKey(method))
                            {
                                lbTopics.Items.Clear();
                                throw new ArgumentException("The method " + method + " is duplicated.");
                            }
                            // A method whose name matches no prefix is still added to Methods, but
                            // it appears in no topic and so cannot be reached through the lists.
                            foreach (string dictionaryKey in dictionaryTopic.Keys)
                            {
                                if (name.StartsWith("M:" + dictionaryKey))
                                {
                                    if (!Topics.ContainsKey(dictionaryTopic[dictionaryKey]))
                                        Topics.Add(dictionaryTopic[dictionaryKey], new List<string>());
                                    List<string> methods = Topics[dictionaryTopic[dictionaryKey]];
                                    methods.Add(method);
                                    Topics[dictionaryTopic[dictionaryKey]] = methods;
                                    break;
                                }
                            }

                            StringBuilder sbOut = new StringBuilder();
                            foreach (string castType in outClause.Keys.ToList())
                            {
                                string s = "";
                                foreach (string p in outClause[castType])
                                    s = s + p + ", ";
                                // For parameters a and b, s is "a, b, "; trimming gives "a, b,"
                                // and removing the last character yields the line "List<string> a,
                                // b;".
                                sbOut.AppendLine(castType + " " + s.Trim().Remove(s.Trim().Length - 1) + ";");
                            }

                            Methods.Add(method, new Tuple<string, string, string, string>(description, sbOut.ToString(), sbParameters.ToString(), codePath));
                        }
                    }
                }

                // populate topics
                lbTopics.Items.Clear();
                // Topics are listed only after every member has parsed without an exception;
                // lbTopics is Sorted, so they appear alphabetically.
                foreach (string t in Topics.Keys)
                    lbTopics.Items.Add(t);
            }
            catch (ArgumentException ex)
            {
                // Resets the cursor in case a caller set a wait cursor before loading.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, ex.Message, @"ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, @"There was an error when loading the methods.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
