namespace TexMiLAB
{
    partial class NetworkDeep
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkDeep));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.panelCNNsettings = new MetroFramework.Controls.MetroPanel();
            this.tileHyperparams = new MetroFramework.Controls.MetroTile();
            this.btSettings = new MetroFramework.Controls.MetroButton();
            this.tileSoftMax = new MetroFramework.Controls.MetroTile();
            this.tileDropout2 = new MetroFramework.Controls.MetroTile();
            this.tileDense = new MetroFramework.Controls.MetroTile();
            this.tileDropout1 = new MetroFramework.Controls.MetroTile();
            this.tileMaxPool = new MetroFramework.Controls.MetroTile();
            this.tileConvolutional = new MetroFramework.Controls.MetroTile();
            this.tileInput = new MetroFramework.Controls.MetroTile();
            this.lbModel = new MetroFramework.Controls.MetroLabel();
            this.panelCalculate = new MetroFramework.Controls.MetroPanel();
            this.btGenerate = new MetroFramework.Controls.MetroButton();
            this.listInstanceID = new MetroFramework.Controls.MetroComboBox();
            this.lbInstance = new MetroFramework.Controls.MetroLabel();
            this.listClassAttribute = new MetroFramework.Controls.MetroComboBox();
            this.lbAttribute = new MetroFramework.Controls.MetroLabel();
            this.btViewTraining = new MetroFramework.Controls.MetroButton();
            this.btTrainingExample = new MetroFramework.Controls.MetroButton();
            this.image = new System.Windows.Forms.PictureBox();
            this.txtTrainingDataset = new MetroFramework.Controls.MetroTextBox();
            this.btSearch = new MetroFramework.Controls.MetroButton();
            this.lbCorpus = new MetroFramework.Controls.MetroLabel();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.tileTip = new MetroFramework.Components.MetroToolTip();
            this.metroPanel1.SuspendLayout();
            this.panelCNNsettings.SuspendLayout();
            this.panelCalculate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image)).BeginInit();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1052, 6);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(82, 70);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 8;
            this.btReturn.TabStop = false;
            this.btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
            this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReturn.UseSelectable = true;
            this.btReturn.UseTileImage = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.panelCNNsettings);
            this.metroPanel1.Controls.Add(this.panelCalculate);
            this.metroPanel1.Controls.Add(this.btViewTraining);
            this.metroPanel1.Controls.Add(this.btTrainingExample);
            this.metroPanel1.Controls.Add(this.image);
            this.metroPanel1.Controls.Add(this.txtTrainingDataset);
            this.metroPanel1.Controls.Add(this.btSearch);
            this.metroPanel1.Controls.Add(this.lbCorpus);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(23, 82);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1089, 647);
            this.metroPanel1.TabIndex = 10;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // panelCNNsettings
            // 
            this.panelCNNsettings.Controls.Add(this.tileHyperparams);
            this.panelCNNsettings.Controls.Add(this.btSettings);
            this.panelCNNsettings.Controls.Add(this.tileSoftMax);
            this.panelCNNsettings.Controls.Add(this.tileDropout2);
            this.panelCNNsettings.Controls.Add(this.tileDense);
            this.panelCNNsettings.Controls.Add(this.tileDropout1);
            this.panelCNNsettings.Controls.Add(this.tileMaxPool);
            this.panelCNNsettings.Controls.Add(this.tileConvolutional);
            this.panelCNNsettings.Controls.Add(this.tileInput);
            this.panelCNNsettings.Controls.Add(this.lbModel);
            this.panelCNNsettings.HorizontalScrollbarBarColor = true;
            this.panelCNNsettings.HorizontalScrollbarHighlightOnWheel = false;
            this.panelCNNsettings.HorizontalScrollbarSize = 10;
            this.panelCNNsettings.Location = new System.Drawing.Point(20, 242);
            this.panelCNNsettings.Name = "panelCNNsettings";
            this.panelCNNsettings.Size = new System.Drawing.Size(1052, 296);
            this.panelCNNsettings.TabIndex = 43;
            this.panelCNNsettings.VerticalScrollbarBarColor = true;
            this.panelCNNsettings.VerticalScrollbarHighlightOnWheel = false;
            this.panelCNNsettings.VerticalScrollbarSize = 10;
            this.panelCNNsettings.Visible = false;
            // 
            // tileHyperparams
            // 
            this.tileHyperparams.ActiveControl = null;
            this.tileHyperparams.BackColor = System.Drawing.Color.Blue;
            this.tileHyperparams.ForeColor = System.Drawing.Color.Yellow;
            this.tileHyperparams.Location = new System.Drawing.Point(21, 182);
            this.tileHyperparams.Name = "tileHyperparams";
            this.tileHyperparams.Size = new System.Drawing.Size(240, 100);
            this.tileHyperparams.TabIndex = 52;
            this.tileHyperparams.Text = "HYPERPARAMETERS";
            this.tileHyperparams.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileHyperparams.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileHyperparams.UseCustomBackColor = true;
            this.tileHyperparams.UseCustomForeColor = true;
            this.tileHyperparams.UseSelectable = true;
            this.tileHyperparams.MouseHover += new System.EventHandler(this.tileHyperparams_MouseHover);
            // 
            // btSettings
            // 
            this.btSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSettings.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSettings.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSettings.Location = new System.Drawing.Point(957, 12);
            this.btSettings.Name = "btSettings";
            this.btSettings.Size = new System.Drawing.Size(75, 30);
            this.btSettings.TabIndex = 51;
            this.btSettings.TabStop = false;
            this.btSettings.Text = "settings";
            this.btSettings.UseSelectable = true;
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
            // 
            // tileSoftMax
            // 
            this.tileSoftMax.ActiveControl = null;
            this.tileSoftMax.BackColor = System.Drawing.Color.Green;
            this.tileSoftMax.ForeColor = System.Drawing.Color.Yellow;
            this.tileSoftMax.Location = new System.Drawing.Point(281, 182);
            this.tileSoftMax.Name = "tileSoftMax";
            this.tileSoftMax.Size = new System.Drawing.Size(240, 100);
            this.tileSoftMax.TabIndex = 50;
            this.tileSoftMax.Text = "#7 SOFTMAX";
            this.tileSoftMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileSoftMax.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileSoftMax.UseCustomBackColor = true;
            this.tileSoftMax.UseCustomForeColor = true;
            this.tileSoftMax.UseSelectable = true;
            this.tileSoftMax.MouseHover += new System.EventHandler(this.tileSoftMax_MouseHover);
            // 
            // tileDropout2
            // 
            this.tileDropout2.ActiveControl = null;
            this.tileDropout2.BackColor = System.Drawing.Color.Green;
            this.tileDropout2.ForeColor = System.Drawing.Color.Yellow;
            this.tileDropout2.Location = new System.Drawing.Point(536, 182);
            this.tileDropout2.Name = "tileDropout2";
            this.tileDropout2.Size = new System.Drawing.Size(240, 100);
            this.tileDropout2.TabIndex = 49;
            this.tileDropout2.Text = "#6 DROPOUT";
            this.tileDropout2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileDropout2.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDropout2.UseCustomBackColor = true;
            this.tileDropout2.UseCustomForeColor = true;
            this.tileDropout2.UseSelectable = true;
            this.tileDropout2.MouseHover += new System.EventHandler(this.tileDropout2_MouseHover);
            // 
            // tileDense
            // 
            this.tileDense.ActiveControl = null;
            this.tileDense.BackColor = System.Drawing.Color.Green;
            this.tileDense.ForeColor = System.Drawing.Color.Yellow;
            this.tileDense.Location = new System.Drawing.Point(792, 182);
            this.tileDense.Name = "tileDense";
            this.tileDense.Size = new System.Drawing.Size(240, 100);
            this.tileDense.TabIndex = 48;
            this.tileDense.Text = "#5 DENSE";
            this.tileDense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileDense.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDense.UseCustomBackColor = true;
            this.tileDense.UseCustomForeColor = true;
            this.tileDense.UseSelectable = true;
            this.tileDense.MouseHover += new System.EventHandler(this.tileDense_MouseHover);
            // 
            // tileDropout1
            // 
            this.tileDropout1.ActiveControl = null;
            this.tileDropout1.BackColor = System.Drawing.Color.Green;
            this.tileDropout1.ForeColor = System.Drawing.Color.Yellow;
            this.tileDropout1.Location = new System.Drawing.Point(792, 57);
            this.tileDropout1.Name = "tileDropout1";
            this.tileDropout1.Size = new System.Drawing.Size(240, 100);
            this.tileDropout1.TabIndex = 47;
            this.tileDropout1.Text = "#4 DROPOUT";
            this.tileDropout1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileDropout1.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDropout1.UseCustomBackColor = true;
            this.tileDropout1.UseCustomForeColor = true;
            this.tileDropout1.UseSelectable = true;
            this.tileDropout1.MouseHover += new System.EventHandler(this.tileDropout1_MouseHover);
            // 
            // tileMaxPool
            // 
            this.tileMaxPool.ActiveControl = null;
            this.tileMaxPool.BackColor = System.Drawing.Color.Green;
            this.tileMaxPool.ForeColor = System.Drawing.Color.Yellow;
            this.tileMaxPool.Location = new System.Drawing.Point(536, 57);
            this.tileMaxPool.Name = "tileMaxPool";
            this.tileMaxPool.Size = new System.Drawing.Size(240, 100);
            this.tileMaxPool.TabIndex = 46;
            this.tileMaxPool.Text = "#3 MAXPOOL";
            this.tileMaxPool.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileMaxPool.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileMaxPool.UseCustomBackColor = true;
            this.tileMaxPool.UseCustomForeColor = true;
            this.tileMaxPool.UseSelectable = true;
            this.tileMaxPool.MouseHover += new System.EventHandler(this.tileMaxPool_MouseHover);
            // 
            // tileConvolutional
            // 
            this.tileConvolutional.ActiveControl = null;
            this.tileConvolutional.BackColor = System.Drawing.Color.Green;
            this.tileConvolutional.ForeColor = System.Drawing.Color.Yellow;
            this.tileConvolutional.Location = new System.Drawing.Point(281, 57);
            this.tileConvolutional.Name = "tileConvolutional";
            this.tileConvolutional.Size = new System.Drawing.Size(240, 100);
            this.tileConvolutional.TabIndex = 45;
            this.tileConvolutional.Text = "#2 CONVOLUTIONAL";
            this.tileConvolutional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileConvolutional.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileConvolutional.UseCustomBackColor = true;
            this.tileConvolutional.UseCustomForeColor = true;
            this.tileConvolutional.UseSelectable = true;
            this.tileConvolutional.MouseHover += new System.EventHandler(this.tileConvolutional_MouseHover);
            // 
            // tileInput
            // 
            this.tileInput.ActiveControl = null;
            this.tileInput.BackColor = System.Drawing.Color.Green;
            this.tileInput.ForeColor = System.Drawing.Color.Yellow;
            this.tileInput.Location = new System.Drawing.Point(21, 57);
            this.tileInput.Name = "tileInput";
            this.tileInput.Size = new System.Drawing.Size(240, 100);
            this.tileInput.TabIndex = 44;
            this.tileInput.Text = "#1 INPUT";
            this.tileInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileInput.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileInput.UseCustomBackColor = true;
            this.tileInput.UseCustomForeColor = true;
            this.tileInput.UseSelectable = true;
            this.tileInput.MouseHover += new System.EventHandler(this.tileInput_MouseHover);
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbModel.Location = new System.Drawing.Point(9, 17);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(298, 25);
            this.lbModel.TabIndex = 43;
            this.lbModel.Text = "Convolutional Neural Network model:";
            // 
            // panelCalculate
            // 
            this.panelCalculate.Controls.Add(this.btGenerate);
            this.panelCalculate.Controls.Add(this.listInstanceID);
            this.panelCalculate.Controls.Add(this.lbInstance);
            this.panelCalculate.Controls.Add(this.listClassAttribute);
            this.panelCalculate.Controls.Add(this.lbAttribute);
            this.panelCalculate.HorizontalScrollbarBarColor = true;
            this.panelCalculate.HorizontalScrollbarHighlightOnWheel = false;
            this.panelCalculate.HorizontalScrollbarSize = 10;
            this.panelCalculate.Location = new System.Drawing.Point(20, 544);
            this.panelCalculate.Name = "panelCalculate";
            this.panelCalculate.Size = new System.Drawing.Size(1052, 91);
            this.panelCalculate.TabIndex = 40;
            this.panelCalculate.VerticalScrollbarBarColor = true;
            this.panelCalculate.VerticalScrollbarHighlightOnWheel = false;
            this.panelCalculate.VerticalScrollbarSize = 10;
            this.panelCalculate.Visible = false;
            // 
            // btGenerate
            // 
            this.btGenerate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGenerate.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btGenerate.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btGenerate.Location = new System.Drawing.Point(842, 26);
            this.btGenerate.Name = "btGenerate";
            this.btGenerate.Size = new System.Drawing.Size(190, 40);
            this.btGenerate.TabIndex = 50;
            this.btGenerate.TabStop = false;
            this.btGenerate.Text = "Generate";
            this.btGenerate.UseSelectable = true;
            this.btGenerate.Click += new System.EventHandler(this.btGenerate_Click);
            // 
            // listInstanceID
            // 
            this.listInstanceID.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listInstanceID.FormattingEnabled = true;
            this.listInstanceID.ItemHeight = 29;
            this.listInstanceID.Location = new System.Drawing.Point(139, 26);
            this.listInstanceID.Name = "listInstanceID";
            this.listInstanceID.Size = new System.Drawing.Size(226, 35);
            this.listInstanceID.TabIndex = 49;
            this.listInstanceID.UseSelectable = true;
            // 
            // lbInstance
            // 
            this.lbInstance.AutoSize = true;
            this.lbInstance.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbInstance.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lbInstance.Location = new System.Drawing.Point(21, 26);
            this.lbInstance.Name = "lbInstance";
            this.lbInstance.Size = new System.Drawing.Size(112, 25);
            this.lbInstance.TabIndex = 48;
            this.lbInstance.Text = "ID instance:";
            // 
            // listClassAttribute
            // 
            this.listClassAttribute.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listClassAttribute.FormattingEnabled = true;
            this.listClassAttribute.ItemHeight = 29;
            this.listClassAttribute.Location = new System.Drawing.Point(560, 26);
            this.listClassAttribute.Name = "listClassAttribute";
            this.listClassAttribute.Size = new System.Drawing.Size(226, 35);
            this.listClassAttribute.TabIndex = 47;
            this.listClassAttribute.UseSelectable = true;
            // 
            // lbAttribute
            // 
            this.lbAttribute.AutoSize = true;
            this.lbAttribute.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbAttribute.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lbAttribute.Location = new System.Drawing.Point(415, 26);
            this.lbAttribute.Name = "lbAttribute";
            this.lbAttribute.Size = new System.Drawing.Size(139, 25);
            this.lbAttribute.TabIndex = 45;
            this.lbAttribute.Text = "Class attribute:";
            // 
            // btViewTraining
            // 
            this.btViewTraining.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btViewTraining.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btViewTraining.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btViewTraining.Location = new System.Drawing.Point(170, 191);
            this.btViewTraining.Name = "btViewTraining";
            this.btViewTraining.Size = new System.Drawing.Size(75, 30);
            this.btViewTraining.TabIndex = 39;
            this.btViewTraining.TabStop = false;
            this.btViewTraining.Text = "view";
            this.btViewTraining.UseSelectable = true;
            this.btViewTraining.Visible = false;
            this.btViewTraining.Click += new System.EventHandler(this.btViewTraining_Click);
            // 
            // btTrainingExample
            // 
            this.btTrainingExample.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTrainingExample.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btTrainingExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btTrainingExample.Location = new System.Drawing.Point(977, 148);
            this.btTrainingExample.Name = "btTrainingExample";
            this.btTrainingExample.Size = new System.Drawing.Size(75, 30);
            this.btTrainingExample.TabIndex = 38;
            this.btTrainingExample.TabStop = false;
            this.btTrainingExample.Text = "example";
            this.btTrainingExample.UseSelectable = true;
            this.btTrainingExample.Click += new System.EventHandler(this.btTrainingExample_Click);
            // 
            // image
            // 
            this.image.BackColor = System.Drawing.Color.White;
            this.image.Image = ((System.Drawing.Image)(resources.GetObject("image.Image")));
            this.image.Location = new System.Drawing.Point(29, 28);
            this.image.Name = "image";
            this.image.Size = new System.Drawing.Size(64, 64);
            this.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.image.TabIndex = 18;
            this.image.TabStop = false;
            // 
            // txtTrainingDataset
            // 
            this.txtTrainingDataset.CustomButton.Image = null;
            this.txtTrainingDataset.CustomButton.Location = new System.Drawing.Point(692, 2);
            this.txtTrainingDataset.CustomButton.Name = "";
            this.txtTrainingDataset.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTrainingDataset.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTrainingDataset.CustomButton.TabIndex = 1;
            this.txtTrainingDataset.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTrainingDataset.CustomButton.UseSelectable = true;
            this.txtTrainingDataset.CustomButton.Visible = false;
            this.txtTrainingDataset.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTrainingDataset.Lines = new string[0];
            this.txtTrainingDataset.Location = new System.Drawing.Point(170, 148);
            this.txtTrainingDataset.MaxLength = 32767;
            this.txtTrainingDataset.Name = "txtTrainingDataset";
            this.txtTrainingDataset.PasswordChar = '\0';
            this.txtTrainingDataset.ReadOnly = true;
            this.txtTrainingDataset.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTrainingDataset.SelectedText = "";
            this.txtTrainingDataset.SelectionLength = 0;
            this.txtTrainingDataset.SelectionStart = 0;
            this.txtTrainingDataset.ShortcutsEnabled = true;
            this.txtTrainingDataset.Size = new System.Drawing.Size(720, 30);
            this.txtTrainingDataset.TabIndex = 15;
            this.txtTrainingDataset.UseSelectable = true;
            this.txtTrainingDataset.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTrainingDataset.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearch
            // 
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearch.Location = new System.Drawing.Point(896, 148);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 30);
            this.btSearch.TabIndex = 14;
            this.btSearch.TabStop = false;
            this.btSearch.Text = "search";
            this.btSearch.UseSelectable = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // lbCorpus
            // 
            this.lbCorpus.AutoSize = true;
            this.lbCorpus.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbCorpus.Location = new System.Drawing.Point(29, 146);
            this.lbCorpus.Name = "lbCorpus";
            this.lbCorpus.Size = new System.Drawing.Size(135, 25);
            this.lbCorpus.TabIndex = 13;
            this.lbCorpus.Text = "Training dataset:";
            // 
            // openFile
            // 
            this.openFile.Filter = "CSV files (*.csv)|*.csv;";
            this.openFile.Title = "Open Dataset";
            // 
            // tileTip
            // 
            this.tileTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.tileTip.StyleManager = null;
            this.tileTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // NetworkDeep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkDeep";
            this.Resizable = false;
            this.Text = "Deep Neural Network";
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.panelCNNsettings.ResumeLayout(false);
            this.panelCNNsettings.PerformLayout();
            this.panelCalculate.ResumeLayout(false);
            this.panelCalculate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.PictureBox image;
        private MetroFramework.Controls.MetroTextBox txtTrainingDataset;
        private MetroFramework.Controls.MetroButton btSearch;
        private MetroFramework.Controls.MetroLabel lbCorpus;
        private MetroFramework.Controls.MetroButton btViewTraining;
        private MetroFramework.Controls.MetroButton btTrainingExample;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroPanel panelCalculate;
        private MetroFramework.Controls.MetroButton btGenerate;
        private MetroFramework.Controls.MetroComboBox listInstanceID;
        private MetroFramework.Controls.MetroLabel lbInstance;
        private MetroFramework.Controls.MetroComboBox listClassAttribute;
        private MetroFramework.Controls.MetroLabel lbAttribute;
        private MetroFramework.Controls.MetroPanel panelCNNsettings;
        private MetroFramework.Controls.MetroLabel lbModel;
        private MetroFramework.Controls.MetroTile tileInput;
        private MetroFramework.Controls.MetroTile tileSoftMax;
        private MetroFramework.Controls.MetroTile tileDropout2;
        private MetroFramework.Controls.MetroTile tileDense;
        private MetroFramework.Controls.MetroTile tileDropout1;
        private MetroFramework.Controls.MetroTile tileMaxPool;
        private MetroFramework.Controls.MetroTile tileConvolutional;
        private MetroFramework.Controls.MetroButton btSettings;
        private MetroFramework.Controls.MetroTile tileHyperparams;
        private MetroFramework.Components.MetroToolTip tileTip;
    }
}
