namespace TexMiLAB.Compilation
{
    partial class APIquery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APIquery));
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.tabPanel = new MetroFramework.Controls.MetroTabControl();
            this.panelGeneric = new MetroFramework.Controls.MetroTabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Generic_delay = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.Generic_fields = new MetroFramework.Controls.MetroTextBox();
            this.Generic_variables = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.Generic_btRun = new MetroFramework.Controls.MetroButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.Generic_urls = new MetroFramework.Controls.MetroTextBox();
            this.panelGoogle = new MetroFramework.Controls.MetroTabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.Google_listLanguage = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel18 = new MetroFramework.Controls.MetroLabel();
            this.Google_numItems = new MetroFramework.Controls.MetroTextBox();
            this.Google_btAddQuery = new MetroFramework.Controls.MetroButton();
            this.Google_btAddParams = new MetroFramework.Controls.MetroButton();
            this.Google_txtParams = new MetroFramework.Controls.MetroTextBox();
            this.Google_txtQuery = new MetroFramework.Controls.MetroTextBox();
            this.Google_listParams = new MetroFramework.Controls.MetroComboBox();
            this.Google_listQuery = new MetroFramework.Controls.MetroComboBox();
            this.Google_btResetQuery = new MetroFramework.Controls.MetroButton();
            this.Google_btResetParams = new MetroFramework.Controls.MetroButton();
            this.metroLabel17 = new MetroFramework.Controls.MetroLabel();
            this.Google_parameters = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel16 = new MetroFramework.Controls.MetroLabel();
            this.Google_query = new MetroFramework.Controls.MetroTextBox();
            this.Google_btCredentials = new System.Windows.Forms.Button();
            this.Google_btRun = new MetroFramework.Controls.MetroButton();
            this.panelReddit = new MetroFramework.Controls.MetroTabPage();
            this.Reddit_groupExtract = new System.Windows.Forms.GroupBox();
            this.Reddit_btExtract = new MetroFramework.Controls.MetroButton();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.Reddit_maxComments = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.Reddit_maxPosts = new MetroFramework.Controls.MetroTextBox();
            this.Reddit_btCredentials = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Reddit_listLanguage = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.Reddit_btRun = new MetroFramework.Controls.MetroButton();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.Reddit_queries = new MetroFramework.Controls.MetroTextBox();
            this.panelWikipedia = new MetroFramework.Controls.MetroTabPage();
            this.API_image = new System.Windows.Forms.PictureBox();
            this.Wikipedia_listLanguage = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.Wikipedia_pages = new MetroFramework.Controls.MetroTextBox();
            this.Wikipedia_btRun = new MetroFramework.Controls.MetroButton();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.Wikipedia_queries = new MetroFramework.Controls.MetroTextBox();
            this.panelYoutube = new System.Windows.Forms.TabPage();
            this.Youtube_groupExtract = new System.Windows.Forms.GroupBox();
            this.Youtube_btExtract = new MetroFramework.Controls.MetroButton();
            this.metroLabel19 = new MetroFramework.Controls.MetroLabel();
            this.Youtube_maxComments = new MetroFramework.Controls.MetroTextBox();
            this.Youtube_btCredentials = new System.Windows.Forms.Button();
            this.Youtube_listLanguage = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel20 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel21 = new MetroFramework.Controls.MetroLabel();
            this.Youtube_maxVideos = new MetroFramework.Controls.MetroTextBox();
            this.Youtube_btRun = new MetroFramework.Controls.MetroButton();
            this.metroLabel22 = new MetroFramework.Controls.MetroLabel();
            this.Youtube_queries = new MetroFramework.Controls.MetroTextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panelResult = new MetroFramework.Controls.MetroPanel();
            this.lbNumItems = new MetroFramework.Controls.MetroLabel();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.btUnwrap = new MetroFramework.Controls.MetroButton();
            this.btSave = new MetroFramework.Controls.MetroButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabPanel.SuspendLayout();
            this.panelGeneric.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelGoogle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelReddit.SuspendLayout();
            this.Reddit_groupExtract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelWikipedia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.API_image)).BeginInit();
            this.panelYoutube.SuspendLayout();
            this.Youtube_groupExtract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelResult.SuspendLayout();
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
            this.btReturn.TabIndex = 10;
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
            this.tabPanel.Controls.Add(this.panelGeneric);
            this.tabPanel.Controls.Add(this.panelGoogle);
            this.tabPanel.Controls.Add(this.panelReddit);
            this.tabPanel.Controls.Add(this.panelWikipedia);
            this.tabPanel.Controls.Add(this.panelYoutube);
            this.tabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.tabPanel.ItemSize = new System.Drawing.Size(210, 43);
            this.tabPanel.Location = new System.Drawing.Point(23, 82);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SelectedIndex = 2;
            this.tabPanel.Size = new System.Drawing.Size(1081, 395);
            this.tabPanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPanel.Style = MetroFramework.MetroColorStyle.Blue;
            this.tabPanel.TabIndex = 24;
            this.tabPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabPanel.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tabPanel.UseSelectable = true;
            this.tabPanel.SelectedIndexChanged += new System.EventHandler(this.tabPanel_SelectedIndexChanged);
            // 
            // panelGeneric
            // 
            this.panelGeneric.Controls.Add(this.pictureBox1);
            this.panelGeneric.Controls.Add(this.Generic_delay);
            this.panelGeneric.Controls.Add(this.metroLabel5);
            this.panelGeneric.Controls.Add(this.Generic_fields);
            this.panelGeneric.Controls.Add(this.Generic_variables);
            this.panelGeneric.Controls.Add(this.metroLabel4);
            this.panelGeneric.Controls.Add(this.metroLabel3);
            this.panelGeneric.Controls.Add(this.Generic_btRun);
            this.panelGeneric.Controls.Add(this.metroLabel2);
            this.panelGeneric.Controls.Add(this.Generic_urls);
            this.panelGeneric.HorizontalScrollbarBarColor = true;
            this.panelGeneric.HorizontalScrollbarHighlightOnWheel = false;
            this.panelGeneric.HorizontalScrollbarSize = 10;
            this.panelGeneric.Location = new System.Drawing.Point(4, 47);
            this.panelGeneric.Name = "panelGeneric";
            this.panelGeneric.Size = new System.Drawing.Size(1073, 344);
            this.panelGeneric.Style = MetroFramework.MetroColorStyle.Blue;
            this.panelGeneric.TabIndex = 1;
            this.panelGeneric.Text = "Generic";
            this.panelGeneric.Theme = MetroFramework.MetroThemeStyle.Light;
            this.panelGeneric.VerticalScrollbarBarColor = true;
            this.panelGeneric.VerticalScrollbarHighlightOnWheel = false;
            this.panelGeneric.VerticalScrollbarSize = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(24, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // 
            // Generic_delay
            // 
            this.Generic_delay.CustomButton.Image = null;
            this.Generic_delay.CustomButton.Location = new System.Drawing.Point(50, 1);
            this.Generic_delay.CustomButton.Name = "";
            this.Generic_delay.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.Generic_delay.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Generic_delay.CustomButton.TabIndex = 1;
            this.Generic_delay.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Generic_delay.CustomButton.UseSelectable = true;
            this.Generic_delay.CustomButton.Visible = false;
            this.Generic_delay.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.Generic_delay.Lines = new string[] {
        "3"};
            this.Generic_delay.Location = new System.Drawing.Point(988, 247);
            this.Generic_delay.MaxLength = 32767;
            this.Generic_delay.Name = "Generic_delay";
            this.Generic_delay.PasswordChar = '\0';
            this.Generic_delay.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Generic_delay.SelectedText = "";
            this.Generic_delay.SelectionLength = 0;
            this.Generic_delay.SelectionStart = 0;
            this.Generic_delay.ShortcutsEnabled = true;
            this.Generic_delay.Size = new System.Drawing.Size(72, 23);
            this.Generic_delay.TabIndex = 40;
            this.Generic_delay.Text = "3";
            this.Generic_delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Generic_delay.UseSelectable = true;
            this.Generic_delay.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Generic_delay.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel5.Location = new System.Drawing.Point(988, 219);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(58, 25);
            this.metroLabel5.TabIndex = 39;
            this.metroLabel5.Text = "Delay:";
            // 
            // Generic_fields
            // 
            this.Generic_fields.CustomButton.Image = null;
            this.Generic_fields.CustomButton.Location = new System.Drawing.Point(770, 1);
            this.Generic_fields.CustomButton.Name = "";
            this.Generic_fields.CustomButton.Size = new System.Drawing.Size(81, 81);
            this.Generic_fields.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Generic_fields.CustomButton.TabIndex = 1;
            this.Generic_fields.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Generic_fields.CustomButton.UseSelectable = true;
            this.Generic_fields.CustomButton.Visible = false;
            this.Generic_fields.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Generic_fields.Lines = new string[0];
            this.Generic_fields.Location = new System.Drawing.Point(121, 247);
            this.Generic_fields.MaxLength = 32767;
            this.Generic_fields.Multiline = true;
            this.Generic_fields.Name = "Generic_fields";
            this.Generic_fields.PasswordChar = '\0';
            this.Generic_fields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Generic_fields.SelectedText = "";
            this.Generic_fields.SelectionLength = 0;
            this.Generic_fields.SelectionStart = 0;
            this.Generic_fields.ShortcutsEnabled = true;
            this.Generic_fields.Size = new System.Drawing.Size(852, 83);
            this.Generic_fields.TabIndex = 38;
            this.Generic_fields.UseSelectable = true;
            this.Generic_fields.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Generic_fields.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Generic_variables
            // 
            this.Generic_variables.CustomButton.Image = null;
            this.Generic_variables.CustomButton.Location = new System.Drawing.Point(116, 2);
            this.Generic_variables.CustomButton.Name = "";
            this.Generic_variables.CustomButton.Size = new System.Drawing.Size(155, 155);
            this.Generic_variables.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Generic_variables.CustomButton.TabIndex = 1;
            this.Generic_variables.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Generic_variables.CustomButton.UseSelectable = true;
            this.Generic_variables.CustomButton.Visible = false;
            this.Generic_variables.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Generic_variables.Lines = new string[0];
            this.Generic_variables.Location = new System.Drawing.Point(789, 43);
            this.Generic_variables.MaxLength = 32767;
            this.Generic_variables.Multiline = true;
            this.Generic_variables.Name = "Generic_variables";
            this.Generic_variables.PasswordChar = '\0';
            this.Generic_variables.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Generic_variables.SelectedText = "";
            this.Generic_variables.SelectionLength = 0;
            this.Generic_variables.SelectionStart = 0;
            this.Generic_variables.ShortcutsEnabled = true;
            this.Generic_variables.Size = new System.Drawing.Size(274, 160);
            this.Generic_variables.TabIndex = 37;
            this.Generic_variables.UseSelectable = true;
            this.Generic_variables.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Generic_variables.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel4.Location = new System.Drawing.Point(121, 219);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(320, 25);
            this.metroLabel4.TabIndex = 36;
            this.metroLabel4.Text = "Select fields with XPath [query AS name]:";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.Location = new System.Drawing.Point(789, 15);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(233, 25);
            this.metroLabel3.TabIndex = 35;
            this.metroLabel3.Text = "Variable=min-max (optional):";
            // 
            // Generic_btRun
            // 
            this.Generic_btRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Generic_btRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Generic_btRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Generic_btRun.Location = new System.Drawing.Point(988, 300);
            this.Generic_btRun.Name = "Generic_btRun";
            this.Generic_btRun.Size = new System.Drawing.Size(75, 30);
            this.Generic_btRun.TabIndex = 34;
            this.Generic_btRun.Text = "run";
            this.Generic_btRun.UseSelectable = true;
            this.Generic_btRun.Click += new System.EventHandler(this.Generic_btRun_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new System.Drawing.Point(121, 15);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(121, 25);
            this.metroLabel2.TabIndex = 33;
            this.metroLabel2.Text = "API endpoints:";
            // 
            // Generic_urls
            // 
            this.Generic_urls.CustomButton.Image = null;
            this.Generic_urls.CustomButton.Location = new System.Drawing.Point(504, 2);
            this.Generic_urls.CustomButton.Name = "";
            this.Generic_urls.CustomButton.Size = new System.Drawing.Size(155, 155);
            this.Generic_urls.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Generic_urls.CustomButton.TabIndex = 1;
            this.Generic_urls.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Generic_urls.CustomButton.UseSelectable = true;
            this.Generic_urls.CustomButton.Visible = false;
            this.Generic_urls.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Generic_urls.Lines = new string[0];
            this.Generic_urls.Location = new System.Drawing.Point(121, 43);
            this.Generic_urls.MaxLength = 32767;
            this.Generic_urls.Multiline = true;
            this.Generic_urls.Name = "Generic_urls";
            this.Generic_urls.PasswordChar = '\0';
            this.Generic_urls.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Generic_urls.SelectedText = "";
            this.Generic_urls.SelectionLength = 0;
            this.Generic_urls.SelectionStart = 0;
            this.Generic_urls.ShortcutsEnabled = true;
            this.Generic_urls.Size = new System.Drawing.Size(662, 160);
            this.Generic_urls.TabIndex = 32;
            this.Generic_urls.UseSelectable = true;
            this.Generic_urls.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Generic_urls.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // panelGoogle
            // 
            this.panelGoogle.Controls.Add(this.pictureBox3);
            this.panelGoogle.Controls.Add(this.Google_listLanguage);
            this.panelGoogle.Controls.Add(this.metroLabel18);
            this.panelGoogle.Controls.Add(this.Google_numItems);
            this.panelGoogle.Controls.Add(this.Google_btAddQuery);
            this.panelGoogle.Controls.Add(this.Google_btAddParams);
            this.panelGoogle.Controls.Add(this.Google_txtParams);
            this.panelGoogle.Controls.Add(this.Google_txtQuery);
            this.panelGoogle.Controls.Add(this.Google_listParams);
            this.panelGoogle.Controls.Add(this.Google_listQuery);
            this.panelGoogle.Controls.Add(this.Google_btResetQuery);
            this.panelGoogle.Controls.Add(this.Google_btResetParams);
            this.panelGoogle.Controls.Add(this.metroLabel17);
            this.panelGoogle.Controls.Add(this.Google_parameters);
            this.panelGoogle.Controls.Add(this.metroLabel16);
            this.panelGoogle.Controls.Add(this.Google_query);
            this.panelGoogle.Controls.Add(this.Google_btCredentials);
            this.panelGoogle.Controls.Add(this.Google_btRun);
            this.panelGoogle.HorizontalScrollbarBarColor = true;
            this.panelGoogle.HorizontalScrollbarHighlightOnWheel = false;
            this.panelGoogle.HorizontalScrollbarSize = 10;
            this.panelGoogle.Location = new System.Drawing.Point(4, 47);
            this.panelGoogle.Name = "panelGoogle";
            this.panelGoogle.Size = new System.Drawing.Size(1073, 344);
            this.panelGoogle.Style = MetroFramework.MetroColorStyle.Blue;
            this.panelGoogle.TabIndex = 6;
            this.panelGoogle.Text = "Google";
            this.panelGoogle.Theme = MetroFramework.MetroThemeStyle.Light;
            this.panelGoogle.VerticalScrollbarBarColor = true;
            this.panelGoogle.VerticalScrollbarHighlightOnWheel = false;
            this.panelGoogle.VerticalScrollbarSize = 10;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(24, 15);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 82;
            this.pictureBox3.TabStop = false;
            // 
            // Google_listLanguage
            // 
            this.Google_listLanguage.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.Google_listLanguage.FormattingEnabled = true;
            this.Google_listLanguage.ItemHeight = 19;
            this.Google_listLanguage.Location = new System.Drawing.Point(777, 29);
            this.Google_listLanguage.Name = "Google_listLanguage";
            this.Google_listLanguage.Size = new System.Drawing.Size(237, 25);
            this.Google_listLanguage.TabIndex = 81;
            this.Google_listLanguage.UseSelectable = true;
            this.Google_listLanguage.Visible = false;
            // 
            // metroLabel18
            // 
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel18.Location = new System.Drawing.Point(715, 301);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(56, 25);
            this.metroLabel18.TabIndex = 80;
            this.metroLabel18.Text = "Items:";
            // 
            // Google_numItems
            // 
            this.Google_numItems.CustomButton.Image = null;
            this.Google_numItems.CustomButton.Location = new System.Drawing.Point(37, 2);
            this.Google_numItems.CustomButton.Name = "";
            this.Google_numItems.CustomButton.Size = new System.Drawing.Size(27, 27);
            this.Google_numItems.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Google_numItems.CustomButton.TabIndex = 1;
            this.Google_numItems.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Google_numItems.CustomButton.UseSelectable = true;
            this.Google_numItems.CustomButton.Visible = false;
            this.Google_numItems.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Google_numItems.Lines = new string[] {
        "100"};
            this.Google_numItems.Location = new System.Drawing.Point(777, 301);
            this.Google_numItems.MaxLength = 32767;
            this.Google_numItems.Name = "Google_numItems";
            this.Google_numItems.PasswordChar = '\0';
            this.Google_numItems.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Google_numItems.SelectedText = "";
            this.Google_numItems.SelectionLength = 0;
            this.Google_numItems.SelectionStart = 0;
            this.Google_numItems.ShortcutsEnabled = true;
            this.Google_numItems.Size = new System.Drawing.Size(67, 32);
            this.Google_numItems.TabIndex = 79;
            this.Google_numItems.Text = "100";
            this.Google_numItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Google_numItems.UseSelectable = true;
            this.Google_numItems.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Google_numItems.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Google_btAddQuery
            // 
            this.Google_btAddQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Google_btAddQuery.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Google_btAddQuery.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Google_btAddQuery.Location = new System.Drawing.Point(458, 99);
            this.Google_btAddQuery.Name = "Google_btAddQuery";
            this.Google_btAddQuery.Size = new System.Drawing.Size(38, 30);
            this.Google_btAddQuery.TabIndex = 78;
            this.Google_btAddQuery.Text = "Add";
            this.Google_btAddQuery.UseSelectable = true;
            this.Google_btAddQuery.Click += new System.EventHandler(this.Google_btAddQuery_Click);
            // 
            // Google_btAddParams
            // 
            this.Google_btAddParams.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Google_btAddParams.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Google_btAddParams.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Google_btAddParams.Location = new System.Drawing.Point(1020, 27);
            this.Google_btAddParams.Name = "Google_btAddParams";
            this.Google_btAddParams.Size = new System.Drawing.Size(38, 30);
            this.Google_btAddParams.TabIndex = 77;
            this.Google_btAddParams.Text = "Add";
            this.Google_btAddParams.UseSelectable = true;
            this.Google_btAddParams.Click += new System.EventHandler(this.Google_btAddParams_Click);
            // 
            // Google_txtParams
            // 
            this.Google_txtParams.CustomButton.Image = null;
            this.Google_txtParams.CustomButton.Location = new System.Drawing.Point(215, 1);
            this.Google_txtParams.CustomButton.Name = "";
            this.Google_txtParams.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.Google_txtParams.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Google_txtParams.CustomButton.TabIndex = 1;
            this.Google_txtParams.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Google_txtParams.CustomButton.UseSelectable = true;
            this.Google_txtParams.CustomButton.Visible = false;
            this.Google_txtParams.Lines = new string[0];
            this.Google_txtParams.Location = new System.Drawing.Point(777, 29);
            this.Google_txtParams.MaxLength = 32767;
            this.Google_txtParams.Name = "Google_txtParams";
            this.Google_txtParams.PasswordChar = '\0';
            this.Google_txtParams.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Google_txtParams.SelectedText = "";
            this.Google_txtParams.SelectionLength = 0;
            this.Google_txtParams.SelectionStart = 0;
            this.Google_txtParams.ShortcutsEnabled = true;
            this.Google_txtParams.Size = new System.Drawing.Size(237, 23);
            this.Google_txtParams.TabIndex = 76;
            this.Google_txtParams.UseSelectable = true;
            this.Google_txtParams.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Google_txtParams.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Google_txtQuery
            // 
            this.Google_txtQuery.CustomButton.Image = null;
            this.Google_txtQuery.CustomButton.Location = new System.Drawing.Point(215, 1);
            this.Google_txtQuery.CustomButton.Name = "";
            this.Google_txtQuery.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.Google_txtQuery.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Google_txtQuery.CustomButton.TabIndex = 1;
            this.Google_txtQuery.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Google_txtQuery.CustomButton.UseSelectable = true;
            this.Google_txtQuery.CustomButton.Visible = false;
            this.Google_txtQuery.Lines = new string[0];
            this.Google_txtQuery.Location = new System.Drawing.Point(215, 99);
            this.Google_txtQuery.MaxLength = 32767;
            this.Google_txtQuery.Name = "Google_txtQuery";
            this.Google_txtQuery.PasswordChar = '\0';
            this.Google_txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Google_txtQuery.SelectedText = "";
            this.Google_txtQuery.SelectionLength = 0;
            this.Google_txtQuery.SelectionStart = 0;
            this.Google_txtQuery.ShortcutsEnabled = true;
            this.Google_txtQuery.Size = new System.Drawing.Size(237, 23);
            this.Google_txtQuery.TabIndex = 75;
            this.Google_txtQuery.UseSelectable = true;
            this.Google_txtQuery.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Google_txtQuery.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Google_listParams
            // 
            this.Google_listParams.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.Google_listParams.FormattingEnabled = true;
            this.Google_listParams.ItemHeight = 19;
            this.Google_listParams.Location = new System.Drawing.Point(637, 27);
            this.Google_listParams.Name = "Google_listParams";
            this.Google_listParams.Size = new System.Drawing.Size(134, 25);
            this.Google_listParams.TabIndex = 74;
            this.Google_listParams.UseSelectable = true;
            this.Google_listParams.SelectedIndexChanged += new System.EventHandler(this.Google_listParams_SelectedIndexChanged);
            // 
            // Google_listQuery
            // 
            this.Google_listQuery.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.Google_listQuery.FormattingEnabled = true;
            this.Google_listQuery.ItemHeight = 19;
            this.Google_listQuery.Location = new System.Drawing.Point(75, 99);
            this.Google_listQuery.Name = "Google_listQuery";
            this.Google_listQuery.Size = new System.Drawing.Size(134, 25);
            this.Google_listQuery.TabIndex = 73;
            this.Google_listQuery.UseSelectable = true;
            // 
            // Google_btResetQuery
            // 
            this.Google_btResetQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Google_btResetQuery.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Google_btResetQuery.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Google_btResetQuery.Location = new System.Drawing.Point(10, 290);
            this.Google_btResetQuery.Name = "Google_btResetQuery";
            this.Google_btResetQuery.Size = new System.Drawing.Size(75, 30);
            this.Google_btResetQuery.TabIndex = 72;
            this.Google_btResetQuery.Text = "reset";
            this.Google_btResetQuery.UseSelectable = true;
            this.Google_btResetQuery.Click += new System.EventHandler(this.Google_btResetQuery_Click);
            // 
            // Google_btResetParams
            // 
            this.Google_btResetParams.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Google_btResetParams.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Google_btResetParams.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Google_btResetParams.Location = new System.Drawing.Point(543, 290);
            this.Google_btResetParams.Name = "Google_btResetParams";
            this.Google_btResetParams.Size = new System.Drawing.Size(75, 30);
            this.Google_btResetParams.TabIndex = 71;
            this.Google_btResetParams.Text = "reset";
            this.Google_btResetParams.UseSelectable = true;
            this.Google_btResetParams.Click += new System.EventHandler(this.Google_btResetParams_Click);
            // 
            // metroLabel17
            // 
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel17.Location = new System.Drawing.Point(531, 27);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new System.Drawing.Size(100, 25);
            this.metroLabel17.TabIndex = 70;
            this.metroLabel17.Text = "Parameters:";
            // 
            // Google_parameters
            // 
            this.Google_parameters.CustomButton.Image = null;
            this.Google_parameters.CustomButton.Location = new System.Drawing.Point(306, 2);
            this.Google_parameters.CustomButton.Name = "";
            this.Google_parameters.CustomButton.Size = new System.Drawing.Size(211, 211);
            this.Google_parameters.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Google_parameters.CustomButton.TabIndex = 1;
            this.Google_parameters.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Google_parameters.CustomButton.UseSelectable = true;
            this.Google_parameters.CustomButton.Visible = false;
            this.Google_parameters.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Google_parameters.Lines = new string[0];
            this.Google_parameters.Location = new System.Drawing.Point(543, 68);
            this.Google_parameters.MaxLength = 32767;
            this.Google_parameters.Multiline = true;
            this.Google_parameters.Name = "Google_parameters";
            this.Google_parameters.PasswordChar = '\0';
            this.Google_parameters.ReadOnly = true;
            this.Google_parameters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Google_parameters.SelectedText = "";
            this.Google_parameters.SelectionLength = 0;
            this.Google_parameters.SelectionStart = 0;
            this.Google_parameters.ShortcutsEnabled = true;
            this.Google_parameters.Size = new System.Drawing.Size(520, 216);
            this.Google_parameters.TabIndex = 69;
            this.Google_parameters.UseSelectable = true;
            this.Google_parameters.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Google_parameters.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel16
            // 
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel16.Location = new System.Drawing.Point(10, 99);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(64, 25);
            this.metroLabel16.TabIndex = 68;
            this.metroLabel16.Text = "Query:";
            // 
            // Google_query
            // 
            this.Google_query.CustomButton.Image = null;
            this.Google_query.CustomButton.Location = new System.Drawing.Point(372, 1);
            this.Google_query.CustomButton.Name = "";
            this.Google_query.CustomButton.Size = new System.Drawing.Size(147, 147);
            this.Google_query.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Google_query.CustomButton.TabIndex = 1;
            this.Google_query.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Google_query.CustomButton.UseSelectable = true;
            this.Google_query.CustomButton.Visible = false;
            this.Google_query.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Google_query.Lines = new string[0];
            this.Google_query.Location = new System.Drawing.Point(10, 135);
            this.Google_query.MaxLength = 32767;
            this.Google_query.Multiline = true;
            this.Google_query.Name = "Google_query";
            this.Google_query.PasswordChar = '\0';
            this.Google_query.ReadOnly = true;
            this.Google_query.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Google_query.SelectedText = "";
            this.Google_query.SelectionLength = 0;
            this.Google_query.SelectionStart = 0;
            this.Google_query.ShortcutsEnabled = true;
            this.Google_query.Size = new System.Drawing.Size(520, 149);
            this.Google_query.TabIndex = 67;
            this.Google_query.UseSelectable = true;
            this.Google_query.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Google_query.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Google_btCredentials
            // 
            this.Google_btCredentials.BackColor = System.Drawing.Color.Red;
            this.Google_btCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Google_btCredentials.ForeColor = System.Drawing.Color.Yellow;
            this.Google_btCredentials.Location = new System.Drawing.Point(877, 301);
            this.Google_btCredentials.Name = "Google_btCredentials";
            this.Google_btCredentials.Size = new System.Drawing.Size(82, 30);
            this.Google_btCredentials.TabIndex = 66;
            this.Google_btCredentials.Text = "credentials";
            this.Google_btCredentials.UseVisualStyleBackColor = false;
            this.Google_btCredentials.Click += new System.EventHandler(this.Google_btCredentials_Click);
            // 
            // Google_btRun
            // 
            this.Google_btRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Google_btRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Google_btRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Google_btRun.Location = new System.Drawing.Point(988, 301);
            this.Google_btRun.Name = "Google_btRun";
            this.Google_btRun.Size = new System.Drawing.Size(75, 30);
            this.Google_btRun.TabIndex = 65;
            this.Google_btRun.Text = "run";
            this.Google_btRun.UseSelectable = true;
            this.Google_btRun.Click += new System.EventHandler(this.Google_btRun_Click);
            // 
            // panelReddit
            // 
            this.panelReddit.Controls.Add(this.Reddit_groupExtract);
            this.panelReddit.Controls.Add(this.metroLabel11);
            this.panelReddit.Controls.Add(this.Reddit_maxPosts);
            this.panelReddit.Controls.Add(this.Reddit_btCredentials);
            this.panelReddit.Controls.Add(this.pictureBox2);
            this.panelReddit.Controls.Add(this.Reddit_listLanguage);
            this.panelReddit.Controls.Add(this.metroLabel1);
            this.panelReddit.Controls.Add(this.Reddit_btRun);
            this.panelReddit.Controls.Add(this.metroLabel10);
            this.panelReddit.Controls.Add(this.Reddit_queries);
            this.panelReddit.HorizontalScrollbarBarColor = true;
            this.panelReddit.HorizontalScrollbarHighlightOnWheel = false;
            this.panelReddit.HorizontalScrollbarSize = 10;
            this.panelReddit.Location = new System.Drawing.Point(4, 47);
            this.panelReddit.Name = "panelReddit";
            this.panelReddit.Size = new System.Drawing.Size(1073, 344);
            this.panelReddit.TabIndex = 7;
            this.panelReddit.Text = "Reddit";
            this.panelReddit.VerticalScrollbarBarColor = true;
            this.panelReddit.VerticalScrollbarHighlightOnWheel = false;
            this.panelReddit.VerticalScrollbarSize = 10;
            // 
            // Reddit_groupExtract
            // 
            this.Reddit_groupExtract.BackColor = System.Drawing.Color.White;
            this.Reddit_groupExtract.Controls.Add(this.Reddit_btExtract);
            this.Reddit_groupExtract.Controls.Add(this.metroLabel8);
            this.Reddit_groupExtract.Controls.Add(this.Reddit_maxComments);
            this.Reddit_groupExtract.Location = new System.Drawing.Point(607, 184);
            this.Reddit_groupExtract.Name = "Reddit_groupExtract";
            this.Reddit_groupExtract.Size = new System.Drawing.Size(463, 56);
            this.Reddit_groupExtract.TabIndex = 78;
            this.Reddit_groupExtract.TabStop = false;
            this.Reddit_groupExtract.Visible = false;
            // 
            // Reddit_btExtract
            // 
            this.Reddit_btExtract.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Reddit_btExtract.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Reddit_btExtract.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Reddit_btExtract.Location = new System.Drawing.Point(382, 16);
            this.Reddit_btExtract.Name = "Reddit_btExtract";
            this.Reddit_btExtract.Size = new System.Drawing.Size(75, 30);
            this.Reddit_btExtract.TabIndex = 72;
            this.Reddit_btExtract.Text = "extract";
            this.Reddit_btExtract.UseSelectable = true;
            this.Reddit_btExtract.Click += new System.EventHandler(this.Reddit_btExtract_Click);
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel8.Location = new System.Drawing.Point(7, 16);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(240, 25);
            this.metroLabel8.TabIndex = 71;
            this.metroLabel8.Text = "Max. comments for each post:";
            // 
            // Reddit_maxComments
            // 
            this.Reddit_maxComments.CustomButton.Image = null;
            this.Reddit_maxComments.CustomButton.Location = new System.Drawing.Point(24, 1);
            this.Reddit_maxComments.CustomButton.Name = "";
            this.Reddit_maxComments.CustomButton.Size = new System.Drawing.Size(29, 29);
            this.Reddit_maxComments.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Reddit_maxComments.CustomButton.TabIndex = 1;
            this.Reddit_maxComments.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Reddit_maxComments.CustomButton.UseSelectable = true;
            this.Reddit_maxComments.CustomButton.Visible = false;
            this.Reddit_maxComments.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Reddit_maxComments.Lines = new string[] {
        "1000"};
            this.Reddit_maxComments.Location = new System.Drawing.Point(273, 16);
            this.Reddit_maxComments.MaxLength = 32767;
            this.Reddit_maxComments.Name = "Reddit_maxComments";
            this.Reddit_maxComments.PasswordChar = '\0';
            this.Reddit_maxComments.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Reddit_maxComments.SelectedText = "";
            this.Reddit_maxComments.SelectionLength = 0;
            this.Reddit_maxComments.SelectionStart = 0;
            this.Reddit_maxComments.ShortcutsEnabled = true;
            this.Reddit_maxComments.Size = new System.Drawing.Size(54, 31);
            this.Reddit_maxComments.TabIndex = 70;
            this.Reddit_maxComments.Text = "1000";
            this.Reddit_maxComments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Reddit_maxComments.UseSelectable = true;
            this.Reddit_maxComments.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Reddit_maxComments.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel11.Location = new System.Drawing.Point(615, 124);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(212, 25);
            this.metroLabel11.TabIndex = 77;
            this.metroLabel11.Text = "Max. posts for each query:";
            // 
            // Reddit_maxPosts
            // 
            this.Reddit_maxPosts.CustomButton.Image = null;
            this.Reddit_maxPosts.CustomButton.Location = new System.Drawing.Point(24, 1);
            this.Reddit_maxPosts.CustomButton.Name = "";
            this.Reddit_maxPosts.CustomButton.Size = new System.Drawing.Size(29, 29);
            this.Reddit_maxPosts.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Reddit_maxPosts.CustomButton.TabIndex = 1;
            this.Reddit_maxPosts.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Reddit_maxPosts.CustomButton.UseSelectable = true;
            this.Reddit_maxPosts.CustomButton.Visible = false;
            this.Reddit_maxPosts.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Reddit_maxPosts.Lines = new string[] {
        "100"};
            this.Reddit_maxPosts.Location = new System.Drawing.Point(880, 124);
            this.Reddit_maxPosts.MaxLength = 32767;
            this.Reddit_maxPosts.Name = "Reddit_maxPosts";
            this.Reddit_maxPosts.PasswordChar = '\0';
            this.Reddit_maxPosts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Reddit_maxPosts.SelectedText = "";
            this.Reddit_maxPosts.SelectionLength = 0;
            this.Reddit_maxPosts.SelectionStart = 0;
            this.Reddit_maxPosts.ShortcutsEnabled = true;
            this.Reddit_maxPosts.Size = new System.Drawing.Size(54, 31);
            this.Reddit_maxPosts.TabIndex = 76;
            this.Reddit_maxPosts.Text = "100";
            this.Reddit_maxPosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Reddit_maxPosts.UseSelectable = true;
            this.Reddit_maxPosts.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Reddit_maxPosts.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Reddit_btCredentials
            // 
            this.Reddit_btCredentials.BackColor = System.Drawing.Color.Red;
            this.Reddit_btCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Reddit_btCredentials.ForeColor = System.Drawing.Color.Yellow;
            this.Reddit_btCredentials.Location = new System.Drawing.Point(877, 301);
            this.Reddit_btCredentials.Name = "Reddit_btCredentials";
            this.Reddit_btCredentials.Size = new System.Drawing.Size(82, 30);
            this.Reddit_btCredentials.TabIndex = 64;
            this.Reddit_btCredentials.Text = "credentials";
            this.Reddit_btCredentials.UseVisualStyleBackColor = false;
            this.Reddit_btCredentials.Click += new System.EventHandler(this.Reddit_btCredentials_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(24, 15);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 64);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 52;
            this.pictureBox2.TabStop = false;
            // 
            // Reddit_listLanguage
            // 
            this.Reddit_listLanguage.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.Reddit_listLanguage.FormattingEnabled = true;
            this.Reddit_listLanguage.ItemHeight = 29;
            this.Reddit_listLanguage.Location = new System.Drawing.Point(715, 53);
            this.Reddit_listLanguage.Name = "Reddit_listLanguage";
            this.Reddit_listLanguage.Size = new System.Drawing.Size(348, 35);
            this.Reddit_listLanguage.TabIndex = 51;
            this.Reddit_listLanguage.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(615, 53);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(91, 25);
            this.metroLabel1.TabIndex = 50;
            this.metroLabel1.Text = "Language:";
            // 
            // Reddit_btRun
            // 
            this.Reddit_btRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Reddit_btRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Reddit_btRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Reddit_btRun.Location = new System.Drawing.Point(988, 301);
            this.Reddit_btRun.Name = "Reddit_btRun";
            this.Reddit_btRun.Size = new System.Drawing.Size(75, 30);
            this.Reddit_btRun.TabIndex = 47;
            this.Reddit_btRun.Text = "run";
            this.Reddit_btRun.UseSelectable = true;
            this.Reddit_btRun.Click += new System.EventHandler(this.Reddit_btRun_Click);
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel10.Location = new System.Drawing.Point(121, 14);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(227, 25);
            this.metroLabel10.TabIndex = 46;
            this.metroLabel10.Text = "Multi-queries [search terms]:";
            // 
            // Reddit_queries
            // 
            this.Reddit_queries.CustomButton.Image = null;
            this.Reddit_queries.CustomButton.Location = new System.Drawing.Point(193, 2);
            this.Reddit_queries.CustomButton.Name = "";
            this.Reddit_queries.CustomButton.Size = new System.Drawing.Size(273, 273);
            this.Reddit_queries.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Reddit_queries.CustomButton.TabIndex = 1;
            this.Reddit_queries.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Reddit_queries.CustomButton.UseSelectable = true;
            this.Reddit_queries.CustomButton.Visible = false;
            this.Reddit_queries.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Reddit_queries.Lines = new string[0];
            this.Reddit_queries.Location = new System.Drawing.Point(121, 53);
            this.Reddit_queries.MaxLength = 32767;
            this.Reddit_queries.Multiline = true;
            this.Reddit_queries.Name = "Reddit_queries";
            this.Reddit_queries.PasswordChar = '\0';
            this.Reddit_queries.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Reddit_queries.SelectedText = "";
            this.Reddit_queries.SelectionLength = 0;
            this.Reddit_queries.SelectionStart = 0;
            this.Reddit_queries.ShortcutsEnabled = true;
            this.Reddit_queries.Size = new System.Drawing.Size(469, 278);
            this.Reddit_queries.TabIndex = 45;
            this.Reddit_queries.UseSelectable = true;
            this.Reddit_queries.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Reddit_queries.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // panelWikipedia
            // 
            this.panelWikipedia.Controls.Add(this.API_image);
            this.panelWikipedia.Controls.Add(this.Wikipedia_listLanguage);
            this.panelWikipedia.Controls.Add(this.metroLabel9);
            this.panelWikipedia.Controls.Add(this.metroLabel7);
            this.panelWikipedia.Controls.Add(this.Wikipedia_pages);
            this.panelWikipedia.Controls.Add(this.Wikipedia_btRun);
            this.panelWikipedia.Controls.Add(this.metroLabel6);
            this.panelWikipedia.Controls.Add(this.Wikipedia_queries);
            this.panelWikipedia.HorizontalScrollbarBarColor = true;
            this.panelWikipedia.HorizontalScrollbarHighlightOnWheel = false;
            this.panelWikipedia.HorizontalScrollbarSize = 10;
            this.panelWikipedia.Location = new System.Drawing.Point(4, 47);
            this.panelWikipedia.Name = "panelWikipedia";
            this.panelWikipedia.Size = new System.Drawing.Size(1073, 344);
            this.panelWikipedia.TabIndex = 8;
            this.panelWikipedia.Text = "Wikipedia";
            this.panelWikipedia.VerticalScrollbarBarColor = true;
            this.panelWikipedia.VerticalScrollbarHighlightOnWheel = false;
            this.panelWikipedia.VerticalScrollbarSize = 10;
            // 
            // API_image
            // 
            this.API_image.BackColor = System.Drawing.Color.White;
            this.API_image.Image = ((System.Drawing.Image)(resources.GetObject("API_image.Image")));
            this.API_image.Location = new System.Drawing.Point(24, 15);
            this.API_image.Name = "API_image";
            this.API_image.Size = new System.Drawing.Size(64, 64);
            this.API_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.API_image.TabIndex = 44;
            this.API_image.TabStop = false;
            // 
            // Wikipedia_listLanguage
            // 
            this.Wikipedia_listLanguage.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.Wikipedia_listLanguage.FormattingEnabled = true;
            this.Wikipedia_listLanguage.ItemHeight = 29;
            this.Wikipedia_listLanguage.Location = new System.Drawing.Point(774, 53);
            this.Wikipedia_listLanguage.Name = "Wikipedia_listLanguage";
            this.Wikipedia_listLanguage.Size = new System.Drawing.Size(289, 35);
            this.Wikipedia_listLanguage.TabIndex = 42;
            this.Wikipedia_listLanguage.UseSelectable = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel9.Location = new System.Drawing.Point(671, 53);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(91, 25);
            this.metroLabel9.TabIndex = 41;
            this.metroLabel9.Text = "Language:";
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel7.Location = new System.Drawing.Point(671, 120);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(60, 25);
            this.metroLabel7.TabIndex = 39;
            this.metroLabel7.Text = "Pages:";
            // 
            // Wikipedia_pages
            // 
            this.Wikipedia_pages.CustomButton.Image = null;
            this.Wikipedia_pages.CustomButton.Location = new System.Drawing.Point(37, 2);
            this.Wikipedia_pages.CustomButton.Name = "";
            this.Wikipedia_pages.CustomButton.Size = new System.Drawing.Size(27, 27);
            this.Wikipedia_pages.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Wikipedia_pages.CustomButton.TabIndex = 1;
            this.Wikipedia_pages.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Wikipedia_pages.CustomButton.UseSelectable = true;
            this.Wikipedia_pages.CustomButton.Visible = false;
            this.Wikipedia_pages.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Wikipedia_pages.Lines = new string[] {
        "100"};
            this.Wikipedia_pages.Location = new System.Drawing.Point(774, 120);
            this.Wikipedia_pages.MaxLength = 32767;
            this.Wikipedia_pages.Name = "Wikipedia_pages";
            this.Wikipedia_pages.PasswordChar = '\0';
            this.Wikipedia_pages.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Wikipedia_pages.SelectedText = "";
            this.Wikipedia_pages.SelectionLength = 0;
            this.Wikipedia_pages.SelectionStart = 0;
            this.Wikipedia_pages.ShortcutsEnabled = true;
            this.Wikipedia_pages.Size = new System.Drawing.Size(67, 32);
            this.Wikipedia_pages.TabIndex = 38;
            this.Wikipedia_pages.Text = "100";
            this.Wikipedia_pages.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Wikipedia_pages.UseSelectable = true;
            this.Wikipedia_pages.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Wikipedia_pages.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Wikipedia_btRun
            // 
            this.Wikipedia_btRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Wikipedia_btRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Wikipedia_btRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Wikipedia_btRun.Location = new System.Drawing.Point(988, 301);
            this.Wikipedia_btRun.Name = "Wikipedia_btRun";
            this.Wikipedia_btRun.Size = new System.Drawing.Size(75, 30);
            this.Wikipedia_btRun.TabIndex = 37;
            this.Wikipedia_btRun.Text = "run";
            this.Wikipedia_btRun.UseSelectable = true;
            this.Wikipedia_btRun.Click += new System.EventHandler(this.Wikipedia_btRun_Click);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.Location = new System.Drawing.Point(121, 15);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(227, 25);
            this.metroLabel6.TabIndex = 36;
            this.metroLabel6.Text = "Multi-queries [search terms]:";
            // 
            // Wikipedia_queries
            // 
            this.Wikipedia_queries.CustomButton.Image = null;
            this.Wikipedia_queries.CustomButton.Location = new System.Drawing.Point(238, 2);
            this.Wikipedia_queries.CustomButton.Name = "";
            this.Wikipedia_queries.CustomButton.Size = new System.Drawing.Size(273, 273);
            this.Wikipedia_queries.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Wikipedia_queries.CustomButton.TabIndex = 1;
            this.Wikipedia_queries.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Wikipedia_queries.CustomButton.UseSelectable = true;
            this.Wikipedia_queries.CustomButton.Visible = false;
            this.Wikipedia_queries.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Wikipedia_queries.Lines = new string[0];
            this.Wikipedia_queries.Location = new System.Drawing.Point(121, 53);
            this.Wikipedia_queries.MaxLength = 32767;
            this.Wikipedia_queries.Multiline = true;
            this.Wikipedia_queries.Name = "Wikipedia_queries";
            this.Wikipedia_queries.PasswordChar = '\0';
            this.Wikipedia_queries.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Wikipedia_queries.SelectedText = "";
            this.Wikipedia_queries.SelectionLength = 0;
            this.Wikipedia_queries.SelectionStart = 0;
            this.Wikipedia_queries.ShortcutsEnabled = true;
            this.Wikipedia_queries.Size = new System.Drawing.Size(514, 278);
            this.Wikipedia_queries.TabIndex = 35;
            this.Wikipedia_queries.UseSelectable = true;
            this.Wikipedia_queries.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Wikipedia_queries.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // panelYoutube
            // 
            this.panelYoutube.BackColor = System.Drawing.Color.White;
            this.panelYoutube.Controls.Add(this.Youtube_groupExtract);
            this.panelYoutube.Controls.Add(this.Youtube_btCredentials);
            this.panelYoutube.Controls.Add(this.Youtube_listLanguage);
            this.panelYoutube.Controls.Add(this.metroLabel20);
            this.panelYoutube.Controls.Add(this.metroLabel21);
            this.panelYoutube.Controls.Add(this.Youtube_maxVideos);
            this.panelYoutube.Controls.Add(this.Youtube_btRun);
            this.panelYoutube.Controls.Add(this.metroLabel22);
            this.panelYoutube.Controls.Add(this.Youtube_queries);
            this.panelYoutube.Controls.Add(this.pictureBox4);
            this.panelYoutube.Location = new System.Drawing.Point(4, 47);
            this.panelYoutube.Name = "panelYoutube";
            this.panelYoutube.Size = new System.Drawing.Size(1073, 344);
            this.panelYoutube.TabIndex = 9;
            this.panelYoutube.Text = "YouTube";
            // 
            // Youtube_groupExtract
            // 
            this.Youtube_groupExtract.Controls.Add(this.Youtube_btExtract);
            this.Youtube_groupExtract.Controls.Add(this.metroLabel19);
            this.Youtube_groupExtract.Controls.Add(this.Youtube_maxComments);
            this.Youtube_groupExtract.Location = new System.Drawing.Point(607, 180);
            this.Youtube_groupExtract.Name = "Youtube_groupExtract";
            this.Youtube_groupExtract.Size = new System.Drawing.Size(463, 56);
            this.Youtube_groupExtract.TabIndex = 75;
            this.Youtube_groupExtract.TabStop = false;
            this.Youtube_groupExtract.Visible = false;
            // 
            // Youtube_btExtract
            // 
            this.Youtube_btExtract.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Youtube_btExtract.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Youtube_btExtract.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Youtube_btExtract.Location = new System.Drawing.Point(382, 16);
            this.Youtube_btExtract.Name = "Youtube_btExtract";
            this.Youtube_btExtract.Size = new System.Drawing.Size(75, 30);
            this.Youtube_btExtract.TabIndex = 72;
            this.Youtube_btExtract.Text = "extract";
            this.Youtube_btExtract.UseSelectable = true;
            this.Youtube_btExtract.Click += new System.EventHandler(this.Youtube_btExtract_Click);
            // 
            // metroLabel19
            // 
            this.metroLabel19.AutoSize = true;
            this.metroLabel19.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel19.Location = new System.Drawing.Point(7, 16);
            this.metroLabel19.Name = "metroLabel19";
            this.metroLabel19.Size = new System.Drawing.Size(249, 25);
            this.metroLabel19.TabIndex = 71;
            this.metroLabel19.Text = "Max. comments for each video:";
            // 
            // Youtube_maxComments
            // 
            this.Youtube_maxComments.CustomButton.Image = null;
            this.Youtube_maxComments.CustomButton.Location = new System.Drawing.Point(24, 1);
            this.Youtube_maxComments.CustomButton.Name = "";
            this.Youtube_maxComments.CustomButton.Size = new System.Drawing.Size(29, 29);
            this.Youtube_maxComments.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Youtube_maxComments.CustomButton.TabIndex = 1;
            this.Youtube_maxComments.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Youtube_maxComments.CustomButton.UseSelectable = true;
            this.Youtube_maxComments.CustomButton.Visible = false;
            this.Youtube_maxComments.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Youtube_maxComments.Lines = new string[] {
        "1000"};
            this.Youtube_maxComments.Location = new System.Drawing.Point(273, 16);
            this.Youtube_maxComments.MaxLength = 32767;
            this.Youtube_maxComments.Name = "Youtube_maxComments";
            this.Youtube_maxComments.PasswordChar = '\0';
            this.Youtube_maxComments.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Youtube_maxComments.SelectedText = "";
            this.Youtube_maxComments.SelectionLength = 0;
            this.Youtube_maxComments.SelectionStart = 0;
            this.Youtube_maxComments.ShortcutsEnabled = true;
            this.Youtube_maxComments.Size = new System.Drawing.Size(54, 31);
            this.Youtube_maxComments.TabIndex = 70;
            this.Youtube_maxComments.Text = "1000";
            this.Youtube_maxComments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Youtube_maxComments.UseSelectable = true;
            this.Youtube_maxComments.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Youtube_maxComments.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Youtube_btCredentials
            // 
            this.Youtube_btCredentials.BackColor = System.Drawing.Color.Red;
            this.Youtube_btCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Youtube_btCredentials.ForeColor = System.Drawing.Color.Yellow;
            this.Youtube_btCredentials.Location = new System.Drawing.Point(877, 301);
            this.Youtube_btCredentials.Name = "Youtube_btCredentials";
            this.Youtube_btCredentials.Size = new System.Drawing.Size(82, 30);
            this.Youtube_btCredentials.TabIndex = 74;
            this.Youtube_btCredentials.Text = "credentials";
            this.Youtube_btCredentials.UseVisualStyleBackColor = false;
            this.Youtube_btCredentials.Click += new System.EventHandler(this.Youtube_btCredentials_Click);
            // 
            // Youtube_listLanguage
            // 
            this.Youtube_listLanguage.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.Youtube_listLanguage.FormattingEnabled = true;
            this.Youtube_listLanguage.ItemHeight = 29;
            this.Youtube_listLanguage.Location = new System.Drawing.Point(720, 53);
            this.Youtube_listLanguage.Name = "Youtube_listLanguage";
            this.Youtube_listLanguage.Size = new System.Drawing.Size(343, 35);
            this.Youtube_listLanguage.TabIndex = 71;
            this.Youtube_listLanguage.UseSelectable = true;
            // 
            // metroLabel20
            // 
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel20.Location = new System.Drawing.Point(615, 53);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(91, 25);
            this.metroLabel20.TabIndex = 70;
            this.metroLabel20.Text = "Language:";
            // 
            // metroLabel21
            // 
            this.metroLabel21.AutoSize = true;
            this.metroLabel21.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel21.Location = new System.Drawing.Point(615, 120);
            this.metroLabel21.Name = "metroLabel21";
            this.metroLabel21.Size = new System.Drawing.Size(221, 25);
            this.metroLabel21.TabIndex = 69;
            this.metroLabel21.Text = "Max. videos for each query:";
            // 
            // Youtube_maxVideos
            // 
            this.Youtube_maxVideos.CustomButton.Image = null;
            this.Youtube_maxVideos.CustomButton.Location = new System.Drawing.Point(24, 1);
            this.Youtube_maxVideos.CustomButton.Name = "";
            this.Youtube_maxVideos.CustomButton.Size = new System.Drawing.Size(29, 29);
            this.Youtube_maxVideos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Youtube_maxVideos.CustomButton.TabIndex = 1;
            this.Youtube_maxVideos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Youtube_maxVideos.CustomButton.UseSelectable = true;
            this.Youtube_maxVideos.CustomButton.Visible = false;
            this.Youtube_maxVideos.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Youtube_maxVideos.Lines = new string[] {
        "50"};
            this.Youtube_maxVideos.Location = new System.Drawing.Point(880, 120);
            this.Youtube_maxVideos.MaxLength = 32767;
            this.Youtube_maxVideos.Name = "Youtube_maxVideos";
            this.Youtube_maxVideos.PasswordChar = '\0';
            this.Youtube_maxVideos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Youtube_maxVideos.SelectedText = "";
            this.Youtube_maxVideos.SelectionLength = 0;
            this.Youtube_maxVideos.SelectionStart = 0;
            this.Youtube_maxVideos.ShortcutsEnabled = true;
            this.Youtube_maxVideos.Size = new System.Drawing.Size(54, 31);
            this.Youtube_maxVideos.TabIndex = 68;
            this.Youtube_maxVideos.Text = "50";
            this.Youtube_maxVideos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Youtube_maxVideos.UseSelectable = true;
            this.Youtube_maxVideos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Youtube_maxVideos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Youtube_btRun
            // 
            this.Youtube_btRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Youtube_btRun.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.Youtube_btRun.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.Youtube_btRun.Location = new System.Drawing.Point(988, 301);
            this.Youtube_btRun.Name = "Youtube_btRun";
            this.Youtube_btRun.Size = new System.Drawing.Size(75, 30);
            this.Youtube_btRun.TabIndex = 67;
            this.Youtube_btRun.Text = "run";
            this.Youtube_btRun.UseSelectable = true;
            this.Youtube_btRun.Click += new System.EventHandler(this.Youtube_btRun_Click);
            // 
            // metroLabel22
            // 
            this.metroLabel22.AutoSize = true;
            this.metroLabel22.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel22.Location = new System.Drawing.Point(121, 14);
            this.metroLabel22.Name = "metroLabel22";
            this.metroLabel22.Size = new System.Drawing.Size(227, 25);
            this.metroLabel22.TabIndex = 66;
            this.metroLabel22.Text = "Multi-queries [search terms]:";
            // 
            // Youtube_queries
            // 
            this.Youtube_queries.CustomButton.Image = null;
            this.Youtube_queries.CustomButton.Location = new System.Drawing.Point(193, 2);
            this.Youtube_queries.CustomButton.Name = "";
            this.Youtube_queries.CustomButton.Size = new System.Drawing.Size(273, 273);
            this.Youtube_queries.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.Youtube_queries.CustomButton.TabIndex = 1;
            this.Youtube_queries.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.Youtube_queries.CustomButton.UseSelectable = true;
            this.Youtube_queries.CustomButton.Visible = false;
            this.Youtube_queries.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.Youtube_queries.Lines = new string[0];
            this.Youtube_queries.Location = new System.Drawing.Point(121, 53);
            this.Youtube_queries.MaxLength = 32767;
            this.Youtube_queries.Multiline = true;
            this.Youtube_queries.Name = "Youtube_queries";
            this.Youtube_queries.PasswordChar = '\0';
            this.Youtube_queries.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Youtube_queries.SelectedText = "";
            this.Youtube_queries.SelectionLength = 0;
            this.Youtube_queries.SelectionStart = 0;
            this.Youtube_queries.ShortcutsEnabled = true;
            this.Youtube_queries.Size = new System.Drawing.Size(469, 278);
            this.Youtube_queries.TabIndex = 65;
            this.Youtube_queries.UseSelectable = true;
            this.Youtube_queries.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.Youtube_queries.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(24, 15);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(64, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 53;
            this.pictureBox4.TabStop = false;
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.lbNumItems);
            this.panelResult.Controls.Add(this.txtResult);
            this.panelResult.Controls.Add(this.btUnwrap);
            this.panelResult.Controls.Add(this.btSave);
            this.panelResult.HorizontalScrollbarBarColor = true;
            this.panelResult.HorizontalScrollbarHighlightOnWheel = false;
            this.panelResult.HorizontalScrollbarSize = 10;
            this.panelResult.Location = new System.Drawing.Point(23, 483);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(1081, 234);
            this.panelResult.TabIndex = 30;
            this.panelResult.VerticalScrollbarBarColor = true;
            this.panelResult.VerticalScrollbarHighlightOnWheel = false;
            this.panelResult.VerticalScrollbarSize = 10;
            this.panelResult.Visible = false;
            // 
            // lbNumItems
            // 
            this.lbNumItems.AutoSize = true;
            this.lbNumItems.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lbNumItems.Location = new System.Drawing.Point(14, 205);
            this.lbNumItems.Name = "lbNumItems";
            this.lbNumItems.Size = new System.Drawing.Size(45, 19);
            this.lbNumItems.TabIndex = 34;
            this.lbNumItems.Text = "items";
            // 
            // txtResult
            // 
            this.txtResult.BackColor = System.Drawing.Color.White;
            this.txtResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResult.Location = new System.Drawing.Point(14, 15);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(1053, 173);
            this.txtResult.TabIndex = 33;
            // 
            // btUnwrap
            // 
            this.btUnwrap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUnwrap.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btUnwrap.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btUnwrap.Location = new System.Drawing.Point(900, 194);
            this.btUnwrap.Name = "btUnwrap";
            this.btUnwrap.Size = new System.Drawing.Size(75, 30);
            this.btUnwrap.TabIndex = 32;
            this.btUnwrap.Text = "unwrap";
            this.btUnwrap.UseSelectable = true;
            this.btUnwrap.Click += new System.EventHandler(this.btUnwrap_Click);
            // 
            // btSave
            // 
            this.btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSave.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSave.Location = new System.Drawing.Point(992, 194);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 30);
            this.btSave.TabIndex = 30;
            this.btSave.Text = "save";
            this.btSave.UseSelectable = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // APIquery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "APIquery";
            this.Resizable = false;
            this.Text = "API query";
            this.tabPanel.ResumeLayout(false);
            this.panelGeneric.ResumeLayout(false);
            this.panelGeneric.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelGoogle.ResumeLayout(false);
            this.panelGoogle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelReddit.ResumeLayout(false);
            this.panelReddit.PerformLayout();
            this.Reddit_groupExtract.ResumeLayout(false);
            this.Reddit_groupExtract.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelWikipedia.ResumeLayout(false);
            this.panelWikipedia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.API_image)).EndInit();
            this.panelYoutube.ResumeLayout(false);
            this.panelYoutube.PerformLayout();
            this.Youtube_groupExtract.ResumeLayout(false);
            this.Youtube_groupExtract.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panelResult.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroTabControl tabPanel;
        private MetroFramework.Controls.MetroTabPage panelGeneric;
        private MetroFramework.Controls.MetroTabPage panelGoogle;
        private MetroFramework.Controls.MetroTabPage panelReddit;
        private MetroFramework.Controls.MetroTabPage panelWikipedia;
        private MetroFramework.Controls.MetroPanel panelResult;
        private MetroFramework.Controls.MetroButton btSave;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox Generic_urls;
        private MetroFramework.Controls.MetroButton Generic_btRun;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private MetroFramework.Controls.MetroTextBox Generic_fields;
        private MetroFramework.Controls.MetroTextBox Generic_variables;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroTextBox Generic_delay;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroTextBox Wikipedia_pages;
        private MetroFramework.Controls.MetroButton Wikipedia_btRun;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroTextBox Wikipedia_queries;
        private MetroFramework.Controls.MetroComboBox Wikipedia_listLanguage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox API_image;
        private MetroFramework.Controls.MetroButton btUnwrap;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.PictureBox pictureBox2;
        private MetroFramework.Controls.MetroComboBox Reddit_listLanguage;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton Reddit_btRun;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroTextBox Reddit_queries;
        private System.Windows.Forms.Button Reddit_btCredentials;
        private MetroFramework.Controls.MetroLabel lbNumItems;
        private System.Windows.Forms.Button Google_btCredentials;
        private MetroFramework.Controls.MetroButton Google_btRun;
        private MetroFramework.Controls.MetroLabel metroLabel17;
        private MetroFramework.Controls.MetroTextBox Google_parameters;
        private MetroFramework.Controls.MetroLabel metroLabel16;
        private MetroFramework.Controls.MetroTextBox Google_query;
        private MetroFramework.Controls.MetroButton Google_btResetParams;
        private MetroFramework.Controls.MetroButton Google_btResetQuery;
        private MetroFramework.Controls.MetroButton Google_btAddQuery;
        private MetroFramework.Controls.MetroButton Google_btAddParams;
        private MetroFramework.Controls.MetroTextBox Google_txtParams;
        private MetroFramework.Controls.MetroTextBox Google_txtQuery;
        private MetroFramework.Controls.MetroComboBox Google_listParams;
        private MetroFramework.Controls.MetroComboBox Google_listQuery;
        private MetroFramework.Controls.MetroLabel metroLabel18;
        private MetroFramework.Controls.MetroTextBox Google_numItems;
        private MetroFramework.Controls.MetroComboBox Google_listLanguage;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TabPage panelYoutube;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button Youtube_btCredentials;
        private MetroFramework.Controls.MetroComboBox Youtube_listLanguage;
        private MetroFramework.Controls.MetroLabel metroLabel20;
        private MetroFramework.Controls.MetroLabel metroLabel21;
        private MetroFramework.Controls.MetroTextBox Youtube_maxVideos;
        private MetroFramework.Controls.MetroButton Youtube_btRun;
        private MetroFramework.Controls.MetroLabel metroLabel22;
        private MetroFramework.Controls.MetroTextBox Youtube_queries;
        private System.Windows.Forms.GroupBox Youtube_groupExtract;
        private MetroFramework.Controls.MetroButton Youtube_btExtract;
        private MetroFramework.Controls.MetroLabel metroLabel19;
        private MetroFramework.Controls.MetroTextBox Youtube_maxComments;
        private System.Windows.Forms.GroupBox Reddit_groupExtract;
        private MetroFramework.Controls.MetroButton Reddit_btExtract;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroTextBox Reddit_maxComments;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroTextBox Reddit_maxPosts;
    }
}
