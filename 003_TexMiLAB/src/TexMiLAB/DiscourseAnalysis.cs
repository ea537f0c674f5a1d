/*
 * Runs a staged discourse analysis from a WinForms dialog. The user picks one text file or a
 * folder of text files, which is copied into a new numbered analysis folder under the project
 * folder, together with a settings.txt holding description, domain, language and location. A tree
 * built from features.xml lists the stages, and Analyse runs the selected leaf: background first,
 * then thematic, then the linguistic features, each later stage reading the XML the earlier ones
 * saved under qualitative. Each stage writes intermediate files under qualitative and quantitative
 * and a final text under reports, and a red node means its report exists. An optional knowledge
 * base folder, indexed into a local vector store, adds retrieved examples to prompts when an
 * example count is chosen, and then reports go to RAG subfolders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetroFramework;
using System.Xml;
using RENRENIA;
using RENRENIA.api;
using RENRENIA.data;
using RENRENIA.discourse;
using TexMiLAB.Preprocessing;

namespace TexMiLAB
{
    public partial class DiscourseAnalysis : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Static, so the folder chosen by Create KB or Load KB is shared with the static
        /// RAGexamples class and with any other instance of this form. GetContexts and
        /// GetMacroFrames read all their files from here.
        /// </summary>
        private static string RAGfolder = "";
        /// <summary>
        /// Number of retrieved examples per marker, set from the Tag of the Enable RAG submenu
        /// items (0 to 3). RAG paths are used only when this is above zero and lbKnowledgeBase is
        /// visible. Both conditions are tested together throughout the file, so changing one check
        /// without the others would send reads and writes to different folders.
        /// </summary>
        private static int examplesForRAG = 0;
        /// <summary>
        /// Root of the current analysis: either a new numbered folder made by btSearch_Click or a
        /// folder chosen in Load Project. Every report, dataset and settings path is built from it,
        /// and it stays null until one of those two actions succeeds.
        /// </summary>
        private string analysis_folder;
        /// <summary>
        /// Feature names from features.xml in document order, filled by loadXmlIntoTreeView.
        /// </summary>
        private List<string> features;

        /// <summary>
        /// Fills the combo boxes and builds the tree. Setting SelectedIndex on listType and
        /// listModel fires their change handlers here. By the end of the constructor txtOpenDialog
        /// is cleared, the LLM radio button is checked, and the credential indicators reflect the
        /// default credential objects.
        /// </summary>
        public DiscourseAnalysis()
        {
            InitializeComponent();

            // La Propiedad DisplayMember indica la propiedad del objeto que vamos a usar
            // para mostrar las descripciones del Combo
            listType.DisplayMember = "Text";
            // Value holds 'single' or 'multiple'. btSearch_Click, saveSettings and
            // linguisticAnalysis cast SelectedItem to listItem and compare against these exact
            // strings, and readSettings maps them back to indices 0 and 1, so the item order must
            // stay as it is.
            listType.ValueMember = "Value";

            listType.Items.Add(new listItem() { Text = "single file", Value = "single" });
            listType.Items.Add(new listItem() { Text = "multiple files", Value = "multiple" });
            // Fires listType_SelectedIndexChanged, which clears the source box and hides the view
            // button.
            listType.SelectedIndex = 0;

            listLanguage.Items.Add("English");
            // saveSettings and the Discourse parameters use the first three letters lowercased,
            // 'eng' or 'spa'. readSettings selects index 0 only for 'eng' and index 1 for anything
            // else, so adding a language would need changes there too.
            listLanguage.Items.Add("Spanish");
            
            listLanguage.SelectedIndex = 0;

            // Maps country name to a two-letter code. The name becomes the item text, which
            // saveSettings stores and readSettings looks up with FindStringExact; the code becomes
            // the item Value.
            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add("Argentina", "AR");
            dict.Add("Australia", "AS");
            dict.Add("Bolivia", "BL");
            dict.Add("Canada", "CA");
            dict.Add("Chile", "CI");
            dict.Add("Colombia", "CO");
            dict.Add("Costa Rica", "CS");
            dict.Add("Cuba", "CU");
            dict.Add("Dominican Republic", "DR");
            dict.Add("Ecuador", "EC");
            dict.Add("El Salvador", "ES");
            dict.Add("Guatemala", "GT");
            dict.Add("Honduras", "HO");
            dict.Add("Ireland", "EI");
            dict.Add("Jamaica", "JM");
            dict.Add("Mexico", "MX");
            dict.Add("New Zealand", "NZ");
            dict.Add("Nicaragua", "NU");
            dict.Add("Panama", "PM");
            dict.Add("Paraguay", "PA");
            dict.Add("Peru", "PE");
            dict.Add("Puerto Rico", "RQ");
            dict.Add("South Africa", "SF");
            dict.Add("Spain", "SP");
            dict.Add("United Kingdom", "UK");
            dict.Add("United States", "US");
            dict.Add("Uruguay", "UY");
            dict.Add("Venezuela", "VE");

            // La Propiedad DisplayMember indica la propiedad del objeto que vamos a usar
            // para mostrar las descripciones del Combo
            listLocation.DisplayMember = "Text";
            listLocation.ValueMember = "Value";

            // Agregamos algunos ListItems al ComboBox   
            foreach (KeyValuePair<string, string> kvp in dict)
            {
                // The item text is the country name. btAnalyse_Click also sends this displayed
                // name as parameters.location, not the code.
                listLocation.Items.Add(new listItem { Text = kvp.Key, Value = kvp.Value });
            }

            // Index 0 is the first country the loop added.
            listLocation.SelectedIndex = 0;

            // Each item is 'LLM: ' plus a provider name. getCredentials skips past ': ' and
            // matches the remainder against its switch, so a new entry needs both that prefix and
            // a matching case there and in setCredentials.
            listModel.Items.Add("LLM: Cohere");
            listModel.Items.Add("LLM: Gemini");
            listModel.Items.Add("LLM: Groq");
            listModel.Items.Add("LLM: Mistral");
            // Selecting index 3 raises listModel_SelectedIndexChanged. Since rbLLM is not yet
            // checked, that handler checks it, and rbLLM's CheckedChanged handler then loads this
            // provider's credentials and sets the tick and button colour.
            listModel.SelectedIndex = 3;

            // Builds the three stage nodes and the feature leaves. A missing or malformed
            // features.xml makes XmlDocument.Load throw out of the constructor.
            loadXmlIntoTreeView(Program.resourcesPath + @"prompts\cda\features.xml");
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            // Closes only this form. The static RAG folder and example count keep their values for
            // the next instance.
            this.Close();
        }

        /// <summary>
        /// Switching between single and multiple invalidates the chosen source, so the path is
        /// cleared and the preview button hidden until the next search.
        /// </summary>
        private void listType_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtOpenDialog.Text = "";
            btView.Visible = false;
        }

        /// <summary>
        /// Validates description and domain, then lets the user pick either one TXT/CSV file or a
        /// folder, copies it into a freshly created analysis folder and saves the settings. The
        /// single route accepts at most 1,500 characters. The multiple route copies all top-level
        /// files into docs and concatenates the TXT files into Text.txt. Only a completed pick sets
        /// edited, which saves settings, clears red marks and enables the knowledge base menu.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Newlines become spaces and '=' is removed, keeping each value on one key=value
                // line of settings.txt. The cleaned text is written back into the box, so the user
                // sees exactly what will be saved.
                txtDescription.Text = txtDescription.Text.Replace(Environment.NewLine, " ").Replace("=", "").Trim();
                if (txtDescription.Text.Length == 0)
                {
                    throw new ArgumentException("Before uploading the discourse, the Description is required.");
                }

                txtDomain.Text = txtDomain.Text.Replace(Environment.NewLine, " ").Replace("=", "").Trim();
                if (txtDomain.Text.Length == 0)
                {
                    throw new ArgumentException("Before uploading the discourse, the Domain is required.");
                }

                bool edited = false;
                // Either 'single' or 'multiple' from listItem.Value. Any other value skips both
                // branches and leaves edited false.
                string type = ((listItem)listType.SelectedItem).Value;
                if(type == "single")
                {
                    openFile.Filter = "TXT files|*.txt|CSV files|*.csv";
                    openFile.FileName = "";
                    openFile.InitialDirectory = Program.projectFolder;
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = openFile.FileName;

                        // load text
                        Files.ReadText(fileName, out string file_text);
                        // Checked before any folder is created, so an oversized file leaves no new
                        // analysis folder behind. readDocuments repeats the same 1,500 limit at
                        // analysis time.
                        if (file_text.Length > 1500)
                        {
                            throw new ArgumentException("The document file is too long (max. 1,500 characters). You should split it.");
                        }

                        // Always a new folder. If 'discourse_analysis' already exists, the next
                        // free name is discourse_analysis2, then 3 and so on, so earlier analyses
                        // are never overwritten.
                        analysis_folder = createAnalysisFolder(Program.projectFolder, "discourse_analysis");

                        // Must follow the assignment above, because it builds its paths from
                        // analysis_folder.
                        prepareInternalFolders();
                        
                        string newFileName = Path.Combine(analysis_folder, "Text.txt");
                        // Whatever the picked file's name or extension, the copy is always
                        // Text.txt. thematicAnalysis and btView_Click read that file, and
                        // readDocuments loads it through txtOpenDialog.
                        File.Copy(fileName, newFileName, true);
                        // The source box holds the copy inside the analysis folder, so
                        // getRelativeFolderPath in saveSettings can make it relative. A path
                        // outside analysis_folder would throw there.
                        txtOpenDialog.Text = newFileName;
                        edited = true;
                    }
                }
                else if (type == "multiple")
                {
                    folderBrowser.SelectedPath = Program.projectFolder;
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        analysis_folder = createAnalysisFolder(Program.projectFolder, "discourse_analysis");

                        prepareInternalFolders();
                        
                        // Docs subfolder of the analysis. thematicAnalysis passes it to theme
                        // generation, and readDocuments reads its files one by one.
                        string newFolder = analysis_folder + "\\docs";
                        copyFilesToFolder(folderBrowser.SelectedPath, newFolder);

                        // Reads from the originally chosen folder, not the copy. The joined text
                        // feeds thematic analysis, while docs keeps the separate files for the
                        // linguistic features. joinDocs throws ArgumentException when there is no
                        // .txt file or the total passes 500,000 characters.
                        string joinedText = joinDocs(folderBrowser.SelectedPath);
                        saveText(joinedText, analysis_folder + "\\Text.txt");

                        // For multiple files the source box points at docs, which readDocuments
                        // passes to Files.ReadTexts.
                        txtOpenDialog.Text = newFolder;
                        edited = true;
                    }
                }

                // A cancelled dialog leaves edited false, so the previous analysis folder,
                // settings and tree colours stay as they were.
                if (edited)
                {
                    // save settings
                    saveSettings();

                    // reset treeView
                    resetAllNodesColor(tree.Nodes);

                    // The knowledge base menu becomes reachable only once an analysis folder
                    // exists. That menu in turn gates Enable RAG and the example handler, which
                    // builds paths from analysis_folder.
                    knowledgeBaseToolStripMenuItem.Enabled = true;

                    // view button
                    if (type == "multiple")
                    {
                        // The view button previews Text.txt and is shown only for the multiple
                        // route.
                        btView.Visible = true;
                    } else
                    {
                        btView.Visible = false;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // ArgumentException messages are the validation texts above and are shown as they
                // are; any other failure gets a generic message.
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads Text.txt from the current analysis folder. A missing folder or file ends in the
        /// generic error box.
        /// </summary>
        private void btView_Click(object sender, EventArgs e)
        {
            try
            {
                Files.ReadText(analysis_folder + "\\Text.txt", out string docText);

                ViewerText dialog = new ViewerText();
                dialog.showText(docText, "content");
                dialog.ShowDialog(this);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //=========================== APIs
        private Transfer.LLM_credentials Cohere = new Transfer.LLM_credentials("Cohere");
        /// <summary>
        /// One credentials object per provider, created from the provider name. setCredentials
        /// swaps in a new object for the matching name, and getCredentials picks one by the name
        /// parsed from listModel.
        /// </summary>
        private Transfer.LLM_credentials Gemini = new Transfer.LLM_credentials("Gemini");
        private Transfer.LLM_credentials Groq = new Transfer.LLM_credentials("Groq");
        private Transfer.LLM_credentials Mistral = new Transfer.LLM_credentials("Mistral");
        private Transfer.LLM_credentials OpenAlex = new Transfer.LLM_credentials("OpenAlex");

        /// <summary>
        /// Acts only on the newly checked state. Unchecking rbLLM when OpenAlex is chosen does
        /// nothing here, because rbOpenAlex's own handler refreshes the indicators.
        /// </summary>
        private void rbLLM_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLLM.Checked)
            {
                getCredentials(out Transfer.LLM_credentials credentials, out string providerURL);
                setAppearanceCredentials(credentials);
            }
        }

        /// <summary>
        /// Shows the OpenAlex tick and the credential button colour from the stored OpenAlex
        /// object.
        /// </summary>
        private void rbOpenAlex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOpenAlex.Checked)
            {
                setAppearanceCredentials(OpenAlex);
            }

        }

        /// <summary>
        /// Changing the model while OpenAlex is selected switches the radio button to LLM, and
        /// rbLLM's CheckedChanged handler then updates the indicators. Either path ends with a
        /// refresh for the chosen provider.
        /// </summary>
        private void listModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rbLLM.Checked)
            {
                getCredentials(out Transfer.LLM_credentials credentials, out string providerURL);
                setAppearanceCredentials(credentials);
            }
            else
            {
                rbLLM.Checked = true;
            }
        }

        /// <summary>
        /// Public entry for storing credentials. The object replaces the field named by its
        /// Provider. A provider name with no matching case leaves every field unchanged but still
        /// refreshes the indicators from the given object.
        /// </summary>
        public void setCredentials(Transfer.LLM_credentials credentials)
        {
            switch (credentials.Provider)
            {
                case "Cohere":
                    Cohere = credentials;
                    break;
                case "Gemini":
                    Gemini = credentials;
                    break;
                case "Groq":
                    Groq = credentials;
                    break;
                case "Mistral":
                    Mistral = credentials;
                    break;
                case "OpenAlex":
                    OpenAlex = credentials;
                    break;
            }

            // The tick visibility set here is what btAnalyse_Click checks before running any
            // stage.
            setAppearanceCredentials(credentials);
        }

        /// <summary>
        /// Opens the credentials dialog for whichever API radio button is checked. 'LLM' loads the
        /// selected model's provider; anything else, including no checked button, loads OpenAlex.
        /// </summary>
        private void btCredentials_Click(object sender, EventArgs e)
        {
            try
            {
                Transfer.LLMcredentials dialog = new Transfer.LLMcredentials();

                // Returns the Text of the first checked radio button in groupAPIs, here 'LLM' or
                // 'OpenAlex'.
                getCheckedRBapis(out string api);
                if (api == "LLM")
                {
                    getCredentials(out Transfer.LLM_credentials credentials, out string providerURL);
                    dialog.loadData(credentials, providerURL, "LLM");
                }
                else
                {
                    dialog.loadData(OpenAlex, "https://openalex.org", "OpenAlex");
                }

                // Modal, with this form as owner. The ticks change only when setCredentials or one
                // of the radio and model handlers runs.
                dialog.ShowDialog(this);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves settings.txt again for the current analysis, after the same cleaning as
        /// btSearch_Click, without copying files or resetting tree colours. It needs a loaded
        /// source, because saveSettings turns txtOpenDialog into a path relative to
        /// analysis_folder.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOpenDialog.Text.Length == 0)
                {
                    throw new ArgumentException("The Discourse has to be uploaded.");
                }

                txtDescription.Text = txtDescription.Text.Replace(Environment.NewLine,  " ").Replace("=", "").Trim();
                if (txtDescription.Text.Length == 0)
                {
                    throw new ArgumentException("The Description is required.");
                }

                txtDomain.Text = txtDomain.Text.Replace(Environment.NewLine, " ").Replace("=", "").Trim();
                if (txtDomain.Text.Length == 0)
                {
                    throw new ArgumentException("The Domain is required.");
                }

                saveSettings();

                // The Question icon is used for success messages throughout this form.
                MetroMessageBox.Show(this, "\n\nThe input settings have been saved correctly.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (ArgumentException ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only leaves can be analysed. The two top stage nodes have no children and so
            // qualify, while Linguistic Analysis and any branch holding features do not, which
            // leaves the feature nodes as the linguistic targets.
            btAnalyse.Enabled = ((e.Node != null) && (e.Node.Nodes.Count == 0)); // only if is a sheet
        }

        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Records the clicked node's text, which tree_NodeMouseDoubleClick uses to find the
            // node again. The output panel is shown only for red nodes, red being the mark for a
            // stage whose report exists.
            lbSelectedNode.Text = e.Node.Text;

            if(e.Node.ForeColor == Color.Red)
            {
                groupOutput.Text = "Output: " + e.Node.Text;
                groupOutput.Visible = true;
            } else
            {
                groupOutput.Visible = false;
            }
        }

        /// <summary>
        /// Shows a description of the double-clicked node. Feature leaves get Definition and Aim
        /// from features.xml; stage nodes get fixed text. The node is looked up by lbSelectedNode's
        /// text, so if two nodes share a text, FindNodeByText returns the first in depth-first
        /// order. A branch node with no case below shows an empty message titled with its name.
        /// </summary>
        private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                TreeNode node = FindNodeByText(tree.Nodes, lbSelectedNode.Text);

                if (node != null) {
                    string definition = "";
                    string title = "";
                    // Tag 'feature' is set only on leaves built from features.xml.
                    if ((string)node.Tag == "feature")
                    {
                        string feature = lbSelectedNode.Text;

                        XmlDocument doc = new XmlDocument();
                        doc.Load(Program.resourcesPath + @"prompts\cda\features.xml");

                        // Selects the Attribute element, anywhere in the document, whose Feature
                        // child equals the node text. If no such node exists, reading InnerText
                        // throws and ends in the generic error box.
                        string def = doc.SelectSingleNode("//Attribute[Feature='" + feature + "']/Definition").InnerText;
                        string aim = doc.SelectSingleNode("//Attribute[Feature='" + feature + "']/Aim").InnerText;

                        definition = feature + "\n\nDEFINITION: " + def + "\n\nAIM: " + aim;

                        title = "Linguistic feature";
                    }
                    else
                    {
                        title = lbSelectedNode.Text;

                        switch (lbSelectedNode.Text)
                        {
                            case "Background Analysis":
                                definition = "It analyses the historical, political, economic and social contexts of the discourse." + Environment.NewLine + "Moreover, it searches bibliographical references related to the domain.";
                                break;
                            case "Thematic Analysis":
                                definition = "It analyses the primary and secondary themes of the discourse.";
                                break;
                            case "Linguistic Analysis":
                                definition = "It analyses the linguistic features of the discourse.";
                                break;
                            case "Lexical":
                                definition = "It analyses the lexical features of the discourse.";
                                title = "Lexical Analysis";
                                break;
                            case "Grammatical":
                                definition = "It analyses the grammatical features of the discourse.";
                                title = "Grammatical Analysis";
                                break;
                        }
                    }

                    MessageBox.Show(definition, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the selected stage after checking the inputs and both credential ticks. Stage order
        /// is enforced through tree colours: thematic needs a red Background node, and a feature
        /// needs red Background and Thematic nodes. When the node is already red, it looks for the
        /// existing report and asks whether to regenerate everything or only the final report. The
        /// answer is stored in continuar as 'yes', 'no' or 'yes [only report]'.
        /// </summary>
        private void btAnalyse_Click(object sender, EventArgs e)
        {
            try
            {
            if (txtOpenDialog.Text.Length == 0)
            {
                throw new ArgumentException("The Discourse has to be uploaded.");
            }

            // Description and domain are only checked for being blank here; the cleaning happens
            // in btSearch_Click and btSave_Click.
            if (txtDescription.Text.Trim() == "")
            {
                throw new ArgumentException("The Description is required.");
            }

            if (txtDomain.Text.Trim() == "")
            {
                throw new ArgumentException("The Domain is required.");
            }

            // The ticks are visible only when setAppearanceCredentials found a non-empty model and
            // key; they are the only credential check before the stage runs.
            if (!tickLLM.Visible)
            {
                throw new ArgumentException("You need to enter the API key of the LLM.");
            }

            if (!tickOpenAlex.Visible)
            {
                throw new ArgumentException("You need to enter your email for OpenAlex.");
            }

            // btAnalyse is enabled only from AfterSelect on a leaf, so a node is expected to be
            // selected here.
            TreeNode node = tree.SelectedNode;
            string tree_node_name = node.Text;

            string file = "";

            if (tree_node_name == "Background Analysis")
            {
                file = "background";
            }
            else if (tree_node_name == "Thematic Analysis")
            {
                TreeNode backgroundNode = FindNodeByText(tree.Nodes, "Background Analysis");
                if (backgroundNode.ForeColor != Color.Red)
                {
                    throw new ArgumentException("The Background Analysis should already have been performed.");
                }

                file = "thematic";
            }
            else
            {
                TreeNode backgroundNode = FindNodeByText(tree.Nodes, "Background Analysis");
                if (backgroundNode.ForeColor != Color.Red)
                {
                    throw new ArgumentException("The Background Analysis should already have been performed.");
                }

                TreeNode themeNode = FindNodeByText(tree.Nodes, "Thematic Analysis");
                if (themeNode.ForeColor != Color.Red)
                {
                    throw new ArgumentException("The Thematic Analysis should already have been performed.");
                }

                // A feature leaf maps to a file stem by lowercasing and replacing spaces:
                // 'Evaluative lexis' becomes 'evaluative_lexis'. The stem selects the case in
                // linguisticAnalysis and names its CSV, XML and report files.
                file = tree_node_name.ToLower().Replace(" ", "_");
            }

            // The report path mirrors where each stage saves in RAG mode: background under
            // reports\RAG, thematic never under RAG, features under reports\RAG\<count>. With RAG
            // off, all of them are reports\<stem>.txt. An empty checkReport (node not red) skips
            // the re-run questions.
            string checkReport = "";
            if (node.ForeColor == Color.Red){
                if (lbKnowledgeBase.Visible && examplesForRAG > 0)
                {
                    if(file == "background")
                    {
                        checkReport = analysis_folder + @"\reports\RAG\" + file + ".txt";
                    }
                    else if (file == "thematic")
                    {
                        checkReport = analysis_folder + @"\reports\" + file + ".txt";
                    } else
                    {
                        checkReport = analysis_folder + $@"\reports\RAG\{examplesForRAG}\" + file + ".txt";
                    }
                }
                else
                {
                    checkReport = analysis_folder + @"\reports\" + file + ".txt";
                }
            }

            // Starts as 'yes', so a first run with no existing report proceeds without questions.
            string continuar = "yes";
            bool exists = false;

            if(checkReport != "")
            {
                exists = File.Exists(checkReport);
            }

            if (exists)
            {
                // Answering No sets continuar to 'no'. The stage is then skipped, but the output
                // panel and the closing message are still shown.
                continuar = MetroMessageBox.Show(this, "\n\nThis task has already been performed.\nDo you want to generate the analysis AGAIN?", "INFORMATION", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No ? "no" : "yes";

                if (continuar == "yes")
                {
                    string msg = "";
                    if(file == "background")
                    {
                        msg = "\nDo you want to redo all the following tasks? (a) Exploring the background contexts of the corpus; (b) Generating queries for resource retrieval; (c) Retrieving bibliographical citations.\n\nClick YES, for all the above tasks; Click NO, if you only want to rewrite the final report.";
                    }
                    else if(file == "thematic")
                    {
                        msg = "\nDo you want to redo the following task? (a) Generate the themes.\n\nClick YES, for the above task; Click NO, if you only want to rewrite the final report.";
                    } else
                    {
                        msg = "\nThe description of linguistic markers does not change here; you can directly modify the dataset in: ...\\quantitative\\" + file + ".csv.\n\nBut do you want to redo all the following tasks? (a) Interpretation of linguistic markers; (b) Identification and interpretation of macro-frames; (c) Explanation of macro-frames. Click YES, for all the above tasks; Click NO, only for tasks(b) and(c).";
                    }

                    // Answering NO turns continuar into 'yes [only report]'. Each stage method
                    // treats that value as 'reuse the saved intermediate files and rebuild only
                    // the report'.
                    if (MetroMessageBox.Show(this, msg, "INFORMATION", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        continuar = "yes [only report]";
                    }
                }
            }

            // Both 'yes' and 'yes [only report]' start with 'yes', so this prefix test runs the
            // stage in either mode.
            if (continuar.StartsWith("yes"))
            {
                Cursor.Current = Cursors.WaitCursor;

                // obtener parámetros generales
                Discourse.Parameters parameters = new Discourse.Parameters();
                // 'English' becomes 'eng' and 'Spanish' becomes 'spa', the same codes saveSettings
                // writes.
                parameters.language = listLanguage.Text.Substring(0, 3).ToLower();
                parameters.description = txtDescription.Text;
                parameters.domain = txtDomain.Text;
                // The country name shown in the combo, not its code.
                parameters.location = listLocation.Text;

                // Credentials follow the model selected in listModel at click time, whichever API
                // radio button is checked.
                getCredentials(out Transfer.LLM_credentials credentials, out string providerURL);
                Discourse.LLM llm = new Discourse.LLM();
                llm.provider = credentials.Provider;
                llm.model = credentials.Model;
                llm.key = credentials.ApiKey;

                Discourse.Keys keys = new Discourse.Keys();
                keys.LLM = llm;
                // OpenAlex is passed through its ApiKey field, which backgroundAnalysis uses as
                // the email in the OpenAlex query parameters.
                keys.OpenAlex = OpenAlex.ApiKey;

                parameters.api = keys;

                // Stage methods throw ArgumentException for user-facing problems. Those exceptions
                // propagate to the catch below, so the lines after this switch run only when the
                // stage finished.
                switch (tree_node_name)
                {
                    case "Background Analysis":
                        backgroundAnalysis(parameters, file, continuar);
                        break;
                    case "Thematic Analysis":
                        thematicAnalysis(parameters, file, continuar);
                        break;
                    default:
                        linguisticAnalysis(parameters, file, continuar);
                        break;
                }

                // Red marks success and is what later stages check. It is set only after the stage
                // returns, so a failed stage keeps its previous colour.
                changeNodeColor(node, Color.Red);

                Cursor.Current = Cursors.Default;
            }

            groupOutput.Text = "Output: " + tree_node_name;
            groupOutput.Visible = true;

            MetroMessageBox.Show(this, "\n\nThe task was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (ArgumentException ex)
            {
                // The cursor is reset in both handlers because an exception can leave the wait
                // cursor set above.
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds the report path from the output panel title, using the same stem and RAG rules
        /// as btAnalyse_Click. The title is set either there or by a click on a red node.
        /// </summary>
        private void btViewReport_Click(object sender, EventArgs e)
        {
            try
            {
                string txt = groupOutput.Text.Replace("Output: ", "");

                string file = "";
                if (txt == "Background Analysis")
                {
                    file = "background";
                }
                else if (txt == "Thematic Analysis")
                {
                    file = "thematic";

                }
                else
                {
                    // Same stem rule as btAnalyse_Click: lowercase, with spaces replaced by
                    // underscores.
                    file = txt.ToLower().Replace(" ", "_");
                }

                // Thematic reports are never under RAG, and the current example count picks the
                // feature subfolder. Changing the count therefore shows the report for that count,
                // or fails if none exists.
                if (lbKnowledgeBase.Visible && examplesForRAG > 0 && file != "thematic")
                {
                    if(file == "background")
                    {
                        file = "RAG\\" + file;
                    } else
                    {
                        file = $@"RAG\{examplesForRAG}\" + file;
                    }
                }

                // A missing report ends in the generic error box.
                Files.ReadText(analysis_folder + "\\reports\\" + file + ".txt", out string reportText);

                ViewerText dialog = new ViewerText();
                dialog.showText(reportText, "content");
                dialog.ShowDialog(this);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reopens an earlier analysis folder through its settings.txt. It sets analysis_folder,
        /// restores the input controls and marks red every stage whose report exists in the non-RAG
        /// layout. It also resets RAG to no examples, with the knowledge base label hidden.
        /// </summary>
        private void loadProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowser.SelectedPath = Program.projectFolder;

                DialogResult result = folderBrowser.ShowDialog();

                if (result == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // ===================== procedure
                    if (result == DialogResult.OK)
                    {
                        string filePath = Path.Combine(folderBrowser.SelectedPath, "settings.txt");
                        if (File.Exists(filePath))
                        {
                            // Set before readSettings, because the Path entry is combined with
                            // analysis_folder there.
                            analysis_folder = folderBrowser.SelectedPath;

                            // read settings
                            readSettings(filePath);

                            // Count 0 checks the non-RAG report layout, matching the RAG reset
                            // just below.
                            prepareTreeNodeColors(Path.Combine(analysis_folder, "reports"), 0);

                            knowledgeBaseToolStripMenuItem.Enabled = true;

                            // control RAG
                            enableRAGToolStripMenuItem.Enabled = false;
                            lbKnowledgeBase.Visible = false;
                            controlExampleMenuItemBehaviour("noExampleToolStripMenuItem");
                            examplesForRAG = 0;

                            MetroMessageBox.Show(this, "\n\nThe task was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                        else
                        {
                            throw new ArgumentException("The file 'settings.txt' was not found in the folder.");
                        }
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when loading the project.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //============================ RAG & MarkerBank

        private static class RAGexamples 
        {
            /// <summary>
            /// Reads one text per context field from RAGfolder, named
            /// '&lt;type&gt;_&lt;field&gt;.txt'. 'background' gives historical, political, economic
            /// and social; 'situational' gives events and actors. The dictionary keys are the field
            /// names. Callers in this file pass only these two types.
            /// </summary>
            public static Dictionary<string, string> GetContexts(string type) 
            {
                Dictionary<string, string> dicContext = new Dictionary<string, string>();

                string[] fields = null;
                if (type == "background")
                {
                    fields = new string[] { "historical", "political", "economic", "social" };
                } else if (type == "situational")
                {
                    fields = new string[] { "events", "actors" };
                }

                for (int i = 0; i < fields.Length; i++)
                {
                    string field = fields[i];

                    Files.ReadText(Path.Combine(RAGfolder, type + "_" + field + ".txt"), out string text);

                    dicContext.Add(field, text);
                }

                return dicContext;
            }

            /// <summary>
            /// Builds a prompt block of example macro-frame identifications for the markers found
            /// in the corpus. Each marker in the CSV text 'markers' is searched in the vector store
            /// for examplesForRAG nearest entries. Each hit's vector id is mapped through
            /// marker_id_mapping.csv to a row of markers.csv, then to its text in texts.csv and its
            /// macro-frame in macroframes.csv. Returns null when no hit resolves the whole way.
            /// </summary>
            public static string GetMacroFrames(string markers) 
            {
                string examples = null;

                string resourceFolder = Program.resourcesPath;

                // load files in parallel
                string vectorStorePath = Path.Combine(RAGfolder, "vector_store");
                // The store must already exist; it is created only by
                // createKBToolStripMenuItem_Click.
                if (!Directory.Exists(vectorStorePath))
                {
                    throw new ArgumentException("the folder 'vector_store' doesn't exist.");
                }

                // The store is loaded from disk on every call; nothing is kept between analyses.
                LocalAI.RAG.LoadVectorStore(vectorStorePath, out LocalAI.RAG.VectorStore vectorStore);

                DataTable markersInCorpus = null;
                DataTable dtMarker = null;
                DataTable dtTexts = null;
                DataTable dtMacroFrames = null;
                DataTable dtMapping = null;

                // The five reads are independent and each lambda writes its own local, so they can
                // run side by side. Parallel.Invoke returns only after all of them finish, and any
                // failure surfaces as an AggregateException, which callers report as a generic
                // error.
                Parallel.Invoke(() =>
                {
                    DataMisc.ConvertCSVToTable(markers, out markersInCorpus);
                },
                () =>
                {
                    Files.ReadDataTable(Path.Combine(RAGfolder, "markers.csv"), out dtMarker);
                },
                () =>
                {
                    Files.ReadDataTable(Path.Combine(RAGfolder, "texts.csv"), out dtTexts);
                },
                () =>
                {
                    Files.ReadDataTable(Path.Combine(RAGfolder, "macroframes.csv"), out dtMacroFrames);
                },
                () =>
                {
                    Files.ReadDataTable(Path.Combine(vectorStorePath, "marker_id_mapping.csv"), out dtMapping);
                }
                );

                Dictionary<string, string> dict_mf_interpret = new Dictionary<string, string>();
                List<string> vectorIds = new List<string>();
                List<string> identifications = new List<string>();

                // Takes the 'marker' column of the corpus table. With examplesForRAG 2 and three
                // corpus markers, there are at most six hits before duplicates are dropped.
                Datatable.GetFieldValues(markersInCorpus, "marker", out string[] vec_markers);
                foreach (string marker in vec_markers)
                {
                    LocalAI.RAG.RetrieveDocuments(marker, "E5", examplesForRAG, vectorStore, resourceFolder, out Dictionary<int, double> searchResults);

                    foreach (int key in searchResults.Keys)
                    {
                        string vectorID = key.ToString();

                        // A vector already used for an earlier marker is skipped, so each stored
                        // example appears once even when several corpus markers retrieve it.
                        if (vectorIds.Contains(vectorID))
                        {
                            continue;
                        }

                        // Vector ids are the positions IndexDocuments gave the markers in
                        // createKBToolStripMenuItem_Click, stored as strings, so 'vector_id' is
                        // compared as text.
                        DataRow rowMapping = dtMapping.AsEnumerable().FirstOrDefault(r => r.Field<string>("vector_id") == vectorID);

                        if (rowMapping != null)
                        {
                            string markerId = rowMapping.Field<string>("marker_id");

                            DataRow rowMarker = dtMarker.AsEnumerable().FirstOrDefault(r => r.Field<string>("marker_id") == markerId);

                            if (rowMarker != null) {

                                string vec_marker = rowMarker.Field<string>("marker");
                                string textId = rowMarker.Field<string>("text_id");
                                string macroframeId = rowMarker.Field<string>("macroframe_id");

                                // A marker whose text_id has no row in texts.csv still produces an
                                // example, with an empty text.
                                string vec_text = dtTexts.AsEnumerable().Where(r => r.Field<string>("text_id") == textId).Select(r => r.Field<string>("text")).FirstOrDefault();
                                if(vec_text == null)
                                {
                                    vec_text = "";
                                }

                                DataRow rowMacroFame = dtMacroFrames.AsEnumerable().FirstOrDefault(r => r.Field<string>("macroframe_id") == macroframeId);

                                if (rowMacroFame != null)
                                {
                                    string macroframeName = rowMacroFame.Field<string>("name");
                                    string interpretation = rowMacroFame.Field<string>("interpretation");

                                    // Example: marker 'X' in text 'T' with macro-frame 'M' gives:
                                    // The linguistic marker 'X' in the text 'T' is related to the
                                    // macro_frame 'M'.
                                    string identification = "The linguistic marker '" + vec_marker + "' in the text '" + vec_text + "' is related to the macro_frame '" + macroframeName + "'.";

                                    // The id is recorded only once the whole chain has resolved. A
                                    // hit with a missing mapping, marker or macro-frame row can
                                    // therefore come back through another corpus marker and be
                                    // tried again.
                                    vectorIds.Add(vectorID);
                                    identifications.Add(identification);

                                    // The first interpretation seen for a macro-frame name is
                                    // kept; later rows with the same name do not replace it.
                                    if (!dict_mf_interpret.ContainsKey(macroframeName))
                                    {
                                        dict_mf_interpret[macroframeName] = interpretation;
                                    }
                                }
                            }
                        }
                    }
                }

                // The result has two blocks between *** lines: the identification sentences, then
                // a tab-separated Macro-frame/Interpretation table. dict_mf_interpret is filled in
                // the same step as identifications, so whenever there are identifications, the
                // framed version is returned.
                if (identifications.Count > 0)
                {
                    examples = String.Join(Environment.NewLine, identifications);

                    if (dict_mf_interpret.Count > 0)
                    {
                        examples = "Here is a sample of the identification of macro-frames:" + Environment.NewLine + Environment.NewLine +
                            "***" + Environment.NewLine + 
                            examples + Environment.NewLine + 
                            "***" + Environment.NewLine + Environment.NewLine;

                        examples += "Here are the interpretations of the macro-frames mentioned in the sample linguistic markers:" + Environment.NewLine + Environment.NewLine;

                        examples += "***" + Environment.NewLine + "Macro-frame\tInterpretation" + Environment.NewLine +
                            String.Join(Environment.NewLine, dict_mf_interpret.Select(kvp => $"{kvp.Key}\t{kvp.Value}")) +
                            Environment.NewLine + "***" + Environment.NewLine + Environment.NewLine;
                    }
                }
                
                return examples;
            }
        }

        /// <summary>
        /// Creates a knowledge base in a chosen folder. It checks the required TXT and CSV files,
        /// embeds every marker from markers.csv into a new vector_store subfolder, and writes
        /// marker_id_mapping.csv linking each vector position to its marker_id. A folder that
        /// already has vector_store is refused; Load KB handles that case.
        /// </summary>
        private void createKBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string resourceFolder = Program.resourcesPath;

                string expectedFiles = "Select the RAG folder, which contains the following well-structured CSV files (tab-separated values) and TXT files:" + Environment.NewLine + Environment.NewLine + 
                    "1- background_economic.txt" + Environment.NewLine + "2- background_historical.txt" + Environment.NewLine + "3- background_political.txt" + Environment.NewLine + "4- background_social.txt" + Environment.NewLine + 
                    "5- situational_actors.txt" + Environment.NewLine + "6- situational_events.txt" + Environment.NewLine + "7- macroframes.csv [fields: Macroframe_ID, Name, Interpretation]" + Environment.NewLine + "8- markers.csv [fields: Marker_ID, Text_ID, Macroframe_ID, Marker]" + Environment.NewLine + "9- texts.csv [fields: Text_ID, Text]" + Environment.NewLine + Environment.NewLine +
                    "You can find a sample of these files in the folder:" + Environment.NewLine + Path.Combine(resourceFolder, @"code\data\RAG");
                MessageBox.Show(expectedFiles, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                folderBrowser.SelectedPath = Program.projectFolder;

                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    RAGfolder = folderBrowser.SelectedPath;

                    // The picked folder gets a trailing backslash before the comparison, so
                    // Program.projectFolder is expected to end in one; case is ignored.
                    if (RAGfolder.ToLower() + @"\" == Program.projectFolder.ToLower())
                    {
                        throw new ArgumentException("The RAG folder should not be identical to the Project folder.");
                    }

                    // Problems come back as text rather than exceptions. 'markers' holds the whole
                    // markers.csv content, read as ISO-8859-1.
                    validateRAGfiles(folderBrowser.SelectedPath, out string errorMessage, out string markers);

                    if (errorMessage != "")
                    {
                        throw new ArgumentException(errorMessage);
                    }

                    string vectorStorePath = Path.Combine(RAGfolder, "vector_store");

                    if (Directory.Exists(vectorStorePath))
                    {
                        throw new ArgumentException("The vector_store folder already exists." + Environment.NewLine + "Select Load KB, or delete the folder to create a new one.");
                    }

                    Directory.CreateDirectory(vectorStorePath);

                    string[] id_markers;
                    string[] vec_markers;
                    // The arrays are parallel: position i holds the id and the marker of data row
                    // i+1 of markers.csv.
                    GetMarkersFromContent(markers, out id_markers, out vec_markers);

                    // The marker strings are indexed in array order, which is what lets the loop
                    // below write vector id i for id_markers[i]. Reordering either side would
                    // attach retrieved examples to the wrong markers.
                    LocalAI.RAG.IndexDocuments(vec_markers, "E5", vectorStorePath, resourceFolder);

                    StringBuilder mappingContent = new StringBuilder();

                    mappingContent.Append("vector_id\tmarker_id");
                    mappingContent.Append(Environment.NewLine);

                    // Example: with three data rows whose ids are M1, M2 and M3, the file holds
                    // the header followed by '0\tM1', '1\tM2' and '2\tM3', which is what
                    // GetMacroFrames looks up.
                    for (int i = 0; i < id_markers.Length; i++)
                    {
                        mappingContent.AppendLine(i.ToString() + "\t" + id_markers[i]);
                    }
                    Editor.Save(mappingContent.ToString(), Path.Combine(vectorStorePath, "marker_id_mapping.csv"));

                    // The label shows the example count already chosen, so a knowledge base
                    // created after picking a count displays that count.
                    string set = "None";
                    if (examplesForRAG > 0)
                    {
                        set = examplesForRAG.ToString() + " examples";
                    }

                    lbKnowledgeBase.Text = "KB [" + set + "]";

                    lbKnowledgeBase.Visible = true;
                    // The example-count submenu becomes usable only from this point.
                    enableRAGToolStripMenuItem.Enabled = true;

                    Cursor.Current = Cursors.Default;

                    expectedFiles = "\n\nThe operation was SUCCESSFULLY DONE!!!!" + Environment.NewLine + Environment.NewLine + 
                        "The vector store has been saved in the Project Folder." + Environment.NewLine + 
                        "Remember to select the number of examples to include in the prompt.";
                    MetroMessageBox.Show(this, expectedFiles, "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (ArgumentException ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error when the knowledge base was created.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Accepts an existing knowledge base after the same folder and file checks as Create KB,
        /// plus a check that vector_store holds the listed index files and the id mapping. Nothing
        /// is loaded here; GetMacroFrames loads the store each time it is used.
        /// </summary>
        private void loadKBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowser.SelectedPath = Program.projectFolder;

                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    RAGfolder = folderBrowser.SelectedPath;

                    if (RAGfolder.ToLower() + @"\" == Program.projectFolder.ToLower())
                    {
                        throw new ArgumentException("The RAG folder should not be identical to the Project folder.");
                    }

                    validateRAGfiles(folderBrowser.SelectedPath, out string errorMessage, out string markers);

                    if (errorMessage != "")
                    {
                        throw new ArgumentException(errorMessage);
                    }

                    string vectorStorePath = Path.Combine(RAGfolder, "vector_store");
                    if (!Directory.Exists(vectorStorePath))
                    {
                        throw new ArgumentException("The vector_store folder does not exist.");
                    }

                    List<string> missingFiles = new List<string>();
                    // Every name must be present. All missing names are collected and reported in
                    // one message.
                    string[] requiredFiles = new string[] { "deletes.bin", "graph.bin", "indexloader.ini", "tree.bin", "vectors.bin", "marker_id_mapping.csv" };
                    foreach (string file in requiredFiles)
                    {
                        if (!File.Exists(Path.Combine(vectorStorePath, file)))
                        {
                            missingFiles.Add(file);
                        }
                    }

                    if (missingFiles.Count > 0)
                    {
                        throw new ArgumentException("The following required files were not found in the vector_store folder:" + Environment.NewLine + String.Join(", ", missingFiles));
                    }

                    string set = "None";
                    if(examplesForRAG > 0)
                    {
                        set = examplesForRAG.ToString() + " examples";
                    }

                    lbKnowledgeBase.Text = "KB [" + set + "]";

                    lbKnowledgeBase.Visible = true;
                    enableRAGToolStripMenuItem.Enabled = true;

                    Cursor.Current = Cursors.Default;

                    string message = "\n\nThe operation was SUCCESSFULLY DONE!!!!" + 
                        Environment.NewLine + "Remember to select the number of examples to include in the prompt.";
                    MetroMessageBox.Show(this, message, "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (ArgumentException ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error when the knowledge base was loaded.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared handler for the four example-count items. Their Tags '0' to '3' become
        /// examplesForRAG, only the clicked item stays checked, and tree colours are recomputed for
        /// that count's report layout. It is reachable only after a knowledge base has enabled the
        /// Enable RAG menu, which itself requires an analysis folder.
        /// </summary>
        private void exampleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem clickedMenuItem = sender as ToolStripMenuItem;

                controlExampleMenuItemBehaviour(clickedMenuItem.Name);

                // Convert.ToInt16 parses the string Tag. For example, Tag '2' gives 2, and feature
                // report paths then use reports\RAG\2.
                examplesForRAG = Convert.ToInt16(clickedMenuItem.Tag);
                string set = "None";
                if (examplesForRAG > 0)
                {
                    set = examplesForRAG.ToString() + " examples";
                }

                lbKnowledgeBase.Text = "KB [" + set + "]";

                // Each count has its own feature report folder, so switching the count recolours
                // the nodes.
                prepareTreeNodeColors(Path.Combine(analysis_folder, "reports"), examplesForRAG);
            }
            catch(Exception ex)
            {
                MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Methods
        // change node colour
        private void changeNodeColor(TreeNode node, Color colour)
        {
            // Does nothing for a null node. Invalidate forces the tree to repaint, so the new
            // colour shows at once.
            if (node != null)
            {
                node.ForeColor = colour;
                tree.Invalidate();
            }
        }

        // colour the Background Analysis node and the Thematic Analysis node
        private void colorNodeIfExists(string filePath, string nodeText)
        {
            // Marks the named node red only when the report file exists.
            if (File.Exists(filePath))
            {
                TreeNode node = FindNodeByText(tree.Nodes, nodeText);
                if (node != null)
                {
                    changeNodeColor(node, Color.Red);
                }
            }
        }

        // control menuItem behaviour
        private void controlExampleMenuItemBehaviour(string clickedMenuItemName)
        {
            // Acts like a radio group: only the named item keeps its check mark. The type test
            // would skip separators, though this submenu holds only menu items.
            foreach (var item in enableRAGToolStripMenuItem.DropDownItems)
            {
                if (item is ToolStripMenuItem menuItem)
                {
                    if (menuItem.Name == clickedMenuItemName)
                    {
                        menuItem.Checked = true;
                    }
                    else
                    {
                        menuItem.Checked = false;
                    }
                }
            }
        }

        // Copia un folder de origen a un nuevo folder de destino
        void copyFilesToFolder(string sourceFolder, string destinationFolder)
        {
            // Si el folder de destino existe, lo eliminas primero
            if (Directory.Exists(destinationFolder))
            {
                // Replaces the destination wholesale: any older copy is deleted together with its
                // subfolders before copying. Only top-level files of the source are copied, of any
                // extension, and files with the same name are overwritten.
                DirectoryInfo di = new DirectoryInfo(destinationFolder);
                di.Delete(true);
            }

            // Crear el folder de destino
            Directory.CreateDirectory(destinationFolder);

            // Copiar cada file al nuevo folder
            foreach (var file in Directory.GetFiles(sourceFolder))
            {
                string fileName = Path.GetFileName(file);
                string destFile = Path.Combine(destinationFolder, fileName);
                File.Copy(file, destFile, true);
            }
        }

        /// <summary>
        /// Returns a path that did not exist before and creates it. If the name ends in digits,
        /// they are taken as the counter: with 'x5' taken, it tries x6, x7 and so on.
        /// 'discourse_analysis' has no digits, so the counter starts at 1 and the first candidate
        /// is discourse_analysis2.
        /// </summary>
        string createAnalysisFolder(string basePath, string folderName)
        {
            string destinationPath = Path.Combine(basePath, folderName);

            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
                return destinationPath;
            }
            else
            {
                // name of an existing folder (i.e. "bibliometric_analysis")
                string baseName = folderName;
                int number = 1;

                // Search number at the end (i.e. "bibliometric_analysis1", "bibliometric_analysis2")
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(folderName, @"^(.*?)(\d+)$");
                // The lazy first group keeps all trailing digits together in the second group; for
                // example, 'a12' splits into 'a' and 12.
                if (match.Success)
                {
                    baseName = match.Groups[1].Value;
                    number = int.Parse(match.Groups[2].Value);
                }

                string uniquePath;
                do
                {
                    // Incremented before the first test, so the first candidate is always one
                    // above the starting number.
                    number++;
                    string newName = $"{baseName}{number}";
                    uniquePath = Path.Combine(basePath, newName);
                }
                while (Directory.Exists(uniquePath));

                Directory.CreateDirectory(uniquePath);
                return uniquePath;
            }
        }

        // Busca un nodo por su texto
        static TreeNode FindNodeByText(TreeNodeCollection nodes, string node_text)
        {
            // Depth-first, pre-order search over the collection and all its descendants. It
            // returns the first node whose text matches exactly, or null if none does.
            foreach (TreeNode node in nodes)
            {
                if (node.Text == node_text)
                {
                    return node; // Nodo encontrado
                }

                // Buscar en los nodos hijos del metodo
                TreeNode foundNode = FindNodeByText(node.Nodes, node_text);
                if (foundNode != null)
                {
                    return foundNode; // Nodo encontrado
                }
            }
            return null; // Si no se encuentra, devolver null
        }

        void getCheckedRBapis(out string text)
        {
            // Empty when no radio button in groupAPIs is checked. It depends on the API buttons
            // being RadioButton instances.
            text = "";
            foreach (Control control in groupAPIs.Controls)
            {
                if (control is RadioButton radioButton && radioButton.Checked)
                {
                    text = radioButton.Text;
                    break;
                }
            }
        }

        /// <summary>
        /// Parses tab-separated text whose first line is a header. Header names are trimmed and
        /// lowercased before matching, so 'Marker_ID' and 'Marker' are found. Each later line fills
        /// index i-1 of both arrays; for example, a header plus 3 rows gives 4 lines and arrays of
        /// length 3. The outer Trim removes a trailing line break, so no empty last row is parsed.
        /// </summary>
        void GetMarkersFromContent(string content, out string[] marker_id, out string[] markers)
        {
            // Leer los datos del CSV y llenar los arrays
            string[] lines = content.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            marker_id = new string[lines.Length - 1];
            markers = new string[lines.Length - 1];

            int col_id = -1;
            int col_markers = -1;

            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split('\t');

                if (i == 0)
                {
                    for (int j = 0; j < fields.Length; j++)
                    {
                        string this_field = fields[j].Trim().ToLower();

                        if (this_field == "marker")
                        {
                            col_markers = j;
                        }
                        else if (this_field == "marker_id")
                        {
                            col_id = j;
                        }
                    }
                }
                else
                {
                    marker_id[i - 1] = fields[col_id];
                    markers[i - 1] = fields[col_markers];
                }
            }
        }

        // get Credentials
        void getCredentials(out Transfer.LLM_credentials credentials, out string providerURL)
        {
            credentials = null;
            providerURL = null;

            // Example: for an item 'LLM: Name', the ':' is at index 3, so iniIndex is 5 and the
            // substring from index 5 is 'Name'.
            string model = listModel.SelectedItem.ToString();
            int iniIndex = model.IndexOf(":") + 2;
            string finalModel = model.Substring(iniIndex, model.Length - iniIndex);

            // Only the four listed names set values; for any other name, both outputs stay null.
            switch (finalModel)
            {
                case "Cohere":
                    credentials = Cohere;
                    providerURL = "https://cohere.com";
                    break;
                case "Gemini":
                    credentials = Gemini;
                    providerURL = "https://gemini.google.com";
                    break;
                case "Groq":
                    credentials = Groq;
                    providerURL = "https://groq.com";
                    break;
                case "Mistral":
                    credentials = Mistral;
                    providerURL = "https://mistral.ai";
                    break;
            }
        }

        // control path file
        private string getRelativeFolderPath(string path)
        {
            // Strips the analysis folder prefix, ignoring case, and then any leading separators:
            // '<analysis>\docs' gives 'docs' and '<analysis>\Text.txt' gives 'Text.txt'.
            // readSettings recombines the result with whichever folder is loaded, so the saved
            // path still works when the analysis folder is opened from another location.
            if (path.StartsWith(analysis_folder, StringComparison.OrdinalIgnoreCase))
            {
                return path.Substring(analysis_folder.Length).TrimStart('\\', '/');
            }
            else
            {
                throw new ArgumentException("There was an error with the folder path.");
            }
        }

        /// <summary>
        /// Tags once per analysis folder. The first call runs the tagger over all docs and saves
        /// the result to tagged_text.txt; later calls read that file back. The cache is not keyed
        /// by language or content, so it keeps what the first tagging feature computed.
        /// </summary>
        List<string> getPOSTaggedDocs(string[] docs, string language)
        {
            List<string> taggedDocs = null;

            string tagged_file = analysis_folder + @"\tagged_text.txt";
            if (File.Exists(tagged_file))
            {
                Files.ReadLines(tagged_file, out taggedDocs);
            }
            else
            {
                NLProcess nlpObj = new NLProcess();
                nlpObj._tryTagUPOSapi(docs, language, Program.resourcesPath, out taggedDocs);

                Editor.Save(taggedDocs, tagged_file);
            }

            return taggedDocs;
        }

        string joinDocs(string directory)
        {
            // read files

            var files = new DirectoryInfo(directory);

            // Matching uses the exact Extension string, so only lowercase '.txt' files are read.
            string[] extensions = new string[] {
                ".txt"
            };

            // files in extension
            FileInfo[] txtFiles = files.GetFiles().Where(f => extensions.Contains(f.Extension)).ToArray();

            if (txtFiles.Length == 0)
            {
                throw new ArgumentException("No TXT file has been found.");
            }

            // read files
            int total = 0;
            StringBuilder contentBuilder = new StringBuilder();

            for (int i = 0; i < txtFiles.Length; i++)
            {
                Files.ReadText(txtFiles[i].FullName, out string temp);

                total += temp.Length;

                // The limit applies to the running total of raw file lengths, checked after each
                // file. For example, files of 300,000 and then 250,000 characters fail on the
                // second file.
                if (total > 500000)
                {
                    throw new ArgumentException("The input text is longer than 500,000 characters.");
                }

                if (temp.Trim().EndsWith("[...]"))
                {
                    // Applies when the trimmed text ends with '[...]'. Every '[...]' in that file
                    // is then removed, and the result stays trimmed.
                    temp = temp.Trim().Replace("[...]", "");
                }

                // Each file is followed by a line break, added only when it lacks one, so the
                // texts never run together in Text.txt.
                if (temp.EndsWith(Environment.NewLine))
                {
                    contentBuilder.Append(temp);
                }
                else
                {
                    contentBuilder.AppendLine(temp);
                }
            }

            return contentBuilder.ToString();
        }

        /// <summary>
        /// Adds three fixed stage nodes, then one branch under Linguistic Analysis for each child
        /// element of the XML root, named by the element name. Each grandchild element with a
        /// Feature child becomes a leaf holding the Feature text, with Tag 'feature'. Grandchildren
        /// without Feature are ignored.
        /// </summary>
        void loadXmlIntoTreeView(string filePath)
        {
            // features
            features = new List<string>();

            // sheets
            TreeNode sheet01 = new TreeNode("Background Analysis");
            TreeNode sheet02 = new TreeNode("Thematic Analysis");
            TreeNode sheet03 = new TreeNode("Linguistic Analysis");

            tree.Nodes.Add(sheet01);
            tree.Nodes.Add(sheet02);
            tree.Nodes.Add(sheet03);

            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);

            // read node with attributes

            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                TreeNode node_branch = new TreeNode(node.Name);

                foreach (var child in node.ChildNodes)
                {
                    // SelectSingleNode looks only at direct Feature children of the grandchild.
                    XmlNode featureNode = ((XmlNode)child).SelectSingleNode("Feature");

                    if (featureNode != null)
                    {
                        TreeNode node_feature = new TreeNode(featureNode.InnerText);
                        node_feature.Tag = "feature";

                        node_branch.Nodes.Add(node_feature);

                        // list
                        features.Add(node_feature.Text);
                    }
                }

                sheet03.Nodes.Add(node_branch);
            }
        }

        private void prepareInternalFolders()
        {
            // Empties qualitative, quantitative and reports by deleting and recreating them. docs,
            // settings.txt, Text.txt and tagged_text.txt at the analysis root are not touched.
            string[] subFolders = new string[] { "qualitative", "quantitative", "reports" };
            foreach (string subFolder in subFolders)
            {
                string subPath = analysis_folder + @"\" + subFolder;
                // delete internal files
                if (Directory.Exists(subPath))
                {
                    var files = new DirectoryInfo(subPath);
                    files.Delete(true);
                }

                Directory.CreateDirectory(subPath);
            }
        }

        /// <summary>
        /// Clears all red marks, then sets red from report files. Background is read from reports,
        /// or from reports\RAG when a count is set; thematic always from reports; features from
        /// every .txt in reports or reports\RAG\&lt;count&gt;, except background and thematic.
        /// </summary>
        private void prepareTreeNodeColors(string folderPath, int examplesForRAG)
        {
            resetAllNodesColor(tree.Nodes);

            // ** Default context

            // check if the "background.txt" file exists
            string filePath = folderPath;
            if (examplesForRAG > 0)
            {
                // RAG folder
                filePath = Path.Combine(folderPath, @"RAG");
            }

            filePath = Path.Combine(filePath, "background.txt");
            colorNodeIfExists(filePath, "Background Analysis");

            // check if the "thematic.txt" file exists
            filePath = Path.Combine(folderPath, "thematic.txt");
            colorNodeIfExists(filePath, "Thematic Analysis");

            // check linguistic analysis (sub-nodes)
            string new_folderPath = folderPath;
            if (examplesForRAG > 0)
            {
                
                new_folderPath = Path.Combine(folderPath, @"RAG", examplesForRAG.ToString());
            }

            if (Directory.Exists(new_folderPath))
            {
                foreach (var file in Directory.EnumerateFiles(new_folderPath, "*.txt"))
                {
                    string file_name = Path.GetFileNameWithoutExtension(file);
                    // Turns the file stem back into node text: 'type_of_process' becomes 'Type of
                    // process'. Only the first letter is uppercased, so a feature whose text has
                    // other capitals is not matched and stays black.
                    if (file_name != "background" && file_name != "thematic")
                    {
                        // FormatName
                        string nodeName = file_name.Replace("_", " ");
                        nodeName = char.ToUpper(nodeName[0]) + nodeName.Substring(1);

                        TreeNode node = FindNodeByText(tree.Nodes, nodeName);
                        if (node != null)
                        {
                            changeNodeColor(node, Color.Red);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the documents to analyse from txtOpenDialog. For 'single' it is the copied
        /// Text.txt as one document; for 'multiple' it is every file Files.ReadTexts returns from
        /// docs. Any document above 1,500 characters aborts with ArgumentException, and the message
        /// numbers documents from 1. For any other type, both outputs stay null.
        /// </summary>
        private void readDocuments(string inputType, out string[] docs, out string[] fileNames)
        {
            docs = null;
            fileNames = null;

            if (inputType == "single")
            {
                Files.ReadText(txtOpenDialog.Text, out string docText);

                string message = @"WARNING: The text is longer than 1,500 characters.
Therefore, split the text into several small files.
Then, choose the option 'multiple files: single discourse'.";
                if (docText.Length > 1500)
                {
                    throw new ArgumentException(message);
                }

                docs = new string[] { docText };
                fileNames = new string[] { Path.GetFileName(txtOpenDialog.Text) };
            }
            else if (inputType == "multiple")
            {
                Files.ReadTexts(txtOpenDialog.Text, out docs, out fileNames);

                string message = @"Therefore, split each document into several smaller files.";
                for (int i = 0; i < docs.Length; i++)
                {
                    if (docs[i].Length > 1500) {
                        message = $"WARNING: The document {i + 1} is longer than 1,500 characters." + Environment.NewLine + message;
                        throw new ArgumentException(message);
                    }
                }
            }
        }

        // read settings
        void readSettings(string configFile)
        {
            // Reads the key=value lines written by saveSettings, with the same ISO-8859-1
            // encoding, splitting each line at its first '='. Empty lines are skipped. Path is
            // stored and applied only when Type is read, so Path must come before Type, which is
            // the order saveSettings writes.
            using(StreamReader sr = new StreamReader(configFile, Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                string path = "";
                while ((line = sr.ReadLine()) != null)
                {
                    if (line != "")
                    {
                        string varName = line.Substring(0, line.IndexOf("="));
                        string value = line.Substring(line.IndexOf("=") + 1);

                        switch (varName)
                        {
                            case "Type":
                                {
                                    if (value == "single")
                                    {
                                        btView.Visible = false;
                                        listType.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        if (value == "multiple")
                                        {
                                            btView.Visible = true;
                                            listType.SelectedIndex = 1;
                                        }
                                    }

                                    if (path != "")
                                    {
                                        txtOpenDialog.Text = path;
                                    }
                                }
                                break;
                            case "Language":
                                // Only 'eng' selects English; any other stored value selects the
                                // second entry.
                                if (value == "eng")
                                {
                                    listLanguage.SelectedIndex = 0;
                                }
                                else
                                {
                                    listLanguage.SelectedIndex = 1;
                                }
                                break;
                            case "Description":
                                txtDescription.Text = value;
                                break;
                            case "Domain":
                                txtDomain.Text = value;
                                break;
                            case "Location":
                                // FindStringExact returns -1 when the name is not in the list, and
                                // SelectedIndex -1 leaves no country selected.
                                int selectnetwork = listLocation.FindStringExact(value);
                                listLocation.SelectedIndex = selectnetwork;
                                break;
                            case "Path":
                                // Resolved against the folder just loaded, not the folder the
                                // analysis was created in.
                                path = Path.Combine(analysis_folder, value);
                                break;
                        }
                    }
                }
            }
        }

        // resetAllNodesColor (including subNodes)
        private void resetAllNodesColor(TreeNodeCollection nodes)
        {
            // Recursively sets every node black. It runs before recolouring, so marks from another
            // folder or example count do not remain.
            foreach (TreeNode node in nodes)
            {
                node.ForeColor = Color.Black;
                if (node.Nodes.Count > 0)
                {
                    resetAllNodesColor(node.Nodes); // Llamada recursiva para nodos anidados
                }
            }
            tree.Invalidate(); // Refrescar el TreeView
        }

        // save settings
        void saveSettings()
        {
            // Path comes first because readSettings applies it only when it reads Type.
            // getRelativeFolderPath throws ArgumentException before anything is written if the
            // source path is outside the analysis folder.
            StringBuilder content = new StringBuilder();

            content.AppendLine("Path=" + getRelativeFolderPath(txtOpenDialog.Text));
            content.AppendLine("Type=" + ((listItem)listType.SelectedItem).Value);
            content.AppendLine("Language=" + listLanguage.Text.Substring(0, 3).ToLower());
            content.AppendLine("Description=" + txtDescription.Text.Trim());
            content.AppendLine("Domain=" + txtDomain.Text.Trim());
            content.AppendLine("Location=" + listLocation.Text);

            // The trailing newline from AppendLine is trimmed here; saveText then ends the file
            // with a single line break.
            saveText(content.ToString().Trim(), analysis_folder + @"\settings.txt");
        }

        public void saveText(string text, string fileName)
        {
            // Overwrites fileName in ISO-8859-1, splitting on Environment.NewLine and writing each
            // piece with WriteLine, so the file always ends with a line break. For example,
            // 'a\r\nb' is written as two lines. Characters outside Latin-1 are replaced by the
            // encoder's default fallback.
            using (System.IO.StreamWriter sOut = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string[] arrText = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                foreach (string t in arrText)
                {
                    sOut.WriteLine(t);
                }
            }
        }

        // setAppearanceCredentials
        void setAppearanceCredentials(Transfer.LLM_credentials credentials)
        {
            // Both Model and ApiKey must be non-empty for a green button and a visible tick. The
            // tick is found by name: tickOpenAlex for the OpenAlex provider, tickLLM for every
            // other provider. There is a single btCredentials colour, so it shows the state of
            // whichever API was updated last.
            bool ok = false;
            if (credentials != null)
            {
                if ((credentials.Model != "") && (credentials.ApiKey != "")) { ok = true; }
            }

            string suffix = "OpenAlex";
            if (credentials.Provider != "OpenAlex")
            {
                suffix = "LLM";
            }

            Control[] imgs = groupAPIs.Controls.Find("tick" + suffix, searchAllChildren: true);

            if (ok)
            {
                btCredentials.BackColor = Color.Green;
                ((PictureBox)imgs[0]).Visible = true;
            }
            else
            {
                btCredentials.BackColor = Color.Red;
                ((PictureBox)imgs[0]).Visible = false;
            }
        }

        /// <summary>
        /// Stops at the first problem and reports it through errorMessage, leaving markers empty.
        /// It checks the six context TXT files, then checks that each of the three CSVs has a
        /// non-empty first line containing all required column names. Headers are split on tabs and
        /// compared trimmed and lowercased, and extra columns are allowed.
        /// </summary>
        void validateRAGfiles(string folderPath, out string errorMessage, out string markers)
        {
            errorMessage = "";
            markers = "";

            // files with fields
            string[] fieldsFiles = new string[] { "background_economic.txt", "background_historical.txt", "background_political.txt", "background_social.txt", "situational_actors.txt", "situational_events.txt" };

            Dictionary<string, string[]> requiredFiles = new Dictionary<string, string[]>
            {
                { "macroframes.csv", new string[] { "macroframe_id", "name", "interpretation" } },
                { "markers.csv", new string[] { "marker_id", "text_id", "macroframe_id", "marker" } },
                { "texts.csv", new string[] { "text_id", "text" } }
            };

            foreach (string file in fieldsFiles)
            {
                if (!File.Exists(Path.Combine(folderPath, file)))
                {
                    errorMessage = "Missing file: " + file;
                    return;
                }
            }

            foreach (var requiredFile in requiredFiles)
            {
                string fileName = requiredFile.Key;
                string[] requiredColumns = requiredFile.Value;
                string filePath = Path.Combine(folderPath, fileName);

                if (!File.Exists(filePath))
                {
                    errorMessage = "Missing file: " + fileName;
                    return;
                }

                string[] lines;
                try
                {
                    lines = File.ReadAllLines(filePath);
                }
                catch (Exception)
                {
                    errorMessage = "Error when reading the file " + fileName;
                    return;
                }

                if (lines.Length == 0)
                {
                    errorMessage = "The file " + fileName + " is empty.";
                    return;
                }

                string[] headers = lines[0].Split('\t');
                foreach (string requiredColumn in requiredColumns)
                {
                    bool found = false;
                    foreach (string header in headers)
                    {
                        if (header.Trim().ToLower() == requiredColumn) { found = true; break; }
                    }

                    if (!found)
                    {
                        errorMessage = "Missing required column '" + requiredColumn + "' in the file " + fileName;
                        return;
                    }
                }
            }

            // markers
            try
            {
                // markers.csv is read whole for GetMarkersFromContent only after every check has
                // passed.
                markers = File.ReadAllText(Path.Combine(folderPath, "markers.csv"), Encoding.GetEncoding("iso-8859-1"));
            }
            catch (Exception)
            {
                errorMessage = "Error when reading the file markers.csv.";
            }
        }

        /// <summary>
        /// Background stage: BackgroundAnalysis generates the context text, then search queries,
        /// then a bibliography through OpenAlex, and the three are combined into
        /// reports\[RAG\]background.txt. The context XML goes to qualitative or qualitative\RAG
        /// depending on RAG mode, while queries and articles are background1.csv and
        /// background2.csv in qualitative in both modes.
        /// </summary>
        void backgroundAnalysis(Discourse.Parameters parameters, string file, string continuar)
        {
            if (!tickOpenAlex.Visible)
            {
                throw new ArgumentException("You need to enter the email of OpenAlex.");
            }

            // filter documents
            int currentYear = System.DateTime.Now.Year;

            RENRENIA.api.OpenAlex.InputParameters openAlexParams = new RENRENIA.api.OpenAlex.InputParameters();
            // A publication window covering the last five years up to the current one, written as
            // '<Y-5>-<Y>'; first page, 50 results per page.
            openAlexParams.year = (currentYear - 5).ToString() + "-" + currentYear.ToString(); // 5 years
            openAlexParams.page = 1;
            openAlexParams.per_page = 50;
            openAlexParams.email = parameters.api.OpenAlex;

            string background_context = "", response_query = "", response_articles = "";

            string mainFileName = analysis_folder + @"\qualitative\" + file;

            // xml file with background context
            string filePath = mainFileName + ".xml";

            if (lbKnowledgeBase.Visible && examplesForRAG > 0)
            {
                Directory.CreateDirectory(analysis_folder + @"\qualitative\RAG");
                Directory.CreateDirectory(analysis_folder + @"\reports\RAG");

                filePath = analysis_folder + @"\qualitative\RAG\" + file + ".xml";
            }

            // csv file 1 with query
            string filePath1 = mainFileName + "1.csv";

            // csv file 2 with articles
            string filePath2 = mainFileName + "2.csv";

            // Only-report mode re-reads the saved results. Articles are read only when the queries
            // file also exists, and any file not read leaves its string empty.
            if (continuar == "yes [only report]")
            {
                Files.ReadText(filePath, out background_context);
                if (lbKnowledgeBase.Visible && examplesForRAG > 0)
                {
                    // file gets the RAG prefix only to place the report; the input paths above
                    // were already chosen.
                    file = @"RAG\" + file;
                }
                if (File.Exists(filePath1))
                {
                    Files.ReadText(filePath1, out response_query);
                    if (File.Exists(filePath2))
                    {
                        Files.ReadText(filePath2, out response_articles);
                    }
                }
            }
            else
            {
                // RAG
                Dictionary<string, string> dicContextExamples = null;
                if (lbKnowledgeBase.Visible && examplesForRAG > 0)
                {
                    // With RAG on, the four background context files from the knowledge base are
                    // passed as examples; otherwise null is passed.
                    dicContextExamples = RAGexamples.GetContexts("background");

                    file = @"RAG\" + file;
                }

                // run: background context
                BackgroundAnalysis.GenerateContext(dicContextExamples, parameters, Program.resourcesPath, out background_context);

                // save
                saveText(background_context, filePath);

                // run: queries
                Task<string> temp01 = Task.Run(() =>
                {
                    BackgroundAnalysis.GetQueries(parameters, Program.resourcesPath, out string queries);
                    return queries;
                });
                // Blocks until the queries are ready. GetResult rethrows the original exception,
                // so an ArgumentException still reaches the first catch in btAnalyse_Click.
                response_query = temp01.GetAwaiter().GetResult();

                // save
                if (response_query.Length > 0)
                {
                    // Empty queries skip both saving and the bibliography search, so
                    // background1.csv and background2.csv are not written.
                    saveText(response_query, filePath1);

                    // get documents
                    BackgroundAnalysis.GetBibliography(response_query, openAlexParams, out response_articles);

                    if (response_articles.Length > 0)
                    {
                        saveText(response_articles, filePath2);
                    }
                }
            }

            // display report results
            BackgroundAnalysis.Display(background_context, response_query, response_articles, out string finalReport);

            // The report is written after the three parts are combined; the node turns red only
            // after this returns.
            saveText(finalReport, analysis_folder + @"\reports\" + file + ".txt");
        }

        // Thematic Analysis
        void thematicAnalysis(Discourse.Parameters parameters, string file, string continuar)
        {
            // Thematic stage: themes are generated from the joined Text.txt plus the docs folder
            // and saved to qualitative\thematic.xml, which linguisticAnalysis later reads as
            // context. They are then turned into reports\thematic.txt. RAG mode plays no part
            // here.
            string themes = "";

            // xml file with themes
            string filePath = analysis_folder + @"\qualitative\" + file + ".xml";

            if (continuar == "yes [only report]")
            {
                // Only-report mode reuses the saved themes.
                Files.ReadText(filePath, out themes);
            }
            else
            {
                //--- run: thematic-analysis previous to linguistic analysis

                // files: \docs
                Files.ReadText(analysis_folder + @"\Text.txt", out string text);

                Task<string> temp1 = Task.Run(() =>
                {
                    ThematicAnalysis.GenerateThemes(text, parameters, analysis_folder + @"\docs", Program.resourcesPath, out string generatedThemes);
                    return generatedThemes;
                });
                // Blocks until the themes are ready; GetResult rethrows the original exception
                // unwrapped.
                themes = temp1.GetAwaiter().GetResult();

                // save
                saveText(themes, filePath);
            }

            ThematicAnalysis.Display(themes, out string finalReport);
            saveText(finalReport, analysis_folder + @"\reports\" + file + ".txt");
        }

        // Linguistic Analysis
        void linguisticAnalysis(Discourse.Parameters parameters, string file, string continuar)
        {
            string quantitative = "";
            string qualitative = "";

            // csv file with linguistic marks
            string filePath = analysis_folder + @"\quantitative\" + file + ".csv";
            // xml file with macro-frames
            string filePath2 = analysis_folder + @"\qualitative\" + file + ".xml";

            if (continuar == "yes [only report]")
            {
                // Only-report mode reads both saved files; an empty dataset still stops the stage.
                Files.ReadText(filePath, out quantitative);

                if (quantitative.Trim() == "")
                {
                    throw new ArgumentException("The dataset has no linguistic marker.");
                }

                Files.ReadText(filePath2, out qualitative);
            }
            else
            {
                if (continuar == "yes")
                {
                    string type = ((listItem)listType.SelectedItem).Value;

                    // Documents are read and checked against the length limit even when an
                    // existing dataset makes them unnecessary below.
                    readDocuments(type, out string[] docs, out string[] fileNames);

                    // check a previous file
                    if (!File.Exists(filePath))
                    {
                        // An existing CSV is reused as it is, including any manual edits; only a
                        // missing one is built here.
                        switch (file)
                        {
                            case "emotion":
                            case "evaluative_lexis":
                            case "type_of_process":
                                {
                                    // One call yields three datasets, so all three CSVs are
                                    // written together, and running either of the other two
                                    // features later finds its file already present.
                                    List<string> taggedDocs = getPOSTaggedDocs(docs, parameters.language); // word + feature (POS)

                                    // obtener datasets
                                    LinguisticAnalysis.GetSynsetDatasets(docs, taggedDocs, parameters.language, Program.resourcesPath,
                                        out string dataProcess,
                                        out string dataValoration,
                                        out string dataEmotion);

                                    //---------- save dataEmotion
                                    saveText(dataEmotion, analysis_folder + @"\quantitative\emotion.csv");

                                    //---------- save dataValoration
                                    saveText(dataValoration, analysis_folder + @"\quantitative\evaluative_lexis.csv");

                                    //---------- save dataProcess
                                    saveText(dataProcess, analysis_folder + @"\quantitative\type_of_process.csv");

                                    break;
                                }
                            case "intensifier":
                                {
                                    // Tagging reuses tagged_text.txt if an earlier feature already
                                    // created it.
                                    List<string> taggedDocs = getPOSTaggedDocs(docs, parameters.language); // word + feature (POS)

                                    // obtener datasets
                                    LinguisticAnalysis.GetIntensifiers(docs, taggedDocs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save data
                                    saveText(data, analysis_folder + @"\quantitative\intensifier.csv");

                                    break;
                                }
                            case "lexical_repetition":
                                {
                                    List<string> taggedDocs = getPOSTaggedDocs(docs, parameters.language); // word + feature (POS)

                                    // obtener datasets
                                    LinguisticAnalysis.GetLexicalRepetitions(docs, taggedDocs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save data
                                    saveText(data, analysis_folder + @"\quantitative\lexical_repetition.csv");

                                    break;
                                }
                            case "modality":
                                {
                                    List<string> taggedDocs = getPOSTaggedDocs(docs, parameters.language); // word + feature (POS)

                                    // obtener datasets
                                    LinguisticAnalysis.GetModality(docs, taggedDocs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save 
                                    saveText(data, analysis_folder + @"\quantitative\modality.csv");

                                    break;
                                }
                            case "negation":
                                {
                                    List<string> taggedDocs = getPOSTaggedDocs(docs, parameters.language); // word + feature (POS)

                                    // obtener datasets
                                    LinguisticAnalysis.GetNegation(docs, taggedDocs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save 
                                    saveText(data, analysis_folder + @"\quantitative\negation.csv");

                                    break;
                                }
                            // Nominalisation, numeral and pronoun datasets are built from the raw
                            // docs, without POS tags.
                            case "nominalisation":
                                {
                                    // obtener datasets
                                    LinguisticAnalysis.GetNominalisations(docs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save 
                                    saveText(data, analysis_folder + @"\quantitative\nominalisation.csv");

                                    break;
                                }
                            case "numeral":
                                {
                                    // obtener datasets
                                    LinguisticAnalysis.GetNumerals(docs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save 
                                    saveText(data, analysis_folder + @"\quantitative\numeral.csv");

                                    break;
                                }
                            case "pronoun":
                                {
                                    // obtener datasets
                                    LinguisticAnalysis.GetPronouns(docs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save 
                                    saveText(data, analysis_folder + @"\quantitative\pronoun.csv");

                                    break;
                                }
                            case "tense":
                                {
                                    List<string> taggedDocs = getPOSTaggedDocs(docs, parameters.language); // word + feature (POS)

                                    // obtener datasets
                                    LinguisticAnalysis.GetTense(docs, taggedDocs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save 
                                    saveText(data, analysis_folder + @"\quantitative\tense.csv");

                                    break;
                                }
                            case "voice":
                                {
                                    List<string> taggedDocs = getPOSTaggedDocs(docs, parameters.language); // word + feature (POS)

                                    // obtener datasets
                                    LinguisticAnalysis.GetVoice(docs, taggedDocs, parameters.language, Program.resourcesPath, out string data);

                                    //---------- save 
                                    saveText(data, analysis_folder + @"\quantitative\voice.csv");

                                    break;
                                }
                            default:
                                {
                                    // no POS tagged
                                    InputDataset dialogInput = new InputDataset();
                                    // Features without a built-in extractor are filled through the
                                    // InputDataset dialog, using this file name and folder. After
                                    // the dialog closes, the CSV is read below, and an empty one
                                    // raises the no-marker error.
                                    dialogInput.Prepare(file, analysis_folder);

                                    dialogInput.ShowDialog(this);

                                    // Restores the wait cursor after the modal dialog.
                                    Cursor.Current = Cursors.WaitCursor;

                                    break;
                                }
                        }
                    }

                    //---------- read final dataset
                    Files.ReadText(filePath, out quantitative);

                    // Whitespace-only content counts as empty.
                    if (quantitative.Trim() == "")
                    {
                        throw new ArgumentException("The dataset has no linguistic marker.");
                    }

                    // show top (10) markers
                    quantitative = LinguisticAnalysis.getFirstMarkers(quantitative);

                    //--------- run: generate macroframes (csv file)
                    if (lbKnowledgeBase.Visible && examplesForRAG > 0 && File.Exists(filePath2))
                    {
                        // In RAG mode, an existing macro-frame XML is reused instead of being
                        // generated again.
                        Files.ReadText(filePath2, out qualitative); // xml file with macroframes
                    }
                    else
                    {
                        // Macro-frames are generated from the top markers, with the saved themes
                        // as context, and saved, replacing any earlier XML.
                        Files.ReadText(analysis_folder + @"\qualitative\thematic.xml", out string themes); // xml file with thematic analysis to link as context

                        Task<string> temp1 = Task.Run(() =>
                        {
                            LinguisticAnalysis.InterpretData(quantitative, file, themes, parameters, Program.resourcesPath, out string interpretation);
                            return interpretation;
                        });
                        // Blocks until the interpretation is ready; exceptions come through
                        // unwrapped.
                        qualitative = temp1.GetAwaiter().GetResult();

                        // save
                        saveText(qualitative, filePath2);
                    }
                }
            }

            //--------- run: explain macroframes (report)
            string txt1 = "background.xml";
            // Trimmed again here so the only-report path, which read the raw CSV, also sends the
            // top markers.
            quantitative = LinguisticAnalysis.getFirstMarkers(quantitative);

            string examples1 = null;
            Dictionary<string, string> examples2 = null;
            string part02 = file;
            // RAG mode reads the RAG background context and writes the report under
            // reports\RAG\<count>. It also adds two example sets: retrieved macro-frame
            // identifications and the situational event and actor texts.
            if(lbKnowledgeBase.Visible && examplesForRAG > 0)
            {
                txt1 = @"RAG\" + txt1;
                part02 = $@"RAG\{examplesForRAG}\" + file;

                // create .txt
                Directory.CreateDirectory(analysis_folder + $@"\reports\RAG\{examplesForRAG}");

                // May be null when no retrieved vector resolves to a macro-frame.
                examples1 = RAGexamples.GetMacroFrames(quantitative);

                examples2 = RAGexamples.GetContexts("situational");
            }

            // Reads qualitative\background.xml, or qualitative\RAG\background.xml in RAG mode,
            // which is the context saved by the background stage in the same mode.
            Files.ReadText(Path.Combine(analysis_folder, "qualitative", txt1), out string context); // xml file with background context

            Task<string> temp2 = Task.Run(() =>
            {
                LinguisticAnalysis.DisplayData(quantitative, qualitative, context, file, examples1, examples2, parameters, Program.resourcesPath, out string report);
                return report;
            });
            // Blocks until the report text is ready; the save below runs only if generation
            // succeeded.
            string finalReport = temp2.GetAwaiter().GetResult();

            // save finalReport
            saveText(finalReport, Path.Combine(analysis_folder, "reports", part02 + ".txt"));
        }

        /// <summary>
        /// Combo box item with display text and a stored value. The combos use DisplayMember 'Text'
        /// and ValueMember 'Value', and the code reads Value by casting SelectedItem.
        /// </summary>
        private class listItem
        {
            public string Text { get; set; }
            public string Value { get; set; }

            public listItem()
            {
            }
        }
    }
}
