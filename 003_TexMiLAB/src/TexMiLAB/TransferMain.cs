/*
 * Lists five task names and opens the matching modal dialog when Show is clicked. Selecting an
 * analysis task first checks that the python_path setting names an existing file. If it does not,
 * a red warning appears, Show stays hidden and a message box explains why. Any other selection, or
 * a passing check, hides the warning and reveals Show. The setting is reread from disk on every
 * selection.
 */
namespace TexMiLAB
{
    using MetroFramework;
    using MetroFramework.Controls;
    using MetroFramework.Forms;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using TexMiLAB.Transfer;

    public class TransferMain : MetroForm
    {
        private System.ComponentModel.IContainer components;
        private MetroTile btReturn;
        private ListBox listTasks;
        private MetroLabel metroLabel1;
        private MetroButton btShow;
        private PictureBox TransferLearning_image;
        private Label lbWarning;

        public TransferMain()
        {
            InitializeComponent();

            // These strings must exactly match the literals tested in
            // listTasks_SelectedIndexChanged and in the btShow_Click switch.
            listTasks.Items.Add("Emotion Analysis");
            listTasks.Items.Add("Sentiment Analysis");
            listTasks.Items.Add("Generative AI: Text-To-Text");
            listTasks.Items.Add("Generative AI: Image-To-Text");
            listTasks.Items.Add("Retrieval Augmented Generation");
        }

        private void listTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The event also fires when the selection is cleared; returning early leaves the
                // controls as they were.
                if (listTasks.SelectedItem == null)
                {
                    return;
                }

                string selectedTask = listTasks.SelectedItem.ToString();

                if (selectedTask == "Emotion Analysis" ||
                    selectedTask == "Hate Speech Detection" ||
                    selectedTask == "Sentiment Analysis")
                {
                    if (isPythonInterpreter() == false)
                    {
                        lbWarning.Visible = true;
                        btShow.Visible = false;
                        // Visibility is set before throwing, so the catch only reports the
                        // message, and the lines that reveal Show are skipped.
                        throw new ArgumentException("\n\nPython is not installed.\n\nVerify that the Python interpreter specified in the attribute 'python_path' of the file 'CSharpScripting_settings.txt' can be found.");
                    }
                }

