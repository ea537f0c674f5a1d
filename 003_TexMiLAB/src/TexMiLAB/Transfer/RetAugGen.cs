/*
 * A form for question answering over a document collection. It reads a text file with one document
 * per line into `documents`, then either indexes those documents into a new vector store or loads
 * an existing store into `vectorStore`. It then builds a prompt from the template, the query and
 * retrieved documents, and sends it to the selected LLM provider, showing the first line of the
 * reply. Button back colors act as shared state: LightGreen marks a finished step, and a Red
 * credentials button keeps Execute hidden. The steps must run in order: documents, then vector
 * store, then Execute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TexMiLAB.Transfer
{
    public partial class RetAugGen : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// One entry per line of the chosen file, filled by getDocuments. prepareInterface2 reads
        /// its Length and BuildPrompt receives it, so it must be set before a store is shown.
        /// </summary>
        public string[] documents;
        /// <summary>
        /// getCredentials hands out this same object, and setCredentials replaces it.
        /// </summary>
        private LLM_credentials Mistral_APIkey = new LLM_credentials("Mistral");

        /// <summary>
        /// Filled only through the out parameter of LoadVectorStore. The RAG panel holding Execute
        /// is shown only after such a load succeeds.
        /// </summary>
        private LocalAI.RAG.VectorStore vectorStore;

        public RetAugGen()
        {
            // Setting SelectedIndex on the lists below raises their SelectedIndexChanged handlers,
            // so the controls these handlers reference must already exist.
            InitializeComponent();

            listModel.Items.Add("-");
            listModel.Items.Add("API: Mistral");
            listModel.SelectedIndex = 0;

            listEmbedding.Items.Add("-");
            listEmbedding.Items.Add("E5");
            listEmbedding.Items.Add("SBERT");
            listEmbedding.SelectedIndex = 0;
            
            // The template keeps the literal markers <DOCUMENTS> and <QUERY>, and btExecute_Click
            // passes the whole text to BuildPrompt. Asking for only the answer fits the first-line
            // trimming applied to the response.
            string template = "You are an expert assistant that answers the user's QUESTION using the information in the CONTEXT section. " + 
                              "If the CONTEXT section doesn't contain the information to answer the QUESTION, always return 'I don't know'. " + 
                              "Give only the ANSWER.";
            template += Environment.NewLine + "CONTEXT: <DOCUMENTS>";
            template += Environment.NewLine + "QUESTION: <QUERY>";
            template += Environment.NewLine + "ANSWER:";
            txtTemplate.Text = template;
        }
        
        private void listModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string name = listModel.SelectedItem.ToString();

                if (name == "-")
                {
                    btCredentials.Visible = false;
                    btExecute.Visible = false;
                }
                else
                {
                    // For an "API:" entry of the recognized provider this yields the stored
                    // credentials. Otherwise credentials stays null and updateCredentialsButton
                    // leaves the color unchanged, so the designer's Red default keeps Execute
                    // hidden.
                    getCredentials(out LLM_credentials credentials, out string providerURL);
                    updateCredentialsButton(credentials);

                    btCredentials.Visible = true;

                    // Execute is shown under one rule used in every handler: the credentials
                    // button is visible, the RAG panel is visible and the credentials button is
                    // not red.
                    if (btCredentials.Visible && panelRAG.Visible)
                    {
                        btExecute.Visible = !isButtonRed();
                    }
                    else
                    {
                        btExecute.Visible = false;
                    }
                }
            }
            catch(Exception ex)
            {
                // Also reached when SelectedItem is null, because ToString then throws.
                MetroFramework.MetroMessageBox.Show(this, "A critical error has occurred!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only SBERT requires the Python interpreter check; E5 goes straight to the shared
        /// visibility rule.
        /// </summary>
        private void listEmbedding_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string embedding = listEmbedding.SelectedItem.ToString();

                if (embedding == "-")
                {
                    btExecute.Visible = false;
                }
                else
                {
                    if (embedding == "SBERT")
                    {
                        if (!isPythonInterpreter())
                        {
                            lbWarning.Visible = true;
                            btExecute.Visible = false;

                            throw new ArgumentException("\n\nPython is not installed." + 
                                                        "\n\nVerify that the Python interpreter specified in the attribute 'python_path' of the file 'CSharpScripting_settings.txt' can be found.");
                        }
                    }
                    if (btCredentials.Visible && panelRAG.Visible)
                    {
                        btExecute.Visible = !isButtonRed();
                    }
                    else
                    {
                        btExecute.Visible = false;
                    }
                }
                // Reached for "-", for E5, and for SBERT when the interpreter path exists, so a
                // warning from an earlier failed pick is cleared.
                lbWarning.Visible = false;
            }
            catch (ArgumentException ex)
            {
                MetroFramework.MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // A missing settings file in readSetting throws an exception that is not an
                // ArgumentException and ends up here.
                MetroFramework.MetroMessageBox.Show(this, "A critical error has occurred!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The button is hidden while "-" is selected, so a provider entry is always selected when
        /// this runs. The dialog is modal and receives the stored credentials object and the
        /// provider URL.
        /// </summary>
        private void btCredentials_Click(object sender, EventArgs e)
        {
            LLMcredentials credentialsForm = new LLMcredentials();

            getCredentials(out LLM_credentials credentials, out string providerURL);

            credentialsForm.loadData(credentials, providerURL, "LLM");
            credentialsForm.ShowDialog(this);
        }

        private void btIndexDocuments_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("This task can take some minutes depending on the number and length of the documents.", 
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                openFile.Filter = "TXT files|*.txt";
                openFile.FileName = "";
                openFile.InitialDirectory = Program.projectFolder;

                if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Documents must be read before prepareInterface2, which prints their count.
                    getDocuments(openFile.FileName);

                    string storePath = Program.projectFolder + "vector_store";
                    // The checked folder name comes back through the out parameter, and both
                    // indexing and loading use that returned path.
                    RENRENIA.Editor.VerifyFolderName(storePath, out storePath);

                    string resourcesPath = Program.resourcesPath;

                    string embedding = listEmbedding.SelectedItem.ToString();

                    // The selected embedding name is passed through as shown in the list.
                    LocalAI.RAG.IndexDocuments(documents, embedding, storePath, resourcesPath);
                    LocalAI.RAG.LoadVectorStore(storePath, out vectorStore);
                    prepareInterface2(storePath);

                    // Leaves the documents button coral after indexing, so loading another store
                    // first requires loading documents again.
                    changeColorButton("btIndexDocuments");

                    Cursor.Current = Cursors.Default;
                    MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!" +
                                                              "\n\nThe vector store has been saved in the Project Folder and then loaded.",
                                                              "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {
                // Any failure resets all three buttons and hides the RAG panel, so Execute cannot
                // run on a half-built state.
                prepareInterface1(true);
                MetroFramework.MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btLoadDocuments_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.Filter = "TXT files|*.txt";
                openFile.FileName = "";
                openFile.InitialDirectory = Program.projectFolder;

                if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    getDocuments(openFile.FileName);

                    changeColorButton("btLoadDocuments");
                    // Hides the panel and store path, so Execute is unavailable until a store is
                    // loaded for these documents.
                    prepareInterface1(false);

                    Cursor.Current = Cursors.Default;
                    MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!" +
                                                              "\n\nThe collection of documents has been loaded.",
                                                              "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {
                prepareInterface1(true);
                MetroFramework.MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btLoadVectorStore_Click(object sender, EventArgs e)
        {
            try
            {
                // The green documents button is the only record that the documents array was
                // filled. prepareInterface2 and BuildPrompt both need that array alongside the
                // store.
                if (btLoadDocuments.BackColor != Color.LightGreen)
                {
                    throw new ArgumentException("First, load the collection of documents.");
                }

                folderBrowser.SelectedPath = Program.projectFolder;

                if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    string storePath = folderBrowser.SelectedPath;

                    LocalAI.RAG.LoadVectorStore(storePath, out vectorStore);
                    prepareInterface2(storePath);

                    btLoadVectorStore.BackColor = Color.LightGreen;

                    Cursor.Current = Cursors.Default;
                    MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!" +
                                                              "\n\nThe vector store has been loaded.",
                                                              "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {
                prepareInterface1(true);
                MetroFramework.MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks each field in turn and throws on the first bad one. The catch then clears the
        /// output and shows that message. A document count or token count of zero, or a value that
        /// does not parse, is rejected.
        /// </summary>
        private void btExecute_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string template = txtTemplate.Text.Trim();
                if(template == "")
                {
                    throw new ArgumentException("Please, insert a prompt template.");
                }

                int numDocs = 0;
                if (!int.TryParse(txtNumDocs.Text.Trim(), out numDocs) || numDocs == 0)
                {
                    throw new ArgumentException("Wrong number of documents to be retrieved.");
                }

                string query = txtQuery.Text.Trim();
                if (query == "")
                {
                    throw new ArgumentException("Please, insert a query.");
                }

                int maxTokens = 0;
                if (!int.TryParse(txtMaxTokens.Text.Trim(), out maxTokens) || maxTokens == 0)
                {
                    throw new ArgumentException("Wrong number of max. tokens.");
                }

                double temperature = 0;
                // Temperature, top K and top P are only checked for parsing; no range is enforced
                // here.
                if (!double.TryParse(txtTemperature.Text.Trim(), out temperature))
                {
                    throw new ArgumentException("Wrong value of temperature.");
                }

                int topK = 0;
                if (!int.TryParse(txtTopK.Text.Trim(), out topK))
                {
                    throw new ArgumentException("Wrong value of top K.");
                }

                double topP = 0;
                if (!double.TryParse(txtTopP.Text.Trim(), out topP))
                {
                    throw new ArgumentException("Wrong value of top P.");
                }

                string embedding = listEmbedding.SelectedItem.ToString();

                string resourcesPath = Program.resourcesPath;

                string prompt = null;

                // The prompt comes back through the out parameter and depends on the embedding
                // name matching the one the store was built with.
                LocalAI.RAG.BuildPrompt(template, query, embedding, numDocs, vectorStore, documents, resourcesPath, out prompt);

                getCredentials(out LLM_credentials credentials, out string providerURL);
                var parameters = new RENRENIA.api.LLM.Parameters(maxTokens, temperature, topK, topP);

                string response = null;

                RENRENIA.api.LLM.GenerateText(credentials.ApiKey, credentials.Provider, credentials.Model, prompt, parameters, out response);

                // GenerateText reports failure as text starting with "ERROR: " rather than by
                // throwing. Rethrowing routes it to the catch, which clears the output.
                if (response.StartsWith("ERROR: "))
                {
                    throw new ArgumentException(response);
                }

                // Keep only the first line of the response
                int pos = response.Replace("\r\n", "\n").IndexOf("\n");
                // Normalizing first keeps a trailing carriage return out of the result. For
                // example, "Paris\r\nBecause..." becomes "Paris\nBecause...", pos is 5 and the
                // kept text is "Paris".
                if (pos >= 0)
                {
                    response = response.Substring(0, pos);
                }

                // Show the response in the user interface
                txtOutput.Text = response;
                
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                txtOutput.Text = "";

                MetroFramework.MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// For either known name exactly one of the two source buttons turns green. The
        /// vector-store button always returns to coral because a new document source needs its
        /// store loaded again.
        /// </summary>
        private void changeColorButton(string buttonName)
        {
            if (buttonName == "btIndexDocuments")
            {
                btIndexDocuments.BackColor = Color.LightGreen;
                btLoadDocuments.BackColor = Color.LightCoral;
            }
            else if (buttonName == "btLoadDocuments")
            {
                btIndexDocuments.BackColor = Color.LightCoral;
                btLoadDocuments.BackColor = Color.LightGreen;
            }

            btLoadVectorStore.BackColor = Color.LightCoral;
        }

        /// <summary>
        /// Parses list text of the form "API: Name [Model]". For "API: Foo [bar]", pos1 = 3 + 2 = 5
        /// and pos2 = 8, giving "Foo". Without " [", pos2 is the text length. Any other entry, or a
        /// provider the check does not recognize, leaves both outputs null.
        /// </summary>
        private void getCredentials(out LLM_credentials credentials, out string providerURL)
        {
            credentials = null;
            providerURL = null;

            string model = listModel.SelectedItem.ToString();

            if (model.StartsWith("API:"))
            {
                int pos1 = model.IndexOf(":") + 2;
                int pos2 = model.IndexOf(" [");

                if (pos2 == -1)
                {
                    pos2 = model.Length;
                }

                string providerName = model.Substring(pos1, pos2 - pos1);
                
                if (providerName == "Mistral")
                {
                    credentials = Mistral_APIkey;
                    providerURL = "https://mistral.ai";
                }
            }
        }
        
        private void getDocuments(string fileName)
        {
            // Each line of the file becomes one document and replaces any earlier array.
            RENRENIA.data.Files.ReadLines(fileName, out List<string> Q);
            documents = Q.ToArray();
        }

        /// <summary>
        /// Red comes either from the designer default or from updateCredentialsButton finding an
        /// empty model or key.
        /// </summary>
        private bool isButtonRed()
        {
            bool flag = false;

            if (btCredentials.BackColor == Color.Red)
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// With error set, all three step buttons return to coral. In every case the store path,
        /// document count and RAG panel are hidden.
        /// </summary>
        private void prepareInterface1(bool error)
        {
            if (error)
            {
                btIndexDocuments.BackColor = Color.LightCoral;
                btLoadDocuments.BackColor = Color.LightCoral;
                btLoadVectorStore.BackColor = Color.LightCoral;
            }

            lbStorePath.Visible = false;
            txtStorePath.Visible = false;
            lbTotalDocs.Visible = false;
            panelRAG.Visible = false;
        }

        /// <summary>
        /// documents must be non-null here because its Length is shown. The query and response
        /// fields are cleared for the new store.
        /// </summary>
        private void prepareInterface2(string storePath)
        {
            txtStorePath.Text = storePath;
            lbTotalDocs.Text = documents.Length.ToString() + " documents";
            txtQuery.Text = "";
            txtOutput.Text = "";

            lbStorePath.Visible = true;
            txtStorePath.Visible = true;
            lbTotalDocs.Visible = true;
            panelRAG.Visible = true;

            if (btCredentials.Visible == true)
            {
                btExecute.Visible = !isButtonRed();
            }
            else
            {
                btExecute.Visible = false;
            }
        }

        /// <summary>
        /// Returns true only when the setting line exists and the file it names exists.
        /// </summary>
        private bool isPythonInterpreter()
        {
            bool flag = false;
            string pythonPath = readSetting("python_path");

            if (pythonPath != null)
            {
                if (File.Exists(pythonPath))
                {
                    flag = true;
                }
            }
            return flag;
        }

        private string readSetting(string attribute)
        {
            string value = null;

            // The settings file sits in the folder above resources, found by removing
            // "resources\\" from the path.
            using (System.IO.StreamReader file = new System.IO.StreamReader(Program.resourcesPath.Replace("resources\\", "") + 
                                                                            "CSharpScripting_settings.txt"))
            {
                string line;

                while ((line = file.ReadLine()) != null)
                {
                    // Takes the first line that begins with the attribute and skips one separator
                    // character after it. For "python_path: x", 11 + 1 = 12 characters are dropped
                    // and Trim leaves "x". Returns null when no line matches.
                    if (line.StartsWith(attribute))
                    {
                        value = line.Substring(attribute.Length + 1).Trim();
                        break;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Rebuilds the list entry text as "API: Provider [Model]", which getCredentials parses
        /// back. The bracket part is omitted when Model is empty.
        /// </summary>
        public void setCredentials(LLM_credentials credentials)
        {
            string name = "API: " + credentials.Provider;
            if (credentials.Model != "")
            {
                name += " [" + credentials.Model + "]";
            }

            switch (credentials.Provider)
            {
                case "Mistral":
                    Mistral_APIkey = credentials;
                    break;
            }

            // Replaces the selected entry's text in place, so a provider entry must be selected
            // when this is called.
            listModel.Items[listModel.SelectedIndex] = name;

            updateCredentialsButton(credentials);
        }

        /// <summary>
        /// A null credentials object leaves the color as it was. An empty model or API key gives
        /// Red, which hides Execute; otherwise the button turns Green.
        /// </summary>
        private void updateCredentialsButton(LLM_credentials credentials)
        {
            if (credentials != null)
            {
                if (credentials.Model == "" || credentials.ApiKey == "")
                {
                    btCredentials.BackColor = Color.Red;
                }
                else
                {
                    btCredentials.BackColor = Color.Green;
                }
            }
        }
    }
}
