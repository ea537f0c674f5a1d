namespace TexMiLAB
{
    partial class DataPreprocessingMain
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataPreprocessingMain));
            this.btExit = new MetroFramework.Controls.MetroTile();
            this.tileFileConversion = new MetroFramework.Controls.MetroTile();
            this.tileDatasetConversion = new MetroFramework.Controls.MetroTile();
            this.tileTextModification = new MetroFramework.Controls.MetroTile();
            this.tileNLP = new MetroFramework.Controls.MetroTile();
            this.SuspendLayout();
            // 
            // btExit
            // 
            this.btExit.ActiveControl = null;
            this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExit.Location = new System.Drawing.Point(191, 5);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(82, 70);
            this.btExit.Style = MetroFramework.MetroColorStyle.White;
            this.btExit.TabIndex = 11;
            this.btExit.TabStop = false;
            this.btExit.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btExit.TileImage = ((System.Drawing.Image)(resources.GetObject("btExit.TileImage")));
            this.btExit.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExit.UseSelectable = true;
            this.btExit.UseTileImage = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // tileFileConversion
            // 
            this.tileFileConversion.ActiveControl = null;
            this.tileFileConversion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileFileConversion.Location = new System.Drawing.Point(23, 144);
            this.tileFileConversion.Name = "tileFileConversion";
            this.tileFileConversion.Size = new System.Drawing.Size(233, 111);
            this.tileFileConversion.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileFileConversion.TabIndex = 12;
            this.tileFileConversion.Text = "File Conversion";
            this.tileFileConversion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileFileConversion.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileFileConversion.TileImage = ((System.Drawing.Image)(resources.GetObject("tileFileConversion.TileImage")));
            this.tileFileConversion.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileFileConversion.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileFileConversion.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileFileConversion.UseSelectable = true;
            this.tileFileConversion.UseStyleColors = true;
            this.tileFileConversion.UseTileImage = true;
            this.tileFileConversion.Click += new System.EventHandler(this.tileFileConversion_Click);
            // 
            // tileDatasetConversion
            // 
            this.tileDatasetConversion.ActiveControl = null;
            this.tileDatasetConversion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDatasetConversion.Location = new System.Drawing.Point(23, 286);
            this.tileDatasetConversion.Name = "tileDatasetConversion";
            this.tileDatasetConversion.Size = new System.Drawing.Size(233, 111);
            this.tileDatasetConversion.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDatasetConversion.TabIndex = 13;
            this.tileDatasetConversion.Text = "Dataset Conversion";
            this.tileDatasetConversion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDatasetConversion.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDatasetConversion.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDatasetConversion.TileImage")));
            this.tileDatasetConversion.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDatasetConversion.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDatasetConversion.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDatasetConversion.UseSelectable = true;
            this.tileDatasetConversion.UseStyleColors = true;
            this.tileDatasetConversion.UseTileImage = true;
            this.tileDatasetConversion.Click += new System.EventHandler(this.tileDatasetConversion_Click);
            // 
            // tileTextModification
            // 
            this.tileTextModification.ActiveControl = null;
            this.tileTextModification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileTextModification.Location = new System.Drawing.Point(23, 426);
            this.tileTextModification.Name = "tileTextModification";
            this.tileTextModification.Size = new System.Drawing.Size(233, 111);
            this.tileTextModification.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileTextModification.TabIndex = 14;
            this.tileTextModification.Text = "Text Modification";
            this.tileTextModification.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileTextModification.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileTextModification.TileImage = ((System.Drawing.Image)(resources.GetObject("tileTextModification.TileImage")));
            this.tileTextModification.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileTextModification.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileTextModification.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileTextModification.UseSelectable = true;
            this.tileTextModification.UseStyleColors = true;
            this.tileTextModification.UseTileImage = true;
            this.tileTextModification.Click += new System.EventHandler(this.tileTextModification_Click);
            // 
            // tileNLP
            // 
            this.tileNLP.ActiveControl = null;
            this.tileNLP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileNLP.Location = new System.Drawing.Point(23, 567);
            this.tileNLP.Name = "tileNLP";
            this.tileNLP.Size = new System.Drawing.Size(233, 111);
            this.tileNLP.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileNLP.TabIndex = 15;
            this.tileNLP.Text = "Text Analytics and NLP";
            this.tileNLP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileNLP.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileNLP.TileImage = ((System.Drawing.Image)(resources.GetObject("tileNLP.TileImage")));
            this.tileNLP.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileNLP.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileNLP.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileNLP.UseSelectable = true;
            this.tileNLP.UseStyleColors = true;
            this.tileNLP.UseTileImage = true;
            this.tileNLP.Click += new System.EventHandler(this.tileNLP_Click);
            // 
            // DataPreprocessingMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(274, 701);
            this.Controls.Add(this.tileNLP);
            this.Controls.Add(this.tileTextModification);
            this.Controls.Add(this.tileDatasetConversion);
            this.Controls.Add(this.tileFileConversion);
            this.Controls.Add(this.btExit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataPreprocessingMain";
            this.Resizable = false;
            this.Text = "Pre-processing";
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTile btExit;
        private MetroFramework.Controls.MetroTile tileFileConversion;
        private MetroFramework.Controls.MetroTile tileDatasetConversion;
        private MetroFramework.Controls.MetroTile tileTextModification;
        private MetroFramework.Controls.MetroTile tileNLP;
    }
}
