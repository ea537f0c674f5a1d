namespace TexMiLAB.Compilation
{
    partial class WebScraper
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebScraper));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtDelay = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.txtVariables = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.btRun = new MetroFramework.Controls.MetroButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txtURLs = new MetroFramework.Controls.MetroTextBox();
            this.panelFields = new MetroFramework.Controls.MetroPanel();
            this.chkConsole = new MetroFramework.Controls.MetroCheckBox();
            this.txtFields = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.panelRefNode = new MetroFramework.Controls.MetroPanel();
            this.txtRefNode = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.panelContent = new MetroFramework.Controls.MetroPanel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.rbStatic = new MetroFramework.Controls.MetroRadioButton();
            this.rbDynamic = new MetroFramework.Controls.MetroRadioButton();
            this.panelOptions = new MetroFramework.Controls.MetroPanel();
            this.lbOptions = new MetroFramework.Controls.MetroLabel();
            this.rbFields = new MetroFramework.Controls.MetroRadioButton();
            this.rbDocument = new MetroFramework.Controls.MetroRadioButton();
            this.chkSingleOutput = new MetroFramework.Controls.MetroCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelFields.SuspendLayout();
            this.panelRefNode.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1052, 5);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(82, 70);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 12;
            this.btReturn.TabStop = false;
            this.btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
            this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReturn.UseSelectable = true;
            this.btReturn.UseTileImage = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(23, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 84;
            this.pictureBox1.TabStop = false;
            // 
            // txtDelay
            // 
            // 
            // 
            // 
            this.txtDelay.CustomButton.Image = null;
            this.txtDelay.CustomButton.Location = new System.Drawing.Point(50, 1);
            this.txtDelay.CustomButton.Name = "";
            this.txtDelay.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtDelay.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDelay.CustomButton.TabIndex = 1;
            this.txtDelay.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDelay.CustomButton.UseSelectable = true;
            this.txtDelay.CustomButton.Visible = false;
            this.txtDelay.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtDelay.Lines = new string[] {
        "5"};
            this.txtDelay.Location = new System.Drawing.Point(870, 382);
            this.txtDelay.MaxLength = 32767;
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.PasswordChar = '\0';
            this.txtDelay.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDelay.SelectedText = "";
            this.txtDelay.SelectionLength = 0;
            this.txtDelay.SelectionStart = 0;
            this.txtDelay.ShortcutsEnabled = true;
            this.txtDelay.Size = new System.Drawing.Size(72, 23);
            this.txtDelay.TabIndex = 94;
            this.txtDelay.Text = "5";
            this.txtDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDelay.UseSelectable = true;
            this.txtDelay.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDelay.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel5.Location = new System.Drawing.Point(806, 380);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(58, 25);
            this.metroLabel5.TabIndex = 93;
            this.metroLabel5.Text = "Delay:";
            // 
            // txtVariables
            // 
            // 
            // 
            // 
            this.txtVariables.CustomButton.Image = null;
            this.txtVariables.CustomButton.Location = new System.Drawing.Point(116, 2);
            this.txtVariables.CustomButton.Name = "";
            this.txtVariables.CustomButton.Size = new System.Drawing.Size(155, 155);
            this.txtVariables.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtVariables.CustomButton.TabIndex = 1;
            this.txtVariables.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtVariables.CustomButton.UseSelectable = true;
            this.txtVariables.CustomButton.Visible = false;
            this.txtVariables.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtVariables.Lines = new string[0];
            this.txtVariables.Location = new System.Drawing.Point(757, 192);
            this.txtVariables.MaxLength = 32767;
            this.txtVariables.Multiline = true;
            this.txtVariables.Name = "txtVariables";
            this.txtVariables.PasswordChar = '\0';
            this.txtVariables.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtVariables.SelectedText = "";
            this.txtVariables.SelectionLength = 0;
            this.txtVariables.SelectionStart = 0;
            this.txtVariables.ShortcutsEnabled = true;
            this.txtVariables.Size = new System.Drawing.Size(274, 160);
            this.txtVariables.TabIndex = 91;
            this.txtVariables.UseSelectable = true;
            this.txtVariables.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtVariables.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.Location = new System.Drawing.Point(757, 164);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(233, 25);
            this.metroLabel3.TabIndex = 89;
            this.metroLabel3.Text = "Variable=min-max (optional):";
            // 
            // btRun
            // 
            this.btRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btRun.Location = new System.Drawing.Point(955, 380);
            this.btRun.Name = "btRun";
            this.btRun.Size = new System.Drawing.Size(75, 30);
            this.btRun.TabIndex = 88;
            this.btRun.Text = "run";
            this.btRun.UseSelectable = true;
            this.btRun.Click += new System.EventHandler(this.btRun_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new System.Drawing.Point(89, 164);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(53, 25);
            this.metroLabel2.TabIndex = 86;
            this.metroLabel2.Text = "URLs:";
            // 
            // txtURLs
            // 
            // 
            // 
            // 
            this.txtURLs.CustomButton.Image = null;
            this.txtURLs.CustomButton.Location = new System.Drawing.Point(504, 2);
            this.txtURLs.CustomButton.Name = "";
            this.txtURLs.CustomButton.Size = new System.Drawing.Size(155, 155);
            this.txtURLs.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtURLs.CustomButton.TabIndex = 1;
            this.txtURLs.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtURLs.CustomButton.UseSelectable = true;
            this.txtURLs.CustomButton.Visible = false;
            this.txtURLs.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtURLs.Lines = new string[0];
            this.txtURLs.Location = new System.Drawing.Point(89, 192);
            this.txtURLs.MaxLength = 32767;
            this.txtURLs.Multiline = true;
            this.txtURLs.Name = "txtURLs";
            this.txtURLs.PasswordChar = '\0';
            this.txtURLs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtURLs.SelectedText = "";
            this.txtURLs.SelectionLength = 0;
            this.txtURLs.SelectionStart = 0;
            this.txtURLs.ShortcutsEnabled = true;
            this.txtURLs.Size = new System.Drawing.Size(662, 160);
            this.txtURLs.TabIndex = 85;
            this.txtURLs.UseSelectable = true;
            this.txtURLs.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtURLs.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // panelFields
            // 
            this.panelFields.Controls.Add(this.chkSingleOutput);
            this.panelFields.Controls.Add(this.chkConsole);
            this.panelFields.Controls.Add(this.txtFields);
            this.panelFields.Controls.Add(this.metroLabel4);
            this.panelFields.HorizontalScrollbarBarColor = true;
            this.panelFields.HorizontalScrollbarHighlightOnWheel = false;
            this.panelFields.HorizontalScrollbarSize = 10;
            this.panelFields.Location = new System.Drawing.Point(89, 478);
            this.panelFields.Name = "panelFields";
            this.panelFields.Size = new System.Drawing.Size(959, 202);
            this.panelFields.TabIndex = 95;
            this.panelFields.VerticalScrollbarBarColor = true;
            this.panelFields.VerticalScrollbarHighlightOnWheel = false;
            this.panelFields.VerticalScrollbarSize = 10;
            this.panelFields.Visible = false;
            // 
            // chkConsole
            // 
            this.chkConsole.AutoSize = true;
            this.chkConsole.Checked = true;
            this.chkConsole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConsole.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.chkConsole.Location = new System.Drawing.Point(849, 15);
            this.chkConsole.Name = "chkConsole";
            this.chkConsole.Size = new System.Drawing.Size(92, 25);
            this.chkConsole.TabIndex = 95;
            this.chkConsole.Text = "Console";
            this.chkConsole.UseSelectable = true;
            this.chkConsole.Visible = false;
            // 
            // txtFields
            // 
            // 
            // 
            // 
            this.txtFields.CustomButton.Image = null;
            this.txtFields.CustomButton.Location = new System.Drawing.Point(788, 1);
            this.txtFields.CustomButton.Name = "";
            this.txtFields.CustomButton.Size = new System.Drawing.Size(151, 151);
            this.txtFields.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFields.CustomButton.TabIndex = 1;
            this.txtFields.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFields.CustomButton.UseSelectable = true;
            this.txtFields.CustomButton.Visible = false;
            this.txtFields.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtFields.Lines = new string[0];
            this.txtFields.Location = new System.Drawing.Point(7, 46);
            this.txtFields.MaxLength = 32767;
            this.txtFields.Multiline = true;
            this.txtFields.Name = "txtFields";
            this.txtFields.PasswordChar = '\0';
            this.txtFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFields.SelectedText = "";
            this.txtFields.SelectionLength = 0;
            this.txtFields.SelectionStart = 0;
            this.txtFields.ShortcutsEnabled = true;
            this.txtFields.Size = new System.Drawing.Size(940, 153);
            this.txtFields.TabIndex = 94;
            this.txtFields.UseSelectable = true;
            this.txtFields.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFields.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel4.Location = new System.Drawing.Point(7, 18);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(320, 25);
            this.metroLabel4.TabIndex = 93;
            this.metroLabel4.Text = "Select fields with XPath [query AS name]:";
            // 
            // panelRefNode
            // 
            this.panelRefNode.Controls.Add(this.txtRefNode);
            this.panelRefNode.Controls.Add(this.metroLabel6);
            this.panelRefNode.HorizontalScrollbarBarColor = true;
            this.panelRefNode.HorizontalScrollbarHighlightOnWheel = false;
            this.panelRefNode.HorizontalScrollbarSize = 10;
            this.panelRefNode.Location = new System.Drawing.Point(89, 426);
            this.panelRefNode.Name = "panelRefNode";
            this.panelRefNode.Size = new System.Drawing.Size(959, 51);
            this.panelRefNode.TabIndex = 105;
            this.panelRefNode.VerticalScrollbarBarColor = true;
            this.panelRefNode.VerticalScrollbarHighlightOnWheel = false;
            this.panelRefNode.VerticalScrollbarSize = 10;
            this.panelRefNode.Visible = false;
            // 
            // txtRefNode
            // 
            // 
            // 
            // 
            this.txtRefNode.CustomButton.Image = null;
            this.txtRefNode.CustomButton.Location = new System.Drawing.Point(808, 1);
            this.txtRefNode.CustomButton.Name = "";
            this.txtRefNode.CustomButton.Size = new System.Drawing.Size(33, 33);
            this.txtRefNode.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRefNode.CustomButton.TabIndex = 1;
            this.txtRefNode.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRefNode.CustomButton.UseSelectable = true;
            this.txtRefNode.CustomButton.Visible = false;
            this.txtRefNode.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtRefNode.Lines = new string[0];
            this.txtRefNode.Location = new System.Drawing.Point(105, 13);
            this.txtRefNode.MaxLength = 32767;
            this.txtRefNode.Name = "txtRefNode";
            this.txtRefNode.PasswordChar = '\0';
            this.txtRefNode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRefNode.SelectedText = "";
            this.txtRefNode.SelectionLength = 0;
            this.txtRefNode.SelectionStart = 0;
            this.txtRefNode.ShortcutsEnabled = true;
            this.txtRefNode.Size = new System.Drawing.Size(842, 35);
            this.txtRefNode.TabIndex = 106;
            this.txtRefNode.UseSelectable = true;
            this.txtRefNode.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRefNode.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.Location = new System.Drawing.Point(8, 12);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(91, 25);
            this.metroLabel6.TabIndex = 105;
            this.metroLabel6.Text = "Reference:";
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.metroLabel1);
            this.panelContent.Controls.Add(this.rbStatic);
            this.panelContent.Controls.Add(this.rbDynamic);
            this.panelContent.HorizontalScrollbarBarColor = true;
            this.panelContent.HorizontalScrollbarHighlightOnWheel = false;
            this.panelContent.HorizontalScrollbarSize = 10;
            this.panelContent.Location = new System.Drawing.Point(89, 366);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(286, 54);
            this.panelContent.TabIndex = 106;
            this.panelContent.VerticalScrollbarBarColor = true;
            this.panelContent.VerticalScrollbarHighlightOnWheel = false;
            this.panelContent.VerticalScrollbarSize = 10;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(8, 14);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(76, 25);
            this.metroLabel1.TabIndex = 105;
            this.metroLabel1.Text = "Content:";
            // 
            // rbStatic
            // 
            this.rbStatic.AutoSize = true;
            this.rbStatic.Checked = true;
            this.rbStatic.Enabled = false;
            this.rbStatic.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbStatic.Location = new System.Drawing.Point(90, 16);
            this.rbStatic.Name = "rbStatic";
            this.rbStatic.Size = new System.Drawing.Size(69, 25);
            this.rbStatic.TabIndex = 104;
            this.rbStatic.TabStop = true;
            this.rbStatic.Text = "static";
            this.rbStatic.UseSelectable = true;
            this.rbStatic.CheckedChanged += new System.EventHandler(this.rbContent_CheckedChanged);
            // 
            // rbDynamic
            // 
            this.rbDynamic.AutoSize = true;
            this.rbDynamic.Enabled = false;
            this.rbDynamic.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbDynamic.Location = new System.Drawing.Point(165, 16);
            this.rbDynamic.Name = "rbDynamic";
            this.rbDynamic.Size = new System.Drawing.Size(95, 25);
            this.rbDynamic.TabIndex = 103;
            this.rbDynamic.Text = "dynamic";
            this.rbDynamic.UseSelectable = true;
            this.rbDynamic.CheckedChanged += new System.EventHandler(this.rbContent_CheckedChanged);
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.lbOptions);
            this.panelOptions.Controls.Add(this.rbFields);
            this.panelOptions.Controls.Add(this.rbDocument);
            this.panelOptions.HorizontalScrollbarBarColor = true;
            this.panelOptions.HorizontalScrollbarHighlightOnWheel = false;
            this.panelOptions.HorizontalScrollbarSize = 10;
            this.panelOptions.Location = new System.Drawing.Point(465, 366);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(286, 54);
            this.panelOptions.TabIndex = 107;
            this.panelOptions.VerticalScrollbarBarColor = true;
            this.panelOptions.VerticalScrollbarHighlightOnWheel = false;
            this.panelOptions.VerticalScrollbarSize = 10;
            // 
            // lbOptions
            // 
            this.lbOptions.AutoSize = true;
            this.lbOptions.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbOptions.Location = new System.Drawing.Point(10, 15);
            this.lbOptions.Name = "lbOptions";
            this.lbOptions.Size = new System.Drawing.Size(76, 25);
            this.lbOptions.TabIndex = 102;
            this.lbOptions.Text = "Options:";
            // 
            // rbFields
            // 
            this.rbFields.AutoSize = true;
            this.rbFields.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbFields.Location = new System.Drawing.Point(207, 15);
            this.rbFields.Name = "rbFields";
            this.rbFields.Size = new System.Drawing.Size(70, 25);
            this.rbFields.TabIndex = 101;
            this.rbFields.Text = "fields";
            this.rbFields.UseSelectable = true;
            this.rbFields.CheckedChanged += new System.EventHandler(this.rbOptions_CheckedChanged);
            // 
            // rbDocument
            // 
            this.rbDocument.AutoSize = true;
            this.rbDocument.Checked = true;
            this.rbDocument.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.rbDocument.Location = new System.Drawing.Point(92, 15);
            this.rbDocument.Name = "rbDocument";
            this.rbDocument.Size = new System.Drawing.Size(109, 25);
            this.rbDocument.TabIndex = 100;
            this.rbDocument.TabStop = true;
            this.rbDocument.Text = "document";
            this.rbDocument.UseSelectable = true;
            this.rbDocument.CheckedChanged += new System.EventHandler(this.rbOptions_CheckedChanged);
            // 
            // chkSingleOutput
            // 
            this.chkSingleOutput.AutoSize = true;
            this.chkSingleOutput.Checked = true;
            this.chkSingleOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSingleOutput.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.chkSingleOutput.Location = new System.Drawing.Point(359, 15);
            this.chkSingleOutput.Name = "chkSingleOutput";
            this.chkSingleOutput.Size = new System.Drawing.Size(135, 25);
            this.chkSingleOutput.TabIndex = 96;
            this.chkSingleOutput.Text = "Single output";
            this.chkSingleOutput.UseSelectable = true;
            // 
            // WebScraper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelRefNode);
            this.Controls.Add(this.panelFields);
            this.Controls.Add(this.txtDelay);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.txtVariables);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.btRun);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.txtURLs);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebScraper";
            this.Resizable = false;
            this.Text = "Web Scraping";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelFields.ResumeLayout(false);
            this.panelFields.PerformLayout();
            this.panelRefNode.ResumeLayout(false);
            this.panelRefNode.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MetroFramework.Controls.MetroTile btReturn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroTextBox txtDelay;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroTextBox txtVariables;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroButton btRun;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox txtURLs;
        private MetroFramework.Controls.MetroPanel panelFields;
        private MetroFramework.Controls.MetroTextBox txtFields;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroPanel panelRefNode;
        private MetroFramework.Controls.MetroTextBox txtRefNode;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroPanel panelContent;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroRadioButton rbStatic;
        private MetroFramework.Controls.MetroRadioButton rbDynamic;
        private MetroFramework.Controls.MetroPanel panelOptions;
        private MetroFramework.Controls.MetroLabel lbOptions;
        private MetroFramework.Controls.MetroRadioButton rbFields;
        private MetroFramework.Controls.MetroRadioButton rbDocument;
        private MetroFramework.Controls.MetroCheckBox chkConsole;
        private MetroFramework.Controls.MetroCheckBox chkSingleOutput;
    }
}
