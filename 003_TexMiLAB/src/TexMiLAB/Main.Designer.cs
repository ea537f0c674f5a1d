namespace TexMiLAB
{
    partial class Main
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btExit = new MetroFramework.Controls.MetroTile();
            this.tileCredits = new MetroFramework.Controls.MetroTile();
            this.tileProjectFolder = new MetroFramework.Controls.MetroTile();
            this.TabPanel = new MetroFramework.Controls.MetroTabControl();
            this.tabCorpus = new System.Windows.Forms.TabPage();
            this.tileDataAnnotation = new MetroFramework.Controls.MetroTile();
            this.tileDiscourseAnalysis = new MetroFramework.Controls.MetroTile();
            this.tileDataCompilation = new MetroFramework.Controls.MetroTile();
            this.tileDataPreprocessing = new MetroFramework.Controls.MetroTile();
            this.tileDataProcessing = new MetroFramework.Controls.MetroTile();
            this.tileDatasetExploration = new MetroFramework.Controls.MetroTile();
            this.tabStatistics = new System.Windows.Forms.TabPage();
            this.tileStatistics = new MetroFramework.Controls.MetroTile();
            this.tabMining = new System.Windows.Forms.TabPage();
            this.tileTransferLearning = new MetroFramework.Controls.MetroTile();
            this.tileNeuralNetworks = new MetroFramework.Controls.MetroTile();
            this.tileClustering = new MetroFramework.Controls.MetroTile();
            this.tileClassification = new MetroFramework.Controls.MetroTile();
            this.tabEvaluation = new System.Windows.Forms.TabPage();
            this.tileDataVisualization = new MetroFramework.Controls.MetroTile();
            this.tileEvaluation = new MetroFramework.Controls.MetroTile();
            this.tabScripting = new System.Windows.Forms.TabPage();
            this.tileCSharpScript = new MetroFramework.Controls.MetroTile();
            this.txtProjectFolder = new MetroFramework.Controls.MetroTextBox();
            this.txtResourcesPath = new MetroFramework.Controls.MetroTextBox();
            this.tilePlugins = new MetroFramework.Controls.MetroTile();
            this.TabPanel.SuspendLayout();
            this.tabCorpus.SuspendLayout();
            this.tabStatistics.SuspendLayout();
            this.tabMining.SuspendLayout();
            this.tabEvaluation.SuspendLayout();
            this.tabScripting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btExit
            // 
            this.btExit.ActiveControl = null;
            this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExit.Location = new System.Drawing.Point(1277, 6);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(82, 70);
            this.btExit.Style = MetroFramework.MetroColorStyle.Black;
            this.btExit.TabIndex = 8;
            this.btExit.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.btExit.TileImage = ((System.Drawing.Image)(resources.GetObject("btExit.TileImage")));
            this.btExit.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExit.UseSelectable = true;
            this.btExit.UseTileImage = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // tileCredits
            // 
            this.tileCredits.ActiveControl = null;
            this.tileCredits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileCredits.Location = new System.Drawing.Point(1100, 101);
            this.tileCredits.Name = "tileCredits";
            this.tileCredits.Size = new System.Drawing.Size(233, 111);
            this.tileCredits.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileCredits.TabIndex = 9;
            this.tileCredits.Text = "Credits";
            this.tileCredits.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileCredits.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileCredits.TileImage = ((System.Drawing.Image)(resources.GetObject("tileCredits.TileImage")));
            this.tileCredits.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileCredits.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileCredits.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileCredits.UseSelectable = true;
            this.tileCredits.UseStyleColors = true;
            this.tileCredits.UseTileImage = true;
            this.tileCredits.Click += new System.EventHandler(this.tileCredits_Click);
            // 
            // tileProjectFolder
            // 
            this.tileProjectFolder.ActiveControl = null;
            this.tileProjectFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileProjectFolder.Location = new System.Drawing.Point(42, 101);
            this.tileProjectFolder.Name = "tileProjectFolder";
            this.tileProjectFolder.Size = new System.Drawing.Size(233, 111);
            this.tileProjectFolder.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileProjectFolder.TabIndex = 19;
            this.tileProjectFolder.Text = "Project Folder";
            this.tileProjectFolder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileProjectFolder.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileProjectFolder.TileImage = ((System.Drawing.Image)(resources.GetObject("tileProjectFolder.TileImage")));
            this.tileProjectFolder.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileProjectFolder.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileProjectFolder.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileProjectFolder.UseSelectable = true;
            this.tileProjectFolder.UseStyleColors = true;
            this.tileProjectFolder.UseTileImage = true;
            this.tileProjectFolder.Click += new System.EventHandler(this.tileProjectFolder_Click);
            // 
            // TabPanel
            // 
            this.TabPanel.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.TabPanel.Controls.Add(this.tabCorpus);
            this.TabPanel.Controls.Add(this.tabStatistics);
            this.TabPanel.Controls.Add(this.tabMining);
            this.TabPanel.Controls.Add(this.tabEvaluation);
            this.TabPanel.Controls.Add(this.tabScripting);
            this.TabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.TabPanel.FontWeight = MetroFramework.MetroTabControlWeight.Bold;
            this.TabPanel.ItemSize = new System.Drawing.Size(250, 43);
            this.TabPanel.Location = new System.Drawing.Point(42, 338);
            this.TabPanel.Multiline = true;
            this.TabPanel.Name = "TabPanel";
            this.TabPanel.SelectedIndex = 0;
            this.TabPanel.Size = new System.Drawing.Size(1291, 370);
            this.TabPanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TabPanel.TabIndex = 22;
            this.TabPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TabPanel.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.TabPanel.UseSelectable = true;
            // 
            // tabCorpus
            // 
            this.tabCorpus.BackColor = System.Drawing.Color.Silver;
            this.tabCorpus.Controls.Add(this.tileDataAnnotation);
            this.tabCorpus.Controls.Add(this.tileDiscourseAnalysis);
            this.tabCorpus.Controls.Add(this.tileDataCompilation);
            this.tabCorpus.Controls.Add(this.tileDataPreprocessing);
            this.tabCorpus.Controls.Add(this.tileDataProcessing);
            this.tabCorpus.Controls.Add(this.tileDatasetExploration);
            this.tabCorpus.Location = new System.Drawing.Point(4, 47);
            this.tabCorpus.Name = "tabCorpus";
            this.tabCorpus.Size = new System.Drawing.Size(1283, 319);
            this.tabCorpus.TabIndex = 0;
            this.tabCorpus.Text = "CORPUS";
            // 
            // tileDataAnnotation
            // 
            this.tileDataAnnotation.ActiveControl = null;
            this.tileDataAnnotation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDataAnnotation.Location = new System.Drawing.Point(25, 175);
            this.tileDataAnnotation.Name = "tileDataAnnotation";
            this.tileDataAnnotation.Size = new System.Drawing.Size(233, 111);
            this.tileDataAnnotation.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDataAnnotation.TabIndex = 19;
            this.tileDataAnnotation.Text = "Data Annotation";
            this.tileDataAnnotation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDataAnnotation.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDataAnnotation.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDataAnnotation.TileImage")));
            this.tileDataAnnotation.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDataAnnotation.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDataAnnotation.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDataAnnotation.UseSelectable = true;
            this.tileDataAnnotation.UseStyleColors = true;
            this.tileDataAnnotation.UseTileImage = true;
            this.tileDataAnnotation.Click += new System.EventHandler(this.tileDataAnnotation_Click);
            // 
            // tileDiscourseAnalysis
            // 
            this.tileDiscourseAnalysis.ActiveControl = null;
            this.tileDiscourseAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDiscourseAnalysis.Location = new System.Drawing.Point(350, 175);
            this.tileDiscourseAnalysis.Name = "tileDiscourseAnalysis";
            this.tileDiscourseAnalysis.Size = new System.Drawing.Size(233, 111);
            this.tileDiscourseAnalysis.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDiscourseAnalysis.TabIndex = 18;
            this.tileDiscourseAnalysis.Text = "Discourse Analysis";
            this.tileDiscourseAnalysis.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDiscourseAnalysis.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDiscourseAnalysis.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDiscourseAnalysis.TileImage")));
            this.tileDiscourseAnalysis.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDiscourseAnalysis.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDiscourseAnalysis.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDiscourseAnalysis.UseSelectable = true;
            this.tileDiscourseAnalysis.UseStyleColors = true;
            this.tileDiscourseAnalysis.UseTileImage = true;
            this.tileDiscourseAnalysis.Click += new System.EventHandler(this.tileDiscourseAnalysis_Click);
            // 
            // tileDataCompilation
            // 
            this.tileDataCompilation.ActiveControl = null;
            this.tileDataCompilation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDataCompilation.Location = new System.Drawing.Point(25, 30);
            this.tileDataCompilation.Name = "tileDataCompilation";
            this.tileDataCompilation.Size = new System.Drawing.Size(233, 111);
            this.tileDataCompilation.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDataCompilation.TabIndex = 17;
            this.tileDataCompilation.Text = "Data Compilation";
            this.tileDataCompilation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDataCompilation.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDataCompilation.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDataCompilation.TileImage")));
            this.tileDataCompilation.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDataCompilation.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDataCompilation.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDataCompilation.UseSelectable = true;
            this.tileDataCompilation.UseStyleColors = true;
            this.tileDataCompilation.UseTileImage = true;
            this.tileDataCompilation.Click += new System.EventHandler(this.tileDataCompilation_Click);
            // 
            // tileDataPreprocessing
            // 
            this.tileDataPreprocessing.ActiveControl = null;
            this.tileDataPreprocessing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDataPreprocessing.Location = new System.Drawing.Point(350, 30);
            this.tileDataPreprocessing.Name = "tileDataPreprocessing";
            this.tileDataPreprocessing.Size = new System.Drawing.Size(233, 111);
            this.tileDataPreprocessing.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDataPreprocessing.TabIndex = 16;
            this.tileDataPreprocessing.Text = "Data Pre-processing";
            this.tileDataPreprocessing.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDataPreprocessing.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDataPreprocessing.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDataPreprocessing.TileImage")));
            this.tileDataPreprocessing.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDataPreprocessing.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDataPreprocessing.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDataPreprocessing.UseSelectable = true;
            this.tileDataPreprocessing.UseStyleColors = true;
            this.tileDataPreprocessing.UseTileImage = true;
            this.tileDataPreprocessing.Click += new System.EventHandler(this.tileDataPreprocessing_Click);
            // 
            // tileDataProcessing
            // 
            this.tileDataProcessing.ActiveControl = null;
            this.tileDataProcessing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDataProcessing.Location = new System.Drawing.Point(680, 30);
            this.tileDataProcessing.Name = "tileDataProcessing";
            this.tileDataProcessing.Size = new System.Drawing.Size(233, 111);
            this.tileDataProcessing.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDataProcessing.TabIndex = 15;
            this.tileDataProcessing.Text = "Data Processing";
            this.tileDataProcessing.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDataProcessing.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDataProcessing.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDataProcessing.TileImage")));
            this.tileDataProcessing.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDataProcessing.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDataProcessing.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDataProcessing.UseSelectable = true;
            this.tileDataProcessing.UseStyleColors = true;
            this.tileDataProcessing.UseTileImage = true;
            this.tileDataProcessing.Click += new System.EventHandler(this.tileDataProcessing_Click);
            // 
            // tileDatasetExploration
            // 
            this.tileDatasetExploration.ActiveControl = null;
            this.tileDatasetExploration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDatasetExploration.Location = new System.Drawing.Point(1010, 30);
            this.tileDatasetExploration.Name = "tileDatasetExploration";
            this.tileDatasetExploration.Size = new System.Drawing.Size(233, 111);
            this.tileDatasetExploration.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDatasetExploration.TabIndex = 14;
            this.tileDatasetExploration.Text = "Dataset Exploration";
            this.tileDatasetExploration.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDatasetExploration.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDatasetExploration.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDatasetExploration.TileImage")));
            this.tileDatasetExploration.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDatasetExploration.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDatasetExploration.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDatasetExploration.UseSelectable = true;
            this.tileDatasetExploration.UseStyleColors = true;
            this.tileDatasetExploration.UseTileImage = true;
            this.tileDatasetExploration.Click += new System.EventHandler(this.tileDatasetExploration_Click);
            // 
            // tabStatistics
            // 
            this.tabStatistics.BackColor = System.Drawing.Color.Silver;
            this.tabStatistics.Controls.Add(this.tileStatistics);
            this.tabStatistics.Location = new System.Drawing.Point(4, 47);
            this.tabStatistics.Name = "tabStatistics";
            this.tabStatistics.Size = new System.Drawing.Size(1283, 319);
            this.tabStatistics.TabIndex = 1;
            this.tabStatistics.Text = "STATISTICS";
            // 
            // tileStatistics
            // 
            this.tileStatistics.ActiveControl = null;
            this.tileStatistics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileStatistics.Location = new System.Drawing.Point(525, 100);
            this.tileStatistics.Name = "tileStatistics";
            this.tileStatistics.Size = new System.Drawing.Size(233, 111);
            this.tileStatistics.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileStatistics.TabIndex = 15;
            this.tileStatistics.Text = "Statistics";
            this.tileStatistics.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileStatistics.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileStatistics.TileImage = ((System.Drawing.Image)(resources.GetObject("tileStatistics.TileImage")));
            this.tileStatistics.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileStatistics.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileStatistics.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileStatistics.UseSelectable = true;
            this.tileStatistics.UseStyleColors = true;
            this.tileStatistics.UseTileImage = true;
            this.tileStatistics.Click += new System.EventHandler(this.tileStatistics_Click);
            // 
            // tabMining
            // 
            this.tabMining.BackColor = System.Drawing.Color.Silver;
            this.tabMining.Controls.Add(this.tileTransferLearning);
            this.tabMining.Controls.Add(this.tileNeuralNetworks);
            this.tabMining.Controls.Add(this.tileClustering);
            this.tabMining.Controls.Add(this.tileClassification);
            this.tabMining.Location = new System.Drawing.Point(4, 47);
            this.tabMining.Name = "tabMining";
            this.tabMining.Size = new System.Drawing.Size(1283, 319);
            this.tabMining.TabIndex = 2;
            this.tabMining.Text = "MINING";
            // 
            // tileTransferLearning
            // 
            this.tileTransferLearning.ActiveControl = null;
            this.tileTransferLearning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileTransferLearning.Location = new System.Drawing.Point(1010, 100);
            this.tileTransferLearning.Name = "tileTransferLearning";
            this.tileTransferLearning.Size = new System.Drawing.Size(233, 111);
            this.tileTransferLearning.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileTransferLearning.TabIndex = 19;
            this.tileTransferLearning.Text = "Transfer Learning";
            this.tileTransferLearning.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileTransferLearning.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileTransferLearning.TileImage = ((System.Drawing.Image)(resources.GetObject("tileTransferLearning.TileImage")));
            this.tileTransferLearning.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileTransferLearning.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileTransferLearning.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileTransferLearning.UseSelectable = true;
            this.tileTransferLearning.UseStyleColors = true;
            this.tileTransferLearning.UseTileImage = true;
            this.tileTransferLearning.Click += new System.EventHandler(this.tileTransferLearning_Click);
            // 
            // tileNeuralNetworks
            // 
            this.tileNeuralNetworks.ActiveControl = null;
            this.tileNeuralNetworks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileNeuralNetworks.Location = new System.Drawing.Point(680, 100);
            this.tileNeuralNetworks.Name = "tileNeuralNetworks";
            this.tileNeuralNetworks.Size = new System.Drawing.Size(233, 111);
            this.tileNeuralNetworks.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileNeuralNetworks.TabIndex = 18;
            this.tileNeuralNetworks.Text = "Neural Networks";
            this.tileNeuralNetworks.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileNeuralNetworks.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileNeuralNetworks.TileImage = ((System.Drawing.Image)(resources.GetObject("tileNeuralNetworks.TileImage")));
            this.tileNeuralNetworks.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileNeuralNetworks.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileNeuralNetworks.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileNeuralNetworks.UseSelectable = true;
            this.tileNeuralNetworks.UseStyleColors = true;
            this.tileNeuralNetworks.UseTileImage = true;
            this.tileNeuralNetworks.Click += new System.EventHandler(this.tileNeuralNetworks_Click);
            // 
            // tileClustering
            // 
            this.tileClustering.ActiveControl = null;
            this.tileClustering.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileClustering.Location = new System.Drawing.Point(350, 100);
            this.tileClustering.Name = "tileClustering";
            this.tileClustering.Size = new System.Drawing.Size(233, 111);
            this.tileClustering.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileClustering.TabIndex = 17;
            this.tileClustering.Text = "Clustering";
            this.tileClustering.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileClustering.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileClustering.TileImage = ((System.Drawing.Image)(resources.GetObject("tileClustering.TileImage")));
            this.tileClustering.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileClustering.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileClustering.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileClustering.UseSelectable = true;
            this.tileClustering.UseStyleColors = true;
            this.tileClustering.UseTileImage = true;
            this.tileClustering.Click += new System.EventHandler(this.tileClustering_Click);
            // 
            // tileClassification
            // 
            this.tileClassification.ActiveControl = null;
            this.tileClassification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileClassification.Location = new System.Drawing.Point(25, 100);
            this.tileClassification.Name = "tileClassification";
            this.tileClassification.Size = new System.Drawing.Size(233, 111);
            this.tileClassification.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileClassification.TabIndex = 16;
            this.tileClassification.Text = "Classification";
            this.tileClassification.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileClassification.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileClassification.TileImage = ((System.Drawing.Image)(resources.GetObject("tileClassification.TileImage")));
            this.tileClassification.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileClassification.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileClassification.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileClassification.UseSelectable = true;
            this.tileClassification.UseStyleColors = true;
            this.tileClassification.UseTileImage = true;
            this.tileClassification.Click += new System.EventHandler(this.tileClassification_Click);
            // 
            // tabEvaluation
            // 
            this.tabEvaluation.BackColor = System.Drawing.Color.Silver;
            this.tabEvaluation.Controls.Add(this.tileDataVisualization);
            this.tabEvaluation.Controls.Add(this.tileEvaluation);
            this.tabEvaluation.Location = new System.Drawing.Point(4, 47);
            this.tabEvaluation.Name = "tabEvaluation";
            this.tabEvaluation.Size = new System.Drawing.Size(1283, 319);
            this.tabEvaluation.TabIndex = 3;
            this.tabEvaluation.Text = "EVALUATION";
            // 
            // tileDataVisualization
            // 
            this.tileDataVisualization.ActiveControl = null;
            this.tileDataVisualization.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDataVisualization.Location = new System.Drawing.Point(680, 100);
            this.tileDataVisualization.Name = "tileDataVisualization";
            this.tileDataVisualization.Size = new System.Drawing.Size(233, 111);
            this.tileDataVisualization.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDataVisualization.TabIndex = 19;
            this.tileDataVisualization.Text = "Data Visualization";
            this.tileDataVisualization.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDataVisualization.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDataVisualization.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDataVisualization.TileImage")));
            this.tileDataVisualization.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDataVisualization.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDataVisualization.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDataVisualization.UseSelectable = true;
            this.tileDataVisualization.UseStyleColors = true;
            this.tileDataVisualization.UseTileImage = true;
            this.tileDataVisualization.Click += new System.EventHandler(this.tileDataVisualization_Click);
            // 
            // tileEvaluation
            // 
            this.tileEvaluation.ActiveControl = null;
            this.tileEvaluation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileEvaluation.Location = new System.Drawing.Point(350, 100);
            this.tileEvaluation.Name = "tileEvaluation";
            this.tileEvaluation.Size = new System.Drawing.Size(233, 111);
            this.tileEvaluation.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileEvaluation.TabIndex = 18;
            this.tileEvaluation.Text = "Evaluation";
            this.tileEvaluation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileEvaluation.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileEvaluation.TileImage = ((System.Drawing.Image)(resources.GetObject("tileEvaluation.TileImage")));
            this.tileEvaluation.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileEvaluation.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileEvaluation.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileEvaluation.UseSelectable = true;
            this.tileEvaluation.UseStyleColors = true;
            this.tileEvaluation.UseTileImage = true;
            this.tileEvaluation.Click += new System.EventHandler(this.tileEvaluation_Click);
            // 
            // tabScripting
            // 
            this.tabScripting.BackColor = System.Drawing.Color.Silver;
            this.tabScripting.Controls.Add(this.tileCSharpScript);
            this.tabScripting.Location = new System.Drawing.Point(4, 47);
            this.tabScripting.Name = "tabScripting";
            this.tabScripting.Size = new System.Drawing.Size(1283, 319);
            this.tabScripting.TabIndex = 4;
            this.tabScripting.Text = "SCRIPTING";
            // 
            // tileCSharpScript
            // 
            this.tileCSharpScript.ActiveControl = null;
            this.tileCSharpScript.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileCSharpScript.Location = new System.Drawing.Point(525, 100);
            this.tileCSharpScript.Name = "tileCSharpScript";
            this.tileCSharpScript.Size = new System.Drawing.Size(233, 111);
            this.tileCSharpScript.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileCSharpScript.TabIndex = 21;
            this.tileCSharpScript.Text = "C# Scripting";
            this.tileCSharpScript.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileCSharpScript.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileCSharpScript.TileImage = ((System.Drawing.Image)(resources.GetObject("tileCSharpScript.TileImage")));
            this.tileCSharpScript.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileCSharpScript.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileCSharpScript.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileCSharpScript.UseSelectable = true;
            this.tileCSharpScript.UseStyleColors = true;
            this.tileCSharpScript.UseTileImage = true;
            this.tileCSharpScript.Click += new System.EventHandler(this.tileCSharpScript_Click);
            // 
            // txtProjectFolder
            // 
            // 
            // 
            // 
            this.txtProjectFolder.CustomButton.Image = null;
            this.txtProjectFolder.CustomButton.Location = new System.Drawing.Point(1263, 2);
            this.txtProjectFolder.CustomButton.Name = "";
            this.txtProjectFolder.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtProjectFolder.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProjectFolder.CustomButton.TabIndex = 1;
            this.txtProjectFolder.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProjectFolder.CustomButton.UseSelectable = true;
            this.txtProjectFolder.CustomButton.Visible = false;
            this.txtProjectFolder.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtProjectFolder.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtProjectFolder.Lines = new string[] {
        "Project Folder:"};
            this.txtProjectFolder.Location = new System.Drawing.Point(42, 237);
            this.txtProjectFolder.MaxLength = 32767;
            this.txtProjectFolder.Name = "txtProjectFolder";
            this.txtProjectFolder.PasswordChar = '\0';
            this.txtProjectFolder.ReadOnly = true;
            this.txtProjectFolder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProjectFolder.SelectedText = "";
            this.txtProjectFolder.SelectionLength = 0;
            this.txtProjectFolder.SelectionStart = 0;
            this.txtProjectFolder.ShortcutsEnabled = true;
            this.txtProjectFolder.Size = new System.Drawing.Size(1291, 30);
            this.txtProjectFolder.TabIndex = 23;
            this.txtProjectFolder.TabStop = false;
            this.txtProjectFolder.Text = "Project Folder:";
            this.txtProjectFolder.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtProjectFolder.UseSelectable = true;
            this.txtProjectFolder.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtProjectFolder.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtResourcesPath
            // 
            // 
            // 
            // 
            this.txtResourcesPath.CustomButton.Image = null;
            this.txtResourcesPath.CustomButton.Location = new System.Drawing.Point(1263, 2);
            this.txtResourcesPath.CustomButton.Name = "";
            this.txtResourcesPath.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtResourcesPath.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtResourcesPath.CustomButton.TabIndex = 1;
            this.txtResourcesPath.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtResourcesPath.CustomButton.UseSelectable = true;
            this.txtResourcesPath.CustomButton.Visible = false;
            this.txtResourcesPath.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtResourcesPath.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtResourcesPath.Lines = new string[] {
        "Resources Path:"};
            this.txtResourcesPath.Location = new System.Drawing.Point(42, 273);
            this.txtResourcesPath.MaxLength = 32767;
            this.txtResourcesPath.Name = "txtResourcesPath";
            this.txtResourcesPath.PasswordChar = '\0';
            this.txtResourcesPath.ReadOnly = true;
            this.txtResourcesPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtResourcesPath.SelectedText = "";
            this.txtResourcesPath.SelectionLength = 0;
            this.txtResourcesPath.SelectionStart = 0;
            this.txtResourcesPath.ShortcutsEnabled = true;
            this.txtResourcesPath.Size = new System.Drawing.Size(1291, 30);
            this.txtResourcesPath.TabIndex = 24;
            this.txtResourcesPath.TabStop = false;
            this.txtResourcesPath.Text = "Resources Path:";
            this.txtResourcesPath.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.txtResourcesPath.UseSelectable = true;
            this.txtResourcesPath.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtResourcesPath.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // tilePlugins
            // 
            this.tilePlugins.ActiveControl = null;
            this.tilePlugins.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tilePlugins.Location = new System.Drawing.Point(828, 101);
            this.tilePlugins.Name = "tilePlugins";
            this.tilePlugins.Size = new System.Drawing.Size(233, 111);
            this.tilePlugins.Style = MetroFramework.MetroColorStyle.Silver;
            this.tilePlugins.TabIndex = 25;
            this.tilePlugins.Text = "Plugins Admin";
            this.tilePlugins.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tilePlugins.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tilePlugins.TileImage = ((System.Drawing.Image)(resources.GetObject("tilePlugins.TileImage")));
            this.tilePlugins.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tilePlugins.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tilePlugins.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tilePlugins.UseSelectable = true;
            this.tilePlugins.UseStyleColors = true;
            this.tilePlugins.UseTileImage = true;
            this.tilePlugins.Click += new System.EventHandler(this.tilePlugins_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1360, 740);
            this.Controls.Add(this.tilePlugins);
            this.Controls.Add(this.txtResourcesPath);
            this.Controls.Add(this.txtProjectFolder);
            this.Controls.Add(this.TabPanel);
            this.Controls.Add(this.tileProjectFolder);
            this.Controls.Add(this.tileCredits);
            this.Controls.Add(this.btExit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main";
            this.Resizable = false;
            this.Style = MetroFramework.MetroColorStyle.Green;
            this.Text = "TexMiLAB (Text Mining Laboratory) - Author: Jane Roe";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.TabPanel.ResumeLayout(false);
            this.tabCorpus.ResumeLayout(false);
            this.tabStatistics.ResumeLayout(false);
            this.tabMining.ResumeLayout(false);
            this.tabEvaluation.ResumeLayout(false);
            this.tabScripting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTile btExit;
        private MetroFramework.Controls.MetroTile tileCredits;
        private MetroFramework.Controls.MetroTile tileProjectFolder;
        private MetroFramework.Controls.MetroTabControl TabPanel;
        private System.Windows.Forms.TabPage tabCorpus;
        private MetroFramework.Controls.MetroTile tileDataPreprocessing;
        private MetroFramework.Controls.MetroTile tileDataProcessing;
        private MetroFramework.Controls.MetroTile tileDatasetExploration;
        private System.Windows.Forms.TabPage tabStatistics;
        private MetroFramework.Controls.MetroTile tileStatistics;
        private System.Windows.Forms.TabPage tabMining;
        private MetroFramework.Controls.MetroTile tileNeuralNetworks;
        private MetroFramework.Controls.MetroTile tileClustering;
        private MetroFramework.Controls.MetroTile tileClassification;
        private System.Windows.Forms.TabPage tabEvaluation;
        private System.Windows.Forms.TabPage tabScripting;
        private MetroFramework.Controls.MetroTile tileEvaluation;
        private MetroFramework.Controls.MetroTile tileCSharpScript;
        private MetroFramework.Controls.MetroTile tileDataCompilation;
        private MetroFramework.Controls.MetroTile tileTransferLearning;
        private MetroFramework.Controls.MetroTextBox txtProjectFolder;
        private MetroFramework.Controls.MetroTextBox txtResourcesPath;
        private MetroFramework.Controls.MetroTile tileDataVisualization;
        private MetroFramework.Controls.MetroTile tileDiscourseAnalysis;
        private MetroFramework.Controls.MetroTile tileDataAnnotation;
        private MetroFramework.Controls.MetroTile tilePlugins;
    }
}
