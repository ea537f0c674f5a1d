namespace TexMiLAB.Transfer
{
    partial class RetAugGen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetAugGen));
            this.lbWarning = new System.Windows.Forms.Label();
            this.listModel = new MetroFramework.Controls.MetroComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.htmlToolTip1 = new MetroFramework.Drawing.Html.HtmlToolTip();
            this.txtStorePath = new System.Windows.Forms.TextBox();
            this.lbStorePath = new System.Windows.Forms.Label();
            this.panelRAG = new System.Windows.Forms.Panel();
            this.txtNumDocs = new MetroFramework.Controls.MetroTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtQuery = new MetroFramework.Controls.MetroTextBox();
            this.txtTopP = new MetroFramework.Controls.MetroTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTopK = new MetroFramework.Controls.MetroTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMaxTokens = new MetroFramework.Controls.MetroTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTemplate = new MetroFramework.Controls.MetroTextBox();
            this.txtTemperature = new MetroFramework.Controls.MetroTextBox();
            this.btExecute = new MetroFramework.Controls.MetroButton();
            this.txtOutput = new MetroFramework.Controls.MetroTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbTotalDocs = new System.Windows.Forms.Label();
            this.btLoadDocuments = new System.Windows.Forms.Button();
            this.btLoadVectorStore = new System.Windows.Forms.Button();
            this.btIndexDocuments = new System.Windows.Forms.Button();
            this.listEmbedding = new MetroFramework.Controls.MetroComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btCredentials = new System.Windows.Forms.Button();
            this.panelRAG.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbWarning
            // 
            this.lbWarning.AutoSize = true;
            this.lbWarning.BackColor = System.Drawing.Color.White;
            this.lbWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWarning.ForeColor = System.Drawing.Color.Red;
            this.lbWarning.Location = new System.Drawing.Point(208, 92);
            this.lbWarning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(536, 25);
            this.lbWarning.TabIndex = 110;
            this.lbWarning.Text = "WARNING: This model requires the Python interpreter.";
            this.lbWarning.Visible = false;
            // 
            // listModel
            // 
            this.listModel.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listModel.FormattingEnabled = true;
            this.listModel.ItemHeight = 29;
            this.listModel.Location = new System.Drawing.Point(958, 34);
            this.listModel.Margin = new System.Windows.Forms.Padding(4);
            this.listModel.Name = "listModel";
            this.listModel.Size = new System.Drawing.Size(466, 35);
            this.listModel.Sorted = true;
            this.listModel.TabIndex = 109;
            this.listModel.UseSelectable = true;
            this.listModel.SelectedIndexChanged += new System.EventHandler(this.listModel_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(847, 34);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 29);
            this.label7.TabIndex = 108;
            this.label7.Text = "Model:";
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1465, 7);
            this.btReturn.Margin = new System.Windows.Forms.Padding(4);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(109, 86);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 96;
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
            // htmlToolTip1
            // 
            this.htmlToolTip1.AutoPopDelay = 10000;
            this.htmlToolTip1.InitialDelay = 500;
            this.htmlToolTip1.OwnerDraw = true;
            this.htmlToolTip1.ReshowDelay = 100;
            // 
            // txtStorePath
            // 
            this.txtStorePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStorePath.Location = new System.Drawing.Point(264, 144);
            this.txtStorePath.Margin = new System.Windows.Forms.Padding(4);
            this.txtStorePath.Multiline = true;
            this.txtStorePath.Name = "txtStorePath";
            this.txtStorePath.ReadOnly = true;
            this.txtStorePath.Size = new System.Drawing.Size(669, 79);
            this.txtStorePath.TabIndex = 126;
            this.txtStorePath.Visible = false;
            // 
            // lbStorePath
            // 
            this.lbStorePath.AutoSize = true;
            this.lbStorePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStorePath.Location = new System.Drawing.Point(47, 144);
            this.lbStorePath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbStorePath.Name = "lbStorePath";
            this.lbStorePath.Size = new System.Drawing.Size(166, 25);
            this.lbStorePath.TabIndex = 127;
            this.lbStorePath.Text = "Vector store path:";
            this.lbStorePath.Visible = false;
            // 
            // panelRAG
            // 
            this.panelRAG.Controls.Add(this.txtNumDocs);
            this.panelRAG.Controls.Add(this.label11);
            this.panelRAG.Controls.Add(this.label10);
            this.panelRAG.Controls.Add(this.txtQuery);
            this.panelRAG.Controls.Add(this.txtTopP);
            this.panelRAG.Controls.Add(this.label5);
            this.panelRAG.Controls.Add(this.txtTopK);
            this.panelRAG.Controls.Add(this.label4);
            this.panelRAG.Controls.Add(this.txtMaxTokens);
            this.panelRAG.Controls.Add(this.label6);
            this.panelRAG.Controls.Add(this.txtTemplate);
            this.panelRAG.Controls.Add(this.txtTemperature);
            this.panelRAG.Controls.Add(this.btExecute);
            this.panelRAG.Controls.Add(this.txtOutput);
            this.panelRAG.Controls.Add(this.label3);
            this.panelRAG.Controls.Add(this.label2);
            this.panelRAG.Controls.Add(this.label1);
            this.panelRAG.Location = new System.Drawing.Point(11, 235);
            this.panelRAG.Margin = new System.Windows.Forms.Padding(4);
            this.panelRAG.Name = "panelRAG";
            this.panelRAG.Size = new System.Drawing.Size(1564, 492);
            this.panelRAG.TabIndex = 128;
            this.panelRAG.Visible = false;
            // 
            // txtNumDocs
            // 
            this.txtNumDocs.CustomButton.Image = null;
            this.txtNumDocs.CustomButton.Location = new System.Drawing.Point(43, 1);
            this.txtNumDocs.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtNumDocs.CustomButton.Name = "";
            this.txtNumDocs.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtNumDocs.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNumDocs.CustomButton.TabIndex = 1;
            this.txtNumDocs.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNumDocs.CustomButton.UseSelectable = true;
            this.txtNumDocs.CustomButton.Visible = false;
            this.txtNumDocs.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtNumDocs.Lines = new string[] {
        "3"};
            this.txtNumDocs.Location = new System.Drawing.Point(1341, 117);
            this.txtNumDocs.Margin = new System.Windows.Forms.Padding(4);
            this.txtNumDocs.MaxLength = 32767;
            this.txtNumDocs.Name = "txtNumDocs";
            this.txtNumDocs.PasswordChar = '\0';
            this.txtNumDocs.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumDocs.SelectedText = "";
            this.txtNumDocs.SelectionLength = 0;
            this.txtNumDocs.SelectionStart = 0;
            this.txtNumDocs.ShortcutsEnabled = true;
            this.txtNumDocs.Size = new System.Drawing.Size(79, 37);
            this.txtNumDocs.TabIndex = 144;
            this.txtNumDocs.Text = "3";
            this.txtNumDocs.UseSelectable = true;
            this.txtNumDocs.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtNumDocs.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(1057, 117);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(266, 29);
            this.label11.TabIndex = 143;
            this.label11.Text = "Documents for retrieval:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(131, 170);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 29);
            this.label10.TabIndex = 142;
            this.label10.Text = "Query:";
            // 
            // txtQuery
            // 
            this.txtQuery.CustomButton.Image = null;
            this.txtQuery.CustomButton.Location = new System.Drawing.Point(1088, 2);
            this.txtQuery.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtQuery.CustomButton.Name = "";
            this.txtQuery.CustomButton.Size = new System.Drawing.Size(69, 69);
            this.txtQuery.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtQuery.CustomButton.TabIndex = 1;
            this.txtQuery.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtQuery.CustomButton.UseSelectable = true;
            this.txtQuery.CustomButton.Visible = false;
            this.txtQuery.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtQuery.Lines = new string[0];
            this.txtQuery.Location = new System.Drawing.Point(253, 170);
            this.txtQuery.Margin = new System.Windows.Forms.Padding(4);
            this.txtQuery.MaxLength = 32767;
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.PasswordChar = '\0';
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQuery.SelectedText = "";
            this.txtQuery.SelectionLength = 0;
            this.txtQuery.SelectionStart = 0;
            this.txtQuery.ShortcutsEnabled = true;
            this.txtQuery.Size = new System.Drawing.Size(1160, 74);
            this.txtQuery.TabIndex = 141;
            this.txtQuery.UseSelectable = true;
            this.txtQuery.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtQuery.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtTopP
            // 
            this.txtTopP.CustomButton.Image = null;
            this.txtTopP.CustomButton.Location = new System.Drawing.Point(43, 1);
            this.txtTopP.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtTopP.CustomButton.Name = "";
            this.txtTopP.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtTopP.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopP.CustomButton.TabIndex = 1;
            this.txtTopP.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopP.CustomButton.UseSelectable = true;
            this.txtTopP.CustomButton.Visible = false;
            this.txtTopP.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopP.Lines = new string[] {
        "0.1"};
            this.txtTopP.Location = new System.Drawing.Point(1333, 268);
            this.txtTopP.Margin = new System.Windows.Forms.Padding(4);
            this.txtTopP.MaxLength = 32767;
            this.txtTopP.Name = "txtTopP";
            this.txtTopP.PasswordChar = '\0';
            this.txtTopP.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopP.SelectedText = "";
            this.txtTopP.SelectionLength = 0;
            this.txtTopP.SelectionStart = 0;
            this.txtTopP.ShortcutsEnabled = true;
            this.txtTopP.Size = new System.Drawing.Size(79, 37);
            this.txtTopP.TabIndex = 136;
            this.txtTopP.Text = "0.1";
            this.txtTopP.UseSelectable = true;
            this.txtTopP.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopP.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(1237, 268);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 29);
            this.label5.TabIndex = 135;
            this.label5.Text = "Top P:";
            // 
            // txtTopK
            // 
            this.txtTopK.CustomButton.Image = null;
            this.txtTopK.CustomButton.Location = new System.Drawing.Point(43, 1);
            this.txtTopK.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtTopK.CustomButton.Name = "";
            this.txtTopK.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtTopK.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopK.CustomButton.TabIndex = 1;
            this.txtTopK.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopK.CustomButton.UseSelectable = true;
            this.txtTopK.CustomButton.Visible = false;
            this.txtTopK.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTopK.Lines = new string[] {
        "1"};
            this.txtTopK.Location = new System.Drawing.Point(1142, 268);
            this.txtTopK.Margin = new System.Windows.Forms.Padding(4);
            this.txtTopK.MaxLength = 32767;
            this.txtTopK.Name = "txtTopK";
            this.txtTopK.PasswordChar = '\0';
            this.txtTopK.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopK.SelectedText = "";
            this.txtTopK.SelectionLength = 0;
            this.txtTopK.SelectionStart = 0;
            this.txtTopK.ShortcutsEnabled = true;
            this.txtTopK.Size = new System.Drawing.Size(79, 37);
            this.txtTopK.TabIndex = 134;
            this.txtTopK.Text = "1";
            this.txtTopK.UseSelectable = true;
            this.txtTopK.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopK.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1046, 268);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 29);
            this.label4.TabIndex = 133;
            this.label4.Text = "Top K:";
            // 
            // txtMaxTokens
            // 
            this.txtMaxTokens.CustomButton.Image = null;
            this.txtMaxTokens.CustomButton.Location = new System.Drawing.Point(43, 1);
            this.txtMaxTokens.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtMaxTokens.CustomButton.Name = "";
            this.txtMaxTokens.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtMaxTokens.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMaxTokens.CustomButton.TabIndex = 1;
            this.txtMaxTokens.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMaxTokens.CustomButton.UseSelectable = true;
            this.txtMaxTokens.CustomButton.Visible = false;
            this.txtMaxTokens.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMaxTokens.Lines = new string[] {
        "50"};
            this.txtMaxTokens.Location = new System.Drawing.Point(693, 268);
            this.txtMaxTokens.Margin = new System.Windows.Forms.Padding(4);
            this.txtMaxTokens.MaxLength = 32767;
            this.txtMaxTokens.Name = "txtMaxTokens";
            this.txtMaxTokens.PasswordChar = '\0';
            this.txtMaxTokens.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMaxTokens.SelectedText = "";
            this.txtMaxTokens.SelectionLength = 0;
            this.txtMaxTokens.SelectionStart = 0;
            this.txtMaxTokens.ShortcutsEnabled = true;
            this.txtMaxTokens.Size = new System.Drawing.Size(79, 37);
            this.txtMaxTokens.TabIndex = 132;
            this.txtMaxTokens.Text = "50";
            this.txtMaxTokens.UseSelectable = true;
            this.txtMaxTokens.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMaxTokens.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(530, 268);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(146, 29);
            this.label6.TabIndex = 131;
            this.label6.Text = "Max. tokens:";
            // 
            // txtTemplate
            // 
            this.txtTemplate.CustomButton.Image = null;
            this.txtTemplate.CustomButton.Location = new System.Drawing.Point(1088, 2);
            this.txtTemplate.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtTemplate.CustomButton.Name = "";
            this.txtTemplate.CustomButton.Size = new System.Drawing.Size(69, 69);
            this.txtTemplate.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTemplate.CustomButton.TabIndex = 1;
            this.txtTemplate.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTemplate.CustomButton.UseSelectable = true;
            this.txtTemplate.CustomButton.Visible = false;
            this.txtTemplate.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTemplate.Lines = new string[0];
            this.txtTemplate.Location = new System.Drawing.Point(253, 23);
            this.txtTemplate.Margin = new System.Windows.Forms.Padding(4);
            this.txtTemplate.MaxLength = 32767;
            this.txtTemplate.Multiline = true;
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.PasswordChar = '\0';
            this.txtTemplate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTemplate.SelectedText = "";
            this.txtTemplate.SelectionLength = 0;
            this.txtTemplate.SelectionStart = 0;
            this.txtTemplate.ShortcutsEnabled = true;
            this.txtTemplate.Size = new System.Drawing.Size(1160, 74);
            this.txtTemplate.TabIndex = 130;
            this.txtTemplate.UseSelectable = true;
            this.txtTemplate.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTemplate.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtTemperature
            // 
            this.txtTemperature.CustomButton.Image = null;
            this.txtTemperature.CustomButton.Location = new System.Drawing.Point(43, 1);
            this.txtTemperature.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtTemperature.CustomButton.Name = "";
            this.txtTemperature.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtTemperature.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTemperature.CustomButton.TabIndex = 1;
            this.txtTemperature.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTemperature.CustomButton.UseSelectable = true;
            this.txtTemperature.CustomButton.Visible = false;
            this.txtTemperature.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTemperature.Lines = new string[] {
        "0.1"};
            this.txtTemperature.Location = new System.Drawing.Point(954, 268);
            this.txtTemperature.Margin = new System.Windows.Forms.Padding(4);
            this.txtTemperature.MaxLength = 32767;
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.PasswordChar = '\0';
            this.txtTemperature.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTemperature.SelectedText = "";
            this.txtTemperature.SelectionLength = 0;
            this.txtTemperature.SelectionStart = 0;
            this.txtTemperature.ShortcutsEnabled = true;
            this.txtTemperature.Size = new System.Drawing.Size(79, 37);
            this.txtTemperature.TabIndex = 129;
            this.txtTemperature.Text = "0.1";
            this.txtTemperature.UseSelectable = true;
            this.txtTemperature.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTemperature.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btExecute
            // 
            this.btExecute.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btExecute.Location = new System.Drawing.Point(1263, 420);
            this.btExecute.Margin = new System.Windows.Forms.Padding(4);
            this.btExecute.Name = "btExecute";
            this.btExecute.Size = new System.Drawing.Size(152, 50);
            this.btExecute.TabIndex = 128;
            this.btExecute.Text = "Execute";
            this.btExecute.UseSelectable = true;
            this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
            // 
            // txtOutput
            // 
            this.txtOutput.CustomButton.Image = null;
            this.txtOutput.CustomButton.Location = new System.Drawing.Point(1088, 2);
            this.txtOutput.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.txtOutput.CustomButton.Name = "";
            this.txtOutput.CustomButton.Size = new System.Drawing.Size(69, 69);
            this.txtOutput.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutput.CustomButton.TabIndex = 1;
            this.txtOutput.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutput.CustomButton.UseSelectable = true;
            this.txtOutput.CustomButton.Visible = false;
            this.txtOutput.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtOutput.Lines = new string[0];
            this.txtOutput.Location = new System.Drawing.Point(253, 326);
            this.txtOutput.Margin = new System.Windows.Forms.Padding(4);
            this.txtOutput.MaxLength = 32767;
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.PasswordChar = '\0';
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.SelectedText = "";
            this.txtOutput.SelectionLength = 0;
            this.txtOutput.SelectionStart = 0;
            this.txtOutput.ShortcutsEnabled = true;
            this.txtOutput.Size = new System.Drawing.Size(1160, 74);
            this.txtOutput.TabIndex = 127;
            this.txtOutput.UseSelectable = true;
            this.txtOutput.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOutput.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(781, 268);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 29);
            this.label3.TabIndex = 126;
            this.label3.Text = "Temperature:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(85, 326);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 29);
            this.label2.TabIndex = 125;
            this.label2.Text = "Response:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(196, 29);
            this.label1.TabIndex = 124;
            this.label1.Text = "Prompt template:";
            // 
            // lbTotalDocs
            // 
            this.lbTotalDocs.AutoSize = true;
            this.lbTotalDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotalDocs.Location = new System.Drawing.Point(49, 199);
            this.lbTotalDocs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTotalDocs.Name = "lbTotalDocs";
            this.lbTotalDocs.Size = new System.Drawing.Size(117, 25);
            this.lbTotalDocs.TabIndex = 130;
            this.lbTotalDocs.Text = "documents";
            this.lbTotalDocs.Visible = false;
            // 
            // btLoadDocuments
            // 
            this.btLoadDocuments.BackColor = System.Drawing.Color.LightCoral;
            this.btLoadDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btLoadDocuments.Location = new System.Drawing.Point(1201, 139);
            this.btLoadDocuments.Margin = new System.Windows.Forms.Padding(4);
            this.btLoadDocuments.Name = "btLoadDocuments";
            this.btLoadDocuments.Size = new System.Drawing.Size(223, 37);
            this.btLoadDocuments.TabIndex = 131;
            this.btLoadDocuments.Text = "LOAD documents";
            this.btLoadDocuments.UseVisualStyleBackColor = false;
            this.btLoadDocuments.Click += new System.EventHandler(this.btLoadDocuments_Click);
            // 
            // btLoadVectorStore
            // 
            this.btLoadVectorStore.BackColor = System.Drawing.Color.LightCoral;
            this.btLoadVectorStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btLoadVectorStore.Location = new System.Drawing.Point(1201, 187);
            this.btLoadVectorStore.Margin = new System.Windows.Forms.Padding(4);
            this.btLoadVectorStore.Name = "btLoadVectorStore";
            this.btLoadVectorStore.Size = new System.Drawing.Size(223, 37);
            this.btLoadVectorStore.TabIndex = 132;
            this.btLoadVectorStore.Text = "LOAD vector store";
            this.btLoadVectorStore.UseVisualStyleBackColor = false;
            this.btLoadVectorStore.Click += new System.EventHandler(this.btLoadVectorStore_Click);
            // 
            // btIndexDocuments
            // 
            this.btIndexDocuments.BackColor = System.Drawing.Color.LightCoral;
            this.btIndexDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btIndexDocuments.Location = new System.Drawing.Point(957, 139);
            this.btIndexDocuments.Margin = new System.Windows.Forms.Padding(4);
            this.btIndexDocuments.Name = "btIndexDocuments";
            this.btIndexDocuments.Size = new System.Drawing.Size(223, 85);
            this.btIndexDocuments.TabIndex = 133;
            this.btIndexDocuments.Text = "INDEX documents\r\n+\r\nLOAD vector store";
            this.btIndexDocuments.UseVisualStyleBackColor = false;
            this.btIndexDocuments.Click += new System.EventHandler(this.btIndexDocuments_Click);
            // 
            // listEmbedding
            // 
            this.listEmbedding.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listEmbedding.FormattingEnabled = true;
            this.listEmbedding.ItemHeight = 29;
            this.listEmbedding.Location = new System.Drawing.Point(957, 92);
            this.listEmbedding.Margin = new System.Windows.Forms.Padding(4);
            this.listEmbedding.Name = "listEmbedding";
            this.listEmbedding.Size = new System.Drawing.Size(466, 35);
            this.listEmbedding.Sorted = true;
            this.listEmbedding.TabIndex = 135;
            this.listEmbedding.UseSelectable = true;
            this.listEmbedding.SelectedIndexChanged += new System.EventHandler(this.listEmbedding_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(778, 88);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(156, 29);
            this.label12.TabIndex = 134;
            this.label12.Text = "Embeddings:";
            // 
            // btCredentials
            // 
            this.btCredentials.BackColor = System.Drawing.Color.Red;
            this.btCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCredentials.ForeColor = System.Drawing.Color.Yellow;
            this.btCredentials.Location = new System.Drawing.Point(710, 32);
            this.btCredentials.Margin = new System.Windows.Forms.Padding(4);
            this.btCredentials.Name = "btCredentials";
            this.btCredentials.Size = new System.Drawing.Size(109, 37);
            this.btCredentials.TabIndex = 136;
            this.btCredentials.Text = "credentials";
            this.btCredentials.UseVisualStyleBackColor = false;
            this.btCredentials.Visible = false;
            this.btCredentials.Click += new System.EventHandler(this.btCredentials_Click);
            // 
            // RetAugGen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1580, 735);
            this.Controls.Add(this.btCredentials);
            this.Controls.Add(this.listEmbedding);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btIndexDocuments);
            this.Controls.Add(this.btLoadVectorStore);
            this.Controls.Add(this.btLoadDocuments);
            this.Controls.Add(this.lbTotalDocs);
            this.Controls.Add(this.panelRAG);
            this.Controls.Add(this.lbStorePath);
            this.Controls.Add(this.txtStorePath);
            this.Controls.Add(this.lbWarning);
            this.Controls.Add(this.listModel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RetAugGen";
            this.Padding = new System.Windows.Forms.Padding(27, 74, 27, 25);
            this.Resizable = false;
            this.Text = "Retrieval augmented generation";
            this.panelRAG.ResumeLayout(false);
            this.panelRAG.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbWarning;
        private MetroFramework.Controls.MetroComboBox listModel;
        private System.Windows.Forms.Label label7;
        private MetroFramework.Controls.MetroTile btReturn;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private MetroFramework.Drawing.Html.HtmlToolTip htmlToolTip1;
        private System.Windows.Forms.TextBox txtStorePath;
        private System.Windows.Forms.Label lbStorePath;
        private System.Windows.Forms.Panel panelRAG;
        private MetroFramework.Controls.MetroTextBox txtNumDocs;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private MetroFramework.Controls.MetroTextBox txtQuery;
        private MetroFramework.Controls.MetroTextBox txtTopP;
        private System.Windows.Forms.Label label5;
        private MetroFramework.Controls.MetroTextBox txtTopK;
        private System.Windows.Forms.Label label4;
        private MetroFramework.Controls.MetroTextBox txtMaxTokens;
        private System.Windows.Forms.Label label6;
        private MetroFramework.Controls.MetroTextBox txtTemplate;
        private MetroFramework.Controls.MetroTextBox txtTemperature;
        private MetroFramework.Controls.MetroButton btExecute;
        private MetroFramework.Controls.MetroTextBox txtOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbTotalDocs;
        private System.Windows.Forms.Button btLoadDocuments;
        private System.Windows.Forms.Button btLoadVectorStore;
        private System.Windows.Forms.Button btIndexDocuments;
        private MetroFramework.Controls.MetroComboBox listEmbedding;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btCredentials;
    }
}
