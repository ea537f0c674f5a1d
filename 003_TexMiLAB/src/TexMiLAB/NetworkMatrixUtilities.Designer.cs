namespace TexMiLAB
{
	using System;
	using System.Collections.Generic;
	using RENRENIA;
	using System.Windows.Forms;
	using System.Drawing;
    using MetroFramework.Forms;
	using MetroFramework.Controls;
	using ScottPlot;

	public partial class NetworkMatrixUtilities : MetroForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkMatrixUtilities));
			this.tabPanel = new MetroFramework.Controls.MetroTabControl();
			this.panelExplore = new MetroFramework.Controls.MetroTabPage();
			this.Explore_btExample = new MetroFramework.Controls.MetroButton();
			this.Explore_lbRecords = new MetroFramework.Controls.MetroLabel();
			this.Explore_lbDimensions = new MetroFramework.Controls.MetroLabel();
			this.Explore_lbItems = new MetroFramework.Controls.MetroLabel();
			this.Explore_toggleEmbeddings = new MetroFramework.Controls.MetroToggle();
			this.Explore_toggleItems = new MetroFramework.Controls.MetroToggle();
			this.Explore_btSave = new MetroFramework.Controls.MetroButton();
			this.Explore_txtResult = new System.Windows.Forms.RichTextBox();
			this.Explore_panelEmbeddings = new MetroFramework.Controls.MetroPanel();
			this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
			this.Explore_rbOne2Many = new MetroFramework.Controls.MetroRadioButton();
			this.Explore_rbOne2One = new MetroFramework.Controls.MetroRadioButton();
			this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
			this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
			this.Explore_lbSimilarity = new MetroFramework.Controls.MetroLabel();
			this.Explore_rbSemanticSim = new MetroFramework.Controls.MetroRadioButton();
			this.Explore_rbOrthographicSim = new MetroFramework.Controls.MetroRadioButton();
			this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
			this.Explore_btTargetExample = new MetroFramework.Controls.MetroButton();
			this.Explore_txtThreshold = new MetroFramework.Controls.MetroTextBox();
			this.Explore_lbThreshold = new MetroFramework.Controls.MetroLabel();
			this.Explore_lbTargetWords = new MetroFramework.Controls.MetroLabel();
			this.Explore_rbTargetList = new MetroFramework.Controls.MetroRadioButton();
			this.Explore_txtTargetFile = new MetroFramework.Controls.MetroTextBox();
			this.Explore_btTargetSearch = new MetroFramework.Controls.MetroButton();
			this.Explore_rbTargetFew = new MetroFramework.Controls.MetroRadioButton();
			this.Explore_rbTargetAll = new MetroFramework.Controls.MetroRadioButton();
			this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
			this.Explore_btSourceExample = new MetroFramework.Controls.MetroButton();
			this.Explore_txtSourceFile = new MetroFramework.Controls.MetroTextBox();
			this.Explore_btSourceSearch = new MetroFramework.Controls.MetroButton();
			this.Explore_rbSourceList = new MetroFramework.Controls.MetroRadioButton();
			this.Explore_rbSourceFew = new MetroFramework.Controls.MetroRadioButton();
			this.Explore_rbSourceAll = new MetroFramework.Controls.MetroRadioButton();
			this.Explore_lbSourceWords = new MetroFramework.Controls.MetroLabel();
			this.Explore_image = new System.Windows.Forms.PictureBox();
			this.btExplore = new MetroFramework.Controls.MetroButton();
			this.Explore_txtFile = new MetroFramework.Controls.MetroTextBox();
			this.Explore_btSearch = new MetroFramework.Controls.MetroButton();
			this.Explore_lbMatrix = new MetroFramework.Controls.MetroLabel();
			this.panelTransform = new MetroFramework.Controls.MetroTabPage();
			this.Transform_btExample1 = new MetroFramework.Controls.MetroButton();
			this.Transform_image = new System.Windows.Forms.PictureBox();
			this.Transform_lbDims = new MetroFramework.Controls.MetroLabel();
			this.Transform_lbItems = new MetroFramework.Controls.MetroLabel();
			this.Transform_toggleDimensions = new MetroFramework.Controls.MetroToggle();
			this.Transform_toggleItems = new MetroFramework.Controls.MetroToggle();
			this.Transform_panelDimensions = new MetroFramework.Controls.MetroPanel();
			this.Transform_groupPerplexity = new System.Windows.Forms.GroupBox();
			this.Transform_txtPerplexity = new MetroFramework.Controls.MetroTextBox();
			this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
			this.Transform_ReductionTSNE = new MetroFramework.Controls.MetroRadioButton();
			this.Transform_ReductionPCA = new MetroFramework.Controls.MetroRadioButton();
			this.Transform_txtDimensions = new MetroFramework.Controls.MetroTextBox();
			this.Transform_lbDimensions = new MetroFramework.Controls.MetroLabel();
			this.Transform_TxtFile1 = new MetroFramework.Controls.MetroTextBox();
			this.Transform_btSearch1 = new MetroFramework.Controls.MetroButton();
			this.Transform_lbMatrix = new MetroFramework.Controls.MetroLabel();
			this.Transform_panelItems = new MetroFramework.Controls.MetroPanel();
			this.Transform_btExample2 = new MetroFramework.Controls.MetroButton();
			this.Transform_TxtFile2 = new MetroFramework.Controls.MetroTextBox();
			this.Transform_txtRegex = new MetroFramework.Controls.MetroTextBox();
			this.Transform_btSearch2 = new MetroFramework.Controls.MetroButton();
			this.Transform_rbDataset = new MetroFramework.Controls.MetroRadioButton();
			this.Transform_rbRegex = new MetroFramework.Controls.MetroRadioButton();
			this.Transform_listTask = new MetroFramework.Controls.MetroComboBox();
			this.Transform_lbTask = new MetroFramework.Controls.MetroLabel();
			this.btTransform = new MetroFramework.Controls.MetroButton();
			this.panelCombine = new MetroFramework.Controls.MetroTabPage();
			this.Combine_btExample1 = new MetroFramework.Controls.MetroButton();
			this.Combine_btExample2 = new MetroFramework.Controls.MetroButton();
			this.Combine_panelComposition = new MetroFramework.Controls.MetroPanel();
			this.Combine_WeightedParams = new System.Windows.Forms.GroupBox();
			this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
			this.Combine_txtParam2 = new MetroFramework.Controls.MetroTextBox();
			this.Combine_txtParam1 = new MetroFramework.Controls.MetroTextBox();
			this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
			this.Combine_rbWeighted = new MetroFramework.Controls.MetroRadioButton();
			this.Combine_rbMultiplicative = new MetroFramework.Controls.MetroRadioButton();
			this.Combine_rbAveraged = new MetroFramework.Controls.MetroRadioButton();
			this.Combine_rbAdditive = new MetroFramework.Controls.MetroRadioButton();
			this.Combine_lbAverage = new MetroFramework.Controls.MetroLabel();
			this.Combine_txtFile2 = new MetroFramework.Controls.MetroTextBox();
			this.Combine_btSearch2 = new MetroFramework.Controls.MetroButton();
			this.Combine_lbMatrix2 = new MetroFramework.Controls.MetroLabel();
			this.btCombine = new MetroFramework.Controls.MetroButton();
			this.Combine_image = new System.Windows.Forms.PictureBox();
			this.Combine_txtFile1 = new MetroFramework.Controls.MetroTextBox();
			this.Combine_btSearch1 = new MetroFramework.Controls.MetroButton();
			this.Combine_lbMatrix1 = new MetroFramework.Controls.MetroLabel();
			this.panelCluster = new MetroFramework.Controls.MetroTabPage();
			this.Cluster_btExample = new MetroFramework.Controls.MetroButton();
			this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
			this.Cluster_rbHAC = new MetroFramework.Controls.MetroRadioButton();
			this.Cluster_rbKMeans = new MetroFramework.Controls.MetroRadioButton();
			this.Cluster_image = new System.Windows.Forms.PictureBox();
			this.btCluster = new MetroFramework.Controls.MetroButton();
			this.Cluster_txtFile = new MetroFramework.Controls.MetroTextBox();
			this.Cluster_btSearch = new MetroFramework.Controls.MetroButton();
			this.Cluster_lbMatrix = new MetroFramework.Controls.MetroLabel();
			this.panelVisualize = new MetroFramework.Controls.MetroTabPage();
			this.Visualize_btExample = new MetroFramework.Controls.MetroButton();
			this.scatterPlotChart = new ScottPlot.FormsPlot();
			this.Visualize_panelSettings = new MetroFramework.Controls.MetroPanel();
			this.Visualize_panelSettings3 = new MetroFramework.Controls.MetroPanel();
			this.Visualize_btExample3 = new MetroFramework.Controls.MetroButton();
			this.Visualize_btSetting3 = new System.Windows.Forms.Button();
			this.Visualize_txtSetting3 = new MetroFramework.Controls.MetroTextBox();
			this.Visualize_panelSettings2 = new MetroFramework.Controls.MetroPanel();
			this.Visualize_btExample2 = new MetroFramework.Controls.MetroButton();
			this.Visualize_btSetting2 = new System.Windows.Forms.Button();
			this.Visualize_txtSetting2 = new MetroFramework.Controls.MetroTextBox();
			this.Visualize_panelSettings1 = new MetroFramework.Controls.MetroPanel();
			this.Visualize_btExample1 = new MetroFramework.Controls.MetroButton();
			this.Visualize_btSetting1 = new System.Windows.Forms.Button();
			this.Visualize_txtSetting1 = new MetroFramework.Controls.MetroTextBox();
			this.Visualize_listSeries = new MetroFramework.Controls.MetroComboBox();
			this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
			this.Visualize_rbStatic = new MetroFramework.Controls.MetroRadioButton();
			this.Visualize_rbDynamic = new MetroFramework.Controls.MetroRadioButton();
			this.Visualize_lbLabels = new MetroFramework.Controls.MetroLabel();
			this.Visualize_btSave = new MetroFramework.Controls.MetroButton();
			this.Visualize_image = new System.Windows.Forms.PictureBox();
			this.Visualize_TxtFile = new MetroFramework.Controls.MetroTextBox();
			this.Visualize_btSearch = new MetroFramework.Controls.MetroButton();
			this.Visualize_lbMatrix = new MetroFramework.Controls.MetroLabel();
			this.btVisualize = new MetroFramework.Controls.MetroButton();
			this.btReturn = new MetroFramework.Controls.MetroTile();
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabPanel.SuspendLayout();
			this.panelExplore.SuspendLayout();
			this.Explore_panelEmbeddings.SuspendLayout();
			this.metroPanel4.SuspendLayout();
			this.metroPanel3.SuspendLayout();
			this.metroPanel2.SuspendLayout();
			this.metroPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Explore_image)).BeginInit();
			this.panelTransform.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Transform_image)).BeginInit();
			this.Transform_panelDimensions.SuspendLayout();
			this.Transform_groupPerplexity.SuspendLayout();
			this.Transform_panelItems.SuspendLayout();
			this.panelCombine.SuspendLayout();
			this.Combine_panelComposition.SuspendLayout();
			this.Combine_WeightedParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Combine_image)).BeginInit();
			this.panelCluster.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Cluster_image)).BeginInit();
			this.panelVisualize.SuspendLayout();
			this.Visualize_panelSettings.SuspendLayout();
			this.Visualize_panelSettings3.SuspendLayout();
			this.Visualize_panelSettings2.SuspendLayout();
			this.Visualize_panelSettings1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Visualize_image)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPanel
			// 
			this.tabPanel.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabPanel.Controls.Add(this.panelExplore);
			this.tabPanel.Controls.Add(this.panelTransform);
			this.tabPanel.Controls.Add(this.panelCombine);
			this.tabPanel.Controls.Add(this.panelCluster);
			this.tabPanel.Controls.Add(this.panelVisualize);
			this.tabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
			this.tabPanel.ItemSize = new System.Drawing.Size(210, 43);
			this.tabPanel.Location = new System.Drawing.Point(23, 82);
			this.tabPanel.Multiline = true;
			this.tabPanel.Name = "tabPanel";
			this.tabPanel.SelectedIndex = 4;
			this.tabPanel.Size = new System.Drawing.Size(1089, 647);
			this.tabPanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabPanel.Style = MetroFramework.MetroColorStyle.Blue;
			this.tabPanel.TabIndex = 5;
			this.tabPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tabPanel.Theme = MetroFramework.MetroThemeStyle.Light;
			this.tabPanel.UseSelectable = true;
			// 
			// panelExplore
			// 
			this.panelExplore.Controls.Add(this.Explore_btExample);
			this.panelExplore.Controls.Add(this.Explore_lbRecords);
			this.panelExplore.Controls.Add(this.Explore_lbDimensions);
			this.panelExplore.Controls.Add(this.Explore_lbItems);
			this.panelExplore.Controls.Add(this.Explore_toggleEmbeddings);
			this.panelExplore.Controls.Add(this.Explore_toggleItems);
			this.panelExplore.Controls.Add(this.Explore_btSave);
			this.panelExplore.Controls.Add(this.Explore_txtResult);
			this.panelExplore.Controls.Add(this.Explore_panelEmbeddings);
			this.panelExplore.Controls.Add(this.Explore_image);
			this.panelExplore.Controls.Add(this.btExplore);
			this.panelExplore.Controls.Add(this.Explore_txtFile);
			this.panelExplore.Controls.Add(this.Explore_btSearch);
			this.panelExplore.Controls.Add(this.Explore_lbMatrix);
			this.panelExplore.HorizontalScrollbarBarColor = true;
			this.panelExplore.HorizontalScrollbarHighlightOnWheel = false;
			this.panelExplore.HorizontalScrollbarSize = 10;
			this.panelExplore.Location = new System.Drawing.Point(4, 47);
			this.panelExplore.Name = "panelExplore";
			this.panelExplore.Size = new System.Drawing.Size(1081, 596);
			this.panelExplore.TabIndex = 3;
			this.panelExplore.Text = "Explore";
			this.panelExplore.VerticalScrollbarBarColor = true;
			this.panelExplore.VerticalScrollbarHighlightOnWheel = false;
			this.panelExplore.VerticalScrollbarSize = 10;
			// 
			// Explore_btExample
			// 
			this.Explore_btExample.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_btExample.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Explore_btExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Explore_btExample.Location = new System.Drawing.Point(976, 101);
			this.Explore_btExample.Name = "Explore_btExample";
			this.Explore_btExample.Size = new System.Drawing.Size(75, 30);
			this.Explore_btExample.TabIndex = 39;
			this.Explore_btExample.Text = "example";
			this.Explore_btExample.UseSelectable = true;
			this.Explore_btExample.Click += new System.EventHandler(this.Explore_btExample_Click);
			// 
			// Explore_lbRecords
			// 
			this.Explore_lbRecords.AutoSize = true;
			this.Explore_lbRecords.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Explore_lbRecords.Location = new System.Drawing.Point(570, 527);
			this.Explore_lbRecords.Name = "Explore_lbRecords";
			this.Explore_lbRecords.Size = new System.Drawing.Size(123, 25);
			this.Explore_lbRecords.TabIndex = 38;
			this.Explore_lbRecords.Text = "[Records: xxxx]";
			this.Explore_lbRecords.Visible = false;
			// 
			// Explore_lbDimensions
			// 
			this.Explore_lbDimensions.AutoSize = true;
			this.Explore_lbDimensions.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Explore_lbDimensions.Location = new System.Drawing.Point(32, 172);
			this.Explore_lbDimensions.Name = "Explore_lbDimensions";
			this.Explore_lbDimensions.Size = new System.Drawing.Size(171, 25);
			this.Explore_lbDimensions.TabIndex = 29;
			this.Explore_lbDimensions.Text = "Explore embeddings:";
			// 
			// Explore_lbItems
			// 
			this.Explore_lbItems.AutoSize = true;
			this.Explore_lbItems.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Explore_lbItems.Location = new System.Drawing.Point(584, 172);
			this.Explore_lbItems.Name = "Explore_lbItems";
			this.Explore_lbItems.Size = new System.Drawing.Size(117, 25);
			this.Explore_lbItems.TabIndex = 28;
			this.Explore_lbItems.Text = "Explore items:";
			// 
			// Explore_toggleEmbeddings
			// 
			this.Explore_toggleEmbeddings.AutoSize = true;
			this.Explore_toggleEmbeddings.Checked = true;
			this.Explore_toggleEmbeddings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Explore_toggleEmbeddings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_toggleEmbeddings.Location = new System.Drawing.Point(296, 180);
			this.Explore_toggleEmbeddings.Name = "Explore_toggleEmbeddings";
			this.Explore_toggleEmbeddings.Size = new System.Drawing.Size(80, 17);
			this.Explore_toggleEmbeddings.TabIndex = 27;
			this.Explore_toggleEmbeddings.Text = "On";
			this.Explore_toggleEmbeddings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Explore_toggleEmbeddings.UseSelectable = true;
			this.Explore_toggleEmbeddings.CheckedChanged += new System.EventHandler(this.Explore_toggleItems_CheckedChanged);
			// 
			// Explore_toggleItems
			// 
			this.Explore_toggleItems.AutoSize = true;
			this.Explore_toggleItems.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_toggleItems.Location = new System.Drawing.Point(797, 180);
			this.Explore_toggleItems.Name = "Explore_toggleItems";
			this.Explore_toggleItems.Size = new System.Drawing.Size(80, 17);
			this.Explore_toggleItems.TabIndex = 26;
			this.Explore_toggleItems.Text = "Off";
			this.Explore_toggleItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Explore_toggleItems.UseSelectable = true;
			this.Explore_toggleItems.CheckedChanged += new System.EventHandler(this.Explore_toggleEmbeddings_CheckedChanged);
			// 
			// Explore_btSave
			// 
			this.Explore_btSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_btSave.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.Explore_btSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Explore_btSave.Location = new System.Drawing.Point(747, 553);
			this.Explore_btSave.Name = "Explore_btSave";
			this.Explore_btSave.Size = new System.Drawing.Size(143, 40);
			this.Explore_btSave.TabIndex = 25;
			this.Explore_btSave.Text = "Save";
			this.Explore_btSave.UseSelectable = true;
			this.Explore_btSave.Visible = false;
			this.Explore_btSave.Click += new System.EventHandler(this.Explore_btSave_Click);
			// 
			// Explore_txtResult
			// 
			this.Explore_txtResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Explore_txtResult.Location = new System.Drawing.Point(570, 212);
			this.Explore_txtResult.Name = "Explore_txtResult";
			this.Explore_txtResult.ReadOnly = true;
			this.Explore_txtResult.Size = new System.Drawing.Size(481, 312);
			this.Explore_txtResult.TabIndex = 24;
			this.Explore_txtResult.Text = "";
			this.Explore_txtResult.Visible = false;
			// 
			// Explore_panelEmbeddings
			// 
			this.Explore_panelEmbeddings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Explore_panelEmbeddings.Controls.Add(this.metroPanel4);
			this.Explore_panelEmbeddings.Controls.Add(this.metroPanel3);
			this.Explore_panelEmbeddings.Controls.Add(this.metroPanel2);
			this.Explore_panelEmbeddings.Controls.Add(this.metroPanel1);
			this.Explore_panelEmbeddings.HorizontalScrollbarBarColor = true;
			this.Explore_panelEmbeddings.HorizontalScrollbarHighlightOnWheel = false;
			this.Explore_panelEmbeddings.HorizontalScrollbarSize = 10;
			this.Explore_panelEmbeddings.Location = new System.Drawing.Point(28, 212);
			this.Explore_panelEmbeddings.Name = "Explore_panelEmbeddings";
			this.Explore_panelEmbeddings.Size = new System.Drawing.Size(492, 361);
			this.Explore_panelEmbeddings.TabIndex = 19;
			this.Explore_panelEmbeddings.VerticalScrollbarBarColor = true;
			this.Explore_panelEmbeddings.VerticalScrollbarHighlightOnWheel = false;
			this.Explore_panelEmbeddings.VerticalScrollbarSize = 10;
			// 
			// metroPanel4
			// 
			this.metroPanel4.Controls.Add(this.Explore_rbOne2Many);
			this.metroPanel4.Controls.Add(this.Explore_rbOne2One);
			this.metroPanel4.Controls.Add(this.metroLabel3);
			this.metroPanel4.HorizontalScrollbarBarColor = true;
			this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel4.HorizontalScrollbarSize = 10;
			this.metroPanel4.Location = new System.Drawing.Point(16, 65);
			this.metroPanel4.Name = "metroPanel4";
			this.metroPanel4.Size = new System.Drawing.Size(451, 58);
			this.metroPanel4.TabIndex = 38;
			this.metroPanel4.VerticalScrollbarBarColor = true;
			this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel4.VerticalScrollbarSize = 10;
			// 
			// Explore_rbOne2Many
			// 
			this.Explore_rbOne2Many.AutoSize = true;
			this.Explore_rbOne2Many.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Explore_rbOne2Many.Location = new System.Drawing.Point(300, 17);
			this.Explore_rbOne2Many.Name = "Explore_rbOne2Many";
			this.Explore_rbOne2Many.Size = new System.Drawing.Size(137, 25);
			this.Explore_rbOne2Many.TabIndex = 39;
			this.Explore_rbOne2Many.Text = "One-To-Many";
			this.Explore_rbOne2Many.UseSelectable = true;
			// 
			// Explore_rbOne2One
			// 
			this.Explore_rbOne2One.AutoSize = true;
			this.Explore_rbOne2One.Checked = true;
			this.Explore_rbOne2One.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Explore_rbOne2One.Location = new System.Drawing.Point(165, 17);
			this.Explore_rbOne2One.Name = "Explore_rbOne2One";
			this.Explore_rbOne2One.Size = new System.Drawing.Size(125, 25);
			this.Explore_rbOne2One.TabIndex = 38;
			this.Explore_rbOne2One.TabStop = true;
			this.Explore_rbOne2One.Text = "One-to-One";
			this.Explore_rbOne2One.UseSelectable = true;
			// 
			// metroLabel3
			// 
			this.metroLabel3.AutoSize = true;
			this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.metroLabel3.Location = new System.Drawing.Point(4, 17);
			this.metroLabel3.Name = "metroLabel3";
			this.metroLabel3.Size = new System.Drawing.Size(153, 25);
			this.metroLabel3.TabIndex = 37;
			this.metroLabel3.Text = "Mode of Similarity:";
			// 
			// metroPanel3
			// 
			this.metroPanel3.Controls.Add(this.Explore_lbSimilarity);
			this.metroPanel3.Controls.Add(this.Explore_rbSemanticSim);
			this.metroPanel3.Controls.Add(this.Explore_rbOrthographicSim);
			this.metroPanel3.HorizontalScrollbarBarColor = true;
			this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel3.HorizontalScrollbarSize = 10;
			this.metroPanel3.Location = new System.Drawing.Point(16, 13);
			this.metroPanel3.Name = "metroPanel3";
			this.metroPanel3.Size = new System.Drawing.Size(451, 46);
			this.metroPanel3.TabIndex = 37;
			this.metroPanel3.VerticalScrollbarBarColor = true;
			this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel3.VerticalScrollbarSize = 10;
			// 
			// Explore_lbSimilarity
			// 
			this.Explore_lbSimilarity.AutoSize = true;
			this.Explore_lbSimilarity.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Explore_lbSimilarity.Location = new System.Drawing.Point(4, 10);
			this.Explore_lbSimilarity.Name = "Explore_lbSimilarity";
			this.Explore_lbSimilarity.Size = new System.Drawing.Size(143, 25);
			this.Explore_lbSimilarity.TabIndex = 32;
			this.Explore_lbSimilarity.Text = "Type of Similarity:";
			// 
			// Explore_rbSemanticSim
			// 
			this.Explore_rbSemanticSim.AutoSize = true;
			this.Explore_rbSemanticSim.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Explore_rbSemanticSim.Location = new System.Drawing.Point(300, 10);
			this.Explore_rbSemanticSim.Name = "Explore_rbSemanticSim";
			this.Explore_rbSemanticSim.Size = new System.Drawing.Size(100, 25);
			this.Explore_rbSemanticSim.TabIndex = 31;
			this.Explore_rbSemanticSim.Text = "Semantic";
			this.Explore_rbSemanticSim.UseSelectable = true;
			// 
			// Explore_rbOrthographicSim
			// 
			this.Explore_rbOrthographicSim.AutoSize = true;
			this.Explore_rbOrthographicSim.Checked = true;
			this.Explore_rbOrthographicSim.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Explore_rbOrthographicSim.Location = new System.Drawing.Point(165, 10);
			this.Explore_rbOrthographicSim.Name = "Explore_rbOrthographicSim";
			this.Explore_rbOrthographicSim.Size = new System.Drawing.Size(134, 25);
			this.Explore_rbOrthographicSim.TabIndex = 30;
			this.Explore_rbOrthographicSim.TabStop = true;
			this.Explore_rbOrthographicSim.Text = "Orthographic";
			this.Explore_rbOrthographicSim.UseSelectable = true;
			// 
			// metroPanel2
			// 
			this.metroPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.metroPanel2.Controls.Add(this.Explore_btTargetExample);
			this.metroPanel2.Controls.Add(this.Explore_txtThreshold);
			this.metroPanel2.Controls.Add(this.Explore_lbThreshold);
			this.metroPanel2.Controls.Add(this.Explore_lbTargetWords);
			this.metroPanel2.Controls.Add(this.Explore_rbTargetList);
			this.metroPanel2.Controls.Add(this.Explore_txtTargetFile);
			this.metroPanel2.Controls.Add(this.Explore_btTargetSearch);
			this.metroPanel2.Controls.Add(this.Explore_rbTargetFew);
			this.metroPanel2.Controls.Add(this.Explore_rbTargetAll);
			this.metroPanel2.HorizontalScrollbarBarColor = true;
			this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel2.HorizontalScrollbarSize = 10;
			this.metroPanel2.Location = new System.Drawing.Point(16, 230);
			this.metroPanel2.Name = "metroPanel2";
			this.metroPanel2.Size = new System.Drawing.Size(451, 112);
			this.metroPanel2.TabIndex = 26;
			this.metroPanel2.VerticalScrollbarBarColor = true;
			this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel2.VerticalScrollbarSize = 10;
			// 
			// Explore_btTargetExample
			// 
			this.Explore_btTargetExample.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_btTargetExample.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Explore_btTargetExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Explore_btTargetExample.Location = new System.Drawing.Point(376, 61);
			this.Explore_btTargetExample.Name = "Explore_btTargetExample";
			this.Explore_btTargetExample.Size = new System.Drawing.Size(61, 30);
			this.Explore_btTargetExample.TabIndex = 33;
			this.Explore_btTargetExample.Text = "example";
			this.Explore_btTargetExample.UseSelectable = true;
			this.Explore_btTargetExample.Visible = false;
			this.Explore_btTargetExample.Click += new System.EventHandler(this.Explore_btTargetExample_Click);
			// 
			// Explore_txtThreshold
			// 
			// 
			// 
			// 
			this.Explore_txtThreshold.CustomButton.Image = null;
			this.Explore_txtThreshold.CustomButton.Location = new System.Drawing.Point(11, 2);
			this.Explore_txtThreshold.CustomButton.Name = "";
			this.Explore_txtThreshold.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Explore_txtThreshold.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Explore_txtThreshold.CustomButton.TabIndex = 1;
			this.Explore_txtThreshold.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Explore_txtThreshold.CustomButton.UseSelectable = true;
			this.Explore_txtThreshold.CustomButton.Visible = false;
			this.Explore_txtThreshold.FontSize = MetroFramework.MetroTextBoxSize.Medium;
			this.Explore_txtThreshold.Lines = new string[] {
        "0.5"};
			this.Explore_txtThreshold.Location = new System.Drawing.Point(398, 25);
			this.Explore_txtThreshold.MaxLength = 32767;
			this.Explore_txtThreshold.Name = "Explore_txtThreshold";
			this.Explore_txtThreshold.PasswordChar = '\0';
			this.Explore_txtThreshold.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Explore_txtThreshold.SelectedText = "";
			this.Explore_txtThreshold.SelectionLength = 0;
			this.Explore_txtThreshold.SelectionStart = 0;
			this.Explore_txtThreshold.ShortcutsEnabled = true;
			this.Explore_txtThreshold.Size = new System.Drawing.Size(39, 30);
			this.Explore_txtThreshold.TabIndex = 32;
			this.Explore_txtThreshold.Text = "0.5";
			this.Explore_txtThreshold.UseSelectable = true;
			this.Explore_txtThreshold.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Explore_txtThreshold.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Explore_lbThreshold
			// 
			this.Explore_lbThreshold.AutoSize = true;
			this.Explore_lbThreshold.Location = new System.Drawing.Point(323, 25);
			this.Explore_lbThreshold.Name = "Explore_lbThreshold";
			this.Explore_lbThreshold.Size = new System.Drawing.Size(69, 19);
			this.Explore_lbThreshold.TabIndex = 31;
			this.Explore_lbThreshold.Text = "Threshold:";
			// 
			// Explore_lbTargetWords
			// 
			this.Explore_lbTargetWords.AutoSize = true;
			this.Explore_lbTargetWords.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Explore_lbTargetWords.Location = new System.Drawing.Point(11, 19);
			this.Explore_lbTargetWords.Name = "Explore_lbTargetWords";
			this.Explore_lbTargetWords.Size = new System.Drawing.Size(114, 25);
			this.Explore_lbTargetWords.TabIndex = 30;
			this.Explore_lbTargetWords.Text = "Target Words:";
			// 
			// Explore_rbTargetList
			// 
			this.Explore_rbTargetList.AutoSize = true;
			this.Explore_rbTargetList.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Explore_rbTargetList.Location = new System.Drawing.Point(271, 25);
			this.Explore_rbTargetList.Name = "Explore_rbTargetList";
			this.Explore_rbTargetList.Size = new System.Drawing.Size(46, 19);
			this.Explore_rbTargetList.TabIndex = 29;
			this.Explore_rbTargetList.Text = "List";
			this.Explore_rbTargetList.UseSelectable = true;
			this.Explore_rbTargetList.Click += new System.EventHandler(this.Explore_rbTarget_Click);
			// 
			// Explore_txtTargetFile
			// 
			// 
			// 
			// 
			this.Explore_txtTargetFile.CustomButton.Image = null;
			this.Explore_txtTargetFile.CustomButton.Location = new System.Drawing.Point(261, 2);
			this.Explore_txtTargetFile.CustomButton.Name = "";
			this.Explore_txtTargetFile.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Explore_txtTargetFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Explore_txtTargetFile.CustomButton.TabIndex = 1;
			this.Explore_txtTargetFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Explore_txtTargetFile.CustomButton.UseSelectable = true;
			this.Explore_txtTargetFile.CustomButton.Visible = false;
			this.Explore_txtTargetFile.Lines = new string[0];
			this.Explore_txtTargetFile.Location = new System.Drawing.Point(14, 61);
			this.Explore_txtTargetFile.MaxLength = 32767;
			this.Explore_txtTargetFile.Name = "Explore_txtTargetFile";
			this.Explore_txtTargetFile.PasswordChar = '\0';
			this.Explore_txtTargetFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Explore_txtTargetFile.SelectedText = "";
			this.Explore_txtTargetFile.SelectionLength = 0;
			this.Explore_txtTargetFile.SelectionStart = 0;
			this.Explore_txtTargetFile.ShortcutsEnabled = true;
			this.Explore_txtTargetFile.Size = new System.Drawing.Size(289, 30);
			this.Explore_txtTargetFile.TabIndex = 28;
			this.Explore_txtTargetFile.UseSelectable = true;
			this.Explore_txtTargetFile.Visible = false;
			this.Explore_txtTargetFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Explore_txtTargetFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Explore_btTargetSearch
			// 
			this.Explore_btTargetSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_btTargetSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Explore_btTargetSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Explore_btTargetSearch.Location = new System.Drawing.Point(309, 61);
			this.Explore_btTargetSearch.Name = "Explore_btTargetSearch";
			this.Explore_btTargetSearch.Size = new System.Drawing.Size(61, 30);
			this.Explore_btTargetSearch.TabIndex = 27;
			this.Explore_btTargetSearch.Text = "search";
			this.Explore_btTargetSearch.UseSelectable = true;
			this.Explore_btTargetSearch.Visible = false;
			this.Explore_btTargetSearch.Click += new System.EventHandler(this.Explore_btTargetSearch_Click);
			// 
			// Explore_rbTargetFew
			// 
			this.Explore_rbTargetFew.AutoSize = true;
			this.Explore_rbTargetFew.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Explore_rbTargetFew.Location = new System.Drawing.Point(205, 25);
			this.Explore_rbTargetFew.Name = "Explore_rbTargetFew";
			this.Explore_rbTargetFew.Size = new System.Drawing.Size(49, 19);
			this.Explore_rbTargetFew.TabIndex = 26;
			this.Explore_rbTargetFew.Text = "Few";
			this.Explore_rbTargetFew.UseSelectable = true;
			this.Explore_rbTargetFew.Click += new System.EventHandler(this.Explore_rbTarget_Click);
			// 
			// Explore_rbTargetAll
			// 
			this.Explore_rbTargetAll.AutoSize = true;
			this.Explore_rbTargetAll.Checked = true;
			this.Explore_rbTargetAll.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Explore_rbTargetAll.Location = new System.Drawing.Point(152, 25);
			this.Explore_rbTargetAll.Name = "Explore_rbTargetAll";
			this.Explore_rbTargetAll.Size = new System.Drawing.Size(40, 19);
			this.Explore_rbTargetAll.TabIndex = 25;
			this.Explore_rbTargetAll.TabStop = true;
			this.Explore_rbTargetAll.Text = "All";
			this.Explore_rbTargetAll.UseSelectable = true;
			this.Explore_rbTargetAll.Click += new System.EventHandler(this.Explore_rbTarget_Click);
			// 
			// metroPanel1
			// 
			this.metroPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.metroPanel1.Controls.Add(this.Explore_btSourceExample);
			this.metroPanel1.Controls.Add(this.Explore_txtSourceFile);
			this.metroPanel1.Controls.Add(this.Explore_btSourceSearch);
			this.metroPanel1.Controls.Add(this.Explore_rbSourceList);
			this.metroPanel1.Controls.Add(this.Explore_rbSourceFew);
			this.metroPanel1.Controls.Add(this.Explore_rbSourceAll);
			this.metroPanel1.Controls.Add(this.Explore_lbSourceWords);
			this.metroPanel1.HorizontalScrollbarBarColor = true;
			this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel1.HorizontalScrollbarSize = 10;
			this.metroPanel1.Location = new System.Drawing.Point(16, 129);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Size = new System.Drawing.Size(451, 97);
			this.metroPanel1.TabIndex = 25;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			// 
			// Explore_btSourceExample
			// 
			this.Explore_btSourceExample.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_btSourceExample.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Explore_btSourceExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Explore_btSourceExample.Location = new System.Drawing.Point(375, 53);
			this.Explore_btSourceExample.Name = "Explore_btSourceExample";
			this.Explore_btSourceExample.Size = new System.Drawing.Size(61, 30);
			this.Explore_btSourceExample.TabIndex = 29;
			this.Explore_btSourceExample.Text = "example";
			this.Explore_btSourceExample.UseSelectable = true;
			this.Explore_btSourceExample.Visible = false;
			this.Explore_btSourceExample.Click += new System.EventHandler(this.Explore_btSourceExample_Click);
			// 
			// Explore_txtSourceFile
			// 
			// 
			// 
			// 
			this.Explore_txtSourceFile.CustomButton.Image = null;
			this.Explore_txtSourceFile.CustomButton.Location = new System.Drawing.Point(261, 2);
			this.Explore_txtSourceFile.CustomButton.Name = "";
			this.Explore_txtSourceFile.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Explore_txtSourceFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Explore_txtSourceFile.CustomButton.TabIndex = 1;
			this.Explore_txtSourceFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Explore_txtSourceFile.CustomButton.UseSelectable = true;
			this.Explore_txtSourceFile.CustomButton.Visible = false;
			this.Explore_txtSourceFile.Lines = new string[0];
			this.Explore_txtSourceFile.Location = new System.Drawing.Point(14, 53);
			this.Explore_txtSourceFile.MaxLength = 32767;
			this.Explore_txtSourceFile.Name = "Explore_txtSourceFile";
			this.Explore_txtSourceFile.PasswordChar = '\0';
			this.Explore_txtSourceFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Explore_txtSourceFile.SelectedText = "";
			this.Explore_txtSourceFile.SelectionLength = 0;
			this.Explore_txtSourceFile.SelectionStart = 0;
			this.Explore_txtSourceFile.ShortcutsEnabled = true;
			this.Explore_txtSourceFile.Size = new System.Drawing.Size(289, 30);
			this.Explore_txtSourceFile.TabIndex = 28;
			this.Explore_txtSourceFile.UseSelectable = true;
			this.Explore_txtSourceFile.Visible = false;
			this.Explore_txtSourceFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Explore_txtSourceFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Explore_btSourceSearch
			// 
			this.Explore_btSourceSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_btSourceSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Explore_btSourceSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Explore_btSourceSearch.Location = new System.Drawing.Point(309, 53);
			this.Explore_btSourceSearch.Name = "Explore_btSourceSearch";
			this.Explore_btSourceSearch.Size = new System.Drawing.Size(61, 30);
			this.Explore_btSourceSearch.TabIndex = 27;
			this.Explore_btSourceSearch.Text = "search";
			this.Explore_btSourceSearch.UseSelectable = true;
			this.Explore_btSourceSearch.Visible = false;
			this.Explore_btSourceSearch.Click += new System.EventHandler(this.Explore_btSourceSearch_Click);
			// 
			// Explore_rbSourceList
			// 
			this.Explore_rbSourceList.AutoSize = true;
			this.Explore_rbSourceList.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Explore_rbSourceList.Location = new System.Drawing.Point(271, 20);
			this.Explore_rbSourceList.Name = "Explore_rbSourceList";
			this.Explore_rbSourceList.Size = new System.Drawing.Size(46, 19);
			this.Explore_rbSourceList.TabIndex = 26;
			this.Explore_rbSourceList.Text = "List";
			this.Explore_rbSourceList.UseSelectable = true;
			this.Explore_rbSourceList.Click += new System.EventHandler(this.Explore_rbSource_Click);
			// 
			// Explore_rbSourceFew
			// 
			this.Explore_rbSourceFew.AutoSize = true;
			this.Explore_rbSourceFew.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Explore_rbSourceFew.Location = new System.Drawing.Point(205, 20);
			this.Explore_rbSourceFew.Name = "Explore_rbSourceFew";
			this.Explore_rbSourceFew.Size = new System.Drawing.Size(49, 19);
			this.Explore_rbSourceFew.TabIndex = 25;
			this.Explore_rbSourceFew.Text = "Few";
			this.Explore_rbSourceFew.UseSelectable = true;
			this.Explore_rbSourceFew.Click += new System.EventHandler(this.Explore_rbSource_Click);
			// 
			// Explore_rbSourceAll
			// 
			this.Explore_rbSourceAll.AutoSize = true;
			this.Explore_rbSourceAll.Checked = true;
			this.Explore_rbSourceAll.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Explore_rbSourceAll.Location = new System.Drawing.Point(152, 20);
			this.Explore_rbSourceAll.Name = "Explore_rbSourceAll";
			this.Explore_rbSourceAll.Size = new System.Drawing.Size(40, 19);
			this.Explore_rbSourceAll.TabIndex = 24;
			this.Explore_rbSourceAll.TabStop = true;
			this.Explore_rbSourceAll.Text = "All";
			this.Explore_rbSourceAll.UseSelectable = true;
			this.Explore_rbSourceAll.Click += new System.EventHandler(this.Explore_rbSource_Click);
			// 
			// Explore_lbSourceWords
			// 
			this.Explore_lbSourceWords.AutoSize = true;
			this.Explore_lbSourceWords.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Explore_lbSourceWords.Location = new System.Drawing.Point(14, 14);
			this.Explore_lbSourceWords.Name = "Explore_lbSourceWords";
			this.Explore_lbSourceWords.Size = new System.Drawing.Size(121, 25);
			this.Explore_lbSourceWords.TabIndex = 23;
			this.Explore_lbSourceWords.Text = "Source Words:";
			// 
			// Explore_image
			// 
			this.Explore_image.BackColor = System.Drawing.Color.White;
			this.Explore_image.Image = ((System.Drawing.Image)(resources.GetObject("Explore_image.Image")));
			this.Explore_image.Location = new System.Drawing.Point(28, 12);
			this.Explore_image.Name = "Explore_image";
			this.Explore_image.Size = new System.Drawing.Size(64, 64);
			this.Explore_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Explore_image.TabIndex = 17;
			this.Explore_image.TabStop = false;
			// 
			// btExplore
			// 
			this.btExplore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExplore.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.btExplore.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.btExplore.Location = new System.Drawing.Point(908, 553);
			this.btExplore.Name = "btExplore";
			this.btExplore.Size = new System.Drawing.Size(143, 40);
			this.btExplore.TabIndex = 16;
			this.btExplore.Text = "Explore";
			this.btExplore.UseSelectable = true;
			this.btExplore.Click += new System.EventHandler(this.btExplore_Click);
			// 
			// Explore_txtFile
			// 
			// 
			// 
			// 
			this.Explore_txtFile.CustomButton.Image = null;
			this.Explore_txtFile.CustomButton.Location = new System.Drawing.Point(764, 2);
			this.Explore_txtFile.CustomButton.Name = "";
			this.Explore_txtFile.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Explore_txtFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Explore_txtFile.CustomButton.TabIndex = 1;
			this.Explore_txtFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Explore_txtFile.CustomButton.UseSelectable = true;
			this.Explore_txtFile.CustomButton.Visible = false;
			this.Explore_txtFile.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Explore_txtFile.Lines = new string[0];
			this.Explore_txtFile.Location = new System.Drawing.Point(97, 101);
			this.Explore_txtFile.MaxLength = 32767;
			this.Explore_txtFile.Name = "Explore_txtFile";
			this.Explore_txtFile.PasswordChar = '\0';
			this.Explore_txtFile.ReadOnly = true;
			this.Explore_txtFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Explore_txtFile.SelectedText = "";
			this.Explore_txtFile.SelectionLength = 0;
			this.Explore_txtFile.SelectionStart = 0;
			this.Explore_txtFile.ShortcutsEnabled = true;
			this.Explore_txtFile.Size = new System.Drawing.Size(792, 30);
			this.Explore_txtFile.TabIndex = 15;
			this.Explore_txtFile.UseSelectable = true;
			this.Explore_txtFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Explore_txtFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Explore_btSearch
			// 
			this.Explore_btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Explore_btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Explore_btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Explore_btSearch.Location = new System.Drawing.Point(895, 101);
			this.Explore_btSearch.Name = "Explore_btSearch";
			this.Explore_btSearch.Size = new System.Drawing.Size(75, 30);
			this.Explore_btSearch.TabIndex = 14;
			this.Explore_btSearch.Text = "search";
			this.Explore_btSearch.UseSelectable = true;
			this.Explore_btSearch.Click += new System.EventHandler(this.Explore_btSearch_Click);
			// 
			// Explore_lbMatrix
			// 
			this.Explore_lbMatrix.AutoSize = true;
			this.Explore_lbMatrix.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Explore_lbMatrix.Location = new System.Drawing.Point(28, 101);
			this.Explore_lbMatrix.Name = "Explore_lbMatrix";
			this.Explore_lbMatrix.Size = new System.Drawing.Size(63, 25);
			this.Explore_lbMatrix.TabIndex = 13;
			this.Explore_lbMatrix.Text = "Matrix:";
			// 
			// panelTransform
			// 
			this.panelTransform.Controls.Add(this.Transform_btExample1);
			this.panelTransform.Controls.Add(this.Transform_image);
			this.panelTransform.Controls.Add(this.Transform_lbDims);
			this.panelTransform.Controls.Add(this.Transform_lbItems);
			this.panelTransform.Controls.Add(this.Transform_toggleDimensions);
			this.panelTransform.Controls.Add(this.Transform_toggleItems);
			this.panelTransform.Controls.Add(this.Transform_panelDimensions);
			this.panelTransform.Controls.Add(this.Transform_TxtFile1);
			this.panelTransform.Controls.Add(this.Transform_btSearch1);
			this.panelTransform.Controls.Add(this.Transform_lbMatrix);
			this.panelTransform.Controls.Add(this.Transform_panelItems);
			this.panelTransform.Controls.Add(this.btTransform);
			this.panelTransform.HorizontalScrollbarBarColor = true;
			this.panelTransform.HorizontalScrollbarHighlightOnWheel = false;
			this.panelTransform.HorizontalScrollbarSize = 10;
			this.panelTransform.Location = new System.Drawing.Point(4, 47);
			this.panelTransform.Name = "panelTransform";
			this.panelTransform.Size = new System.Drawing.Size(1081, 596);
			this.panelTransform.Style = MetroFramework.MetroColorStyle.Green;
			this.panelTransform.TabIndex = 1;
			this.panelTransform.Text = "Transform";
			this.panelTransform.Theme = MetroFramework.MetroThemeStyle.Light;
			this.panelTransform.VerticalScrollbarBarColor = true;
			this.panelTransform.VerticalScrollbarHighlightOnWheel = false;
			this.panelTransform.VerticalScrollbarSize = 10;
			// 
			// Transform_btExample1
			// 
			this.Transform_btExample1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Transform_btExample1.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Transform_btExample1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Transform_btExample1.Location = new System.Drawing.Point(980, 135);
			this.Transform_btExample1.Name = "Transform_btExample1";
			this.Transform_btExample1.Size = new System.Drawing.Size(75, 30);
			this.Transform_btExample1.TabIndex = 40;
			this.Transform_btExample1.Text = "example";
			this.Transform_btExample1.UseSelectable = true;
			this.Transform_btExample1.Click += new System.EventHandler(this.Transform_btExample1_Click);
			// 
			// Transform_image
			// 
			this.Transform_image.BackColor = System.Drawing.Color.White;
			this.Transform_image.Image = ((System.Drawing.Image)(resources.GetObject("Transform_image.Image")));
			this.Transform_image.Location = new System.Drawing.Point(28, 12);
			this.Transform_image.Name = "Transform_image";
			this.Transform_image.Size = new System.Drawing.Size(64, 64);
			this.Transform_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Transform_image.TabIndex = 18;
			this.Transform_image.TabStop = false;
			// 
			// Transform_lbDims
			// 
			this.Transform_lbDims.AutoSize = true;
			this.Transform_lbDims.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Transform_lbDims.Location = new System.Drawing.Point(563, 199);
			this.Transform_lbDims.Name = "Transform_lbDims";
			this.Transform_lbDims.Size = new System.Drawing.Size(248, 25);
			this.Transform_lbDims.TabIndex = 14;
			this.Transform_lbDims.Text = "Reduce number of dimensions:";
			// 
			// Transform_lbItems
			// 
			this.Transform_lbItems.AutoSize = true;
			this.Transform_lbItems.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Transform_lbItems.Location = new System.Drawing.Point(29, 199);
			this.Transform_lbItems.Name = "Transform_lbItems";
			this.Transform_lbItems.Size = new System.Drawing.Size(202, 25);
			this.Transform_lbItems.TabIndex = 13;
			this.Transform_lbItems.Text = "Reduce number of items:";
			// 
			// Transform_toggleDimensions
			// 
			this.Transform_toggleDimensions.AutoSize = true;
			this.Transform_toggleDimensions.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Transform_toggleDimensions.Location = new System.Drawing.Point(827, 207);
			this.Transform_toggleDimensions.Name = "Transform_toggleDimensions";
			this.Transform_toggleDimensions.Size = new System.Drawing.Size(80, 17);
			this.Transform_toggleDimensions.TabIndex = 12;
			this.Transform_toggleDimensions.Text = "Off";
			this.Transform_toggleDimensions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Transform_toggleDimensions.UseSelectable = true;
			this.Transform_toggleDimensions.CheckedChanged += new System.EventHandler(this.Transform_toggleDimensions_CheckedChanged);
			// 
			// Transform_toggleItems
			// 
			this.Transform_toggleItems.AutoSize = true;
			this.Transform_toggleItems.Checked = true;
			this.Transform_toggleItems.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Transform_toggleItems.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Transform_toggleItems.Location = new System.Drawing.Point(242, 207);
			this.Transform_toggleItems.Name = "Transform_toggleItems";
			this.Transform_toggleItems.Size = new System.Drawing.Size(80, 17);
			this.Transform_toggleItems.TabIndex = 11;
			this.Transform_toggleItems.Text = "On";
			this.Transform_toggleItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Transform_toggleItems.UseSelectable = true;
			this.Transform_toggleItems.CheckedChanged += new System.EventHandler(this.Transform_toggleItems_CheckedChanged);
			// 
			// Transform_panelDimensions
			// 
			this.Transform_panelDimensions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Transform_panelDimensions.Controls.Add(this.Transform_groupPerplexity);
			this.Transform_panelDimensions.Controls.Add(this.Transform_ReductionTSNE);
			this.Transform_panelDimensions.Controls.Add(this.Transform_ReductionPCA);
			this.Transform_panelDimensions.Controls.Add(this.Transform_txtDimensions);
			this.Transform_panelDimensions.Controls.Add(this.Transform_lbDimensions);
			this.Transform_panelDimensions.HorizontalScrollbarBarColor = true;
			this.Transform_panelDimensions.HorizontalScrollbarHighlightOnWheel = false;
			this.Transform_panelDimensions.HorizontalScrollbarSize = 10;
			this.Transform_panelDimensions.Location = new System.Drawing.Point(563, 238);
			this.Transform_panelDimensions.Name = "Transform_panelDimensions";
			this.Transform_panelDimensions.Size = new System.Drawing.Size(492, 244);
			this.Transform_panelDimensions.TabIndex = 10;
			this.Transform_panelDimensions.VerticalScrollbarBarColor = true;
			this.Transform_panelDimensions.VerticalScrollbarHighlightOnWheel = false;
			this.Transform_panelDimensions.VerticalScrollbarSize = 10;
			this.Transform_panelDimensions.Visible = false;
			// 
			// Transform_groupPerplexity
			// 
			this.Transform_groupPerplexity.BackColor = System.Drawing.Color.White;
			this.Transform_groupPerplexity.Controls.Add(this.Transform_txtPerplexity);
			this.Transform_groupPerplexity.Controls.Add(this.metroLabel6);
			this.Transform_groupPerplexity.Location = new System.Drawing.Point(3, 73);
			this.Transform_groupPerplexity.Name = "Transform_groupPerplexity";
			this.Transform_groupPerplexity.Size = new System.Drawing.Size(221, 64);
			this.Transform_groupPerplexity.TabIndex = 33;
			this.Transform_groupPerplexity.TabStop = false;
			this.Transform_groupPerplexity.Visible = false;
			// 
			// Transform_txtPerplexity
			// 
			// 
			// 
			// 
			this.Transform_txtPerplexity.CustomButton.Image = null;
			this.Transform_txtPerplexity.CustomButton.Location = new System.Drawing.Point(40, 2);
			this.Transform_txtPerplexity.CustomButton.Name = "";
			this.Transform_txtPerplexity.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Transform_txtPerplexity.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Transform_txtPerplexity.CustomButton.TabIndex = 1;
			this.Transform_txtPerplexity.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Transform_txtPerplexity.CustomButton.UseSelectable = true;
			this.Transform_txtPerplexity.CustomButton.Visible = false;
			this.Transform_txtPerplexity.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Transform_txtPerplexity.Lines = new string[0];
			this.Transform_txtPerplexity.Location = new System.Drawing.Point(127, 21);
			this.Transform_txtPerplexity.MaxLength = 32767;
			this.Transform_txtPerplexity.Name = "Transform_txtPerplexity";
			this.Transform_txtPerplexity.PasswordChar = '\0';
			this.Transform_txtPerplexity.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Transform_txtPerplexity.SelectedText = "";
			this.Transform_txtPerplexity.SelectionLength = 0;
			this.Transform_txtPerplexity.SelectionStart = 0;
			this.Transform_txtPerplexity.ShortcutsEnabled = true;
			this.Transform_txtPerplexity.Size = new System.Drawing.Size(68, 30);
			this.Transform_txtPerplexity.TabIndex = 14;
			this.Transform_txtPerplexity.UseSelectable = true;
			this.Transform_txtPerplexity.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Transform_txtPerplexity.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// metroLabel6
			// 
			this.metroLabel6.AutoSize = true;
			this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.metroLabel6.Location = new System.Drawing.Point(13, 19);
			this.metroLabel6.Name = "metroLabel6";
			this.metroLabel6.Size = new System.Drawing.Size(88, 25);
			this.metroLabel6.TabIndex = 13;
			this.metroLabel6.Text = "Perplexity:";
			// 
			// Transform_ReductionTSNE
			// 
			this.Transform_ReductionTSNE.AutoSize = true;
			this.Transform_ReductionTSNE.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Transform_ReductionTSNE.Location = new System.Drawing.Point(240, 98);
			this.Transform_ReductionTSNE.Name = "Transform_ReductionTSNE";
			this.Transform_ReductionTSNE.Size = new System.Drawing.Size(60, 19);
			this.Transform_ReductionTSNE.TabIndex = 32;
			this.Transform_ReductionTSNE.Text = "t-SNE";
			this.Transform_ReductionTSNE.UseSelectable = true;
			this.Transform_ReductionTSNE.CheckedChanged += new System.EventHandler(this.Transform_ReductionTSNE_CheckedChanged);
			// 
			// Transform_ReductionPCA
			// 
			this.Transform_ReductionPCA.AutoSize = true;
			this.Transform_ReductionPCA.Checked = true;
			this.Transform_ReductionPCA.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Transform_ReductionPCA.Location = new System.Drawing.Point(240, 39);
			this.Transform_ReductionPCA.Name = "Transform_ReductionPCA";
			this.Transform_ReductionPCA.Size = new System.Drawing.Size(51, 19);
			this.Transform_ReductionPCA.TabIndex = 31;
			this.Transform_ReductionPCA.TabStop = true;
			this.Transform_ReductionPCA.Text = "PCA";
			this.Transform_ReductionPCA.UseSelectable = true;
			// 
			// Transform_txtDimensions
			// 
			// 
			// 
			// 
			this.Transform_txtDimensions.CustomButton.Image = null;
			this.Transform_txtDimensions.CustomButton.Location = new System.Drawing.Point(40, 2);
			this.Transform_txtDimensions.CustomButton.Name = "";
			this.Transform_txtDimensions.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Transform_txtDimensions.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Transform_txtDimensions.CustomButton.TabIndex = 1;
			this.Transform_txtDimensions.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Transform_txtDimensions.CustomButton.UseSelectable = true;
			this.Transform_txtDimensions.CustomButton.Visible = false;
			this.Transform_txtDimensions.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Transform_txtDimensions.Lines = new string[0];
			this.Transform_txtDimensions.Location = new System.Drawing.Point(130, 35);
			this.Transform_txtDimensions.MaxLength = 32767;
			this.Transform_txtDimensions.Name = "Transform_txtDimensions";
			this.Transform_txtDimensions.PasswordChar = '\0';
			this.Transform_txtDimensions.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Transform_txtDimensions.SelectedText = "";
			this.Transform_txtDimensions.SelectionLength = 0;
			this.Transform_txtDimensions.SelectionStart = 0;
			this.Transform_txtDimensions.ShortcutsEnabled = true;
			this.Transform_txtDimensions.Size = new System.Drawing.Size(68, 30);
			this.Transform_txtDimensions.TabIndex = 12;
			this.Transform_txtDimensions.UseSelectable = true;
			this.Transform_txtDimensions.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Transform_txtDimensions.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Transform_lbDimensions
			// 
			this.Transform_lbDimensions.AutoSize = true;
			this.Transform_lbDimensions.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Transform_lbDimensions.Location = new System.Drawing.Point(16, 33);
			this.Transform_lbDimensions.Name = "Transform_lbDimensions";
			this.Transform_lbDimensions.Size = new System.Drawing.Size(104, 25);
			this.Transform_lbDimensions.TabIndex = 7;
			this.Transform_lbDimensions.Text = "Dimensions:";
			// 
			// Transform_TxtFile1
			// 
			// 
			// 
			// 
			this.Transform_TxtFile1.CustomButton.Image = null;
			this.Transform_TxtFile1.CustomButton.Location = new System.Drawing.Point(765, 2);
			this.Transform_TxtFile1.CustomButton.Name = "";
			this.Transform_TxtFile1.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Transform_TxtFile1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Transform_TxtFile1.CustomButton.TabIndex = 1;
			this.Transform_TxtFile1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Transform_TxtFile1.CustomButton.UseSelectable = true;
			this.Transform_TxtFile1.CustomButton.Visible = false;
			this.Transform_TxtFile1.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Transform_TxtFile1.Lines = new string[0];
			this.Transform_TxtFile1.Location = new System.Drawing.Point(98, 135);
			this.Transform_TxtFile1.MaxLength = 32767;
			this.Transform_TxtFile1.Name = "Transform_TxtFile1";
			this.Transform_TxtFile1.PasswordChar = '\0';
			this.Transform_TxtFile1.ReadOnly = true;
			this.Transform_TxtFile1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Transform_TxtFile1.SelectedText = "";
			this.Transform_TxtFile1.SelectionLength = 0;
			this.Transform_TxtFile1.SelectionStart = 0;
			this.Transform_TxtFile1.ShortcutsEnabled = true;
			this.Transform_TxtFile1.Size = new System.Drawing.Size(793, 30);
			this.Transform_TxtFile1.TabIndex = 9;
			this.Transform_TxtFile1.UseSelectable = true;
			this.Transform_TxtFile1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Transform_TxtFile1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Transform_btSearch1
			// 
			this.Transform_btSearch1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Transform_btSearch1.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Transform_btSearch1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Transform_btSearch1.Location = new System.Drawing.Point(899, 135);
			this.Transform_btSearch1.Name = "Transform_btSearch1";
			this.Transform_btSearch1.Size = new System.Drawing.Size(75, 30);
			this.Transform_btSearch1.TabIndex = 8;
			this.Transform_btSearch1.Text = "search";
			this.Transform_btSearch1.UseSelectable = true;
			this.Transform_btSearch1.Click += new System.EventHandler(this.Transform_btSearch1_Click);
			// 
			// Transform_lbMatrix
			// 
			this.Transform_lbMatrix.AutoSize = true;
			this.Transform_lbMatrix.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Transform_lbMatrix.Location = new System.Drawing.Point(29, 133);
			this.Transform_lbMatrix.Name = "Transform_lbMatrix";
			this.Transform_lbMatrix.Size = new System.Drawing.Size(63, 25);
			this.Transform_lbMatrix.TabIndex = 7;
			this.Transform_lbMatrix.Text = "Matrix:";
			// 
			// Transform_panelItems
			// 
			this.Transform_panelItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Transform_panelItems.Controls.Add(this.Transform_btExample2);
			this.Transform_panelItems.Controls.Add(this.Transform_TxtFile2);
			this.Transform_panelItems.Controls.Add(this.Transform_txtRegex);
			this.Transform_panelItems.Controls.Add(this.Transform_btSearch2);
			this.Transform_panelItems.Controls.Add(this.Transform_rbDataset);
			this.Transform_panelItems.Controls.Add(this.Transform_rbRegex);
			this.Transform_panelItems.Controls.Add(this.Transform_listTask);
			this.Transform_panelItems.Controls.Add(this.Transform_lbTask);
			this.Transform_panelItems.HorizontalScrollbarBarColor = true;
			this.Transform_panelItems.HorizontalScrollbarHighlightOnWheel = false;
			this.Transform_panelItems.HorizontalScrollbarSize = 10;
			this.Transform_panelItems.Location = new System.Drawing.Point(29, 238);
			this.Transform_panelItems.Name = "Transform_panelItems";
			this.Transform_panelItems.Size = new System.Drawing.Size(492, 244);
			this.Transform_panelItems.TabIndex = 6;
			this.Transform_panelItems.VerticalScrollbarBarColor = true;
			this.Transform_panelItems.VerticalScrollbarHighlightOnWheel = false;
			this.Transform_panelItems.VerticalScrollbarSize = 10;
			// 
			// Transform_btExample2
			// 
			this.Transform_btExample2.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Transform_btExample2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Transform_btExample2.Location = new System.Drawing.Point(392, 143);
			this.Transform_btExample2.Name = "Transform_btExample2";
			this.Transform_btExample2.Size = new System.Drawing.Size(75, 30);
			this.Transform_btExample2.TabIndex = 14;
			this.Transform_btExample2.Text = "example";
			this.Transform_btExample2.UseSelectable = true;
			this.Transform_btExample2.Click += new System.EventHandler(this.Transform_btExample2_Click);
			// 
			// Transform_TxtFile2
			// 
			// 
			// 
			// 
			this.Transform_TxtFile2.CustomButton.Image = null;
			this.Transform_TxtFile2.CustomButton.Location = new System.Drawing.Point(167, 2);
			this.Transform_TxtFile2.CustomButton.Name = "";
			this.Transform_TxtFile2.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Transform_TxtFile2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Transform_TxtFile2.CustomButton.TabIndex = 1;
			this.Transform_TxtFile2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Transform_TxtFile2.CustomButton.UseSelectable = true;
			this.Transform_TxtFile2.CustomButton.Visible = false;
			this.Transform_TxtFile2.Lines = new string[0];
			this.Transform_TxtFile2.Location = new System.Drawing.Point(110, 143);
			this.Transform_TxtFile2.MaxLength = 32767;
			this.Transform_TxtFile2.Name = "Transform_TxtFile2";
			this.Transform_TxtFile2.PasswordChar = '\0';
			this.Transform_TxtFile2.ReadOnly = true;
			this.Transform_TxtFile2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Transform_TxtFile2.SelectedText = "";
			this.Transform_TxtFile2.SelectionLength = 0;
			this.Transform_TxtFile2.SelectionStart = 0;
			this.Transform_TxtFile2.ShortcutsEnabled = true;
			this.Transform_TxtFile2.Size = new System.Drawing.Size(195, 30);
			this.Transform_TxtFile2.TabIndex = 13;
			this.Transform_TxtFile2.UseSelectable = true;
			this.Transform_TxtFile2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Transform_TxtFile2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Transform_txtRegex
			// 
			// 
			// 
			// 
			this.Transform_txtRegex.CustomButton.Image = null;
			this.Transform_txtRegex.CustomButton.Location = new System.Drawing.Point(329, 2);
			this.Transform_txtRegex.CustomButton.Name = "";
			this.Transform_txtRegex.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Transform_txtRegex.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Transform_txtRegex.CustomButton.TabIndex = 1;
			this.Transform_txtRegex.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Transform_txtRegex.CustomButton.UseSelectable = true;
			this.Transform_txtRegex.CustomButton.Visible = false;
			this.Transform_txtRegex.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Transform_txtRegex.Lines = new string[0];
			this.Transform_txtRegex.Location = new System.Drawing.Point(110, 94);
			this.Transform_txtRegex.MaxLength = 32767;
			this.Transform_txtRegex.Name = "Transform_txtRegex";
			this.Transform_txtRegex.PasswordChar = '\0';
			this.Transform_txtRegex.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Transform_txtRegex.SelectedText = "";
			this.Transform_txtRegex.SelectionLength = 0;
			this.Transform_txtRegex.SelectionStart = 0;
			this.Transform_txtRegex.ShortcutsEnabled = true;
			this.Transform_txtRegex.Size = new System.Drawing.Size(357, 30);
			this.Transform_txtRegex.TabIndex = 12;
			this.Transform_txtRegex.UseSelectable = true;
			this.Transform_txtRegex.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Transform_txtRegex.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Transform_btSearch2
			// 
			this.Transform_btSearch2.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Transform_btSearch2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Transform_btSearch2.Location = new System.Drawing.Point(311, 143);
			this.Transform_btSearch2.Name = "Transform_btSearch2";
			this.Transform_btSearch2.Size = new System.Drawing.Size(75, 30);
			this.Transform_btSearch2.TabIndex = 11;
			this.Transform_btSearch2.Text = "search";
			this.Transform_btSearch2.UseSelectable = true;
			this.Transform_btSearch2.Click += new System.EventHandler(this.Transform_btSearch2_Click);
			// 
			// Transform_rbDataset
			// 
			this.Transform_rbDataset.AutoSize = true;
			this.Transform_rbDataset.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Transform_rbDataset.Location = new System.Drawing.Point(16, 141);
			this.Transform_rbDataset.Name = "Transform_rbDataset";
			this.Transform_rbDataset.Size = new System.Drawing.Size(64, 19);
			this.Transform_rbDataset.TabIndex = 10;
			this.Transform_rbDataset.Text = "Words";
			this.Transform_rbDataset.UseSelectable = true;
			// 
			// Transform_rbRegex
			// 
			this.Transform_rbRegex.AutoSize = true;
			this.Transform_rbRegex.Checked = true;
			this.Transform_rbRegex.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Transform_rbRegex.Location = new System.Drawing.Point(16, 92);
			this.Transform_rbRegex.Name = "Transform_rbRegex";
			this.Transform_rbRegex.Size = new System.Drawing.Size(61, 19);
			this.Transform_rbRegex.TabIndex = 9;
			this.Transform_rbRegex.TabStop = true;
			this.Transform_rbRegex.Text = "Regex";
			this.Transform_rbRegex.UseSelectable = true;
			// 
			// Transform_listTask
			// 
			this.Transform_listTask.FormattingEnabled = true;
			this.Transform_listTask.ItemHeight = 23;
			this.Transform_listTask.Items.AddRange(new object[] {
            "Retain",
            "Remove"});
			this.Transform_listTask.Location = new System.Drawing.Point(110, 44);
			this.Transform_listTask.Name = "Transform_listTask";
			this.Transform_listTask.Size = new System.Drawing.Size(357, 29);
			this.Transform_listTask.TabIndex = 8;
			this.Transform_listTask.UseSelectable = true;
			// 
			// Transform_lbTask
			// 
			this.Transform_lbTask.AutoSize = true;
			this.Transform_lbTask.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Transform_lbTask.Location = new System.Drawing.Point(16, 44);
			this.Transform_lbTask.Name = "Transform_lbTask";
			this.Transform_lbTask.Size = new System.Drawing.Size(46, 25);
			this.Transform_lbTask.TabIndex = 7;
			this.Transform_lbTask.Text = "Task:";
			// 
			// btTransform
			// 
			this.btTransform.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btTransform.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.btTransform.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.btTransform.Location = new System.Drawing.Point(862, 533);
			this.btTransform.Name = "btTransform";
			this.btTransform.Size = new System.Drawing.Size(190, 40);
			this.btTransform.TabIndex = 2;
			this.btTransform.Text = "Transform";
			this.btTransform.UseSelectable = true;
			this.btTransform.Click += new System.EventHandler(this.btTransform_Click);
			// 
			// panelCombine
			// 
			this.panelCombine.Controls.Add(this.Combine_btExample1);
			this.panelCombine.Controls.Add(this.Combine_btExample2);
			this.panelCombine.Controls.Add(this.Combine_panelComposition);
			this.panelCombine.Controls.Add(this.Combine_lbAverage);
			this.panelCombine.Controls.Add(this.Combine_txtFile2);
			this.panelCombine.Controls.Add(this.Combine_btSearch2);
			this.panelCombine.Controls.Add(this.Combine_lbMatrix2);
			this.panelCombine.Controls.Add(this.btCombine);
			this.panelCombine.Controls.Add(this.Combine_image);
			this.panelCombine.Controls.Add(this.Combine_txtFile1);
			this.panelCombine.Controls.Add(this.Combine_btSearch1);
			this.panelCombine.Controls.Add(this.Combine_lbMatrix1);
			this.panelCombine.HorizontalScrollbarBarColor = true;
			this.panelCombine.HorizontalScrollbarHighlightOnWheel = false;
			this.panelCombine.HorizontalScrollbarSize = 10;
			this.panelCombine.Location = new System.Drawing.Point(4, 47);
			this.panelCombine.Name = "panelCombine";
			this.panelCombine.Size = new System.Drawing.Size(1081, 596);
			this.panelCombine.TabIndex = 4;
			this.panelCombine.Text = "Combine";
			this.panelCombine.VerticalScrollbarBarColor = true;
			this.panelCombine.VerticalScrollbarHighlightOnWheel = false;
			this.panelCombine.VerticalScrollbarSize = 10;
			// 
			// Combine_btExample1
			// 
			this.Combine_btExample1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Combine_btExample1.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Combine_btExample1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Combine_btExample1.Location = new System.Drawing.Point(973, 109);
			this.Combine_btExample1.Name = "Combine_btExample1";
			this.Combine_btExample1.Size = new System.Drawing.Size(75, 30);
			this.Combine_btExample1.TabIndex = 41;
			this.Combine_btExample1.Text = "example";
			this.Combine_btExample1.UseSelectable = true;
			this.Combine_btExample1.Click += new System.EventHandler(this.Combine_btExample1_Click);
			// 
			// Combine_btExample2
			// 
			this.Combine_btExample2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Combine_btExample2.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Combine_btExample2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Combine_btExample2.Location = new System.Drawing.Point(973, 172);
			this.Combine_btExample2.Name = "Combine_btExample2";
			this.Combine_btExample2.Size = new System.Drawing.Size(75, 30);
			this.Combine_btExample2.TabIndex = 40;
			this.Combine_btExample2.Text = "example";
			this.Combine_btExample2.UseSelectable = true;
			this.Combine_btExample2.Click += new System.EventHandler(this.Combine_btExample2_Click);
			// 
			// Combine_panelComposition
			// 
			this.Combine_panelComposition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Combine_panelComposition.Controls.Add(this.Combine_WeightedParams);
			this.Combine_panelComposition.Controls.Add(this.Combine_rbWeighted);
			this.Combine_panelComposition.Controls.Add(this.Combine_rbMultiplicative);
			this.Combine_panelComposition.Controls.Add(this.Combine_rbAveraged);
			this.Combine_panelComposition.Controls.Add(this.Combine_rbAdditive);
			this.Combine_panelComposition.HorizontalScrollbarBarColor = true;
			this.Combine_panelComposition.HorizontalScrollbarHighlightOnWheel = false;
			this.Combine_panelComposition.HorizontalScrollbarSize = 10;
			this.Combine_panelComposition.Location = new System.Drawing.Point(29, 295);
			this.Combine_panelComposition.Name = "Combine_panelComposition";
			this.Combine_panelComposition.Size = new System.Drawing.Size(492, 244);
			this.Combine_panelComposition.TabIndex = 31;
			this.Combine_panelComposition.VerticalScrollbarBarColor = true;
			this.Combine_panelComposition.VerticalScrollbarHighlightOnWheel = false;
			this.Combine_panelComposition.VerticalScrollbarSize = 10;
			// 
			// Combine_WeightedParams
			// 
			this.Combine_WeightedParams.BackColor = System.Drawing.Color.White;
			this.Combine_WeightedParams.Controls.Add(this.metroLabel5);
			this.Combine_WeightedParams.Controls.Add(this.Combine_txtParam2);
			this.Combine_WeightedParams.Controls.Add(this.Combine_txtParam1);
			this.Combine_WeightedParams.Controls.Add(this.metroLabel4);
			this.Combine_WeightedParams.Location = new System.Drawing.Point(58, 177);
			this.Combine_WeightedParams.Name = "Combine_WeightedParams";
			this.Combine_WeightedParams.Size = new System.Drawing.Size(324, 60);
			this.Combine_WeightedParams.TabIndex = 17;
			this.Combine_WeightedParams.TabStop = false;
			this.Combine_WeightedParams.Visible = false;
			// 
			// metroLabel5
			// 
			this.metroLabel5.AutoSize = true;
			this.metroLabel5.Location = new System.Drawing.Point(164, 16);
			this.metroLabel5.Name = "metroLabel5";
			this.metroLabel5.Size = new System.Drawing.Size(60, 19);
			this.metroLabel5.TabIndex = 20;
			this.metroLabel5.Text = "Matrix 2:";
			// 
			// Combine_txtParam2
			// 
			// 
			// 
			// 
			this.Combine_txtParam2.CustomButton.Image = null;
			this.Combine_txtParam2.CustomButton.Location = new System.Drawing.Point(52, 2);
			this.Combine_txtParam2.CustomButton.Name = "";
			this.Combine_txtParam2.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Combine_txtParam2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Combine_txtParam2.CustomButton.TabIndex = 1;
			this.Combine_txtParam2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Combine_txtParam2.CustomButton.UseSelectable = true;
			this.Combine_txtParam2.CustomButton.Visible = false;
			this.Combine_txtParam2.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Combine_txtParam2.Lines = new string[0];
			this.Combine_txtParam2.Location = new System.Drawing.Point(228, 16);
			this.Combine_txtParam2.MaxLength = 32767;
			this.Combine_txtParam2.Name = "Combine_txtParam2";
			this.Combine_txtParam2.PasswordChar = '\0';
			this.Combine_txtParam2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Combine_txtParam2.SelectedText = "";
			this.Combine_txtParam2.SelectionLength = 0;
			this.Combine_txtParam2.SelectionStart = 0;
			this.Combine_txtParam2.ShortcutsEnabled = true;
			this.Combine_txtParam2.Size = new System.Drawing.Size(80, 30);
			this.Combine_txtParam2.TabIndex = 19;
			this.Combine_txtParam2.UseSelectable = true;
			this.Combine_txtParam2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Combine_txtParam2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Combine_txtParam1
			// 
			// 
			// 
			// 
			this.Combine_txtParam1.CustomButton.Image = null;
			this.Combine_txtParam1.CustomButton.Location = new System.Drawing.Point(52, 2);
			this.Combine_txtParam1.CustomButton.Name = "";
			this.Combine_txtParam1.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Combine_txtParam1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Combine_txtParam1.CustomButton.TabIndex = 1;
			this.Combine_txtParam1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Combine_txtParam1.CustomButton.UseSelectable = true;
			this.Combine_txtParam1.CustomButton.Visible = false;
			this.Combine_txtParam1.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Combine_txtParam1.Lines = new string[0];
			this.Combine_txtParam1.Location = new System.Drawing.Point(67, 16);
			this.Combine_txtParam1.MaxLength = 32767;
			this.Combine_txtParam1.Name = "Combine_txtParam1";
			this.Combine_txtParam1.PasswordChar = '\0';
			this.Combine_txtParam1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Combine_txtParam1.SelectedText = "";
			this.Combine_txtParam1.SelectionLength = 0;
			this.Combine_txtParam1.SelectionStart = 0;
			this.Combine_txtParam1.ShortcutsEnabled = true;
			this.Combine_txtParam1.Size = new System.Drawing.Size(80, 30);
			this.Combine_txtParam1.TabIndex = 18;
			this.Combine_txtParam1.UseSelectable = true;
			this.Combine_txtParam1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Combine_txtParam1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// metroLabel4
			// 
			this.metroLabel4.AutoSize = true;
			this.metroLabel4.Location = new System.Drawing.Point(6, 16);
			this.metroLabel4.Name = "metroLabel4";
			this.metroLabel4.Size = new System.Drawing.Size(58, 19);
			this.metroLabel4.TabIndex = 17;
			this.metroLabel4.Text = "Matrix 1:";
			// 
			// Combine_rbWeighted
			// 
			this.Combine_rbWeighted.AutoSize = true;
			this.Combine_rbWeighted.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Combine_rbWeighted.Location = new System.Drawing.Point(58, 146);
			this.Combine_rbWeighted.Name = "Combine_rbWeighted";
			this.Combine_rbWeighted.Size = new System.Drawing.Size(104, 25);
			this.Combine_rbWeighted.TabIndex = 15;
			this.Combine_rbWeighted.Text = "Weighted";
			this.Combine_rbWeighted.UseSelectable = true;
			this.Combine_rbWeighted.Click += new System.EventHandler(this.Combine_Composition_Click);
			// 
			// Combine_rbMultiplicative
			// 
			this.Combine_rbMultiplicative.AutoSize = true;
			this.Combine_rbMultiplicative.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Combine_rbMultiplicative.Location = new System.Drawing.Point(58, 103);
			this.Combine_rbMultiplicative.Name = "Combine_rbMultiplicative";
			this.Combine_rbMultiplicative.Size = new System.Drawing.Size(132, 25);
			this.Combine_rbMultiplicative.TabIndex = 14;
			this.Combine_rbMultiplicative.Text = "Multiplicative";
			this.Combine_rbMultiplicative.UseSelectable = true;
			this.Combine_rbMultiplicative.Click += new System.EventHandler(this.Combine_Composition_Click);
			// 
			// Combine_rbAveraged
			// 
			this.Combine_rbAveraged.AutoSize = true;
			this.Combine_rbAveraged.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Combine_rbAveraged.Location = new System.Drawing.Point(58, 63);
			this.Combine_rbAveraged.Name = "Combine_rbAveraged";
			this.Combine_rbAveraged.Size = new System.Drawing.Size(104, 25);
			this.Combine_rbAveraged.TabIndex = 10;
			this.Combine_rbAveraged.Text = "Averaged";
			this.Combine_rbAveraged.UseSelectable = true;
			this.Combine_rbAveraged.Click += new System.EventHandler(this.Combine_Composition_Click);
			// 
			// Combine_rbAdditive
			// 
			this.Combine_rbAdditive.AutoSize = true;
			this.Combine_rbAdditive.Checked = true;
			this.Combine_rbAdditive.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Combine_rbAdditive.Location = new System.Drawing.Point(58, 23);
			this.Combine_rbAdditive.Name = "Combine_rbAdditive";
			this.Combine_rbAdditive.Size = new System.Drawing.Size(94, 25);
			this.Combine_rbAdditive.TabIndex = 9;
			this.Combine_rbAdditive.TabStop = true;
			this.Combine_rbAdditive.Text = "Additive";
			this.Combine_rbAdditive.UseSelectable = true;
			this.Combine_rbAdditive.Click += new System.EventHandler(this.Combine_Composition_Click);
			// 
			// Combine_lbAverage
			// 
			this.Combine_lbAverage.AutoSize = true;
			this.Combine_lbAverage.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Combine_lbAverage.Location = new System.Drawing.Point(109, 250);
			this.Combine_lbAverage.Name = "Combine_lbAverage";
			this.Combine_lbAverage.Size = new System.Drawing.Size(234, 25);
			this.Combine_lbAverage.TabIndex = 29;
			this.Combine_lbAverage.Text = "Embedding Compositionality:";
			// 
			// Combine_txtFile2
			// 
			// 
			// 
			// 
			this.Combine_txtFile2.CustomButton.Image = null;
			this.Combine_txtFile2.CustomButton.Location = new System.Drawing.Point(749, 2);
			this.Combine_txtFile2.CustomButton.Name = "";
			this.Combine_txtFile2.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Combine_txtFile2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Combine_txtFile2.CustomButton.TabIndex = 1;
			this.Combine_txtFile2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Combine_txtFile2.CustomButton.UseSelectable = true;
			this.Combine_txtFile2.CustomButton.Visible = false;
			this.Combine_txtFile2.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Combine_txtFile2.Lines = new string[0];
			this.Combine_txtFile2.Location = new System.Drawing.Point(109, 172);
			this.Combine_txtFile2.MaxLength = 32767;
			this.Combine_txtFile2.Name = "Combine_txtFile2";
			this.Combine_txtFile2.PasswordChar = '\0';
			this.Combine_txtFile2.ReadOnly = true;
			this.Combine_txtFile2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Combine_txtFile2.SelectedText = "";
			this.Combine_txtFile2.SelectionLength = 0;
			this.Combine_txtFile2.SelectionStart = 0;
			this.Combine_txtFile2.ShortcutsEnabled = true;
			this.Combine_txtFile2.Size = new System.Drawing.Size(777, 30);
			this.Combine_txtFile2.TabIndex = 26;
			this.Combine_txtFile2.UseSelectable = true;
			this.Combine_txtFile2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Combine_txtFile2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Combine_btSearch2
			// 
			this.Combine_btSearch2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Combine_btSearch2.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Combine_btSearch2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Combine_btSearch2.Location = new System.Drawing.Point(892, 172);
			this.Combine_btSearch2.Name = "Combine_btSearch2";
			this.Combine_btSearch2.Size = new System.Drawing.Size(75, 30);
			this.Combine_btSearch2.TabIndex = 25;
			this.Combine_btSearch2.Text = "search";
			this.Combine_btSearch2.UseSelectable = true;
			this.Combine_btSearch2.Click += new System.EventHandler(this.Combine_btSearch2_Click);
			// 
			// Combine_lbMatrix2
			// 
			this.Combine_lbMatrix2.AutoSize = true;
			this.Combine_lbMatrix2.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Combine_lbMatrix2.Location = new System.Drawing.Point(29, 170);
			this.Combine_lbMatrix2.Name = "Combine_lbMatrix2";
			this.Combine_lbMatrix2.Size = new System.Drawing.Size(77, 25);
			this.Combine_lbMatrix2.TabIndex = 24;
			this.Combine_lbMatrix2.Text = "Matrix 2:";
			// 
			// btCombine
			// 
			this.btCombine.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCombine.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.btCombine.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.btCombine.Location = new System.Drawing.Point(892, 533);
			this.btCombine.Name = "btCombine";
			this.btCombine.Size = new System.Drawing.Size(160, 40);
			this.btCombine.TabIndex = 23;
			this.btCombine.Text = "Combine";
			this.btCombine.UseSelectable = true;
			this.btCombine.Click += new System.EventHandler(this.btCombine_Click);
			// 
			// Combine_image
			// 
			this.Combine_image.BackColor = System.Drawing.Color.White;
			this.Combine_image.Image = ((System.Drawing.Image)(resources.GetObject("Combine_image.Image")));
			this.Combine_image.Location = new System.Drawing.Point(28, 12);
			this.Combine_image.Name = "Combine_image";
			this.Combine_image.Size = new System.Drawing.Size(64, 64);
			this.Combine_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Combine_image.TabIndex = 22;
			this.Combine_image.TabStop = false;
			// 
			// Combine_txtFile1
			// 
			// 
			// 
			// 
			this.Combine_txtFile1.CustomButton.Image = null;
			this.Combine_txtFile1.CustomButton.Location = new System.Drawing.Point(749, 2);
			this.Combine_txtFile1.CustomButton.Name = "";
			this.Combine_txtFile1.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Combine_txtFile1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Combine_txtFile1.CustomButton.TabIndex = 1;
			this.Combine_txtFile1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Combine_txtFile1.CustomButton.UseSelectable = true;
			this.Combine_txtFile1.CustomButton.Visible = false;
			this.Combine_txtFile1.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Combine_txtFile1.Lines = new string[0];
			this.Combine_txtFile1.Location = new System.Drawing.Point(109, 109);
			this.Combine_txtFile1.MaxLength = 32767;
			this.Combine_txtFile1.Name = "Combine_txtFile1";
			this.Combine_txtFile1.PasswordChar = '\0';
			this.Combine_txtFile1.ReadOnly = true;
			this.Combine_txtFile1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Combine_txtFile1.SelectedText = "";
			this.Combine_txtFile1.SelectionLength = 0;
			this.Combine_txtFile1.SelectionStart = 0;
			this.Combine_txtFile1.ShortcutsEnabled = true;
			this.Combine_txtFile1.Size = new System.Drawing.Size(777, 30);
			this.Combine_txtFile1.TabIndex = 21;
			this.Combine_txtFile1.UseSelectable = true;
			this.Combine_txtFile1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Combine_txtFile1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Combine_btSearch1
			// 
			this.Combine_btSearch1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Combine_btSearch1.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Combine_btSearch1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Combine_btSearch1.Location = new System.Drawing.Point(892, 109);
			this.Combine_btSearch1.Name = "Combine_btSearch1";
			this.Combine_btSearch1.Size = new System.Drawing.Size(75, 30);
			this.Combine_btSearch1.TabIndex = 20;
			this.Combine_btSearch1.Text = "search";
			this.Combine_btSearch1.UseSelectable = true;
			this.Combine_btSearch1.Click += new System.EventHandler(this.Combine_btSearch1_Click);
			// 
			// Combine_lbMatrix1
			// 
			this.Combine_lbMatrix1.AutoSize = true;
			this.Combine_lbMatrix1.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Combine_lbMatrix1.Location = new System.Drawing.Point(29, 107);
			this.Combine_lbMatrix1.Name = "Combine_lbMatrix1";
			this.Combine_lbMatrix1.Size = new System.Drawing.Size(74, 25);
			this.Combine_lbMatrix1.TabIndex = 19;
			this.Combine_lbMatrix1.Text = "Matrix 1:";
			// 
			// panelCluster
			// 
			this.panelCluster.Controls.Add(this.Cluster_btExample);
			this.panelCluster.Controls.Add(this.metroLabel1);
			this.panelCluster.Controls.Add(this.Cluster_rbHAC);
			this.panelCluster.Controls.Add(this.Cluster_rbKMeans);
			this.panelCluster.Controls.Add(this.Cluster_image);
			this.panelCluster.Controls.Add(this.btCluster);
			this.panelCluster.Controls.Add(this.Cluster_txtFile);
			this.panelCluster.Controls.Add(this.Cluster_btSearch);
			this.panelCluster.Controls.Add(this.Cluster_lbMatrix);
			this.panelCluster.HorizontalScrollbarBarColor = true;
			this.panelCluster.HorizontalScrollbarHighlightOnWheel = false;
			this.panelCluster.HorizontalScrollbarSize = 10;
			this.panelCluster.Location = new System.Drawing.Point(4, 47);
			this.panelCluster.Name = "panelCluster";
			this.panelCluster.Size = new System.Drawing.Size(1081, 596);
			this.panelCluster.TabIndex = 6;
			this.panelCluster.Text = "Cluster";
			this.panelCluster.VerticalScrollbarBarColor = true;
			this.panelCluster.VerticalScrollbarHighlightOnWheel = false;
			this.panelCluster.VerticalScrollbarSize = 10;
			// 
			// Cluster_btExample
			// 
			this.Cluster_btExample.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Cluster_btExample.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Cluster_btExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Cluster_btExample.Location = new System.Drawing.Point(977, 109);
			this.Cluster_btExample.Name = "Cluster_btExample";
			this.Cluster_btExample.Size = new System.Drawing.Size(75, 30);
			this.Cluster_btExample.TabIndex = 40;
			this.Cluster_btExample.Text = "example";
			this.Cluster_btExample.UseSelectable = true;
			this.Cluster_btExample.Click += new System.EventHandler(this.Cluster_btExample_Click);
			// 
			// metroLabel1
			// 
			this.metroLabel1.AutoSize = true;
			this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.metroLabel1.Location = new System.Drawing.Point(28, 221);
			this.metroLabel1.Name = "metroLabel1";
			this.metroLabel1.Size = new System.Drawing.Size(151, 25);
			this.metroLabel1.TabIndex = 26;
			this.metroLabel1.Text = "Type of Clustering:";
			// 
			// Cluster_rbHAC
			// 
			this.Cluster_rbHAC.AutoSize = true;
			this.Cluster_rbHAC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Cluster_rbHAC.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Cluster_rbHAC.Location = new System.Drawing.Point(325, 221);
			this.Cluster_rbHAC.Name = "Cluster_rbHAC";
			this.Cluster_rbHAC.Size = new System.Drawing.Size(324, 25);
			this.Cluster_rbHAC.TabIndex = 24;
			this.Cluster_rbHAC.Text = "Hierarchical Agglomerative Clustering";
			this.Cluster_rbHAC.UseSelectable = true;
			// 
			// Cluster_rbKMeans
			// 
			this.Cluster_rbKMeans.AutoSize = true;
			this.Cluster_rbKMeans.Checked = true;
			this.Cluster_rbKMeans.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Cluster_rbKMeans.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
			this.Cluster_rbKMeans.Location = new System.Drawing.Point(200, 221);
			this.Cluster_rbKMeans.Name = "Cluster_rbKMeans";
			this.Cluster_rbKMeans.Size = new System.Drawing.Size(97, 25);
			this.Cluster_rbKMeans.TabIndex = 23;
			this.Cluster_rbKMeans.TabStop = true;
			this.Cluster_rbKMeans.Text = "K-Means";
			this.Cluster_rbKMeans.UseSelectable = true;
			// 
			// Cluster_image
			// 
			this.Cluster_image.BackColor = System.Drawing.Color.White;
			this.Cluster_image.Image = ((System.Drawing.Image)(resources.GetObject("Cluster_image.Image")));
			this.Cluster_image.Location = new System.Drawing.Point(28, 12);
			this.Cluster_image.Name = "Cluster_image";
			this.Cluster_image.Size = new System.Drawing.Size(64, 64);
			this.Cluster_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Cluster_image.TabIndex = 22;
			this.Cluster_image.TabStop = false;
			// 
			// btCluster
			// 
			this.btCluster.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCluster.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.btCluster.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.btCluster.Location = new System.Drawing.Point(896, 533);
			this.btCluster.Name = "btCluster";
			this.btCluster.Size = new System.Drawing.Size(156, 40);
			this.btCluster.TabIndex = 21;
			this.btCluster.Text = "Cluster";
			this.btCluster.UseSelectable = true;
			this.btCluster.Click += new System.EventHandler(this.btCluster_Click);
			// 
			// Cluster_txtFile
			// 
			// 
			// 
			// 
			this.Cluster_txtFile.CustomButton.Image = null;
			this.Cluster_txtFile.CustomButton.Location = new System.Drawing.Point(764, 2);
			this.Cluster_txtFile.CustomButton.Name = "";
			this.Cluster_txtFile.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Cluster_txtFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Cluster_txtFile.CustomButton.TabIndex = 1;
			this.Cluster_txtFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Cluster_txtFile.CustomButton.UseSelectable = true;
			this.Cluster_txtFile.CustomButton.Visible = false;
			this.Cluster_txtFile.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Cluster_txtFile.Lines = new string[0];
			this.Cluster_txtFile.Location = new System.Drawing.Point(98, 109);
			this.Cluster_txtFile.MaxLength = 32767;
			this.Cluster_txtFile.Name = "Cluster_txtFile";
			this.Cluster_txtFile.PasswordChar = '\0';
			this.Cluster_txtFile.ReadOnly = true;
			this.Cluster_txtFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Cluster_txtFile.SelectedText = "";
			this.Cluster_txtFile.SelectionLength = 0;
			this.Cluster_txtFile.SelectionStart = 0;
			this.Cluster_txtFile.ShortcutsEnabled = true;
			this.Cluster_txtFile.Size = new System.Drawing.Size(792, 30);
			this.Cluster_txtFile.TabIndex = 20;
			this.Cluster_txtFile.UseSelectable = true;
			this.Cluster_txtFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Cluster_txtFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Cluster_btSearch
			// 
			this.Cluster_btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Cluster_btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Cluster_btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Cluster_btSearch.Location = new System.Drawing.Point(896, 109);
			this.Cluster_btSearch.Name = "Cluster_btSearch";
			this.Cluster_btSearch.Size = new System.Drawing.Size(75, 30);
			this.Cluster_btSearch.TabIndex = 19;
			this.Cluster_btSearch.Text = "search";
			this.Cluster_btSearch.UseSelectable = true;
			this.Cluster_btSearch.Click += new System.EventHandler(this.Cluster_btSearch_Click);
			// 
			// Cluster_lbMatrix
			// 
			this.Cluster_lbMatrix.AutoSize = true;
			this.Cluster_lbMatrix.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Cluster_lbMatrix.Location = new System.Drawing.Point(29, 107);
			this.Cluster_lbMatrix.Name = "Cluster_lbMatrix";
			this.Cluster_lbMatrix.Size = new System.Drawing.Size(63, 25);
			this.Cluster_lbMatrix.TabIndex = 18;
			this.Cluster_lbMatrix.Text = "Matrix:";
			// 
			// panelVisualize
			// 
			this.panelVisualize.Controls.Add(this.Visualize_btExample);
			this.panelVisualize.Controls.Add(this.scatterPlotChart);
			this.panelVisualize.Controls.Add(this.Visualize_panelSettings);
			this.panelVisualize.Controls.Add(this.Visualize_btSave);
			this.panelVisualize.Controls.Add(this.Visualize_image);
			this.panelVisualize.Controls.Add(this.Visualize_TxtFile);
			this.panelVisualize.Controls.Add(this.Visualize_btSearch);
			this.panelVisualize.Controls.Add(this.Visualize_lbMatrix);
			this.panelVisualize.Controls.Add(this.btVisualize);
			this.panelVisualize.HorizontalScrollbarBarColor = true;
			this.panelVisualize.HorizontalScrollbarHighlightOnWheel = false;
			this.panelVisualize.HorizontalScrollbarSize = 10;
			this.panelVisualize.Location = new System.Drawing.Point(4, 47);
			this.panelVisualize.Name = "panelVisualize";
			this.panelVisualize.Size = new System.Drawing.Size(1081, 596);
			this.panelVisualize.Style = MetroFramework.MetroColorStyle.Green;
			this.panelVisualize.TabIndex = 2;
			this.panelVisualize.Text = "Visualize";
			this.panelVisualize.Theme = MetroFramework.MetroThemeStyle.Light;
			this.panelVisualize.VerticalScrollbarBarColor = true;
			this.panelVisualize.VerticalScrollbarHighlightOnWheel = false;
			this.panelVisualize.VerticalScrollbarSize = 10;
			// 
			// Visualize_btExample
			// 
			this.Visualize_btExample.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btExample.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Visualize_btExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Visualize_btExample.Location = new System.Drawing.Point(977, 109);
			this.Visualize_btExample.Name = "Visualize_btExample";
			this.Visualize_btExample.Size = new System.Drawing.Size(75, 30);
			this.Visualize_btExample.TabIndex = 40;
			this.Visualize_btExample.Text = "example";
			this.Visualize_btExample.UseSelectable = true;
			this.Visualize_btExample.Click += new System.EventHandler(this.Visualize_btExample_Click);
			// 
			// scatterPlotChart
			// 
			this.scatterPlotChart.BackColor = System.Drawing.Color.Transparent;
			this.scatterPlotChart.Location = new System.Drawing.Point(3, 172);
			this.scatterPlotChart.Name = "scatterPlotChart";
			this.scatterPlotChart.Size = new System.Drawing.Size(696, 418);
			this.scatterPlotChart.TabIndex = 24;
			this.scatterPlotChart.Visible = false;
			this.scatterPlotChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.scatterPlotChart_MouseMove);
			// 
			// Visualize_panelSettings
			// 
			this.Visualize_panelSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Visualize_panelSettings.Controls.Add(this.Visualize_panelSettings3);
			this.Visualize_panelSettings.Controls.Add(this.Visualize_panelSettings2);
			this.Visualize_panelSettings.Controls.Add(this.Visualize_panelSettings1);
			this.Visualize_panelSettings.Controls.Add(this.Visualize_listSeries);
			this.Visualize_panelSettings.Controls.Add(this.metroLabel2);
			this.Visualize_panelSettings.Controls.Add(this.Visualize_rbStatic);
			this.Visualize_panelSettings.Controls.Add(this.Visualize_rbDynamic);
			this.Visualize_panelSettings.Controls.Add(this.Visualize_lbLabels);
			this.Visualize_panelSettings.HorizontalScrollbarBarColor = true;
			this.Visualize_panelSettings.HorizontalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings.HorizontalScrollbarSize = 10;
			this.Visualize_panelSettings.Location = new System.Drawing.Point(713, 172);
			this.Visualize_panelSettings.Name = "Visualize_panelSettings";
			this.Visualize_panelSettings.Size = new System.Drawing.Size(339, 343);
			this.Visualize_panelSettings.TabIndex = 23;
			this.Visualize_panelSettings.VerticalScrollbarBarColor = true;
			this.Visualize_panelSettings.VerticalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings.VerticalScrollbarSize = 10;
			// 
			// Visualize_panelSettings3
			// 
			this.Visualize_panelSettings3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Visualize_panelSettings3.Controls.Add(this.Visualize_btExample3);
			this.Visualize_panelSettings3.Controls.Add(this.Visualize_btSetting3);
			this.Visualize_panelSettings3.Controls.Add(this.Visualize_txtSetting3);
			this.Visualize_panelSettings3.HorizontalScrollbarBarColor = true;
			this.Visualize_panelSettings3.HorizontalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings3.HorizontalScrollbarSize = 10;
			this.Visualize_panelSettings3.Location = new System.Drawing.Point(10, 235);
			this.Visualize_panelSettings3.Name = "Visualize_panelSettings3";
			this.Visualize_panelSettings3.Size = new System.Drawing.Size(312, 45);
			this.Visualize_panelSettings3.TabIndex = 30;
			this.Visualize_panelSettings3.VerticalScrollbarBarColor = true;
			this.Visualize_panelSettings3.VerticalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings3.VerticalScrollbarSize = 10;
			this.Visualize_panelSettings3.Visible = false;
			// 
			// Visualize_btExample3
			// 
			this.Visualize_btExample3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btExample3.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Visualize_btExample3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Visualize_btExample3.Location = new System.Drawing.Point(256, 4);
			this.Visualize_btExample3.Name = "Visualize_btExample3";
			this.Visualize_btExample3.Size = new System.Drawing.Size(44, 30);
			this.Visualize_btExample3.TabIndex = 42;
			this.Visualize_btExample3.Tag = "3";
			this.Visualize_btExample3.Text = "ex";
			this.Visualize_btExample3.UseSelectable = true;
			this.Visualize_btExample3.Click += new System.EventHandler(this.Visualize_btExampleSeries_Click);
			// 
			// Visualize_btSetting3
			// 
			this.Visualize_btSetting3.BackColor = System.Drawing.Color.Blue;
			this.Visualize_btSetting3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btSetting3.ForeColor = System.Drawing.Color.Yellow;
			this.Visualize_btSetting3.Location = new System.Drawing.Point(202, 4);
			this.Visualize_btSetting3.Name = "Visualize_btSetting3";
			this.Visualize_btSetting3.Size = new System.Drawing.Size(48, 31);
			this.Visualize_btSetting3.TabIndex = 33;
			this.Visualize_btSetting3.Tag = "3";
			this.Visualize_btSetting3.Text = "S3";
			this.toolTip1.SetToolTip(this.Visualize_btSetting3, "Select a list of words that can be found in the matrix.");
			this.Visualize_btSetting3.UseVisualStyleBackColor = false;
			this.Visualize_btSetting3.Click += new System.EventHandler(this.Visualize_btSetting);
			// 
			// Visualize_txtSetting3
			// 
			// 
			// 
			// 
			this.Visualize_txtSetting3.CustomButton.Image = null;
			this.Visualize_txtSetting3.CustomButton.Location = new System.Drawing.Point(165, 2);
			this.Visualize_txtSetting3.CustomButton.Name = "";
			this.Visualize_txtSetting3.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Visualize_txtSetting3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Visualize_txtSetting3.CustomButton.TabIndex = 1;
			this.Visualize_txtSetting3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Visualize_txtSetting3.CustomButton.UseSelectable = true;
			this.Visualize_txtSetting3.CustomButton.Visible = false;
			this.Visualize_txtSetting3.Lines = new string[0];
			this.Visualize_txtSetting3.Location = new System.Drawing.Point(3, 4);
			this.Visualize_txtSetting3.MaxLength = 32767;
			this.Visualize_txtSetting3.Name = "Visualize_txtSetting3";
			this.Visualize_txtSetting3.PasswordChar = '\0';
			this.Visualize_txtSetting3.ReadOnly = true;
			this.Visualize_txtSetting3.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Visualize_txtSetting3.SelectedText = "";
			this.Visualize_txtSetting3.SelectionLength = 0;
			this.Visualize_txtSetting3.SelectionStart = 0;
			this.Visualize_txtSetting3.ShortcutsEnabled = true;
			this.Visualize_txtSetting3.Size = new System.Drawing.Size(193, 30);
			this.Visualize_txtSetting3.TabIndex = 30;
			this.Visualize_txtSetting3.UseSelectable = true;
			this.Visualize_txtSetting3.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Visualize_txtSetting3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Visualize_panelSettings2
			// 
			this.Visualize_panelSettings2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Visualize_panelSettings2.Controls.Add(this.Visualize_btExample2);
			this.Visualize_panelSettings2.Controls.Add(this.Visualize_btSetting2);
			this.Visualize_panelSettings2.Controls.Add(this.Visualize_txtSetting2);
			this.Visualize_panelSettings2.HorizontalScrollbarBarColor = true;
			this.Visualize_panelSettings2.HorizontalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings2.HorizontalScrollbarSize = 10;
			this.Visualize_panelSettings2.Location = new System.Drawing.Point(10, 179);
			this.Visualize_panelSettings2.Name = "Visualize_panelSettings2";
			this.Visualize_panelSettings2.Size = new System.Drawing.Size(312, 45);
			this.Visualize_panelSettings2.TabIndex = 29;
			this.Visualize_panelSettings2.VerticalScrollbarBarColor = true;
			this.Visualize_panelSettings2.VerticalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings2.VerticalScrollbarSize = 10;
			this.Visualize_panelSettings2.Visible = false;
			// 
			// Visualize_btExample2
			// 
			this.Visualize_btExample2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btExample2.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Visualize_btExample2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Visualize_btExample2.Location = new System.Drawing.Point(256, 4);
			this.Visualize_btExample2.Name = "Visualize_btExample2";
			this.Visualize_btExample2.Size = new System.Drawing.Size(44, 30);
			this.Visualize_btExample2.TabIndex = 42;
			this.Visualize_btExample2.Tag = "2";
			this.Visualize_btExample2.Text = "ex";
			this.Visualize_btExample2.UseSelectable = true;
			this.Visualize_btExample2.Click += new System.EventHandler(this.Visualize_btExampleSeries_Click);
			// 
			// Visualize_btSetting2
			// 
			this.Visualize_btSetting2.BackColor = System.Drawing.Color.Green;
			this.Visualize_btSetting2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btSetting2.ForeColor = System.Drawing.Color.Yellow;
			this.Visualize_btSetting2.Location = new System.Drawing.Point(202, 3);
			this.Visualize_btSetting2.Name = "Visualize_btSetting2";
			this.Visualize_btSetting2.Size = new System.Drawing.Size(48, 31);
			this.Visualize_btSetting2.TabIndex = 32;
			this.Visualize_btSetting2.Tag = "2";
			this.Visualize_btSetting2.Text = "S2";
			this.toolTip1.SetToolTip(this.Visualize_btSetting2, "Select a list of words that can be found in the matrix.");
			this.Visualize_btSetting2.UseVisualStyleBackColor = false;
			this.Visualize_btSetting2.Click += new System.EventHandler(this.Visualize_btSetting);
			// 
			// Visualize_txtSetting2
			// 
			// 
			// 
			// 
			this.Visualize_txtSetting2.CustomButton.Image = null;
			this.Visualize_txtSetting2.CustomButton.Location = new System.Drawing.Point(165, 2);
			this.Visualize_txtSetting2.CustomButton.Name = "";
			this.Visualize_txtSetting2.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Visualize_txtSetting2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Visualize_txtSetting2.CustomButton.TabIndex = 1;
			this.Visualize_txtSetting2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Visualize_txtSetting2.CustomButton.UseSelectable = true;
			this.Visualize_txtSetting2.CustomButton.Visible = false;
			this.Visualize_txtSetting2.Lines = new string[0];
			this.Visualize_txtSetting2.Location = new System.Drawing.Point(3, 4);
			this.Visualize_txtSetting2.MaxLength = 32767;
			this.Visualize_txtSetting2.Name = "Visualize_txtSetting2";
			this.Visualize_txtSetting2.PasswordChar = '\0';
			this.Visualize_txtSetting2.ReadOnly = true;
			this.Visualize_txtSetting2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Visualize_txtSetting2.SelectedText = "";
			this.Visualize_txtSetting2.SelectionLength = 0;
			this.Visualize_txtSetting2.SelectionStart = 0;
			this.Visualize_txtSetting2.ShortcutsEnabled = true;
			this.Visualize_txtSetting2.Size = new System.Drawing.Size(193, 30);
			this.Visualize_txtSetting2.TabIndex = 30;
			this.Visualize_txtSetting2.UseSelectable = true;
			this.Visualize_txtSetting2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Visualize_txtSetting2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Visualize_panelSettings1
			// 
			this.Visualize_panelSettings1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Visualize_panelSettings1.Controls.Add(this.Visualize_btExample1);
			this.Visualize_panelSettings1.Controls.Add(this.Visualize_btSetting1);
			this.Visualize_panelSettings1.Controls.Add(this.Visualize_txtSetting1);
			this.Visualize_panelSettings1.HorizontalScrollbarBarColor = true;
			this.Visualize_panelSettings1.HorizontalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings1.HorizontalScrollbarSize = 10;
			this.Visualize_panelSettings1.Location = new System.Drawing.Point(9, 124);
			this.Visualize_panelSettings1.Name = "Visualize_panelSettings1";
			this.Visualize_panelSettings1.Size = new System.Drawing.Size(312, 45);
			this.Visualize_panelSettings1.TabIndex = 28;
			this.Visualize_panelSettings1.VerticalScrollbarBarColor = true;
			this.Visualize_panelSettings1.VerticalScrollbarHighlightOnWheel = false;
			this.Visualize_panelSettings1.VerticalScrollbarSize = 10;
			this.Visualize_panelSettings1.Visible = false;
			// 
			// Visualize_btExample1
			// 
			this.Visualize_btExample1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btExample1.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Visualize_btExample1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Visualize_btExample1.Location = new System.Drawing.Point(257, 4);
			this.Visualize_btExample1.Name = "Visualize_btExample1";
			this.Visualize_btExample1.Size = new System.Drawing.Size(44, 30);
			this.Visualize_btExample1.TabIndex = 43;
			this.Visualize_btExample1.Tag = "1";
			this.Visualize_btExample1.Text = "ex";
			this.Visualize_btExample1.UseSelectable = true;
			this.Visualize_btExample1.Click += new System.EventHandler(this.Visualize_btExampleSeries_Click);
			// 
			// Visualize_btSetting1
			// 
			this.Visualize_btSetting1.BackColor = System.Drawing.Color.Red;
			this.Visualize_btSetting1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btSetting1.ForeColor = System.Drawing.Color.Yellow;
			this.Visualize_btSetting1.Location = new System.Drawing.Point(203, 4);
			this.Visualize_btSetting1.Name = "Visualize_btSetting1";
			this.Visualize_btSetting1.Size = new System.Drawing.Size(48, 31);
			this.Visualize_btSetting1.TabIndex = 31;
			this.Visualize_btSetting1.Tag = "1";
			this.Visualize_btSetting1.Text = "S1";
			this.toolTip1.SetToolTip(this.Visualize_btSetting1, "Select a list of words that can be found in the matrix.");
			this.Visualize_btSetting1.UseVisualStyleBackColor = false;
			this.Visualize_btSetting1.Click += new System.EventHandler(this.Visualize_btSetting);
			// 
			// Visualize_txtSetting1
			// 
			// 
			// 
			// 
			this.Visualize_txtSetting1.CustomButton.Image = null;
			this.Visualize_txtSetting1.CustomButton.Location = new System.Drawing.Point(166, 2);
			this.Visualize_txtSetting1.CustomButton.Name = "";
			this.Visualize_txtSetting1.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Visualize_txtSetting1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Visualize_txtSetting1.CustomButton.TabIndex = 1;
			this.Visualize_txtSetting1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Visualize_txtSetting1.CustomButton.UseSelectable = true;
			this.Visualize_txtSetting1.CustomButton.Visible = false;
			this.Visualize_txtSetting1.Lines = new string[0];
			this.Visualize_txtSetting1.Location = new System.Drawing.Point(3, 4);
			this.Visualize_txtSetting1.MaxLength = 32767;
			this.Visualize_txtSetting1.Name = "Visualize_txtSetting1";
			this.Visualize_txtSetting1.PasswordChar = '\0';
			this.Visualize_txtSetting1.ReadOnly = true;
			this.Visualize_txtSetting1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Visualize_txtSetting1.SelectedText = "";
			this.Visualize_txtSetting1.SelectionLength = 0;
			this.Visualize_txtSetting1.SelectionStart = 0;
			this.Visualize_txtSetting1.ShortcutsEnabled = true;
			this.Visualize_txtSetting1.Size = new System.Drawing.Size(194, 30);
			this.Visualize_txtSetting1.TabIndex = 30;
			this.Visualize_txtSetting1.UseSelectable = true;
			this.Visualize_txtSetting1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Visualize_txtSetting1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Visualize_listSeries
			// 
			this.Visualize_listSeries.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_listSeries.FormattingEnabled = true;
			this.Visualize_listSeries.ItemHeight = 23;
			this.Visualize_listSeries.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
			this.Visualize_listSeries.Location = new System.Drawing.Point(119, 86);
			this.Visualize_listSeries.Name = "Visualize_listSeries";
			this.Visualize_listSeries.Size = new System.Drawing.Size(55, 29);
			this.Visualize_listSeries.TabIndex = 27;
			this.Visualize_listSeries.UseSelectable = true;
			this.Visualize_listSeries.SelectedIndexChanged += new System.EventHandler(this.Visualize_listSeries_SelectedIndexChanged);
			// 
			// metroLabel2
			// 
			this.metroLabel2.AutoSize = true;
			this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.metroLabel2.Location = new System.Drawing.Point(9, 86);
			this.metroLabel2.Name = "metroLabel2";
			this.metroLabel2.Size = new System.Drawing.Size(104, 25);
			this.metroLabel2.TabIndex = 26;
			this.metroLabel2.Text = "Word series:";
			// 
			// Visualize_rbStatic
			// 
			this.Visualize_rbStatic.AutoSize = true;
			this.Visualize_rbStatic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_rbStatic.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Visualize_rbStatic.Location = new System.Drawing.Point(226, 25);
			this.Visualize_rbStatic.Name = "Visualize_rbStatic";
			this.Visualize_rbStatic.Size = new System.Drawing.Size(58, 19);
			this.Visualize_rbStatic.TabIndex = 25;
			this.Visualize_rbStatic.Text = "Static";
			this.Visualize_rbStatic.UseSelectable = true;
			this.Visualize_rbStatic.CheckedChanged += new System.EventHandler(this.Visualize_rbStatic_CheckedChanged);
			// 
			// Visualize_rbDynamic
			// 
			this.Visualize_rbDynamic.AutoSize = true;
			this.Visualize_rbDynamic.Checked = true;
			this.Visualize_rbDynamic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_rbDynamic.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
			this.Visualize_rbDynamic.Location = new System.Drawing.Point(119, 25);
			this.Visualize_rbDynamic.Name = "Visualize_rbDynamic";
			this.Visualize_rbDynamic.Size = new System.Drawing.Size(78, 19);
			this.Visualize_rbDynamic.TabIndex = 24;
			this.Visualize_rbDynamic.TabStop = true;
			this.Visualize_rbDynamic.Text = "Dynamic";
			this.Visualize_rbDynamic.UseSelectable = true;
			this.Visualize_rbDynamic.CheckedChanged += new System.EventHandler(this.Visualize_rbDynamic_CheckedChanged);
			// 
			// Visualize_lbLabels
			// 
			this.Visualize_lbLabels.AutoSize = true;
			this.Visualize_lbLabels.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Visualize_lbLabels.Location = new System.Drawing.Point(9, 19);
			this.Visualize_lbLabels.Name = "Visualize_lbLabels";
			this.Visualize_lbLabels.Size = new System.Drawing.Size(63, 25);
			this.Visualize_lbLabels.TabIndex = 23;
			this.Visualize_lbLabels.Text = "Labels:";
			// 
			// Visualize_btSave
			// 
			this.Visualize_btSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btSave.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.Visualize_btSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Visualize_btSave.Location = new System.Drawing.Point(713, 533);
			this.Visualize_btSave.Name = "Visualize_btSave";
			this.Visualize_btSave.Size = new System.Drawing.Size(143, 40);
			this.Visualize_btSave.TabIndex = 19;
			this.Visualize_btSave.Text = "Save";
			this.Visualize_btSave.UseSelectable = true;
			this.Visualize_btSave.Visible = false;
			this.Visualize_btSave.Click += new System.EventHandler(this.Visualize_btSave_Click);
			// 
			// Visualize_image
			// 
			this.Visualize_image.BackColor = System.Drawing.Color.White;
			this.Visualize_image.Image = ((System.Drawing.Image)(resources.GetObject("Visualize_image.Image")));
			this.Visualize_image.Location = new System.Drawing.Point(28, 12);
			this.Visualize_image.Name = "Visualize_image";
			this.Visualize_image.Size = new System.Drawing.Size(64, 64);
			this.Visualize_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Visualize_image.TabIndex = 18;
			this.Visualize_image.TabStop = false;
			// 
			// Visualize_TxtFile
			// 
			// 
			// 
			// 
			this.Visualize_TxtFile.CustomButton.Image = null;
			this.Visualize_TxtFile.CustomButton.Location = new System.Drawing.Point(765, 2);
			this.Visualize_TxtFile.CustomButton.Name = "";
			this.Visualize_TxtFile.CustomButton.Size = new System.Drawing.Size(25, 25);
			this.Visualize_TxtFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.Visualize_TxtFile.CustomButton.TabIndex = 1;
			this.Visualize_TxtFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.Visualize_TxtFile.CustomButton.UseSelectable = true;
			this.Visualize_TxtFile.CustomButton.Visible = false;
			this.Visualize_TxtFile.FontSize = MetroFramework.MetroTextBoxSize.Tall;
			this.Visualize_TxtFile.Lines = new string[0];
			this.Visualize_TxtFile.Location = new System.Drawing.Point(98, 109);
			this.Visualize_TxtFile.MaxLength = 32767;
			this.Visualize_TxtFile.Name = "Visualize_TxtFile";
			this.Visualize_TxtFile.PasswordChar = '\0';
			this.Visualize_TxtFile.ReadOnly = true;
			this.Visualize_TxtFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Visualize_TxtFile.SelectedText = "";
			this.Visualize_TxtFile.SelectionLength = 0;
			this.Visualize_TxtFile.SelectionStart = 0;
			this.Visualize_TxtFile.ShortcutsEnabled = true;
			this.Visualize_TxtFile.Size = new System.Drawing.Size(793, 30);
			this.Visualize_TxtFile.TabIndex = 12;
			this.Visualize_TxtFile.UseSelectable = true;
			this.Visualize_TxtFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.Visualize_TxtFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// Visualize_btSearch
			// 
			this.Visualize_btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Visualize_btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
			this.Visualize_btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.Visualize_btSearch.Location = new System.Drawing.Point(897, 109);
			this.Visualize_btSearch.Name = "Visualize_btSearch";
			this.Visualize_btSearch.Size = new System.Drawing.Size(75, 30);
			this.Visualize_btSearch.TabIndex = 11;
			this.Visualize_btSearch.Text = "search";
			this.Visualize_btSearch.UseSelectable = true;
			this.Visualize_btSearch.Click += new System.EventHandler(this.Visualize_btSearch_Click);
			// 
			// Visualize_lbMatrix
			// 
			this.Visualize_lbMatrix.AutoSize = true;
			this.Visualize_lbMatrix.FontSize = MetroFramework.MetroLabelSize.Tall;
			this.Visualize_lbMatrix.Location = new System.Drawing.Point(29, 107);
			this.Visualize_lbMatrix.Name = "Visualize_lbMatrix";
			this.Visualize_lbMatrix.Size = new System.Drawing.Size(63, 25);
			this.Visualize_lbMatrix.TabIndex = 10;
			this.Visualize_lbMatrix.Text = "Matrix:";
			// 
			// btVisualize
			// 
			this.btVisualize.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btVisualize.FontSize = MetroFramework.MetroButtonSize.Tall;
			this.btVisualize.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			this.btVisualize.Location = new System.Drawing.Point(909, 533);
			this.btVisualize.Name = "btVisualize";
			this.btVisualize.Size = new System.Drawing.Size(143, 40);
			this.btVisualize.TabIndex = 2;
			this.btVisualize.Text = "Visualize";
			this.btVisualize.UseSelectable = true;
			this.btVisualize.Click += new System.EventHandler(this.btVisualize_Click);
			// 
			// btReturn
			// 
			this.btReturn.ActiveControl = null;
			this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btReturn.Location = new System.Drawing.Point(1052, 6);
			this.btReturn.Name = "btReturn";
			this.btReturn.Size = new System.Drawing.Size(82, 70);
			this.btReturn.Style = MetroFramework.MetroColorStyle.White;
			this.btReturn.TabIndex = 6;
			this.btReturn.TabStop = false;
			this.btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
			this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
			this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btReturn.UseSelectable = true;
			this.btReturn.UseTileImage = true;
			this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
			// 
			// openFile
			// 
			this.openFile.Filter = "CSV files (*.txt, *.csv)|*.txt; *.csv;";
			this.openFile.Title = "Open Matrix";
			// 
			// NetworkMatrixUtilities
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
			this.ClientSize = new System.Drawing.Size(1135, 740);
			this.Controls.Add(this.btReturn);
			this.Controls.Add(this.tabPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetworkMatrixUtilities";
			this.Resizable = false;
			this.Text = "Matrix utilities";
			this.tabPanel.ResumeLayout(false);
			this.panelExplore.ResumeLayout(false);
			this.panelExplore.PerformLayout();
			this.Explore_panelEmbeddings.ResumeLayout(false);
			this.metroPanel4.ResumeLayout(false);
			this.metroPanel4.PerformLayout();
			this.metroPanel3.ResumeLayout(false);
			this.metroPanel3.PerformLayout();
			this.metroPanel2.ResumeLayout(false);
			this.metroPanel2.PerformLayout();
			this.metroPanel1.ResumeLayout(false);
			this.metroPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Explore_image)).EndInit();
			this.panelTransform.ResumeLayout(false);
			this.panelTransform.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Transform_image)).EndInit();
			this.Transform_panelDimensions.ResumeLayout(false);
			this.Transform_panelDimensions.PerformLayout();
			this.Transform_groupPerplexity.ResumeLayout(false);
			this.Transform_groupPerplexity.PerformLayout();
			this.Transform_panelItems.ResumeLayout(false);
			this.Transform_panelItems.PerformLayout();
			this.panelCombine.ResumeLayout(false);
			this.panelCombine.PerformLayout();
			this.Combine_panelComposition.ResumeLayout(false);
			this.Combine_panelComposition.PerformLayout();
			this.Combine_WeightedParams.ResumeLayout(false);
			this.Combine_WeightedParams.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Combine_image)).EndInit();
			this.panelCluster.ResumeLayout(false);
			this.panelCluster.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Cluster_image)).EndInit();
			this.panelVisualize.ResumeLayout(false);
			this.panelVisualize.PerformLayout();
			this.Visualize_panelSettings.ResumeLayout(false);
			this.Visualize_panelSettings.PerformLayout();
			this.Visualize_panelSettings3.ResumeLayout(false);
			this.Visualize_panelSettings2.ResumeLayout(false);
			this.Visualize_panelSettings1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Visualize_image)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
