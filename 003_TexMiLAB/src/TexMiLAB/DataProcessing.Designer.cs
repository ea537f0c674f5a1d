namespace TexMiLAB
{
    partial class DataProcessing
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TexMiLAB.DataProcessing));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.tabPanel = new MetroFramework.Controls.MetroTabControl();
            this.panelDataset = new MetroFramework.Controls.MetroTabPage();
            this.groupOutput = new System.Windows.Forms.GroupBox();
            this.rbOutputMatrixClass = new MetroFramework.Controls.MetroRadioButton();
            this.rbOutputMatrix = new MetroFramework.Controls.MetroRadioButton();
            this.panelTextClass = new MetroFramework.Controls.MetroPanel();
            this.listClassAttribute = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.listTextAttribute = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.panelInputFormat = new MetroFramework.Controls.MetroPanel();
            this.rbCSVinput = new MetroFramework.Controls.MetroRadioButton();
            this.rbTxtInput = new MetroFramework.Controls.MetroRadioButton();
            this.panelWordLists = new MetroFramework.Controls.MetroPanel();
            this.rbStartList = new MetroFramework.Controls.MetroRadioButton();
            this.rbStopList = new MetroFramework.Controls.MetroRadioButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.listInput = new MetroFramework.Controls.MetroComboBox();
            this.listValues = new MetroFramework.Controls.MetroComboBox();
            this.listLanguage = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.listOutput = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.btProcess = new MetroFramework.Controls.MetroButton();
            this.txtOpenDialogDataset = new MetroFramework.Controls.MetroTextBox();
            this.btSearchDataset = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.panelResultDataset = new MetroFramework.Controls.MetroPanel();
            this.lbNumResultDataset = new MetroFramework.Controls.MetroLabel();
            this.txtResultDataset = new System.Windows.Forms.TextBox();
            this.btSaveDataset = new MetroFramework.Controls.MetroButton();
            this.Explore_image = new System.Windows.Forms.PictureBox();
            this.panelDimension = new MetroFramework.Controls.MetroTabPage();
            this.txtOpenDialogDimension = new MetroFramework.Controls.MetroTextBox();
            this.btSearchDimension = new MetroFramework.Controls.MetroButton();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.rbFeatureTransform = new MetroFramework.Controls.MetroRadioButton();
            this.rbFeatureSelect = new MetroFramework.Controls.MetroRadioButton();
            this.panelFeatureTransform = new MetroFramework.Controls.MetroPanel();
            this.btEigenvalues = new MetroFramework.Controls.MetroButton();
            this.btEigenvectors = new MetroFramework.Controls.MetroButton();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.txtMaxNumberPC = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.txtTopFeatureTransform = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.btFeatureTransform = new MetroFramework.Controls.MetroButton();
            this.listFeatureTransform = new MetroFramework.Controls.MetroComboBox();
            this.panelFeatureSelect = new MetroFramework.Controls.MetroPanel();
            this.btFeatureSelect = new MetroFramework.Controls.MetroButton();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.txtTopFeatureSelect = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.listFeatureSelect = new MetroFramework.Controls.MetroComboBox();
            this.panelResultDimension = new MetroFramework.Controls.MetroPanel();
            this.lbNumResultDimension = new MetroFramework.Controls.MetroLabel();
            this.txtResultDimension = new System.Windows.Forms.TextBox();
            this.btSaveDimension = new MetroFramework.Controls.MetroButton();
            this.Help_image = new System.Windows.Forms.PictureBox();
            this.htmlToolTip1 = new MetroFramework.Drawing.Html.HtmlToolTip();
            this.tabPanel.SuspendLayout();
            this.panelDataset.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.panelTextClass.SuspendLayout();
            this.panelInputFormat.SuspendLayout();
            this.panelWordLists.SuspendLayout();
            this.panelResultDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).BeginInit();
            this.panelDimension.SuspendLayout();
            this.panelFeatureTransform.SuspendLayout();
            this.panelFeatureSelect.SuspendLayout();
            this.panelResultDimension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Help_image)).BeginInit();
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
            this.btReturn.TabIndex = 87;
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
            this.openFile.Title = "Open Dataset";
            // 
            // tabPanel
            // 
            this.tabPanel.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabPanel.Controls.Add(this.panelDataset);
            this.tabPanel.Controls.Add(this.panelDimension);
            this.tabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.tabPanel.ItemSize = new System.Drawing.Size(210, 43);
            this.tabPanel.Location = new System.Drawing.Point(23, 96);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SelectedIndex = 0;
            this.tabPanel.Size = new System.Drawing.Size(1081, 621);
            this.tabPanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPanel.Style = MetroFramework.MetroColorStyle.Blue;
            this.tabPanel.TabIndex = 118;
            this.tabPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabPanel.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tabPanel.UseSelectable = true;
            // 
            // panelDataset
            // 
            this.panelDataset.Controls.Add(this.groupOutput);
            this.panelDataset.Controls.Add(this.panelTextClass);
            this.panelDataset.Controls.Add(this.panelInputFormat);
            this.panelDataset.Controls.Add(this.panelWordLists);
            this.panelDataset.Controls.Add(this.metroLabel5);
            this.panelDataset.Controls.Add(this.listInput);
            this.panelDataset.Controls.Add(this.listValues);
            this.panelDataset.Controls.Add(this.listLanguage);
            this.panelDataset.Controls.Add(this.metroLabel3);
            this.panelDataset.Controls.Add(this.listOutput);
            this.panelDataset.Controls.Add(this.metroLabel2);
            this.panelDataset.Controls.Add(this.btProcess);
            this.panelDataset.Controls.Add(this.txtOpenDialogDataset);
            this.panelDataset.Controls.Add(this.btSearchDataset);
            this.panelDataset.Controls.Add(this.metroLabel1);
            this.panelDataset.Controls.Add(this.panelResultDataset);
            this.panelDataset.Controls.Add(this.Explore_image);
            this.panelDataset.HorizontalScrollbarBarColor = true;
            this.panelDataset.HorizontalScrollbarHighlightOnWheel = false;
            this.panelDataset.HorizontalScrollbarSize = 10;
            this.panelDataset.Location = new System.Drawing.Point(4, 47);
            this.panelDataset.Name = "panelDataset";
            this.panelDataset.Size = new System.Drawing.Size(1073, 570);
            this.panelDataset.Style = MetroFramework.MetroColorStyle.Green;
            this.panelDataset.TabIndex = 1;
            this.panelDataset.Text = "Dataset creation";
            this.panelDataset.Theme = MetroFramework.MetroThemeStyle.Light;
            this.panelDataset.VerticalScrollbarBarColor = true;
            this.panelDataset.VerticalScrollbarHighlightOnWheel = false;
            this.panelDataset.VerticalScrollbarSize = 10;
            // 
            // groupOutput
            // 
            this.groupOutput.BackColor = System.Drawing.Color.White;
            this.groupOutput.Controls.Add(this.rbOutputMatrixClass);
            this.groupOutput.Controls.Add(this.rbOutputMatrix);
            this.groupOutput.Location = new System.Drawing.Point(467, 214);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.Size = new System.Drawing.Size(263, 44);
            this.groupOutput.TabIndex = 136;
            this.groupOutput.TabStop = false;
            this.groupOutput.Visible = false;
            // 
            // rbOutputMatrixClass
            // 
            this.rbOutputMatrixClass.AutoSize = true;
            this.rbOutputMatrixClass.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbOutputMatrixClass.Location = new System.Drawing.Point(108, 14);
            this.rbOutputMatrixClass.Name = "rbOutputMatrixClass";
            this.rbOutputMatrixClass.Size = new System.Drawing.Size(136, 25);
            this.rbOutputMatrixClass.TabIndex = 6;
            this.rbOutputMatrixClass.Text = "matrix + class";
            this.rbOutputMatrixClass.UseSelectable = true;
            // 
            // rbOutputMatrix
            // 
            this.rbOutputMatrix.AutoSize = true;
            this.rbOutputMatrix.Checked = true;
            this.rbOutputMatrix.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbOutputMatrix.Location = new System.Drawing.Point(13, 14);
            this.rbOutputMatrix.Name = "rbOutputMatrix";
            this.rbOutputMatrix.Size = new System.Drawing.Size(77, 25);
            this.rbOutputMatrix.TabIndex = 4;
            this.rbOutputMatrix.TabStop = true;
            this.rbOutputMatrix.Text = "matrix";
            this.rbOutputMatrix.UseSelectable = true;
            // 
            // panelTextClass
            // 
            this.panelTextClass.Controls.Add(this.listClassAttribute);
            this.panelTextClass.Controls.Add(this.metroLabel12);
            this.panelTextClass.Controls.Add(this.listTextAttribute);
            this.panelTextClass.Controls.Add(this.metroLabel4);
            this.panelTextClass.HorizontalScrollbarBarColor = true;
            this.panelTextClass.HorizontalScrollbarHighlightOnWheel = false;
            this.panelTextClass.HorizontalScrollbarSize = 10;
            this.panelTextClass.Location = new System.Drawing.Point(81, 97);
            this.panelTextClass.Name = "panelTextClass";
            this.panelTextClass.Size = new System.Drawing.Size(522, 46);
            this.panelTextClass.TabIndex = 135;
            this.panelTextClass.VerticalScrollbarBarColor = true;
            this.panelTextClass.VerticalScrollbarHighlightOnWheel = false;
            this.panelTextClass.VerticalScrollbarSize = 10;
            this.panelTextClass.Visible = false;
            // 
            // listClassAttribute
            // 
            this.listClassAttribute.FormattingEnabled = true;
            this.listClassAttribute.ItemHeight = 23;
            this.listClassAttribute.Location = new System.Drawing.Point(324, 11);
            this.listClassAttribute.Name = "listClassAttribute";
            this.listClassAttribute.Size = new System.Drawing.Size(192, 29);
            this.listClassAttribute.TabIndex = 130;
            this.listClassAttribute.UseSelectable = true;
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel12.Location = new System.Drawing.Point(264, 11);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(54, 25);
            this.metroLabel12.TabIndex = 129;
            this.metroLabel12.Text = "Class:";
            // 
            // listTextAttribute
            // 
            this.listTextAttribute.FormattingEnabled = true;
            this.listTextAttribute.ItemHeight = 23;
            this.listTextAttribute.Location = new System.Drawing.Point(53, 11);
            this.listTextAttribute.Name = "listTextAttribute";
            this.listTextAttribute.Size = new System.Drawing.Size(192, 29);
            this.listTextAttribute.TabIndex = 128;
            this.listTextAttribute.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel4.Location = new System.Drawing.Point(3, 11);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(44, 25);
            this.metroLabel4.TabIndex = 127;
            this.metroLabel4.Text = "Text:";
            // 
            // panelInputFormat
            // 
            this.panelInputFormat.Controls.Add(this.rbCSVinput);
            this.panelInputFormat.Controls.Add(this.rbTxtInput);
            this.panelInputFormat.HorizontalScrollbarBarColor = true;
            this.panelInputFormat.HorizontalScrollbarHighlightOnWheel = false;
            this.panelInputFormat.HorizontalScrollbarSize = 10;
            this.panelInputFormat.Location = new System.Drawing.Point(611, 97);
            this.panelInputFormat.Name = "panelInputFormat";
            this.panelInputFormat.Size = new System.Drawing.Size(130, 46);
            this.panelInputFormat.TabIndex = 134;
            this.panelInputFormat.VerticalScrollbarBarColor = true;
            this.panelInputFormat.VerticalScrollbarHighlightOnWheel = false;
            this.panelInputFormat.VerticalScrollbarSize = 10;
            // 
            // rbCSVinput
            // 
            this.rbCSVinput.AutoSize = true;
            this.rbCSVinput.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbCSVinput.Location = new System.Drawing.Point(71, 11);
            this.rbCSVinput.Name = "rbCSVinput";
            this.rbCSVinput.Size = new System.Drawing.Size(53, 25);
            this.rbCSVinput.TabIndex = 3;
            this.rbCSVinput.Text = "csv";
            this.rbCSVinput.UseSelectable = true;
            this.rbCSVinput.CheckedChanged += new System.EventHandler(this.rbInputFormat_CheckedChanged);
            // 
            // rbTxtInput
            // 
            this.rbTxtInput.AutoSize = true;
            this.rbTxtInput.Checked = true;
            this.rbTxtInput.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbTxtInput.Location = new System.Drawing.Point(11, 11);
            this.rbTxtInput.Name = "rbTxtInput";
            this.rbTxtInput.Size = new System.Drawing.Size(48, 25);
            this.rbTxtInput.TabIndex = 2;
            this.rbTxtInput.TabStop = true;
            this.rbTxtInput.Text = "txt";
            this.rbTxtInput.UseSelectable = true;
            this.rbTxtInput.CheckedChanged += new System.EventHandler(this.rbInputFormat_CheckedChanged);
            // 
            // panelWordLists
            // 
            this.panelWordLists.Controls.Add(this.rbStartList);
            this.panelWordLists.Controls.Add(this.rbStopList);
            this.panelWordLists.HorizontalScrollbarBarColor = true;
            this.panelWordLists.HorizontalScrollbarHighlightOnWheel = false;
            this.panelWordLists.HorizontalScrollbarSize = 10;
            this.panelWordLists.Location = new System.Drawing.Point(835, 157);
            this.panelWordLists.Name = "panelWordLists";
            this.panelWordLists.Size = new System.Drawing.Size(228, 46);
            this.panelWordLists.TabIndex = 133;
            this.panelWordLists.VerticalScrollbarBarColor = true;
            this.panelWordLists.VerticalScrollbarHighlightOnWheel = false;
            this.panelWordLists.VerticalScrollbarSize = 10;
            // 
            // rbStartList
            // 
            this.rbStartList.AutoSize = true;
            this.rbStartList.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbStartList.Location = new System.Drawing.Point(123, 11);
            this.rbStartList.Name = "rbStartList";
            this.rbStartList.Size = new System.Drawing.Size(95, 25);
            this.rbStartList.TabIndex = 3;
            this.rbStartList.Text = "Start List";
            this.htmlToolTip1.SetToolTip(this.rbStartList, "You should have a TXT/CSV file named \'startlist\' in the same directory as the in" +
        "put.");
            this.rbStartList.UseSelectable = true;
            // 
            // rbStopList
            // 
            this.rbStopList.AutoSize = true;
            this.rbStopList.Checked = true;
            this.rbStopList.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbStopList.Location = new System.Drawing.Point(11, 11);
            this.rbStopList.Name = "rbStopList";
            this.rbStopList.Size = new System.Drawing.Size(96, 25);
            this.rbStopList.TabIndex = 2;
            this.rbStopList.TabStop = true;
            this.rbStopList.Text = "Stop List";
            this.htmlToolTip1.SetToolTip(this.rbStopList, "TexMiLAB has its own stop list.");
            this.rbStopList.UseSelectable = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel5.Location = new System.Drawing.Point(756, 107);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(55, 25);
            this.metroLabel5.TabIndex = 131;
            this.metroLabel5.Text = "Input:";
            // 
            // listInput
            // 
            this.listInput.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.listInput.FormattingEnabled = true;
            this.listInput.ItemHeight = 23;
            this.listInput.Location = new System.Drawing.Point(832, 107);
            this.listInput.Name = "listInput";
            this.listInput.Size = new System.Drawing.Size(231, 29);
            this.listInput.TabIndex = 130;
            this.listInput.UseSelectable = true;
            this.listInput.SelectedIndexChanged += new System.EventHandler(this.listInput_SelectedIndexChanged);
            // 
            // listValues
            // 
            this.listValues.FormattingEnabled = true;
            this.listValues.ItemHeight = 23;
            this.listValues.Location = new System.Drawing.Point(617, 166);
            this.listValues.Name = "listValues";
            this.listValues.Size = new System.Drawing.Size(192, 29);
            this.listValues.TabIndex = 128;
            this.listValues.UseSelectable = true;
            // 
            // listLanguage
            // 
            this.listLanguage.FormattingEnabled = true;
            this.listLanguage.ItemHeight = 23;
            this.listLanguage.Location = new System.Drawing.Point(407, 166);
            this.listLanguage.Name = "listLanguage";
            this.listLanguage.Size = new System.Drawing.Size(192, 29);
            this.listLanguage.TabIndex = 126;
            this.listLanguage.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.Location = new System.Drawing.Point(741, 225);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(70, 25);
            this.metroLabel3.TabIndex = 125;
            this.metroLabel3.Text = "Output:";
            // 
            // listOutput
            // 
            this.listOutput.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.listOutput.FormattingEnabled = true;
            this.listOutput.ItemHeight = 23;
            this.listOutput.Location = new System.Drawing.Point(832, 225);
            this.listOutput.Name = "listOutput";
            this.listOutput.Size = new System.Drawing.Size(231, 29);
            this.listOutput.TabIndex = 124;
            this.listOutput.UseSelectable = true;
            this.listOutput.SelectedIndexChanged += new System.EventHandler(this.listOutput_SelectedIndexChanged);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new System.Drawing.Point(326, 166);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(75, 25);
            this.metroLabel2.TabIndex = 123;
            this.metroLabel2.Text = "Settings:";
            // 
            // btProcess
            // 
            this.btProcess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btProcess.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btProcess.Location = new System.Drawing.Point(933, 270);
            this.btProcess.Name = "btProcess";
            this.btProcess.Size = new System.Drawing.Size(130, 30);
            this.btProcess.TabIndex = 122;
            this.btProcess.Text = "process";
            this.btProcess.UseSelectable = true;
            this.btProcess.Click += new System.EventHandler(this.btProcess_Click);
            // 
            // txtOpenDialogDataset
            // 
            // 
            // 
            // 
            this.txtOpenDialogDataset.CustomButton.Image = null;
            this.txtOpenDialogDataset.CustomButton.Location = new System.Drawing.Point(660, 2);
            this.txtOpenDialogDataset.CustomButton.Name = "";
            this.txtOpenDialogDataset.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtOpenDialogDataset.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOpenDialogDataset.CustomButton.TabIndex = 1;
            this.txtOpenDialogDataset.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOpenDialogDataset.CustomButton.UseSelectable = true;
            this.txtOpenDialogDataset.CustomButton.Visible = false;
            this.txtOpenDialogDataset.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtOpenDialogDataset.Lines = new string[0];
            this.txtOpenDialogDataset.Location = new System.Drawing.Point(294, 49);
            this.txtOpenDialogDataset.MaxLength = 32767;
            this.txtOpenDialogDataset.Name = "txtOpenDialogDataset";
            this.txtOpenDialogDataset.PasswordChar = '\0';
            this.txtOpenDialogDataset.ReadOnly = true;
            this.txtOpenDialogDataset.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOpenDialogDataset.SelectedText = "";
            this.txtOpenDialogDataset.SelectionLength = 0;
            this.txtOpenDialogDataset.SelectionStart = 0;
            this.txtOpenDialogDataset.ShortcutsEnabled = true;
            this.txtOpenDialogDataset.Size = new System.Drawing.Size(688, 30);
            this.txtOpenDialogDataset.TabIndex = 121;
            this.txtOpenDialogDataset.UseSelectable = true;
            this.txtOpenDialogDataset.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOpenDialogDataset.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearchDataset
            // 
            this.btSearchDataset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearchDataset.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearchDataset.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearchDataset.Location = new System.Drawing.Point(988, 51);
            this.btSearchDataset.Name = "btSearchDataset";
            this.btSearchDataset.Size = new System.Drawing.Size(75, 30);
            this.btSearchDataset.TabIndex = 120;
            this.btSearchDataset.Text = "search";
            this.btSearchDataset.UseSelectable = true;
            this.btSearchDataset.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(208, 49);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(68, 25);
            this.metroLabel1.TabIndex = 119;
            this.metroLabel1.Text = "Source:";
            // 
            // panelResultDataset
            // 
            this.panelResultDataset.Controls.Add(this.lbNumResultDataset);
            this.panelResultDataset.Controls.Add(this.txtResultDataset);
            this.panelResultDataset.Controls.Add(this.btSaveDataset);
            this.panelResultDataset.HorizontalScrollbarBarColor = true;
            this.panelResultDataset.HorizontalScrollbarHighlightOnWheel = false;
            this.panelResultDataset.HorizontalScrollbarSize = 10;
            this.panelResultDataset.Location = new System.Drawing.Point(7, 311);
            this.panelResultDataset.Name = "panelResultDataset";
            this.panelResultDataset.Size = new System.Drawing.Size(1056, 257);
            this.panelResultDataset.TabIndex = 118;
            this.panelResultDataset.VerticalScrollbarBarColor = true;
            this.panelResultDataset.VerticalScrollbarHighlightOnWheel = false;
            this.panelResultDataset.VerticalScrollbarSize = 10;
            this.panelResultDataset.Visible = false;
            // 
            // lbNumResultDataset
            // 
            this.lbNumResultDataset.AutoSize = true;
            this.lbNumResultDataset.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lbNumResultDataset.Location = new System.Drawing.Point(14, 226);
            this.lbNumResultDataset.Name = "lbNumResultDataset";
            this.lbNumResultDataset.Size = new System.Drawing.Size(45, 19);
            this.lbNumResultDataset.TabIndex = 39;
            this.lbNumResultDataset.Text = "items";
            // 
            // txtResultDataset
            // 
            this.txtResultDataset.BackColor = System.Drawing.Color.White;
            this.txtResultDataset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResultDataset.Location = new System.Drawing.Point(14, 13);
            this.txtResultDataset.Multiline = true;
            this.txtResultDataset.Name = "txtResultDataset";
            this.txtResultDataset.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResultDataset.Size = new System.Drawing.Size(1030, 189);
            this.txtResultDataset.TabIndex = 33;
            this.txtResultDataset.WordWrap = false;
            // 
            // btSaveDataset
            // 
            this.btSaveDataset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveDataset.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSaveDataset.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSaveDataset.Location = new System.Drawing.Point(969, 215);
            this.btSaveDataset.Name = "btSaveDataset";
            this.btSaveDataset.Size = new System.Drawing.Size(75, 30);
            this.btSaveDataset.TabIndex = 30;
            this.btSaveDataset.Text = "save";
            this.btSaveDataset.UseSelectable = true;
            this.btSaveDataset.Click += new System.EventHandler(this.btSaveDataset_Click);
            // 
            // Explore_image
            // 
            this.Explore_image.BackColor = System.Drawing.Color.White;
            this.Explore_image.Image = ((System.Drawing.Image)(resources.GetObject("Explore_image.Image")));
            this.Explore_image.Location = new System.Drawing.Point(28, 12);
            this.Explore_image.Name = "Explore_image";
            this.Explore_image.Size = new System.Drawing.Size(64, 64);
            this.Explore_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Explore_image.TabIndex = 18;
            this.Explore_image.TabStop = false;
            // 
            // panelDimension
            // 
            this.panelDimension.Controls.Add(this.txtOpenDialogDimension);
            this.panelDimension.Controls.Add(this.btSearchDimension);
            this.panelDimension.Controls.Add(this.metroLabel10);
            this.panelDimension.Controls.Add(this.rbFeatureTransform);
            this.panelDimension.Controls.Add(this.rbFeatureSelect);
            this.panelDimension.Controls.Add(this.panelFeatureTransform);
            this.panelDimension.Controls.Add(this.panelFeatureSelect);
            this.panelDimension.Controls.Add(this.panelResultDimension);
            this.panelDimension.Controls.Add(this.Help_image);
            this.panelDimension.HorizontalScrollbarBarColor = true;
            this.panelDimension.HorizontalScrollbarHighlightOnWheel = false;
            this.panelDimension.HorizontalScrollbarSize = 10;
            this.panelDimension.Location = new System.Drawing.Point(4, 47);
            this.panelDimension.Name = "panelDimension";
            this.panelDimension.Size = new System.Drawing.Size(1073, 570);
            this.panelDimension.TabIndex = 6;
            this.panelDimension.Text = "Dimension reduction";
            this.panelDimension.VerticalScrollbarBarColor = true;
            this.panelDimension.VerticalScrollbarHighlightOnWheel = false;
            this.panelDimension.VerticalScrollbarSize = 10;
            // 
            // txtOpenDialogDimension
            // 
            // 
            // 
            // 
            this.txtOpenDialogDimension.CustomButton.Image = null;
            this.txtOpenDialogDimension.CustomButton.Location = new System.Drawing.Point(649, 2);
            this.txtOpenDialogDimension.CustomButton.Name = "";
            this.txtOpenDialogDimension.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtOpenDialogDimension.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOpenDialogDimension.CustomButton.TabIndex = 1;
            this.txtOpenDialogDimension.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOpenDialogDimension.CustomButton.UseSelectable = true;
            this.txtOpenDialogDimension.CustomButton.Visible = false;
            this.txtOpenDialogDimension.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtOpenDialogDimension.Lines = new string[0];
            this.txtOpenDialogDimension.Location = new System.Drawing.Point(287, 45);
            this.txtOpenDialogDimension.MaxLength = 32767;
            this.txtOpenDialogDimension.Name = "txtOpenDialogDimension";
            this.txtOpenDialogDimension.PasswordChar = '\0';
            this.txtOpenDialogDimension.ReadOnly = true;
            this.txtOpenDialogDimension.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOpenDialogDimension.SelectedText = "";
            this.txtOpenDialogDimension.SelectionLength = 0;
            this.txtOpenDialogDimension.SelectionStart = 0;
            this.txtOpenDialogDimension.ShortcutsEnabled = true;
            this.txtOpenDialogDimension.Size = new System.Drawing.Size(677, 30);
            this.txtOpenDialogDimension.TabIndex = 126;
            this.txtOpenDialogDimension.UseSelectable = true;
            this.txtOpenDialogDimension.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOpenDialogDimension.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearchDimension
            // 
            this.btSearchDimension.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearchDimension.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearchDimension.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearchDimension.Location = new System.Drawing.Point(970, 47);
            this.btSearchDimension.Name = "btSearchDimension";
            this.btSearchDimension.Size = new System.Drawing.Size(75, 30);
            this.btSearchDimension.TabIndex = 125;
            this.btSearchDimension.Text = "search";
            this.btSearchDimension.UseSelectable = true;
            this.btSearchDimension.Click += new System.EventHandler(this.btSearchDimension_Click);
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel10.Location = new System.Drawing.Point(206, 45);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(68, 25);
            this.metroLabel10.TabIndex = 124;
            this.metroLabel10.Text = "Source:";
            // 
            // rbFeatureTransform
            // 
            this.rbFeatureTransform.AutoSize = true;
            this.rbFeatureTransform.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbFeatureTransform.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbFeatureTransform.Location = new System.Drawing.Point(559, 94);
            this.rbFeatureTransform.Name = "rbFeatureTransform";
            this.rbFeatureTransform.Size = new System.Drawing.Size(397, 25);
            this.rbFeatureTransform.TabIndex = 123;
            this.rbFeatureTransform.Text = "Feature transformation (unsupervised method)";
            this.rbFeatureTransform.UseSelectable = true;
            this.rbFeatureTransform.CheckedChanged += new System.EventHandler(this.rbFeatureAction_CheckedChanged);
            // 
            // rbFeatureSelect
            // 
            this.rbFeatureSelect.AutoSize = true;
            this.rbFeatureSelect.Checked = true;
            this.rbFeatureSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbFeatureSelect.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbFeatureSelect.Location = new System.Drawing.Point(196, 94);
            this.rbFeatureSelect.Name = "rbFeatureSelect";
            this.rbFeatureSelect.Size = new System.Drawing.Size(328, 25);
            this.rbFeatureSelect.TabIndex = 122;
            this.rbFeatureSelect.TabStop = true;
            this.rbFeatureSelect.Text = "Feature selection (supervised method)";
            this.rbFeatureSelect.UseSelectable = true;
            this.rbFeatureSelect.CheckedChanged += new System.EventHandler(this.rbFeatureAction_CheckedChanged);
            // 
            // panelFeatureTransform
            // 
            this.panelFeatureTransform.Controls.Add(this.btEigenvalues);
            this.panelFeatureTransform.Controls.Add(this.btEigenvectors);
            this.panelFeatureTransform.Controls.Add(this.metroLabel9);
            this.panelFeatureTransform.Controls.Add(this.txtMaxNumberPC);
            this.panelFeatureTransform.Controls.Add(this.metroLabel6);
            this.panelFeatureTransform.Controls.Add(this.txtTopFeatureTransform);
            this.panelFeatureTransform.Controls.Add(this.metroLabel8);
            this.panelFeatureTransform.Controls.Add(this.btFeatureTransform);
            this.panelFeatureTransform.Controls.Add(this.listFeatureTransform);
            this.panelFeatureTransform.HorizontalScrollbarBarColor = true;
            this.panelFeatureTransform.HorizontalScrollbarHighlightOnWheel = false;
            this.panelFeatureTransform.HorizontalScrollbarSize = 10;
            this.panelFeatureTransform.Location = new System.Drawing.Point(546, 148);
            this.panelFeatureTransform.Name = "panelFeatureTransform";
            this.panelFeatureTransform.Size = new System.Drawing.Size(520, 174);
            this.panelFeatureTransform.TabIndex = 121;
            this.panelFeatureTransform.VerticalScrollbarBarColor = true;
            this.panelFeatureTransform.VerticalScrollbarHighlightOnWheel = false;
            this.panelFeatureTransform.VerticalScrollbarSize = 10;
            this.panelFeatureTransform.Visible = false;
            // 
            // btEigenvalues
            // 
            this.btEigenvalues.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEigenvalues.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btEigenvalues.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btEigenvalues.Location = new System.Drawing.Point(122, 70);
            this.btEigenvalues.Name = "btEigenvalues";
            this.btEigenvalues.Size = new System.Drawing.Size(176, 30);
            this.btEigenvalues.TabIndex = 143;
            this.btEigenvalues.Text = "Eigenvalues";
            this.btEigenvalues.UseSelectable = true;
            this.btEigenvalues.Click += new System.EventHandler(this.btEigen_Click);
            // 
            // btEigenvectors
            // 
            this.btEigenvectors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEigenvectors.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btEigenvectors.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btEigenvectors.Location = new System.Drawing.Point(323, 70);
            this.btEigenvectors.Name = "btEigenvectors";
            this.btEigenvectors.Size = new System.Drawing.Size(176, 30);
            this.btEigenvectors.TabIndex = 142;
            this.btEigenvectors.Text = "Eigenvectors";
            this.btEigenvectors.UseSelectable = true;
            this.btEigenvectors.Click += new System.EventHandler(this.btEigen_Click);
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel9.Location = new System.Drawing.Point(17, 119);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(132, 25);
            this.metroLabel9.TabIndex = 141;
            this.metroLabel9.Text = "Number of PCs:";
            // 
            // txtMaxNumberPC
            // 
            // 
            // 
            // 
            this.txtMaxNumberPC.CustomButton.Image = null;
            this.txtMaxNumberPC.CustomButton.Location = new System.Drawing.Point(15, 1);
            this.txtMaxNumberPC.CustomButton.Name = "";
            this.txtMaxNumberPC.CustomButton.Size = new System.Drawing.Size(29, 29);
            this.txtMaxNumberPC.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMaxNumberPC.CustomButton.TabIndex = 1;
            this.txtMaxNumberPC.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMaxNumberPC.CustomButton.UseSelectable = true;
            this.txtMaxNumberPC.CustomButton.Visible = false;
            this.txtMaxNumberPC.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMaxNumberPC.Lines = new string[] {
        "1"};
            this.txtMaxNumberPC.Location = new System.Drawing.Point(153, 119);
            this.txtMaxNumberPC.MaxLength = 32767;
            this.txtMaxNumberPC.Name = "txtMaxNumberPC";
            this.txtMaxNumberPC.PasswordChar = '\0';
            this.txtMaxNumberPC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMaxNumberPC.SelectedText = "";
            this.txtMaxNumberPC.SelectionLength = 0;
            this.txtMaxNumberPC.SelectionStart = 0;
            this.txtMaxNumberPC.ShortcutsEnabled = true;
            this.txtMaxNumberPC.Size = new System.Drawing.Size(45, 31);
            this.txtMaxNumberPC.TabIndex = 140;
            this.txtMaxNumberPC.Text = "1";
            this.txtMaxNumberPC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxNumberPC.UseSelectable = true;
            this.txtMaxNumberPC.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMaxNumberPC.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.Location = new System.Drawing.Point(371, 122);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(26, 25);
            this.metroLabel6.TabIndex = 139;
            this.metroLabel6.Text = "%";
            // 
            // txtTopFeatureTransform
            // 
            // 
            // 
            // 
            this.txtTopFeatureTransform.CustomButton.Image = null;
            this.txtTopFeatureTransform.CustomButton.Location = new System.Drawing.Point(15, 1);
            this.txtTopFeatureTransform.CustomButton.Name = "";
            this.txtTopFeatureTransform.CustomButton.Size = new System.Drawing.Size(29, 29);
            this.txtTopFeatureTransform.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopFeatureTransform.CustomButton.TabIndex = 1;
            this.txtTopFeatureTransform.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopFeatureTransform.CustomButton.UseSelectable = true;
            this.txtTopFeatureTransform.CustomButton.Visible = false;
            this.txtTopFeatureTransform.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopFeatureTransform.Lines = new string[] {
        "100"};
            this.txtTopFeatureTransform.Location = new System.Drawing.Point(323, 119);
            this.txtTopFeatureTransform.MaxLength = 32767;
            this.txtTopFeatureTransform.Name = "txtTopFeatureTransform";
            this.txtTopFeatureTransform.PasswordChar = '\0';
            this.txtTopFeatureTransform.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopFeatureTransform.SelectedText = "";
            this.txtTopFeatureTransform.SelectionLength = 0;
            this.txtTopFeatureTransform.SelectionStart = 0;
            this.txtTopFeatureTransform.ShortcutsEnabled = true;
            this.txtTopFeatureTransform.Size = new System.Drawing.Size(45, 31);
            this.txtTopFeatureTransform.TabIndex = 138;
            this.txtTopFeatureTransform.Text = "100";
            this.txtTopFeatureTransform.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTopFeatureTransform.UseSelectable = true;
            this.txtTopFeatureTransform.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopFeatureTransform.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel8.Location = new System.Drawing.Point(217, 119);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(107, 25);
            this.metroLabel8.TabIndex = 137;
            this.metroLabel8.Text = "Top features:";
            // 
            // btFeatureTransform
            // 
            this.btFeatureTransform.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFeatureTransform.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btFeatureTransform.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btFeatureTransform.Location = new System.Drawing.Point(424, 119);
            this.btFeatureTransform.Name = "btFeatureTransform";
            this.btFeatureTransform.Size = new System.Drawing.Size(75, 30);
            this.btFeatureTransform.TabIndex = 136;
            this.btFeatureTransform.Text = "Filter";
            this.btFeatureTransform.UseSelectable = true;
            this.btFeatureTransform.Click += new System.EventHandler(this.btFeatureTransform_Click);
            // 
            // listFeatureTransform
            // 
            this.listFeatureTransform.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.listFeatureTransform.FormattingEnabled = true;
            this.listFeatureTransform.ItemHeight = 23;
            this.listFeatureTransform.Location = new System.Drawing.Point(13, 23);
            this.listFeatureTransform.Name = "listFeatureTransform";
            this.listFeatureTransform.Size = new System.Drawing.Size(486, 29);
            this.listFeatureTransform.TabIndex = 132;
            this.listFeatureTransform.UseSelectable = true;
            // 
            // panelFeatureSelect
            // 
            this.panelFeatureSelect.Controls.Add(this.btFeatureSelect);
            this.panelFeatureSelect.Controls.Add(this.metroLabel7);
            this.panelFeatureSelect.Controls.Add(this.txtTopFeatureSelect);
            this.panelFeatureSelect.Controls.Add(this.metroLabel11);
            this.panelFeatureSelect.Controls.Add(this.listFeatureSelect);
            this.panelFeatureSelect.HorizontalScrollbarBarColor = true;
            this.panelFeatureSelect.HorizontalScrollbarHighlightOnWheel = false;
            this.panelFeatureSelect.HorizontalScrollbarSize = 10;
            this.panelFeatureSelect.Location = new System.Drawing.Point(8, 148);
            this.panelFeatureSelect.Name = "panelFeatureSelect";
            this.panelFeatureSelect.Size = new System.Drawing.Size(520, 174);
            this.panelFeatureSelect.TabIndex = 120;
            this.panelFeatureSelect.VerticalScrollbarBarColor = true;
            this.panelFeatureSelect.VerticalScrollbarHighlightOnWheel = false;
            this.panelFeatureSelect.VerticalScrollbarSize = 10;
            // 
            // btFeatureSelect
            // 
            this.btFeatureSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFeatureSelect.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btFeatureSelect.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btFeatureSelect.Location = new System.Drawing.Point(431, 119);
            this.btFeatureSelect.Name = "btFeatureSelect";
            this.btFeatureSelect.Size = new System.Drawing.Size(75, 30);
            this.btFeatureSelect.TabIndex = 135;
            this.btFeatureSelect.Text = "Filter";
            this.btFeatureSelect.UseSelectable = true;
            this.btFeatureSelect.Click += new System.EventHandler(this.btFeatureSelect_Click);
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel7.Location = new System.Drawing.Point(387, 122);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(26, 25);
            this.metroLabel7.TabIndex = 134;
            this.metroLabel7.Text = "%";
            // 
            // txtTopFeatureSelect
            // 
            // 
            // 
            // 
            this.txtTopFeatureSelect.CustomButton.Image = null;
            this.txtTopFeatureSelect.CustomButton.Location = new System.Drawing.Point(15, 1);
            this.txtTopFeatureSelect.CustomButton.Name = "";
            this.txtTopFeatureSelect.CustomButton.Size = new System.Drawing.Size(29, 29);
            this.txtTopFeatureSelect.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopFeatureSelect.CustomButton.TabIndex = 1;
            this.txtTopFeatureSelect.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopFeatureSelect.CustomButton.UseSelectable = true;
            this.txtTopFeatureSelect.CustomButton.Visible = false;
            this.txtTopFeatureSelect.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopFeatureSelect.Lines = new string[] {
        "100"};
            this.txtTopFeatureSelect.Location = new System.Drawing.Point(339, 119);
            this.txtTopFeatureSelect.MaxLength = 32767;
            this.txtTopFeatureSelect.Name = "txtTopFeatureSelect";
            this.txtTopFeatureSelect.PasswordChar = '\0';
            this.txtTopFeatureSelect.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopFeatureSelect.SelectedText = "";
            this.txtTopFeatureSelect.SelectionLength = 0;
            this.txtTopFeatureSelect.SelectionStart = 0;
            this.txtTopFeatureSelect.ShortcutsEnabled = true;
            this.txtTopFeatureSelect.Size = new System.Drawing.Size(45, 31);
            this.txtTopFeatureSelect.TabIndex = 133;
            this.txtTopFeatureSelect.Text = "100";
            this.txtTopFeatureSelect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTopFeatureSelect.UseSelectable = true;
            this.txtTopFeatureSelect.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopFeatureSelect.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel11.Location = new System.Drawing.Point(233, 119);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(107, 25);
            this.metroLabel11.TabIndex = 132;
            this.metroLabel11.Text = "Top features:";
            // 
            // listFeatureSelect
            // 
            this.listFeatureSelect.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.listFeatureSelect.FormattingEnabled = true;
            this.listFeatureSelect.ItemHeight = 23;
            this.listFeatureSelect.Location = new System.Drawing.Point(20, 23);
            this.listFeatureSelect.Name = "listFeatureSelect";
            this.listFeatureSelect.Size = new System.Drawing.Size(486, 29);
            this.listFeatureSelect.TabIndex = 131;
            this.listFeatureSelect.UseSelectable = true;
            // 
            // panelResultDimension
            // 
            this.panelResultDimension.Controls.Add(this.lbNumResultDimension);
            this.panelResultDimension.Controls.Add(this.txtResultDimension);
            this.panelResultDimension.Controls.Add(this.btSaveDimension);
            this.panelResultDimension.HorizontalScrollbarBarColor = true;
            this.panelResultDimension.HorizontalScrollbarHighlightOnWheel = false;
            this.panelResultDimension.HorizontalScrollbarSize = 10;
            this.panelResultDimension.Location = new System.Drawing.Point(8, 327);
            this.panelResultDimension.Name = "panelResultDimension";
            this.panelResultDimension.Size = new System.Drawing.Size(1056, 240);
            this.panelResultDimension.TabIndex = 119;
            this.panelResultDimension.VerticalScrollbarBarColor = true;
            this.panelResultDimension.VerticalScrollbarHighlightOnWheel = false;
            this.panelResultDimension.VerticalScrollbarSize = 10;
            this.panelResultDimension.Visible = false;
            // 
            // lbNumResultDimension
            // 
            this.lbNumResultDimension.AutoSize = true;
            this.lbNumResultDimension.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lbNumResultDimension.Location = new System.Drawing.Point(14, 208);
            this.lbNumResultDimension.Name = "lbNumResultDimension";
            this.lbNumResultDimension.Size = new System.Drawing.Size(45, 19);
            this.lbNumResultDimension.TabIndex = 40;
            this.lbNumResultDimension.Text = "items";
            // 
            // txtResultDimension
            // 
            this.txtResultDimension.BackColor = System.Drawing.Color.White;
            this.txtResultDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResultDimension.Location = new System.Drawing.Point(14, 13);
            this.txtResultDimension.Multiline = true;
            this.txtResultDimension.Name = "txtResultDimension";
            this.txtResultDimension.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResultDimension.Size = new System.Drawing.Size(1030, 171);
            this.txtResultDimension.TabIndex = 33;
            this.txtResultDimension.WordWrap = false;
            // 
            // btSaveDimension
            // 
            this.btSaveDimension.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSaveDimension.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSaveDimension.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSaveDimension.Location = new System.Drawing.Point(969, 197);
            this.btSaveDimension.Name = "btSaveDimension";
            this.btSaveDimension.Size = new System.Drawing.Size(75, 30);
            this.btSaveDimension.TabIndex = 30;
            this.btSaveDimension.Text = "save";
            this.btSaveDimension.UseSelectable = true;
            this.btSaveDimension.Click += new System.EventHandler(this.btSaveDimension_Click);
            // 
            // Help_image
            // 
            this.Help_image.BackColor = System.Drawing.Color.White;
            this.Help_image.Image = ((System.Drawing.Image)(resources.GetObject("Help_image.Image")));
            this.Help_image.Location = new System.Drawing.Point(28, 12);
            this.Help_image.Name = "Help_image";
            this.Help_image.Size = new System.Drawing.Size(64, 64);
            this.Help_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Help_image.TabIndex = 22;
            this.Help_image.TabStop = false;
            // 
            // htmlToolTip1
            // 
            this.htmlToolTip1.AutoPopDelay = 10000;
            this.htmlToolTip1.InitialDelay = 500;
            this.htmlToolTip1.IsBalloon = true;
            this.htmlToolTip1.OwnerDraw = true;
            this.htmlToolTip1.ReshowDelay = 100;
            // 
            // DataProcessing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataProcessing";
            this.Resizable = false;
            this.Text = "Data Processing";
            this.tabPanel.ResumeLayout(false);
            this.panelDataset.ResumeLayout(false);
            this.panelDataset.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.panelTextClass.ResumeLayout(false);
            this.panelTextClass.PerformLayout();
            this.panelInputFormat.ResumeLayout(false);
            this.panelInputFormat.PerformLayout();
            this.panelWordLists.ResumeLayout(false);
            this.panelWordLists.PerformLayout();
            this.panelResultDataset.ResumeLayout(false);
            this.panelResultDataset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Explore_image)).EndInit();
            this.panelDimension.ResumeLayout(false);
            this.panelDimension.PerformLayout();
            this.panelFeatureTransform.ResumeLayout(false);
            this.panelFeatureTransform.PerformLayout();
            this.panelFeatureSelect.ResumeLayout(false);
            this.panelFeatureSelect.PerformLayout();
            this.panelResultDimension.ResumeLayout(false);
            this.panelResultDimension.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Help_image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Controls.MetroTile btReturn;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroTabControl tabPanel;
        private MetroFramework.Controls.MetroTabPage panelDataset;
        private System.Windows.Forms.PictureBox Explore_image;
        private MetroFramework.Controls.MetroTabPage panelDimension;
        private System.Windows.Forms.PictureBox Help_image;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroComboBox listInput;
        private MetroFramework.Controls.MetroComboBox listValues;
        private MetroFramework.Controls.MetroComboBox listLanguage;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroComboBox listOutput;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroButton btProcess;
        private MetroFramework.Controls.MetroTextBox txtOpenDialogDataset;
        private MetroFramework.Controls.MetroButton btSearchDataset;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroPanel panelResultDataset;
        private System.Windows.Forms.TextBox txtResultDataset;
        private MetroFramework.Controls.MetroButton btSaveDataset;
        private MetroFramework.Controls.MetroPanel panelResultDimension;
        private System.Windows.Forms.TextBox txtResultDimension;
        private MetroFramework.Controls.MetroButton btSaveDimension;
        private MetroFramework.Controls.MetroPanel panelFeatureTransform;
        private MetroFramework.Controls.MetroPanel panelFeatureSelect;
        private MetroFramework.Controls.MetroRadioButton rbFeatureTransform;
        private MetroFramework.Controls.MetroRadioButton rbFeatureSelect;
        private MetroFramework.Controls.MetroComboBox listFeatureTransform;
        private MetroFramework.Controls.MetroButton btFeatureSelect;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroTextBox txtTopFeatureSelect;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroComboBox listFeatureSelect;
        private MetroFramework.Controls.MetroButton btFeatureTransform;
        private MetroFramework.Controls.MetroTextBox txtMaxNumberPC;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroTextBox txtTopFeatureTransform;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroButton btEigenvalues;
        private MetroFramework.Controls.MetroButton btEigenvectors;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroTextBox txtOpenDialogDimension;
        private MetroFramework.Controls.MetroButton btSearchDimension;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroPanel panelWordLists;
        private MetroFramework.Controls.MetroRadioButton rbStopList;
        private MetroFramework.Controls.MetroRadioButton rbStartList;
        private MetroFramework.Drawing.Html.HtmlToolTip htmlToolTip1;
        private MetroFramework.Controls.MetroLabel lbNumResultDataset;
        private MetroFramework.Controls.MetroLabel lbNumResultDimension;
        private MetroFramework.Controls.MetroPanel panelTextClass;
        private MetroFramework.Controls.MetroComboBox listClassAttribute;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroComboBox listTextAttribute;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroPanel panelInputFormat;
        private MetroFramework.Controls.MetroRadioButton rbCSVinput;
        private MetroFramework.Controls.MetroRadioButton rbTxtInput;
        private System.Windows.Forms.GroupBox groupOutput;
        private MetroFramework.Controls.MetroRadioButton rbOutputMatrixClass;
        private MetroFramework.Controls.MetroRadioButton rbOutputMatrix;
    }
}
