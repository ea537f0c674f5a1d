namespace TexMiLAB
{
    partial class Clustering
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Clustering));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.Explore_image = new System.Windows.Forms.PictureBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.listAlgorithms = new MetroFramework.Controls.MetroComboBox();
            this.panelDataset = new MetroFramework.Controls.MetroPanel();
            this.btView = new MetroFramework.Controls.MetroButton();
            this.btExample = new MetroFramework.Controls.MetroButton();
            this.txtDataset = new MetroFramework.Controls.MetroTextBox();
            this.btSearch = new MetroFramework.Controls.MetroButton();
            this.lbDataset = new MetroFramework.Controls.MetroLabel();
            this.panelCalculate = new MetroFramework.Controls.MetroPanel();
            this.txtClusters = new MetroFramework.Controls.MetroTextBox();
            this.listInstanceID = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.lbClusters = new MetroFramework.Controls.MetroLabel();
            this.chkDetailsClustering = new MetroFramework.Controls.MetroCheckBox();
            this.btCalculate = new MetroFramework.Controls.MetroButton();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).BeginInit();
            this.panelDataset.SuspendLayout();
            this.panelCalculate.SuspendLayout();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1053, 6);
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
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(284, 105);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(162, 25);
            this.metroLabel1.TabIndex = 23;
            this.metroLabel1.Text = "Select an algorithm:";
            // 
            // listAlgorithms
            // 
            this.listAlgorithms.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listAlgorithms.FormattingEnabled = true;
            this.listAlgorithms.ItemHeight = 29;
            this.listAlgorithms.Location = new System.Drawing.Point(452, 105);
            this.listAlgorithms.Name = "listAlgorithms";
            this.listAlgorithms.Size = new System.Drawing.Size(387, 35);
            this.listAlgorithms.TabIndex = 22;
            this.listAlgorithms.UseSelectable = true;
            this.listAlgorithms.SelectedIndexChanged += new System.EventHandler(this.listAlgorithms_SelectedIndexChanged);
            // 
            // panelDataset
            // 
            this.panelDataset.Controls.Add(this.btView);
            this.panelDataset.Controls.Add(this.btExample);
            this.panelDataset.Controls.Add(this.txtDataset);
            this.panelDataset.Controls.Add(this.btSearch);
            this.panelDataset.Controls.Add(this.lbDataset);
            this.panelDataset.HorizontalScrollbarBarColor = true;
            this.panelDataset.HorizontalScrollbarHighlightOnWheel = false;
            this.panelDataset.HorizontalScrollbarSize = 10;
            this.panelDataset.Location = new System.Drawing.Point(23, 181);
            this.panelDataset.Name = "panelDataset";
            this.panelDataset.Size = new System.Drawing.Size(1089, 127);
            this.panelDataset.TabIndex = 24;
            this.panelDataset.VerticalScrollbarBarColor = true;
            this.panelDataset.VerticalScrollbarHighlightOnWheel = false;
            this.panelDataset.VerticalScrollbarSize = 10;
            this.panelDataset.Visible = false;
            // 
            // btView
            // 
            this.btView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btView.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btView.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btView.Location = new System.Drawing.Point(144, 75);
            this.btView.Name = "btView";
            this.btView.Size = new System.Drawing.Size(75, 30);
            this.btView.TabIndex = 37;
            this.btView.Text = "view";
            this.btView.UseSelectable = true;
            this.btView.Visible = false;
            this.btView.Click += new System.EventHandler(this.btView_Click);
            // 
            // btExample
            // 
            this.btExample.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExample.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btExample.Location = new System.Drawing.Point(989, 28);
            this.btExample.Name = "btExample";
            this.btExample.Size = new System.Drawing.Size(75, 30);
            this.btExample.TabIndex = 36;
            this.btExample.Text = "example";
            this.btExample.UseSelectable = true;
            this.btExample.Click += new System.EventHandler(this.btExample_Click);
            // 
            // txtDataset
            // 
            // 
            // 
            // 
            this.txtDataset.CustomButton.Image = null;
            this.txtDataset.CustomButton.Location = new System.Drawing.Point(730, 2);
            this.txtDataset.CustomButton.Name = "";
            this.txtDataset.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtDataset.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDataset.CustomButton.TabIndex = 1;
            this.txtDataset.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDataset.CustomButton.UseSelectable = true;
            this.txtDataset.CustomButton.Visible = false;
            this.txtDataset.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtDataset.Lines = new string[0];
            this.txtDataset.Location = new System.Drawing.Point(144, 26);
            this.txtDataset.MaxLength = 32767;
            this.txtDataset.Name = "txtDataset";
            this.txtDataset.PasswordChar = '\0';
            this.txtDataset.ReadOnly = true;
            this.txtDataset.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDataset.SelectedText = "";
            this.txtDataset.SelectionLength = 0;
            this.txtDataset.SelectionStart = 0;
            this.txtDataset.ShortcutsEnabled = true;
            this.txtDataset.Size = new System.Drawing.Size(758, 30);
            this.txtDataset.TabIndex = 35;
            this.txtDataset.UseSelectable = true;
            this.txtDataset.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDataset.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearch
            // 
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearch.Location = new System.Drawing.Point(908, 28);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 30);
            this.btSearch.TabIndex = 34;
            this.btSearch.Text = "search";
            this.btSearch.UseSelectable = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // lbDataset
            // 
            this.lbDataset.AutoSize = true;
            this.lbDataset.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbDataset.Location = new System.Drawing.Point(3, 28);
            this.lbDataset.Name = "lbDataset";
            this.lbDataset.Size = new System.Drawing.Size(72, 25);
            this.lbDataset.TabIndex = 33;
            this.lbDataset.Text = "Dataset:";
            // 
            // panelCalculate
            // 
            this.panelCalculate.Controls.Add(this.txtClusters);
            this.panelCalculate.Controls.Add(this.listInstanceID);
            this.panelCalculate.Controls.Add(this.metroLabel6);
            this.panelCalculate.Controls.Add(this.lbClusters);
            this.panelCalculate.Controls.Add(this.chkDetailsClustering);
            this.panelCalculate.Controls.Add(this.btCalculate);
            this.panelCalculate.HorizontalScrollbarBarColor = true;
            this.panelCalculate.HorizontalScrollbarHighlightOnWheel = false;
            this.panelCalculate.HorizontalScrollbarSize = 10;
            this.panelCalculate.Location = new System.Drawing.Point(26, 605);
            this.panelCalculate.Name = "panelCalculate";
            this.panelCalculate.Size = new System.Drawing.Size(1086, 115);
            this.panelCalculate.TabIndex = 25;
            this.panelCalculate.VerticalScrollbarBarColor = true;
            this.panelCalculate.VerticalScrollbarHighlightOnWheel = false;
            this.panelCalculate.VerticalScrollbarSize = 10;
            this.panelCalculate.Visible = false;
            // 
            // txtClusters
            // 
            // 
            // 
            // 
            this.txtClusters.CustomButton.Image = null;
            this.txtClusters.CustomButton.Location = new System.Drawing.Point(28, 2);
            this.txtClusters.CustomButton.Name = "";
            this.txtClusters.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtClusters.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtClusters.CustomButton.TabIndex = 1;
            this.txtClusters.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtClusters.CustomButton.UseSelectable = true;
            this.txtClusters.CustomButton.Visible = false;
            this.txtClusters.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtClusters.Lines = new string[0];
            this.txtClusters.Location = new System.Drawing.Point(547, 16);
            this.txtClusters.MaxLength = 32767;
            this.txtClusters.Name = "txtClusters";
            this.txtClusters.PasswordChar = '\0';
            this.txtClusters.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtClusters.SelectedText = "";
            this.txtClusters.SelectionLength = 0;
            this.txtClusters.SelectionStart = 0;
            this.txtClusters.ShortcutsEnabled = true;
            this.txtClusters.Size = new System.Drawing.Size(56, 30);
            this.txtClusters.TabIndex = 50;
            this.txtClusters.UseSelectable = true;
            this.txtClusters.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtClusters.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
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
            // lbClusters
            // 
            this.lbClusters.AutoSize = true;
            this.lbClusters.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbClusters.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lbClusters.Location = new System.Drawing.Point(398, 16);
            this.lbClusters.Name = "lbClusters";
            this.lbClusters.Size = new System.Drawing.Size(148, 25);
            this.lbClusters.TabIndex = 45;
            this.lbClusters.Text = "Cluster number:";
            // 
            // chkDetailsClustering
            // 
            this.chkDetailsClustering.AutoSize = true;
            this.chkDetailsClustering.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.chkDetailsClustering.FontWeight = MetroFramework.MetroCheckBoxWeight.Light;
            this.chkDetailsClustering.Location = new System.Drawing.Point(177, 70);
            this.chkDetailsClustering.Name = "chkDetailsClustering";
            this.chkDetailsClustering.Size = new System.Drawing.Size(76, 25);
            this.chkDetailsClustering.TabIndex = 44;
            this.chkDetailsClustering.Text = "details";
            this.chkDetailsClustering.UseSelectable = true;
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
            this.openFile.FileName = "openFileDialog1";
            // 
            // Clustering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.panelCalculate);
            this.Controls.Add(this.panelDataset);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.listAlgorithms);
            this.Controls.Add(this.Explore_image);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Clustering";
            this.Resizable = false;
            this.Text = "Clustering";
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).EndInit();
            this.panelDataset.ResumeLayout(false);
            this.panelDataset.PerformLayout();
            this.panelCalculate.ResumeLayout(false);
            this.panelCalculate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroTile btReturn;
        private System.Windows.Forms.PictureBox Explore_image;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroComboBox listAlgorithms;
        private MetroFramework.Controls.MetroPanel panelDataset;
        private MetroFramework.Controls.MetroButton btView;
        private MetroFramework.Controls.MetroButton btExample;
        private MetroFramework.Controls.MetroTextBox txtDataset;
        private MetroFramework.Controls.MetroButton btSearch;
        private MetroFramework.Controls.MetroLabel lbDataset;
        private MetroFramework.Controls.MetroPanel panelCalculate;
        private MetroFramework.Controls.MetroComboBox listInstanceID;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel lbClusters;
        private MetroFramework.Controls.MetroCheckBox chkDetailsClustering;
        private MetroFramework.Controls.MetroButton btCalculate;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroTextBox txtClusters;
    }
}
