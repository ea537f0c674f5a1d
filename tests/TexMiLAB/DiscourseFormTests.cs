/*
 * Drives the discourse-analysis window directly on the UI thread, with project and resource
 * folders set by FormDriver helpers and prompts answered by ModalAnswers. The main test makes a
 * project from one speech file and sets language-model and OpenAlex credentials. It runs the
 * background, thematic and twelve linguistic-feature analyses by selecting a tree node and
 * pressing the analyse button, then checks the reports and quantitative tables. It reopens the
 * project, then builds and loads a knowledge base from a folder that rag writes and runs two
 * analyses again. The two shorter tests share onNewProject's setup: one uploads a folder of
 * documents, and one checks that the thematic step refuses to run before the background step.
 */
extern alias texmilab;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TexMiLAB.Tests.LocalAI;
using TexMiLAB.Tests.Services;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormDriver;
using Credentials = texmilab::TexMiLAB.Transfer.LLM_credentials;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Discourse Analysis, constructed directly (the main window opens it only on one network card, a check that stays):
    /// a project made from a discourse, its text, the credentials, the background, thematic and every linguistic feature
    /// analysis with their reports, the project loaded again, a RAG knowledge base created and loaded, and the number of
    /// examples chosen; the LLM, OpenAlex and UDPipe are the stand-in server, the embeddings the stand-in E5 model.
    /// </summary>
    public class DiscourseFormTests
    {
        /// <summary>
        /// The speech holds modal verbs, negations, pronouns, a numeral, a present perfect ("has
        /// approved") and three passives ("were ignored", "was taken", "was written"), which the
        /// voice and tense assertions later look for.
        /// </summary>
        const string Discourse =
            "We must protect our workers. They said the reform is not fair, and we will not accept it. " +
            "The government has approved a very large reduction of 3 million euros in public health. " +
            "Our families are worried, and the unions were ignored by the ministry. " +
            "We should defend the hospitals, because the decision was taken without any negotiation. " +
            "People can not believe it: the reform is a terrible crisis, and the workers are not happy. " +
            "The report was written by the government.";

        /// <summary>
        /// Writes a knowledge-base folder: four background files, two situational files, and three
        /// tab-separated tables. Each marker row points by id at a text and a macroframe that exist
        /// in the other two tables. Here marker 1 ("must") ties text 1 to the Duty frame.
        /// </summary>
        static void rag(string folder)
        {
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "economic", "historical", "political", "social" })
                File.WriteAllText(Path.Combine(folder, "background_" + name + ".txt"), "The " + name + " context of public health.");
            File.WriteAllText(Path.Combine(folder, "situational_actors.txt"), "Unions, workers and the ministry.");
            File.WriteAllText(Path.Combine(folder, "situational_events.txt"), "A strike against the health reform.");
            File.WriteAllText(Path.Combine(folder, "macroframes.csv"),
                "macroframe_id\tname\tinterpretation\n1\tConflict\tSociety is split into opposed groups.\n2\tDuty\tActions are presented as obligations.\n");
            File.WriteAllText(Path.Combine(folder, "texts.csv"),
                "text_id\ttext\n1\tWe must fight for our rights.\n2\tThey never listen to us.\n");
            File.WriteAllText(Path.Combine(folder, "markers.csv"),
                "marker_id\ttext_id\tmacroframe_id\tmarker\n1\t1\t2\tmust\n2\t2\t1\tthey\n3\t2\t1\tus\n");
        }

        /// <summary>
        /// If the step throws, the error is rethrown with the node's text in front, so a failure
        /// inside the feature loop names the feature. A name Find does not know leaves no node
        /// selected.
        /// </summary>
        static void analyse(object form, TreeView tree, string node)
        {
            tree.SelectedNode = Find(tree.Nodes, node);
            try { Press(form, "btAnalyse_Click"); }
            catch (Exception e) { throw new Exception(node + ": " + e.Message, e); }
        }

        /// <summary>
        /// Depth-first search that checks each node before its children and returns the first node
        /// whose text matches, or null when none does.
        /// </summary>
        static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode inner = Find(n.Nodes, text);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void AnalysesADiscourse_WithAndWithoutAKnowledgeBase()
        {
            // Unlike onNewProject, the shipped resources are copied to the path the model-folder
            // fixture provides, not to a fresh temporary folder.
            string resources = StandInModelFolder.ResourcesPath;
            CopyShippedResources(resources);
            string project = NewProject();
            UseFolders(project, resources);
            string input = Path.Combine(TestFolder.Create(), "speech.txt");
            File.WriteAllText(input, Discourse);
            string ragFolder = Path.Combine(TestFolder.Create(), "rag");
            rag(ragFolder);
            // Started before the form exists, so every analysis below can reach it.
            StandIn.Start();

            // Every analysis file lands under this folder: Text.txt, settings.txt, reports and
            // quantitative tables.
            string analysis = Path.Combine(project, "discourse_analysis");
            string[] features = { "Emotion", "Evaluative lexis", "Intensifier", "Lexical repetition", "Nominalisation", "Numeral",
                                  "Modality", "Negation", "Pronoun", "Tense", "Type of process", "Voice" };
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.DiscourseAnalysis();
                form.Show();
                Application.DoEvents();
                var tree = Get<TreeView>(form, "tree");
                // The third top-level node holds branches whose children are the features. Both
                // sides are sorted, so only the set of twelve names is compared, not the tree
                // order.
                Assert.Equal(features.OrderBy(f => f), tree.Nodes[2].Nodes.Cast<TreeNode>().SelectMany(b => b.Nodes.Cast<TreeNode>()).Select(n => n.Text).OrderBy(f => f));

                using (var answers = new ModalAnswers())
                {
                    // the project, made from one discourse file
                    Get<Control>(form, "txtDescription").Text = "How the unions speak about the health reform";
                    Get<Control>(form, "txtDomain").Text = "public health";
                    answers.QueuePath(input);
                    Press(form, "btSearch_Click");
                    // Searching copies the chosen file's text into the project and records the
                    // domain as "Domain=public health" in settings.txt.
                    Assert.Equal(Discourse, File.ReadAllText(Path.Combine(analysis, "Text.txt")));
                    Assert.Contains("Domain=public health", File.ReadAllText(Path.Combine(analysis, "settings.txt")));
                    Press(form, "btView_Click");
                    // The view window's text is recorded by ModalAnswers, so the last recorded
                    // window holds the discourse.
                    Assert.Contains(Discourse, answers.Windows.Last());

                    // credentials: what the credentials dialog hands back
                    form.setCredentials(new Credentials("Mistral") { Model = "mistral-small", ApiKey = "key" });
                    Get<RadioButton>(form, "rbOpenAlex").Checked = true;
                    form.setCredentials(new Credentials("OpenAlex") { Model = "OpenAlex", ApiKey = "me@example.org" });
                    Assert.True(Get<Control>(form, "tickLLM").Visible && Get<Control>(form, "tickOpenAlex").Visible);

                    // background, thematic and each linguistic feature, each with its report
                    analyse(form, tree, "Background Analysis");
                    analyse(form, tree, "Thematic Analysis");
                    foreach (string feature in features)
                        analyse(form, tree, feature);
                    // Report names are the feature names lower-cased with spaces turned to
                    // underscores; for example "Type of process" becomes
                    // reports/type_of_process.txt.
                    foreach (string report in new[] { "background", "thematic" }.Concat(features.Select(f => f.ToLower().Replace(" ", "_"))))
                        Assert.True(File.Exists(Path.Combine(analysis, "reports", report + ".txt")), report);
                    Assert.Contains("Report of the Linguistic Analysis: MODALITY", File.ReadAllText(Path.Combine(analysis, "reports", "modality.txt")));
                    string voice = File.ReadAllText(Path.Combine(analysis, "quantitative", "voice.csv"));
                    // Passives are listed as lemmatised phrases, so "were ignored" appears as "be
                    // ignored" labelled passive.
                    foreach (string passive in new[] { "be ignored\tpassive", "be taken\tpassive", "be written\tpassive" })
                        Assert.Contains(passive, voice);
                    string tense = File.ReadAllText(Path.Combine(analysis, "quantitative", "tense.csv"));
                    // "has approved" is counted once as "have approve" in the past. The second
                    // check refuses a stemmed "approv" as an entry of its own.
                    Assert.Contains("have approve\tpast\t1\t", tense);
                    Assert.DoesNotContain("approv\t", tense);
                    // One success message per analysis: 2 + 12 = 14.
                    Assert.Equal(2 + features.Length, answers.Messages.Count(m => m.Contains("The task was SUCCESSFULLY DONE")));

                    // The report shown follows the output group's caption, so setting it to
                    // "Output: Modality" selects the modality report.
                    Get<Control>(form, "groupOutput").Text = "Output: Modality";
                    Press(form, "btViewReport_Click");
                    Assert.Contains("Report of the Linguistic Analysis: MODALITY", answers.Windows.Last());

                    // the project loaded again: its finished analyses are marked
                    var reopened = new texmilab::TexMiLAB.DiscourseAnalysis();
                    reopened.Show();
                    // WithProjectFolder answers the folder prompt with the analysis folder, so the
                    // reopened form loads the same project.
                    WithProjectFolder(analysis, () => Press(reopened, "loadProjectToolStripMenuItem_Click"));
                    Assert.Equal("public health", Get<Control>(reopened, "txtDomain").Text);
                    // A finished analysis is shown in red on reload.
                    Assert.Equal(System.Drawing.Color.Red, Find(Get<TreeView>(reopened, "tree").Nodes, "Pronoun").ForeColor);
                    reopened.Dispose();

                    // a knowledge base: created (markers indexed with E5), loaded, one example per marker
                    WithProjectFolder(ragFolder, () => Press(form, "createKBToolStripMenuItem_Click"));
                    Assert.Contains("The vector store has been saved", answers.Messages.Last());
                    Assert.Equal("vector_id\tmarker_id", File.ReadAllLines(Path.Combine(ragFolder, "vector_store", "marker_id_mapping.csv"))[0]);
                    WithProjectFolder(ragFolder, () => Press(form, "loadKBToolStripMenuItem_Click"));
                    Assert.Contains("Remember to select the number of examples", answers.Messages.Last());
                    // The shared handler reads the example count from the menu item passed as
                    // sender; one example gives the label "KB [1 examples]".
                    Press(form, "exampleToolStripMenuItem_Click", Get<ToolStripMenuItem>(form, "oneExampleToolStripMenuItem"));
                    Assert.Equal("KB [1 examples]", Get<Control>(form, "lbKnowledgeBase").Text);

                    analyse(form, tree, "Background Analysis");
                    analyse(form, tree, "Pronoun");
                    // With a knowledge base loaded, the background report goes under reports/RAG
                    // and uses the background files. The plain report from the first run stays
                    // unchanged.
                    Assert.Contains("The historical context of public health.", File.ReadAllText(Path.Combine(analysis, "reports", "RAG", "background.txt")));
                    Assert.DoesNotContain("The historical context of public health.", File.ReadAllText(Path.Combine(analysis, "reports", "background.txt")));
                    // Feature reports made with a knowledge base go under a folder named after the
                    // example count, here RAG/1.
                    Assert.True(File.Exists(Path.Combine(analysis, "reports", "RAG", "1", "pronoun.txt")));
                    // Both casings are checked, unlike the "rror" test in the data-processing
                    // tests.
                    Assert.DoesNotContain(answers.Messages, m => m.Contains("ERROR") || m.Contains("error"));
                }
                form.Dispose();
            });
        }

        /// <summary>Discourse Analysis on a new project with the shipped resources, its description and domain filled in.</summary>
        static void onNewProject(Action<string> prepare, Action<texmilab::TexMiLAB.DiscourseAnalysis, ModalAnswers> action)
        {
            // Each call gets its own resources folder, so the shorter tests share no files.
            string resources = Path.Combine(TestFolder.Create(), "resources");
            CopyShippedResources(resources);
            string project = NewProject();
            UseFolders(project, resources);
            // prepare receives the project path and runs before the form is built, so any files it
            // writes exist when the form searches.
            prepare(project);
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.DiscourseAnalysis();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    Get<Control>(form, "txtDescription").Text = "Unions and the reform";
                    Get<Control>(form, "txtDomain").Text = "public health";
                    // action runs inside the ModalAnswers scope, so every dialog it triggers is
                    // answered or recorded before the form is disposed.
                    action(form, answers);
                }
                form.Dispose();
            });
        }

        [Fact]
        public void View_ShowsAfterAFolderOfDocumentsIsUploaded_AsWhenTheProjectIsLoaded()
        {
            // The Text.txt path can only be built inside prepare, where the project path is known.
            string text = null;
            onNewProject(project =>
            {
                File.WriteAllText(Path.Combine(project, "a.txt"), "We must protect our workers.");
                File.WriteAllText(Path.Combine(project, "b.txt"), "The reform is not fair.");
                text = Path.Combine(project, "discourse_analysis", "Text.txt");
            }, (form, answers) =>
            {
                // Index 1 makes the search ask for a folder instead of a file.
                Get<ComboBox>(form, "listType").SelectedIndex = 1;
                Press(form, "btSearch_Click");    // the folder dialog starts in the project folder, which is accepted
                // Only the first file's sentence is checked; Text.txt may hold more.
                Assert.Contains("We must protect our workers.", File.ReadAllText(text));
                Assert.True(Get<Control>(form, "btView").Visible);
            });
        }

        [Fact]
        public void ThematicAnalysis_NeedsTheBackgroundAnalysisFirst()
        {
            string input = Path.Combine(TestFolder.Create(), "speech.txt");
            // The speech is written outside the project, so the search copies it in.
            onNewProject(project => File.WriteAllText(input, Discourse), (form, answers) =>
            {
                answers.QueuePath(input);
                Press(form, "btSearch_Click");
                form.setCredentials(new Credentials("Mistral") { Model = "mistral-small", ApiKey = "key" });
                Get<RadioButton>(form, "rbOpenAlex").Checked = true;
                form.setCredentials(new Credentials("OpenAlex") { Model = "OpenAlex", ApiKey = "me@example.org" });

                var tree = Get<TreeView>(form, "tree");
                // Thematic Analysis is selected without a background run, so the form answers with
                // its refusal.
                tree.SelectedNode = Find(tree.Nodes, "Thematic Analysis");
                Press(form, "btAnalyse_Click");
                Assert.Equal("The Background Analysis should already have been performed.", answers.Messages.Last());
            });
        }
    }
}
