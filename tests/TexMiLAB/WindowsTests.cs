/*
 * Opens TexMiLAB's windows for real on an STA thread and checks which window each tile, button or
 * menu item opens. MakeFolders gives each test its own project and resources folders and accepts
 * them through ProjectFolder before any window is built. Opening runs an action while a WinForms
 * timer records each newly visible form, hands it to a callback and closes it, which lets modal
 * dialogs return to the test. Press brings a button's tab to the front and clicks it inside
 * Opening; Click also requires that the first window is not a message box. Database tests check
 * the stored rows after the UI thread has finished.
 */
extern alias texmilab;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TexMiLAB.Tests.TexMiLAB
{
    // TexMiLAB.exe is referenced under the alias "texmilab": its form names (Classification, Clustering...) would
    // otherwise hide the library classes of the same names in the other tests of TexMiLAB.Tests.

    /// <summary>
    /// TexMiLAB's windows under Xvfb: the main window with its project folder, the tiles of the main window and of
    /// its sub-menus, the dialogs of the tools, and every tool window constructed and shown.
    /// </summary>
    public class WindowsTests
    {
        // ---------- helpers: a project and resources folder of the test's own, and a UI thread

        /// <summary>A project folder and a resources folder (named "resources", as the program expects), with the
        /// few files the windows read when they open.</summary>
        static void MakeFolders(out string project, out string resources)
        {
            // Every test gets a fresh root, so project, resources and the settings beside them
            // never leak between tests.
            string root = TestFolder.Create();
            project = Path.Combine(root, "project");
            resources = Path.Combine(root, "resources");
            Directory.CreateDirectory(project);
            // features.xml holds one attribute of one group; the windows only need the file to
            // exist and parse.
            Directory.CreateDirectory(Path.Combine(resources, "prompts", "cda"));
            File.WriteAllText(Path.Combine(resources, "prompts", "cda", "features.xml"),
                "<Features><Lexis><Attribute><Feature>Evaluative lexis</Feature><Definition>Words that evaluate.</Definition><Aim>Stance.</Aim></Attribute></Lexis></Features>");
            File.WriteAllText(Path.Combine(root, "readme.txt"), "TexMiLAB readme");
            // llm_path points at the test root, a folder that exists but holds no model.
            File.WriteAllText(Path.Combine(root, "CSharpScripting_settings.txt"), "python_path=/usr/bin/python3\nllm_path=" + root + "\n");
            // Accept registers both folders before any window is constructed, so windows that read
            // them on opening find them.
            new texmilab::TexMiLAB.ProjectFolder().Accept(project, resources);
        }

        /// <summary>Runs the windows with a plugins list beside the program (Plugins Admin reads it from the program's
        /// folder, which under the test runner is the runner's); a list the test had to write is removed afterwards.</summary>
        static void WithPluginsList(Action action)
        {
            string plugins = Path.Combine(Application.StartupPath, "plugins.xml");
            // The file is written, and later deleted, only when it was missing; a list that
            // already exists is left as it was.
            bool written = !File.Exists(plugins);
            if (written) { File.WriteAllText(plugins, "<plugins></plugins>"); }
            try { action(); }
            finally { if (written) { File.Delete(plugins); } }
        }

        static void OnUiThread(Action action)
        {
            Exception error = null;
            // Any exception is stored, not lost on the worker thread, and thrown again on the test
            // thread below.
            Thread thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            // WinForms windows and their dialogs need a single-threaded apartment thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A window left open would block the thread forever; the two-minute limit turns that
            // into a test failure.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the window did not close");
            // Capture keeps the original stack trace when the exception is thrown on the test
            // thread.
            if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
        }

        /// <summary>Runs an action that opens modal windows; each window that opens is handed to onOpen and then closed.
        /// Returns the windows that opened, in order.</summary>
        static List<Form> Opening(Action open, Action<Form> onOpen = null)
        {
            // Forms already open before the action are excluded, so only windows opened by the
            // action are reported.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<Form> seen = new List<Form>();
            // The callback can itself pump messages, for example through Press, which would let
            // another tick run inside this one; the flag makes that inner tick return at once.
            bool busy = false;
            // A WinForms timer ticks on the UI thread's message loop, and a modal dialog runs its
            // own loop, so ticks keep arriving while open() is blocked inside ShowDialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (busy) { return; }
                busy = true;
                // The list is copied because closing a form changes Application.OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form that is not yet visible is skipped, not marked as seen, so it is
                    // picked up on a later tick once it shows.
                    if (before.Contains(f) || seen.Contains(f) || !f.Visible) { continue; }
                    seen.Add(f);
                    onOpen?.Invoke(f);
                    f.Close();
                }
                busy = false;
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // The search covers all nested controls; Single fails if the name matches no control
            // or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>The type of a window; for a message box, its title and message too.</summary>
        static string Describe(Form f)
        {
            string text = f.GetType().Name + " '" + f.Text + "'";
            // The value of each non-public instance string field is added after the title,
            // separated by spaces.
            foreach (var field in f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                if (field.FieldType == typeof(string)) { text += " " + field.GetValue(f); }
            }
            return text;
        }

        /// <summary>Clicks a tile or button and returns the type of the first window that opens.</summary>
        static Type Click(Control form, string button)
        {
            List<Form> opened = Press(form, button);
            Assert.True(opened.Count > 0, button + " opened no window");
            // A form whose type is nested in MessageBox counts as a message box, and the failure
            // text then shows its title and message.
            Assert.False(opened[0].GetType().DeclaringType == typeof(MessageBox), button + ": " + Describe(opened[0]));
            return opened[0].GetType();
        }

        /// <summary>Clicks a tile or button, its tab brought to the front first; returns the windows that open.</summary>
        static List<Form> Press(Control form, string button)
        {
            Button b = Find<Button>(form, button);
            // Every enclosing tab page up the chain is selected, so a button inside nested tab
            // controls becomes reachable. Each page's parent is cast to TabControl.
            for (Control c = b.Parent; c != null; c = c.Parent)
            {
                if (c is TabPage page) { ((TabControl)page.Parent).SelectedTab = page; }
            }
            // Pumping messages here lets the tab switch take effect before the click.
            Application.DoEvents();
            return Opening(() => b.PerformClick());
        }

        static texmilab::TexMiLAB.Main OpenMain(string project, string resources)
        {
            texmilab::TexMiLAB.Main main = null;
            // Main's constructor opens the ProjectFolder dialog itself; the callback accepts the
            // test's folders in it so that the constructor can return.
            Opening(() => main = new texmilab::TexMiLAB.Main(), f => ((texmilab::TexMiLAB.ProjectFolder)f).Accept(project, resources));
            main.Show();
            Application.DoEvents();
            return main;
        }

        // ---------- the program starts with the project folder, then shows it

        [Fact]
        public void MainWindow_AsksForTheProjectFolderFirst_ThenShowsTheChosenFolders()
        {
            MakeFolders(out string project, out string resources);
            // The new project folder does not exist yet; accepting it must create it along with
            // the database.
            string newProject = Path.Combine(Path.GetDirectoryName(project), "new project");
            OnUiThread(() =>
            {
                texmilab::TexMiLAB.Main main = null;
                List<Form> opened = Opening(() => main = new texmilab::TexMiLAB.Main(),
                    f => ((texmilab::TexMiLAB.ProjectFolder)f).Accept(newProject, resources));
                main.Show();
                Application.DoEvents();

                // Exactly one window, the folder dialog, opens before the main window is shown.
                Assert.IsType<texmilab::TexMiLAB.ProjectFolder>(Assert.Single(opened));
                // The labels show each path followed by a backslash, for example "Project Folder:
                // /tmp/x/new project\".
                Assert.Equal("Project Folder: " + newProject + "\\", Find<Control>(main, "txtProjectFolder").Text);
                Assert.Equal("Resources Path: " + resources + "\\", Find<Control>(main, "txtResourcesPath").Text);
                Assert.True(File.Exists(Path.Combine(newProject, texmilab::TexMiLAB.ProjectFolder.DatabaseName)));
                main.Close();
            });
        }

        // ---------- the tiles open their windows

        [Fact]
        public void MainWindowTiles_OpenTheirWindows()
        {
            MakeFolders(out string project, out string resources);
            WithPluginsList(() => OnUiThread(() =>
            {
                texmilab::TexMiLAB.Main main = OpenMain(project, resources);
                var expected = new Dictionary<string, Type>
                {
                    { "tileProjectFolder", typeof(texmilab::TexMiLAB.ProjectFolder) },
                    { "tileDataCompilation", typeof(texmilab::TexMiLAB.DataCompilationMain) },
                    { "tileDataPreprocessing", typeof(texmilab::TexMiLAB.DataPreprocessingMain) },
                    { "tileDataProcessing", typeof(texmilab::TexMiLAB.DataProcessing) },
                    { "tileDatasetExploration", typeof(texmilab::TexMiLAB.DatabaseExplorer) },
                    { "tileDataAnnotation", typeof(texmilab::TexMiLAB.DataAnnotationMain) },
                    { "tileClassification", typeof(texmilab::TexMiLAB.Classification) },
                    { "tileClustering", typeof(texmilab::TexMiLAB.Clustering) },
                    { "tileNeuralNetworks", typeof(texmilab::TexMiLAB.NetworkMain) },
                    { "tileTransferLearning", typeof(texmilab::TexMiLAB.TransferMain) },
                    { "tileEvaluation", typeof(texmilab::TexMiLAB.Evaluation) },
                    { "tilePlugins", typeof(texmilab::TexMiLAB.Plugins) },
                    { "tileCredits", typeof(texmilab::TexMiLAB.Credits) },
                };
                // Each tile is clicked on the same main window, and each must open its window as
                // the first form.
                foreach (var tile in expected)
                {
                    Assert.Equal(tile.Value, Click(main, tile.Key));
                }
                main.Close();
            }));
        }

        [Fact]
        public void SubMenuTiles_OpenTheirWindows()
        {
            MakeFolders(out string project, out string resources);
            OnUiThread(() =>
            {
                // Each menu is given as a factory, so a fresh window is built and shown for its
                // tiles and then closed.
                var menus = new Dictionary<Func<Form>, Dictionary<string, Type>>
                {
                    { () => new texmilab::TexMiLAB.DataCompilationMain(), new Dictionary<string, Type> {
                        { "tileAPIquery", typeof(texmilab::TexMiLAB.Compilation.APIquery) },
                        { "tileRSSfeed", typeof(texmilab::TexMiLAB.Compilation.RSSfeedReader) },
                        { "tileWebScraper", typeof(texmilab::TexMiLAB.Compilation.WebScraper) } } },
                    { () => new texmilab::TexMiLAB.DataPreprocessingMain(), new Dictionary<string, Type> {
                        { "tileFileConversion", typeof(texmilab::TexMiLAB.FileConvert) },
                        { "tileDatasetConversion", typeof(texmilab::TexMiLAB.Preprocessing.DatasetConvert) },
                        { "tileTextModification", typeof(texmilab::TexMiLAB.Preprocessing.TextModify) },
                        { "tileNLP", typeof(texmilab::TexMiLAB.Preprocessing.NLProcess) } } },
                    { () => new texmilab::TexMiLAB.NetworkMain(), new Dictionary<string, Type> {
                        { "tileDeepNN", typeof(texmilab::TexMiLAB.NetworkDeep) },
                        { "tileUtilities", typeof(texmilab::TexMiLAB.NetworkMatrixUtilities) } } },
                };
                foreach (var menu in menus)
                {
                    Form form = menu.Key();
                    form.Show();
                    foreach (var tile in menu.Value)
                    {
                        Assert.Equal(tile.Value, Click(form, tile.Key));
                    }
                    form.Close();
                }

                // Transfer Learning: a task of the list, then "show"
                var tasks = new Dictionary<string, Type>
                {
                    { "Emotion Analysis", typeof(texmilab::TexMiLAB.EmotionAnalysis) },
                    { "Sentiment Analysis", typeof(texmilab::TexMiLAB.SentimentAnalysis) },
                    { "Generative AI: Text-To-Text", typeof(texmilab::TexMiLAB.Transfer.GenerativeAI) },
                    { "Generative AI: Image-To-Text", typeof(texmilab::TexMiLAB.Transfer.ImageToText) },
                    { "Retrieval Augmented Generation", typeof(texmilab::TexMiLAB.Transfer.RetAugGen) },
                };
                // The transfer window is checked by selecting each task by its text and clicking
                // show, so each key must equal a list entry.
                texmilab::TexMiLAB.TransferMain transfer = new texmilab::TexMiLAB.TransferMain();
                transfer.Show();
                ListBox list = Find<ListBox>(transfer, "listTasks");
                foreach (var task in tasks)
                {
                    list.SelectedItem = task.Key;
                    Assert.Equal(task.Value, Click(transfer, "btShow"));
                }
                transfer.Close();
            });
        }

        [Fact]
        public void StatisticsAndDiscourseAnalysisTiles_SayTheToolIsNotAvailable()
        {
            MakeFolders(out string project, out string resources);
            OnUiThread(() =>
            {
                texmilab::TexMiLAB.Main main = OpenMain(project, resources);
                foreach (string tile in new[] { "tileStatistics", "tileDiscourseAnalysis" })
                {
                    // Each of these tiles must open exactly one window, titled INFORMATION,
                    // instead of the tool itself.
                    List<Form> opened = Press(main, tile);
                    Form box = Assert.Single(opened);
                    Assert.IsNotType<texmilab::TexMiLAB.DiscourseAnalysis>(box);
                    Assert.Equal("INFORMATION", box.Text);
                }
                main.Close();
            });
        }

        // ---------- the tools' own dialogs

        [Fact]
        public void ToolButtons_OpenTheirDialogs()
        {
            MakeFolders(out string project, out string resources);
            string text = Path.Combine(project, "a.txt");
            File.WriteAllText(text, "one two");
            string dataset = Path.Combine(project, "train.csv");
            File.WriteAllText(dataset, "ID\tf1\tClass\n1\t0.5\ta\n2\t0.7\tb\n");
            OnUiThread(() =>
            {
                texmilab::TexMiLAB.NetworkDeep deep = new texmilab::TexMiLAB.NetworkDeep();
                deep.Show();
                // A dataset file is given to the window before its settings dialog is opened.
                deep.showFilename(dataset);
                Assert.Equal(typeof(texmilab::TexMiLAB.NetworkDeepSettings), Click(deep, "btSettings"));
                deep.Close();

                texmilab::TexMiLAB.Compilation.APIquery api = new texmilab::TexMiLAB.Compilation.APIquery();
                api.Show();
                Assert.Equal(typeof(texmilab::TexMiLAB.Compilation.GoogleCredentials), Click(api, "Google_btCredentials"));
                Assert.Equal(typeof(texmilab::TexMiLAB.Compilation.RedditCredentials), Click(api, "Reddit_btCredentials"));
                Assert.Equal(typeof(texmilab::TexMiLAB.Compilation.YoutubeCredentials), Click(api, "Youtube_btCredentials"));
                api.Close();

                texmilab::TexMiLAB.Preprocessing.TextModify modify = new texmilab::TexMiLAB.Preprocessing.TextModify();
                // The file list is filled before Show, so the window has a file when the regex
                // tester opens.
                modify.archivos.Add(text);
                modify.Show();
                Assert.Equal(typeof(texmilab::TexMiLAB.Preprocessing.RegexTester), Click(modify, "btRegexTester"));
                modify.Close();

                // Text Analytics: the KWIC concordancer of a document, searched in its window
                texmilab::TexMiLAB.Preprocessing.NLProcess nlp = new texmilab::TexMiLAB.Preprocessing.NLProcess();
                nlp.Show();
                Find<TextBox>(nlp, "txtOpenDialog").Text = text;
                Find<ComboBox>(nlp, "listTask").SelectedItem = "KWIC Concordancer";
                Find<ComboBox>(nlp, "listOutputAction").SelectedItem = "View data";
                string found = null;
                // The concordancer opens modally; the search runs inside the callback while it is
                // open, and the count is read before Opening closes it.
                List<Form> concordancer = Opening(() => Find<Button>(nlp, "btProcess").PerformClick(), f =>
                {
                    Find<TextBox>(f, "txtQuery").Text = "two";
                    Press(f, "btSearch");
                    found = Find<Label>(f, "lbNumItems").Text;
                });
                Assert.IsType<texmilab::TexMiLAB.Preprocessing.ViewerConcordance>(Assert.Single(concordancer));
                // "two" occurs once in "one two", which gives a count of one item.
                Assert.Equal("1 items", found);
                nlp.Close();

                texmilab::TexMiLAB.DiscourseAnalysis discourse = new texmilab::TexMiLAB.DiscourseAnalysis();
                discourse.Show();
                Assert.Equal(typeof(texmilab::TexMiLAB.Transfer.LLMcredentials), Click(discourse, "btCredentials"));
                discourse.Close();

                texmilab::TexMiLAB.Transfer.ImageToText image = new texmilab::TexMiLAB.Transfer.ImageToText();
                image.Show();
                Find<ComboBox>(image, "listModel").SelectedIndex = 1;
                Assert.Equal(typeof(texmilab::TexMiLAB.Transfer.LLMcredentials), Click(image, "btCredentials"));
                image.Close();
            });
        }

        // ---------- rules the windows rest on

        [Fact]
        public void ProjectFolder_RefusesAResourcesFolderThatDoesNotExist()
        {
            string root = TestFolder.Create();
            string project = Path.Combine(root, "project");
            // Accept throws for a missing resources folder, and the project folder must not have
            // been created.
            var error = Assert.Throws<ArgumentException>(() => new texmilab::TexMiLAB.ProjectFolder().Accept(project, Path.Combine(root, "missing")));
            Assert.Contains("resources folder does not exist", error.Message);
            Assert.False(Directory.Exists(project));
        }

        [Fact]
        public void TableExplorer_Update_WritesTheEditedRowsBackToTheDatabase()
        {
            MakeFolders(out string project, out string resources);
            string database = Path.Combine(project, texmilab::TexMiLAB.ProjectFolder.DatabaseName);
            DataTable table = new DataTable();
            table.Columns.Add("word");
            table.Columns.Add("freq");
            table.Rows.Add("cat", "3");
            // The table is stored with a single row, cat 3; "OK" is the success value read from
            // the out argument.
            global::RENRENIA.data.Database.InsertDataTable(table, database, "words", out string inserted);
            Assert.Equal("OK", inserted);
            OnUiThread(() =>
            {
                texmilab::TexMiLAB.DatabaseExplorer explorer = new texmilab::TexMiLAB.DatabaseExplorer();
                explorer.Show();
                global::RENRENIA.data.Database.SelectFromDatabase(database, "Select * from \"words\"", out DataTable rows);
                texmilab::TexMiLAB.TableExplorer viewer = new texmilab::TexMiLAB.TableExplorer();
                viewer.showDatatable(rows, "words");
                viewer.Show(explorer);
                // The change and the new row are made on the DataTable the viewer shows; btUpdate
                // has to write both back.
                rows.Rows[0]["freq"] = "5";
                rows.Rows.Add("dog", "1");
                List<Form> boxes = Press(viewer, "btUpdate");
                Assert.Equal("INFORMATION", Assert.Single(boxes).Text);
                viewer.Close();
                explorer.Close();
            });
            // The rows are ordered by word, so the comparison does not depend on the database's
            // row order.
            global::RENRENIA.data.Database.SelectFromDatabase(database, "Select * from \"words\" order by word", out DataTable after);
            Assert.Equal(new[] { "cat 5", "dog 1" }, after.Rows.Cast<DataRow>().Select(r => r["word"] + " " + r["freq"]).ToArray());
        }

        [Fact]
        public void DatabaseExplorer_TableMenu_ViewsATableAndRenamesItWithTheNameTyped()
        {
            MakeFolders(out string project, out string resources);
            string database = Path.Combine(project, texmilab::TexMiLAB.ProjectFolder.DatabaseName);
            DataTable table = new DataTable();
            table.Columns.Add("word");
            table.Rows.Add("cat");
            global::RENRENIA.data.Database.InsertDataTable(table, database, "words", out string inserted);
            OnUiThread(() =>
            {
                texmilab::TexMiLAB.DatabaseExplorer explorer = new texmilab::TexMiLAB.DatabaseExplorer();
                explorer.Show();
                ComboBox tables = Find<ComboBox>(explorer, "Explore_listTables");
                tables.SelectedItem = "words";
                // The table commands are items of the list's context menu, looked up by item name
                // and clicked directly.
                ToolStripItemCollection menu = tables.ContextMenuStrip.Items;

                List<Form> viewed = Opening(() => menu["toolStrip1ViewTable"].PerformClick());
                Assert.IsType<texmilab::TexMiLAB.TableExplorer>(Assert.Single(viewed));

                // Starting from an empty list makes Assert.Single fail clearly if the callback
                // never ran.
                List<Form> boxes = new List<Form>();
                List<Form> asked = Opening(() => menu["toolStrip1RenameTable"].PerformClick(), f =>
                {
                    Find<TextBox>(f, "txtInput").Text = "animals";
                    // The confirmation box opens from the accept button inside the input dialog,
                    // so it is caught by a second Opening nested in the callback.
                    boxes = Opening(() => Find<Button>(f, "btAccept").PerformClick());
                });
                Assert.IsType<texmilab::TexMiLAB.InputMessage>(Assert.Single(asked));
                Assert.Equal("INFORMATION", Assert.Single(boxes).Text);
                Assert.Contains("animals", tables.Items.Cast<string>());
                explorer.Close();
            });
            global::RENRENIA.data.Database.GetTableNames(database, out List<string> names);
            // Renaming replaces the table, so only "animals" is left in the database.
            Assert.Equal(new[] { "animals" }, names.ToArray());
        }

        [Fact]
        public void ViewerText_Select_HandsTheExampleToTheClassificationWindow()
        {
            MakeFolders(out string project, out string resources);
            string dataset = Path.Combine(project, "train.csv");
            File.WriteAllText(dataset, "ID\tf1\tClass\n1\t0.5\ta\n2\t0.7\tb\n");
            OnUiThread(() =>
            {
                texmilab::TexMiLAB.Classification classification = new texmilab::TexMiLAB.Classification();
                classification.Show();
                Find<ComboBox>(classification, "listAlgorithms").SelectedItem = "Decision Tree [C4.5]";
                texmilab::TexMiLAB.ViewerText viewer = new texmilab::TexMiLAB.ViewerText();
                // The viewer is given the dataset with the target "classificationTrain" and is
                // shown with the Classification window as its owner.
                viewer.showText(dataset, "filename", true, false, "classificationTrain");
                viewer.Show(classification);
                Assert.StartsWith("ID\tf1\tClass", Find<TextBox>(viewer, "txtViewer").Text);
                // Selecting in the viewer puts the file path into the owner's training box, where
                // the view button then opens the viewer again.
                Press(viewer, "btSelect");

                Assert.Equal(dataset, Find<TextBox>(classification, "txtTrainingDataset").Text);
                List<Form> opened = Press(classification, "btViewTraining");
                Assert.IsType<texmilab::TexMiLAB.ViewerText>(Assert.Single(opened));
                classification.Close();
            });
        }

        [Fact]
        public void RegexTester_AcceptedRule_GoesToTextModificationAsRegexWithLiteral()
        {
            MakeFolders(out string project, out string resources);
            string text = Path.Combine(project, "a.txt");
            File.WriteAllText(text, "page 12 of 30");
            OnUiThread(() =>
            {
                texmilab::TexMiLAB.Preprocessing.TextModify modify = new texmilab::TexMiLAB.Preprocessing.TextModify();
                modify.Show();
                texmilab::TexMiLAB.Preprocessing.RegexTester tester = new texmilab::TexMiLAB.Preprocessing.RegexTester(new List<string> { text });
                tester.Show(modify);
                Find<TextBox>(tester, "txtRegex").Text = "[0-9]+";
                Find<TextBox>(tester, "txtLiteral").Text = "N";
                Press(tester, "btTest");
                // Each run of digits is replaced by the literal, so "page 12 of 30" becomes "page
                // N of N".
                Assert.Equal("page N of N", Find<TextBox>(tester, "txtReplaced").Text);
                Press(tester, "btAccept");
                // Accepting passes the rule to the text modification window as the regex, then "
                // WITH ", then the literal.
                Assert.Equal("[0-9]+ WITH N", Find<TextBox>(modify, "txtRegex").Text);
                modify.Close();
            });
        }

        // ---------- every window constructs and shows

        [Fact]
        public void EveryToolWindow_ConstructsAndShows()
        {
            MakeFolders(out string project, out string resources);
            WithPluginsList(() => OnUiThread(() =>
            {
                Func<Form>[] windows =
                {
                    () => new texmilab::TexMiLAB.DataCompilationMain(), () => new texmilab::TexMiLAB.Compilation.APIquery(),
                    () => new texmilab::TexMiLAB.Compilation.GoogleCredentials(), () => new texmilab::TexMiLAB.Compilation.RedditCredentials(),
                    () => new texmilab::TexMiLAB.Compilation.YoutubeCredentials(), () => new texmilab::TexMiLAB.Compilation.RSSfeedReader(),
                    () => new texmilab::TexMiLAB.Compilation.WebScraper(), () => new texmilab::TexMiLAB.DataPreprocessingMain(),
                    () => new texmilab::TexMiLAB.FileConvert(), () => new texmilab::TexMiLAB.Preprocessing.DatasetConvert(),
                    () => new texmilab::TexMiLAB.Preprocessing.TextModify(), () => new texmilab::TexMiLAB.Preprocessing.NLProcess(),
                    () => new texmilab::TexMiLAB.Preprocessing.RegexTester(new List<string>()), () => new texmilab::TexMiLAB.Preprocessing.LexicoGrammarFeatures(),
                    () => new texmilab::TexMiLAB.Preprocessing.ViewerConcordance(), () => new texmilab::TexMiLAB.Preprocessing.ViewerImage(),
                    () => new texmilab::TexMiLAB.DataProcessing(), () => new texmilab::TexMiLAB.DatabaseExplorer(),
                    () => new texmilab::TexMiLAB.TableExplorer(), () => new texmilab::TexMiLAB.InputMessage(),
                    () => new texmilab::TexMiLAB.DataAnnotationMain(), () => new texmilab::TexMiLAB.DiscourseAnalysis(),
                    () => new texmilab::TexMiLAB.InputDataset(), () => new texmilab::TexMiLAB.ViewerText(),
                    () => new texmilab::TexMiLAB.Classification(), () => new texmilab::TexMiLAB.Clustering(),
                    () => new texmilab::TexMiLAB.NetworkMain(), () => new texmilab::TexMiLAB.NetworkDeep(),
                    () => new texmilab::TexMiLAB.NetworkDeepSettings(), () => new texmilab::TexMiLAB.NetworkMatrixUtilities(),
                    () => new texmilab::TexMiLAB.TransferMain(), () => new texmilab::TexMiLAB.EmotionAnalysis(),
                    () => new texmilab::TexMiLAB.SentimentAnalysis(), () => new texmilab::TexMiLAB.Transfer.GenerativeAI(),
                    () => new texmilab::TexMiLAB.Transfer.ImageToText(), () => new texmilab::TexMiLAB.Transfer.RetAugGen(),
                    () => new texmilab::TexMiLAB.Transfer.LLMcredentials(), () => new texmilab::TexMiLAB.Evaluation(),
                    () => new texmilab::TexMiLAB.ViewerChart(), () => new texmilab::TexMiLAB.Plugins(),
                    () => new texmilab::TexMiLAB.Credits(), () => new texmilab::TexMiLAB.ProjectFolder(),
                };
                foreach (Func<Form> make in windows)
                {
                    Form form = null;
                    // Construction runs inside Opening, so any message box raised by a constructor
                    // is caught, closed and listed in the failure text.
                    List<Form> boxes = Opening(() => form = make());
                    Assert.True(boxes.Count == 0, string.Join("; ", boxes.Select(Describe)));
                    // After showing the form and pumping messages, the test requires it to be
                    // visible, then closes and disposes it before the next window.
                    form.Show();
                    Application.DoEvents();
                    Assert.True(form.Visible, form.GetType().Name);
                    form.Close();
                    form.Dispose();
                }
            }));
        }
    }
}
