/*
 * Drives the VisualizeData editor form by reflection. Data files are loaded through file dialogs
 * answered by ModalAnswers, each chart tab's controls are filled in, Visualize runs, and the HTML
 * page written into the app's temp folder is read back. Each test builds its own app and project
 * folders and copies the shipped resources. Program's static folders are pointed at them before
 * the form is created. Validation problems surface as messages collected by ModalAnswers, and help
 * windows as captured text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TexMiLAB.Tests.SmallPrograms
{
    public class DataVisualizerTests
    {
        /// <summary>
        /// These flags find only instance members, so static fields on Program are fetched
        /// separately with the default public lookup.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Tab-separated rows used by several tests. For example, the 2020 row gives sales 150,
        /// costs 95 and profit 55, the values expected in the bubble chart.
        /// </summary>
        private const string Sales = "year\tsales\tcosts\tprofit\n2019\t120\t80\t40\n2020\t150\t95\t55\n2021\t170\t110\t60\n";

        // A visualizer folder as the program has it (resources, temp, examples, settings) with a browser that does nothing;
        // Program's folders are set before the form is made, as Main does.
        private static VisualizeData.Editor NewEditor(out string app, out string project)
        {
            string folder = TestFolder.Create();
            app = Path.Combine(folder, "visualizer");
            project = Path.Combine(folder, "project");
            Directory.CreateDirectory(Path.Combine(app, "resources"));
            Directory.CreateDirectory(Path.Combine(app, "temp"));
            Directory.CreateDirectory(Path.Combine(app, "examples"));
            Directory.CreateDirectory(project);
            // The chart templates and scripts come from the resources folder next to the
            // VisualizeData assembly.
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(VisualizeData.Editor).Assembly.Location), "resources");
            foreach (string file in Directory.GetFiles(shipped))
            {
                File.Copy(file, Path.Combine(app, "resources", Path.GetFileName(file)));
            }
            File.WriteAllText(Path.Combine(app, "DataVisualizer_settings.txt"), "chrome_path=/usr/bin/true\n");

            Type program = typeof(VisualizeData.Editor).Assembly.GetType("VisualizeData.Program");
            // The form reads these static fields, so they must be set before the constructor runs.
            program.GetField("appDirectory").SetValue(null, app);
            program.GetField("projectFolder").SetValue(null, project);
            VisualizeData.Editor editor = new VisualizeData.Editor();
            editor.Show();
            return editor;
        }

        private static T Get<T>(Form form, string field)
        {
            // A T that does not match the control's type fails with an InvalidCastException.
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        private static void Click(Form form, string handler, object args = null)
        {
            // Handlers that need a specific event-args type, such as a link click, receive it
            // through args.
            form.GetType().GetMethod(handler, Private).Invoke(form, new[] { form, args ?? EventArgs.Empty });
        }

        // Selects the tab and runs "Visualize"; returns the chart page written into temp/.
        private static string Visualize(Form form, ModalAnswers answers, string tab, string app, string page)
        {
            Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, tab);
            Click(form, "btVisualize_Click");
            // Checked before reading the file: a validation message means the page may not have
            // been written.
            Assert.Empty(answers.Messages);
            string html = File.ReadAllText(Path.Combine(app, "temp", page));
            // Both markers are template placeholders, and any left over means a value was not
            // filled in.
            Assert.DoesNotContain("[---", html);
            Assert.DoesNotContain("<%=", html);
            return html;
        }

        private static void Pick(Form form, string combo, string item)
        {
            Get<ComboBox>(form, combo).SelectedItem = item;
        }

        [Fact]
        public void LoadsExampleDatasetAndBuildsEachChartIntoTemp()
        {
            VisualizeData.Editor form = NewEditor(out string app, out string project);
            File.WriteAllText(Path.Combine(app, "examples", "sales.csv"), Sales);
            File.WriteAllText(Path.Combine(project, "links.csv"), "from\tto\tweight\ntext\tmining\t0.9\nmining\tcorpus\t0.5\n");

            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(Path.Combine(app, "examples", "sales.csv"));
                // The examples link opens a file dialog, which takes the queued path. The year
                // column is not offered as a dataset.
                Click(form, "btExamples_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Assert.Equal(new[] { "sales", "costs", "profit" }, Get<ListBox>(form, "listDatasetsBaC").Items.Cast<string>());

                // Bar chart of two datasets: "profit" is removed from the list.
                ListBox barDatasets = Get<ListBox>(form, "listDatasetsBaC");
                barDatasets.SelectedItem = "profit";
                // After profit is removed, dataset1 is sales and dataset2 is costs, giving the
                // expected values for costs.
                Click(form, "btRemoveBaC_Click");
                Get<TextBox>(form, "minBaC").Text = "0";
                Get<TextBox>(form, "maxBaC").Text = "200";
                string bar = Visualize(form, answers, "tabBarChart", app, "visualize_bar_chart.html");
                Assert.Contains("xValues = [\"2019\",\"2020\",\"2021\"];", bar);
                Assert.Contains("dataset2 = [80,95,110];", bar);
                Assert.DoesNotContain("profit", bar);
                // The chart script is copied into temp alongside the page.
                Assert.True(File.Exists(Path.Combine(app, "temp", "chart.js")));

                Pick(form, "listXaxisBuC", "sales");
                Pick(form, "listYaxisBuC", "costs");
                Pick(form, "listSizeBuC", "profit");
                Get<TextBox>(form, "XminBuC").Text = "100";
                Get<TextBox>(form, "XmaxBuC").Text = "200";
                Get<TextBox>(form, "YminBuC").Text = "50";
                Get<TextBox>(form, "YmaxBuC").Text = "150";
                string bubble = Visualize(form, answers, "tabBubbleChart", app, "visualize_bubble_chart.html");
                // The 2020 row gives x = sales 150, y = costs 95 and radius = profit 55.
                Assert.Contains("{x: 150, y: 95, r: 55}", bubble);
                // Building the bubble chart leaves no bar chart page in temp.
                Assert.False(File.Exists(Path.Combine(app, "temp", "visualize_bar_chart.html")));

                Pick(form, "listXaxisLG", "year");
                ListBox lines = Get<ListBox>(form, "listYaxisLG");
                lines.SelectedItem = "year";
                // Year is the X axis, so it is taken out of the lines. Sales, costs and profit
                // remain, and yValues3 is profit.
                Click(form, "btRemoveGroupLG_Click");
                Get<TextBox>(form, "XminLG").Text = "2019";
                Get<TextBox>(form, "XmaxLG").Text = "2021";
                Get<TextBox>(form, "YminLG").Text = "0";
                Get<TextBox>(form, "YmaxLG").Text = "200";
                string line = Visualize(form, answers, "tabLineChart", app, "visualize_line_chart.html");
                Assert.Contains("yValues3 = [40,55,60];", line);

                Pick(form, "listLabelsPC", "year");
                Pick(form, "listValuesPC", "sales");
                Get<CheckBox>(form, "chkDoughnutPC").Checked = true;
                string pie = Visualize(form, answers, "tabPieChart", app, "visualize_pie_chart.html");
                Assert.Contains("var yValues = [120,150,170];", pie);
                // Ticking the doughnut box changes the chart type written into the page.
                Assert.Contains("\"doughnut\"", pie);

                Get<TextBox>(form, "minRC").Text = "0";
                Get<TextBox>(form, "maxRC").Text = "200";
                string radar = Visualize(form, answers, "tabRadarChart", app, "visualize_radar_chart.html");
                // The radar chart still has all three value columns, so dataset3 is profit even
                // though profit was removed from the bar chart's list.
                Assert.Contains("dataset3 = [40,55,60];", radar);

                Pick(form, "listXaxisSP", "sales");
                Pick(form, "listYaxisSP", "costs");
                Pick(form, "listLabelSP", "year");
                Get<TextBox>(form, "XminSP").Text = "0";
                Get<TextBox>(form, "XmaxSP").Text = "200";
                Get<TextBox>(form, "YminSP").Text = "0";
                Get<TextBox>(form, "YmaxSP").Text = "200";
                string scatter = Visualize(form, answers, "tabScatterPlot", app, "visualize_scatter_plot.html");
                // Each point is tagged with the label column, and x and y are written as doubles,
                // so 170 becomes 170.0.
                Assert.Contains("{\"tag\":\"2021\",\"x\":170.0,\"y\":110.0}", scatter);

                // A second dataset, from the project folder, for the network graph.
                answers.QueuePath(Path.Combine(project, "links.csv"));
                // Loading a second file replaces the dataset that the network tab uses.
                Click(form, "btInputFile_Click");
                Pick(form, "listSourceVertex", "from");
                Pick(form, "listTargetVertex", "to");
                Pick(form, "listWeight", "weight");
                string network = Visualize(form, answers, "tabNetwork", app, "visualize_network_graph.html");
                // Vertices are numbered in order of first appearance: text 0, mining 1, corpus 2.
                // Weights are written with two decimals, so 0.9 becomes "0.90".
                Assert.Contains("digraph G {0 [label=\"text\"];1 [label=\"mining\"];2 [label=\"corpus\"];0 -> 1 [label=\"0.90\"];1 -> 2 [label=\"0.50\"];}", network);
                // The network page's script is copied into temp.
                Assert.True(File.Exists(Path.Combine(app, "temp", "vis.js")));
            }
            form.Close();
        }

        [Fact]
        public void PieChartOfMoreSlicesThanColoursStartsTheColoursAgain()
        {
            VisualizeData.Editor form = NewEditor(out string app, out string project);
            // Eight rows give eight pie slices.
            File.WriteAllText(Path.Combine(project, "years.csv"), "year\tsales\n" + string.Concat(Enumerable.Range(2011, 8).Select(y => y + "\t" + (y - 2000) + "\n")));

            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(Path.Combine(project, "years.csv"));
                Click(form, "btInputFile_Click");
                Pick(form, "listLabelsPC", "year");
                Pick(form, "listValuesPC", "sales");
                string pie = Visualize(form, answers, "tabPieChart", app, "visualize_pie_chart.html");
                // The palette has seven colours, so the eighth slice takes the first colour again.
                Assert.Contains("var barColors = [\"#FF0000\",\"#0000FF\",\"#008000\",\"#FF00FF\",\"#800000\",\"#00FF00\",\"#808080\",\"#FF0000\"];", pie);
            }
            form.Close();
        }

        [Fact]
        public void DrawsEmbeddingsFilesInVectorSpaceAndRemovesAGroup()
        {
            VisualizeData.Editor form = NewEditor(out string app, out string project);
            // Each embeddings file has one word and its x and y on each line, and each file
            // becomes one group.
            File.WriteAllText(Path.Combine(project, "animals.txt"), "dog 0.8 0.6\ncat 0.7 0.65\n");
            File.WriteAllText(Path.Combine(project, "fruits.txt"), "apple -0.5 0.2\npear -0.6 0.25\n");
            File.WriteAllText(Path.Combine(project, "tools.txt"), "saw 0.1 -0.9\n");
            // The embeddings option is chosen before loading, so the files are read as embeddings
            // and not as tables.
            Get<RadioButton>(form, "rbEmbeddings").Checked = true;

            using (ModalAnswers answers = new ModalAnswers())
            {
                foreach (string file in new[] { "animals.txt", "tools.txt", "fruits.txt" })
                {
                    answers.QueuePath(Path.Combine(project, file));
                    Click(form, "btInputFile_Click");
                }
                ComboBox groups = Get<ComboBox>(form, "listGroupsVS");
                // Groups are listed by their full file paths.
                groups.SelectedItem = Path.Combine(project, "tools.txt");
                Click(form, "btRemoveGroupVS_Click");

                string html = Visualize(form, answers, "tabVectorSpace", app, "visualize_vector_space.html");
                // Removing tools leaves animals as group 1 and fruits as group 2. Fruits is drawn
                // in the second palette colour.
                Assert.Equal(2, groups.Items.Count);
                Assert.Contains("var xyValues1 = JSON.parse(\"[{\\u0022tag\\u0022:\\u0022dog\\u0022,\\u0022x\\u0022:0.8,\\u0022y\\u0022:0.6}", html);
                Assert.Contains("{ pointRadius: 4, pointBackgroundColor: \"#0000FF\", data: xyValues2 }", html);
                Assert.DoesNotContain("saw", html);
            }
            form.Close();
        }

        [Fact]
        public void LineChartRefusesTheXAxisAmongTheLinesUntilItIsRemoved()
        {
            VisualizeData.Editor form = NewEditor(out string app, out string project);
            File.WriteAllText(Path.Combine(project, "sales.csv"), Sales);

            using (ModalAnswers answers = new ModalAnswers())
            {
                answers.QueuePath(Path.Combine(project, "sales.csv"));
                Click(form, "btInputFile_Click");
                Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, "tabLineChart");
                Pick(form, "listXaxisLG", "year");
                Get<TextBox>(form, "XminLG").Text = "2019";
                Get<TextBox>(form, "XmaxLG").Text = "2021";
                Get<TextBox>(form, "YminLG").Text = "0";
                Get<TextBox>(form, "YmaxLG").Text = "100";

                Click(form, "btVisualize_Click");
                // Year is both the X axis and one of the lines, so Visualize refuses with exactly
                // one message.
                Assert.Equal("Remove the X-axis variable from the Y-axis list.", answers.Messages.Single());

                Get<ListBox>(form, "listYaxisLG").SelectedItem = "year";
                Click(form, "btRemoveGroupLG_Click");
                Click(form, "btVisualize_Click");
                // With year removed, the Y maximum of 100 is below the largest sales value of 170,
                // so a new message is added.
                Assert.Equal("The maximum value of the Y-axis should be higher.", answers.Messages.Last());
            }
            form.Close();
        }

        [Fact]
        public void ShowsInstructionsOfTheSelectedChartAndCredits()
        {
            VisualizeData.Editor form = NewEditor(out string app, out string project);
            using (ModalAnswers answers = new ModalAnswers())
            {
                Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, "tabNetwork");
                Click(form, "btHelp_Click");
                Click(form, "btCredits_Click");

                // The help and credits windows are captured in the order they were opened.
                Assert.Equal(2, answers.Windows.Count);
                // Help shows the instructions for the selected tab, here the network graph.
                Assert.StartsWith("Instructions | Network Graph", answers.Windows[0]);
                Assert.Contains("source vertices", answers.Windows[0]);
                Assert.StartsWith("Credits", answers.Windows[1]);
            }
            form.Close();
        }
    }
}