                lbWarning.Visible = false;
                btShow.Visible = true;
            }
            catch (ArgumentException ex1)
            {
                MetroMessageBox.Show(this, ex1.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                // Reached for other failures, such as a missing settings file when StreamReader
                // opens it; the visibility lines are skipped, so Show keeps its previous state.
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btShow_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and this guard keeps SelectedItem from
            // being null below.
            if (listTasks.SelectedIndex > -1)
            {
                string selectedTask = listTasks.SelectedItem.ToString();

                switch (selectedTask)
                {
                    case "Emotion Analysis":
                        EmotionAnalysis emotionAnalysis = new EmotionAnalysis();
                        emotionAnalysis.ShowDialog(this);
                        break;

                    case "Sentiment Analysis":
                        SentimentAnalysis sentimentAnalysis = new SentimentAnalysis();
                        sentimentAnalysis.ShowDialog(this);
                        break;

                    case "Generative AI: Text-To-Text":
                        GenerativeAI generativeAI = new GenerativeAI();
                        generativeAI.ShowDialog(this);
                        break;

                    case "Generative AI: Image-To-Text":
                        ImageToText imageToText = new ImageToText();
                        imageToText.ShowDialog(this);
                        break;

                    case "Retrieval Augmented Generation":
                        RetAugGen retAugGen = new RetAugGen();
                        retAugGen.ShowDialog(this);
                        break;
                }
            }
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool isPythonInterpreter()
        {
            bool flag = false;
            string path = readSetting("python_path");

            // A null path means no line began with python_path. File.Exists is false for a
            // directory, so only an existing file passes.
            if (path != null && File.Exists(path) == true)
            {
                flag = true;
            }

            return flag;
        }

        private static string readSetting(string attribute)
        {
            string value = null;

            using (StreamReader sr = new StreamReader(Program.resourcesPath.Replace("resources\\", "") + "CSharpScripting_settings.txt"))
            {
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    if (line.StartsWith(attribute) == true)
                    {
                        // Skips the name plus one separator character, then trims, e.g.
                        // "python_path=C:\py\python.exe" gives "C:\py\python.exe". Matching is by
                        // prefix and the first matching line wins; a line holding only the name
                        // makes Substring throw.
                        value = line.Substring(attribute.Length + 1).Trim();
                        break;
                    }
                }
            }

            return value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferMain));
            btReturn = new MetroTile();
            listTasks = new ListBox();
            metroLabel1 = new MetroLabel();
            btShow = new MetroButton();
            TransferLearning_image = new PictureBox();
            lbWarning = new Label();
            ((System.ComponentModel.ISupportInitialize)TransferLearning_image).BeginInit();
            SuspendLayout();
            // 
            // btReturn
            // 
            btReturn.ActiveControl = null;
            btReturn.Cursor = Cursors.Hand;
            btReturn.Location = new System.Drawing.Point(554, 5);
            btReturn.Name = "btReturn";
            btReturn.Size = new System.Drawing.Size(82, 70);
            btReturn.Style = MetroFramework.MetroColorStyle.White;
            btReturn.TabIndex = 12;
            btReturn.TabStop = false;
            btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            btReturn.TileImage = (System.Drawing.Image)resources.GetObject("btReturn.TileImage");
            btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btReturn.UseSelectable = true;
            btReturn.UseTileImage = true;
            btReturn.Click += btReturn_Click;
            // 
            // listTasks
            // 
            listTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            listTasks.FormattingEnabled = true;
            listTasks.ItemHeight = 24;
            listTasks.Location = new System.Drawing.Point(23, 196);
            listTasks.Name = "listTasks";
            listTasks.Size = new System.Drawing.Size(587, 340);
            listTasks.TabIndex = 13;
            listTasks.SelectedIndexChanged += listTasks_SelectedIndexChanged;
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            metroLabel1.Location = new System.Drawing.Point(23, 155);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new System.Drawing.Size(57, 25);
            metroLabel1.TabIndex = 15;
            metroLabel1.Text = "Tasks";
            // 
            // btShow
            // 
            btShow.FontSize = MetroFramework.MetroButtonSize.Medium;
            btShow.Location = new System.Drawing.Point(516, 157);
            btShow.Name = "btShow";
            btShow.Size = new System.Drawing.Size(94, 23);
            btShow.TabIndex = 18;
            btShow.Text = "Show";
            btShow.UseSelectable = true;
            btShow.Visible = false;
            btShow.Click += btShow_Click;
            // 
            // TransferLearning_image
            // 
            TransferLearning_image.BackColor = System.Drawing.Color.White;
            TransferLearning_image.Image = (System.Drawing.Image)resources.GetObject("TransferLearning_image.Image");
            TransferLearning_image.Location = new System.Drawing.Point(23, 63);
            TransferLearning_image.Name = "TransferLearning_image";
            TransferLearning_image.Size = new System.Drawing.Size(64, 64);
            TransferLearning_image.SizeMode = PictureBoxSizeMode.AutoSize;
            TransferLearning_image.TabIndex = 19;
            TransferLearning_image.TabStop = false;
            // 
            // lbWarning
            // 
            lbWarning.AutoSize = true;
            lbWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbWarning.ForeColor = System.Drawing.Color.Red;
            lbWarning.Location = new System.Drawing.Point(141, 164);
            lbWarning.Name = "lbWarning";
            lbWarning.Size = new System.Drawing.Size(316, 16);
            lbWarning.TabIndex = 137;
            lbWarning.Text = "WARNING: This task requires the Python interpreter.";
            lbWarning.Visible = false;
            // 
            // TransferMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BorderStyle = MetroFormBorderStyle.FixedSingle;
            ClientSize = new System.Drawing.Size(637, 560);
            Controls.Add(lbWarning);
            Controls.Add(TransferLearning_image);
            Controls.Add(btShow);
            Controls.Add(metroLabel1);
            Controls.Add(listTasks);
            Controls.Add(btReturn);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TransferMain";
            Resizable = false;
            Text = "Transfer Learning";
            ((System.ComponentModel.ISupportInitialize)TransferLearning_image).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
