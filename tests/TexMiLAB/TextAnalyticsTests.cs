extern alias texmilab;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TexMiLAB.Tests.Services;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using NLProcess = texmilab::TexMiLAB.Preprocessing.NLProcess;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Pre-processing / Text Analytics and NLP (NLProcess) driven through its own handlers, on a corpus the tests write,
    /// with the program's resources, stand-in ONNX models and the stand-in web services.
    /// </summary>
    public class TextAnalyticsTests
    {
        /// <summary>
        /// "city" occurs three times, which gives the three concordances and "city\t3"; "may",
        /// "their", "John Smith" and "London" feed the feature and entity checks.
        /// </summary>
        internal const string English =
            "The government announced a new plan to fight the crisis in the city. " +
            "The bank gave a loan to many people who need money for their house. " +
            "People believe the report may be important for the economy and the city. " +
            "The river water near the city was clean and beautiful. John Smith works for Google in London.";

        /// <summary>
        /// Five English documents; with the Spanish line after them, language filtering must keep
        /// exactly these five.
        /// </summary>
        static readonly string[] EnglishLines =
        {
            "The government announced a new plan to fight the economic crisis in the city.",
            "The bank gave a loan to many people who need money for a new house.",
            "People believe the government report is important for the economy of the city.",
            "The river water near the city was clean and the people were happy.",
            "The bank said the crisis was a terrible problem for the economy and for the people.",
        };

        const string Spanish = "El gobierno anunció un nuevo plan para combatir la crisis económica de la ciudad y de las personas.";

        [Fact]
        public void TextAnalytics_ViewTasksOnOneDocument_ShowTheirResultsAndSave()
        {
            Setup(out string project, out string input, English);
            UiThread.Run(() =>
            {
                NLProcess form = Open(input, 0);

                // KWIC concordancer: the viewer gets the documents and finds the word in context
                int concordances = -1;
                FormHook.WhenShown<texmilab::TexMiLAB.Preprocessing.ViewerConcordance>(viewer =>
                {
                    UiThread.Get<Control>(viewer, "txtQuery").Text = "city";
                    UiThread.Call(viewer, "btSearch_Click");
                    concordances = ((System.Data.DataTable)UiThread.Get<DataGridView>(viewer, "gridResult").DataSource).Rows.Count;
                    viewer.Close();
                }, () => UiThread.Call(form, "btProcess_Click"));
                Assert.Equal(3, concordances);

                // Keyword recognition by frequency, its word cloud, its semantic analysis and the embeddings of the synsets
                Task(form, "Keyword Recognition");
                using (var answers = new ModalAnswers())
                {
                    UiThread.Call(form, "btProcess_Click");
                    string keywords = Result(form);
                    Assert.StartsWith("ngram\tscore", keywords);
                    Assert.Contains("city\t3", keywords);
                    // "the" must be left out of the keywords.
                    Assert.DoesNotContain("the\t", keywords);

                    UiThread.Call(form, "btViewCloud_Click");
                    Assert.Single(answers.Windows);

                    UiThread.Call(form, "btSemantics_Click");
                    Assert.Contains("synset", Result(form).Split('\n')[0]);
                    Assert.True(UiThread.Get<Control>(form, "btGetEmbeddings").Visible);
                    UiThread.Call(form, "btGetEmbeddings_Click");
                    string[] embeddings = File.ReadAllLines(Path.Combine(project, "embeddings.txt")).Where(l => l != "").ToArray();
                    // The first line is "<count> <dimension>": count equals the number of vector
                    // lines, and each vector line holds a word plus that many values.
                    Assert.Equal(int.Parse(embeddings[0].Split(' ')[0]), embeddings.Length - 1);
                    Assert.All(embeddings.Skip(1), l => Assert.Equal(embeddings[0].Split(' ')[1], (l.Split(' ').Length - 1).ToString()));
                    Assert.Contains(embeddings, l => l.StartsWith("bank "));

                    // Lemmatization (view) and the save of the result panel
                    Task(form, "Lemmatization");
                    UiThread.Call(form, "btProcess_Click");
                    Assert.Contains("announce", Result(form));
                    UiThread.Call(form, "btSave_Click");
                    Assert.Equal(Result(form).Trim(), File.ReadAllText(Path.Combine(project, "analytics.csv")).Trim());

                    // POS tagging with the local tagger
                    Task(form, "POS Tagging");
                    UiThread.Call(form, "btProcess_Click");
                    Assert.StartsWith("word\tlemma\tPOS", Result(form));
                    Assert.Contains("\tnoun\t", Result(form));

                    // Named entities with the transformer model (the stand-in plugin is installed in the resources)
                    Task(form, "Named Entity Recognition");
                    // Index 0 of the mode list is the transformer model.
                    UiThread.Get<ComboBox>(form, "listMode").SelectedIndex = 0;
                    Assert.Equal("Transformer", UiThread.Get<ComboBox>(form, "listMode").Text);
                    UiThread.Call(form, "btProcess_Click");
                    Assert.StartsWith("entity\ttype\tfrequency", Result(form));
                    Assert.Contains("London\tLOC", Result(form));
                    Assert.DoesNotContain(answers.Messages, m => m.Contains("rror"));
                }
                form.Close();
            });
        }

        [Fact]
        public void TextAnalytics_TasksOnSeveralDocuments_WeightCollocateFilterAndLemmatize()
        {
            Setup(out string project, out string input, string.Join(Environment.NewLine, EnglishLines.Concat(new[] { Spanish })));
            UiThread.Run(() =>
            {
                // Input type 1 with one document per line: six lines give the file counts below.
                NLProcess form = Open(input, 1);
                using (var answers = new ModalAnswers())
                {
                    // tf-idf keywords need several documents
                    Task(form, "Keyword Recognition");
                    UiThread.Get<ComboBox>(form, "listMeasures").SelectedIndex = 1;
                    Assert.Equal("0", UiThread.Get<Control>(form, "txtThreshold").Text);
                    UiThread.Call(form, "btProcess_Click");
                    Assert.StartsWith("ngram\tscore", Result(form));

                    // Collocations: the matrix fills the list of n-grams, then the collocates of one of them
                    Task(form, "Collocation Extraction");
                    UiThread.Call(form, "btProcess_Click");
                    ComboBox ngrams = UiThread.Get<ComboBox>(form, "listNgrams");
                    Assert.Contains("bank", ngrams.Items.Cast<object>().Select(o => o.ToString()));
                    ngrams.SelectedItem = "bank";
                    UiThread.Call(form, "btGetCollocates_Click");
                    Assert.Contains("loan", Result(form));

                    // Language-based filtering keeps the English documents only
                    Task(form, "Language-Based Filtering");
                    UiThread.Call(form, "btProcess_Click");
                    string output = Path.Combine(Path.GetDirectoryName(input), "output");
                    Assert.Equal(EnglishLines.Length, Directory.GetFiles(output).Length);
                    Assert.DoesNotContain(Directory.GetFiles(output), f => File.ReadAllText(f).Contains("gobierno"));
                    // Removed so the lemmatization count below sees only its own files.
                    Directory.Delete(output, true);

                    // Lemmatization, saved one file per document
                    Task(form, "Lemmatization");
                    UiThread.Get<ComboBox>(form, "listOutputAction").SelectedIndex = 1;
                    UiThread.Call(form, "btProcess_Click");
                    // One lemmatized file per document, the Spanish one included: 5 + 1 = 6.
                    Assert.Equal(EnglishLines.Length + 1, Directory.GetFiles(output).Length);
                    Assert.Contains("SUCCESSFULLY", answers.Messages.Last());
                }
                form.Close();
            });
        }

        [Fact]
        public void TextAnalytics_WebServices_TagEntitiesAndFeatures_AndFallBackToTheModel()
        {
            // The address the services listen on, put back after the call that must fail.
            string address = StandIn.Start();
            Setup(out string project, out string input, English);
            UiThread.Run(() =>
            {
                NLProcess form = Open(input, 0);
                using (var answers = new ModalAnswers())
                {
                    // POS tagging through the UDPipe web service
                    Task(form, "POS Tagging");
                    UiThread.Get<ComboBox>(form, "listMode").SelectedIndex = 1;
                    UiThread.Call(form, "btProcess_Click");
                    string byService = Result(form);
                    Assert.StartsWith("word\tlemma\tPOS", byService);

                    // with the service unreachable, the ONNX model tags instead
                    Environment.SetEnvironmentVariable(global::RENRENIA.api.ServiceAddress.Setting, "http://127.0.0.1:9/");
                    try { UiThread.Call(form, "btProcess_Click"); }
                    finally { Environment.SetEnvironmentVariable(global::RENRENIA.api.ServiceAddress.Setting, address); }
                    // The lower-case "pos" header tells the model's table from the service's "POS"
                    // one.
                    Assert.StartsWith("word\tlemma\tpos", Result(form));

                    // Named entities through the NameTag web service
                    Task(form, "Named Entity Recognition");
                    // The mode chosen for POS tagging is kept when the task changes.
                    Assert.Equal("UDPipe", UiThread.Get<ComboBox>(form, "listMode").Text);
                    UiThread.Call(form, "btProcess_Click");
                    Assert.StartsWith("entity\ttype", Result(form));
                    Assert.Contains("John Smith\t", Result(form));
                    Assert.Empty(answers.Messages);
                }

                // Lexico-grammatical features: the features window runs the exploration and the result comes back here
                Task(form, "POS Tagging");
                UiThread.Get<ComboBox>(form, "listMode").SelectedIndex = 1;
                Assert.True(UiThread.Get<Control>(form, "btGrammar").Visible);
                FormHook.WhenShown<texmilab::TexMiLAB.Preprocessing.LexicoGrammarFeatures>(features =>
                {
                    CheckedListBox list = UiThread.Get<CheckedListBox>(features, "listFeatures");
                    list.SetItemChecked(list.Items.IndexOf("Modality"), true);
                    list.SetItemChecked(list.Items.IndexOf("Pronoun"), true);
                    UiThread.Call(features, "btRun_Click");
                }, () => UiThread.Call(form, "btGrammar_Click"));
                Assert.Contains("may\tmodality-possibility", Result(form));
                Assert.Contains("their\tpronoun", Result(form));
                form.Close();
            });
        }

        [Fact]
        public void TextAnalytics_RestrictedTasksAndSingleDocuments_AnswerWithTheirWarnings()
        {
            // One copy of the text is well under 1,500 characters; six copies go over it.
            Setup(out string project, out string input, string.Concat(Enumerable.Repeat(English + " ", 6)));
            UiThread.Run(() =>
            {
                NLProcess form = Open(input, 0);
                using (var answers = new ModalAnswers())
                {
                    // POS tagging takes at most 1,500 characters per document
                    Task(form, "POS Tagging");
                    UiThread.Call(form, "btProcess_Click");
                    Assert.StartsWith("WARNING: The text is longer than 1,500 characters.", answers.Messages.Last());

                    // tf-idf needs several documents
                    Task(form, "Keyword Recognition");
                    UiThread.Get<ComboBox>(form, "listMeasures").SelectedIndex = 1;
                    UiThread.Call(form, "btProcess_Click");
                    Assert.Equal("This task can only be performed with multiple documents.", answers.Messages.Last());
                    // A refused task leaves the result panel hidden.
                    Assert.False(UiThread.Get<Control>(form, "panelResult").Visible);
                }
                form.Close();
            });
        }

        // ---------- helpers

        /// <summary>A project, the program's resources with the stand-in NER and POS plugins, and the input file.</summary>
        internal static void Setup(out string project, out string input, string text)
        {
            string root = TestFolder.Create();
            project = Path.Combine(root, "project");
            string resources = Path.Combine(root, "resources");
            // Copied into a new folder: File.Copy in CopyFolder throws if a file is already there.
            CopyFolder(Path.Combine(NLP.NlpResources.Path, "."), resources);
            string[] models = { "xlm-roberta-base-ner-hrl", "bert-base-multilingual-cased-pos-english" };
            ModelMaker.StandInModels.Write(resources, models);
            // The program gives ONNX Runtime "<...>/resources\others\plugins\onnx\<model>" (its resources path ends with "\"),
            // which MONO_IOMAP does not map for the native library: a link of that name beside the resources folder leads to the model.
            foreach (string model in models)
                symlink("resources/others/plugins/onnx/" + model, Path.Combine(root, "resources\\others\\plugins\\onnx\\" + model));
            // Makes the program use these project and resources folders.
            new texmilab::TexMiLAB.ProjectFolder().Accept(project, resources);
            string corpus = Path.Combine(root, "corpus");
            Directory.CreateDirectory(corpus);
            input = Path.Combine(corpus, "text.txt");
            File.WriteAllText(input, text);
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        static extern int symlink(string target, string linkPath);

        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        /// <summary>The window shown, with the input file picked in its open dialog and the input type chosen.</summary>
        static NLProcess Open(string input, int inputType)
        {
            NLProcess form = new NLProcess();
            form.Show();
            // The input type is set before the file is picked.
            UiThread.Get<ComboBox>(form, "listInput").SelectedIndex = inputType;
            using (var answers = new ModalAnswers())
            {
                answers.QueuePath(input);
                UiThread.Call(form, "btSearch_Click");
            }
            // Confirms the dialog's answer reached the form.
            Assert.Equal(input, UiThread.Get<Control>(form, "txtOpenDialog").Text);
            return form;
        }

        static void Task(NLProcess form, string task)
        {
            UiThread.Get<ComboBox>(form, "listTask").SelectedItem = task;
        }

        static string Result(NLProcess form)
        {
            // CRLF is turned into LF so the checks can split and match on "\n".
            return UiThread.Get<Control>(form, "txtResult").Text.Replace("\r\n", "\n");
        }
    }

    /// <summary>Runs form code on an STA thread, and reaches a form's private controls and handlers.</summary>
    internal static class UiThread
    {
        /// <summary>
        /// The last handler called, named in the timeout message; shared by every thread.
        /// </summary>
        public static string Step = "";

        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // as on the program's UI thread: continuations "on the current synchronization context" come back to it
                // (Mono's WindowsFormsSynchronizationContext posts to the first UI thread of the process, a former test's)
                SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
                // The error is kept and rethrown on the test thread, as an exception on this
                // thread would not fail the test.
                try { action(); } catch (Exception e) { error = e; }
            });
            // Windows Forms windows and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // One minute at most; on timeout the message lists every open window and the texts of
            // its controls.
            Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "the window did not close at " + Step + "; open: " +
                string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "' " + Texts(f))));
            // Capture keeps the original stack trace when rethrowing.
            if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
        }

        static string Texts(Control control)
        {
            return string.Join(" ", control.Controls.Cast<Control>().Select(c => c.Text + " " + Texts(c)));
        }

        public static T Get<T>(object form, string field)
        {
            // Private instance fields of the form's own type only; a wrong name yields a null
            // FieldInfo and a NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Calls a handler as its control does (sender: the control named in the handler, when there is one).</summary>
        public static void Call(object form, string handler, object sender = null)
        {
            Step = form.GetType().Name + "." + handler;
            // Handlers must take (object, EventArgs); EventArgs.Empty is always passed.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, EventArgs.Empty });
        }
    }

    /// <summary>A synchronization context that posts to the thread that made it, through a control of that thread.</summary>
    internal sealed class ThisThreadContext : SynchronizationContext
    {
        /// <summary>
        /// Created on the thread that builds the context, so its handle belongs to that thread.
        /// </summary>
        private readonly Control control = new Control();

        public ThisThreadContext()
        {
            control.CreateControl();
            // Reading Handle forces the window handle; Invoke and BeginInvoke need one.
            IntPtr handle = control.Handle;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            // Runs only when this thread pumps its message loop.
            control.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            // Blocks the caller until the control's thread has run the callback.
            control.Invoke(d, state);
        }

        public override SynchronizationContext CreateCopy()
        {
            // Every copy must post through the same control, so the instance itself is returned.
            return this;
        }
    }

    /// <summary>Acts on a modal window of type T while an action runs; message boxes opened meanwhile are answered
    /// with their "Yes" button when they have one, otherwise closed.</summary>
    internal static class FormHook
    {
        public static void WhenShown<T>(Action<T> onShown, Action open) where T : Form
        {
            // The timer ticks every 100 ms while the window is open; done makes sure onShown runs
            // once.
            bool done = false;
            Answering(f =>
            {
                // run after this tick: Mono fires no tick while one runs, and the window may open message boxes
                if (f is T t && !done)
                {
                    done = true;
                    f.BeginInvoke(new Action(() =>
                    {
                        // Mono's modal loop puts back its own context, which posts to the process's first UI thread
                        SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
                        onShown(t);
                    }));
                }
            }, open);
            // Fails if no window of type T was seen while open ran.
            Assert.True(done, typeof(T).Name + " did not open");
        }

        /// <summary>Runs the action, answering its message boxes (Yes, or close) and handing other windows to onOther.</summary>
        public static void Answering(Action<Form> onOther, Action open)
        {
            // A Windows Forms timer ticks on this thread, so it fires only while a message loop
            // runs here, such as the modal loop that open blocks in.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied with ToList because answering or closing a window changes OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible) { continue; }
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // "&" marks a mnemonic in a button's text and is dropped before comparing.
                        Button yes = Buttons(f).FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) { yes.PerformClick(); } else { f.Close(); }
                    }
                    else { onOther(f); }
                }
            };
            timer.Start();
            // finally stops and disposes the timer even if open throws, so it cannot act on later
            // windows.
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static IEnumerable<Button> Buttons(Control c)
        {
            // Searches nested containers too, since message box buttons may sit inside panels.
            return c.Controls.OfType<Button>().Concat(c.Controls.Cast<Control>().SelectMany(Buttons));
        }
    }
}
