namespace TexMiLAB
{
    partial class DiscourseAnalysis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscourseAnalysis));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tree = new System.Windows.Forms.TreeView();
            this.btAnalyse = new MetroFramework.Controls.MetroButton();
            this.groupInput = new System.Windows.Forms.GroupBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.listLocation = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.listType = new MetroFramework.Controls.MetroComboBox();
            this.btSave = new MetroFramework.Controls.MetroButton();
            this.txtDomain = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.txtDescription = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.listLanguage = new MetroFramework.Controls.MetroComboBox();
            this.groupOutput = new System.Windows.Forms.GroupBox();
            this.btViewReport = new MetroFramework.Controls.MetroButton();
            this.lbReport = new MetroFramework.Controls.MetroLabel();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.btSearch = new MetroFramework.Controls.MetroButton();
            this.groupAPIs = new System.Windows.Forms.GroupBox();
            this.rbLLM = new MetroFramework.Controls.MetroRadioButton();
            this.listModel = new System.Windows.Forms.ComboBox();
            this.tickOpenAlex = new System.Windows.Forms.PictureBox();
            this.rbOpenAlex = new MetroFramework.Controls.MetroRadioButton();
            this.tickLLM = new System.Windows.Forms.PictureBox();
            this.btCredentials = new System.Windows.Forms.Button();
            this.txtOpenDialog = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.btView = new MetroFramework.Controls.MetroButton();
            this.lbSelectedNode = new MetroFramework.Controls.MetroLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rAGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.knowledgeBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createKBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadKBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.enableRAGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oneExampleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twoExamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.threeExamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noExampleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbKnowledgeBase = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupInput.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.groupAPIs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tickOpenAlex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tickLLM)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1051, 5);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(82, 70);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 88;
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
            this.pictureBox1.Location = new System.Drawing.Point(20, 93);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 87;
            this.pictureBox1.TabStop = false;
            // 
            // tree
            // 
            this.tree.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tree.Location = new System.Drawing.Point(623, 238);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(471, 418);
            this.tree.TabIndex = 98;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            this.tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_NodeMouseClick);
            this.tree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_NodeMouseDoubleClick);
            // 
            // btAnalyse
            // 
            this.btAnalyse.Enabled = false;
            this.btAnalyse.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btAnalyse.Location = new System.Drawing.Point(623, 694);
            this.btAnalyse.Name = "btAnalyse";
            this.btAnalyse.Size = new System.Drawing.Size(471, 30);
            this.btAnalyse.TabIndex = 99;
            this.btAnalyse.Text = "Analyse";
            this.btAnalyse.UseSelectable = true;
            this.btAnalyse.Click += new System.EventHandler(this.btAnalyse_Click);
            // 
            // groupInput
            // 
            this.groupInput.Controls.Add(this.metroLabel6);
            this.groupInput.Controls.Add(this.listLocation);
            this.groupInput.Controls.Add(this.metroLabel7);
            this.groupInput.Controls.Add(this.listType);
            this.groupInput.Controls.Add(this.btSave);
            this.groupInput.Controls.Add(this.txtDomain);
            this.groupInput.Controls.Add(this.metroLabel5);
            this.groupInput.Controls.Add(this.txtDescription);
            this.groupInput.Controls.Add(this.metroLabel3);
            this.groupInput.Controls.Add(this.metroLabel2);
            this.groupInput.Controls.Add(this.listLanguage);
            this.groupInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupInput.Location = new System.Drawing.Point(23, 165);
            this.groupInput.Name = "groupInput";
            this.groupInput.Size = new System.Drawing.Size(578, 491);
            this.groupInput.TabIndex = 138;
            this.groupInput.TabStop = false;
            this.groupInput.Text = "Input";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.Location = new System.Drawing.Point(29, 441);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(76, 25);
            this.metroLabel6.TabIndex = 151;
            this.metroLabel6.Text = "Location";
            // 
            // listLocation
            // 
            this.listLocation.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listLocation.FormattingEnabled = true;
            this.listLocation.ItemHeight = 29;
            this.listLocation.Location = new System.Drawing.Point(116, 441);
            this.listLocation.Name = "listLocation";
            this.listLocation.Size = new System.Drawing.Size(291, 35);
            this.listLocation.TabIndex = 150;
            this.listLocation.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel7.Location = new System.Drawing.Point(55, 21);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(50, 25);
            this.metroLabel7.TabIndex = 149;
            this.metroLabel7.Text = "Type:";
            // 
            // listType
            // 
            this.listType.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listType.FormattingEnabled = true;
            this.listType.ItemHeight = 29;
            this.listType.Location = new System.Drawing.Point(116, 21);
            this.listType.Name = "listType";
            this.listType.Size = new System.Drawing.Size(291, 35);
            this.listType.TabIndex = 148;
            this.listType.UseSelectable = true;
            this.listType.SelectedIndexChanged += new System.EventHandler(this.listType_SelectedIndexChanged);
            // 
            // btSave
            // 
            this.btSave.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSave.Location = new System.Drawing.Point(491, 453);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 147;
            this.btSave.Text = "save";
            this.btSave.UseSelectable = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // txtDomain
            // 
            this.txtDomain.CustomButton.Image = null;
            this.txtDomain.CustomButton.Location = new System.Drawing.Point(388, 2);
            this.txtDomain.CustomButton.Name = "";
            this.txtDomain.CustomButton.Size = new System.Drawing.Size(59, 59);
            this.txtDomain.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDomain.CustomButton.TabIndex = 1;
            this.txtDomain.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDomain.CustomButton.UseSelectable = true;
            this.txtDomain.CustomButton.Visible = false;
            this.txtDomain.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtDomain.Lines = new string[0];
            this.txtDomain.Location = new System.Drawing.Point(116, 356);
            this.txtDomain.MaxLength = 32767;
            this.txtDomain.Multiline = true;
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.PasswordChar = '\0';
            this.txtDomain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDomain.SelectedText = "";
            this.txtDomain.SelectionLength = 0;
            this.txtDomain.SelectionStart = 0;
            this.txtDomain.ShortcutsEnabled = true;
            this.txtDomain.Size = new System.Drawing.Size(450, 64);
            this.txtDomain.TabIndex = 146;
            this.txtDomain.UseSelectable = true;
            this.txtDomain.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDomain.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel5.Location = new System.Drawing.Point(29, 356);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(76, 25);
            this.metroLabel5.TabIndex = 142;
            this.metroLabel5.Text = "Domain:";
            // 
            // txtDescription
            // 
            this.txtDescription.CustomButton.Image = null;
            this.txtDescription.CustomButton.Location = new System.Drawing.Point(308, 2);
            this.txtDescription.CustomButton.Name = "";
            this.txtDescription.CustomButton.Size = new System.Drawing.Size(139, 139);
            this.txtDescription.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescription.CustomButton.TabIndex = 1;
            this.txtDescription.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescription.CustomButton.UseSelectable = true;
            this.txtDescription.CustomButton.Visible = false;
            this.txtDescription.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtDescription.Lines = new string[0];
            this.txtDescription.Location = new System.Drawing.Point(116, 130);
            this.txtDescription.MaxLength = 32767;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.PasswordChar = '\0';
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.SelectedText = "";
            this.txtDescription.SelectionLength = 0;
            this.txtDescription.SelectionStart = 0;
            this.txtDescription.ShortcutsEnabled = true;
            this.txtDescription.Size = new System.Drawing.Size(450, 201);
            this.txtDescription.TabIndex = 141;
            this.txtDescription.UseSelectable = true;
            this.txtDescription.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescription.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.Location = new System.Drawing.Point(4, 130);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(101, 25);
            this.metroLabel3.TabIndex = 140;
            this.metroLabel3.Text = "Description:";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new System.Drawing.Point(14, 73);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(91, 25);
            this.metroLabel2.TabIndex = 139;
            this.metroLabel2.Text = "Language:";
            // 
            // listLanguage
            // 
            this.listLanguage.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listLanguage.FormattingEnabled = true;
            this.listLanguage.ItemHeight = 29;
            this.listLanguage.Location = new System.Drawing.Point(116, 73);
            this.listLanguage.Name = "listLanguage";
            this.listLanguage.Size = new System.Drawing.Size(291, 35);
            this.listLanguage.TabIndex = 138;
            this.listLanguage.UseSelectable = true;
            // 
            // groupOutput
            // 
            this.groupOutput.Controls.Add(this.btViewReport);
            this.groupOutput.Controls.Add(this.lbReport);
            this.groupOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupOutput.Location = new System.Drawing.Point(20, 662);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.Size = new System.Drawing.Size(578, 74);
            this.groupOutput.TabIndex = 139;
            this.groupOutput.TabStop = false;
            this.groupOutput.Text = "Output";
            this.groupOutput.Visible = false;
            // 
            // btViewReport
            // 
            this.btViewReport.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btViewReport.Location = new System.Drawing.Point(119, 32);
            this.btViewReport.Name = "btViewReport";
            this.btViewReport.Size = new System.Drawing.Size(453, 30);
            this.btViewReport.TabIndex = 150;
            this.btViewReport.Text = "View";
            this.btViewReport.UseSelectable = true;
            this.btViewReport.Click += new System.EventHandler(this.btViewReport_Click);
            // 
            // lbReport
            // 
            this.lbReport.AutoSize = true;
            this.lbReport.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbReport.Location = new System.Drawing.Point(41, 32);
            this.lbReport.Name = "lbReport";
            this.lbReport.Size = new System.Drawing.Size(67, 25);
            this.lbReport.TabIndex = 149;
            this.lbReport.Text = "Report:";
            // 
            // openFile
            // 
            this.openFile.Title = "Open Dataset";
            // 
            // btSearch
            // 
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearch.Location = new System.Drawing.Point(995, 104);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(82, 30);
            this.btSearch.TabIndex = 141;
            this.btSearch.Text = "search";
            this.btSearch.UseSelectable = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // groupAPIs
            // 
            this.groupAPIs.Controls.Add(this.rbLLM);
            this.groupAPIs.Controls.Add(this.listModel);
            this.groupAPIs.Controls.Add(this.tickOpenAlex);
            this.groupAPIs.Controls.Add(this.rbOpenAlex);
            this.groupAPIs.Controls.Add(this.tickLLM);
            this.groupAPIs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupAPIs.Location = new System.Drawing.Point(626, 165);
            this.groupAPIs.Name = "groupAPIs";
            this.groupAPIs.Size = new System.Drawing.Size(360, 67);
            this.groupAPIs.TabIndex = 143;
            this.groupAPIs.TabStop = false;
            this.groupAPIs.Text = "APIs";
            // 
            // rbLLM
            // 
            this.rbLLM.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.rbLLM.Location = new System.Drawing.Point(34, 31);
            this.rbLLM.Name = "rbLLM";
            this.rbLLM.Size = new System.Drawing.Size(18, 18);
            this.rbLLM.TabIndex = 106;
            this.rbLLM.Tag = "";
            this.rbLLM.Text = "LLM";
            this.rbLLM.UseSelectable = true;
            this.rbLLM.CheckedChanged += new System.EventHandler(this.rbLLM_CheckedChanged);
            // 
            // listModel
            // 
            this.listModel.FormattingEnabled = true;
            this.listModel.Location = new System.Drawing.Point(55, 27);
            this.listModel.Name = "listModel";
            this.listModel.Size = new System.Drawing.Size(170, 28);
            this.listModel.TabIndex = 105;
            this.listModel.SelectedIndexChanged += new System.EventHandler(this.listModel_SelectedIndexChanged);
            // 
            // tickOpenAlex
            // 
            this.tickOpenAlex.Image = ((System.Drawing.Image)(resources.GetObject("tickOpenAlex.Image")));
            this.tickOpenAlex.Location = new System.Drawing.Point(245, 31);
            this.tickOpenAlex.Name = "tickOpenAlex";
            this.tickOpenAlex.Size = new System.Drawing.Size(20, 19);
            this.tickOpenAlex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tickOpenAlex.TabIndex = 104;
            this.tickOpenAlex.TabStop = false;
            this.tickOpenAlex.Visible = false;
            // 
            // rbOpenAlex
            // 
            this.rbOpenAlex.AutoSize = true;
            this.rbOpenAlex.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.rbOpenAlex.Location = new System.Drawing.Point(271, 31);
            this.rbOpenAlex.Name = "rbOpenAlex";
            this.rbOpenAlex.Size = new System.Drawing.Size(84, 19);
            this.rbOpenAlex.TabIndex = 103;
            this.rbOpenAlex.Text = "OpenAlex";
            this.rbOpenAlex.UseSelectable = true;
            this.rbOpenAlex.CheckedChanged += new System.EventHandler(this.rbOpenAlex_CheckedChanged);
            // 
            // tickLLM
            // 
            this.tickLLM.Image = ((System.Drawing.Image)(resources.GetObject("tickLLM.Image")));
            this.tickLLM.Location = new System.Drawing.Point(8, 31);
            this.tickLLM.Name = "tickLLM";
            this.tickLLM.Size = new System.Drawing.Size(20, 19);
            this.tickLLM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tickLLM.TabIndex = 102;
            this.tickLLM.TabStop = false;
            this.tickLLM.Visible = false;
            // 
            // btCredentials
            // 
            this.btCredentials.BackColor = System.Drawing.Color.Red;
            this.btCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCredentials.ForeColor = System.Drawing.Color.Yellow;
            this.btCredentials.Location = new System.Drawing.Point(995, 191);
            this.btCredentials.Name = "btCredentials";
            this.btCredentials.Size = new System.Drawing.Size(82, 30);
            this.btCredentials.TabIndex = 144;
            this.btCredentials.Text = "credentials";
            this.btCredentials.UseVisualStyleBackColor = false;
            this.btCredentials.Click += new System.EventHandler(this.btCredentials_Click);
            // 
            // txtOpenDialog
            // 
            this.txtOpenDialog.CustomButton.Image = null;
            this.txtOpenDialog.CustomButton.Location = new System.Drawing.Point(774, 2);
            this.txtOpenDialog.CustomButton.Name = "";
            this.txtOpenDialog.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtOpenDialog.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOpenDialog.CustomButton.TabIndex = 1;
            this.txtOpenDialog.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOpenDialog.CustomButton.UseSelectable = true;
            this.txtOpenDialog.CustomButton.Visible = false;
            this.txtOpenDialog.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtOpenDialog.Lines = new string[0];
            this.txtOpenDialog.Location = new System.Drawing.Point(190, 104);
            this.txtOpenDialog.MaxLength = 32767;
            this.txtOpenDialog.Name = "txtOpenDialog";
            this.txtOpenDialog.PasswordChar = '\0';
            this.txtOpenDialog.ReadOnly = true;
            this.txtOpenDialog.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOpenDialog.SelectedText = "";
            this.txtOpenDialog.SelectionLength = 0;
            this.txtOpenDialog.SelectionStart = 0;
            this.txtOpenDialog.ShortcutsEnabled = true;
            this.txtOpenDialog.Size = new System.Drawing.Size(802, 30);
            this.txtOpenDialog.TabIndex = 146;
            this.txtOpenDialog.UseSelectable = true;
            this.txtOpenDialog.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOpenDialog.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(107, 104);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(68, 25);
            this.metroLabel1.TabIndex = 145;
            this.metroLabel1.Text = "Source:";
            // 
            // btView
            // 
            this.btView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btView.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btView.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btView.Location = new System.Drawing.Point(992, 140);
            this.btView.Name = "btView";
            this.btView.Size = new System.Drawing.Size(82, 30);
            this.btView.TabIndex = 147;
            this.btView.Text = "view";
            this.btView.UseSelectable = true;
            this.btView.Visible = false;
            this.btView.Click += new System.EventHandler(this.btView_Click);
            // 
            // lbSelectedNode
            // 
            this.lbSelectedNode.AutoSize = true;
            this.lbSelectedNode.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbSelectedNode.Location = new System.Drawing.Point(626, 659);
            this.lbSelectedNode.Name = "lbSelectedNode";
            this.lbSelectedNode.Size = new System.Drawing.Size(168, 25);
            this.lbSelectedNode.TabIndex = 148;
            this.lbSelectedNode.Text = "Background Analysis";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.rAGToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(20, 60);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1095, 24);
            this.menuStrip1.TabIndex = 149;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadProjectToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // loadProjectToolStripMenuItem
            // 
            this.loadProjectToolStripMenuItem.Name = "loadProjectToolStripMenuItem";
            this.loadProjectToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.loadProjectToolStripMenuItem.Text = "Load Project";
            this.loadProjectToolStripMenuItem.Click += new System.EventHandler(this.loadProjectToolStripMenuItem_Click);
            // 
            // rAGToolStripMenuItem
            // 
            this.rAGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.knowledgeBaseToolStripMenuItem,
            this.toolStripMenuItem2,
            this.enableRAGToolStripMenuItem});
            this.rAGToolStripMenuItem.Name = "rAGToolStripMenuItem";
            this.rAGToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.rAGToolStripMenuItem.Text = "RAG";
            // 
            // knowledgeBaseToolStripMenuItem
            // 
            this.knowledgeBaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createKBToolStripMenuItem,
            this.loadKBToolStripMenuItem});
            this.knowledgeBaseToolStripMenuItem.Enabled = false;
            this.knowledgeBaseToolStripMenuItem.Name = "knowledgeBaseToolStripMenuItem";
            this.knowledgeBaseToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.knowledgeBaseToolStripMenuItem.Text = "Knowledge Base";
            // 
            // createKBToolStripMenuItem
            // 
            this.createKBToolStripMenuItem.Name = "createKBToolStripMenuItem";
            this.createKBToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.createKBToolStripMenuItem.Text = "Create KB";
            this.createKBToolStripMenuItem.Click += new System.EventHandler(this.createKBToolStripMenuItem_Click);
            // 
            // loadKBToolStripMenuItem
            // 
            this.loadKBToolStripMenuItem.Name = "loadKBToolStripMenuItem";
            this.loadKBToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.loadKBToolStripMenuItem.Text = "Load KB";
            this.loadKBToolStripMenuItem.Click += new System.EventHandler(this.loadKBToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // enableRAGToolStripMenuItem
            // 
            this.enableRAGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oneExampleToolStripMenuItem,
            this.twoExamplesToolStripMenuItem,
            this.threeExamplesToolStripMenuItem,
            this.noExampleToolStripMenuItem});
            this.enableRAGToolStripMenuItem.Enabled = false;
            this.enableRAGToolStripMenuItem.Name = "enableRAGToolStripMenuItem";
            this.enableRAGToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.enableRAGToolStripMenuItem.Text = "Enable RAG";
            // 
            // oneExampleToolStripMenuItem
            // 
            this.oneExampleToolStripMenuItem.Name = "oneExampleToolStripMenuItem";
            this.oneExampleToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.oneExampleToolStripMenuItem.Tag = "1";
            this.oneExampleToolStripMenuItem.Text = "One Example";
            this.oneExampleToolStripMenuItem.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // twoExamplesToolStripMenuItem
            // 
            this.twoExamplesToolStripMenuItem.Name = "twoExamplesToolStripMenuItem";
            this.twoExamplesToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.twoExamplesToolStripMenuItem.Tag = "2";
            this.twoExamplesToolStripMenuItem.Text = "Two Examples";
            this.twoExamplesToolStripMenuItem.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // threeExamplesToolStripMenuItem
            // 
            this.threeExamplesToolStripMenuItem.Name = "threeExamplesToolStripMenuItem";
            this.threeExamplesToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.threeExamplesToolStripMenuItem.Tag = "3";
            this.threeExamplesToolStripMenuItem.Text = "Three Examples";
            this.threeExamplesToolStripMenuItem.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // noExampleToolStripMenuItem
            // 
            this.noExampleToolStripMenuItem.Checked = true;
            this.noExampleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noExampleToolStripMenuItem.Name = "noExampleToolStripMenuItem";
            this.noExampleToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.noExampleToolStripMenuItem.Tag = "0";
            this.noExampleToolStripMenuItem.Text = "[None]";
            this.noExampleToolStripMenuItem.Click += new System.EventHandler(this.exampleToolStripMenuItem_Click);
            // 
            // lbKnowledgeBase
            // 
            this.lbKnowledgeBase.AutoSize = true;
            this.lbKnowledgeBase.BackColor = System.Drawing.Color.Yellow;
            this.lbKnowledgeBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbKnowledgeBase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbKnowledgeBase.Location = new System.Drawing.Point(190, 144);
            this.lbKnowledgeBase.Name = "lbKnowledgeBase";
            this.lbKnowledgeBase.Size = new System.Drawing.Size(32, 22);
            this.lbKnowledgeBase.TabIndex = 150;
            this.lbKnowledgeBase.Text = "KB";
            this.lbKnowledgeBase.Visible = false;
            // 
            // DiscourseAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.lbKnowledgeBase);
            this.Controls.Add(this.lbSelectedNode);
            this.Controls.Add(this.btView);
            this.Controls.Add(this.txtOpenDialog);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.btCredentials);
            this.Controls.Add(this.groupAPIs);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.groupOutput);
            this.Controls.Add(this.groupInput);
            this.Controls.Add(this.btAnalyse);
            this.Controls.Add(this.tree);
            this.Controls.Add(this.btReturn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscourseAnalysis";
            this.Resizable = false;
            this.Text = "Discourse Analysis";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupInput.ResumeLayout(false);
            this.groupInput.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.groupAPIs.ResumeLayout(false);
            this.groupAPIs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tickOpenAlex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tickLLM)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroTile btReturn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TreeView tree;
        private MetroFramework.Controls.MetroButton btAnalyse;
        private System.Windows.Forms.GroupBox groupInput;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroTextBox txtDescription;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroComboBox listLanguage;
        private MetroFramework.Controls.MetroTextBox txtDomain;
        private System.Windows.Forms.GroupBox groupOutput;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroButton btSearch;
        private MetroFramework.Controls.MetroButton btSave;
        private System.Windows.Forms.GroupBox groupAPIs;
        private System.Windows.Forms.PictureBox tickLLM;
        private System.Windows.Forms.Button btCredentials;
        private System.Windows.Forms.PictureBox tickOpenAlex;
        private MetroFramework.Controls.MetroRadioButton rbOpenAlex;
        private MetroFramework.Controls.MetroTextBox txtOpenDialog;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroComboBox listType;
        private MetroFramework.Controls.MetroButton btView;
        private MetroFramework.Controls.MetroLabel lbSelectedNode;
        private MetroFramework.Controls.MetroButton btViewReport;
        private MetroFramework.Controls.MetroLabel lbReport;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroComboBox listLocation;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem rAGToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem enableRAGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oneExampleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twoExamplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem threeExamplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noExampleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem knowledgeBaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createKBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadKBToolStripMenuItem;
        private System.Windows.Forms.Label lbKnowledgeBase;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadProjectToolStripMenuItem;
        private System.Windows.Forms.ComboBox listModel;
        private MetroFramework.Controls.MetroRadioButton rbLLM;
    }
}
