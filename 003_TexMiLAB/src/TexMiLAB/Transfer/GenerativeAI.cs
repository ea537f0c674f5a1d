/*
 * Windows form that sends a prompt either to a local GGUF model file or to one of four hosted API
 * providers, then shows the reply and can save it. The constructor fills the model combo box from
 * a folder named in a settings file, then adds the API entries. Each change of selection shows or
 * hides controls for that kind of model. Execute validates the inputs and calls one of two
 * generators. Credentials are kept per provider in four fields, and each API entry's label holds
 * the provider and model, which getCredentials parses back out.
 */
using LocalAI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RENRENIA.data;
using MetroFramework;

namespace TexMiLAB.Transfer
{
    public class GenerativeAI : MetroFramework.Forms.MetroForm
    {
        private IContainer components;
        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroButton btDownload;
        private MetroFramework.Controls.MetroTextBox txtPrompt;
        private MetroFramework.Controls.MetroTextBox txtTemperature;
        private MetroFramework.Controls.MetroButton btExecute;
        private MetroFramework.Controls.MetroTextBox txtOutput;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label6;
        private MetroFramework.Controls.MetroTextBox txtMaxTokens;
        private Label label7;
        private MetroFramework.Controls.MetroComboBox listModel;
        private MetroFramework.Controls.MetroTextBox txtTopK;
        private Label label4;
        private MetroFramework.Controls.MetroTextBox txtTopP;
        private Label label5;
        private MetroFramework.Controls.MetroCheckBox chkTime;
        private MetroFramework.Controls.MetroTextBox txtRepeatPenalty;
        private Label label8;
        /// <summary>
        /// One credentials object per provider, created with only the provider name; setCredentials
        /// replaces them and getCredentials picks one by the selected entry's label.
        /// </summary>
        LLM_credentials Cohere_APIkey = new LLM_credentials("Cohere");
        LLM_credentials Gemini_APIkey = new LLM_credentials("Gemini");
        LLM_credentials Groq_APIkey = new LLM_credentials("Groq");
        LLM_credentials Mistral_APIkey = new LLM_credentials("Mistral");
        private Button btCredentials;
        private LinkLabel linkInstructions;

        public GenerativeAI()
        {
            InitializeComponent();
            // The "-" entry stands for no model; the selection handler hides Execute while it is
            // selected.
            listModel.Items.Add("-");
            // Scan the configured models folder to identify the downloaded generative models (GGUF format model).
            string path = readSetting("llm_path");
            if (path != null && Directory.Exists(path))
            {
                // Only file names are listed, not full paths, so the local generator later gets
                // just the name from the combo text.
                Files.GetFilesFromDirectory(path, ".gguf$", out List<string> modelPaths);
                foreach (string modelPath in modelPaths)
                {
                    listModel.Items.Add(Path.GetFileName(modelPath));
                }
            }
            listModel.Items.Add("API: Cohere");
            listModel.Items.Add("API: Gemini");
            listModel.Items.Add("API: Groq");
            listModel.Items.Add("API: Mistral");

            // The combo box has Sorted set, so index 0 is whichever item sorts first, not the
            // first item added.
            listModel.SelectedIndex = 0;
        }

        private void linkInstructions_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads readme_gguf.txt from the application's startup folder and shows it in a modal
            // text viewer.
            Files.ReadText(Path.Combine(Application.StartupPath, "readme_gguf.txt"), out string text);
            ViewerText viewerText = new ViewerText();
            viewerText.showText(text);
            viewerText.ShowDialog(this);
        }

        private void listModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string option = listModel.SelectedItem.ToString();
                // The "-" entry hides both Credentials and Execute, leaving nothing to run.
                if (option == "-")
                {
                    btCredentials.Visible = false;
                    btExecute.Visible = false;
                }
                else
                {
                    if (option.StartsWith("API:"))
                    {
                        // Recolours the Credentials button for the chosen provider: red until both
                        // model and key are set.
                        getCredentials(out LLM_credentials credentials, out string providerURL);
                        updateCredentialsButton(credentials);
                        btCredentials.Visible = true;
                        // Repeat penalty and the Time option apply only to the local generator, so
                        // they are disabled for API entries, and Time is also unchecked.
                        txtRepeatPenalty.Enabled = false;
                        chkTime.Enabled = false;
                        chkTime.Checked = false;
                    }
                    else
                    {
                        btCredentials.Visible = false;
                        txtRepeatPenalty.Enabled = true;
                        chkTime.Enabled = true;
                    }

                    btExecute.Visible = true;
                }

