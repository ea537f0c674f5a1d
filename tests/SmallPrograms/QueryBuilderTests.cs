/*
 * Drives the demo program's Main and Assistant forms through reflection. makeData writes a small
 * set of tab-separated datasets and a copy of the schema grammar into a new folder, and that
 * folder is stored in Program.appDirectory before any form is built. LoadDataAsync must then
 * finish, with the message loop pumped, before any handler is clicked. Handlers are invoked by
 * name with the form as sender, and results are read from text boxes and labels fetched by field
 * name. MessageBoxCloser runs alongside on a timer, closing message boxes and recording their text
 * in a list the tests check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TexMiLAB.Tests.SmallPrograms
{
    public class QueryBuilderTests
    {
        /// <summary>
        /// Covers private and public, instance and static members, so one set of flags finds both
        /// designer fields and event handlers; a name that matches nothing makes GetField or
        /// GetMethod return null, and the helpers below then throw NullReferenceException.
        /// </summary>
        private static readonly BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The cast throws InvalidCastException if T is not the field's actual type.
        /// </summary>
        private static T control<T>(Form form, string name) => (T)form.GetType().GetField(name, all).GetValue(form);

        /// <summary>
        /// Exceptions thrown inside the invoked method arrive wrapped in TargetInvocationException;
        /// a void method returns null, while LoadDataAsync returns its Task.
        /// </summary>
        private static object call(object form, string method, params object[] args) => form.GetType().GetMethod(method, all).Invoke(form, args);

        /// <summary>
        /// Runs the handler synchronously with the usual (sender, EventArgs) pair, whether or not
        /// the control is enabled or visible.
        /// </summary>
        private static void click(Form form, string handler) => call(form, handler, form, EventArgs.Empty);

        // A small WordNet world: dog with hyponyms (puppy, hound, beagle under hound, toy_dog far away), walk with a
        // hyponym (stroll) and a sub-event (step, hardly associated with dog), the common synset animal, and pet as a paraphrase of dog.
        private static string makeData()
        {
            string app = TestFolder.Create();
            // Every file is written in ISO-8859-1; all the data below is ASCII, so the encoding
            // only matters if non-ASCII words are added.
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            // Paths are relative to app, and parent folders are created first; lines are joined
            // with "\n" and a final newline is added, whatever the platform.
            void write(string path, params string[] lines)
            {
                string file = Path.Combine(app, path);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, string.Join("\n", lines) + "\n", latin1);
            }
            // Ten four-dimensional vectors keyed by the synsets eng.csv gives to dog, puppy,
            // hound, beagle, toy_dog, pet, animal, walk, stroll and step; canine's synset gets no
            // vector.
            var vectors = new Dictionary<string, string>
            {
                ["102084071"] = "1.0 0.3 0.3 0.2", ["102085374"] = "0.9 0.3 0.2 0.6", ["102087551"] = "0.8 0.1 0.5 -0.3",
                ["102088839"] = "0.7 0.1 0.4 -0.5", ["102110341"] = "0.1 0.2 -0.5 0.6", ["101317541"] = "0.8 0.7 0.2 0.3",
                ["100015388"] = "0.7 0.7 0.1 0.1", ["201904930"] = "0.3 0.1 1.0 0.0", ["201912159"] = "0.3 0.0 0.9 0.4",
                ["201911888"] = "-0.2 0.0 0.8 -0.5",
            };
            // One tab-separated key and value; the resources path is relative to the app folder.
            write("QueryBuilder_settings.txt", "resources_path\tresources\\");
            // The header line "10 4" gives the vector count and dimension; it is computed from
            // vectors, so it stays right if entries are added.
            write("resources/datasets/lesslex/lesslex_wn.txt", new[] { vectors.Count + " 4" }.Concat(vectors.Select(v => v.Key + " " + v.Value)).ToArray());
            // Lists the same keys under a "synset" header, in the dictionary's enumeration order.
            write("resources/datasets/lesslex/synsets.csv", new[] { "synset" }.Concat(vectors.Keys).ToArray());
            // canine's synset 102083346 appears here and in wordnet_rels.csv, but it has no
            // vector.
            write("resources/datasets/wordnet/eng.csv", "word\tsynset", "dog\t102084071", "domestic_dog\t102084071", "puppy\t102085374", "hound\t102087551",
                "beagle\t102088839", "toy_dog\t102110341", "canine\t102083346", "pet\t101317541", "animal\t100015388", "walk\t201904930", "stroll\t201912159", "step\t201911888");
            write("resources/datasets/wordnet/spa.csv", "word\tsynset", "perro\t102084071", "cachorro\t102085374", "caminar\t201904930");
            // Columns are lemma, category and count; domestic's count of 1 is the one the test's
            // domestic_dog assertion leans on.
            write("resources/datasets/frequency/eng_lemma_freq.csv", "lemma\tcat\tfreq", "dog\tn\t120", "domestic\tn\t1", "puppy\tn\t30", "hound\tn\t12",
                "beagle\tn\t3", "toy\tn\t20", "canine\tn\t25", "pet\tn\t40", "animal\tn\t150", "walk\tv\t80", "stroll\tv\t6", "step\tv\t50");
            // Only perro has a Spanish frequency.
            write("resources/datasets/frequency/spa_lemma_freq.csv", "lemma\tcat\tfreq", "perro\tn\t100");
            // Lists animal's synset as common.
            write("data/common_synsets.csv", "synset", "100001740", "100015388");
            // Each row links two synsets with a score; dog's rows reach puppy, hound, toy_dog, pet
            // and canine, and hound's row reaches beagle, so beagle is two links from dog.
            write("data/wordnet_rels.csv", "relation\tsynset1\tsynset2\tscore", "12\t102084071\t102085374\t0.9", "12\t102084071\t102087551\t0.8",
                "12\t102087551\t102088839\t0.7", "12\t102084071\t102110341\t0.5", "12\t201904930\t201912159\t0.8", "19\t201904930\t201911888\t0.7",
                "64\t102084071\t101317541\t0.5", "64\t102084071\t102083346\t0.85");
            // A single row for dog, with space-separated synset-score pairs joined by a hyphen;
            // pet's 0.78 is the score asserted in its profile line.
            write("data/paraphrases.csv", "synset\tparaphrases", "102084071\t101317541-0.78 201904930-0.9 100015388-0.95");
            // the program's own schema grammar
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until an ancestor holds the grammar; if none does,
            // the walk reaches the root and Path throws instead of looping forever.
            while (!File.Exists(Path.Combine(folder, "004_Applications", "data", "ProblemScheme.egt")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            // Goes into the same data folder as the generated CSVs.
            File.Copy(Path.Combine(folder, "004_Applications", "data", "ProblemScheme.egt"), Path.Combine(app, "data", "ProblemScheme.egt"));
            return app;
        }

        [Fact]
        public void BuildsProfilesAndLexicalContextsFromSchemaFiltersThemAndAssistantWritesSchema()
        {
            string app = makeData();
            // appDirectory is a public static field set before Main is constructed, so the loading
            // reads the test folder.
            Type program = typeof(demo.Main).Assembly.GetType("demo.Program");
            program.GetField("appDirectory").SetValue(null, app);

            var errors = new List<string>();
            // The closer starts before the form and is disposed after it, because nested usings
            // dispose in reverse, so message boxes shown while the form closes are still caught.
            using (var closer = MessageBoxCloser.Start(errors))
            using (var main = new demo.Main())
            {
                // the Shown handler's loading, with the window's message loop running until it ends
                var loading = (Task)call(main, "LoadDataAsync");
                // DoEvents keeps the UI message loop running, so continuations posted back to this
                // thread can run; blocking on the task could hang if LoadDataAsync resumes on the
                // UI thread.
                while (!loading.IsCompleted)
                    Application.DoEvents();
                // A faulted task exposes an AggregateException here; null means the loading did
                // not fail.
                Assert.Null(loading.Exception);

                // #1 conceptual profiles
                var input = control<TextBox>(main, "txtInput");
                var output = control<TextBox>(main, "txtOutput");
                // A function name, a colon, then word-synset terms combined with & and | and
                // grouped with parentheses.
                input.Text = "$describe : (dog-102084071 & (walk-201904930 | step-201911888))";
                click(main, "btProfiles_Click");
                // The text is captured now because later clicks overwrite the same box.
                string profiles = output.Text;
                // An empty list means no message box opened during the click.
                Assert.Empty(errors);
                // Whole lines are matched literally, so any change to the score format or the
                // bracket layout breaks these assertions.
                Assert.Contains("[102084071, 1, W] dog", profiles);             // domestic_dog is rare in the corpus
                Assert.Contains("[102085374, 0.929, W] puppy", profiles);
                Assert.Contains("beagle", profiles);                            // hyponym of a hyponym
                Assert.DoesNotContain("toy_dog", profiles);                     // below the similarity threshold
                Assert.Contains("[101317541, 0.78, P] pet", profiles);           // paraphrase; walk has another head
                Assert.Contains("[102083346, 0.85, W] canine", profiles);       // the second synset related to dog
                Assert.Contains("[201911888, 0.732, W] step", profiles);         // sub-event of walk
                Assert.DoesNotContain("animal", profiles);                      // a common synset, though a close paraphrase

                // #2 lexical contexts
                click(main, "btContexts_Click");
                Assert.Empty(errors);
                // With StringSplitOptions.None, a trailing newline would add an empty last entry,
                // and the label check below would then fail by one; the output must end without a
                // newline.
                string[] contexts = output.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Contains("dog walk", contexts);
                Assert.Contains("puppy stroll", contexts);
                Assert.Contains("hound step", contexts);
                Assert.DoesNotContain("dog step", contexts);                    // not associated enough
                Assert.Equal($"{contexts.Length} lexical contexts", control<Label>(main, "lbNumLexicalContexts").Text);

                // filter
                control<TextBox>(main, "txtFilter").Text = "STEP";
                click(main, "btFilter_Click");
                Assert.DoesNotContain("step", output.Text);
                Assert.Contains("puppy stroll", output.Text);

                // assistant: synsets of a word, a schema joined with one operator, checked with the grammar, handed to the main window
                using (var assistant = new demo.Assistant())
                {
                    assistant.Owner = main;
                    control<TextBox>(assistant, "txtWord").Text = "hound";
                    click(assistant, "btSearch_Click");
                    var synsets = control<ListBox>(assistant, "lstSynsets");
                    // Entries are word-synset, two spaces, then the word in parentheses.
                    Assert.Equal("hound-102087551  (hound)", synsets.Items[0]);
                    synsets.SelectedIndex = 0;
                    click(assistant, "btAdd_Click");
                    control<TextBox>(assistant, "txtWord").Text = "stroll";
                    click(assistant, "btSearch_Click");
                    synsets.SelectedIndex = 0;
                    click(assistant, "btAdd_Click");
                    // The schema is read only after both the operator and the function name are
                    // set.
                    control<ComboBox>(assistant, "cbOperator").SelectedItem = "|";
                    control<TextBox>(assistant, "txtFunction").Text = "$describe";
                    var schema = control<TextBox>(assistant, "txtSchema");
                    Assert.Equal("$describe : (hound-102087551 | stroll-201912159)", schema.Text);

                    // & and | mixed at one level without parentheses are rejected by the grammar
                    // check.
                    schema.Text = "$describe : (hound-102087551 | stroll-201912159 & dog-102084071)";   // operators mixed without parentheses
                    click(assistant, "btCheck_Click");
                    Assert.Equal("The schema is not well formed.", control<Label>(assistant, "lbCheck").Text);

                    // P-Rex-000000001 appears in no dataset and has a hyphen inside the word, yet
                    // it passes, so the check is syntactic.
                    schema.Text = "$describe : (hound-102087551 | (stroll-201912159 & P-Rex-000000001))";
                    click(assistant, "btCheck_Click");
                    Assert.Equal("The schema is well formed.", control<Label>(assistant, "lbCheck").Text);
                    // Copies the Assistant's schema text into the owner's txtInput.
                    click(assistant, "btUse_Click");
                    Assert.Equal(schema.Text, input.Text);
                }
                Assert.Empty(errors);
            }
        }
        [Fact]
        public void ProfilesWarnAboutSynsetsOutsideTheDataAndRefuseShortSynsets()
        {
            string app = makeData();
            // Each test sets the static field again, since it persists across tests in the same
            // process.
            typeof(demo.Main).Assembly.GetType("demo.Program").GetField("appDirectory").SetValue(null, app);

            var errors = new List<string>();
            using (var closer = MessageBoxCloser.Start(errors))
            using (var main = new demo.Main())
            {
                var loading = (Task)call(main, "LoadDataAsync");
                while (!loading.IsCompleted)
                    Application.DoEvents();

                var input = control<TextBox>(main, "txtInput");
                var output = control<TextBox>(main, "txtOutput");
                // animal's synset is listed as common, and cat's synset 102121620 appears in no
                // file.
                input.Text = "(animal-100015388 | cat-102121620)";
                click(main, "btProfiles_Click");
                Assert.Empty(errors);
                // These problems are not message boxes: they are written into the output as one
                // block, one line each, in this order.
                Assert.Contains("WARNING!!!" + Environment.NewLine + "The synset 100015388 is a common WordNet synset." + Environment.NewLine +
                    "The synset 102121620 does not have a LessLex embedding." + Environment.NewLine + "The synset 102121620 does not exist in WordNet.", output.Text);

                // A synset of seven digits is refused with a message box instead of a warning.
                input.Text = "(dog-102084071 | cat-1021216)";
                click(main, "btProfiles_Click");
                // The closer records caption + ": " + text, so this entry means a box captioned
                // "ERROR" whose text begins "Error:".
                Assert.Equal(new[] { "ERROR: Error: The synset 1021216 does not have 9 digits." }, errors);
            }
        }
    }

    /// <summary>
    /// Closes message boxes that a handler opens (they would wait for a click), keeping their text.
    /// </summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it runs inside the message box's own modal
        /// loop while the handler is blocked in Show.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        /// <summary>
        /// The timer starts right away, and messages is shared with the caller, which reads it
        /// after each click.
        /// </summary>
        public static MessageBoxCloser Start(List<string> messages)
        {
            var closer = new MessageBoxCloser();
            closer.timer.Tick += (s, e) =>
            {
                // Matches every form whose type name contains "MessageBox"; ToList takes a
                // snapshot, because Close changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // The null-conditional means a form without that field is still closed,
                    // recorded as "caption: " with no text.
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                    messages.Add(form.Text + ": " + text);
                    form.Close();
                }
            };
            closer.timer.Start();
            return closer;
        }

        public void Dispose()
        {
            // Stopping before Dispose ensures no further tick runs.
            timer.Stop();
            timer.Dispose();
        }
    }
}
