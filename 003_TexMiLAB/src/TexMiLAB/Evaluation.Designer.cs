namespace TexMiLAB
{
    partial class Evaluation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Evaluation));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.tabPanel = new MetroFramework.Controls.MetroTabControl();
            this.panelConfusionMatrix = new MetroFramework.Controls.MetroTabPage();
            this.ConfusionMatrix_lbConfusionMatrix = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_listConfusionMatrix = new MetroFramework.Controls.MetroComboBox();
            this.ConfusionMatrix_panel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel16 = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_listID = new MetroFramework.Controls.MetroComboBox();
            this.ConfusionMatrix_btAnalyse1 = new MetroFramework.Controls.MetroButton();
            this.ConfusionMatrix_TN = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel14 = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_FN = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel15 = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_FP = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_TP = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_panel3 = new System.Windows.Forms.Panel();
            this.ConfusionMatrix_btShowROC = new MetroFramework.Controls.MetroButton();
            this.ConfusionMatrix_btGetAUC = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_btView = new MetroFramework.Controls.MetroButton();
            this.ConfusionMatrix_panel2 = new System.Windows.Forms.Panel();
            this.ConfusionMatrix_btAnalyse2 = new MetroFramework.Controls.MetroButton();
            this.ConfusionMatrix_listExpected = new MetroFramework.Controls.MetroComboBox();
            this.ConfusionMatrix_listPredicted = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.ConfusionMatrix_btExample = new MetroFramework.Controls.MetroButton();
            this.ConfusionMatrix_image = new System.Windows.Forms.PictureBox();
            this.ConfusionMatrix_txtFile = new MetroFramework.Controls.MetroTextBox();
            this.ConfusionMatrix_btSearch = new MetroFramework.Controls.MetroButton();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.panelCrossValidation = new System.Windows.Forms.TabPage();
            this.CrossValidation_panel2 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.CrossValidation_listID = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.CrossValidation_listClass = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.CrossValidation_Image = new System.Windows.Forms.PictureBox();
            this.CrossValidation_btView = new MetroFramework.Controls.MetroButton();
            this.CrossValidation_panel1 = new System.Windows.Forms.Panel();
            this.CrossValidation_btDownload = new MetroFramework.Controls.MetroButton();
            this.CrossValidation_txtKfold = new MetroFramework.Controls.MetroTextBox();
            this.CrossValidation_btPrepare = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.CrossValidation_btExample = new MetroFramework.Controls.MetroButton();
            this.CrossValidation_txtFile = new MetroFramework.Controls.MetroTextBox();
            this.CrossValidation_btSearch = new MetroFramework.Controls.MetroButton();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.tabPanel.SuspendLayout();
            this.panelConfusionMatrix.SuspendLayout();
            this.ConfusionMatrix_panel1.SuspendLayout();
            this.ConfusionMatrix_panel3.SuspendLayout();
            this.ConfusionMatrix_panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfusionMatrix_image)).BeginInit();
            this.panelCrossValidation.SuspendLayout();
            this.CrossValidation_panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CrossValidation_Image)).BeginInit();
            this.CrossValidation_panel1.SuspendLayout();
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
            this.btReturn.TabIndex = 8;
            this.btReturn.TabStop = false;
            this.btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
            this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReturn.UseSelectable = true;
            this.btReturn.UseTileImage = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // tabPanel
            // 
            this.tabPanel.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabPanel.Controls.Add(this.panelConfusionMatrix);
            this.tabPanel.Controls.Add(this.panelCrossValidation);
            this.tabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.tabPanel.ItemSize = new System.Drawing.Size(210, 43);
            this.tabPanel.Location = new System.Drawing.Point(23, 82);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SelectedIndex = 0;
            this.tabPanel.Size = new System.Drawing.Size(1089, 647);
            this.tabPanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPanel.Style = MetroFramework.MetroColorStyle.Blue;
            this.tabPanel.TabIndex = 10;
            this.tabPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabPanel.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tabPanel.UseSelectable = true;
            // 
            // panelConfusionMatrix
            // 
            this.panelConfusionMatrix.BackColor = System.Drawing.Color.White;
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_lbConfusionMatrix);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_listConfusionMatrix);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_panel1);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_panel3);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_btView);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_panel2);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_btExample);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_image);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_txtFile);
            this.panelConfusionMatrix.Controls.Add(this.ConfusionMatrix_btSearch);
            this.panelConfusionMatrix.Controls.Add(this.metroLabel9);
            this.panelConfusionMatrix.HorizontalScrollbarBarColor = true;
            this.panelConfusionMatrix.HorizontalScrollbarHighlightOnWheel = false;
            this.panelConfusionMatrix.HorizontalScrollbarSize = 10;
            this.panelConfusionMatrix.Location = new System.Drawing.Point(4, 47);
            this.panelConfusionMatrix.Name = "panelConfusionMatrix";
            this.panelConfusionMatrix.Size = new System.Drawing.Size(1081, 596);
            this.panelConfusionMatrix.TabIndex = 3;
            this.panelConfusionMatrix.Text = "Confusion Matrix";
            this.panelConfusionMatrix.VerticalScrollbarBarColor = true;
            this.panelConfusionMatrix.VerticalScrollbarHighlightOnWheel = false;
            this.panelConfusionMatrix.VerticalScrollbarSize = 10;
            // 
            // ConfusionMatrix_lbConfusionMatrix
            // 
            this.ConfusionMatrix_lbConfusionMatrix.AutoSize = true;
            this.ConfusionMatrix_lbConfusionMatrix.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.ConfusionMatrix_lbConfusionMatrix.Location = new System.Drawing.Point(321, 177);
            this.ConfusionMatrix_lbConfusionMatrix.Name = "ConfusionMatrix_lbConfusionMatrix";
            this.ConfusionMatrix_lbConfusionMatrix.Size = new System.Drawing.Size(352, 25);
            this.ConfusionMatrix_lbConfusionMatrix.TabIndex = 39;
            this.ConfusionMatrix_lbConfusionMatrix.Text = "Does the dataset contain a confusion matrix?";
            this.ConfusionMatrix_lbConfusionMatrix.Visible = false;
            // 
            // ConfusionMatrix_listConfusionMatrix
            // 
            this.ConfusionMatrix_listConfusionMatrix.FormattingEnabled = true;
            this.ConfusionMatrix_listConfusionMatrix.ItemHeight = 23;
            this.ConfusionMatrix_listConfusionMatrix.Location = new System.Drawing.Point(679, 177);
            this.ConfusionMatrix_listConfusionMatrix.Name = "ConfusionMatrix_listConfusionMatrix";
            this.ConfusionMatrix_listConfusionMatrix.Size = new System.Drawing.Size(66, 29);
            this.ConfusionMatrix_listConfusionMatrix.TabIndex = 38;
            this.ConfusionMatrix_listConfusionMatrix.UseSelectable = true;
            this.ConfusionMatrix_listConfusionMatrix.Visible = false;
            this.ConfusionMatrix_listConfusionMatrix.SelectedIndexChanged += new System.EventHandler(this.ConfusionMatrix_listConfusionMatrix_SelectedIndexChanged);
            // 
            // ConfusionMatrix_panel1
            // 
            this.ConfusionMatrix_panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ConfusionMatrix_panel1.Controls.Add(this.metroLabel16);
            this.ConfusionMatrix_panel1.Controls.Add(this.ConfusionMatrix_listID);
            this.ConfusionMatrix_panel1.Controls.Add(this.ConfusionMatrix_btAnalyse1);
            this.ConfusionMatrix_panel1.Controls.Add(this.ConfusionMatrix_TN);
            this.ConfusionMatrix_panel1.Controls.Add(this.metroLabel14);
            this.ConfusionMatrix_panel1.Controls.Add(this.ConfusionMatrix_FN);
            this.ConfusionMatrix_panel1.Controls.Add(this.metroLabel15);
            this.ConfusionMatrix_panel1.Controls.Add(this.ConfusionMatrix_FP);
            this.ConfusionMatrix_panel1.Controls.Add(this.metroLabel12);
            this.ConfusionMatrix_panel1.Controls.Add(this.ConfusionMatrix_TP);
            this.ConfusionMatrix_panel1.Controls.Add(this.metroLabel13);
            this.ConfusionMatrix_panel1.HorizontalScrollbarBarColor = true;
            this.ConfusionMatrix_panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.ConfusionMatrix_panel1.HorizontalScrollbarSize = 10;
            this.ConfusionMatrix_panel1.Location = new System.Drawing.Point(18, 280);
            this.ConfusionMatrix_panel1.Name = "ConfusionMatrix_panel1";
            this.ConfusionMatrix_panel1.Size = new System.Drawing.Size(1029, 158);
            this.ConfusionMatrix_panel1.TabIndex = 36;
            this.ConfusionMatrix_panel1.VerticalScrollbarBarColor = true;
            this.ConfusionMatrix_panel1.VerticalScrollbarHighlightOnWheel = false;
            this.ConfusionMatrix_panel1.VerticalScrollbarSize = 10;
            this.ConfusionMatrix_panel1.Visible = false;
            // 
            // metroLabel16
            // 
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel16.Location = new System.Drawing.Point(421, 111);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(32, 25);
            this.metroLabel16.TabIndex = 44;
            this.metroLabel16.Text = "ID:";
            // 
            // ConfusionMatrix_listID
            // 
            this.ConfusionMatrix_listID.FormattingEnabled = true;
            this.ConfusionMatrix_listID.ItemHeight = 23;
            this.ConfusionMatrix_listID.Location = new System.Drawing.Point(572, 111);
            this.ConfusionMatrix_listID.Name = "ConfusionMatrix_listID";
            this.ConfusionMatrix_listID.Size = new System.Drawing.Size(229, 29);
            this.ConfusionMatrix_listID.TabIndex = 43;
            this.ConfusionMatrix_listID.UseSelectable = true;
            // 
            // ConfusionMatrix_btAnalyse1
            // 
            this.ConfusionMatrix_btAnalyse1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfusionMatrix_btAnalyse1.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.ConfusionMatrix_btAnalyse1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ConfusionMatrix_btAnalyse1.Location = new System.Drawing.Point(872, 21);
            this.ConfusionMatrix_btAnalyse1.Name = "ConfusionMatrix_btAnalyse1";
            this.ConfusionMatrix_btAnalyse1.Size = new System.Drawing.Size(129, 30);
            this.ConfusionMatrix_btAnalyse1.TabIndex = 42;
            this.ConfusionMatrix_btAnalyse1.Text = "Analyse";
            this.ConfusionMatrix_btAnalyse1.UseSelectable = true;
            this.ConfusionMatrix_btAnalyse1.Click += new System.EventHandler(this.ConfusionMatrix_btAnalyse1_Click);
            // 
            // ConfusionMatrix_TN
            // 
            this.ConfusionMatrix_TN.FormattingEnabled = true;
            this.ConfusionMatrix_TN.ItemHeight = 23;
            this.ConfusionMatrix_TN.Location = new System.Drawing.Point(572, 68);
            this.ConfusionMatrix_TN.Name = "ConfusionMatrix_TN";
            this.ConfusionMatrix_TN.Size = new System.Drawing.Size(229, 29);
            this.ConfusionMatrix_TN.TabIndex = 41;
            this.ConfusionMatrix_TN.UseSelectable = true;
            // 
            // metroLabel14
            // 
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel14.Location = new System.Drawing.Point(421, 68);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(120, 25);
            this.metroLabel14.TabIndex = 40;
            this.metroLabel14.Text = "True Negative:";
            // 
            // ConfusionMatrix_FN
            // 
            this.ConfusionMatrix_FN.FormattingEnabled = true;
            this.ConfusionMatrix_FN.ItemHeight = 23;
            this.ConfusionMatrix_FN.Location = new System.Drawing.Point(174, 68);
            this.ConfusionMatrix_FN.Name = "ConfusionMatrix_FN";
            this.ConfusionMatrix_FN.Size = new System.Drawing.Size(212, 29);
            this.ConfusionMatrix_FN.TabIndex = 39;
            this.ConfusionMatrix_FN.UseSelectable = true;
            // 
            // metroLabel15
            // 
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel15.Location = new System.Drawing.Point(29, 68);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(124, 25);
            this.metroLabel15.TabIndex = 38;
            this.metroLabel15.Text = "False Negative:";
            // 
            // ConfusionMatrix_FP
            // 
            this.ConfusionMatrix_FP.FormattingEnabled = true;
            this.ConfusionMatrix_FP.ItemHeight = 23;
            this.ConfusionMatrix_FP.Location = new System.Drawing.Point(572, 21);
            this.ConfusionMatrix_FP.Name = "ConfusionMatrix_FP";
            this.ConfusionMatrix_FP.Size = new System.Drawing.Size(229, 29);
            this.ConfusionMatrix_FP.TabIndex = 37;
            this.ConfusionMatrix_FP.UseSelectable = true;
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel12.Location = new System.Drawing.Point(421, 21);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(113, 25);
            this.metroLabel12.TabIndex = 36;
            this.metroLabel12.Text = "False Positive:";
            // 
            // ConfusionMatrix_TP
            // 
            this.ConfusionMatrix_TP.FormattingEnabled = true;
            this.ConfusionMatrix_TP.ItemHeight = 23;
            this.ConfusionMatrix_TP.Location = new System.Drawing.Point(174, 21);
            this.ConfusionMatrix_TP.Name = "ConfusionMatrix_TP";
            this.ConfusionMatrix_TP.Size = new System.Drawing.Size(212, 29);
            this.ConfusionMatrix_TP.TabIndex = 35;
            this.ConfusionMatrix_TP.UseSelectable = true;
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel13.Location = new System.Drawing.Point(29, 21);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(109, 25);
            this.metroLabel13.TabIndex = 34;
            this.metroLabel13.Text = "True Positive:";
            // 
            // ConfusionMatrix_panel3
            // 
            this.ConfusionMatrix_panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ConfusionMatrix_panel3.Controls.Add(this.ConfusionMatrix_btShowROC);
            this.ConfusionMatrix_panel3.Controls.Add(this.ConfusionMatrix_btGetAUC);
            this.ConfusionMatrix_panel3.Controls.Add(this.metroLabel4);
            this.ConfusionMatrix_panel3.Location = new System.Drawing.Point(18, 523);
            this.ConfusionMatrix_panel3.Name = "ConfusionMatrix_panel3";
            this.ConfusionMatrix_panel3.Size = new System.Drawing.Size(1029, 70);
            this.ConfusionMatrix_panel3.TabIndex = 21;
            this.ConfusionMatrix_panel3.Visible = false;
            // 
            // ConfusionMatrix_btShowROC
            // 
            this.ConfusionMatrix_btShowROC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfusionMatrix_btShowROC.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.ConfusionMatrix_btShowROC.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ConfusionMatrix_btShowROC.Location = new System.Drawing.Point(672, 21);
            this.ConfusionMatrix_btShowROC.Name = "ConfusionMatrix_btShowROC";
            this.ConfusionMatrix_btShowROC.Size = new System.Drawing.Size(129, 30);
            this.ConfusionMatrix_btShowROC.TabIndex = 23;
            this.ConfusionMatrix_btShowROC.Text = "Show";
            this.ConfusionMatrix_btShowROC.UseSelectable = true;
            this.ConfusionMatrix_btShowROC.Click += new System.EventHandler(this.ConfusionMatrix_btShowROC_Click);
            // 
            // ConfusionMatrix_btGetAUC
            // 
            this.ConfusionMatrix_btGetAUC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfusionMatrix_btGetAUC.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.ConfusionMatrix_btGetAUC.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ConfusionMatrix_btGetAUC.Location = new System.Drawing.Point(872, 21);
            this.ConfusionMatrix_btGetAUC.Name = "ConfusionMatrix_btGetAUC";
            this.ConfusionMatrix_btGetAUC.Size = new System.Drawing.Size(129, 30);
            this.ConfusionMatrix_btGetAUC.TabIndex = 22;
            this.ConfusionMatrix_btGetAUC.Text = "AUC";
            this.ConfusionMatrix_btGetAUC.UseSelectable = true;
            this.ConfusionMatrix_btGetAUC.Click += new System.EventHandler(this.ConfusionMatrix_btGetAUC_Click);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel4.Location = new System.Drawing.Point(289, 21);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(352, 25);
            this.metroLabel4.TabIndex = 16;
            this.metroLabel4.Text = "Show the ROC curve: [with 100 cut-off points]";
            // 
            // ConfusionMatrix_btView
            // 
            this.ConfusionMatrix_btView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfusionMatrix_btView.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.ConfusionMatrix_btView.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ConfusionMatrix_btView.Location = new System.Drawing.Point(96, 162);
            this.ConfusionMatrix_btView.Name = "ConfusionMatrix_btView";
            this.ConfusionMatrix_btView.Size = new System.Drawing.Size(75, 30);
            this.ConfusionMatrix_btView.TabIndex = 20;
            this.ConfusionMatrix_btView.Text = "view";
            this.ConfusionMatrix_btView.UseSelectable = true;
            this.ConfusionMatrix_btView.Visible = false;
            this.ConfusionMatrix_btView.Click += new System.EventHandler(this.ConfusionMatrix_btView_Click);
            // 
            // ConfusionMatrix_panel2
            // 
            this.ConfusionMatrix_panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ConfusionMatrix_panel2.Controls.Add(this.ConfusionMatrix_btAnalyse2);
            this.ConfusionMatrix_panel2.Controls.Add(this.ConfusionMatrix_listExpected);
            this.ConfusionMatrix_panel2.Controls.Add(this.ConfusionMatrix_listPredicted);
            this.ConfusionMatrix_panel2.Controls.Add(this.metroLabel2);
            this.ConfusionMatrix_panel2.Controls.Add(this.metroLabel1);
            this.ConfusionMatrix_panel2.Location = new System.Drawing.Point(18, 444);
            this.ConfusionMatrix_panel2.Name = "ConfusionMatrix_panel2";
            this.ConfusionMatrix_panel2.Size = new System.Drawing.Size(1029, 73);
            this.ConfusionMatrix_panel2.TabIndex = 19;
            this.ConfusionMatrix_panel2.Visible = false;
            // 
            // ConfusionMatrix_btAnalyse2
            // 
            this.ConfusionMatrix_btAnalyse2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfusionMatrix_btAnalyse2.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.ConfusionMatrix_btAnalyse2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ConfusionMatrix_btAnalyse2.Location = new System.Drawing.Point(872, 20);
            this.ConfusionMatrix_btAnalyse2.Name = "ConfusionMatrix_btAnalyse2";
            this.ConfusionMatrix_btAnalyse2.Size = new System.Drawing.Size(129, 30);
            this.ConfusionMatrix_btAnalyse2.TabIndex = 22;
            this.ConfusionMatrix_btAnalyse2.Text = "Analyse";
            this.ConfusionMatrix_btAnalyse2.UseSelectable = true;
            this.ConfusionMatrix_btAnalyse2.Click += new System.EventHandler(this.ConfusionMatrix_btAnalyse2_Click);
            // 
            // ConfusionMatrix_listExpected
            // 
            this.ConfusionMatrix_listExpected.FormattingEnabled = true;
            this.ConfusionMatrix_listExpected.ItemHeight = 23;
            this.ConfusionMatrix_listExpected.Location = new System.Drawing.Point(572, 20);
            this.ConfusionMatrix_listExpected.Name = "ConfusionMatrix_listExpected";
            this.ConfusionMatrix_listExpected.Size = new System.Drawing.Size(229, 29);
            this.ConfusionMatrix_listExpected.TabIndex = 21;
            this.ConfusionMatrix_listExpected.UseSelectable = true;
            // 
            // ConfusionMatrix_listPredicted
            // 
            this.ConfusionMatrix_listPredicted.FormattingEnabled = true;
            this.ConfusionMatrix_listPredicted.ItemHeight = 23;
            this.ConfusionMatrix_listPredicted.Location = new System.Drawing.Point(174, 20);
            this.ConfusionMatrix_listPredicted.Name = "ConfusionMatrix_listPredicted";
            this.ConfusionMatrix_listPredicted.Size = new System.Drawing.Size(212, 29);
            this.ConfusionMatrix_listPredicted.TabIndex = 20;
            this.ConfusionMatrix_listPredicted.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new System.Drawing.Point(421, 20);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(136, 25);
            this.metroLabel2.TabIndex = 15;
            this.metroLabel2.Text = "Expected values:";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(29, 20);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(139, 25);
            this.metroLabel1.TabIndex = 14;
            this.metroLabel1.Text = "Predicted values:";
            // 
            // ConfusionMatrix_btExample
            // 
            this.ConfusionMatrix_btExample.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfusionMatrix_btExample.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.ConfusionMatrix_btExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ConfusionMatrix_btExample.Location = new System.Drawing.Point(972, 116);
            this.ConfusionMatrix_btExample.Name = "ConfusionMatrix_btExample";
            this.ConfusionMatrix_btExample.Size = new System.Drawing.Size(75, 30);
            this.ConfusionMatrix_btExample.TabIndex = 18;
            this.ConfusionMatrix_btExample.Text = "example";
            this.ConfusionMatrix_btExample.UseSelectable = true;
            this.ConfusionMatrix_btExample.Click += new System.EventHandler(this.ConfusionMatrix_btExample_Click);
            // 
            // ConfusionMatrix_image
            // 
            this.ConfusionMatrix_image.BackColor = System.Drawing.Color.White;
            this.ConfusionMatrix_image.Image = ((System.Drawing.Image)(resources.GetObject("ConfusionMatrix_image.Image")));
            this.ConfusionMatrix_image.Location = new System.Drawing.Point(28, 12);
            this.ConfusionMatrix_image.Name = "ConfusionMatrix_image";
            this.ConfusionMatrix_image.Size = new System.Drawing.Size(64, 64);
            this.ConfusionMatrix_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ConfusionMatrix_image.TabIndex = 17;
            this.ConfusionMatrix_image.TabStop = false;
            // 
            // ConfusionMatrix_txtFile
            // 
            // 
            // 
            // 
            this.ConfusionMatrix_txtFile.CustomButton.Image = null;
            this.ConfusionMatrix_txtFile.CustomButton.Location = new System.Drawing.Point(761, 2);
            this.ConfusionMatrix_txtFile.CustomButton.Name = "";
            this.ConfusionMatrix_txtFile.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.ConfusionMatrix_txtFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.ConfusionMatrix_txtFile.CustomButton.TabIndex = 1;
            this.ConfusionMatrix_txtFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.ConfusionMatrix_txtFile.CustomButton.UseSelectable = true;
            this.ConfusionMatrix_txtFile.CustomButton.Visible = false;
            this.ConfusionMatrix_txtFile.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.ConfusionMatrix_txtFile.Lines = new string[0];
            this.ConfusionMatrix_txtFile.Location = new System.Drawing.Point(96, 114);
            this.ConfusionMatrix_txtFile.MaxLength = 32767;
            this.ConfusionMatrix_txtFile.Name = "ConfusionMatrix_txtFile";
            this.ConfusionMatrix_txtFile.PasswordChar = '\0';
            this.ConfusionMatrix_txtFile.ReadOnly = true;
            this.ConfusionMatrix_txtFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ConfusionMatrix_txtFile.SelectedText = "";
            this.ConfusionMatrix_txtFile.SelectionLength = 0;
            this.ConfusionMatrix_txtFile.SelectionStart = 0;
            this.ConfusionMatrix_txtFile.ShortcutsEnabled = true;
            this.ConfusionMatrix_txtFile.Size = new System.Drawing.Size(789, 30);
            this.ConfusionMatrix_txtFile.TabIndex = 15;
            this.ConfusionMatrix_txtFile.UseSelectable = true;
            this.ConfusionMatrix_txtFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.ConfusionMatrix_txtFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // ConfusionMatrix_btSearch
            // 
            this.ConfusionMatrix_btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfusionMatrix_btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.ConfusionMatrix_btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ConfusionMatrix_btSearch.Location = new System.Drawing.Point(891, 116);
            this.ConfusionMatrix_btSearch.Name = "ConfusionMatrix_btSearch";
            this.ConfusionMatrix_btSearch.Size = new System.Drawing.Size(75, 30);
            this.ConfusionMatrix_btSearch.TabIndex = 14;
            this.ConfusionMatrix_btSearch.Text = "search";
            this.ConfusionMatrix_btSearch.UseSelectable = true;
            this.ConfusionMatrix_btSearch.Click += new System.EventHandler(this.ConfusionMatrix_btSearch_Click);
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel9.Location = new System.Drawing.Point(18, 116);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(72, 25);
            this.metroLabel9.TabIndex = 13;
            this.metroLabel9.Text = "Dataset:";
            // 
            // panelCrossValidation
            // 
            this.panelCrossValidation.BackColor = System.Drawing.Color.White;
            this.panelCrossValidation.Controls.Add(this.CrossValidation_panel2);
            this.panelCrossValidation.Controls.Add(this.CrossValidation_Image);
            this.panelCrossValidation.Controls.Add(this.CrossValidation_btView);
            this.panelCrossValidation.Controls.Add(this.CrossValidation_panel1);
            this.panelCrossValidation.Controls.Add(this.CrossValidation_btExample);
            this.panelCrossValidation.Controls.Add(this.CrossValidation_txtFile);
            this.panelCrossValidation.Controls.Add(this.CrossValidation_btSearch);
            this.panelCrossValidation.Controls.Add(this.metroLabel8);
            this.panelCrossValidation.Location = new System.Drawing.Point(4, 47);
            this.panelCrossValidation.Name = "panelCrossValidation";
            this.panelCrossValidation.Size = new System.Drawing.Size(1081, 596);
            this.panelCrossValidation.TabIndex = 4;
            this.panelCrossValidation.Text = "Cross Validation";
            // 
            // CrossValidation_panel2
            // 
            this.CrossValidation_panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CrossValidation_panel2.Controls.Add(this.metroLabel11);
            this.CrossValidation_panel2.Controls.Add(this.CrossValidation_listID);
            this.CrossValidation_panel2.Controls.Add(this.metroLabel10);
            this.CrossValidation_panel2.Controls.Add(this.CrossValidation_listClass);
            this.CrossValidation_panel2.Controls.Add(this.metroLabel6);
            this.CrossValidation_panel2.HorizontalScrollbarBarColor = true;
            this.CrossValidation_panel2.HorizontalScrollbarHighlightOnWheel = false;
            this.CrossValidation_panel2.HorizontalScrollbarSize = 10;
            this.CrossValidation_panel2.Location = new System.Drawing.Point(96, 280);
            this.CrossValidation_panel2.Name = "CrossValidation_panel2";
            this.CrossValidation_panel2.Size = new System.Drawing.Size(870, 59);
            this.CrossValidation_panel2.TabIndex = 34;
            this.CrossValidation_panel2.VerticalScrollbarBarColor = true;
            this.CrossValidation_panel2.VerticalScrollbarHighlightOnWheel = false;
            this.CrossValidation_panel2.VerticalScrollbarSize = 10;
            this.CrossValidation_panel2.Visible = false;
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel11.Location = new System.Drawing.Point(746, 13);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(84, 25);
            this.metroLabel11.TabIndex = 34;
            this.metroLabel11.Text = "(optional)";
            // 
            // CrossValidation_listID
            // 
            this.CrossValidation_listID.FormattingEnabled = true;
            this.CrossValidation_listID.ItemHeight = 23;
            this.CrossValidation_listID.Location = new System.Drawing.Point(518, 13);
            this.CrossValidation_listID.Name = "CrossValidation_listID";
            this.CrossValidation_listID.Size = new System.Drawing.Size(212, 29);
            this.CrossValidation_listID.Sorted = true;
            this.CrossValidation_listID.TabIndex = 33;
            this.CrossValidation_listID.UseSelectable = true;
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel10.Location = new System.Drawing.Point(412, 13);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(100, 25);
            this.metroLabel10.TabIndex = 32;
            this.metroLabel10.Text = "ID attribute:";
            // 
            // CrossValidation_listClass
            // 
            this.CrossValidation_listClass.FormattingEnabled = true;
            this.CrossValidation_listClass.ItemHeight = 23;
            this.CrossValidation_listClass.Location = new System.Drawing.Point(157, 13);
            this.CrossValidation_listClass.Name = "CrossValidation_listClass";
            this.CrossValidation_listClass.Size = new System.Drawing.Size(212, 29);
            this.CrossValidation_listClass.Sorted = true;
            this.CrossValidation_listClass.TabIndex = 30;
            this.CrossValidation_listClass.UseSelectable = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.Location = new System.Drawing.Point(29, 13);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(122, 25);
            this.metroLabel6.TabIndex = 29;
            this.metroLabel6.Text = "Class attribute:";
            // 
            // CrossValidation_Image
            // 
            this.CrossValidation_Image.BackColor = System.Drawing.Color.White;
            this.CrossValidation_Image.Image = ((System.Drawing.Image)(resources.GetObject("CrossValidation_Image.Image")));
            this.CrossValidation_Image.Location = new System.Drawing.Point(28, 12);
            this.CrossValidation_Image.Name = "CrossValidation_Image";
            this.CrossValidation_Image.Size = new System.Drawing.Size(64, 64);
            this.CrossValidation_Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CrossValidation_Image.TabIndex = 33;
            this.CrossValidation_Image.TabStop = false;
            // 
            // CrossValidation_btView
            // 
            this.CrossValidation_btView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CrossValidation_btView.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.CrossValidation_btView.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.CrossValidation_btView.Location = new System.Drawing.Point(96, 162);
            this.CrossValidation_btView.Name = "CrossValidation_btView";
            this.CrossValidation_btView.Size = new System.Drawing.Size(75, 30);
            this.CrossValidation_btView.TabIndex = 32;
            this.CrossValidation_btView.Text = "view";
            this.CrossValidation_btView.UseSelectable = true;
            this.CrossValidation_btView.Visible = false;
            this.CrossValidation_btView.Click += new System.EventHandler(this.CrossValidation_btView_Click);
            // 
            // CrossValidation_panel1
            // 
            this.CrossValidation_panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CrossValidation_panel1.Controls.Add(this.CrossValidation_btDownload);
            this.CrossValidation_panel1.Controls.Add(this.CrossValidation_txtKfold);
            this.CrossValidation_panel1.Controls.Add(this.CrossValidation_btPrepare);
            this.CrossValidation_panel1.Controls.Add(this.metroLabel5);
            this.CrossValidation_panel1.Controls.Add(this.metroLabel7);
            this.CrossValidation_panel1.Location = new System.Drawing.Point(96, 350);
            this.CrossValidation_panel1.Name = "CrossValidation_panel1";
            this.CrossValidation_panel1.Size = new System.Drawing.Size(870, 127);
            this.CrossValidation_panel1.TabIndex = 31;
            this.CrossValidation_panel1.Visible = false;
            // 
            // CrossValidation_btDownload
            // 
            this.CrossValidation_btDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CrossValidation_btDownload.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.CrossValidation_btDownload.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.CrossValidation_btDownload.Location = new System.Drawing.Point(635, 71);
            this.CrossValidation_btDownload.Name = "CrossValidation_btDownload";
            this.CrossValidation_btDownload.Size = new System.Drawing.Size(129, 30);
            this.CrossValidation_btDownload.TabIndex = 27;
            this.CrossValidation_btDownload.Text = "Download";
            this.CrossValidation_btDownload.UseSelectable = true;
            this.CrossValidation_btDownload.Visible = false;
            this.CrossValidation_btDownload.Click += new System.EventHandler(this.CrossValidation_btDownload_Click);
            // 
            // CrossValidation_txtKfold
            // 
            // 
            // 
            // 
            this.CrossValidation_txtKfold.CustomButton.Image = null;
            this.CrossValidation_txtKfold.CustomButton.Location = new System.Drawing.Point(17, 2);
            this.CrossValidation_txtKfold.CustomButton.Name = "";
            this.CrossValidation_txtKfold.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.CrossValidation_txtKfold.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.CrossValidation_txtKfold.CustomButton.TabIndex = 1;
            this.CrossValidation_txtKfold.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.CrossValidation_txtKfold.CustomButton.UseSelectable = true;
            this.CrossValidation_txtKfold.CustomButton.Visible = false;
            this.CrossValidation_txtKfold.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.CrossValidation_txtKfold.Lines = new string[0];
            this.CrossValidation_txtKfold.Location = new System.Drawing.Point(260, 24);
            this.CrossValidation_txtKfold.MaxLength = 32767;
            this.CrossValidation_txtKfold.Name = "CrossValidation_txtKfold";
            this.CrossValidation_txtKfold.PasswordChar = '\0';
            this.CrossValidation_txtKfold.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CrossValidation_txtKfold.SelectedText = "";
            this.CrossValidation_txtKfold.SelectionLength = 0;
            this.CrossValidation_txtKfold.SelectionStart = 0;
            this.CrossValidation_txtKfold.ShortcutsEnabled = true;
            this.CrossValidation_txtKfold.Size = new System.Drawing.Size(45, 30);
            this.CrossValidation_txtKfold.TabIndex = 25;
            this.CrossValidation_txtKfold.UseSelectable = true;
            this.CrossValidation_txtKfold.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.CrossValidation_txtKfold.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // CrossValidation_btPrepare
            // 
            this.CrossValidation_btPrepare.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CrossValidation_btPrepare.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.CrossValidation_btPrepare.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.CrossValidation_btPrepare.Location = new System.Drawing.Point(483, 71);
            this.CrossValidation_btPrepare.Name = "CrossValidation_btPrepare";
            this.CrossValidation_btPrepare.Size = new System.Drawing.Size(129, 30);
            this.CrossValidation_btPrepare.TabIndex = 22;
            this.CrossValidation_btPrepare.Text = "Prepare";
            this.CrossValidation_btPrepare.UseSelectable = true;
            this.CrossValidation_btPrepare.Click += new System.EventHandler(this.CrossValidation_btPrepare_Click);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel5.Location = new System.Drawing.Point(29, 71);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(406, 25);
            this.metroLabel5.TabIndex = 16;
            this.metroLabel5.Text = "Create training and test datasets for cross validation:";
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel7.Location = new System.Drawing.Point(29, 24);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(225, 25);
            this.metroLabel7.TabIndex = 14;
            this.metroLabel7.Text = "Number of divisions (k-fold):";
            // 
            // CrossValidation_btExample
            // 
            this.CrossValidation_btExample.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CrossValidation_btExample.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.CrossValidation_btExample.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.CrossValidation_btExample.Location = new System.Drawing.Point(972, 116);
            this.CrossValidation_btExample.Name = "CrossValidation_btExample";
            this.CrossValidation_btExample.Size = new System.Drawing.Size(75, 30);
            this.CrossValidation_btExample.TabIndex = 30;
            this.CrossValidation_btExample.Text = "example";
            this.CrossValidation_btExample.UseSelectable = true;
            this.CrossValidation_btExample.Click += new System.EventHandler(this.CrossValidation_btExample_Click);
            // 
            // CrossValidation_txtFile
            // 
            // 
            // 
            // 
            this.CrossValidation_txtFile.CustomButton.Image = null;
            this.CrossValidation_txtFile.CustomButton.Location = new System.Drawing.Point(761, 2);
            this.CrossValidation_txtFile.CustomButton.Name = "";
            this.CrossValidation_txtFile.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.CrossValidation_txtFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.CrossValidation_txtFile.CustomButton.TabIndex = 1;
            this.CrossValidation_txtFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.CrossValidation_txtFile.CustomButton.UseSelectable = true;
            this.CrossValidation_txtFile.CustomButton.Visible = false;
            this.CrossValidation_txtFile.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.CrossValidation_txtFile.Lines = new string[0];
            this.CrossValidation_txtFile.Location = new System.Drawing.Point(96, 114);
            this.CrossValidation_txtFile.MaxLength = 32767;
            this.CrossValidation_txtFile.Name = "CrossValidation_txtFile";
            this.CrossValidation_txtFile.PasswordChar = '\0';
            this.CrossValidation_txtFile.ReadOnly = true;
            this.CrossValidation_txtFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CrossValidation_txtFile.SelectedText = "";
            this.CrossValidation_txtFile.SelectionLength = 0;
            this.CrossValidation_txtFile.SelectionStart = 0;
            this.CrossValidation_txtFile.ShortcutsEnabled = true;
            this.CrossValidation_txtFile.Size = new System.Drawing.Size(789, 30);
            this.CrossValidation_txtFile.TabIndex = 29;
            this.CrossValidation_txtFile.UseSelectable = true;
            this.CrossValidation_txtFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.CrossValidation_txtFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // CrossValidation_btSearch
            // 
            this.CrossValidation_btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CrossValidation_btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.CrossValidation_btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.CrossValidation_btSearch.Location = new System.Drawing.Point(891, 116);
            this.CrossValidation_btSearch.Name = "CrossValidation_btSearch";
            this.CrossValidation_btSearch.Size = new System.Drawing.Size(75, 30);
            this.CrossValidation_btSearch.TabIndex = 28;
            this.CrossValidation_btSearch.Text = "search";
            this.CrossValidation_btSearch.UseSelectable = true;
            this.CrossValidation_btSearch.Click += new System.EventHandler(this.CrossValidation_btSearch_Click);
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel8.Location = new System.Drawing.Point(18, 116);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(72, 25);
            this.metroLabel8.TabIndex = 27;
            this.metroLabel8.Text = "Dataset:";
            // 
            // openFile
            // 
            this.openFile.Filter = "CSV files (*.csv)|*.csv;";
            this.openFile.Title = "Open Dataset";
            // 
            // Evaluation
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
            this.Name = "Evaluation";
            this.Resizable = false;
            this.Text = "Evaluation";
            this.tabPanel.ResumeLayout(false);
            this.panelConfusionMatrix.ResumeLayout(false);
            this.panelConfusionMatrix.PerformLayout();
            this.ConfusionMatrix_panel1.ResumeLayout(false);
            this.ConfusionMatrix_panel1.PerformLayout();
            this.ConfusionMatrix_panel3.ResumeLayout(false);
            this.ConfusionMatrix_panel3.PerformLayout();
            this.ConfusionMatrix_panel2.ResumeLayout(false);
            this.ConfusionMatrix_panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfusionMatrix_image)).EndInit();
            this.panelCrossValidation.ResumeLayout(false);
            this.panelCrossValidation.PerformLayout();
            this.CrossValidation_panel2.ResumeLayout(false);
            this.CrossValidation_panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CrossValidation_Image)).EndInit();
            this.CrossValidation_panel1.ResumeLayout(false);
            this.CrossValidation_panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroTabControl tabPanel;
        private MetroFramework.Controls.MetroTabPage panelConfusionMatrix;
        private System.Windows.Forms.PictureBox ConfusionMatrix_image;
        private MetroFramework.Controls.MetroTextBox ConfusionMatrix_txtFile;
        private MetroFramework.Controls.MetroButton ConfusionMatrix_btSearch;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroButton ConfusionMatrix_btExample;
        private System.Windows.Forms.Panel ConfusionMatrix_panel2;
        private MetroFramework.Controls.MetroButton ConfusionMatrix_btView;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.Panel ConfusionMatrix_panel3;
        private MetroFramework.Controls.MetroButton ConfusionMatrix_btShowROC;
        private MetroFramework.Controls.MetroButton ConfusionMatrix_btGetAUC;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton ConfusionMatrix_btAnalyse2;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_listExpected;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_listPredicted;
        private System.Windows.Forms.TabPage panelCrossValidation;
        private System.Windows.Forms.PictureBox CrossValidation_Image;
        private MetroFramework.Controls.MetroButton CrossValidation_btView;
        private System.Windows.Forms.Panel CrossValidation_panel1;
        private MetroFramework.Controls.MetroButton CrossValidation_btPrepare;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroButton CrossValidation_btExample;
        private MetroFramework.Controls.MetroTextBox CrossValidation_txtFile;
        private MetroFramework.Controls.MetroButton CrossValidation_btSearch;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroTextBox CrossValidation_txtKfold;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroButton CrossValidation_btDownload;
        private MetroFramework.Controls.MetroPanel CrossValidation_panel2;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroComboBox CrossValidation_listID;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroComboBox CrossValidation_listClass;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroPanel ConfusionMatrix_panel1;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_TN;
        private MetroFramework.Controls.MetroLabel metroLabel14;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_FN;
        private MetroFramework.Controls.MetroLabel metroLabel15;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_FP;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_TP;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private MetroFramework.Controls.MetroLabel ConfusionMatrix_lbConfusionMatrix;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_listConfusionMatrix;
        private MetroFramework.Controls.MetroButton ConfusionMatrix_btAnalyse1;
        private MetroFramework.Controls.MetroLabel metroLabel16;
        private MetroFramework.Controls.MetroComboBox ConfusionMatrix_listID;
    }
}
