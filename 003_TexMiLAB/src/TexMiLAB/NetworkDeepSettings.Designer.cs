namespace TexMiLAB
{
    partial class NetworkDeepSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkDeepSettings));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.tabPanel = new MetroFramework.Controls.MetroTabControl();
            this.panelInput = new MetroFramework.Controls.MetroTabPage();
            this.txtInputDepth = new MetroFramework.Controls.MetroTextBox();
            this.txtInputHeight = new MetroFramework.Controls.MetroTextBox();
            this.txtInputWidth = new MetroFramework.Controls.MetroTextBox();
            this.lbInputDepth = new MetroFramework.Controls.MetroLabel();
            this.lbInputHeight = new MetroFramework.Controls.MetroLabel();
            this.lbInputWidth = new MetroFramework.Controls.MetroLabel();
            this.panelConvolutional = new MetroFramework.Controls.MetroTabPage();
            this.txtFilterCount = new MetroFramework.Controls.MetroTextBox();
            this.txtFilterHeight = new MetroFramework.Controls.MetroTextBox();
            this.txtFilterWidth = new MetroFramework.Controls.MetroTextBox();
            this.lbFilterCount = new MetroFramework.Controls.MetroLabel();
            this.lbFilterHeight = new MetroFramework.Controls.MetroLabel();
            this.lbFilterWidth = new MetroFramework.Controls.MetroLabel();
            this.panelMaxPool = new MetroFramework.Controls.MetroTabPage();
            this.txtPoolHeight = new MetroFramework.Controls.MetroTextBox();
            this.txtPoolWidth = new MetroFramework.Controls.MetroTextBox();
            this.lbPoolHeight = new MetroFramework.Controls.MetroLabel();
            this.lbPoolWidth = new MetroFramework.Controls.MetroLabel();
            this.panelDense = new MetroFramework.Controls.MetroTabPage();
            this.listActivation = new MetroFramework.Controls.MetroComboBox();
            this.txtNeurons = new MetroFramework.Controls.MetroTextBox();
            this.lbActivationFunction = new MetroFramework.Controls.MetroLabel();
            this.lbNeurons = new MetroFramework.Controls.MetroLabel();
            this.panelDropout = new System.Windows.Forms.TabPage();
            this.txtDropOut = new MetroFramework.Controls.MetroTextBox();
            this.lbDropout = new MetroFramework.Controls.MetroLabel();
            this.panelSoftMax = new System.Windows.Forms.TabPage();
            this.txtClasses = new MetroFramework.Controls.MetroTextBox();
            this.lbClasses = new MetroFramework.Controls.MetroLabel();
            this.panelHyperparameters = new MetroFramework.Controls.MetroTabPage();
            this.txtMomentum = new MetroFramework.Controls.MetroTextBox();
            this.txtBatchSize = new MetroFramework.Controls.MetroTextBox();
            this.txtIterations = new MetroFramework.Controls.MetroTextBox();
            this.txtLearningRate = new MetroFramework.Controls.MetroTextBox();
            this.lbMomentum = new MetroFramework.Controls.MetroLabel();
            this.lbBatchSize = new MetroFramework.Controls.MetroLabel();
            this.lbIerations = new MetroFramework.Controls.MetroLabel();
            this.lbLearningRate = new MetroFramework.Controls.MetroLabel();
            this.listOptimizer = new MetroFramework.Controls.MetroComboBox();
            this.lbOptimizer = new MetroFramework.Controls.MetroLabel();
            this.image = new System.Windows.Forms.PictureBox();
            this.btSave = new MetroFramework.Controls.MetroButton();
            this.tabPanel.SuspendLayout();
            this.panelInput.SuspendLayout();
            this.panelConvolutional.SuspendLayout();
            this.panelMaxPool.SuspendLayout();
            this.panelDense.SuspendLayout();
            this.panelDropout.SuspendLayout();
            this.panelSoftMax.SuspendLayout();
            this.panelHyperparameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image)).BeginInit();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(674, 5);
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
            // tabPanel
            // 
            this.tabPanel.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabPanel.Controls.Add(this.panelInput);
            this.tabPanel.Controls.Add(this.panelConvolutional);
            this.tabPanel.Controls.Add(this.panelMaxPool);
            this.tabPanel.Controls.Add(this.panelDense);
            this.tabPanel.Controls.Add(this.panelDropout);
            this.tabPanel.Controls.Add(this.panelSoftMax);
            this.tabPanel.Controls.Add(this.panelHyperparameters);
            this.tabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.tabPanel.ItemSize = new System.Drawing.Size(210, 43);
            this.tabPanel.Location = new System.Drawing.Point(23, 198);
            this.tabPanel.Multiline = true;
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SelectedIndex = 3;
            this.tabPanel.Size = new System.Drawing.Size(696, 531);
            this.tabPanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPanel.Style = MetroFramework.MetroColorStyle.Blue;
            this.tabPanel.TabIndex = 10;
            this.tabPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabPanel.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tabPanel.UseSelectable = true;
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.txtInputDepth);
            this.panelInput.Controls.Add(this.txtInputHeight);
            this.panelInput.Controls.Add(this.txtInputWidth);
            this.panelInput.Controls.Add(this.lbInputDepth);
            this.panelInput.Controls.Add(this.lbInputHeight);
            this.panelInput.Controls.Add(this.lbInputWidth);
            this.panelInput.HorizontalScrollbarBarColor = true;
            this.panelInput.HorizontalScrollbarHighlightOnWheel = false;
            this.panelInput.HorizontalScrollbarSize = 10;
            this.panelInput.Location = new System.Drawing.Point(4, 139);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(688, 388);
            this.panelInput.TabIndex = 4;
            this.panelInput.Text = "Input";
            this.panelInput.VerticalScrollbarBarColor = true;
            this.panelInput.VerticalScrollbarHighlightOnWheel = false;
            this.panelInput.VerticalScrollbarSize = 10;
            // 
            // txtInputDepth
            // 
            // 
            // 
            // 
            this.txtInputDepth.CustomButton.Image = null;
            this.txtInputDepth.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtInputDepth.CustomButton.Name = "";
            this.txtInputDepth.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtInputDepth.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtInputDepth.CustomButton.TabIndex = 1;
            this.txtInputDepth.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtInputDepth.CustomButton.UseSelectable = true;
            this.txtInputDepth.CustomButton.Visible = false;
            this.txtInputDepth.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtInputDepth.Lines = new string[0];
            this.txtInputDepth.Location = new System.Drawing.Point(329, 216);
            this.txtInputDepth.MaxLength = 32767;
            this.txtInputDepth.Name = "txtInputDepth";
            this.txtInputDepth.PasswordChar = '\0';
            this.txtInputDepth.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtInputDepth.SelectedText = "";
            this.txtInputDepth.SelectionLength = 0;
            this.txtInputDepth.SelectionStart = 0;
            this.txtInputDepth.ShortcutsEnabled = true;
            this.txtInputDepth.Size = new System.Drawing.Size(143, 30);
            this.txtInputDepth.TabIndex = 71;
            this.txtInputDepth.UseSelectable = true;
            this.txtInputDepth.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtInputDepth.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtInputHeight
            // 
            // 
            // 
            // 
            this.txtInputHeight.CustomButton.Image = null;
            this.txtInputHeight.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtInputHeight.CustomButton.Name = "";
            this.txtInputHeight.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtInputHeight.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtInputHeight.CustomButton.TabIndex = 1;
            this.txtInputHeight.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtInputHeight.CustomButton.UseSelectable = true;
            this.txtInputHeight.CustomButton.Visible = false;
            this.txtInputHeight.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtInputHeight.Lines = new string[0];
            this.txtInputHeight.Location = new System.Drawing.Point(329, 156);
            this.txtInputHeight.MaxLength = 32767;
            this.txtInputHeight.Name = "txtInputHeight";
            this.txtInputHeight.PasswordChar = '\0';
            this.txtInputHeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtInputHeight.SelectedText = "";
            this.txtInputHeight.SelectionLength = 0;
            this.txtInputHeight.SelectionStart = 0;
            this.txtInputHeight.ShortcutsEnabled = true;
            this.txtInputHeight.Size = new System.Drawing.Size(143, 30);
            this.txtInputHeight.TabIndex = 70;
            this.txtInputHeight.UseSelectable = true;
            this.txtInputHeight.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtInputHeight.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtInputWidth
            // 
            // 
            // 
            // 
            this.txtInputWidth.CustomButton.Image = null;
            this.txtInputWidth.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtInputWidth.CustomButton.Name = "";
            this.txtInputWidth.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtInputWidth.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtInputWidth.CustomButton.TabIndex = 1;
            this.txtInputWidth.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtInputWidth.CustomButton.UseSelectable = true;
            this.txtInputWidth.CustomButton.Visible = false;
            this.txtInputWidth.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtInputWidth.Lines = new string[0];
            this.txtInputWidth.Location = new System.Drawing.Point(329, 104);
            this.txtInputWidth.MaxLength = 32767;
            this.txtInputWidth.Name = "txtInputWidth";
            this.txtInputWidth.PasswordChar = '\0';
            this.txtInputWidth.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtInputWidth.SelectedText = "";
            this.txtInputWidth.SelectionLength = 0;
            this.txtInputWidth.SelectionStart = 0;
            this.txtInputWidth.ShortcutsEnabled = true;
            this.txtInputWidth.Size = new System.Drawing.Size(143, 30);
            this.txtInputWidth.TabIndex = 69;
            this.txtInputWidth.UseSelectable = true;
            this.txtInputWidth.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtInputWidth.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbInputDepth
            // 
            this.lbInputDepth.AutoSize = true;
            this.lbInputDepth.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbInputDepth.Location = new System.Drawing.Point(209, 216);
            this.lbInputDepth.Name = "lbInputDepth";
            this.lbInputDepth.Size = new System.Drawing.Size(106, 25);
            this.lbInputDepth.TabIndex = 68;
            this.lbInputDepth.Text = "Input Depth:";
            // 
            // lbInputHeight
            // 
            this.lbInputHeight.AutoSize = true;
            this.lbInputHeight.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbInputHeight.Location = new System.Drawing.Point(205, 156);
            this.lbInputHeight.Name = "lbInputHeight";
            this.lbInputHeight.Size = new System.Drawing.Size(110, 25);
            this.lbInputHeight.TabIndex = 67;
            this.lbInputHeight.Text = "Input Height:";
            // 
            // lbInputWidth
            // 
            this.lbInputWidth.AutoSize = true;
            this.lbInputWidth.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbInputWidth.Location = new System.Drawing.Point(210, 104);
            this.lbInputWidth.Name = "lbInputWidth";
            this.lbInputWidth.Size = new System.Drawing.Size(105, 25);
            this.lbInputWidth.TabIndex = 66;
            this.lbInputWidth.Text = "Input Width:";
            // 
            // panelConvolutional
            // 
            this.panelConvolutional.Controls.Add(this.txtFilterCount);
            this.panelConvolutional.Controls.Add(this.txtFilterHeight);
            this.panelConvolutional.Controls.Add(this.txtFilterWidth);
            this.panelConvolutional.Controls.Add(this.lbFilterCount);
            this.panelConvolutional.Controls.Add(this.lbFilterHeight);
            this.panelConvolutional.Controls.Add(this.lbFilterWidth);
            this.panelConvolutional.HorizontalScrollbarBarColor = true;
            this.panelConvolutional.HorizontalScrollbarHighlightOnWheel = false;
            this.panelConvolutional.HorizontalScrollbarSize = 10;
            this.panelConvolutional.Location = new System.Drawing.Point(4, 139);
            this.panelConvolutional.Name = "panelConvolutional";
            this.panelConvolutional.Size = new System.Drawing.Size(688, 388);
            this.panelConvolutional.Style = MetroFramework.MetroColorStyle.Green;
            this.panelConvolutional.TabIndex = 1;
            this.panelConvolutional.Text = "Convolutional";
            this.panelConvolutional.Theme = MetroFramework.MetroThemeStyle.Light;
            this.panelConvolutional.VerticalScrollbarBarColor = true;
            this.panelConvolutional.VerticalScrollbarHighlightOnWheel = false;
            this.panelConvolutional.VerticalScrollbarSize = 10;
            // 
            // txtFilterCount
            // 
            // 
            // 
            // 
            this.txtFilterCount.CustomButton.Image = null;
            this.txtFilterCount.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtFilterCount.CustomButton.Name = "";
            this.txtFilterCount.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtFilterCount.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFilterCount.CustomButton.TabIndex = 1;
            this.txtFilterCount.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFilterCount.CustomButton.UseSelectable = true;
            this.txtFilterCount.CustomButton.Visible = false;
            this.txtFilterCount.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtFilterCount.Lines = new string[0];
            this.txtFilterCount.Location = new System.Drawing.Point(325, 214);
            this.txtFilterCount.MaxLength = 32767;
            this.txtFilterCount.Name = "txtFilterCount";
            this.txtFilterCount.PasswordChar = '\0';
            this.txtFilterCount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFilterCount.SelectedText = "";
            this.txtFilterCount.SelectionLength = 0;
            this.txtFilterCount.SelectionStart = 0;
            this.txtFilterCount.ShortcutsEnabled = true;
            this.txtFilterCount.Size = new System.Drawing.Size(143, 30);
            this.txtFilterCount.TabIndex = 77;
            this.txtFilterCount.UseSelectable = true;
            this.txtFilterCount.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFilterCount.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtFilterHeight
            // 
            // 
            // 
            // 
            this.txtFilterHeight.CustomButton.Image = null;
            this.txtFilterHeight.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtFilterHeight.CustomButton.Name = "";
            this.txtFilterHeight.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtFilterHeight.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFilterHeight.CustomButton.TabIndex = 1;
            this.txtFilterHeight.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFilterHeight.CustomButton.UseSelectable = true;
            this.txtFilterHeight.CustomButton.Visible = false;
            this.txtFilterHeight.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtFilterHeight.Lines = new string[0];
            this.txtFilterHeight.Location = new System.Drawing.Point(325, 154);
            this.txtFilterHeight.MaxLength = 32767;
            this.txtFilterHeight.Name = "txtFilterHeight";
            this.txtFilterHeight.PasswordChar = '\0';
            this.txtFilterHeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFilterHeight.SelectedText = "";
            this.txtFilterHeight.SelectionLength = 0;
            this.txtFilterHeight.SelectionStart = 0;
            this.txtFilterHeight.ShortcutsEnabled = true;
            this.txtFilterHeight.Size = new System.Drawing.Size(143, 30);
            this.txtFilterHeight.TabIndex = 76;
            this.txtFilterHeight.UseSelectable = true;
            this.txtFilterHeight.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFilterHeight.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtFilterWidth
            // 
            // 
            // 
            // 
            this.txtFilterWidth.CustomButton.Image = null;
            this.txtFilterWidth.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtFilterWidth.CustomButton.Name = "";
            this.txtFilterWidth.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtFilterWidth.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFilterWidth.CustomButton.TabIndex = 1;
            this.txtFilterWidth.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFilterWidth.CustomButton.UseSelectable = true;
            this.txtFilterWidth.CustomButton.Visible = false;
            this.txtFilterWidth.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtFilterWidth.Lines = new string[0];
            this.txtFilterWidth.Location = new System.Drawing.Point(325, 102);
            this.txtFilterWidth.MaxLength = 32767;
            this.txtFilterWidth.Name = "txtFilterWidth";
            this.txtFilterWidth.PasswordChar = '\0';
            this.txtFilterWidth.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFilterWidth.SelectedText = "";
            this.txtFilterWidth.SelectionLength = 0;
            this.txtFilterWidth.SelectionStart = 0;
            this.txtFilterWidth.ShortcutsEnabled = true;
            this.txtFilterWidth.Size = new System.Drawing.Size(143, 30);
            this.txtFilterWidth.TabIndex = 75;
            this.txtFilterWidth.UseSelectable = true;
            this.txtFilterWidth.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFilterWidth.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbFilterCount
            // 
            this.lbFilterCount.AutoSize = true;
            this.lbFilterCount.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbFilterCount.Location = new System.Drawing.Point(205, 214);
            this.lbFilterCount.Name = "lbFilterCount";
            this.lbFilterCount.Size = new System.Drawing.Size(103, 25);
            this.lbFilterCount.TabIndex = 74;
            this.lbFilterCount.Text = "Filter Count:";
            // 
            // lbFilterHeight
            // 
            this.lbFilterHeight.AutoSize = true;
            this.lbFilterHeight.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbFilterHeight.Location = new System.Drawing.Point(201, 154);
            this.lbFilterHeight.Name = "lbFilterHeight";
            this.lbFilterHeight.Size = new System.Drawing.Size(107, 25);
            this.lbFilterHeight.TabIndex = 73;
            this.lbFilterHeight.Text = "Filter Height:";
            // 
            // lbFilterWidth
            // 
            this.lbFilterWidth.AutoSize = true;
            this.lbFilterWidth.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbFilterWidth.Location = new System.Drawing.Point(206, 102);
            this.lbFilterWidth.Name = "lbFilterWidth";
            this.lbFilterWidth.Size = new System.Drawing.Size(102, 25);
            this.lbFilterWidth.TabIndex = 72;
            this.lbFilterWidth.Text = "Filter Width:";
            // 
            // panelMaxPool
            // 
            this.panelMaxPool.Controls.Add(this.txtPoolHeight);
            this.panelMaxPool.Controls.Add(this.txtPoolWidth);
            this.panelMaxPool.Controls.Add(this.lbPoolHeight);
            this.panelMaxPool.Controls.Add(this.lbPoolWidth);
            this.panelMaxPool.HorizontalScrollbarBarColor = true;
            this.panelMaxPool.HorizontalScrollbarHighlightOnWheel = false;
            this.panelMaxPool.HorizontalScrollbarSize = 10;
            this.panelMaxPool.Location = new System.Drawing.Point(4, 139);
            this.panelMaxPool.Name = "panelMaxPool";
            this.panelMaxPool.Size = new System.Drawing.Size(688, 388);
            this.panelMaxPool.TabIndex = 6;
            this.panelMaxPool.Text = "MaxPool";
            this.panelMaxPool.VerticalScrollbarBarColor = true;
            this.panelMaxPool.VerticalScrollbarHighlightOnWheel = false;
            this.panelMaxPool.VerticalScrollbarSize = 10;
            // 
            // txtPoolHeight
            // 
            // 
            // 
            // 
            this.txtPoolHeight.CustomButton.Image = null;
            this.txtPoolHeight.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtPoolHeight.CustomButton.Name = "";
            this.txtPoolHeight.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtPoolHeight.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPoolHeight.CustomButton.TabIndex = 1;
            this.txtPoolHeight.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPoolHeight.CustomButton.UseSelectable = true;
            this.txtPoolHeight.CustomButton.Visible = false;
            this.txtPoolHeight.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtPoolHeight.Lines = new string[0];
            this.txtPoolHeight.Location = new System.Drawing.Point(327, 165);
            this.txtPoolHeight.MaxLength = 32767;
            this.txtPoolHeight.Name = "txtPoolHeight";
            this.txtPoolHeight.PasswordChar = '\0';
            this.txtPoolHeight.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPoolHeight.SelectedText = "";
            this.txtPoolHeight.SelectionLength = 0;
            this.txtPoolHeight.SelectionStart = 0;
            this.txtPoolHeight.ShortcutsEnabled = true;
            this.txtPoolHeight.Size = new System.Drawing.Size(143, 30);
            this.txtPoolHeight.TabIndex = 80;
            this.txtPoolHeight.UseSelectable = true;
            this.txtPoolHeight.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPoolHeight.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtPoolWidth
            // 
            // 
            // 
            // 
            this.txtPoolWidth.CustomButton.Image = null;
            this.txtPoolWidth.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtPoolWidth.CustomButton.Name = "";
            this.txtPoolWidth.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtPoolWidth.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPoolWidth.CustomButton.TabIndex = 1;
            this.txtPoolWidth.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPoolWidth.CustomButton.UseSelectable = true;
            this.txtPoolWidth.CustomButton.Visible = false;
            this.txtPoolWidth.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtPoolWidth.Lines = new string[0];
            this.txtPoolWidth.Location = new System.Drawing.Point(327, 113);
            this.txtPoolWidth.MaxLength = 32767;
            this.txtPoolWidth.Name = "txtPoolWidth";
            this.txtPoolWidth.PasswordChar = '\0';
            this.txtPoolWidth.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPoolWidth.SelectedText = "";
            this.txtPoolWidth.SelectionLength = 0;
            this.txtPoolWidth.SelectionStart = 0;
            this.txtPoolWidth.ShortcutsEnabled = true;
            this.txtPoolWidth.Size = new System.Drawing.Size(143, 30);
            this.txtPoolWidth.TabIndex = 79;
            this.txtPoolWidth.UseSelectable = true;
            this.txtPoolWidth.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPoolWidth.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbPoolHeight
            // 
            this.lbPoolHeight.AutoSize = true;
            this.lbPoolHeight.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbPoolHeight.Location = new System.Drawing.Point(203, 165);
            this.lbPoolHeight.Name = "lbPoolHeight";
            this.lbPoolHeight.Size = new System.Drawing.Size(104, 25);
            this.lbPoolHeight.TabIndex = 78;
            this.lbPoolHeight.Text = "Pool Height:";
            // 
            // lbPoolWidth
            // 
            this.lbPoolWidth.AutoSize = true;
            this.lbPoolWidth.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbPoolWidth.Location = new System.Drawing.Point(208, 113);
            this.lbPoolWidth.Name = "lbPoolWidth";
            this.lbPoolWidth.Size = new System.Drawing.Size(99, 25);
            this.lbPoolWidth.TabIndex = 77;
            this.lbPoolWidth.Text = "Pool Width:";
            // 
            // panelDense
            // 
            this.panelDense.Controls.Add(this.listActivation);
            this.panelDense.Controls.Add(this.txtNeurons);
            this.panelDense.Controls.Add(this.lbActivationFunction);
            this.panelDense.Controls.Add(this.lbNeurons);
            this.panelDense.HorizontalScrollbarBarColor = true;
            this.panelDense.HorizontalScrollbarHighlightOnWheel = false;
            this.panelDense.HorizontalScrollbarSize = 10;
            this.panelDense.Location = new System.Drawing.Point(4, 139);
            this.panelDense.Name = "panelDense";
            this.panelDense.Size = new System.Drawing.Size(688, 388);
            this.panelDense.Style = MetroFramework.MetroColorStyle.Green;
            this.panelDense.TabIndex = 2;
            this.panelDense.Text = "Dense";
            this.panelDense.Theme = MetroFramework.MetroThemeStyle.Light;
            this.panelDense.VerticalScrollbarBarColor = true;
            this.panelDense.VerticalScrollbarHighlightOnWheel = false;
            this.panelDense.VerticalScrollbarSize = 10;
            // 
            // listActivation
            // 
            this.listActivation.FormattingEnabled = true;
            this.listActivation.ItemHeight = 23;
            this.listActivation.Items.AddRange(new object[] {
            "Retain",
            "Remove"});
            this.listActivation.Location = new System.Drawing.Point(324, 152);
            this.listActivation.Name = "listActivation";
            this.listActivation.Size = new System.Drawing.Size(143, 29);
            this.listActivation.TabIndex = 84;
            this.listActivation.UseSelectable = true;
            // 
            // txtNeurons
            // 
            // 
            // 
            // 
            this.txtNeurons.CustomButton.Image = null;
            this.txtNeurons.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtNeurons.CustomButton.Name = "";
            this.txtNeurons.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtNeurons.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNeurons.CustomButton.TabIndex = 1;
            this.txtNeurons.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNeurons.CustomButton.UseSelectable = true;
            this.txtNeurons.CustomButton.Visible = false;
            this.txtNeurons.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtNeurons.Lines = new string[0];
            this.txtNeurons.Location = new System.Drawing.Point(324, 100);
            this.txtNeurons.MaxLength = 32767;
            this.txtNeurons.Name = "txtNeurons";
            this.txtNeurons.PasswordChar = '\0';
            this.txtNeurons.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNeurons.SelectedText = "";
            this.txtNeurons.SelectionLength = 0;
            this.txtNeurons.SelectionStart = 0;
            this.txtNeurons.ShortcutsEnabled = true;
            this.txtNeurons.Size = new System.Drawing.Size(143, 30);
            this.txtNeurons.TabIndex = 83;
            this.txtNeurons.UseSelectable = true;
            this.txtNeurons.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtNeurons.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbActivationFunction
            // 
            this.lbActivationFunction.AutoSize = true;
            this.lbActivationFunction.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbActivationFunction.Location = new System.Drawing.Point(135, 152);
            this.lbActivationFunction.Name = "lbActivationFunction";
            this.lbActivationFunction.Size = new System.Drawing.Size(160, 25);
            this.lbActivationFunction.TabIndex = 82;
            this.lbActivationFunction.Text = "Activation Function:";
            // 
            // lbNeurons
            // 
            this.lbNeurons.AutoSize = true;
            this.lbNeurons.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbNeurons.Location = new System.Drawing.Point(214, 100);
            this.lbNeurons.Name = "lbNeurons";
            this.lbNeurons.Size = new System.Drawing.Size(81, 25);
            this.lbNeurons.TabIndex = 81;
            this.lbNeurons.Text = "Neurons:";
            // 
            // panelDropout
            // 
            this.panelDropout.BackColor = System.Drawing.Color.White;
            this.panelDropout.Controls.Add(this.txtDropOut);
            this.panelDropout.Controls.Add(this.lbDropout);
            this.panelDropout.Location = new System.Drawing.Point(4, 139);
            this.panelDropout.Name = "panelDropout";
            this.panelDropout.Size = new System.Drawing.Size(688, 388);
            this.panelDropout.TabIndex = 7;
            this.panelDropout.Text = "Dropout";
            // 
            // txtDropOut
            // 
            // 
            // 
            // 
            this.txtDropOut.CustomButton.Image = null;
            this.txtDropOut.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtDropOut.CustomButton.Name = "";
            this.txtDropOut.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtDropOut.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDropOut.CustomButton.TabIndex = 1;
            this.txtDropOut.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDropOut.CustomButton.UseSelectable = true;
            this.txtDropOut.CustomButton.Visible = false;
            this.txtDropOut.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtDropOut.Lines = new string[0];
            this.txtDropOut.Location = new System.Drawing.Point(328, 179);
            this.txtDropOut.MaxLength = 32767;
            this.txtDropOut.Name = "txtDropOut";
            this.txtDropOut.PasswordChar = '\0';
            this.txtDropOut.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDropOut.SelectedText = "";
            this.txtDropOut.SelectionLength = 0;
            this.txtDropOut.SelectionStart = 0;
            this.txtDropOut.ShortcutsEnabled = true;
            this.txtDropOut.Size = new System.Drawing.Size(143, 30);
            this.txtDropOut.TabIndex = 85;
            this.txtDropOut.UseSelectable = true;
            this.txtDropOut.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDropOut.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbDropout
            // 
            this.lbDropout.AutoSize = true;
            this.lbDropout.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbDropout.Location = new System.Drawing.Point(218, 179);
            this.lbDropout.Name = "lbDropout";
            this.lbDropout.Size = new System.Drawing.Size(79, 25);
            this.lbDropout.TabIndex = 84;
            this.lbDropout.Text = "Dropout:";
            // 
            // panelSoftMax
            // 
            this.panelSoftMax.BackColor = System.Drawing.Color.White;
            this.panelSoftMax.Controls.Add(this.txtClasses);
            this.panelSoftMax.Controls.Add(this.lbClasses);
            this.panelSoftMax.Location = new System.Drawing.Point(4, 139);
            this.panelSoftMax.Name = "panelSoftMax";
            this.panelSoftMax.Size = new System.Drawing.Size(688, 388);
            this.panelSoftMax.TabIndex = 8;
            this.panelSoftMax.Text = "SoftMax";
            // 
            // txtClasses
            // 
            // 
            // 
            // 
            this.txtClasses.CustomButton.Image = null;
            this.txtClasses.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtClasses.CustomButton.Name = "";
            this.txtClasses.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtClasses.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtClasses.CustomButton.TabIndex = 1;
            this.txtClasses.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtClasses.CustomButton.UseSelectable = true;
            this.txtClasses.CustomButton.Visible = false;
            this.txtClasses.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtClasses.Lines = new string[0];
            this.txtClasses.Location = new System.Drawing.Point(328, 179);
            this.txtClasses.MaxLength = 32767;
            this.txtClasses.Name = "txtClasses";
            this.txtClasses.PasswordChar = '\0';
            this.txtClasses.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtClasses.SelectedText = "";
            this.txtClasses.SelectionLength = 0;
            this.txtClasses.SelectionStart = 0;
            this.txtClasses.ShortcutsEnabled = true;
            this.txtClasses.Size = new System.Drawing.Size(143, 30);
            this.txtClasses.TabIndex = 87;
            this.txtClasses.UseSelectable = true;
            this.txtClasses.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtClasses.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbClasses
            // 
            this.lbClasses.AutoSize = true;
            this.lbClasses.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbClasses.Location = new System.Drawing.Point(218, 179);
            this.lbClasses.Name = "lbClasses";
            this.lbClasses.Size = new System.Drawing.Size(70, 25);
            this.lbClasses.TabIndex = 86;
            this.lbClasses.Text = "Classes:";
            // 
            // panelHyperparameters
            // 
            this.panelHyperparameters.Controls.Add(this.txtMomentum);
            this.panelHyperparameters.Controls.Add(this.txtBatchSize);
            this.panelHyperparameters.Controls.Add(this.txtIterations);
            this.panelHyperparameters.Controls.Add(this.txtLearningRate);
            this.panelHyperparameters.Controls.Add(this.lbMomentum);
            this.panelHyperparameters.Controls.Add(this.lbBatchSize);
            this.panelHyperparameters.Controls.Add(this.lbIerations);
            this.panelHyperparameters.Controls.Add(this.lbLearningRate);
            this.panelHyperparameters.Controls.Add(this.listOptimizer);
            this.panelHyperparameters.Controls.Add(this.lbOptimizer);
            this.panelHyperparameters.HorizontalScrollbarBarColor = true;
            this.panelHyperparameters.HorizontalScrollbarHighlightOnWheel = false;
            this.panelHyperparameters.HorizontalScrollbarSize = 10;
            this.panelHyperparameters.Location = new System.Drawing.Point(4, 139);
            this.panelHyperparameters.Name = "panelHyperparameters";
            this.panelHyperparameters.Size = new System.Drawing.Size(688, 388);
            this.panelHyperparameters.TabIndex = 3;
            this.panelHyperparameters.Text = "Hyperparameters";
            this.panelHyperparameters.VerticalScrollbarBarColor = true;
            this.panelHyperparameters.VerticalScrollbarHighlightOnWheel = false;
            this.panelHyperparameters.VerticalScrollbarSize = 10;
            // 
            // txtMomentum
            // 
            // 
            // 
            // 
            this.txtMomentum.CustomButton.Image = null;
            this.txtMomentum.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtMomentum.CustomButton.Name = "";
            this.txtMomentum.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtMomentum.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMomentum.CustomButton.TabIndex = 1;
            this.txtMomentum.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMomentum.CustomButton.UseSelectable = true;
            this.txtMomentum.CustomButton.Visible = false;
            this.txtMomentum.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMomentum.Lines = new string[0];
            this.txtMomentum.Location = new System.Drawing.Point(329, 227);
            this.txtMomentum.MaxLength = 32767;
            this.txtMomentum.Name = "txtMomentum";
            this.txtMomentum.PasswordChar = '\0';
            this.txtMomentum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMomentum.SelectedText = "";
            this.txtMomentum.SelectionLength = 0;
            this.txtMomentum.SelectionStart = 0;
            this.txtMomentum.ShortcutsEnabled = true;
            this.txtMomentum.Size = new System.Drawing.Size(143, 30);
            this.txtMomentum.TabIndex = 66;
            this.txtMomentum.UseSelectable = true;
            this.txtMomentum.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMomentum.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtBatchSize
            // 
            // 
            // 
            // 
            this.txtBatchSize.CustomButton.Image = null;
            this.txtBatchSize.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtBatchSize.CustomButton.Name = "";
            this.txtBatchSize.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtBatchSize.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtBatchSize.CustomButton.TabIndex = 1;
            this.txtBatchSize.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtBatchSize.CustomButton.UseSelectable = true;
            this.txtBatchSize.CustomButton.Visible = false;
            this.txtBatchSize.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtBatchSize.Lines = new string[0];
            this.txtBatchSize.Location = new System.Drawing.Point(329, 173);
            this.txtBatchSize.MaxLength = 32767;
            this.txtBatchSize.Name = "txtBatchSize";
            this.txtBatchSize.PasswordChar = '\0';
            this.txtBatchSize.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtBatchSize.SelectedText = "";
            this.txtBatchSize.SelectionLength = 0;
            this.txtBatchSize.SelectionStart = 0;
            this.txtBatchSize.ShortcutsEnabled = true;
            this.txtBatchSize.Size = new System.Drawing.Size(143, 30);
            this.txtBatchSize.TabIndex = 65;
            this.txtBatchSize.UseSelectable = true;
            this.txtBatchSize.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtBatchSize.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtIterations
            // 
            // 
            // 
            // 
            this.txtIterations.CustomButton.Image = null;
            this.txtIterations.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtIterations.CustomButton.Name = "";
            this.txtIterations.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtIterations.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtIterations.CustomButton.TabIndex = 1;
            this.txtIterations.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtIterations.CustomButton.UseSelectable = true;
            this.txtIterations.CustomButton.Visible = false;
            this.txtIterations.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtIterations.Lines = new string[0];
            this.txtIterations.Location = new System.Drawing.Point(329, 113);
            this.txtIterations.MaxLength = 32767;
            this.txtIterations.Name = "txtIterations";
            this.txtIterations.PasswordChar = '\0';
            this.txtIterations.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtIterations.SelectedText = "";
            this.txtIterations.SelectionLength = 0;
            this.txtIterations.SelectionStart = 0;
            this.txtIterations.ShortcutsEnabled = true;
            this.txtIterations.Size = new System.Drawing.Size(143, 30);
            this.txtIterations.TabIndex = 64;
            this.txtIterations.UseSelectable = true;
            this.txtIterations.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtIterations.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtLearningRate
            // 
            // 
            // 
            // 
            this.txtLearningRate.CustomButton.Image = null;
            this.txtLearningRate.CustomButton.Location = new System.Drawing.Point(115, 2);
            this.txtLearningRate.CustomButton.Name = "";
            this.txtLearningRate.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtLearningRate.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtLearningRate.CustomButton.TabIndex = 1;
            this.txtLearningRate.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtLearningRate.CustomButton.UseSelectable = true;
            this.txtLearningRate.CustomButton.Visible = false;
            this.txtLearningRate.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtLearningRate.Lines = new string[0];
            this.txtLearningRate.Location = new System.Drawing.Point(329, 61);
            this.txtLearningRate.MaxLength = 32767;
            this.txtLearningRate.Name = "txtLearningRate";
            this.txtLearningRate.PasswordChar = '\0';
            this.txtLearningRate.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLearningRate.SelectedText = "";
            this.txtLearningRate.SelectionLength = 0;
            this.txtLearningRate.SelectionStart = 0;
            this.txtLearningRate.ShortcutsEnabled = true;
            this.txtLearningRate.Size = new System.Drawing.Size(143, 30);
            this.txtLearningRate.TabIndex = 63;
            this.txtLearningRate.UseSelectable = true;
            this.txtLearningRate.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtLearningRate.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbMomentum
            // 
            this.lbMomentum.AutoSize = true;
            this.lbMomentum.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbMomentum.Location = new System.Drawing.Point(197, 227);
            this.lbMomentum.Name = "lbMomentum";
            this.lbMomentum.Size = new System.Drawing.Size(105, 25);
            this.lbMomentum.TabIndex = 62;
            this.lbMomentum.Text = "Momentum:";
            // 
            // lbBatchSize
            // 
            this.lbBatchSize.AutoSize = true;
            this.lbBatchSize.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbBatchSize.Location = new System.Drawing.Point(209, 173);
            this.lbBatchSize.Name = "lbBatchSize";
            this.lbBatchSize.Size = new System.Drawing.Size(93, 25);
            this.lbBatchSize.TabIndex = 61;
            this.lbBatchSize.Text = "Batch Size:";
            // 
            // lbIerations
            // 
            this.lbIerations.AutoSize = true;
            this.lbIerations.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbIerations.Location = new System.Drawing.Point(217, 113);
            this.lbIerations.Name = "lbIerations";
            this.lbIerations.Size = new System.Drawing.Size(85, 25);
            this.lbIerations.TabIndex = 60;
            this.lbIerations.Text = "Iterations:";
            // 
            // lbLearningRate
            // 
            this.lbLearningRate.AutoSize = true;
            this.lbLearningRate.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbLearningRate.Location = new System.Drawing.Point(182, 61);
            this.lbLearningRate.Name = "lbLearningRate";
            this.lbLearningRate.Size = new System.Drawing.Size(120, 25);
            this.lbLearningRate.TabIndex = 59;
            this.lbLearningRate.Text = "Learning Rate:";
            // 
            // listOptimizer
            // 
            this.listOptimizer.FormattingEnabled = true;
            this.listOptimizer.ItemHeight = 23;
            this.listOptimizer.Items.AddRange(new object[] {
            "Retain",
            "Remove"});
            this.listOptimizer.Location = new System.Drawing.Point(329, 280);
            this.listOptimizer.Name = "listOptimizer";
            this.listOptimizer.Size = new System.Drawing.Size(143, 29);
            this.listOptimizer.TabIndex = 58;
            this.listOptimizer.UseSelectable = true;
            // 
            // lbOptimizer
            // 
            this.lbOptimizer.AutoSize = true;
            this.lbOptimizer.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbOptimizer.Location = new System.Drawing.Point(210, 280);
            this.lbOptimizer.Name = "lbOptimizer";
            this.lbOptimizer.Size = new System.Drawing.Size(92, 25);
            this.lbOptimizer.TabIndex = 57;
            this.lbOptimizer.Text = "Optimizer:";
            // 
            // image
            // 
            this.image.BackColor = System.Drawing.Color.White;
            this.image.Image = ((System.Drawing.Image)(resources.GetObject("image.Image")));
            this.image.Location = new System.Drawing.Point(52, 97);
            this.image.Name = "image";
            this.image.Size = new System.Drawing.Size(64, 64);
            this.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.image.TabIndex = 19;
            this.image.TabStop = false;
            // 
            // btSave
            // 
            this.btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSave.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSave.Location = new System.Drawing.Point(594, 121);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(125, 40);
            this.btSave.TabIndex = 51;
            this.btSave.TabStop = false;
            this.btSave.Text = "Save";
            this.btSave.UseSelectable = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // NetworkDeepSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(757, 740);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.image);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkDeepSettings";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Deep Neural Network - Settings";
            this.tabPanel.ResumeLayout(false);
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.panelConvolutional.ResumeLayout(false);
            this.panelConvolutional.PerformLayout();
            this.panelMaxPool.ResumeLayout(false);
            this.panelMaxPool.PerformLayout();
            this.panelDense.ResumeLayout(false);
            this.panelDense.PerformLayout();
            this.panelDropout.ResumeLayout(false);
            this.panelDropout.PerformLayout();
            this.panelSoftMax.ResumeLayout(false);
            this.panelSoftMax.PerformLayout();
            this.panelHyperparameters.ResumeLayout(false);
            this.panelHyperparameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroTabControl tabPanel;
        private MetroFramework.Controls.MetroTabPage panelHyperparameters;
        private MetroFramework.Controls.MetroTabPage panelConvolutional;
        private MetroFramework.Controls.MetroTabPage panelInput;
        private MetroFramework.Controls.MetroTabPage panelMaxPool;
        private MetroFramework.Controls.MetroTabPage panelDense;
        private System.Windows.Forms.TabPage panelDropout;
        private System.Windows.Forms.TabPage panelSoftMax;
        private System.Windows.Forms.PictureBox image;
        private MetroFramework.Controls.MetroButton btSave;
        private MetroFramework.Controls.MetroTextBox txtMomentum;
        private MetroFramework.Controls.MetroTextBox txtBatchSize;
        private MetroFramework.Controls.MetroTextBox txtIterations;
        private MetroFramework.Controls.MetroTextBox txtLearningRate;
        private MetroFramework.Controls.MetroLabel lbMomentum;
        private MetroFramework.Controls.MetroLabel lbBatchSize;
        private MetroFramework.Controls.MetroLabel lbIerations;
        private MetroFramework.Controls.MetroLabel lbLearningRate;
        private MetroFramework.Controls.MetroComboBox listOptimizer;
        private MetroFramework.Controls.MetroLabel lbOptimizer;
        private MetroFramework.Controls.MetroTextBox txtInputDepth;
        private MetroFramework.Controls.MetroTextBox txtInputHeight;
        private MetroFramework.Controls.MetroTextBox txtInputWidth;
        private MetroFramework.Controls.MetroLabel lbInputDepth;
        private MetroFramework.Controls.MetroLabel lbInputHeight;
        private MetroFramework.Controls.MetroLabel lbInputWidth;
        private MetroFramework.Controls.MetroTextBox txtFilterCount;
        private MetroFramework.Controls.MetroTextBox txtFilterHeight;
        private MetroFramework.Controls.MetroTextBox txtFilterWidth;
        private MetroFramework.Controls.MetroLabel lbFilterCount;
        private MetroFramework.Controls.MetroLabel lbFilterHeight;
        private MetroFramework.Controls.MetroLabel lbFilterWidth;
        private MetroFramework.Controls.MetroTextBox txtPoolHeight;
        private MetroFramework.Controls.MetroTextBox txtPoolWidth;
        private MetroFramework.Controls.MetroLabel lbPoolHeight;
        private MetroFramework.Controls.MetroLabel lbPoolWidth;
        private MetroFramework.Controls.MetroTextBox txtNeurons;
        private MetroFramework.Controls.MetroLabel lbActivationFunction;
        private MetroFramework.Controls.MetroLabel lbNeurons;
        private MetroFramework.Controls.MetroTextBox txtDropOut;
        private MetroFramework.Controls.MetroLabel lbDropout;
        private MetroFramework.Controls.MetroTextBox txtClasses;
        private MetroFramework.Controls.MetroLabel lbClasses;
        private MetroFramework.Controls.MetroComboBox listActivation;
    }
}