                // Runs on every change of selection, so Download comes back only after a new
                // successful run.
                btDownload.Visible = false;
            }
            catch (ArgumentException ex)
            {
                MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "A critical error has occurred!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCredentials_Click(object sender, EventArgs e)
        {
            LLMcredentials f = new LLMcredentials();
            getCredentials(out LLM_credentials credentials, out string providerURL);
            // Hands the provider's current credentials and its site address to the credentials
            // dialog, which opens modally.
            f.loadData(credentials, providerURL, "LLM");
            f.ShowDialog(this);
        }

        private void btExecute_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // VALIDATE INPUT DATA

                string option = listModel.SelectedItem.ToString();
                // Checks run in this order and stop at the first failure; the ArgumentException's
                // message becomes the error shown by the catch below.
                if (option == "-")
                {
                    throw new ArgumentException("Please, select a model.");
                }

                string prompt = txtPrompt.Text.Trim();
                if (prompt == "")
                {
                    throw new ArgumentException("Please, insert a prompt.");
                }

                bool time = chkTime.Checked;

                int maxTokens = 0;
                // Rejects text that is not an integer, and also zero.
                if (!int.TryParse(txtMaxTokens.Text.Trim(), out maxTokens) || maxTokens == 0)
                {
                    throw new ArgumentException("Wrong number of max. tokens.");
                }
                double temperature = 0;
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
                double repeatPenalty = 0;
                if (!double.TryParse(txtRepeatPenalty.Text.Trim(), out repeatPenalty))
                {
                    throw new ArgumentException("Wrong value of repeat penalty.");
                }

                string response = "";

                // Generate the response
                if (listModel.SelectedItem.ToString().StartsWith("API:"))
                {
                    getCredentials(out LLM_credentials credentials, out string providerURL);
                    RENRENIA.api.LLM.Parameters generationParams = new RENRENIA.api.LLM.Parameters(maxTokens, temperature, topK, topP);
                    RENRENIA.api.LLM.GenerateText(credentials.ApiKey, credentials.Provider, credentials.Model, prompt, generationParams, out response);
                }
                else
                {
                    LocalAI.GenerativeAI.LLM.Parameters generationParams = new LocalAI.GenerativeAI.LLM.Parameters(maxTokens, temperature, topK, topP, repeatPenalty);
                    // The combo text (a model file name) and the resources path are passed
                    // together.
                    LocalAI.GenerativeAI.GenerateText(prompt, generationParams, option, time, Program.resourcesPath, out response);
                }

                // Check the result
                if (response.StartsWith("ERROR: "))
                {
                    throw new ArgumentException(response);
                }

                txtOutput.Text = response;
                btDownload.Visible = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any failure clears the previous reply and hides Download, so a stale reply is
                // never offered for saving.
                txtOutput.Text = "";
                btDownload.Visible = false;
                MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The path is joined by plain concatenation, so projectFolder must already end with a
            // directory separator.
            RENRENIA.Editor.Save(txtOutput.Text, Program.projectFolder + "result.txt");
            Cursor.Current = Cursors.Default;
            MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both outputs stay null for the "-" entry, for local models and for any provider name not
        /// matched below.
        /// </summary>
        private void getCredentials(out LLM_credentials credentials, out string providerURL)
        {
            credentials = null;
            providerURL = null;
            string option = listModel.SelectedItem.ToString();
            if (option.StartsWith("API:"))
            {
                // Example: "API: Groq [m]" gives i1 = 5 and i2 = 9, so the provider is "Groq"; for
                // "API: Cohere" there is no " [", so i2 becomes the length 11 and the substring is
                // "Cohere".
                int i1 = option.IndexOf(":") + 2;
                int i2 = option.IndexOf(" [");
                if (i2 == -1)
                {
                    i2 = option.Length;
                }
                string provider = option.Substring(i1, i2 - i1);
                switch (provider)
                {
                    case "Cohere":
                        credentials = Cohere_APIkey;
                        providerURL = "https://cohere.com";
                        break;
                    case "Gemini":
                        credentials = Gemini_APIkey;
                        providerURL = "https://gemini.google.com";
                        break;
                    case "Groq":
                        credentials = Groq_APIkey;
                        providerURL = "https://groq.com";
                        break;
                    case "Mistral":
                        credentials = Mistral_APIkey;
                        providerURL = "https://mistral.ai";
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the rest of the first line that starts with the attribute, skipping one
        /// separator character and trimming; "llm_path=abc" gives "abc". Returns null if no line
        /// matches.
        /// </summary>
        private string readSetting(string attribute)
        {
            string value = null;
            // The settings file is expected in the folder above resources, found by removing
            // "resources\" from the resources path.
            using (StreamReader sr = new StreamReader(Program.resourcesPath.Replace("resources\\", "") + "CSharpScripting_settings.txt"))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Prefix match: a longer key that begins with the same text would also match
                    // if it came first.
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
        /// Stores the credentials in the field for their provider; for an unknown provider no field
        /// changes, but the label is still rewritten.
        /// </summary>
        public void setCredentials(LLM_credentials credentials)
        {
            switch (credentials.Provider)
            {
                case "Cohere":
                    Cohere_APIkey = credentials;
                    break;
                case "Gemini":
                    Gemini_APIkey = credentials;
                    break;
                case "Groq":
                    Groq_APIkey = credentials;
                    break;
                case "Mistral":
                    Mistral_APIkey = credentials;
                    break;
            }
            // Example: provider "Gemini" with model "x" gives "API: Gemini [x]"; an empty model
            // gives "API: Gemini". getCredentials cuts at " [" and still finds the provider.
            string option = "API: " + credentials.Provider;
            if (credentials.Model != "")
            {
                option += " [" + credentials.Model + "]";
            }
            // Overwrites the entry selected at the moment of the call, so the matching API entry
            // must be the one selected.
            listModel.Items[listModel.SelectedIndex] = option;
            updateCredentialsButton(credentials);
        }

        private void updateCredentialsButton(LLM_credentials credentials)
        {
            // A null value, which getCredentials returns for entries it does not match, leaves the
            // button colour as it is.
            if (credentials != null)
            {
                if (credentials.Model == "" || credentials.ApiKey == "")
                {
                    btCredentials.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    btCredentials.BackColor = System.Drawing.Color.Green;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base form free its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerativeAI));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.btDownload = new MetroFramework.Controls.MetroButton();
            this.txtPrompt = new MetroFramework.Controls.MetroTextBox();
            this.txtTemperature = new MetroFramework.Controls.MetroTextBox();
            this.btExecute = new MetroFramework.Controls.MetroButton();
            this.txtOutput = new MetroFramework.Controls.MetroTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMaxTokens = new MetroFramework.Controls.MetroTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.listModel = new MetroFramework.Controls.MetroComboBox();
            this.txtTopK = new MetroFramework.Controls.MetroTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTopP = new MetroFramework.Controls.MetroTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkTime = new MetroFramework.Controls.MetroCheckBox();
            this.txtRepeatPenalty = new MetroFramework.Controls.MetroTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btCredentials = new System.Windows.Forms.Button();
            this.linkInstructions = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1102, 4);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(82, 70);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 23;
            this.btReturn.TabStop = false;
            this.btReturn.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
            this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReturn.UseSelectable = true;
            this.btReturn.UseTileImage = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // btDownload
            // 
            this.btDownload.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btDownload.Location = new System.Drawing.Point(819, 528);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(114, 41);
            this.btDownload.TabIndex = 38;
            this.btDownload.Text = "Download";
            this.btDownload.UseSelectable = true;
            this.btDownload.Visible = false;
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // txtPrompt
            // 
            // 
            // 
            // 
            this.txtPrompt.CustomButton.Image = null;
            this.txtPrompt.CustomButton.Location = new System.Drawing.Point(696, 1);
            this.txtPrompt.CustomButton.Name = "";
            this.txtPrompt.CustomButton.Size = new System.Drawing.Size(173, 173);
            this.txtPrompt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPrompt.CustomButton.TabIndex = 1;
            this.txtPrompt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtPrompt.CustomButton.UseSelectable = true;
            this.txtPrompt.CustomButton.Visible = false;
            this.txtPrompt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtPrompt.Lines = new string[0];
            this.txtPrompt.Location = new System.Drawing.Point(201, 106);
            this.txtPrompt.MaxLength = 32767;
            this.txtPrompt.Multiline = true;
            this.txtPrompt.Name = "txtPrompt";
            this.txtPrompt.PasswordChar = '\0';
            this.txtPrompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrompt.SelectedText = "";
            this.txtPrompt.SelectionLength = 0;
            this.txtPrompt.SelectionStart = 0;
            this.txtPrompt.ShortcutsEnabled = true;
            this.txtPrompt.Size = new System.Drawing.Size(870, 175);
            this.txtPrompt.TabIndex = 37;
            this.txtPrompt.UseSelectable = true;
            this.txtPrompt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPrompt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtTemperature
            // 
            // 
            // 
            // 
            this.txtTemperature.CustomButton.Image = null;
            this.txtTemperature.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtTemperature.CustomButton.Name = "";
            this.txtTemperature.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTemperature.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTemperature.CustomButton.TabIndex = 1;
            this.txtTemperature.CustomButton.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtTemperature.CustomButton.UseSelectable = true;
            this.txtTemperature.CustomButton.Visible = false;
            this.txtTemperature.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTemperature.Lines = new string[] {
        "0.7"};
            this.txtTemperature.Location = new System.Drawing.Point(515, 306);
            this.txtTemperature.MaxLength = 32767;
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.PasswordChar = '\0';
            this.txtTemperature.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTemperature.SelectedText = "";
            this.txtTemperature.SelectionLength = 0;
            this.txtTemperature.SelectionStart = 0;
            this.txtTemperature.ShortcutsEnabled = true;
            this.txtTemperature.Size = new System.Drawing.Size(59, 30);
            this.txtTemperature.TabIndex = 36;
            this.txtTemperature.Text = "0.7";
            this.txtTemperature.UseSelectable = true;
            this.txtTemperature.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTemperature.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btExecute
            // 
            this.btExecute.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btExecute.Location = new System.Drawing.Point(958, 528);
            this.btExecute.Name = "btExecute";
            this.btExecute.Size = new System.Drawing.Size(114, 41);
            this.btExecute.TabIndex = 35;
            this.btExecute.Text = "Execute";
            this.btExecute.UseSelectable = true;
            this.btExecute.Visible = false;
            this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
            // 
            // txtOutput
            // 
            // 
            // 
            // 
            this.txtOutput.CustomButton.Image = null;
            this.txtOutput.CustomButton.Location = new System.Drawing.Point(732, 1);
            this.txtOutput.CustomButton.Name = "";
            this.txtOutput.CustomButton.Size = new System.Drawing.Size(137, 137);
            this.txtOutput.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutput.CustomButton.TabIndex = 1;
            this.txtOutput.CustomButton.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtOutput.CustomButton.UseSelectable = true;
            this.txtOutput.CustomButton.Visible = false;
            this.txtOutput.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtOutput.Lines = new string[0];
            this.txtOutput.Location = new System.Drawing.Point(201, 373);
            this.txtOutput.MaxLength = 32767;
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.PasswordChar = '\0';
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.SelectedText = "";
            this.txtOutput.SelectionLength = 0;
            this.txtOutput.SelectionStart = 0;
            this.txtOutput.ShortcutsEnabled = true;
            this.txtOutput.Size = new System.Drawing.Size(870, 139);
            this.txtOutput.TabIndex = 34;
            this.txtOutput.UseSelectable = true;
            this.txtOutput.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOutput.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(385, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 24);
            this.label3.TabIndex = 31;
            this.label3.Text = "Temperature:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(75, 373);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 24);
            this.label2.TabIndex = 30;
            this.label2.Text = "Response:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(75, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 24);
            this.label1.TabIndex = 29;
            this.label1.Text = "Prompt:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(197, 306);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 24);
            this.label6.TabIndex = 43;
            this.label6.Text = "Max. tokens:";
            // 
            // txtMaxTokens
            // 
            // 
            // 
            // 
            this.txtMaxTokens.CustomButton.Image = null;
            this.txtMaxTokens.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtMaxTokens.CustomButton.Name = "";
            this.txtMaxTokens.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtMaxTokens.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMaxTokens.CustomButton.TabIndex = 1;
            this.txtMaxTokens.CustomButton.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtMaxTokens.CustomButton.UseSelectable = true;
            this.txtMaxTokens.CustomButton.Visible = false;
            this.txtMaxTokens.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMaxTokens.Lines = new string[] {
        "200"};
            this.txtMaxTokens.Location = new System.Drawing.Point(319, 306);
            this.txtMaxTokens.MaxLength = 32767;
            this.txtMaxTokens.Name = "txtMaxTokens";
            this.txtMaxTokens.PasswordChar = '\0';
            this.txtMaxTokens.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMaxTokens.SelectedText = "";
            this.txtMaxTokens.SelectionLength = 0;
            this.txtMaxTokens.SelectionStart = 0;
            this.txtMaxTokens.ShortcutsEnabled = true;
            this.txtMaxTokens.Size = new System.Drawing.Size(59, 30);
            this.txtMaxTokens.TabIndex = 44;
            this.txtMaxTokens.Text = "200";
            this.txtMaxTokens.UseSelectable = true;
            this.txtMaxTokens.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMaxTokens.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(479, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 24);
            this.label7.TabIndex = 46;
            this.label7.Text = "Model:";
            // 
            // listModel
            // 
            this.listModel.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listModel.FormattingEnabled = true;
            this.listModel.ItemHeight = 29;
            this.listModel.Location = new System.Drawing.Point(553, 29);
            this.listModel.Name = "listModel";
            this.listModel.Size = new System.Drawing.Size(518, 35);
            this.listModel.Sorted = true;
            this.listModel.TabIndex = 47;
            this.listModel.UseSelectable = true;
            this.listModel.SelectedIndexChanged += new System.EventHandler(this.listModel_SelectedIndexChanged);
            // 
            // txtTopK
            // 
            // 
            // 
            // 
            this.txtTopK.CustomButton.Image = null;
            this.txtTopK.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtTopK.CustomButton.Name = "";
            this.txtTopK.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTopK.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopK.CustomButton.TabIndex = 1;
            this.txtTopK.CustomButton.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtTopK.CustomButton.UseSelectable = true;
            this.txtTopK.CustomButton.Visible = false;
            this.txtTopK.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopK.Lines = new string[] {
        "40"};
            this.txtTopK.Location = new System.Drawing.Point(656, 306);
            this.txtTopK.MaxLength = 32767;
            this.txtTopK.Name = "txtTopK";
            this.txtTopK.PasswordChar = '\0';
            this.txtTopK.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopK.SelectedText = "";
            this.txtTopK.SelectionLength = 0;
            this.txtTopK.SelectionStart = 0;
            this.txtTopK.ShortcutsEnabled = true;
            this.txtTopK.Size = new System.Drawing.Size(59, 30);
            this.txtTopK.TabIndex = 88;
            this.txtTopK.Text = "40";
            this.txtTopK.UseSelectable = true;
            this.txtTopK.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopK.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(584, 306);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 24);
            this.label4.TabIndex = 87;
            this.label4.Text = "Top K:";
            // 
            // txtTopP
            // 
            // 
            // 
            // 
            this.txtTopP.CustomButton.Image = null;
            this.txtTopP.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtTopP.CustomButton.Name = "";
            this.txtTopP.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTopP.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopP.CustomButton.TabIndex = 1;
            this.txtTopP.CustomButton.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtTopP.CustomButton.UseSelectable = true;
            this.txtTopP.CustomButton.Visible = false;
            this.txtTopP.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopP.Lines = new string[] {
        "0.4"};
            this.txtTopP.Location = new System.Drawing.Point(799, 306);
            this.txtTopP.MaxLength = 32767;
            this.txtTopP.Name = "txtTopP";
            this.txtTopP.PasswordChar = '\0';
            this.txtTopP.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopP.SelectedText = "";
            this.txtTopP.SelectionLength = 0;
            this.txtTopP.SelectionStart = 0;
            this.txtTopP.ShortcutsEnabled = true;
            this.txtTopP.Size = new System.Drawing.Size(59, 30);
            this.txtTopP.TabIndex = 90;
            this.txtTopP.Text = "0.4";
            this.txtTopP.UseSelectable = true;
            this.txtTopP.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopP.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(727, 306);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 24);
            this.label5.TabIndex = 89;
            this.label5.Text = "Top P:";
            // 
            // chkTime
            // 
            this.chkTime.AutoSize = true;
            this.chkTime.Checked = true;
            this.chkTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTime.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.chkTime.Location = new System.Drawing.Point(1005, 342);
            this.chkTime.Name = "chkTime";
            this.chkTime.Size = new System.Drawing.Size(66, 25);
            this.chkTime.TabIndex = 91;
            this.chkTime.Text = "Time";
            this.chkTime.UseSelectable = true;
            // 
            // txtRepeatPenalty
            // 
            // 
            // 
            // 
            this.txtRepeatPenalty.CustomButton.Image = null;
            this.txtRepeatPenalty.CustomButton.Location = new System.Drawing.Point(31, 2);
            this.txtRepeatPenalty.CustomButton.Name = "";
            this.txtRepeatPenalty.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtRepeatPenalty.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRepeatPenalty.CustomButton.TabIndex = 1;
            this.txtRepeatPenalty.CustomButton.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtRepeatPenalty.CustomButton.UseSelectable = true;
            this.txtRepeatPenalty.CustomButton.Visible = false;
            this.txtRepeatPenalty.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtRepeatPenalty.Lines = new string[] {
        "1.18"};
            this.txtRepeatPenalty.Location = new System.Drawing.Point(1012, 306);
            this.txtRepeatPenalty.MaxLength = 32767;
            this.txtRepeatPenalty.Name = "txtRepeatPenalty";
            this.txtRepeatPenalty.PasswordChar = '\0';
            this.txtRepeatPenalty.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRepeatPenalty.SelectedText = "";
            this.txtRepeatPenalty.SelectionLength = 0;
            this.txtRepeatPenalty.SelectionStart = 0;
            this.txtRepeatPenalty.ShortcutsEnabled = true;
            this.txtRepeatPenalty.Size = new System.Drawing.Size(59, 30);
            this.txtRepeatPenalty.TabIndex = 93;
            this.txtRepeatPenalty.Text = "1.18";
            this.txtRepeatPenalty.UseSelectable = true;
            this.txtRepeatPenalty.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRepeatPenalty.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(870, 306);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 24);
            this.label8.TabIndex = 92;
            this.label8.Text = "Repeat penalty:";
            // 
            // btCredentials
            // 
            this.btCredentials.BackColor = System.Drawing.Color.Red;
            this.btCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCredentials.ForeColor = System.Drawing.Color.Yellow;
            this.btCredentials.Location = new System.Drawing.Point(989, 70);
            this.btCredentials.Name = "btCredentials";
            this.btCredentials.Size = new System.Drawing.Size(82, 30);
            this.btCredentials.TabIndex = 96;
            this.btCredentials.Text = "credentials";
            this.btCredentials.UseVisualStyleBackColor = false;
            this.btCredentials.Visible = false;
            this.btCredentials.Click += new System.EventHandler(this.btCredentials_Click);
            // 
            // linkInstructions
            // 
            this.linkInstructions.AutoSize = true;
            this.linkInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkInstructions.Location = new System.Drawing.Point(549, 74);
            this.linkInstructions.Name = "linkInstructions";
            this.linkInstructions.Size = new System.Drawing.Size(209, 20);
            this.linkInstructions.TabIndex = 97;
            this.linkInstructions.TabStop = true;
            this.linkInstructions.Text = "Model download instructions";
            this.linkInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInstructions_LinkClicked);
            // 
            // GenerativeAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1185, 597);
            this.Controls.Add(this.linkInstructions);
            this.Controls.Add(this.btCredentials);
            this.Controls.Add(this.txtRepeatPenalty);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.chkTime);
            this.Controls.Add(this.txtTopP);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTopK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listModel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMaxTokens);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btDownload);
            this.Controls.Add(this.txtPrompt);
            this.Controls.Add(this.txtTemperature);
            this.Controls.Add(this.btExecute);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerativeAI";
            this.Resizable = false;
            this.Text = "Generative AI: Text-To-Text";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
