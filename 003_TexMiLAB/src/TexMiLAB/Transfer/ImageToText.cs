/*
 * Provides a form for sending one local image plus a text prompt to a language model and showing
 * its text reply. Choosing a model entry reveals the credentials and Execute buttons. Execute
 * validates every input, shrinks oversized images, base64-encodes the file and passes it to
 * LLM.AnalyseImage with the key and model from the shared Mistral_APIkey field. setCredentials
 * replaces that field and relabels the selected entry. Download only appears after a successful
 * Execute and writes the reply to result.txt.
 */
using System;
using System.Windows.Forms;
using System.IO;
using RENRENIA;

using MetroFramework;
using MetroFramework.Forms;

namespace TexMiLAB.Transfer
{
    public partial class ImageToText : MetroForm
    {
        /// <summary>
        /// Single credentials object returned by getCredentials for any "API:" entry and replaced
        /// as a whole by setCredentials.
        /// </summary>
        LLM_credentials Mistral_APIkey = new LLM_credentials("Mistral");

        public ImageToText()
        {
            InitializeComponent();

            // The "-" placeholder means no model is chosen; selecting index 0 raises
            // SelectedIndexChanged so both action buttons start hidden.
            listModel.Items.Add("-");
            listModel.Items.Add("API: Mistral");
            listModel.SelectedIndex = 0;
        }

        private void listModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listModel.SelectedItem.ToString() == "-")
            {
                btCredentials.Visible = false;
                btExecute.Visible = false;
            }
            else
            {
                btCredentials.Visible = true;
                btExecute.Visible = true;
            }

            // Hidden on every selection change, so a saved reply always comes from the latest
            // successful Execute.
            btDownload.Visible = false;
        }

        private void btCredentials_Click(object sender, EventArgs e)
        {
            LLMcredentials credentialsForm = new LLMcredentials();

            // Both outputs are null for "-", but this button is only visible when an API entry is
            // selected.
            getCredentials(out LLM_credentials credentials, out string providerURL);

            credentialsForm.loadData(credentials, providerURL, "LLM");
            credentialsForm.ShowDialog(this);
        }

        private void btSearchImage_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.Filter = "Image files|*.jpg;*.jpeg;*.png";
                openFile.FileName = "";
                openFile.InitialDirectory = Program.projectFolder;

                if (openFile.ShowDialog() == DialogResult.OK)
                    txtImage.Text = openFile.FileName;
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btExecute_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //CHECKING
                if (listModel.SelectedItem.ToString() == "-")
                    throw new ArgumentException("Please, select a model.");

                string image = txtImage.Text.Trim();
                if (image == "")
                    throw new ArgumentException("Please, select an image file.");

                string prompt = txtPrompt.Text.Trim();
                if (prompt == "")
                    throw new ArgumentException("Please, insert a prompt.");

                int maxTokens = 0;
                // Zero is rejected, while negative counts pass this check; the text values below
                // are parsed with the current culture.
                if (!int.TryParse(txtMaxTokens.Text.Trim(), out maxTokens) || maxTokens == 0)
                    throw new ArgumentException("Wrong number of max. tokens.");

                double temperature = 0;
                if (!double.TryParse(txtTemperature.Text.Trim(), out temperature))
                    throw new ArgumentException("Wrong value of temperature.");

                int topK = 0;
                if (!int.TryParse(txtTopK.Text.Trim(), out topK))
                    throw new ArgumentException("Wrong value of top K.");

                double topP = 0;
                if (!double.TryParse(txtTopP.Text.Trim(), out topP))
                    throw new ArgumentException("Wrong value of top P.");

				//CHECK FILE SIZE
				FileInfo fileInfo = new FileInfo(image);
                
                // The limit is 10,000,000 bytes. A path that no longer exists throws here, and the
                // catch reports it.
                if (fileInfo.Length > 10000000)
                    throw new ArgumentException("The limit of the file size is 10MB.");

                //CHECK RESOLUTION
                string type = Path.GetExtension(image);
                int width = 0, height = 0;
                RENRENIA.data.Multimedia.GetImageResolution(image, ref width, ref height);
                
                // If either side exceeds 10000 pixels, a copy is written next to the original and
                // used from here on, e.g. C:\img\pic.png becomes C:\img\pic_resized.png.
                if (width > 10000 || height > 10000)
                {
                    string folderPath = Path.GetDirectoryName(image);
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(image);
                    string resizedImagePath = folderPath + "\\" + fileNameWithoutExtension + "_resized" + type;

                    RENRENIA.data.Multimedia.ResizeImage(image, resizedImagePath, 10000, 10000);
                    image = resizedImagePath;
                }

				//CREDENTIALS
				type = type.Substring(1).ToLower();
                string img = "";
                RENRENIA.data.Files.ConvertToBase64(image, out img);
                getCredentials(out LLM_credentials credentials, out string providerURL);
                string response = "";
                RENRENIA.api.LLM.Parameters parameters = new RENRENIA.api.LLM.Parameters(maxTokens, temperature, topK, topP);

                RENRENIA.api.LLM.AnalyseImage(credentials.ApiKey, credentials.Model, img, type, prompt, parameters, out response);

                // The API reports failures as text with an "ERROR: " prefix; raising it here
                // routes it through the catch so no error text is kept as output.
                if (response.StartsWith("ERROR: "))
                    throw new ArgumentException(response);

                txtOutput.Text = response;
                btDownload.Visible = true;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Every failure restores the cursor, clears the old reply and hides Download, so a
                // stale result cannot be saved.
                Cursor.Current = Cursors.Default;
                txtOutput.Text = "";
                btDownload.Visible = false;
                MetroMessageBox.Show(this, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The folder and file name are joined directly, so projectFolder must already end with
            // a path separator.
            Editor.Save(txtOutput.Text, Program.projectFolder + "result.txt");

            Cursor.Current = Cursors.Default;
            MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        //AUTINT METHODS
        private void getCredentials(out LLM_credentials credentials, out string providerURL)
        {
            credentials = null;
            providerURL = null;

            // Only the prefix is tested, so a relabelled entry such as "API: Mistral [model]"
            // still maps to the same credentials.
            if (listModel.SelectedItem.ToString().StartsWith("API:"))
            {
                credentials = Mistral_APIkey;
                providerURL = "https://mistral.ai";
            }
        }

        public void setCredentials(LLM_credentials credentials)
        {
            Mistral_APIkey = credentials;

            // Builds the label, e.g. provider "Mistral" with model "m1" gives "API: Mistral [m1]";
            // an empty model gives "API: Mistral". A model must be selected, because SelectedIndex
            // is used as the list position.
            string model = "API: " + credentials.Provider;

            if (credentials.Model != "")
                model += " [" + credentials.Model + "]";

            listModel.Items[listModel.SelectedIndex] = model;
            updateCredentialsButton(credentials);
        }

        private void updateCredentialsButton(LLM_credentials credentials)
        {
            if (credentials != null)
            {
                // The button is red while either the model or the key is empty and green once both
                // are set; null leaves the colour unchanged.
                if (credentials.Model == "" || credentials.ApiKey == "")
                    btCredentials.BackColor = System.Drawing.Color.Red;
                else
                    btCredentials.BackColor = System.Drawing.Color.Green;
            }
        }
    }
}
