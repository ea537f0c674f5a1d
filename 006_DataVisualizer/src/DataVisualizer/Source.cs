/*
 * Drives a Windows Forms tool that loads a tab-separated dataset, or a set of two-dimensional
 * embedding files, and turns the user's choices into a local HTML chart opened in a browser.
 * OpenFile reads the chosen file into txtInputData, then either fills every tab's column pickers
 * from the header row or appends the file to the embedding group list. btVisualize_Click checks
 * the current tab's inputs, empties the temp folder, copies that chart's template and script files
 * into it and calls the matching PrepareData method. That method parses txtInputData again, checks
 * the data against the typed ranges and rewrites placeholders in the copied template. Numbers are
 * always read with the en-US culture, and series colours come from one seven-entry array, which is
 * why multi-series charts stop at seven.
 */
using Newtonsoft.Json;
using QuikGraph;
using QuikGraph.Graphviz;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace VisualizeData
{
    public partial class Editor : Form
    {
        /// <summary>
        /// Edge weights for the graph being built. PrepareDataNetworkGraph replaces it on each run
        /// and formatEdge reads it during Generate, so it must be complete before rendering. It
        /// stays empty when no weight column is chosen, and formatEdge treats that as the signal to
        /// print no edge labels.
        /// </summary>
        private Dictionary<Edge<string>, double> costs;

        /// <summary>
        /// One labelled 2-D point for the scatter plot and vector space pages. Json.NET writes its
        /// public fields under exactly these names (tag, x, y), so renaming a field changes the
        /// keys in the JSON placed in the page.
        /// </summary>
        public class Item
        {
            public string tag;
            public double x;
            public double y;
        }

        /// <summary>
        /// Builds the controls, starts on the first tab and appends the colour names to each
        /// colour-priority label. The names are listed in the same order as the colors array, so
        /// the nth series drawn on a chart gets the nth colour named here.
        /// </summary>
        public Editor()
        {
            InitializeComponent();
            tabControl.SelectedIndex = 0;
            string colorNames = " red, blue, green, fuchsia, maroon, lime, and gray";
            lbColorsBaC.Text += colorNames;
            lbColorsLG.Text += colorNames;
            lbColorsRC.Text += colorNames;
            lbColorsVS.Text += colorNames;
        }

        /// <summary>
        /// Starting folder for the open dialog when no file has been loaded yet.
        /// </summary>
        private string ruta = Program.projectFolder;
        /// <summary>
        /// These folders end in a backslash because CopyFiles and the PrepareData methods join them
        /// to file names by plain string concatenation rather than Path.Combine.
        /// </summary>
        private string exampleDirectory = (Path.Combine(Program.appDirectory, "examples\\"));
        private string sourceDirectory = (Path.Combine(Program.appDirectory, "resources\\"));
        private string targetDirectory = (Path.Combine(Program.appDirectory, "temp\\"));
        /// <summary>
        /// Fixed en-US culture, so numbers in the data and in the min/max boxes are read with '.'
        /// as the decimal separator whatever the machine's locale: "3.5" parses as 3.5 even where
        /// the system separator is a comma.
        /// </summary>
        CultureInfo cultura = new CultureInfo("en-US");

        /// <summary>
        /// Series colours, used in order: series k gets colors[k - 1]. The seven entries are the
        /// limit enforced for bar, line, radar and vector space charts; the pie chart cycles
        /// through them with a modulo instead.
        /// </summary>
        string[] colors = { "#FF0000", "#0000FF", "#008000", "#FF00FF", "#800000", "#00FF00", "#808080" };

        /// <summary>
        /// Browses starting from the last loaded file's folder, or from ruta when nothing is loaded
        /// yet.
        /// </summary>
        private void btInputFile_Click(object sender, EventArgs e)
        {
            OpenFile(ruta, false);
        }

        /// <summary>
        /// Browses the bundled examples folder, always starting there regardless of the last file
        /// opened.
        /// </summary>
        private void btExamples_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFile(exampleDirectory, true);
        }

        /// <summary>
        /// Keeps the "Data for" caption in step with the chart tab the user is on.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbMode.Text = tabControl.SelectedTab.Text;
        }

        /// <summary>
        /// Builds and opens the chart for the current tab. Every validation failure lands in the
        /// catch, as does any exception from copying, parsing or the PrepareData methods. The catch
        /// restores the cursor and shows the message, and the browser is started only when the
        /// whole try body has succeeded.
        /// </summary>
        private void btVisualize_Click(object sender, EventArgs e)
        {
            try
            {
                //Wait cursor
                Cursor.Current = Cursors.WaitCursor;
                // The browser path is read from the settings file on every click. ReadSetting
                // returns null when the key is absent, and File.Exists returns false for null, so
                // a missing key and a wrong path both give the message below.
                string chromePath = ReadSetting("chrome_path");
                if (!File.Exists(chromePath))
                {
                    throw new ArgumentException("Verify that the path of Google Chrome specified in the attribute 'chrome_path' of the file 'DataVisualizer_settings.txt' can be found.");
                }

                // Empties the temp folder first because File.Copy in CopyFiles does not overwrite
                // and would throw on the previous run's files. Only files directly inside the
                // folder are deleted.
                Array.ForEach(Directory.GetFiles(targetDirectory), File.Delete);
                string htmlFile = "";
                string[] filesToCopy = Array.Empty<string>();

                // Dispatch is by the tab caption, so these case strings must stay identical to the
                // Text of the tab pages set in the designer.
                switch (tabControl.SelectedTab.Text)
                {
                    case "Bar Chart":
                        // The dataset list starts out holding every column except the first; the
                        // user removes the unwanted ones with the remove button.
                        if (listDatasetsBaC.Items.Count == 0)
                        {
                            throw new ArgumentException("Select at least one dataset.");
                        }
                        // Seven is the length of the colors array, which supplies one colour per
                        // dataset.
                        if (listDatasetsBaC.Items.Count > 7)
                        {
                            throw new ArgumentException("No more than 7 datasets can be drawn.");
                        }
                        if (minBaC.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value.");
                        }
                        if (maxBaC.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value.");
                        }

                        // Copying must happen before the PrepareData call, which reads the copied
                        // template from the temp folder and rewrites it in place.
                        htmlFile = "visualize_bar_chart.html";
                        filesToCopy = new string[] { "chart.js", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataBarChart(htmlFile);

                        break;

                    case "Bubble Chart":
                        // "-" is the placeholder at index 0 of each picker, meaning no column has
                        // been chosen.
                        if (listXaxisBuC.Text == "-")
                        {
                            throw new ArgumentException("Select the X-axis.");
                        }
                        if (XminBuC.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value for the X-axis.");
                        }
                        if (XmaxBuC.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value for the X-axis.");
                        }
                        if (listYaxisBuC.Text == "-")
                        {
                            throw new ArgumentException("Select the Y-axis.");
                        }
                        if (YminBuC.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value for the Y-axis.");
                        }
                        if (YmaxBuC.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value for the Y-axis.");
                        }
                        if (listSizeBuC.Text == "-")
                        {
                            throw new ArgumentException("Select the bubble size.");
                        }

                        htmlFile = "visualize_bubble_chart.html";
                        filesToCopy = new string[] { "chart.js", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataBubbleChart(htmlFile);

                        break;

                    case "Line Chart":
                        if (listXaxisLG.Text == "-")
                        {
                            throw new ArgumentException("Select the X-axis.");
                        }
                        if (XminLG.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value for the X-axis.");
                        }
                        if (XmaxLG.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value for the X-axis.");
                        }
                        // The Y list is a ListBox of columns rather than a single choice; every
                        // item still in it becomes a line.
                        if (listYaxisLG.Items.Count == 0)
                        {
                            throw new ArgumentException("Select the Y-axis.");
                        }
                        if (listYaxisLG.Items.Count > 7)
                        {
                            throw new ArgumentException("No more than 7 lines can be drawn.");
                        }
                        // LoadDatasetAttributes puts every column, including the one later picked
                        // as X, into the Y list, so the X column has to be removed before drawing.
                        if (listYaxisLG.Items.Contains(listXaxisLG.Text))
                        {
                            throw new ArgumentException("Remove the X-axis variable from the Y-axis list.");
                        }
                        if (YminLG.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value for the Y-axis.");
                        }
                        if (YmaxLG.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value for the Y-axis.");
                        }

                        htmlFile = "visualize_line_chart.html";
                        filesToCopy = new string[] { "chart.js", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataLineChart(htmlFile);

                        break;

                    case "Network Graph":
                        // The weight column is optional; leaving it at "-" gives unlabelled edges.
                        if (listSourceVertex.Text == "-")
                        {
                            throw new ArgumentException("Select the source vertices.");
                        }
                        if (listTargetVertex.Text == "-")
                        {
                            throw new ArgumentException("Select the target vertices.");
                        }

                        htmlFile = "visualize_network_graph.html";
                        // The network page needs a different script and stylesheet from the other
                        // chart pages.
                        filesToCopy = new string[] { "vis.js", "vis-network.min.css", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataNetworkGraph(htmlFile);

                        break;

                    case "Pie Chart":
                        if (listLabelsPC.Text == "-")
                        {
                            throw new ArgumentException("Select the labels.");
                        }
                        if (listValuesPC.Text == "-")
                        {
                            throw new ArgumentException("Select the values.");
                        }

                        htmlFile = "visualize_pie_chart.html";
                        filesToCopy = new string[] { "chart.js", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataPieChart(htmlFile);

                        break;

                    case "Radar Chart":
                        if (listDatasetsRC.Items.Count == 0)
                        {
                            throw new ArgumentException("Select at least one dataset.");
                        }
                        if (listDatasetsRC.Items.Count > 7)
                        {
                            throw new ArgumentException("No more than 7 datasets can be drawn.");
                        }
                        if (minRC.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value.");
                        }
                        if (maxRC.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value.");
                        }

                        htmlFile = "visualize_radar_chart.html";
                        filesToCopy = new string[] { "chart.js", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataRadarChart(htmlFile);

                        break;

                    case "Scatter Plot":
                        if (listXaxisSP.Text == "-")
                        {
                            throw new ArgumentException("Select the X-axis.");
                        }
                        if (XminSP.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value for the X-axis.");
                        }
                        if (XmaxSP.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value for the X-axis.");
                        }
                        if (listYaxisSP.Text == "-")
                        {
                            throw new ArgumentException("Select the Y-axis.");
                        }
                        if (YminSP.Text == "")
                        {
                            throw new ArgumentException("Select the minimum value for the Y-axis.");
                        }
                        if (YmaxSP.Text == "")
                        {
                            throw new ArgumentException("Select the maximum value for the Y-axis.");
                        }

                        htmlFile = "visualize_scatter_plot.html";
                        filesToCopy = new string[] { "chart.js", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataScatterPlot(htmlFile);

                        break;

                    case "Vector Space":
                        // This tab draws from the list of loaded embedding files, not from the
                        // columns of txtInputData.
                        if (listGroupsVS.Items.Count == 0)
                        {
                            throw new ArgumentException("There are no input data.");
                        }

                        htmlFile = "visualize_vector_space.html";
                        filesToCopy = new string[] { "chart.js", htmlFile };
                        CopyFiles(filesToCopy);
                        PrepareDataVectorSpace(htmlFile);

                        break;
                }

                //Invoke the browser 
                string pathHtml = Path.Combine(Program.appDirectory, "temp\\" + htmlFile);
                // The browser gets the full path of the generated page, quoted so that a path
                // containing spaces arrives as one argument.
                System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo();
                pi.FileName = chromePath;
                pi.Arguments = "\"" + Path.GetFullPath(pathHtml) + "\"";
                System.Diagnostics.Process.Start(pi);

                //Default cursor
                Cursor.Current = Cursors.Default;
            }
            catch (Exception err)
            {
                // The wait cursor set at the start of the try is reset before the message box
                // appears.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btVisualize_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btVisualize, "Generate the chart");
        }

        private void btHelp_Click(object sender, EventArgs e)
        {
            // Opens the instructions dialog modally, loaded with the current tab's caption so the
            // text matches the chart being configured.
            DataVisualizer.Instructions dialog = new DataVisualizer.Instructions();
            string chartLabel = tabControl.SelectedTab.Text;
            dialog.LoadInstructions(chartLabel);
            dialog.ShowDialog(this);
        }

        private void btHelp_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btHelp, "Show instructions");
        }

        /// <summary>
        /// Removes the highlighted dataset and selects the first remaining one so the next click
        /// has a target. Nothing happens when no item is selected.
        /// </summary>
        private void btRemoveBaC_Click(object sender, EventArgs e)
        {
            if (listDatasetsBaC.SelectedIndex != -1)
            {
                listDatasetsBaC.Items.Remove(listDatasetsBaC.SelectedItem);
                if (listDatasetsBaC.Items.Count > 0)
                    listDatasetsBaC.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same behaviour as the bar chart remove, applied to the radar chart dataset list.
        /// </summary>
        private void btRemoveRC_Click(object sender, EventArgs e)
        {
            if (listDatasetsRC.SelectedIndex != -1)
            {
                listDatasetsRC.Items.Remove(listDatasetsRC.SelectedItem);
                if (listDatasetsRC.Items.Count > 0)
                    listDatasetsRC.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Removes a column from the line chart's Y list; this is how the X column is taken out
        /// before drawing.
        /// </summary>
        private void btRemoveGroupLG_Click(object sender, EventArgs e)
        {
            if (listYaxisLG.SelectedIndex != -1)
            {
                listYaxisLG.Items.Remove(listYaxisLG.SelectedItem);
                if (listYaxisLG.Items.Count > 0)
                    listYaxisLG.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Removes an embedding file from the group list. A ComboBox can keep showing its last text
        /// after its items are gone, so the text is cleared explicitly when the list becomes empty.
        /// </summary>
        private void btRemoveGroupVS_Click(object sender, EventArgs e)
        {

            if (listGroupsVS.SelectedIndex != -1)
            {
                listGroupsVS.Items.Remove(listGroupsVS.SelectedItem);
                if (listGroupsVS.Items.Count == 0)
                {
                    listGroupsVS.Text = "";
                }
                else
                {
                    listGroupsVS.SelectedIndex = 0;
                }
            }
        }

        private void btCredits_Click(object sender, EventArgs e)
        {
            DataVisualizer.Credits dialog = new DataVisualizer.Credits();
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Copies each named file from the resources folder to the temp folder. File.Copy throws if
        /// the target already exists, which is why btVisualize_Click clears the folder first.
        /// </summary>
        private void CopyFiles(string[] filesToCopy)
        {
            foreach (string f in filesToCopy)
            {
                File.Copy(sourceDirectory + f, targetDirectory + f);
            }
        }

        /// <summary>
        /// Fills every chart tab's pickers from the header row of txtInputData. Column 0 is the
        /// category column for bar and radar charts, so their dataset lists start at column 1. The
        /// other pickers list every column after a "-" placeholder. Each list is cleared first, so
        /// loading a new file replaces the choices rather than adding to them.
        /// </summary>
        private void LoadDatasetAttributes()
        {
            // Header row: trailing breaks and spaces are trimmed, the text is split on
            // Environment.NewLine with empty lines dropped, and the first line is split on tabs
            // with empty fields removed. For a header "Year\tA\tB" this gives ["Year", "A", "B"].
            string[] entradasPrimeraFila = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
            //Configuración de Bar.Chart
            XaxisBaC.Text = entradasPrimeraFila[0];

            listDatasetsBaC.Items.Clear();
            for (int i = 1; i < entradasPrimeraFila.Length; i++)
            {
                listDatasetsBaC.Items.Add(entradasPrimeraFila[i]);
            }

            // With only one header column the dataset list is empty, so selecting index 0 throws,
            // and OpenFile's catch shows the error.
            listDatasetsBaC.SelectedIndex = 0;

            //Configuración de Bubble.Chart
            listXaxisBuC.Items.Clear();
            listYaxisBuC.Items.Clear();
            listSizeBuC.Items.Clear();
            // The "-" placeholder at index 0 shifts every column down by one, so the PrepareData
            // methods subtract 1 from SelectedIndex. For header ["Year", "A", "B"], choosing "A"
            // gives SelectedIndex 2 and column number 1.
            listXaxisBuC.Items.Add("-");
            listYaxisBuC.Items.Add("-");
            listSizeBuC.Items.Add("-");

            foreach (string n in entradasPrimeraFila)
            {
                listXaxisBuC.Items.Add(n);
                listYaxisBuC.Items.Add(n);
                listSizeBuC.Items.Add(n);
            }

            listXaxisBuC.SelectedIndex = 0;
            listYaxisBuC.SelectedIndex = 0;
            listSizeBuC.SelectedIndex = 0;

            //Configuración de Line.Chart
            listXaxisLG.Items.Clear();
            // The Y list gets no placeholder; it begins with all columns and is trimmed by
            // btRemoveGroupLG_Click.
            listYaxisLG.Items.Clear();
            listXaxisLG.Items.Add("-");

            foreach (string n in entradasPrimeraFila)
            {
                listXaxisLG.Items.Add(n);
                listYaxisLG.Items.Add(n);
            }

            listXaxisLG.SelectedIndex = 0;
            listYaxisLG.SelectedIndex = 0;

            //Configuración de Network.Graph
            listSourceVertex.Items.Clear();
            listTargetVertex.Items.Clear();
            listWeight.Items.Clear();

            listSourceVertex.Items.Add("-");
            listTargetVertex.Items.Add("-");
            listWeight.Items.Add("-");

            foreach (string n in entradasPrimeraFila)
            {
                listSourceVertex.Items.Add(n);
                listTargetVertex.Items.Add(n);
                listWeight.Items.Add(n);
            }

            listSourceVertex.SelectedIndex = 0;
            listTargetVertex.SelectedIndex = 0;
            listWeight.SelectedIndex = 0;

            //Configuración de Pie.Chart
            listLabelsPC.Items.Clear();
            listValuesPC.Items.Clear();

            listLabelsPC.Items.Add("-");
            listValuesPC.Items.Add("-");

            foreach (string n in entradasPrimeraFila)
            {
                listLabelsPC.Items.Add(n);
                listValuesPC.Items.Add(n);
            }

            listLabelsPC.SelectedIndex = 0;
            listValuesPC.SelectedIndex = 0;

            //Configuración de Radar.Chart
            listDatasetsRC.Items.Clear();
            for (int i = 1; i < entradasPrimeraFila.Length; i++)
            {
                listDatasetsRC.Items.Add(entradasPrimeraFila[i]);
            }

            listDatasetsRC.SelectedIndex = 0;

            //Configuración de Scatter.Plot
            listXaxisSP.Items.Clear();
            listYaxisSP.Items.Clear();
            listLabelSP.Items.Clear();
            listXaxisSP.Items.Add("-");
            listYaxisSP.Items.Add("-");
            listLabelSP.Items.Add("-");

            foreach (string n in entradasPrimeraFila)
            {
                listXaxisSP.Items.Add(n);
                listYaxisSP.Items.Add(n);
                listLabelSP.Items.Add(n);
            }

            listXaxisSP.SelectedIndex = 0;
            listYaxisSP.SelectedIndex = 0;
            listLabelSP.SelectedIndex = 0;

        }

        /// <summary>
        /// Appends the current file path to the vector space group list and selects it. The count
        /// check runs before adding, so at most seven paths are held, one per entry in colors. The
        /// file's contents are read again only when the chart is built.
        /// </summary>
        private void LoadEmbeddingFile()
        {
            //verifico que no haya más de siete archivos de entrada (porque son siete colores)
            if (listGroupsVS.Items.Count == 7)
            {
                throw new ArgumentException("No more than 7 datasets can be uploaded.");
            }

            listGroupsVS.Items.Add(txtInputFilePath.Text);
            listGroupsVS.SelectedIndex = listGroupsVS.Items.Count - 1;
        }

        /// <summary>
        /// Shows the open dialog and loads the chosen file. The dialog starts in the last loaded
        /// file's folder, unless nothing is loaded yet or the examples link was used; in those
        /// cases it starts in defaultDirectory. The mode radio buttons decide both the filter order
        /// and what is done with the file. The path and text boxes are set before the loader runs,
        /// so if the loader throws, the new file's text still shows and the error appears in a
        /// message box.
        /// </summary>
        private void OpenFile(string defaultDirectory, bool examples)
        {
            try
            {
                if (!examples)
                {
                    if (txtInputFilePath.Text != "")
                    {
                        string dir = Path.GetDirectoryName(txtInputFilePath.Text);
                        openFileDialog.InitialDirectory = dir;
                    }
                    else
                    {
                        openFileDialog.InitialDirectory = defaultDirectory;
                    }
                }
                else
                {
                    openFileDialog.InitialDirectory = defaultDirectory;
                }

                if (rbDataset.Checked)
                {
                    // The filter listed first is the dialog's default, so datasets default to CSV
                    // and embeddings to TXT.
                    openFileDialog.Filter = "CSV files|*.csv|TXT files|*.txt";
                }
                else if (rbEmbeddings.Checked)
                {
                    openFileDialog.Filter = "TXT files|*.txt|CSV files|*.csv";
                }

                // Clearing the name stops the dialog from preselecting the previous file.
                openFileDialog.FileName = "";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //Wait cursor
                    Cursor.Current = Cursors.WaitCursor;

                    string text;
                    ReadText(openFileDialog.FileName, out text);

                    txtInputFilePath.Text = openFileDialog.FileName;
                    txtInputData.Text = text;

                    if (rbDataset.Checked)
                    {
                        // Dataset mode replaces the column choices on every tab.
                        LoadDatasetAttributes();
                    }
                    else if (rbEmbeddings.Checked)
                    {
                        // Embedding mode adds to the group list instead of replacing anything, and
                        // throws when seven files are already listed.
                        LoadEmbeddingFile();
                    }

                    // The tabs and the data panel start hidden in the designer and are shown only
                    // once a file has loaded.
                    tabControl.Visible = true;
                    panelControl.Visible = true;

                    //Default cursor
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                //Default cursor
                Cursor.Current = Cursors.Default;
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the value from the first line of the settings file that starts with attribute,
        /// or null if no line does. The value is everything after the name plus one separator
        /// character, trimmed: for attribute "k" and a line "k=v" it returns "v". A longer key
        /// sharing the prefix also matches, and a line holding only the name makes Substring throw.
        /// </summary>
        private string ReadSetting(string attribute)
        {
            string result = null;

            using (StreamReader reader = new StreamReader(Path.Combine(Program.appDirectory, "DataVisualizer_settings.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith(attribute))
                    {
                        result = line.Substring(attribute.Length + 1).Trim();
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads a whole file as ISO-8859-1 text, line by line, and rebuilds it with AppendLine.
        /// Whatever line endings the file used therefore come out as Environment.NewLine, and every
        /// parser here splits on exactly that. The file is opened read-only with FileShare.Read, so
        /// other readers may have it open at the same time.
        /// </summary>
        private void ReadText(string fileName, out string text)
        {
            string line;
            StringBuilder stringBuilder = new StringBuilder();

            using (FileStream file = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (StreamReader reader = new StreamReader(file, Encoding.GetEncoding("iso-8859-1")))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        stringBuilder.AppendLine(line);
                    }
                }
            }

            text = stringBuilder.ToString();
        }

        /// <summary>
        /// Builds the bar chart page. Only header columns still in listDatasetsBaC are collected,
        /// and column 0 of each data row becomes the category label. Each series is range-checked
        /// and written as a JavaScript array named dataset1, dataset2 and so on, with a matching
        /// entry in the datasets list. Header "Year\tA\tB" with rows "2020\t3\t5" and "2021\t4\t6"
        /// gives xValues = ["2020","2021"]; dataset1 = [3,4]; dataset2 = [5,6];.
        /// </summary>
        private void PrepareDataBarChart(string htmlFile)
        {
            Dictionary<string, List<string>> datasets = new Dictionary<string, List<string>>();

            foreach (var d in listDatasetsBaC.Items)
            {
                datasets.Add(d.ToString(), new List<string>());
            }

            List<string> xValues = new List<string>();
            string[] filas = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            string[] variables = null;

            for (int i = 0; i < filas.Length; i++)
            {
                string[] entradas = filas[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                if (i == 0)
                {
                    // variables[j - 1] holds the name of column j, so each data cell can be
                    // matched to its header name.
                    variables = new string[entradas.Length - 1];

                    for (int j = 1; j < entradas.Length; j++)
                    {
                        variables[j - 1] = entradas[j];
                    }
                }
                else
                {
                    xValues.Add(entradas[0]);

                    // Rows must not have more fields than the header, or variables[j - 1] runs
                    // past its end. Because the split drops empty fields, an empty cell shifts the
                    // later cells one column to the left.
                    for (int j = 1; j < entradas.Length; j++)
                    {
                        if (datasets.ContainsKey(variables[j - 1]))
                        {
                            datasets[variables[j - 1]].Add(entradas[j]);
                        }
                    }
                }
            }

            int k = 1;
            string datasetsHTML = "";
            // Category labels go through ToJsLiteral, so quotes and HTML-significant characters in
            // them arrive escaped inside string literals.
            string xValuesHTML = "xValues = [" + string.Join(",", xValues.Select(x => ToJsLiteral(x))) + "];" + Environment.NewLine;

            foreach (var key in datasets.Keys)
            {
                // Every value is parsed here. A non-numeric cell throws FormatException and an
                // empty series makes Min throw; the caller's catch shows both.
                List<double> valuesDouble = datasets[key].Select(x => Convert.ToDouble(x, cultura)).ToList();
                double minValue = valuesDouble.Min();
                double maxValue = valuesDouble.Max();

                // The typed range must contain the data. With values [3, 7], min 0 and max 10
                // pass, while min 5 fails because 3 < 5.
                if (minValue < Convert.ToDouble(minBaC.Text, cultura))
                {
                    throw new ArgumentException("The minimum value of the dataset " + key + " should be lower.");
                }

                if (maxValue > Convert.ToDouble(maxBaC.Text, cultura))
                {
                    throw new ArgumentException("The maximum value of the dataset " + key + " should be higher.");
                }

                string dataset = "dataset" + k.ToString();

                xValuesHTML = xValuesHTML + dataset + " = [" + string.Join(",", datasets[key]) + "];" + Environment.NewLine;
                // The series name goes through ToJsLiteral. colors[k - 1] stays inside the array
                // because btVisualize_Click rejects more than seven series.
                datasetsHTML = datasetsHTML + "{ label: " + ToJsLiteral(key) + ", data: " + dataset + ", backgroundColor: \"" + colors[k - 1] + "\" }," + Environment.NewLine;
                k++;
            }

            string type = "bar";
            if (chkOrientationBaC.Checked)
            {
                type = "horizontalBar";
            }

            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            // The last line break of the variable block, and the trailing comma and break after
            // the last series object, are trimmed before insertion into the template.
            allHTML = allHTML.Replace("[---htmlPart1---]", xValuesHTML.TrimEnd(new char[] { '\r', '\n' }));
            allHTML = allHTML.Replace("[---htmlPart2---]", datasetsHTML.TrimEnd(new char[] { '\r', '\n', ',' }));
            allHTML = allHTML.Replace("[---TYPE---]", "\"" + type + "\"");
            // bool.ToString gives "True" or "False"; lowercasing yields the JavaScript literals
            // true and false.
            allHTML = allHTML.Replace("[---STACKED---]", chkStackedBaC.Checked.ToString().ToLower());
            allHTML = allHTML.Replace("[---MIN-Y---]", minBaC.Text);
            allHTML = allHTML.Replace("[---MAX-Y---]", maxBaC.Text);

            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        /// <summary>
        /// Builds the bubble chart page from three chosen columns: X, Y and bubble radius. The
        /// header row maps column positions to names, and each data cell is routed by its column
        /// name to the list for its role. Both axes are range-checked, and the points are written
        /// as one JavaScript array of {x, y, r} objects.
        /// </summary>
        private void PrepareDataBubbleChart(string htmlFile)
        {
            Dictionary<string, List<string>> xValuesD = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> yValuesD = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> bubbleSizeD = new Dictionary<string, List<string>>();
            // Each dictionary holds a single key, the chosen column name. ContainsKey uses it to
            // route cells, and First() later retrieves its list.
            xValuesD.Add(listXaxisBuC.Text, new List<string>());
            yValuesD.Add(listYaxisBuC.Text, new List<string>());
            bubbleSizeD.Add(listSizeBuC.Text, new List<string>());

            Dictionary<int, string> variables = new Dictionary<int, string>();
            string[] filas = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < filas.Length; i++)
            {
                string[] entradas = filas[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                for (int j = 0; j < entradas.Length; j++)
                {
                    if (i == 0)
                    {
                        variables.Add(j, entradas[j]);
                    }
                    else
                    {
                        string v = variables[j];
                        if (xValuesD.ContainsKey(v))
                        {
                            xValuesD[v].Add(entradas[j]);
                        }
                        else if (yValuesD.ContainsKey(v))
                        {
                            yValuesD[v].Add(entradas[j]);
                        }
                        else if (bubbleSizeD.ContainsKey(v))
                        {
                            bubbleSizeD[v].Add(entradas[j]);
                        }
                    }
                }
            }

            var xValues = xValuesD.First().Value;
            var yValues = yValuesD.First().Value;
            var rValues = bubbleSizeD.First().Value;

            //X-Axis
            List<double> valuesDouble = xValues.Select(x => Convert.ToDouble(x, cultura)).ToList();
            double minValue = valuesDouble.Min();
            double maxValue = valuesDouble.Max();

            if (minValue < Convert.ToDouble(XminBuC.Text, cultura))
            {
                throw new ArgumentException("The minimum value of the X-axis should be lower.");
            }

            if (maxValue > Convert.ToDouble(XmaxBuC.Text, cultura))
            {
                throw new ArgumentException("The maximum value of the X-axis should be higher.");
            }

            //Y-Axis
            valuesDouble = yValues.Select(x => Convert.ToDouble(x, cultura)).ToList();
            minValue = valuesDouble.Min();
            maxValue = valuesDouble.Max();

            if (minValue < Convert.ToDouble(YminBuC.Text, cultura))
            {
                throw new ArgumentException("The minimum value of the Y-axis should be lower.");
            }

            if (maxValue > Convert.ToDouble(YmaxBuC.Text, cultura))
            {
                throw new ArgumentException("The maximum value of the Y-axis should be higher.");
            }

            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("dataset = [");

            // Points are paired by position, so the three lists need one value per row. x and y
            // are written as they appear in the file. r is parsed and rewritten with the
            // round-trip "R" format in en-US, so "2.50" becomes 2.5.
            for (int i = 0; i < xValues.Count; i++)
            {
                stringBuilder.Append("{x: " + xValues[i] + ", y: " + yValues[i] + ", r: " + Convert.ToDouble(rValues[i], cultura).ToString("R", cultura) + "}");

                // Commas go between objects but not after the last one.
                if (i < xValues.Count - 1)
                {
                    stringBuilder.AppendLine(",");
                }
                else
                {
                    stringBuilder.AppendLine();
                }
            }

            stringBuilder.AppendLine("];");

            string allData = stringBuilder.ToString();
            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            allHTML = allHTML.Replace("[---htmlPart---]", allData.TrimEnd(new char[] { '\r', '\n' }));
            allHTML = allHTML.Replace("[---MIN-X---]", XminBuC.Text);
            allHTML = allHTML.Replace("[---MAX-X---]", XmaxBuC.Text);
            allHTML = allHTML.Replace("[---MIN-Y---]", YminBuC.Text);
            allHTML = allHTML.Replace("[---MAX-Y---]", YmaxBuC.Text);
            // Column names used as axis labels pass through ToJsLiteral, so they arrive as quoted,
            // escaped string literals.
            allHTML = allHTML.Replace("[---LABEL-X---]", ToJsLiteral(listXaxisBuC.Text));
            allHTML = allHTML.Replace("[---LABEL-Y---]", ToJsLiteral(listYaxisBuC.Text));
            allHTML = allHTML.Replace("[---LABEL-SIZE---]", ToJsLiteral(listSizeBuC.Text));
            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        /// <summary>
        /// Builds the line chart page from one shared X column and one series per item left in
        /// listYaxisLG. Cells are routed by header name as in the bubble chart. The X range is
        /// checked once and each series against the Y range. Series are named yValues1, yValues2
        /// and so on, in the order the keys are enumerated.
        /// </summary>
        private void PrepareDataLineChart(string htmlFile)
        {
            Dictionary<string, List<string>> xValuesD = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> yValuesD = new Dictionary<string, List<string>>();
            // btVisualize_Click has already rejected the "-" placeholder, so SelectedItem is a
            // real column here.
            xValuesD.Add(listXaxisLG.SelectedItem.ToString(), new List<string>());

            foreach (var d in listYaxisLG.Items)
            {
                yValuesD.Add(d.ToString(), new List<string>());
            }

            Dictionary<int, string> variables = new Dictionary<int, string>();
            string[] filas = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < filas.Length; i++)
            {
                string[] entradas = filas[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                for (int j = 0; j < entradas.Length; j++)
                {
                    if (i == 0)
                    {
                        variables.Add(j, entradas[j]);
                    }
                    else
                    {
                        string v = variables[j];

                        if (xValuesD.ContainsKey(v))
                        {
                            xValuesD[v].Add(entradas[j]);
                        }
                        else if (yValuesD.ContainsKey(v))
                        {
                            yValuesD[v].Add(entradas[j]);
                        }
                    }
                }
            }

            int k = 1;
            string datasetsHTML = "";
            // X values are written as they appear in the file; the loop below appends one yValuesN
            // array per series.
            string xValuesHTML = "xValues = [" + string.Join(",", xValuesD.First().Value) + "];" + Environment.NewLine;

            List<double> valuesDouble = xValuesD.First().Value.Select(x => Convert.ToDouble(x, cultura)).ToList();
            double minValue = valuesDouble.Min();
            double maxValue = valuesDouble.Max();

            if (minValue < Convert.ToDouble(XminLG.Text, cultura))
            {
                throw new ArgumentException("The minimum value of the X-axis should be lower.");
            }

            if (maxValue > Convert.ToDouble(XmaxLG.Text, cultura))
            {
                throw new ArgumentException("The maximum value of the X-axis should be higher.");
            }

            foreach (var key in yValuesD.Keys)
            {
                List<double> valuesDouble2 = yValuesD[key].Select(x => Convert.ToDouble(x, cultura)).ToList();
                minValue = valuesDouble2.Min();
                maxValue = valuesDouble2.Max();

                if (minValue < Convert.ToDouble(YminLG.Text, cultura))
                {
                    throw new ArgumentException("The minimum value of the Y-axis should be lower.");
                }

                if (maxValue > Convert.ToDouble(YmaxLG.Text, cultura))
                {
                    throw new ArgumentException("The maximum value of the Y-axis should be higher.");
                }

                string yValues = "yValues" + k.ToString();

                xValuesHTML = xValuesHTML + yValues + " = [" + string.Join(",", yValuesD[key]) + "];" + Environment.NewLine;
                // Each series takes the next colour as its line colour, with fill turned off.
                datasetsHTML = datasetsHTML + "{ data: " + yValues + ", borderColor: \"" + colors[k - 1] + "\", fill: false }," + Environment.NewLine;
                k++;
            }

            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            allHTML = allHTML.Replace("[---htmlPart1---]", xValuesHTML.TrimEnd(new char[] { '\r', '\n' }));
            allHTML = allHTML.Replace("[---htmlPart2---]", datasetsHTML.TrimEnd(new char[] { '\r', '\n', ',' }));
            allHTML = allHTML.Replace("[---MIN-X---]", XminLG.Text);
            allHTML = allHTML.Replace("[---MAX-X---]", XmaxLG.Text);
            allHTML = allHTML.Replace("[---MIN-Y---]", YminLG.Text);
            allHTML = allHTML.Replace("[---MAX-Y---]", YmaxLG.Text);
            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        /// <summary>
        /// Graphviz edge callback. Each edge is labelled with its weight to two decimals in en-US,
        /// so 3.14159 becomes "3.14". When no weight column was chosen costs is empty, the label is
        /// blank and the dictionary lookup is skipped.
        /// </summary>
        private void formatEdge(object sender, FormatEdgeEventArgs<string, Edge<string>> e)
        {
            if (costs.Count == 0)
            {
                e.EdgeFormat.Label.Value = "";
            }
            else
            {
                e.EdgeFormat.Label.Value = String.Format(cultura, "{0:f}", costs[e.Edge]);
            }
        }

        /// <summary>
        /// Graphviz vertex callback: the vertex string itself is the label.
        /// </summary>
        private void formatVertex(object sender, FormatVertexEventArgs<string> e)
        {
            e.VertexFormat.Label = e.Vertex;
        }

        /// <summary>
        /// Builds the network page from the chosen source, target and optional weight columns. Each
        /// data row adds its endpoints as vertices if they are new, and an edge between them unless
        /// one exists, so a repeated pair keeps the first row's weight. The graph is rendered to
        /// DOT text with the two format callbacks, line breaks are removed, and the text replaces
        /// the template placeholder.
        /// </summary>
        private void PrepareDataNetworkGraph(string htmlFile)
        {
            // Subtracting one turns the picker position into a column number, because of the "-"
            // entry at index 0. A weight left at "-" gives -1, which means unweighted.
            int sourceNumber = listSourceVertex.SelectedIndex - 1;
            int targetNumber = listTargetVertex.SelectedIndex - 1;
            int weightNumber = listWeight.SelectedIndex - 1;

            string[] filas = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            var graph = new AdjacencyGraph<string, Edge<string>>();
            costs = new Dictionary<Edge<string>, double>();

            // Row 0 is the header, so data starts at 1. Fields are taken by position; no header
            // names are matched here.
            for (int i = 1; i < filas.Length; i++)
            {
                string[] entradas = filas[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                string source = entradas[sourceNumber];
                string target = entradas[targetNumber];
                double cost = 0;
                if (weightNumber != -1)
                {
                    cost = Convert.ToDouble(entradas[weightNumber], cultura);
                }

                if (!graph.ContainsVertex(source))
                    graph.AddVertex(source);

                if (!graph.ContainsVertex(target))
                    graph.AddVertex(target);

                Edge<string> edge;
                // TryGetEdge finds an existing source-to-target edge, so only the first occurrence
                // of a pair creates an edge and records its cost.
                if (!graph.TryGetEdge(source, target, out edge))
                {
                    edge = new Edge<string>(source, target);
                    graph.AddEdge(edge);

                    if (weightNumber != -1)
                    {
                        costs.Add(edge, cost);
                    }
                }
            }

            var algo = new GraphvizAlgorithm<string, Edge<string>>(graph);

            algo.FormatVertex += new FormatVertexEventHandler<string>(formatVertex);
            algo.FormatEdge += new FormatEdgeAction<string, Edge<string>>(formatEdge);
            // Generate calls formatVertex and formatEdge for the graph's elements, which is why
            // costs must be complete by this point.
            string output = algo.Generate();
            // Line breaks are removed so the DOT text goes into the page as a single line.
            output = output.Replace("\r\n", "");

            if (!chKDirectedGraph.Checked)
            {
                // The undirected view only swaps the "->" edge operators for "--"; the graph is
                // still built directed, so a pair seen in both directions still gives two edges.
                output = output.Replace("->", "--");
            }

            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            allHTML = allHTML.Replace("<%=output %>", output);
            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        /// <summary>
        /// Builds the pie or doughnut page from one label column and one value column. Labels are
        /// escaped with ToJsLiteral, and values are parsed and rewritten in round-trip en-US form.
        /// Colours go to slices by cycling through colors.
        /// </summary>
        private void PrepareDataPieChart(string htmlFile)
        {
            List<string> labels = new List<string>();
            List<string> values = new List<string>();
            // Subtracting one maps picker positions to column numbers past the "-" placeholder.
            int labelNumber = listLabelsPC.SelectedIndex - 1;
            int valueNumber = listValuesPC.SelectedIndex - 1;

            string[] filas = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 1; i < filas.Length; i++)
            {
                string[] entradas = filas[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                for (int j = 0; j < entradas.Length; j++)
                {
                    if (j == labelNumber)
                    {
                        labels.Add(entradas[j]);
                    }
                    else if (j == valueNumber)
                    {
                        values.Add(entradas[j]);
                    }
                }
            }

            string allData = "var xValues = [" + string.Join(",", labels.Select(x => ToJsLiteral(x))) + "];" + Environment.NewLine;
            allData = allData + "var yValues = [" + string.Join(",", values.Select(x => Convert.ToDouble(x, cultura).ToString("R", cultura))) + "];" + Environment.NewLine;

            string color = "";

            for (int i = 0; i < labels.Count; i++)
            {
                // The modulo wraps around: with seven colours, slice index 7 gets colors[0] again.
                color = color + "\"" + colors[i % colors.Length] + "\",";
            }

            // The trailing comma after the last colour is trimmed so the array literal ends
            // cleanly.
            allData = allData + "var barColors = [" + color.TrimEnd(new char[] { ',' }) + "];";

            //'pie' or 'doughnut'
            string type = "pie";
            if (chkDoughnutPC.Checked)
            {
                type = "doughnut";
            }

            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            // No trimming is needed here, because allData ends with "];" rather than a line break.
            allHTML = allHTML.Replace("[---htmlPart---]", allData);
            allHTML = allHTML.Replace("[---TYPE---]", "\"" + type + "\"");
            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        /// <summary>
        /// Builds the radar chart page the same way as the bar chart. Column 0 of each row gives
        /// the spoke labels. The columns still in listDatasetsRC become series, checked against one
        /// min/max range. Each series is written as a datasetN array with a filled entry in the
        /// datasets list.
        /// </summary>
        private void PrepareDataRadarChart(string htmlFile)
        {
            Dictionary<string, List<string>> datasets = new Dictionary<string, List<string>>();

            foreach (var d in listDatasetsRC.Items)
            {
                datasets.Add(d.ToString(), new List<string>());
            }

            List<string> labels = new List<string>();
            string[] filas = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            string[] variables = null;

            for (int i = 0; i < filas.Length; i++)
            {
                string[] entradas = filas[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                if (i == 0)
                {
                    variables = new string[entradas.Length - 1];

                    for (int j = 1; j < entradas.Length; j++)
                    {
                        variables[j - 1] = entradas[j];
                    }
                }
                else
                {
                    labels.Add(entradas[0]);

                    for (int j = 1; j < entradas.Length; j++)
                    {
                        if (datasets.ContainsKey(variables[j - 1]))
                        {
                            datasets[variables[j - 1]].Add(entradas[j]);
                        }
                    }
                }
            }

            int k = 1;
            string datasetsHTML = "";
            // Spoke labels go through ToJsLiteral, while the series values below are copied as
            // they appear in the file.
            string labelsHTML = "labels = [" + string.Join(",", labels.Select(f => ToJsLiteral(f))) + "];" + Environment.NewLine;

            foreach (var key in datasets.Keys)
            {
                List<double> valuesDouble = datasets[key].Select(x => Convert.ToDouble(x, cultura)).ToList();
                double minValue = valuesDouble.Min();
                double maxValue = valuesDouble.Max();

                if (minValue < Convert.ToDouble(minRC.Text, cultura))
                {
                    throw new ArgumentException("The minimum value of the dataset " + key + " should be lower.");
                }

                if (maxValue > Convert.ToDouble(maxRC.Text, cultura))
                {
                    throw new ArgumentException("The maximum value of the dataset " + key + " should be higher.");
                }

                string dataset = "dataset" + k.ToString();

                labelsHTML = labelsHTML + dataset + " = [" + string.Join(",", datasets[key]) + "];" + Environment.NewLine;
                datasetsHTML = datasetsHTML + "{ label: " + ToJsLiteral(key) + ", data: " + dataset + ", borderColor: \"" + colors[k - 1] + "\", fill: true }," + Environment.NewLine;
                k++;
            }

            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            allHTML = allHTML.Replace("[---htmlPart1---]", labelsHTML.TrimEnd(new char[] { '\r', '\n' }));
            allHTML = allHTML.Replace("[---htmlPart2---]", datasetsHTML.TrimEnd(new char[] { '\r', '\n', ',' }));
            allHTML = allHTML.Replace("[---MIN---]", minRC.Text);
            allHTML = allHTML.Replace("[---MAX---]", maxRC.Text);
            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        /// <summary>
        /// Builds the scatter plot page. Each data row becomes an Item holding the chosen X and Y
        /// values and, when a label column is chosen, its text as the tag. After both ranges are
        /// checked, the whole list is serialized as JSON in place of the template placeholder.
        /// </summary>
        private void PrepareDataScatterPlot(string htmlFile)
        {
            List<Item> items = new List<Item>();
            List<double> xList = new List<double>();
            List<double> yList = new List<double>();
            int xNumber = listXaxisSP.SelectedIndex - 1;
            int yNumber = listYaxisSP.SelectedIndex - 1;
            int labelNumber = listLabelSP.SelectedIndex - 1;

            string[] filas = txtInputData.Text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 1; i < filas.Length; i++)
            {
                string[] entradas = filas[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                double xValue = Convert.ToDouble(entradas[xNumber], cultura);
                double yValue = Convert.ToDouble(entradas[yNumber], cultura);

                // With the label picker left at "-", labelNumber is -1 and the tag is an empty
                // string rather than a column value.
                Item item = new Item { tag = labelNumber == -1 ? "" : entradas[labelNumber], x = xValue, y = yValue };
                items.Add(item);
                xList.Add(xValue);
                yList.Add(yValue);
            }

            double minValue = xList.Min();
            double maxValue = xList.Max();

            if (minValue < Convert.ToDouble(XminSP.Text, cultura))
            {
                throw new ArgumentException("The minimum value of the X-axis should be lower.");
            }

            if (maxValue > Convert.ToDouble(XmaxSP.Text, cultura))
            {
                throw new ArgumentException("The maximum value of the X-axis should be higher.");
            }

            minValue = yList.Min();
            maxValue = yList.Max();

            if (minValue < Convert.ToDouble(YminSP.Text, cultura))
            {
                throw new ArgumentException("The minimum value of the Y-axis should be lower.");
            }

            if (maxValue > Convert.ToDouble(YmaxSP.Text, cultura))
            {
                throw new ArgumentException("The maximum value of the Y-axis should be higher.");
            }

            // ToJsLiteral turns the list into an array of objects keyed tag, x and y, with
            // HTML-significant characters escaped.
            string allData = ToJsLiteral(items);

            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            allHTML = allHTML.Replace("<%=output %>", allData);
            allHTML = allHTML.Replace("[---MIN-X---]", XminSP.Text);
            allHTML = allHTML.Replace("[---MAX-X---]", XmaxSP.Text);
            allHTML = allHTML.Replace("[---MIN-Y---]", YminSP.Text);
            allHTML = allHTML.Replace("[---MAX-Y---]", YmaxSP.Text);
            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        /// <summary>
        /// Builds the vector space page from the files in listGroupsVS, one coloured point set per
        /// file. Each file is read again here and split into space-separated lines of label, x and
        /// y. The points are serialized to JSON and embedded as a string that the page parses into
        /// xyValues1, xyValues2 and so on.
        /// </summary>
        private void PrepareDataVectorSpace(string htmlFile)
        {
            int i = 1;
            string xyValuesHTML = "";
            string datasetsHTML = "";

            foreach (string file in listGroupsVS.Items)
            {
                string text;
                ReadText(file, out text);
                List<Item> items = new List<Item>();
                string[] filas = text.TrimEnd(new char[] { '\r', '\n', ' ' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                int j = 0;

                foreach (string f in filas)
                {
                    string[] entradas = f.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // Only the first line may have another field count, and it is then skipped; a
                    // later line without exactly three fields stops the whole chart. A line "cat
                    // 0.5 1.2" gives tag "cat", x 0.5 and y 1.2.
                    if (entradas.Length != 3)    //que tengan dos dimensiones el vector más la etiqueta
                    {
                        if (j > 0)
                        {
                            throw new ArgumentException("The embeddings should have two dimensions.");
                        }
                    }
                    else
                    {
                        Item item = new Item { tag = entradas[0], x = Convert.ToDouble(entradas[1], cultura), y = Convert.ToDouble(entradas[2], cultura) };
                        items.Add(item);
                    }
                    j++;
                }

                string allData = JsonConvert.SerializeObject(items);
                // The JSON text is itself wrapped as a string literal by ToJsLiteral, so the page
                // receives a quoted string to hand to JSON.parse.
                xyValuesHTML = xyValuesHTML + "var xyValues" + i.ToString() + " = JSON.parse(" + ToJsLiteral(allData) + ");" + Environment.NewLine;
                // colors[i - 1] stays inside the array because LoadEmbeddingFile caps the list at
                // seven files.
                datasetsHTML = datasetsHTML + "{ pointRadius: 4, pointBackgroundColor: \"" + colors[i - 1] + "\", data: xyValues" + i.ToString() + " }," + Environment.NewLine;

                i++;
            }

            string allHTML = File.ReadAllText(targetDirectory + htmlFile);
            allHTML = allHTML.Replace("[---htmlPart1---]", xyValuesHTML.TrimEnd(new char[] { '\r', '\n' }));
            allHTML = allHTML.Replace("[---htmlPart2---]", datasetsHTML.TrimEnd(new char[] { '\r', '\n', ',' }));
            File.WriteAllText(targetDirectory + htmlFile, allHTML);
        }

        private static string ToJsLiteral(object value)
        {
            return JsonConvert.SerializeObject(value, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml });
        }

        /// <summary>
        /// Reads a space-separated file of a label and two coordinates into a dictionary from label
        /// to a two-element array. A line with more than three fields throws with a message. A line
        /// with fewer than three fails when the missing coordinate is read, and a repeated label
        /// makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, double[]> ReadEmbeddingModel(string fileName)
        {
            Dictionary<string, double[]> embeddingModel = new Dictionary<string, double[]>();
            string line;

            using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("iso-8859-1")))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    string[] entradas = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    if (entradas.Length > 3)
                    {
                        throw new ArgumentException("These embeddings should only have two dimensions.");
                    }

                    string key = entradas[0];
                    double[] value = new double[2];

                    for (int i = 0; i < 2; i++)
                    {
                        // Coordinates are parsed with the en-US culture, like every other number
                        // in this form.
                        value[i] = Convert.ToDouble(entradas[i + 1], cultura);
                    }

                    embeddingModel.Add(key, value);
                }
            }

            return embeddingModel;
        }
    }
}
