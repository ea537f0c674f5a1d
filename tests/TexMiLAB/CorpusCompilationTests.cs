/*
 * Exercises the corpus-gathering windows by calling their private handlers through reflection and
 * reading their private fields, with ModalAnswers or Answering dealing with the dialogs and
 * message boxes they open. NewProject starts StandIn, takes its resources folder and accepts a
 * fresh project folder through ProjectFolder, so each test has its own project. The tests fill the
 * query tabs, the feed reader and the scraper, run them, parse the result text into a DataTable,
 * check counts and values, then save and read the saved file back. The last test points the
 * settings file at shell scripts that record their arguments, clicks each launcher tile and
 * compares what was recorded.
 */
extern alias texmilab;

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RENRENIA.data;
using TexMiLAB.Tests.Services;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Data Compilation (jobs 1-4 of the corpus tools): the API query, RSS feed reader and web scraper windows run
    /// through their own handlers against the stand-in server, and the tiles that launch the sibling programs.
    /// </summary>
    public class CorpusCompilationTests
    {
        /// <summary>
        /// Handlers and control fields are instance members; lookups add Public to these flags so
        /// that either visibility is found.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // ---------- helpers

        /// <summary>A project folder and a resources folder (with the language profiles), chosen as the program does.</summary>
        internal static string NewProject(out string resources)
        {
            StandIn.Start();
            resources = StandIn.Resources();
            // The project folder sits under a new temporary folder, and ProjectFolder.Accept is
            // given it together with the resources path.
            string project = Path.Combine(TestFolder.Create(), "project");
            new texmilab::TexMiLAB.ProjectFolder().Accept(project, resources);
            return project;
        }

        internal static T Get<T>(object form, string field)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException; a field of another type throws InvalidCastException.
            return (T)form.GetType().GetField(field, Private | BindingFlags.Public).GetValue(form);
        }

        internal static void Set(object form, string field, string text)
        {
            // Text is defined on Control, so the same call fills text boxes, labels and other
            // controls.
            Get<Control>(form, field).Text = text;
        }

        internal static void Click(object form, string handler)
        {
            // Handlers get the form as sender and EventArgs.Empty; an exception inside one comes
            // back wrapped in TargetInvocationException.
            form.GetType().GetMethod(handler, Private | BindingFlags.Public).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Runs a handler while the modal windows it opens are answered: windows of type T get the answer,
        /// message boxes are read (and accepted when accept says so). Returns the messages shown.</summary>
        internal static List<string> Answering<T>(Action run, Action<T> answer, Func<string, bool> accept = null) where T : Form
        {
            List<string> messages = new List<string>();
            // A Windows Forms timer ticks on the UI thread even while a modal loop started by run
            // is waiting, so each tick can find and answer the dialog that run is blocked on.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied with ToList because closing a form during the loop would
                // change the collection being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible modal forms are handled, so the non-modal window under test is
                    // never touched.
                    if (!form.Visible || !form.Modal) { continue; }
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        string text = (string)form.GetType().GetField("msgbox_text", Private).GetValue(form);
                        messages.Add(text);
                        // Without an accept callback, or when it returns false, the box is closed
                        // without pressing OK. For a form of type T, the timer is stopped while
                        // answer runs, so no tick fires during it, and it is restarted afterwards.
                        if (accept != null && accept(text)) { form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); }
                        else { form.Close(); }
                    }
                    else if (form is T t) { timer.Stop(); answer(t); timer.Start(); }
                }
            };
            timer.Start();
            // The timer is stopped and disposed even if run throws, so no later tick answers
            // another test's windows.
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        private static DataTable Table(string csv)
        {
            // Only the out table is used; the converter's return value is ignored.
            DataMisc.ConvertCSVToTable(csv, out DataTable table);
            return table;
        }

        private static void SelectTab(texmilab::TexMiLAB.Compilation.APIquery form, string page)
        {
            TabControl tabs = Get<TabControl>(form, "tabPanel");
            tabs.SelectedTab = tabs.TabPages[page];
            // DoEvents lets the tab change be processed before the next handler runs.
            Application.DoEvents();
        }

        // ---------- API query

        [Fact]
        public void ApiQuery_HarvestsGenericGoogleRedditWikipediaAndYouTube_ThenSavesInTheProject()
        {
            string project = NewProject(out string resources);
            var form = new texmilab::TexMiLAB.Compilation.APIquery();
            form.Show();
            TextBox result = Get<TextBox>(form, "txtResult");
            using (ModalAnswers answers = new ModalAnswers())
            {
                // generic: {page} over 1-2, one XPath field
                Set(form, "Generic_urls", "https://data.example.org/api/rivers?page={page}");
                // page=1-2 fills {page} in the URL with 1 and then 2, and the delay field is set
                // to 1.
                Set(form, "Generic_variables", "page=1-2");
                Set(form, "Generic_fields", "/root/items/title AS title");
                Set(form, "Generic_delay", "1");
                Click(form, "Generic_btRun_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                // The two pages together must give the titles Rivers record 4 to 9, in that order.
                Assert.Equal(Enumerable.Range(4, 6).Select(n => "Rivers record " + n), Table(result.Text).Rows.Cast<DataRow>().Select(r => r["title"].ToString()));

                // Google refuses to run until its credentials are given
                SelectTab(form, "panelGoogle");
                // Run is tried before any credentials are set.
                Click(form, "Google_btRun_Click");
                Assert.Equal("Missing Google credentials.", answers.Messages.Last());
            }

            // Google: credentials dialog, query and the language parameter
            Answering<texmilab::TexMiLAB.Compilation.GoogleCredentials>(() => Click(form, "Google_btCredentials_Click"), dialog =>
            {
                // Answering hands over only modal forms, so this dialog's accept handler has to
                // close it for the Click above to return.
                Set(dialog, "txtApiKey", "test-key");
                Set(dialog, "txtSearchEngineID", "engine-1");
                Click(dialog, "btAccept_Click");
            });
            using (ModalAnswers answers = new ModalAnswers())
            {
                Get<ComboBox>(form, "Google_listQuery").SelectedItem = "Q";
                Set(form, "Google_txtQuery", "coffee farming");
                Click(form, "Google_btAddQuery_Click");
                // The language parameter is added with no value typed, and the box then shows "Lr:
                // eng", a value the handler supplied.
                Get<ComboBox>(form, "Google_listParams").SelectedItem = "Lr";
                Click(form, "Google_btAddParams_Click");
                Assert.Equal("Q: coffee farming", Get<Control>(form, "Google_query").Text.Trim());
                Assert.Equal("Lr: eng", Get<Control>(form, "Google_parameters").Text.Trim());
                Set(form, "Google_numItems", "12");
                Click(form, "Google_btRun_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                // numItems 12 gives 12 rows and the label "12 items".
                Assert.Equal(12, Table(result.Text).Rows.Count);
                Assert.Equal("12 items", Get<Control>(form, "lbNumItems").Text);
            }

            // Reddit: credentials dialog (which asks for the access token), posts, then their comments
            SelectTab(form, "panelReddit");
            Answering<texmilab::TexMiLAB.Compilation.RedditCredentials>(() => Click(form, "Reddit_btCredentials_Click"), dialog =>
            {
                Set(dialog, "txtUsername", "reader");
                Set(dialog, "txtPassword", "secret");
                Set(dialog, "txtUserAgent", "TexMiLAB/1.0");
                Set(dialog, "txtAppID", "app-1");
                Set(dialog, "txtAppSecret", "app-secret");
                Click(dialog, "btAccept_Click");
            });
            // credentialsReddit is a static member of APIquery, so the token the dialog obtained
            // is kept on the class, not on this form.
            Assert.StartsWith("tk-", texmilab::TexMiLAB.Compilation.APIquery.credentialsReddit.AccessToken);
            using (ModalAnswers answers = new ModalAnswers())
            {
                Set(form, "Reddit_queries", "coffee farming");
                Get<ComboBox>(form, "Reddit_listLanguage").SelectedItem = "English";
                Set(form, "Reddit_maxPosts", "3");
                Click(form, "Reddit_btRun_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                DataTable posts = Table(result.Text);
                // Between 1 and 3 posts may come back for a limit of 3.
                Assert.InRange(posts.Rows.Count, 1, 3);
                Assert.True(Get<Control>(form, "Reddit_groupExtract").Visible);
                // The NumComments values of the fetched posts are summed before extraction; the
                // extract step must return exactly that many comment rows.
                int comments = posts.Rows.Cast<DataRow>().Sum(r => int.Parse(r["NumComments"].ToString()));
                Click(form, "Reddit_btExtract_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                Assert.Equal(comments, Table(result.Text).Rows.Count);
                Assert.Contains("CommentID", Table(result.Text).Columns.Cast<DataColumn>().Select(c => c.ColumnName));

                // Wikipedia: no credentials
                SelectTab(form, "panelWikipedia");
                Set(form, "Wikipedia_queries", "sequía");
                Get<ComboBox>(form, "Wikipedia_listLanguage").SelectedItem = "Spanish";
                Set(form, "Wikipedia_pages", "2");
                Click(form, "Wikipedia_btRun_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                // Spanish sends requests to the es subdomain, as the URL check shows, and 2 pages
                // give 2 rows.
                Assert.Equal(2, Table(result.Text).Rows.Count);
                Assert.StartsWith("https://es.wikipedia.org/", Table(result.Text).Rows[0]["URL"].ToString());
            }

            // YouTube: credentials dialog, videos, then their comments, saved in the project folder
            SelectTab(form, "panelYoutube");
            Answering<texmilab::TexMiLAB.Compilation.YoutubeCredentials>(() => Click(form, "Youtube_btCredentials_Click"), dialog =>
            {
                Set(dialog, "txtApiKey", "test-key");
                Set(dialog, "txtAppName", "TexMiLAB");
                Click(dialog, "btAccept_Click");
            });
            using (ModalAnswers answers = new ModalAnswers())
            {
                Set(form, "Youtube_queries", "coffee roasting");
                Get<ComboBox>(form, "Youtube_listLanguage").SelectedItem = "English";
                Set(form, "Youtube_maxVideos", "3");
                Click(form, "Youtube_btRun_Click");
                DataTable videos = Table(result.Text);
                Assert.InRange(videos.Rows.Count, 1, 3);
                // As with the posts, the extracted comment rows must match the sum of each video's
                // Comments column.
                int comments = videos.Rows.Cast<DataRow>().Sum(r => int.Parse(r["Comments"].ToString()));
                Click(form, "Youtube_btExtract_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                Assert.Equal(comments, Table(result.Text).Rows.Count);

                // btSave writes the current result to api_youtube.csv in the project folder, which
                // is read back below.
                Click(form, "btSave_Click");
                Assert.Equal("The result has been saved correctly.", answers.Messages.Last());
            }
            Files.ReadText(Path.Combine(project, "api_youtube.csv"), out string saved);
            // Both sides are trimmed and CRLF is changed to LF, so only line endings and outer
            // whitespace may differ between the box and the file.
            Assert.Equal(result.Text.Trim().Replace("\r\n", "\n"), saved.Trim().Replace("\r\n", "\n"));
            form.Close();
        }

        // ---------- RSS feed reader

        [Fact]
        public void RssFeedReader_ReadsFeedsWithinTheDatesAndItemCount_ThenSaves()
        {
            string project = NewProject(out string resources);
            var form = new texmilab::TexMiLAB.Compilation.RSSfeedReader();
            form.Show();
            // The start date is fifteen days before today's UTC date, in yyyy-MM-dd form.
            string from = DateTime.UtcNow.Date.AddDays(-15).ToString("yyyy-MM-dd");
            using (ModalAnswers answers = new ModalAnswers())
            {
                Set(form, "txtURLs", "https://news.example.com/world/rss\r\nhttps://blog.example.org/science/atom.xml");
                Set(form, "txtNumItems", "3");
                Set(form, "txtDateFrom", from);
                Set(form, "txtDateTo", "");
                Get<CheckBox>(form, "chkArchived").Checked = true;
                Click(form, "btRun_Click");
                Assert.Equal("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                DataTable table = Table(Get<TextBox>(form, "txtResult").Text);
                // The item limit of 3 applies to each feed: each of the two feeds contributes 3
                // rows, 6 in all, which the label and the saved file repeat.
                Assert.Equal(3, table.Rows.Cast<DataRow>().Count(r => r["Feed"].ToString() == "World"));
                Assert.Equal(3, table.Rows.Cast<DataRow>().Count(r => r["Feed"].ToString() == "Science"));
                // Date text is compared ordinally with from, which orders correctly only when Date
                // starts in the same yyyy-MM-dd form.
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.True(string.CompareOrdinal(r["Date"].ToString(), from) >= 0));
                Assert.Equal("6 items", Get<Control>(form, "lbNumItems").Text);

                Click(form, "btSave_Click");
                Assert.Equal("The result has been saved correctly.", answers.Messages.Last());
            }
            Files.ReadDataTable(Path.Combine(project, "rssFeeds.csv"), out DataTable saved);
            Assert.Equal(6, saved.Rows.Count);
            form.Close();
        }

        // ---------- web scraper

        [Fact]
        public void WebScraper_SavesPages_FieldsPerUrl_AndOneTableOfDynamicPages()
        {
            string project = NewProject(out string resources);
            var form = new texmilab::TexMiLAB.Compilation.WebScraper();
            form.Show();
            // Whole pages and per-URL tables are written as numbered files inside scraped_content
            // in the project.
            string folder = Path.Combine(project, "scraped_content");
            using (ModalAnswers answers = new ModalAnswers())
            {
                // whole pages, the URLs made from {book} over 1-2
                Set(form, "txtURLs", "https://books.example.org/gardening/roses-{book}");
                // book=1-2 gives roses-1 and roses-2; files are numbered by URL position, so 2.txt
                // holds the second page.
                Set(form, "txtVariables", "book=1-2");
                Set(form, "txtDelay", "0");
                Click(form, "btRun_Click");
                Assert.StartsWith("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                Assert.Contains("This page is about gardening roses.", File.ReadAllText(Path.Combine(folder, "2.txt")));

                // fields of static pages, one file per URL
                Get<RadioButton>(form, "rbFields").Checked = true;
                Set(form, "txtRefNode", "//div[@class='item']");
                // Each field is an XPath relative to every node that txtRefNode matches, with its
                // column name after AS; fields are separated by CRLF.
                Set(form, "txtFields", ".//h2 AS title\r\n./span[@class='date'] AS date");
                // With single output off, each URL gets its own CSV, 1.csv and 2.csv.
                Get<CheckBox>(form, "chkSingleOutput").Checked = false;
                Click(form, "btRun_Click");
                Assert.StartsWith("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
                Files.ReadDataTable(Path.Combine(folder, "1.csv"), out DataTable first);
                Assert.Equal("Gardening Roses item 1", first.Rows[0]["title"].ToString());
                Assert.True(File.Exists(Path.Combine(folder, "2.csv")));

                // fields of dynamic pages (the browser runs the page's script), one table
                Get<RadioButton>(form, "rbDynamic").Checked = true;
                // The console checkbox is visible once dynamic mode is chosen; it is cleared
                // before the run.
                Assert.True(Get<Control>(form, "chkConsole").Visible);
                Get<CheckBox>(form, "chkConsole").Checked = false;
                Get<CheckBox>(form, "chkSingleOutput").Checked = true;
                // Variables are emptied so the bread URL is used exactly as written.
                Set(form, "txtVariables", "");
                Set(form, "txtURLs", "https://books.example.org/cooking/bread");
                Set(form, "txtFields", ".//h2 AS title\r\n./p[@class='text'] AS text");
                Click(form, "btRun_Click");
                Assert.StartsWith("The operation was SUCCESSFULLY DONE!!!!", answers.Messages.Last());
            }
            // With single output on, the dynamic run writes one table, scraped_content.csv, beside
            // the folder.
            Files.ReadDataTable(Path.Combine(project, "scraped_content.csv"), out DataTable table);
            // Exactly two rows carry text that the page's script adds, which shows the script ran.
            Assert.Equal(2, table.Rows.Cast<DataRow>().Count(r => r["text"].ToString() == "Loaded by the script."));
            Assert.Contains(table.Rows.Cast<DataRow>(), r => r["title"].ToString() == "Cooking Bread item 1");
            form.Close();
        }

        // ---------- the sibling programs

        /// <summary>A script that records the arguments it was started with in "args.txt" beside it.</summary>
        private static string Recorder(string folder, string name)
        {
            string script = Path.Combine(folder, name);
            // The script writes each argument on its own line to its own path plus ".args", since
            // $0 is the path it was started with.
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
            // chmod makes the script executable so it can be started directly; WaitForExit ensures
            // the mode is set before the path is returned.
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            return script;
        }

        private static string[] StartedWith(string script)
        {
            // Polls up to 100 times, 100 ms apart (about ten seconds), for the args file; the
            // extra sleep gives the script time to finish writing. If the file never appears,
            // ReadAllLines throws FileNotFoundException.
            for (int i = 0; i < 100 && !File.Exists(script + ".args"); i++) { Thread.Sleep(100); }
            Thread.Sleep(100);
            return File.ReadAllLines(script + ".args");
        }

        [Fact]
        public void Launchers_StartTheProgramsOfTheSettingsWithTheProjectFolder_AndTheTextAnnotatorAnswersWhenMissing()
        {
            string project = NewProject(out string resources);
            string programs = TestFolder.Create();
            string[] names = { "xmllab", "querybuilder", "visualizer", "console", "video" };
            // Each program name maps to its own recorder script, named after the program with
            // ".sh".
            Dictionary<string, string> scripts = names.ToDictionary(n => n, n => Recorder(programs, n + ".sh"));

            // the settings file is read from the program's folder (here the test runner's)
            string settings = Path.Combine(Application.StartupPath, "TexMiLAB_settings.txt");
            // Any existing settings file is kept and restored in finally, or deleted if there was
            // none.
            string kept = File.Exists(settings) ? File.ReadAllText(settings) : null;
            // Each line is name_path=script, and youta_path is left empty so the text annotator
            // has no program to start.
            File.WriteAllText(settings, string.Join("\n", names.Select(n => n + "_path=" + scripts[n])) + "\nyouta_path=\n");
            try
            {
                List<string> messages = new List<string>();
                var compilation = new texmilab::TexMiLAB.DataCompilationMain();
                var annotation = new texmilab::TexMiLAB.DataAnnotationMain();
                texmilab::TexMiLAB.Main main = null;
                // Creating Main is wrapped so that a ProjectFolder dialog it shows modally is
                // accepted with this test's project and then closed.
                Answering<texmilab::TexMiLAB.ProjectFolder>(() => main = new texmilab::TexMiLAB.Main(), dialog =>
                {
                    dialog.Accept(project, resources);
                    dialog.Close();
                });
                using (ModalAnswers answers = new ModalAnswers())
                {
                    Click(compilation, "tileXmlExtractor_Click");
                    Click(compilation, "tileQueryBuilder_Click");
                    Click(main, "tileDataVisualization_Click");
                    Click(main, "tileCSharpScript_Click");
                    Click(annotation, "tileVideoAnnotator_Click");
                    // The first five launchers must show no message.
                    Assert.Empty(answers.Messages);
                    Click(annotation, "tileTextAnnotator_Click");
                    messages = answers.Messages;
                }

                // Most programs get the programs folder, where their scripts lie, and then the
                // project; the query builder gets only the folder; the console gets the project
                // and the resources path without its trailing slash.
                Assert.Equal(new[] { programs, project }, StartedWith(scripts["xmllab"]));
                Assert.Equal(new[] { programs }, StartedWith(scripts["querybuilder"]));
                Assert.Equal(new[] { programs, project }, StartedWith(scripts["visualizer"]));
                Assert.Equal(new[] { project, resources.TrimEnd('/') }, StartedWith(scripts["console"]));
                Assert.Equal(new[] { programs, project }, StartedWith(scripts["video"]));
                // The one message names the empty youta_path attribute and the settings file.
                Assert.Equal(new[] { "Verify that the path of Text Annotator specified in the attribute 'youta_path' of the file 'TexMiLAB_settings.txt' can be found." }, messages);
                main.Close();
            }
            finally
            {
                if (kept == null) { File.Delete(settings); } else { File.WriteAllText(settings, kept); }
            }
        }
    }
}
