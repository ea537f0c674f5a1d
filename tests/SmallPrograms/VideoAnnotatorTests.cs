/*
 * Drives the VideoAnnotator main window and its subtitle editor in xUnit tests, reading private
 * controls and calling private handlers by reflection. Each test builds a collection folder with
 * makeCollection, shows the main form, loads the folder through loadCollection and selects a
 * video. It then clicks handlers and checks both the controls and the files written back: the
 * caption, word and mapping CSVs, the .srt file, annotated_videos.json and the markers CSV.
 * MessageBoxCloser collects the text of each message box into a list, so tests can assert on
 * messages without a person closing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TexMiLAB.Tests.SmallPrograms
{
    public class VideoAnnotatorTests
    {
        /// <summary>
        /// Includes non-public instance and static members so private fields and handlers can be
        /// reached by name.
        /// </summary>
        private static readonly BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt control name fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T control<T>(Form form, string name) => (T)form.GetType().GetField(name, all).GetValue(form);

        /// <summary>
        /// Exceptions raised inside the invoked method come back wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object call(object form, string method, params object[] args) => form.GetType().GetMethod(method, all).Invoke(form, args);

        /// <summary>
        /// Calls the handler directly with the form as sender, just as a button click would,
        /// without looking up the button.
        /// </summary>
        private static void click(Form form, string handler) => call(form, handler, form, EventArgs.Empty);

        // A collection with one video: two captions, their words with time codes, the mappings, and "hello" already annotated.
        private static string makeCollection()
        {
            string collection = TestFolder.Create();
            Directory.CreateDirectory(Path.Combine(collection, "datasets"));
            // Only the file's presence and .mp4 extension matter here; the video list shows it as
            // "talk.mp4".
            File.WriteAllBytes(Path.Combine(collection, "talk.mp4"), new byte[16]);
            // Files are tab-separated, and their time codes use a period before the milliseconds.
            // Caption 1 spans 1.000 to 2.500, covering words 1 to 3.
            File.WriteAllText(Path.Combine(collection, "datasets", "talk_captions.csv"),
                "ID\tStart\tEnd\tcaption\n1\t00:00:01.000\t00:00:02.500\thello world again\n2\t00:00:03.000\t00:00:04.200\tgood morning everyone\n");
            File.WriteAllText(Path.Combine(collection, "datasets", "talk_words.csv"),
                "ID\tstart\tend\tword\n1\t00:00:01.000\t00:00:01.400\thello\n2\t00:00:01.500\t00:00:01.900\tworld\n3\t00:00:02.000\t00:00:02.500\tagain\n" +
                "4\t00:00:03.000\t00:00:03.300\tgood\n5\t00:00:03.400\t00:00:03.800\tmorning\n6\t00:00:03.900\t00:00:04.200\teveryone\n");
            // Each mapping row links a caption ID to a word ID, so word 2 ("world") belongs to
            // caption 1.
            File.WriteAllText(Path.Combine(collection, "datasets", "talk_mappings.csv"),
                "captionID\twordID\tword\n1\t1\thello\n1\t2\tworld\n1\t3\tagain\n2\t4\tgood\n2\t5\tmorning\n2\t6\teveryone\n");
            // The single existing annotation covers "hello" from 1.000 to 1.400. That is why the
            // linguistic markers grid has one row and why editing "hello" is refused.
            File.WriteAllText(Path.Combine(collection, "annotated_videos.json"),
                "{\"Videos\":[{\"Video\":\"talk.mp4\",\"Annotations\":[{\"Start\":\"00:00:01.000\",\"End\":\"00:00:01.400\",\"Label\":\"greeting\",\"Text\":\"hello\",\"Comment\":\"\"}]}]}");
            return collection;
        }

        // types a word into a cell of the editor's grid, as the user does
        private static void type(DataGridView grid, int row, int column, string text)
        {
            // EndEdit commits the text through the grid's own edit path, so the editor's
            // cell-change handling runs as it would for typing.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void EditsSubtitlesWordByWordMapsSelectionToTimeCodesAndExportsAnnotations()
        {
            string collection = makeCollection();
            var messages = new List<string>();
            using (var closer = MessageBoxCloser.Start(messages))
            using (var main = new VideoAnnotator.Main())
            {
                main.Show();
                call(main, "loadCollection", collection);
                var videos = control<ListBox>(main, "lstVideos");
                Assert.Equal(new object[] { "talk.mp4" }, videos.Items.Cast<object>().ToArray());
                videos.SelectedIndex = 0;
                Assert.Single(control<DataGridView>(main, "dgvLinguisticMarkers").Rows.Cast<DataGridViewRow>());

                // the subtitle editor, opened by the main window: "hello" is annotated and stays; "world" becomes "word"
                var edit = new Timer { Interval = 100 };
                string lockedWord = null;
                edit.Tick += (s, e) =>
                {
                    var editor = Application.OpenForms.OfType<VideoAnnotator.SubtitleEditor>().FirstOrDefault();
                    // If the editor is not open yet, the timer keeps ticking and tries again.
                    if (editor == null) return;
                    // Stopping first makes the edit run once even if another tick fires.
                    edit.Stop();
                    var grid = control<DataGridView>(editor, "dgvSubtitles");
                    // Row 0 is the first caption; its column 3 holds "hello" and column 4 holds
                    // "world", as the assertions after the click show.
                    type(grid, 0, 3, "hullo");
                    lockedWord = grid.Rows[0].Cells[3].Value as string;
                    type(grid, 0, 4, "word");
                    editor.Close();
                };
                edit.Start();
                click(main, "btEditSubtitles_Click");
                edit.Dispose();

                // The annotated word keeps its value, and exactly one message names the
                // annotation.
                Assert.Equal("hello", lockedWord);
                Assert.Single(messages, m => m.Contains("has been found annotated"));
                string datasets = Path.Combine(collection, "datasets");
                // The change reaches all three CSVs: the caption text, word 2 with its old time
                // codes, and the mapping from caption 1 to word 2.
                Assert.Contains("1\t00:00:01.000\t00:00:02.500\thello word again", File.ReadAllText(Path.Combine(datasets, "talk_captions.csv")));
                Assert.Contains("2\t00:00:01.500\t00:00:01.900\tword", File.ReadAllText(Path.Combine(datasets, "talk_words.csv")));
                Assert.Contains("1\t2\tword", File.ReadAllText(Path.Combine(datasets, "talk_mappings.csv")));
                // The SubRip file numbers each block, puts a comma before the milliseconds and
                // ends lines with CRLF.
                Assert.StartsWith("1\r\n00:00:01,000 --> 00:00:02,500\r\nhello word again\r\n\r\n2\r\n00:00:03,000 --> 00:00:04,200\r\ngood morning everyone",
                    File.ReadAllText(Path.Combine(collection, "talk.srt")));

                // time codes of a caption selection, then a linguistic and a visual annotation
                var captions = control<DataGridView>(main, "dgvCaptions");
                Assert.Equal("hello word again", captions.Rows[0].Cells["caption"].Value);
                captions.CurrentCell = captions.Rows[1].Cells[0];
                var caption = control<TextBox>(main, "txtCaption");
                Assert.Equal("good morning everyone", caption.Text);
                // Starting at character 5 for 16 characters selects "morning everyone", giving the
                // start of "morning" (3.400) and the end of "everyone" (4.200).
                caption.Select(5, 16);
                click(main, "btTimecode_Click");
                Assert.Equal("00:00:03.400", control<TextBox>(main, "txtStart").Text);
                Assert.Equal("00:00:04.200", control<TextBox>(main, "txtEnd").Text);
                control<TextBox>(main, "txtLabel").Text = "salutation";
                click(main, "btAddAnnotation_Click");

                // A visual annotation takes typed time codes and needs no caption selection.
                control<RadioButton>(main, "rbVisual").Checked = true;
                control<TextBox>(main, "txtStart").Text = "00:00:00.500";
                control<TextBox>(main, "txtEnd").Text = "00:00:00.900";
                control<TextBox>(main, "txtLabel").Text = "wave";
                control<TextBox>(main, "txtComment").Text = "right hand";
                click(main, "btAddAnnotation_Click");

                var annotations = (JArray)JObject.Parse(File.ReadAllText(Path.Combine(collection, "annotated_videos.json")))["Videos"][0]["Annotations"];
                // Annotations are saved in start order: wave at 0.5, greeting at 1.0, salutation
                // at 3.4.
                Assert.Equal(new[] { "wave", "greeting", "salutation" }, annotations.Select(a => (string)a["Label"]).ToArray());
                Assert.Equal("morning everyone", (string)annotations[2]["Text"]);

                click(main, "btExport_Click");
                // Only the message from the refused edit has appeared; adding annotations and
                // exporting show none.
                Assert.Empty(messages.Skip(1));
                // One row per annotation in start order; the visual row has an empty Text field
                // and the linguistic rows an empty Comment field.
                Assert.Equal(new[]
                {
                    "Start\tEnd\tType\tLabel\tText\tComment",
                    "00:00:00.500\t00:00:00.900\tVisual\twave\t\tright hand",
                    "00:00:01.000\t00:00:01.400\tLinguistic\tgreeting\thello\t",
                    "00:00:03.400\t00:00:04.200\tLinguistic\tsalutation\tmorning everyone\t",
                }, File.ReadAllLines(Path.Combine(datasets, "talk_markers.csv")));
            }
        }

        [Fact]
        public void TimeCodesNeedWholeWordsOfTheCaption()
        {
            string collection = makeCollection();
            var messages = new List<string>();
            using (var closer = MessageBoxCloser.Start(messages))
            using (var main = new VideoAnnotator.Main())
            {
                main.Show();
                call(main, "loadCollection", collection);
                control<ListBox>(main, "lstVideos").SelectedIndex = 0;
                var caption = control<TextBox>(main, "txtCaption");
                Assert.Equal("hello world again", caption.Text);

                // The selection ends inside "again", so no time codes are set and txtStart stays
                // empty.
                caption.Select(6, 8);   // "world ag"
                click(main, "btTimecode_Click");
                Assert.Equal(new[] { "ERROR: Error: The selected text must contain complete words." }, messages);
                Assert.Equal("", control<TextBox>(main, "txtStart").Text);

                // The whole words "hello world" run from the start of "hello" (1.000) to the end
                // of "world" (1.900).
                caption.Select(0, 11);  // "hello world"
                click(main, "btTimecode_Click");
                Assert.Equal("00:00:01.000", control<TextBox>(main, "txtStart").Text);
                Assert.Equal("00:00:01.900", control<TextBox>(main, "txtEnd").Text);
            }
        }

        [Fact]
        public void AVideoWithoutCaptionsGetsOnlyItsOwnMarkers()
        {
            string collection = makeCollection();
            // This second video has no caption, word or mapping files.
            File.WriteAllBytes(Path.Combine(collection, "quiet.mp4"), new byte[16]);
            var messages = new List<string>();
            using (var closer = MessageBoxCloser.Start(messages))
            using (var main = new VideoAnnotator.Main())
            {
                main.Show();
                call(main, "loadCollection", collection);
                var videos = control<ListBox>(main, "lstVideos");
                // Selecting "talk.mp4" first fills the markers grid, so the empty grid afterwards
                // shows that switching videos clears it.
                videos.SelectedItem = "talk.mp4";
                videos.SelectedItem = "quiet.mp4";
                // The missing caption file is reported once, by name.
                Assert.Single(messages, m => m.Contains("quiet_captions.csv"));
                Assert.Empty(control<DataGridView>(main, "dgvLinguisticMarkers").Rows.Cast<DataGridViewRow>());

                control<RadioButton>(main, "rbVisual").Checked = true;
                control<TextBox>(main, "txtStart").Text = "00:00:00.500";
                control<TextBox>(main, "txtEnd").Text = "00:00:00.900";
                control<TextBox>(main, "txtLabel").Text = "wave";
                click(main, "btAddAnnotation_Click");

                // Annotations are stored per video, so "talk.mp4" keeps only "greeting" and
                // "quiet.mp4" gets its own entry with "wave".
                var saved = JObject.Parse(File.ReadAllText(Path.Combine(collection, "annotated_videos.json")))["Videos"]
                    .ToDictionary(v => (string)v["Video"], v => v["Annotations"].Select(a => (string)a["Label"]).ToArray());
                Assert.Equal(new[] { "greeting" }, saved["talk.mp4"]);
                Assert.Equal(new[] { "wave" }, saved["quiet.mp4"]);
            }
        }
    }
}
