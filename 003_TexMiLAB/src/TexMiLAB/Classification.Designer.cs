namespace TexMiLAB
{
    partial class Classification
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Classification));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.Explore_image = new System.Windows.Forms.PictureBox();
            this.listAlgorithms = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.panelDatasets = new MetroFramework.Controls.MetroPanel();
            this.btViewTest = new MetroFramework.Controls.MetroButton();
            this.btTestExample = new MetroFramework.Controls.MetroButton();
            this.txtTestDataset = new MetroFramework.Controls.MetroTextBox();
            this.btSearch2 = new MetroFramework.Controls.MetroButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.btViewTraining = new MetroFramework.Controls.MetroButton();
            this.btTrainingExample = new MetroFramework.Controls.MetroButton();
            this.txtTrainingDataset = new MetroFramework.Controls.MetroTextBox();
            this.btSearch1 = new MetroFramework.Controls.MetroButton();
            this.lbTraining = new MetroFramework.Controls.MetroLabel();
            this.panelCalculate = new MetroFramework.Controls.MetroPanel();
            this.listInstanceID = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.listClassAttribute = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.chkDetailsClassification = new MetroFramework.Controls.MetroCheckBox();
            this.btCalculate = new MetroFramework.Controls.MetroButton();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panelKvalue = new MetroFramework.Controls.MetroPanel();
            this.txtKvalue = new MetroFramework.Controls.MetroTextBox();
            this.lbKvalue = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).BeginInit();
            this.panelDatasets.SuspendLayout();
            this.panelCalculate.SuspendLayout();
            this.panelKvalue.SuspendLayout();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1051, 6);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(82, 70);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 9;
            this.btReturn.TabStop = false;
            this.btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
            this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReturn.UseSelectable = true;
            this.btReturn.UseTileImage = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // Explore_image
            // 
            this.Explore_image.BackColor = System.Drawing.Color.White;
            this.Explore_image.Image = ((System.Drawing.Image)(resources.GetObject("Explore_image.Image")));
            this.Explore_image.Location = new System.Drawing.Point(23, 89);
            this.Explore_image.Name = "Explore_image";
            this.Explore_image.Size = new System.Drawing.Size(64, 64);
            this.Explore_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Explore_image.TabIndex = 19;
            this.Explore_image.TabStop = false;
            // 
            // listAlgorithms
            // 
            this.listAlgorithms.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listAlgorithms.FormattingEnabled = true;
            this.listAlgorithms.ItemHeight = 29;
            this.listAlgorithms.Location = new System.Drawing.Point(452, 105);
            this.listAlgorithms.Name = "listAlgorithms";
            this.listAlgorithms.Size = new System.Drawing.Size(387, 35);
            this.listAlgorithms.TabIndex = 20;
            this.listAlgorithms.UseSelectable = true;
            this.listAlgorithms.SelectedIndexChanged += new System.EventHandler(this.listAlgorithms_SelectedIndexChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(284, 105);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(162, 25);
            this.metroLabel1.TabIndex = 21;
            this.metroLabel1.Text = "Select an algorithm:";
            // 
            // panelDatasets
            // 
            this.panelDatasets.Controls.Add(this.btViewTest);
            this.panelDatasets.Controls.Add(this.btTestExample);
            this.panelDatasets.Controls.Add(this.txtTestDataset);
            this.panelDatasets.Controls.Add(this.btSearch2);
            this.panelDatasets.Controls.Add(this.metroLabel2);
            this.panelDatasets.Controls.Add(this.btViewTraining);
            this.panelDatasets.Controls.Add(this.btTrainingExample);
            this.panelDatasets.Controls.Add(this.txtTrainingDataset);
            this.panelDatasets.Controls.Add(this.btSearch1);
            this.panelDatasets.Controls.Add(this.lbTraining);
            this.panelDatasets.HorizontalScrollbarBarColor = true;
            this.panelDatasets.HorizontalScrollbarHighlightOnWheel = false;
            this.panelDatasets.HorizontalScrollbarSize = 10;
            this.panelDatasets.Location = new System.Drawing.Point(23, 181);
            this.panelDatasets.Name = "panelDatasets";
            this.panelDatasets.Size = new System.Drawing.Size(1089, 241);
            this.panelDatasets.TabIndex = 22;
            this.panelDatasets.VerticalScrollbarBarColor = true;
            this.panelDatasets.VerticalScrollbarHighlightOnWheel = false;
            this.panelDatasets.VerticalScrollbarSize = 10;
            this.panelDatasets.Visible = false;
            // 
            // btViewTest
            // 
            this.btViewTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btViewTest.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btViewTest.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btViewTest.Location = new System.Drawing.Point(144, 188);
            this.btViewTest.Name = "btViewTest";
            this.btViewTest.Size = new System.Drawing.Size(75, 30);
            this.btViewTest.TabIndex = 42;
            this.btViewTest.Text = "view";
            this.btViewTest.UseSelectable = true;
            this.btViewTest.Visible = false;
            this.btViewTest.Click += new System.EventHandler(this.btView_Click);
            // 
            // btTestExample
            // 
            this.btTestExample.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTestExample.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btTestExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btTestExample.Location = new System.Drawing.Point(989, 141);
            this.btTestExample.Name = "btTestExample";
            this.btTestExample.Size = new System.Drawing.Size(75, 30);
            this.btTestExample.TabIndex = 41;
            this.btTestExample.Text = "example";
            this.btTestExample.UseSelectable = true;
            this.btTestExample.Click += new System.EventHandler(this.btExample_Click);
            // 
            // txtTestDataset
            // 
            // 
            // 
            // 
            this.txtTestDataset.CustomButton.Image = null;
            this.txtTestDataset.CustomButton.Location = new System.Drawing.Point(730, 2);
            this.txtTestDataset.CustomButton.Name = "";
            this.txtTestDataset.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTestDataset.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTestDataset.CustomButton.TabIndex = 1;
            this.txtTestDataset.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTestDataset.CustomButton.UseSelectable = true;
            this.txtTestDataset.CustomButton.Visible = false;
            this.txtTestDataset.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTestDataset.Lines = new string[0];
            this.txtTestDataset.Location = new System.Drawing.Point(144, 139);
            this.txtTestDataset.MaxLength = 32767;
            this.txtTestDataset.Name = "txtTestDataset";
            this.txtTestDataset.PasswordChar = '\0';
            this.txtTestDataset.ReadOnly = true;
            this.txtTestDataset.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTestDataset.SelectedText = "";
            this.txtTestDataset.SelectionLength = 0;
            this.txtTestDataset.SelectionStart = 0;
            this.txtTestDataset.ShortcutsEnabled = true;
            this.txtTestDataset.Size = new System.Drawing.Size(758, 30);
            this.txtTestDataset.TabIndex = 40;
            this.txtTestDataset.UseSelectable = true;
            this.txtTestDataset.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTestDataset.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearch2
            // 
            this.btSearch2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch2.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearch2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearch2.Location = new System.Drawing.Point(908, 141);
            this.btSearch2.Name = "btSearch2";
            this.btSearch2.Size = new System.Drawing.Size(75, 30);
            this.btSearch2.TabIndex = 39;
            this.btSearch2.Text = "search";
            this.btSearch2.UseSelectable = true;
            this.btSearch2.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new System.Drawing.Point(3, 141);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(102, 25);
            this.metroLabel2.TabIndex = 38;
            this.metroLabel2.Text = "Test dataset:";
            // 
            // btViewTraining
            // 
            this.btViewTraining.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btViewTraining.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btViewTraining.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btViewTraining.Location = new System.Drawing.Point(144, 75);
            this.btViewTraining.Name = "btViewTraining";
            this.btViewTraining.Size = new System.Drawing.Size(75, 30);
            this.btViewTraining.TabIndex = 37;
            this.btViewTraining.Text = "view";
            this.btViewTraining.UseSelectable = true;
            this.btViewTraining.Visible = false;
            this.btViewTraining.Click += new System.EventHandler(this.btView_Click);
            // 
            // btTrainingExample
            // 
            this.btTrainingExample.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTrainingExample.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btTrainingExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btTrainingExample.Location = new System.Drawing.Point(989, 28);
            this.btTrainingExample.Name = "btTrainingExample";
            this.btTrainingExample.Size = new System.Drawing.Size(75, 30);
            this.btTrainingExample.TabIndex = 36;
            this.btTrainingExample.Text = "example";
            this.btTrainingExample.UseSelectable = true;
            this.btTrainingExample.Click += new System.EventHandler(this.btExample_Click);
            // 
            // txtTrainingDataset
            // 
            // 
            // 
            // 
            this.txtTrainingDataset.CustomButton.Image = null;
            this.txtTrainingDataset.CustomButton.Location = new System.Drawing.Point(730, 2);
            this.txtTrainingDataset.CustomButton.Name = "";
            this.txtTrainingDataset.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTrainingDataset.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTrainingDataset.CustomButton.TabIndex = 1;
            this.txtTrainingDataset.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTrainingDataset.CustomButton.UseSelectable = true;
            this.txtTrainingDataset.CustomButton.Visible = false;
            this.txtTrainingDataset.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTrainingDataset.Lines = new string[0];
            this.txtTrainingDataset.Location = new System.Drawing.Point(144, 26);
            this.txtTrainingDataset.MaxLength = 32767;
            this.txtTrainingDataset.Name = "txtTrainingDataset";
            this.txtTrainingDataset.PasswordChar = '\0';
            this.txtTrainingDataset.ReadOnly = true;
            this.txtTrainingDataset.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTrainingDataset.SelectedText = "";
            this.txtTrainingDataset.SelectionLength = 0;
            this.txtTrainingDataset.SelectionStart = 0;
            this.txtTrainingDataset.ShortcutsEnabled = true;
            this.txtTrainingDataset.Size = new System.Drawing.Size(758, 30);
            this.txtTrainingDataset.TabIndex = 35;
            this.txtTrainingDataset.UseSelectable = true;
            this.txtTrainingDataset.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTrainingDataset.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearch1
            // 
            this.btSearch1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch1.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearch1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearch1.Location = new System.Drawing.Point(908, 28);
            this.btSearch1.Name = "btSearch1";
            this.btSearch1.Size = new System.Drawing.Size(75, 30);
            this.btSearch1.TabIndex = 34;
            this.btSearch1.Text = "search";
            this.btSearch1.UseSelectable = true;
            this.btSearch1.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // lbTraining
            // 
            this.lbTraining.AutoSize = true;
            this.lbTraining.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbTraining.Location = new System.Drawing.Point(3, 28);
            this.lbTraining.Name = "lbTraining";
            this.lbTraining.Size = new System.Drawing.Size(135, 25);
            this.lbTraining.TabIndex = 33;
            this.lbTraining.Text = "Training dataset:";
            // 
            // panelCalculate
            // 
            this.panelCalculate.Controls.Add(this.listInstanceID);
            this.panelCalculate.Controls.Add(this.metroLabel6);
            this.panelCalculate.Controls.Add(this.listClassAttribute);
            this.panelCalculate.Controls.Add(this.metroLabel3);
            this.panelCalculate.Controls.Add(this.chkDetailsClassification);
            this.panelCalculate.Controls.Add(this.btCalculate);
            this.panelCalculate.HorizontalScrollbarBarColor = true;
            this.panelCalculate.HorizontalScrollbarHighlightOnWheel = false;
            this.panelCalculate.HorizontalScrollbarSize = 10;
            this.panelCalculate.Location = new System.Drawing.Point(26, 605);
            this.panelCalculate.Name = "panelCalculate";
            this.panelCalculate.Size = new System.Drawing.Size(1086, 115);
            this.panelCalculate.TabIndex = 23;
            this.panelCalculate.VerticalScrollbarBarColor = true;
            this.panelCalculate.VerticalScrollbarHighlightOnWheel = false;
            this.panelCalculate.VerticalScrollbarSize = 10;
            this.panelCalculate.Visible = false;
            // 
            // listInstanceID
            // 
            this.listInstanceID.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listInstanceID.FormattingEnabled = true;
            this.listInstanceID.ItemHeight = 29;
            this.listInstanceID.Location = new System.Drawing.Point(130, 16);
            this.listInstanceID.Name = "listInstanceID";
            this.listInstanceID.Size = new System.Drawing.Size(226, 35);
            this.listInstanceID.TabIndex = 49;
            this.listInstanceID.UseSelectable = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel6.Location = new System.Drawing.Point(12, 16);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(116, 25);
            this.metroLabel6.TabIndex = 48;
            this.metroLabel6.Text = "ID attribute:";
            // 
            // listClassAttribute
            // 
            this.listClassAttribute.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listClassAttribute.FormattingEnabled = true;
            this.listClassAttribute.ItemHeight = 29;
            this.listClassAttribute.Location = new System.Drawing.Point(551, 16);
            this.listClassAttribute.Name = "listClassAttribute";
            this.listClassAttribute.Size = new System.Drawing.Size(226, 35);
            this.listClassAttribute.TabIndex = 47;
            this.listClassAttribute.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel3.Location = new System.Drawing.Point(406, 16);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(139, 25);
            this.metroLabel3.TabIndex = 45;
            this.metroLabel3.Text = "Class attribute:";
            // 
            // chkDetailsClassification
            // 
            this.chkDetailsClassification.AutoSize = true;
            this.chkDetailsClassification.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.chkDetailsClassification.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.chkDetailsClassification.Location = new System.Drawing.Point(177, 70);
            this.chkDetailsClassification.Name = "chkDetailsClassification";
            this.chkDetailsClassification.Size = new System.Drawing.Size(76, 25);
            this.chkDetailsClassification.TabIndex = 44;
            this.chkDetailsClassification.Text = "details";
            this.chkDetailsClassification.UseSelectable = true;
            // 
            // btCalculate
            // 
            this.btCalculate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCalculate.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btCalculate.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btCalculate.Location = new System.Drawing.Point(12, 65);
            this.btCalculate.Name = "btCalculate";
            this.btCalculate.Size = new System.Drawing.Size(150, 30);
            this.btCalculate.TabIndex = 43;
            this.btCalculate.Text = "Calculate";
            this.btCalculate.UseSelectable = true;
            this.btCalculate.Click += new System.EventHandler(this.btCalculate_Click);
            // 
            // openFile
            // 
            this.openFile.Title = "Open Dataset";
            // 
            // panelKvalue
            // 
            this.panelKvalue.Controls.Add(this.txtKvalue);
            this.panelKvalue.Controls.Add(this.lbKvalue);
            this.panelKvalue.HorizontalScrollbarBarColor = true;
            this.panelKvalue.HorizontalScrollbarHighlightOnWheel = false;
            this.panelKvalue.HorizontalScrollbarSize = 10;
            this.panelKvalue.Location = new System.Drawing.Point(26, 476);
            this.panelKvalue.Name = "panelKvalue";
            this.panelKvalue.Size = new System.Drawing.Size(1086, 71);
            this.panelKvalue.TabIndex = 24;
            this.panelKvalue.VerticalScrollbarBarColor = true;
            this.panelKvalue.VerticalScrollbarHighlightOnWheel = false;
            this.panelKvalue.VerticalScrollbarSize = 10;
            // 
            // txtKvalue
            // 
            // 
            // 
            // 
            this.txtKvalue.CustomButton.Image = null;
            this.txtKvalue.CustomButton.Location = new System.Drawing.Point(24, 2);
            this.txtKvalue.CustomButton.Name = "";
            this.txtKvalue.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtKvalue.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtKvalue.CustomButton.TabIndex = 1;
            this.txtKvalue.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtKvalue.CustomButton.UseSelectable = true;
            this.txtKvalue.CustomButton.Visible = false;
            this.txtKvalue.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtKvalue.Lines = new string[0];
            this.txtKvalue.Location = new System.Drawing.Point(72, 21);
            this.txtKvalue.MaxLength = 32767;
            this.txtKvalue.Name = "txtKvalue";
            this.txtKvalue.PasswordChar = '\0';
            this.txtKvalue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKvalue.SelectedText = "";
            this.txtKvalue.SelectionLength = 0;
            this.txtKvalue.SelectionStart = 0;
            this.txtKvalue.ShortcutsEnabled = true;
            this.txtKvalue.Size = new System.Drawing.Size(52, 30);
            this.txtKvalue.TabIndex = 3;
            this.txtKvalue.UseSelectable = true;
            this.txtKvalue.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtKvalue.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbKvalue
            // 
            this.lbKvalue.AutoSize = true;
            this.lbKvalue.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbKvalue.Location = new System.Drawing.Point(12, 21);
            this.lbKvalue.Name = "lbKvalue";
            this.lbKvalue.Size = new System.Drawing.Size(25, 25);
            this.lbKvalue.TabIndex = 2;
            this.lbKvalue.Text = "K:";
            // 
            // Classification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.panelKvalue);
            this.Controls.Add(this.panelCalculate);
            this.Controls.Add(this.panelDatasets);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.listAlgorithms);
            this.Controls.Add(this.Explore_image);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Classification";
            this.Resizable = false;
            this.Text = "Classification";
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).EndInit();
            this.panelDatasets.ResumeLayout(false);
            this.panelDatasets.PerformLayout();
            this.panelCalculate.ResumeLayout(false);
            this.panelCalculate.PerformLayout();
            this.panelKvalue.ResumeLayout(false);
            this.panelKvalue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroTile btReturn;
        private System.Windows.Forms.PictureBox Explore_image;
        private MetroFramework.Controls.MetroComboBox listAlgorithms;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroPanel panelDatasets;
        private MetroFramework.Controls.MetroButton btViewTraining;
        private MetroFramework.Controls.MetroButton btTrainingExample;
        private MetroFramework.Controls.MetroTextBox txtTrainingDataset;
        private MetroFramework.Controls.MetroButton btSearch1;
        private MetroFramework.Controls.MetroLabel lbTraining;
        private MetroFramework.Controls.MetroButton btViewTest;
        private MetroFramework.Controls.MetroButton btTestExample;
        private MetroFramework.Controls.MetroTextBox txtTestDataset;
        private MetroFramework.Controls.MetroButton btSearch2;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroPanel panelCalculate;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroCheckBox chkDetailsClassification;
        private MetroFramework.Controls.MetroButton btCalculate;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroComboBox listClassAttribute;
        private MetroFramework.Controls.MetroPanel panelKvalue;
        private MetroFramework.Controls.MetroTextBox txtKvalue;
        private MetroFramework.Controls.MetroLabel lbKvalue;
        private MetroFramework.Controls.MetroComboBox listInstanceID;
        private MetroFramework.Controls.MetroLabel metroLabel6;
    }
}
